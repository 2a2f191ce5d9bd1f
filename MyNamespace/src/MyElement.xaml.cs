/*
 * User control that displays the local time at which it was created.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace MyNamespace
{
    public partial class MyElement : UserControl
    {
        public MyElement()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates myTextBlock; the time is never
            // refreshed.
            myTextBlock.Text = DateTime.Now.ToShortTimeString();
        }
    }
}
