using System;
using System.Windows;
using System.Windows.Controls;

namespace MyNamespace
{
    public partial class MyElement
    {
        internal StackPanel LayoutRoot;
        internal TextBlock myTextBlock;
        private bool _contentLoaded;

        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            Application.LoadComponent(this,
                new Uri("/MyNamespace;component/MyElement.xaml", UriKind.Relative));
            LayoutRoot = (StackPanel)this.FindName("LayoutRoot");
            myTextBlock = (TextBlock)this.FindName("myTextBlock");
        }
    }
}
