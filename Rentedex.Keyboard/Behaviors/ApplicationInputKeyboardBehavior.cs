using System.Windows.Interactivity;

namespace Rentedex.Keyboard.Behaviors
{
    /// <summary>
    /// Behavior designed to attach on the application's input keyboard to register it with the input keyboard manager.
    /// </summary>
    public sealed class ApplicationInputKeyboardBehavior : Behavior<InputKeyboard>
    {
        /// <summary>
        /// Called after the behavior is attached to an AssociatedObject.
        /// </summary>
        /// <remarks>Override this to hook up functionality to the AssociatedObject.</remarks>
        protected override void OnAttached()
        {
            // Calls the base first so AssociatedObject is set before it is registered.
            base.OnAttached();

            // Makes this keyboard the one returned by
            // InputKeyboardManager.ApplicationInputKeyboard. Attaching a second behavior replaces
            // the earlier keyboard, because only the last one registered is kept.
            InputKeyboardManager.Register(this.AssociatedObject);
        }
    }
}
