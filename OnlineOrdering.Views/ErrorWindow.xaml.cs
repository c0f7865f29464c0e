using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;

namespace OnlineOrdering.Views
{
    /// <summary>
    /// Shows an exception's message, and its stack trace when the StackTracePolicy allows it.
    /// </summary>
    public partial class ErrorWindow : ChildWindow
    {
        public ErrorWindow(string message, string stackTrace)
        {
            InitializeComponent();
            txtMessage.Text = message;
            txtStackTrace.Text = stackTrace;
            // With no stack trace to show, its box is hidden.
            if (string.IsNullOrEmpty(stackTrace))
                txtStackTrace.Visibility = Visibility.Collapsed;
        }

        public static void CreateNew(Exception exception)
        {
            CreateNew(exception, StackTracePolicy.OnlyWhenDebuggingOrRunningLocally);
        }

        public static void CreateNew(Exception exception, StackTracePolicy policy)
        {
            string stackTrace = "";
            if (policy == StackTracePolicy.Always ||
                (policy == StackTracePolicy.OnlyWhenDebuggingOrRunningLocally && IsDebuggingOrRunningLocally))
            {
                stackTrace = exception.StackTrace;
            }

            ErrorWindow window = new ErrorWindow(exception.Message, stackTrace);
            window.Show();
        }

        /// <summary>
        /// True with a debugger attached, or when the XAP is served from this machine.
        /// </summary>
        private static bool IsDebuggingOrRunningLocally
        {
            get
            {
                if (Debugger.IsAttached)
                    return true;
                string host = Application.Current.Host.Source.Host;
                return host == "localhost" || host == "127.0.0.1" || host == "[::1]";
            }
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
