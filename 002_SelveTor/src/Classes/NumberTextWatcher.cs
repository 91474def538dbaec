/*
 * Formats a numeric EditText as the user types. After each change it strips commas, parses what is
 * left as a long, and writes the value back either with comma grouping or as plain digits, then
 * moves the cursor to the end. Text that does not parse, such as an empty box, a decimal or a
 * value too large for a long, is left unchanged.
 */
using Android.Text;
using Android.Widget;
using Java.Text;
using Java.Util;
using System;

namespace SelveTor.Classes
{
    public class NumberTextWatcher : Java.Lang.Object, ITextWatcher
    {
        private readonly EditText _editText;
        /// <summary>
        /// Re-entrancy guard. Setting _editText.Text inside AfterTextChanged fires AfterTextChanged
        /// again, and this flag makes that nested call return at once.
        /// </summary>
        private bool _isEditing;
        public bool EnableCommaFormatting { get; set; }
        public NumberTextWatcher(EditText editText, bool enableCommaFormatting = false)
        {
            _editText = editText;
            EnableCommaFormatting = enableCommaFormatting;
        }
        public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
        {
        }

        public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
        {
        }

        public void AfterTextChanged(IEditable s)
        {
            if (_isEditing)
                return;

            _isEditing = true;

            try
            {
                string text = s.ToString();
                // For example, "1,2345" becomes "12345", which parses to 12345 and is shown as
                // "12,345" when formatting is on.
                string stringWithoutComma = text.Replace(",", "");
                if (long.TryParse(stringWithoutComma, out long number))
                {
                    string formattedString;
                    if (EnableCommaFormatting)
                    {
                        // The US locale is used so the grouping character is always a comma,
                        // which the Replace above strips.
                        formattedString = NumberFormat.GetInstance(Locale.Us).Format(number);
                    }
                    else
                    {
                        formattedString = number.ToString();
                    }

                    _editText.Text = formattedString;
                    // Replacing the text would otherwise reset the cursor, so it is moved to the
                    // end of the new string.
                    _editText.SetSelection(formattedString.Length); 
                }
            }
            catch (Java.Lang.Exception)
            {
              
            }

            _isEditing = false;
        }
    }
}
