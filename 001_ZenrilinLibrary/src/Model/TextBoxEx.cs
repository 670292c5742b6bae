using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;

namespace Zenrilin.Library.Model
{
    /// <summary>
    /// Text box that restricts typed characters according to SpecificType.
    /// </summary>
    public class TextBoxEx : TextBox
    {
        /// <summary>
        /// Editing and caret keys pass through unchecked.
        /// </summary>
        static Keys[] allowedKeys = { Keys.Back, Keys.Home, Keys.End, Keys.Delete, Keys.Left, Keys.Right };
        /// <summary>
        /// These reach the base handler already marked handled, so their character is suppressed in
        /// OnKeyPress.
        /// </summary>
        static Keys[] allowedKeysWithHandled = { Keys.Return, Keys.Enter, Keys.Space };

        private TextBoxExType _specificType;

        [Category("Behavior")]
        public TextBoxExType SpecificType
        {
            get { return _specificType; }
            set { _specificType = value; }
        }

        bool isNotAllowed;

        /// <summary>
        /// Runs after OnKeyDown for the same key and relies on the flags it set. base.OnKeyPress is
        /// not called, so KeyPress subscribers are not raised.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (isNotAllowed)
                e.Handled = true;

            switch (_specificType)
            {
                case TextBoxExType.Letters:
                    // Validates the whole current text plus the new character as if it were typed
                    // at the end. Once the text holds an invalid character, every checked key is
                    // rejected.
                    if (doCheck && !System.Text.RegularExpressions.Regex.IsMatch(Text + e.KeyChar.ToString(), "^[A-Za-z]*$"))
                    {
                        e.Handled = true;
                        break;
                    }
                    break;
                case TextBoxExType.Numbers:
                    if (doCheck && !System.Text.RegularExpressions.Regex.IsMatch(Text + e.KeyChar.ToString(), "^[0-9]*$"))
                    {
                        e.Handled = true;
                        break;
                    }
                    break;
                case TextBoxExType.MixedChars:
                    if (doCheck && !System.Text.RegularExpressions.Regex.IsMatch(Text + e.KeyChar.ToString(), "^[A-Za-z0-9\\.,\\?/=]*$"))
                    {
                        e.Handled = true;
                    }
                    break;
                default:
                    break;
            }
        }

        bool doCheck;
        /// <summary>
        /// Ctrl+C and Ctrl+V skip the check, so pasted text is not filtered. Keys that fall to the
        /// else branch never reach base.OnKeyDown, so KeyDown subscribers miss them.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            doCheck = false;
            isNotAllowed = false;

            if (allowedKeys.Contains(e.KeyCode))
                base.OnKeyDown(e);
            else if (e.Control && e.KeyCode == Keys.C)
                base.OnKeyDown(e);
            else if (e.Control && e.KeyCode == Keys.V)
                base.OnKeyDown(e);
            else if (allowedKeysWithHandled.Contains(e.KeyCode))
            {
                e.Handled = true;
                base.OnKeyDown(e);
            }
            else
                doCheck = true;

            // Carries the handled state into the following KeyPress.
            isNotAllowed = e.Handled;
        }
    }
}
