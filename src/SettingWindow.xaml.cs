/*
 * A dialog that shows fixed about text and offers OK and Cancel buttons plus a button that opens a
 * manual in the UI language. OK and Cancel only set DialogResult, which closes the window when it
 * was shown with ShowDialog.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace GarnoBex
{
    /// <summary>
    /// Interaction logic for SettingWindow.xaml
    /// </summary>
    public partial class SettingWindow : Window
    {
        public SettingWindow()
        {
            InitializeComponent();
            AboutTextBlock.Text = "SollaNo eSignature v1.5.4\n";            
            AboutTextBlock.Text += "SollaNo Technology Ltd.\n";
            AboutTextBlock.Text += "All intellectual property rights in the software\n";
            AboutTextBlock.Text += "Copyright © 2025, All rights reserved\n";
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void btnManual_Click(object sender, RoutedEventArgs e)
        {
            // FindResource throws if the "allConfig" resource key cannot be found.
            AllConfig allConfig = (AllConfig)this.FindResource("allConfig");
            String strURL = "";
            String strLang = "ENG";

            // zhTW maps to CHT, zhCN maps to CHS, and every other language falls back to ENG in
            // the manual file name.
            PPI18N.Lang Lang = (PPI18N.Lang)allConfig.UILang;

            if (Lang == PPI18N.Lang.zhTW)
            {
                strLang = "CHT";
            }
            else if (Lang == PPI18N.Lang.zhCN)
            {
                strLang = "CHS";
            }
            else
            {
                strLang = "ENG";
            }
            strURL = "http://ftp.vendor.example/manual/GarnoBex/v1.4.0/eSignature_" + strLang + ".pdf";

            // Any failure to open the manual is swallowed, so the user sees no error.
            try
            {
                System.Diagnostics.Process.Start(strURL);
            }
            catch (Exception )
            {
            }
        }
    }
}
