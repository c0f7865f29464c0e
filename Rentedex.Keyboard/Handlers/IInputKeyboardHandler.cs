namespace Rentedex.Keyboard.Handlers
{
    /// <summary>
    /// Represents functionality for handling keyboard events.
    /// </summary>
    public interface IInputKeyboardHandler
    {
        /// <summary>
        /// Called when the keyboard handler has attached to a <see cref="InputKeyboard"/> instance.
        /// </summary>
        void KeyboadAttached();

        /// <summary>
        /// Called when the keyboard handler has detached from a <see cref="InputKeyboard"/> instance.
        /// </summary>
        void KeyboardDetached();

        /// <summary>
        /// Called when a character key has been pressed on the <see cref="InputKeyboard"/> instance to which this handler is attached.
        /// </summary>
        /// <param name="character"> defines the character key that has been pressed.</param>
        void CharacterKeyed(char character);

        /// <summary>
        /// Called when the backspace key has been pressed on the <see cref="InputKeyboard"/> instance to which this handler is attached.
        /// </summary>
        void BackspaceKeyed();
    }
}
