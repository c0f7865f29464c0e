using System.Windows;
using System.Windows.Controls;
using Rentedex.Keyboard.Handlers;

namespace Rentedex.Keyboard.Behaviors
{
    /// <summary>
    /// Shows the input keyboard while its associated PasswordBox has focus and detaches the
    /// keyboard when focus is lost.
    /// </summary>
    public class PasswordBoxInputKeyboardBehavior :
        InputKeyboardBehaviorBase<PasswordBox>
    {
        protected override IInputKeyboardHandler ResolveKeyboardHandler()
        {
            // The base class calls this only after AssociatedObject is set, so the handler
            // receives a non-null PasswordBox.
            return new PasswordBoxInputHandler(AssociatedObject);
        }

        #region Overriden methods

        /// <summary>
        /// Called after the behavior is attached to an AssociatedObject.
        /// </summary>
        /// <remarks>
        /// Override this to hook up functionality to the AssociatedObject.
        /// </remarks>
        protected override void OnAttached()
        {
            // The base call runs first, so an already focused box can be attached before these
            // handlers exist.
            base.OnAttached();

            // These are the only important events that we need to listen for, we use this behaviour
            // as the 'key' to obtaining input, and not to provide any pure display-related functionality.
            AssociatedObject.GotFocus += new RoutedEventHandler(AssociatedObject_GotFocus);
            AssociatedObject.LostFocus += new RoutedEventHandler(AssociatedObject_LostFocus);
        }

        /// <summary>
        /// Called when the behavior is being detached from its AssociatedObject, but before it has actually occurred.
        /// </summary>
        /// <remarks>
        /// Override this to unhook functionality from the AssociatedObject.
        /// </remarks>
        protected override void OnDetaching()
        {
            // The base call detaches and clears the keyboard first. Later focus events then find
            // no keyboard and do nothing.
            base.OnDetaching();

            // These are the only important events that we need to listen for, we use this behaviour
            // as the 'key' to obtaining input, and not to provide any pure display-related functionality.
            AssociatedObject.GotFocus -= new RoutedEventHandler(AssociatedObject_GotFocus);
            AssociatedObject.LostFocus -= new RoutedEventHandler(AssociatedObject_LostFocus);
        }

        #endregion

        #region Event handlers

        private void AssociatedObject_GotFocus(object sender, RoutedEventArgs e)
        {
            AttachToKeyboard();
        }

        private void AssociatedObject_LostFocus(object sender, RoutedEventArgs e)
        {
            // Releases the keyboard so that its input stops going to this box.
            DetachFromKeyboard();
        }

        #endregion
    }
}
