/*
 * Dialog kinds numbered zero to three; an unset value reads as Error.
 */
namespace SelveTor.AppPopupDialog
{
    public enum AppDialogType
    {
        Error = 0,
        Warning = 1,
        Success = 2,
        Question = 3,
    }
}
