using Microsoft.Phone.Tasks;

namespace MailQuery.App_Code
{
    /// <summary>
    /// Reports errors the app can't handle to its developers.
    /// </summary>
    public class ExceptionManager
    {
        /// <summary>
        /// Opens an error-report mail with the message as its body for the user to send.
        /// </summary>
        public static void SendEMail(string message)
        {
            EmailComposeTask task = new EmailComposeTask();
            task.Subject = "MailQuery 错误报告";
            task.Body = message;
            task.Show();
        }
    }
}
