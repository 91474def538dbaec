/*
 * Dialog outcomes numbered zero to three; an unset value reads as Positive.
 */
namespace SelveTor.AppPopupDialog
{
    public enum AppDialogResult
    {
        Positive = 0,
        Negative = 1,
        Neutral = 2,
        Canceled = 3,
    }
}
