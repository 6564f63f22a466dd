/*
 * Shows a window with an image chosen by the interface language, plus buttons that either open a
 * web page in the default browser or just close the window. The image is picked once, when the
 * window loads, from the AllConfig instance found under the resource key allConfig.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Diagnostics;

namespace GarnoBex
{
    /// <summary>
    /// BreezySignWnd.xaml 的互動邏輯
    /// </summary>
    public partial class BreezySignWnd : Window
    {
        public BreezySignWnd()
        {
            this.InitializeComponent();            
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            UpdateBSImage();
        }

        private void UpdateBSImage()
        {
            // FindResource throws if no resource named allConfig is in scope, and this call sits
            // outside the try below.
            PPI18N.Lang lang = (PPI18N.Lang)((AllConfig)(this.FindResource("allConfig"))).UILang;
            string imgPath = string.Empty;

            // Only en, zhTW and zhCN map to images of their own; ko, fr, de, it, es and any
            // unlisted value all use the English image.
            switch (lang)
            {
                case PPI18N.Lang.en:
                    imgPath = @"pack://application:,,,/Images/img_BreezySign_EN.png";
                    break;
                case PPI18N.Lang.zhTW:
                    imgPath = @"pack://application:,,,/Images/img_BreezySign_TCH.png";
                    break;
                case PPI18N.Lang.zhCN:
                    imgPath = @"pack://application:,,,/Images/img_BreezySign_SCH.png";
                    break;
                case PPI18N.Lang.ko:
                    imgPath = @"pack://application:,,,/Images/img_BreezySign_EN.png";
                    break;
                case PPI18N.Lang.fr:
                    imgPath = @"pack://application:,,,/Images/img_BreezySign_EN.png";
                    break;
                case PPI18N.Lang.de:
                    imgPath = @"pack://application:,,,/Images/img_BreezySign_EN.png";
                    break;
                case PPI18N.Lang.it:
                    imgPath = @"pack://application:,,,/Images/img_BreezySign_EN.png";
                    break;
                case PPI18N.Lang.es:
                    imgPath = @"pack://application:,,,/Images/img_BreezySign_EN.png";
                    break;
                default:
                    imgPath = @"pack://application:,,,/Images/img_BreezySign_EN.png";
                    break;
            }

            try
            {
                // If the image cannot be loaded, the error is logged and the window closes instead
                // of showing without its image.
                imgBS.Source = new BitmapImage(new Uri(imgPath));
            }
            catch (Exception ex)
            {
                DebugWriter.WriteLog(ex.Message);
                Close();
            }
        }

        private void btnLearnMore_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Process.Start with a web address opens it in the default browser; if that
                // throws, Close is skipped, the window stays open and the exception is ignored.
                Process.Start("https://www.signing-product.example/");

                Close();
            }
            catch (Exception)
            {
                
            }
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
