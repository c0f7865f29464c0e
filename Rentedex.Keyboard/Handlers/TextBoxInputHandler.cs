using System;

using System.Windows.Controls;

namespace Rentedex.Keyboard.Handlers
{
    /// <summary>
    /// Represents a handler for character and backspace input to a <see cref="TextBox"/> control.
    /// </summary>
    public class TextBoxInputHandler :
        IInputKeyboardHandler
    {
        #region Fields

        private TextBox _textBox;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="TextBoxInputHandler"/> class with a specified <see cref="TextBox"/> instance.
        /// </summary>
        /// <param name="textBox">The <see cref="TextBox"/> control that will have characters typed into it.</param>
        public TextBoxInputHandler(TextBox textBox)
        {
            if (textBox == null)
                throw new ArgumentNullException("textBox");

            _textBox = textBox;
        }

        #endregion

        #region IInputKeyboardHandler Members

        /// <summary>
        /// This event is raised when the TextBoxInputHandler has been attached to a <see cref="InputKeyboard"/> instance.
        /// </summary>
        public event EventHandler InputKeyboardAttached;

        /// <summary>
        /// This event is raised when the TextBoxInputHandler has been detached from a <see cref="InputKeyboard"/> instance.
        /// </summary>
        public event EventHandler InputKeyboardDetached;

        public void KeyboadAttached()
        {
            if (InputKeyboardAttached != null)
            {
                InputKeyboardAttached(this, EventArgs.Empty);
            }
        }

        public void KeyboardDetached()
        {
            if (InputKeyboardDetached != null)
            {
                InputKeyboardDetached(this, EventArgs.Empty);
            }
        }

        public void CharacterKeyed(char character)
        {
            // Since this is a TextBox, we can utilize the text properties as strings, and build up our input.
            // It will then be pushed back into the TextBox.
            string currentText = _textBox.Text;
            // A selection is replaced by the typed character.
            int currentSelection = _textBox.SelectionStart;
            if (_textBox.SelectionLength > 0)
            {
                currentText = currentText.Remove(currentSelection, _textBox.SelectionLength);
            }
            currentText = currentText.Insert(currentSelection, character.ToString());
            // MaxLength 0 means no limit. Otherwise the text is cut at MaxLength: with MaxLength 5
            // and "abcde", typing X at position 2 gives "abXcd" and drops the last character.
            _textBox.Text = (_textBox.MaxLength > 0)
                ? currentText.Substring(0, Math.Min(_textBox.MaxLength, currentText.Length))
                : currentText;
            // Puts the caret just after the inserted character, with no selection.
            _textBox.SelectionStart = currentSelection + 1;
            _textBox.SelectionLength = 0;
        }

        public void BackspaceKeyed()
        {
            // Build our strings from the TextBox's contents.
            string currentText = _textBox.Text;
            int currentSelection = _textBox.SelectionStart;

            // There is nothing to delete in an empty box.
            if (currentText.Length == 0) return;
            if (_textBox.SelectionLength > 0)
            {
                // A selection is deleted as a whole, and the caret stays at its start.
                currentText = currentText.Remove(currentSelection, _textBox.SelectionLength);
            }
            else
            {
                // With the caret at the start and no selection, there is nothing before it to
                // delete.
                if (currentSelection == 0) return;
                // Deletes the one character before the caret: "abc" with the caret at 2 becomes
                // "ac" with the caret at 1.
                currentText = currentText.Remove(currentSelection - 1, 1);
                currentSelection--;
            }
            _textBox.Text = currentText;
            _textBox.SelectionStart = currentSelection;
            _textBox.SelectionLength = 0;
        }

        #endregion
    }
}
