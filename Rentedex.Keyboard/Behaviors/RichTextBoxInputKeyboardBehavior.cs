using System.Windows.Controls;
using Rentedex.Keyboard.Handlers;

namespace Rentedex.Keyboard.Behaviors
{
    /// <summary>
    /// Represents a behaviour that allows an associated <see cref="RichTextBox"/> control to use the default InputKeyboard system.
    /// </summary>
    public class RichTextBoxInputKeyboardBehavior :
        InputKeyboardBehaviorBase<RichTextBox>
    {
        /// <summary>
        /// The base class calls this only after AssociatedObject is set, so the handler's null
        /// check passes.
        /// </summary>
        protected override IInputKeyboardHandler ResolveKeyboardHandler()
        {
            return new RichTextBoxInputHandler(AssociatedObject);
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
            // handlers are wired.
            base.OnAttached();

            // These are the only important events that we need to listen for, we use this behaviour
            // as the 'key' to obtaining input, and not to provide any pure display-related functionality.
            AssociatedObject.GotFocus += new System.Windows.RoutedEventHandler(AssociatedObject_GotFocus);
            AssociatedObject.LostFocus += new System.Windows.RoutedEventHandler(AssociatedObject_LostFocus);
        }

        /// <summary>
        /// Called when the behavior is being detached from its AssociatedObject, but before it has actually occurred.
        /// </summary>
        /// <remarks>
        /// Override this to unhook functionality from the AssociatedObject.
        /// </remarks>
        protected override void OnDetaching()
        {
            // The base call detaches and clears the keyboard first. Any later focus event finds no
            // keyboard and does nothing.
            base.OnDetaching();

            // These are the only important events that we need to listen for, we use this behaviour
            // as the 'key' to obtaining input, and not to provide any pure display-related functionality.
            AssociatedObject.GotFocus -= new System.Windows.RoutedEventHandler(AssociatedObject_GotFocus);
            AssociatedObject.LostFocus -= new System.Windows.RoutedEventHandler(AssociatedObject_LostFocus);
        }

        #endregion

        #region Event handlers

        private void AssociatedObject_GotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            // Each focus gain attaches again, including the one caused by the handler's own Focus
            // call after every key.
            AttachToKeyboard();
        }

        private void AssociatedObject_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            // Releases the keyboard so that its input stops going to this box.
            DetachFromKeyboard();
        }

        #endregion
    }
}
