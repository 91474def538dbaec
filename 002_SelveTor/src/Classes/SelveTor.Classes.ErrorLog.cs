/*
 * Reports an error. It collects the exception's message and stack trace, shows an optional toast,
 * and sends the details to the server through AndroidErrorLog on a background task. Send failures
 * are only written to debug output.
 */
using Android.Widget;
using System;
using System.Threading.Tasks;
using Android.Content;

namespace SelveTor.Classes
{
    public class ErrorLog
    {
        public static void SaveErrorLogOnServer(string errorMessage = null, string errorOnParts = null, Context context = null, Exception exception = null)
        {
            System.Text.StringBuilder exceptionDetails = new System.Text.StringBuilder();
            if (exception != null)
            {
                exceptionDetails.AppendLine($"Exception.Message: {exception.Message}");
                if (!string.IsNullOrEmpty(exception.StackTrace))
                    exceptionDetails.AppendLine($"Exception.StackTrace: {exception.StackTrace}");
            }


            // The toast needs both a message and a context; the exception message is appended
            // after a line break and is empty when there is no exception.
            if (!string.IsNullOrEmpty(errorMessage) && context != null)
            {
                DisplayErrorMessage(context, errorMessage + "\r\n" + exception?.Message);
            }


            // Fire-and-forget: the caller is not blocked and never learns whether sending
            // succeeded.
            Task.Run(() => SendErrorToServer(errorOnParts, exceptionDetails.ToString()));
        }

        private static void DisplayErrorMessage(Context context, string message)
        {
            Toast.MakeText(context, message, ToastLength.Long).Show();
        }

        private static void SendErrorToServer(string errorOnParts, string exceptionDetails)
        {
            try
            {
                // Nothing is sent when there is neither a location label nor exception text.
                if (string.IsNullOrEmpty(errorOnParts) && string.IsNullOrEmpty(exceptionDetails))
                    return;

               MyService.WebServiceInstance.AndroidErrorLog("Error On " + errorOnParts, exceptionDetails,"");
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("Failed to send error log: " + ex.Message);
            }
        }

    }
}
