/*
 * Drives Snippet3_38.App through the plug-in stub: one test starts it and clicks its text block
 * twice, the other hands an exception to its unhandled-exception handler and reads the script the
 * stub prints.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Xunit;

public class AppTests
{
    [Fact]
    public void StartShowsTheTextOnItsCanvasAndEachClickMovesItFivePoints()
    {
        var app = Plugin.Start(typeof(Snippet3_38.App));
        var page = (FrameworkElement)app.RootVisual;
        var text = (TextBlock)page.FindName("myTextBlock");
        Assert.Contains(text, ((Canvas)page.FindName("parentCanvas")).Children);

        Plugin.Click(app, "myTextBlock");
        Plugin.Click(app, "myTextBlock");
        // From the stub's unset value of 0.0, two clicks reach 10.0.
        Assert.Equal(10.0, text.GetValue(Canvas.LeftProperty));
        Assert.Equal(10.0, text.GetValue(Canvas.TopProperty));
    }

    [Fact]
    public void AnUnhandledErrorIsReportedToThePageAsAScriptError()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        var app = new Snippet3_38.App();

        // Output is captured first because the stub's Eval prints the script; the expected line
        // shows quotes turned to single quotes and CR LF to a \n escape.
        Assert.True(app.OnUnhandledException(new Exception("a \"quoted\"\r\nline")));
        Assert.Contains("script: throw new Error(\"Unhandled Error in Silverlight 2 Application a 'quoted'\\nline\");",
            output.ToString());
    }
}
