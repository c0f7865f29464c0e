using System;

namespace Rentedex.Keyboard
{
    /// <summary>
    /// Represents the event args used when a key has been pressed on the <see cref="InputKeyboard"/>.
    /// </summary>
    public class KeyPressedEventArgs : EventArgs
    {
        // The key value associated with this event.
        private char _key;

        /// <summary>
        /// Initializes a new instance of the <see cref="KeyPressedEventArgs"/> class with a specified character key value.
        /// </summary>
        /// <param name="key">The character value of the key pressed.</param>
        public KeyPressedEventArgs(char key)
        {
            _key = key;
        }

        /// <summary>
        /// Gets the character value of the key pressed.
        /// </summary>
        public char Key
        {
            // The key is set only in the constructor and exposed read-only, so every handler of
            // one event sees the same character.
            get { return _key; }
        }
    }
}
