using System;

using System.Windows.Controls;

namespace Rentedex.Keyboard.Handlers
{
    /// <summary>
    /// Represents a handler for character and backspace input to a <see cref="RichTextBox"/> control.
    /// </summary>
    public class RichTextBoxInputHandler :
        IInputKeyboardHandler
    {
        #region Fields

        private RichTextBox _richTextBox;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="RichTextBoxInputHandler"/> class with a specified <see cref="RichTextBox"/> instance.
        /// </summary>
        /// <param name="richTextBox">The <see cref="RichTextBox"/> control that will have characters typed into it.</param>
        public RichTextBoxInputHandler(RichTextBox richTextBox)
        {
            if (richTextBox == null)
                throw new ArgumentNullException("richTextBox");

            _richTextBox = richTextBox;
        }

        #endregion

        #region IInputKeyboardHandler Members

        /// <summary>
        /// This event is raised when the RichTextBoxInputHandler has been attached to a <see cref="InputKeyboard"/> instance.
        /// </summary>
        public event EventHandler InputKeyboardAttached;

        /// <summary>
        /// This event is raised when the RichTextBoxInputHandler has been detached from a <see cref="InputKeyboard"/> instance.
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

        /// <summary>
        /// The handler wraps a non-null RichTextBox, because the constructor rejects null.
        /// </summary>
        public void CharacterKeyed(char character)
        {
            // Setting the selection text replaces a selection, or inserts at the caret when the
            // selection is empty. The inserted text is left selected, so the caret is moved past it.
            _richTextBox.Selection.Text = character.ToString();
            _richTextBox.Selection.Select(_richTextBox.Selection.End, _richTextBox.Selection.End);
            // Gives focus back to the box after each key. When the behaviour is attached, its
            // GotFocus attaches the keyboard again if focus had moved away.
            _richTextBox.Focus();
        }

        public void BackspaceKeyed()
        {
            // Use the rather clunky API in .NET to make up for the fact we didn't get a notification of the backspace itself.
            if (!String.IsNullOrEmpty(_richTextBox.Selection.Text))
            {
                // A non-empty selection is deleted as a whole and nothing else is removed.
                _richTextBox.Selection.Text = String.Empty;
            }
            else
            {
                // Discern the current position in the text block itself.
                System.Windows.Documents.TextPointer currentPosn = _richTextBox.Selection.Start;
                // If there is no start position, nothing is deleted.
                if (currentPosn != null)
                {
                    // Get the current insertion position in the text block from this position.
                    System.Windows.Documents.TextPointer nextPosn = currentPosn.GetNextInsertionPosition(System.Windows.Documents.LogicalDirection.Backward);
                    // Null means there is no insertion position before the caret, such as at the
                    // start of the document, so nothing is deleted.
                    if (nextPosn != null)
                    {
                        // Select the preceding character in the text block.
                        _richTextBox.Selection.Select(currentPosn, nextPosn);
                        // If the step back covers no text, the selection is left as it is and
                        // nothing is deleted.
                        if (_richTextBox.Selection.Text.Length != 0)
                        {
                            // Delete it (as a single character).
                            _richTextBox.Selection.Text = String.Empty;
                        }
                    }
                }
            }

            // Back focus to the textbox itself.
            _richTextBox.Focus();
        }

        #endregion
    }
}
