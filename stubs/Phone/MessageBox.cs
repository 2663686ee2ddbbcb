// Stand-in for the Windows Phone platform's System.Windows.MessageBox: the text the phone
// would show in a dialog is written to standard output.
namespace System.Windows
{
    /// <summary>
    /// Shows a message to the user.
    /// </summary>
    public static class MessageBox
    {
        public static void Show(string messageBoxText)
        {
            Console.WriteLine(messageBoxText);
        }
    }
}
