using System;
using System.ComponentModel;
using System.Windows;

namespace GarnoBex.Tutorial
{
    /// <summary>
    /// Shows the Reader DC or the Adobe Sign tutorial page by page.
    /// </summary>
    public partial class TutorialWindow : Window
    {
        private bool isAdobeSignOnline;
        private int currentPage = 0;
        /// <summary>
        /// Hands the page to the binding, which shows or hides the box and the buttons.
        /// </summary>
        private Action<int> setBindingPage;

        public TutorialWindow(bool isAdobeSignOnline)
        {
            InitializeComponent();
            this.isAdobeSignOnline = isAdobeSignOnline;

            int totalPages;
            if (isAdobeSignOnline)
            {
                OnlineAdobeControlShowHideBinding binding = new OnlineAdobeControlShowHideBinding();
                totalPages = binding.TotalShowPage;
                setBindingPage = page => binding.CurrentShowPage = page;
                DataContext = binding;
            }
            else
            {
                ControlShowHideBinding binding = new ControlShowHideBinding();
                totalPages = binding.TotalShowPage;
                setBindingPage = page => binding.CurrentShowPage = page;
                DataContext = binding;
            }

            for (int i = 0; i < totalPages; i++)
            {
                Dot dot = new Dot();
                dot.Width = 10;
                dot.Height = 10;
                dot.Margin = new Thickness(4, 0, 4, 0);
                dotPanel.Children.Add(dot);
            }

            Title = PPI18N.GetString("IDS_TUTORIAL_FOR_PDF");
            txtTitle.Text = Title;
            cbNoShowTip.Content = PPI18N.GetString("IDS_NOSHOWTIP");
            btnDone.Content = PPI18N.GetString("IDS_CLOSE");
            ShowPage(0);
        }

        private void ShowPage(int page)
        {
            currentPage = page;
            setBindingPage(page);
            txtContent.Text = GetPageText(page);
            for (int i = 0; i < dotPanel.Children.Count; i++)
            {
                ((Dot)dotPanel.Children[i]).IsChecked = (i == page);
            }
        }

        /// <summary>
        /// The text of a zero-based page.
        /// </summary>
        private string GetPageText(int page)
        {
            if (isAdobeSignOnline)
            {
                // The first page holds the first two steps, so page n shows step n + 1 after it.
                if (page == 0)
                    return PPI18N.GetString("IDS_ADOBE_SIGN_ONLINE_TIPS_1") + "\n" + PPI18N.GetString("IDS_ADOBE_SIGN_ONLINE_TIPS_2");
                return PPI18N.GetString("IDS_ADOBE_SIGN_ONLINE_TIPS_" + (page + 2));
            }

            string text = PPI18N.GetString("IDS_TUTORIAL_TIPS_" + (page + 1));
            if (page == 0)
                text += "\n\n" + PPI18N.GetString("IDS_TUTORIAL_TIPS_1_NOTE");
            else if (page == 2)
                text += "\n\n" + PPI18N.GetString("IDS_TUTORIAL_TIPS_3_NOTE1") + " " + PPI18N.GetString("IDS_TUTORIAL_TIPS_3_NOTE2");
            return text;
        }

        private void btnPrev_Click(object sender, RoutedEventArgs e)
        {
            ShowPage(currentPage - 1);
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            ShowPage(currentPage + 1);
        }

        private void btnDone_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (cbNoShowTip.IsChecked == true)
            {
                AllConfig allConfig = (AllConfig)FindResource("allConfig");
                allConfig.ShowPDFTip = false;
                AllConfig.Save(allConfig);
            }
        }
    }
}
