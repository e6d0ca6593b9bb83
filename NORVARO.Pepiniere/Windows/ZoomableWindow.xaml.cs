/*
 * Shows one element inside a viewbox sized to the window dimensions times a zoom factor, which the
 * mouse wheel and keys change. Instances are created only through For, which places the element.
 * Each zoom change and each window resize recomputes the size through SetSize.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace NORVARO.Pepiniere.Windows
{
    /// <summary>
    /// Logique d'interaction pour ZoomableWindow.xaml
    /// </summary>
    public partial class ZoomableWindow : Window
    {
        /// <summary>
        /// Zoom factor, where 1 makes the viewbox match the window size.
        /// </summary>
        double zoomLevel = 1;
        private ZoomableWindow()
        {
            InitializeComponent();
        }

        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            SetSize();
        }

        public static ZoomableWindow For(UIElement el)
        {
            ZoomableWindow win = new ZoomableWindow();
            win.viewbox.Child = el;
            return win;
        }

        private void ScrollViewer_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // A wheel notch usually reports a delta of 120, so scrolling up lowers zoom by 0.12 (1
            // to 0.88) and scrolling down raises it.
            zoomLevel -= (e.Delta * 0.001);
            SetSize();
        }

        private void SetSize()
        {
            // Lower bound 0.1 keeps the size positive, and there is no upper bound.
            if (zoomLevel < 0.1)
                zoomLevel = 0.1;

            viewbox.Width = this.Width * zoomLevel;
            viewbox.Height = this.Height * zoomLevel;
        }

        private void ScrollViewer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.OemPlus || e.Key == Key.Up || e.Key == Key.Add)
            {
                zoomLevel += 0.1;
                e.Handled = true;
            }
            if (e.Key == Key.OemMinus || e.Key == Key.Down || e.Key == Key.Subtract)
            {
                zoomLevel -= 0.1;
                e.Handled = true;
            }
            // Runs for every key, including unrelated ones, and reapplies the clamp.
            SetSize();
        }
    }
}
