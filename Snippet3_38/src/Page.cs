/*
 * Loads this control's XAML layout once, then looks up named elements so the click handler can
 * reach the text block. The handler moves that text block five units down and five units right on
 * its canvas each time it runs.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Snippet3_38
{
	public class Page : UserControl
	{
        internal Grid LayoutRoot;
        internal Canvas parentCanvas;
        internal TextBlock myTextBlock;
        private bool _contentLoaded;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            else
            {
                _contentLoaded = true;
                Application.LoadComponent(this,
                    new Uri("/Snippet3-38;component/Page.xaml",
                    UriKind.Relative));
                LayoutRoot = (Grid)this.FindName("LayoutRoot");
                parentCanvas = (Canvas)this.FindName("parentCanvas");
                myTextBlock = (TextBlock)this.FindName("myTextBlock");
            }
        }

        public Page()
        {
            // This must run before the click handler, because it is what fills myTextBlock through
            // FindName.
            InitializeComponent();
        }

        private void MyTextBlock_Click(object sender,
            MouseButtonEventArgs e)
        {
            // Unset Canvas.Top and Canvas.Left default to 0, so a first click moves the block from
            // (0,0) to (5,5).
            double originTop = Convert.ToDouble
                (myTextBlock.GetValue(Canvas.TopProperty));
            double originLeft = Convert.ToDouble
                (myTextBlock.GetValue(Canvas.LeftProperty));

            // Set the new position to the original position
            // plus five points.
            myTextBlock.SetValue(Canvas.TopProperty, originTop + 5);
            myTextBlock.SetValue(Canvas.LeftProperty, originLeft + 5);
        }
    }
}
