/*
 * Tracks the current page of a tutorial sequence with TotalShowPage pages (7 by default) and
 * derives from that index whether a check box and the previous, next and done buttons should be
 * visible. Setting CurrentShowPage raises PropertyChanged for the four derived flags so bound
 * views re-read them.
 */
using System.ComponentModel;
using System.Windows;

namespace GarnoBex.Tutorial
{
    class ControlShowHideBinding : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Public field, not a property, so changing it raises no notification; the flags refresh
        /// only on the next CurrentShowPage set.
        /// </summary>
        public int TotalShowPage = 7;
        private int _currentShowPage = 0;

        public int CurrentShowPage
        {
            get { return _currentShowPage; }
            // No range check, so negative or past-the-end indexes are stored as given.
            set { _currentShowPage = value; Notify("IsShowCheckBox"); Notify("IsShowPrevButton"); Notify("IsShowDoneButton"); Notify("IsShowNextButton"); }
        }

        public bool IsShowCheckBox
        {
            get
            {
                if (CurrentShowPage == 0)
                    return true;
                else
                    return false;
            }
        }

        public bool IsShowPrevButton
        {
            get
            {
                if (CurrentShowPage != 0)
                    return true;
                else
                    return false;
            }
        }

        public bool IsShowDoneButton
        {
            get
            {
                // With 7 pages the last index is 6, so page 6 shows Done; because the test is >=,
                // so does any larger index.
                if (CurrentShowPage >= (TotalShowPage - 1))
                    return true;
                else
                    return false;
            }
        }

        public bool IsShowNextButton
        {
            get
            {
                // Exact complement of IsShowDoneButton, so for any page exactly one of Next and
                // Done is visible.
                if (CurrentShowPage < (TotalShowPage - 1))
                    return true;
                else
                    return false;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void Notify(string propName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propName));
            }
        }
    }
}
