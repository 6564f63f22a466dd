/*
 * Holds a set of font, icon and window sizes in one bindable object; each setter stores its value
 * and raises PropertyChanged with that property's own name, so views bound to it resize when a
 * caller assigns new sizes. Two Visibility properties are computed on every read and never notify:
 * one depends on the running OS major version, the other is constant.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace GarnoBex.Tutorial
{
    public class ScreenDpiSettingParam : System.ComponentModel.INotifyPropertyChanged
    {
        #region Fields
        /// <summary>
        /// Defaults used until a caller assigns new values; nothing in this class scales them
        /// itself.
        /// </summary>
        int _ButtonTextSize = 14;
        int _SignatureIconWidth = 20;
        int _SignatureIconHeight = 20;
        int _IconWidth = 20;
        int _IconHeight = 20;
        int _LeftRighArrowIconSize = 12;
        int _CandidateFontSize = 16;
        int _TitleFontSize = 16;
        int _TitleIconWidthHeight = 16;
        int _TutorialTitleFontSize = 16;
        int _TutorialContentFontSize = 14;
        int _TutorialWindowHeight = 16;
        int _TutorialWindowWidth = 16;
        int _HotKeyNumberSize = 12;
        #endregion

        #region Get set

        public Visibility Windows10Show
        {
            get
            {
                var osVersion = System.Environment.OSVersion;
                // Only the major number is compared: 10.0 gives Visible, while 6.1, 6.2 and 6.3
                // all give Collapsed.
                if (osVersion.Version.Major > 6)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        public Visibility Windows8Show
        {
            get
            {
                // Returns Visible on every OS and has no setter or notification, so bound elements
                // stay shown.
                return Visibility.Visible;
            }
        }


        public int ButtonTextSize
        {
            get { return _ButtonTextSize; }
            // Setters do not validate and raise even when the value is unchanged, so assigning the
            // same size still notifies bound views.
            set { _ButtonTextSize = value; Notify("ButtonTextSize"); }
        }

        public int SignatureIconWidth
        {
            get { return _SignatureIconWidth; }
            set { _SignatureIconWidth = value; Notify("SignatureIconWidth"); }
        }
        public int SignatureIconHeight
        {
            get { return _SignatureIconHeight; }
            set { _SignatureIconHeight = value; Notify("SignatureIconHeight"); }
        }

        public int IconWidth
        {
            get { return _IconWidth; }
            set { _IconWidth = value; Notify("IconWidth"); }
        }

        public int IconHeight
        {
            get { return _IconHeight; }
            set { _IconHeight = value; Notify("IconHeight"); }
        }

        public int LeftRighArrowIconSize
        {
            get { return _LeftRighArrowIconSize; }
            // The notified name must match the property name exactly, including the LeftRigh
            // spelling, or bindings to it will not refresh.
            set { _LeftRighArrowIconSize = value; Notify("LeftRighArrowIconSize"); }
        }

        public int CandidateFontSize
        {
            get { return _CandidateFontSize; }
            set { _CandidateFontSize = value; Notify("CandidateFontSize"); }
        }

        public int TitleFontSize
        {
            get { return _TitleFontSize; }
            set { _TitleFontSize = value; Notify("TitleFontSize"); }
        }

        public int TitleIconWidthHeight
        {
            get { return _TitleIconWidthHeight; }
            set { _TitleIconWidthHeight = value; Notify("TitleIconWidthHeight"); }
        }


        public int TutorialTitleFontSize
        {
            get { return _TutorialTitleFontSize; }
            set { _TutorialTitleFontSize = value; Notify("TutorialTitleFontSize"); }
        }

        public int TutorialContentFontSize
        {
            get { return _TutorialContentFontSize; }
            set { _TutorialContentFontSize = value; Notify("TutorialContentFontSize"); }
        }

        public int TutorialWindowHeight
        {
            get { return _TutorialWindowHeight; }
            set { _TutorialWindowHeight = value; Notify("TutorialWindowHeight"); }
        }

        public int TutorialWindowWidth
        {
            get { return _TutorialWindowWidth; }
            set { _TutorialWindowWidth = value; Notify("TutorialWindowWidth"); }
        }

        public int HotKeyNumberSize
        {
            get { return _HotKeyNumberSize; }
            set { _HotKeyNumberSize = value; Notify("HotKeyNumberSize"); }
        }
        #endregion
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Handlers run at once on the setter's thread; the null check skips raising when none are
        /// attached.
        /// </summary>
        protected void Notify(string propName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propName));
            }
        }
    }
}
