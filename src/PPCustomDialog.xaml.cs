/*
 * Builds a WPF dialog that shows question text, a title, and Yes and No buttons with captions
 * chosen by the caller, plus an optional image and checkbox. The public static entry points create
 * a new dialog, set its owner and pass on to private instance overloads. The image overload loads
 * the picture and then calls the plain overload, which opens the window modally. The Yes and No
 * click handlers set DialogResult, which closes the window and becomes the returned value.
 * ShowMessageWindow instead shows a borderless window without waiting and with both buttons
 * hidden.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace GarnoBex
{
    /// <summary>
    /// Interaction logic for PPCustomDialog.xaml
    /// </summary>
    public partial class PPCustomDialog : Window
    {
        /// <summary>
        /// Bit flags that callers combine with bitwise OR into buttonStyle, e.g. OK_BUTTON |
        /// HIDE_NO_BUTTON gives 12.
        /// </summary>
        public const int DONT_ASK_AGAIN_BUTTON = 1;
        public const int RETRY_CANCEL_BUTTON = 2;
        public const int OK_BUTTON = 4;
        public const int HIDE_NO_BUTTON  = 8;
		public const int SHOW_CHECKBOX = 16;
        /// <summary>
        /// Static, so one value is shared by every dialog; ShowCustomDialog2 overwrites it each
        /// time its dialog closes, and it starts as false.
        /// </summary>
        public static bool? dontAskIsChecked = false;

        public static bool? ShowCustomDialog(Window owner, string text, string caption, string YesBtnText, string NoBtnText, int buttonStyle)
        {
            PPCustomDialog dialog = new PPCustomDialog();
            dialog.Owner = owner;
            return dialog.ShowCustomDialog(text, caption, YesBtnText, NoBtnText, buttonStyle);
        }

        public static bool? ShowCustomDialog(Window owner, string text, string caption, string YesBtnText, string NoBtnText, int buttonStyle, string imageUri)
        {
            PPCustomDialog dialog = new PPCustomDialog();
            dialog.Owner = owner;
            return dialog.ShowCustomDialog(text, caption, YesBtnText, NoBtnText, buttonStyle, imageUri);
        }

        public static bool? ShowCustomDialog2(Window owner, string text, string caption, string YesBtnText, string NoBtnText, string CheckBoxText, int buttonStyle)
        {
            PPCustomDialog dialog = new PPCustomDialog();
            dialog.Owner = owner;
            return dialog.ShowCustomDialog(text, caption, YesBtnText, NoBtnText, CheckBoxText, buttonStyle);
        }

        private bool? ShowCustomDialog(string text, string caption, string YesBtnText, string NoBtnText, int buttonStyle)
        {
            this.WindowStyle = WindowStyle.SingleBorderWindow;

            txtQuestion.Text = text; 
            this.Title = caption; 
            btnYes.Content = YesBtnText; 
            btnNo.Content = NoBtnText;

            // HIDE_NO_BUTTON counts only together with OK_BUTTON: a style of 12 hides No, while 8
            // alone leaves it visible.
            if((buttonStyle & OK_BUTTON) > 0){
                if( (buttonStyle & HIDE_NO_BUTTON) > 0){
                    btnNo.Visibility = Visibility.Collapsed;
                }
            }

            return this.ShowDialog();
        }

        private bool? ShowCustomDialog(string text, string caption, string YesBtnText, string NoBtnText, string CheckBoxText, int buttonStyle)
        {
            this.WindowStyle = WindowStyle.SingleBorderWindow;

            txtQuestion.Text = text; 
            this.Title = caption; 
            btnYes.Content = YesBtnText; 
            btnNo.Content = NoBtnText;
            cb.Content = CheckBoxText;

            if ((buttonStyle & OK_BUTTON) > 0)
            {
                if ((buttonStyle & HIDE_NO_BUTTON) > 0)
                {
                    btnNo.Visibility = Visibility.Collapsed;
                }

                // Also needs OK_BUTTON: 4 | 16 = 20 shows the checkbox, but 16 alone leaves its
                // visibility as the XAML sets it.
                if ((buttonStyle & SHOW_CHECKBOX) > 0)
                {
                    cb.Visibility = Visibility.Visible;
                }
            }

            bool? result = this.ShowDialog();
            // Read after ShowDialog returns, so it holds the user's final tick state; it is stored
            // whichever way the dialog was closed.
            dontAskIsChecked = cb.IsChecked;
            return result;
        }

        private bool? ShowCustomDialog(string text, string caption, string YesBtnText, string NoBtnText, int buttonStyle, string imageUri)
        {

            // A null or empty imageUri skips the image, and the No button then depends only on
            // buttonStyle.
            if ((imageUri != null) && (imageUri.Length > 0))
            {

                BitmapImage bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.UriSource = new Uri(imageUri, UriKind.RelativeOrAbsolute);
                bitmapImage.EndInit();

                //set image source
                image1.Source = bitmapImage;
                // Sizing the control to the bitmap's pixel size with Stretch.None shows the image
                // at its own size, without scaling.
                image1.Height = bitmapImage.PixelHeight;
                image1.Width = bitmapImage.PixelWidth;
                image1.Stretch = Stretch.None; ;
                image1.Visibility = Visibility.Visible;
                // When an image is given, No is hidden whatever buttonStyle says.
                btnNo.Visibility = Visibility.Collapsed;
            }
            return this.ShowCustomDialog(text, caption, YesBtnText, NoBtnText, buttonStyle);
        }

        public PPCustomDialog()
        {
            InitializeComponent();
        }

        private void btnYes_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult on a modal window closes it, and ShowDialog returns this value
            // to the caller.
            this.DialogResult = true;
        }

        private void btnNo_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            
        }

        public void ShowMessageWindow(string text, string caption)
        {
            // Show does not block and leaves no buttons, so this call returns at once and nothing
            // in this class closes the window.
            this.WindowStyle = WindowStyle.None;

            txtQuestion.Text = text;
            this.Title = caption;
            btnYes.Visibility = Visibility.Collapsed;
            btnNo.Visibility = Visibility.Collapsed;
            this.Show();
        }
    }
}
