/*
 * Gives a five-page tutorial the same page-driven visibility flags: a check box only on the first
 * page, Previous on every later page, and either Next or Done depending on whether the last page
 * is reached. Assigning CurrentShowPage raises PropertyChanged for all four flags.
 */
using System.ComponentModel;
using System.Windows;

namespace GarnoBex.Tutorial
{
    class OnlineAdobeControlShowHideBinding : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Assigning this field notifies nothing; bound views see the new count only after
        /// CurrentShowPage is set again.
        /// </summary>
        public int TotalShowPage = 5;
        private int _currentShowPage = 0;

        public int CurrentShowPage
        {
            get { return _currentShowPage; }
            // The value is not clamped, so a caller must keep it between 0 and TotalShowPage - 1.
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
                // With 5 pages the last index is 4: index 4 gives true, index 3 gives false.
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
                // For index 3 of 5 this is 3 < 4, true; at 4 it turns false just as
                // IsShowDoneButton turns true.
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
