/*
 * Extension forms of two PublicFuncs helpers, so text.MakeEnglishNumbers() just calls
 * PublicFuncs.MakeEnglishNumbers(text).
 */
namespace SelveTor.Classes
{
    public static class StringExtensions
    {
        public static string MakeEnglishNumbers(this string message)
        {
            return PublicFuncs.MakeEnglishNumbers(message);
        }

        public static string Money_separator(this string Value)
        {
            return PublicFuncs.Money_separator(Value);
        }
    }
}
