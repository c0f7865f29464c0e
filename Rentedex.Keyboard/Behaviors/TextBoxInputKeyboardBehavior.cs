using System.Windows;
using System.Windows.Controls;
using Rentedex.Keyboard.Handlers;

namespace Rentedex.Keyboard.Behaviors
{
    /// <summary>
    /// Represents a behaviour that automatically displays an input keyboard when its associated <see cref="TextBox"/>
    /// control gains focus. This keyboard can be automatically dismissed when focus is lost.
    /// </summary>
    public class TextBoxInputKeyboardBehavior :
        InputKeyboardBehaviorBase<TextBox>
    {
        /// <summary>
        /// The base class calls this during resolution, which runs only after AssociatedObject is
        /// set, so the handler always wraps a non-null TextBox.
        /// </summary>
        protected override IInputKeyboardHandler ResolveKeyboardHandler()
        {
            return new TextBoxInputHandler(AssociatedObject);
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
            // The base call runs first. If the box already has focus, the keyboard may be resolved
            // and attached before the focus handlers are wired.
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
            // The base call detaches and clears the keyboard first. A focus event raised after
            // that finds no keyboard and does nothing.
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
            // Each focus gain attaches again. Before the keyboard is resolved this does nothing.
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
