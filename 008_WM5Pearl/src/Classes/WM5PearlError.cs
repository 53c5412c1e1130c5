/*
 * Turns an exception into a user message and a system message, logs both, and navigates the main
 * form to the error control with them as arguments. Assign the write-only MainForm property before
 * any error is shown, because the private ShowError calls mainForm directly.
 */
using System;
using System.Windows.Forms;
using WM5Pearl.Navigation;
using VelreNexUtilities;

namespace WM5Pearl.Classes
{
	public static class WM5PearlError
	{
		public static IMainForm MainForm
		{
			set { mainForm = value; }
		}
		private static IMainForm mainForm;

        public static void ShowError(Exception ex)
        {
            // Dealing with publicly-displayed error message
            string userMessage, systemMessage;
            // A BasePearlException supplies its own user text plus the originating error text; any
            // other exception shows the generic "System Error" text and keeps its message only as
            // the system message.
            if(ex is BasePearlException)
            {
                BasePearlException pearlException = (BasePearlException) ex;
                userMessage = pearlException.Message;
                systemMessage = pearlException.OriginatingErrorMessage;
            }
            else
            {
                userMessage = "System Error";
                systemMessage = ex.Message;
            }
            logger.Error(ex, "Error shown to user. UserMessage='" + userMessage + "', SystemMessage='" + systemMessage + "'");
            ShowError(userMessage, systemMessage);
        }

        private static void ShowError(string userMessage, string systemMessage)
        {
            NavigationParameters parameters = new NavigationParameters(
                null,
                userMessage,
                typeof(WM5Pearl.PearlUserControls.ErrorControl),
                null,
                false,
                false);

            parameters.DestinationControlArgs = new object[] { userMessage, systemMessage };
            mainForm.NavigateTo(parameters);
        }

        private static VelreNexInterfaces.Logging.Log logger = new VelreNexInterfaces.Logging.Log(typeof(WM5PearlError));
	}
}
