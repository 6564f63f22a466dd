/*
 * Shows a tip window that keeps a static open flag and, when closing, saves whether to show it
 * again into the shared configuration resource.
 */
using System.Windows;
using System.Windows.Controls;

namespace GarnoBex
{
    /// <summary>
    /// TipWindow.xaml 的交互逻辑
    /// </summary>
    public partial class TipWindow : Window
    {
        /// <summary>
        /// Static, so every instance shares one flag; it is set on load and cleared on close.
        /// </summary>
        public static bool isShow;
        public TipWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            isShow = true;
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            isShow = false;
            (this.FindResource("allConfig") as AllConfig).ShowTipWindow = !cbShowTipWindow.IsChecked.Value;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
