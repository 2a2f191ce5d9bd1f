/*
 * Builds a MyElement and checks that its text block shows the short time, read both before and
 * after construction so a minute turning over mid-test still passes.
 */
using System;
using System.Windows.Controls;
using Xunit;

public class MyElementTests
{
    [Fact]
    public void ANewElementShowsTheTimeItWasMade()
    {
        string before = DateTime.Now.ToShortTimeString();
        var element = new MyNamespace.MyElement();
        string after = DateTime.Now.ToShortTimeString();

        Assert.Contains(((TextBlock)element.FindName("myTextBlock")).Text, new[] { before, after });
    }
}
