// Stand-in for the Windows Phone platform's Microsoft.Phone.Tasks.EmailComposeTask: the mail the
// phone would open in its mail composer is written to standard output.
using System;

namespace Microsoft.Phone.Tasks
{
    /// <summary>
    /// Opens a new mail for the user to send.
    /// </summary>
    public class EmailComposeTask
    {
        private string _subject;
        private string _body;

        public string Subject
        {
            get
            {
                return this._subject;
            }
            set
            {
                this._subject = value;
            }
        }

        public string Body
        {
            get
            {
                return this._body;
            }
            set
            {
                this._body = value;
            }
        }

        public void Show()
        {
            Console.WriteLine("Subject: " + this._subject);
            Console.WriteLine();
            Console.WriteLine(this._body);
        }
    }
}
