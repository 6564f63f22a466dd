/*
 * A user control whose write-only IsChecked property fades CheckRedEllipse in when set true and
 * out when set false, each over 200 ms.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace GarnoBex.Tutorial
{
    public partial class Dot : UserControl
    {
        public Dot()
        {
            InitializeComponent();
        }

        private bool _IsChecked = false;
        public Boolean IsChecked
        {
            set
            {
                // Returning on an unchanged value avoids restarting a fade that is running or
                // finished.
                if (_IsChecked == value) return;
                // An assignment, not a comparison: it stores the new value and branches on it.
                if (_IsChecked = value)
                {
                    DoubleAnimation animation = new DoubleAnimation();
                    animation.To = 1;
                    animation.Duration = new Duration(TimeSpan.FromMilliseconds(200));
                    // The animation sets no From, so it starts at the ellipse's current opacity
                    // and a reversal mid-fade continues from there.
                    CheckRedEllipse.BeginAnimation(Ellipse.OpacityProperty, animation);
                }
                else
                {
                    DoubleAnimation animation = new DoubleAnimation();
                    animation.To = 0;
                    animation.Duration = new Duration(TimeSpan.FromMilliseconds(200));
                    CheckRedEllipse.BeginAnimation(Ellipse.OpacityProperty, animation);
                }
            }
        }
    }
}
