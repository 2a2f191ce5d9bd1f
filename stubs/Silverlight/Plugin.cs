// Stand-in for Silverlight's browser plug-in: starts the program named on the command line and
// prints its elements; each line typed is a click on the element of that name.
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

static class Plugin
{
    static void Main(string[] args)
    {
        var app = Start(Assembly.LoadFrom(args[0]).GetType(args[1]));
        Print((FrameworkElement)app.RootVisual, "");
        for (string line; (line = Console.ReadLine()) != null;)
        {
            Click(app, line);
            Print((FrameworkElement)app.RootVisual, "");
        }
        app.OnExit();
    }

    internal static Application Start(Type type)
    {
        object created = Activator.CreateInstance(type);
        var app = created as Application ?? new Application { RootVisual = (UIElement)created };
        app.OnStartup();
        return app;
    }

    // An exception that no UnhandledException handler marks handled is thrown on.
    internal static void Click(Application app, string name)
    {
        try
        {
            ((UIElement)((FrameworkElement)app.RootVisual).FindName(name)).OnMouseLeftButtonDown();
        }
        catch (Exception e) when (app.OnUnhandledException(e)) { }
    }

    static void Print(FrameworkElement element, string indent)
    {
        Console.WriteLine($"{indent}{element.GetType().Name} {element.Name} {(element as TextBlock)?.Text} " +
            $"{element.GetValue(Canvas.LeftProperty)},{element.GetValue(Canvas.TopProperty)}");
        foreach (var child in element.Children)
            Print(child, indent + "  ");
    }
}
