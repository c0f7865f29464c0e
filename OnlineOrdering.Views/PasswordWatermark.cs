/*
 * Attached to a Grid, this behavior shows a TextBox as a watermark until a PasswordBox holds text.
 * It waits for Loaded because the children must exist by then. It expects the TextBox as the first
 * child and the PasswordBox as the second, and does nothing otherwise. Focusing the watermark
 * swaps in the PasswordBox and moves focus to it, and leaving an empty PasswordBox brings the
 * watermark back.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;

namespace OnlineOrdering.Views
{
    public class PasswordWatermark : Behavior<Grid>
    {
        PasswordBox passwordBox;
        TextBox textBox;
        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.Loaded += Loaded;
        }

        private void Loaded(object sender, RoutedEventArgs e)
        {          
            textBox = AssociatedObject.Children[0] as TextBox;
            passwordBox = AssociatedObject.Children[1] as PasswordBox; 
            if (textBox != null && passwordBox != null)
            {
                textBox.GotFocus += GotFocus;
                passwordBox.LostFocus += LostFocus;
                // A non-empty password at load keeps the PasswordBox visible instead of the
                // watermark.
                if (passwordBox.Password.Length > 0)
                {
                    passwordBox.Visibility = Visibility.Visible;
                    textBox.Visibility = Visibility.Collapsed;
                }
                else
                {
                    passwordBox.Visibility = Visibility.Collapsed;
                    textBox.Visibility = Visibility.Visible;
                }
            }
        }

        private void GotFocus(object sender, RoutedEventArgs e)
        {
            passwordBox.Visibility = Visibility.Visible;
            textBox.Visibility = Visibility.Collapsed;
            passwordBox.Focus();
        }

        private void LostFocus(object sender, RoutedEventArgs e)
        {
            if (passwordBox.Password.Length == 0)
            {
                textBox.Visibility = Visibility.Visible;
                passwordBox.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Unhooks Loaded and, when they were set, the child handlers, so the behavior leaves no
        /// subscriptions behind.
        /// </summary>
        protected override void OnDetaching()
        {
            base.OnDetaching();
            AssociatedObject.Loaded -= Loaded;
            if(textBox != null)
                textBox.GotFocus -= GotFocus;
            if(passwordBox != null)
                passwordBox.LostFocus -= LostFocus;
        }
    }
}
