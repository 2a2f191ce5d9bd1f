using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Browser;

namespace Snippet3_38
{
    public class App : Application
    {
        private bool _contentLoaded;
        public App()
        {
            this.Startup += Application_Startup;
            this.Exit += Application_Exit;
            this.UnhandledException += Application_UnhandledException;

            // Handlers are attached before the XAML is loaded, so Startup is already hooked when
            // the application starts.
            this.InitializeComponent();
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // Load the main control here
            this.RootVisual = new Page();
        }

        private void Application_Exit(object sender, EventArgs e)
        {
        }

        // If the application has an unhandled exception, the
        // Silverlight plug-in displays an error message to the user.
        // This event handler responds to an unhandled exception by
        // raising a script error in the hosting page, so the plug-in
        // does not display its error message to the user.
        private void Application_UnhandledException(object sender,
            ApplicationUnhandledExceptionEventArgs e)
        {
            // With a debugger attached the exception is left unhandled so the debugger can break
            // on it.
            if (!System.Diagnostics.Debugger.IsAttached) {

                // No debugger is attached; mark the exception as handled
                // and report it to the browser.
                e.Handled = true;
                // Any failure while reporting is swallowed, since throwing from this handler would
                // raise a second unhandled exception.
                try {
                    string errorMsg = e.ExceptionObject.Message +
                        e.ExceptionObject.StackTrace;
                    errorMsg = errorMsg.Replace('"', '\'').Replace("\r\n",
                        "\\n");

                    // The message is placed inside a double-quoted script string literal, so
                    // double quotes were turned into single quotes and CRLF pairs into a literal
                    // \n escape above; otherwise the evaluated script could break.
                    HtmlPage.Window.Eval("throw new Error(\"Unhandled Error"
                        + " in Silverlight 2 Application " + errorMsg + "\");");
                } catch (Exception) {
                }
            }
        }
        /// <summary>
        /// The flag makes repeated calls load App.xaml only once.
        /// </summary>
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
                    new Uri("/Snippet3-38;component/App.xaml",
                    UriKind.Relative));
            }
        }
    }
}
