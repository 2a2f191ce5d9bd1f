// Stand-in for Silverlight's runtime: only the types and members that this program calls. It draws nothing.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml.Linq;

namespace System.Windows
{
    public class StartupEventArgs : EventArgs { }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; set; }
        public bool Handled { get; set; }
    }

    public class Application
    {
        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;
        public UIElement RootVisual { get; set; }

        internal void OnStartup() => Startup?.Invoke(this, new StartupEventArgs());
        internal void OnExit() => Exit?.Invoke(this, EventArgs.Empty);

        internal bool OnUnhandledException(Exception e)
        {
            var args = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = e };
            UnhandledException?.Invoke(this, args);
            return args.Handled;
        }

        // Builds the component's elements from the XAML resource that the URI names after ";component/".
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            // Unlike Silverlight, which loads the resource from the assembly named before
            // ";component/", this stub ignores that name and reads the resource from the
            // component's own assembly.
            string name = resourceLocator.OriginalString.Split(";component/")[1];
            var root = XElement.Load(component.GetType().Assembly.GetManifestResourceStream(name));
            foreach (var x in root.Elements())
                ((FrameworkElement)component).Children.Add(Create(component, x));
        }

        static FrameworkElement Create(object component, XElement x)
        {
            var element = (FrameworkElement)Activator.CreateInstance(
                typeof(Application).Assembly.GetType("System.Windows.Controls." + x.Name.LocalName));
            foreach (var a in x.Attributes())
            {
                if (a.Name.LocalName == "Name")
                    element.Name = a.Value;
                else if (a.Name.LocalName == "Text")
                    ((TextBlock)element).Text = a.Value;
                else
                {
                    // Any attribute other than Name and Text is taken as an event name, so a
                    // property attribute such as Canvas.Left gets no event and fails here, where
                    // Silverlight's XAML parser would set the property.
                    var e = element.GetType().GetEvent(a.Name.LocalName);
                    e.AddEventHandler(element, Delegate.CreateDelegate(e.EventHandlerType, component, a.Value));
                }
            }
            foreach (var child in x.Elements())
                element.Children.Add(Create(component, child));
            return element;
        }
    }

    public class DependencyProperty { }

    public class DependencyObject
    {
        readonly Dictionary<DependencyProperty, object> values = new();

        public object GetValue(DependencyProperty property) => values.GetValueOrDefault(property, 0.0);
        public void SetValue(DependencyProperty property, object value) => values[property] = value;
    }

    public class UIElement : DependencyObject
    {
        public event EventHandler<MouseButtonEventArgs> MouseLeftButtonDown;

        internal void OnMouseLeftButtonDown() => MouseLeftButtonDown?.Invoke(this, new MouseButtonEventArgs());
    }

    public class FrameworkElement : UIElement
    {
        internal string Name;
        internal readonly List<FrameworkElement> Children = new();

        public object FindName(string name) =>
            Name == name ? this : Children.Select(c => c.FindName(name)).FirstOrDefault(f => f != null);
    }
}

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement { }
    public class Grid : FrameworkElement { }
    public class StackPanel : FrameworkElement { }

    public class Canvas : FrameworkElement
    {
        public static readonly DependencyProperty TopProperty = new(), LeftProperty = new();
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }
}

namespace System.Windows.Input
{
    public class MouseButtonEventArgs : EventArgs { }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new();
    }

    public class HtmlWindow
    {
        // The hosting page's script engine is not here: the code is printed, not run.
        public object Eval(string code)
        {
            Console.WriteLine("script: " + code);
            return null;
        }
    }
}
