using System;
using System.Windows.Controls;

namespace Rentedex.Keyboard.Handlers
{
    /// <summary>
    /// Defines a standard input keyboard handler for a password control.
    /// </summary>
    public class PasswordBoxInputHandler : IInputKeyboardHandler
    {
        /// <summary>
        /// The handler only reads and rewrites Password as a whole string, so keys always act at
        /// the end of the text and never at a caret position.
        /// </summary>
        private readonly PasswordBox _passwordBox;

        /// <summary>
        /// Initializes a new instance of the <see cref="PasswordBoxInputHandler"/> class.
        /// </summary>
        /// <param name="passwordBox">The password control associated to the keyboard.</param>
        public PasswordBoxInputHandler(PasswordBox passwordBox)
        {
            // Every key method dereferences this field, so a null box is rejected here rather than
            // on the first keystroke.
            if (passwordBox == null) throw new ArgumentNullException("passwordBox");
            this._passwordBox = passwordBox;
        }

        /// <summary>
        /// Notifies to the attached handler that the keyboard has been attached.
        /// </summary>
        public void KeyboadAttached()
        {
            // Raised from the keyboard's AttachTo, so the owner can react to gaining the keyboard.
            if (InputKeyboardAttached != null) InputKeyboardAttached(this, EventArgs.Empty);
        }

        /// <summary>
        /// Notifies to the attached handler that the keyboard has been detached.
        /// </summary>
        public void KeyboardDetached()
        {
            // Raised when AttachTo replaces this handler or DetachFrom releases it.
            if (InputKeyboardDetached != null) InputKeyboardDetached(this, EventArgs.Empty);
        }

        /// <summary>
        /// Receives the character key pressed by the user.
        /// </summary>
        /// <param name="character">The character pressed.</param>
        public void CharacterKeyed(char character)
        {
            // Appends first and trims afterwards, so a full box keeps its old value. For example,
            // with MaxLength 4 and "abcd", typing 'e' gives "abcde", which is cut back to "abcd".
            string newValue = _passwordBox.Password + character;
            // A MaxLength of zero or less means no limit, and the value is kept as typed.
            _passwordBox.Password = _passwordBox.MaxLength > 0 ? newValue.Substring(0, Math.Min(_passwordBox.MaxLength, newValue.Length)) : newValue;
        }

        /// <summary>
        /// Event raised when the keyboard is attached to a control.
        /// </summary>
        public event EventHandler InputKeyboardAttached;

        /// <summary>
        /// Event raised when the keyboard is detached from a control.
        /// </summary>
        public event EventHandler InputKeyboardDetached;

        /// <summary>
        /// Receives requests to perform a deletion of a character.
        /// </summary>
        public void BackspaceKeyed()
        {
            string val = _passwordBox.Password;
            // An empty password is left unchanged rather than letting Substring throw on a
            // negative length.
            if (val.Length > 0) _passwordBox.Password = val.Substring(0, val.Length - 1);
        }
    }
}
