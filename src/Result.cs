using System;
using System.Collections.Generic;

namespace MailQuery.App_Code
{
    /// <summary>
    /// A parsed tracking reply: the service's message, its status and the parcel's entries.
    /// </summary>
    public class Result
    {
        private string _message;
        private int _status;
        private List<ResultData> _resultdate;

        public string Message
        {
            get
            {
                return this._message;
            }
            set
            {
                this._message = value;
            }
        }

        public int Status
        {
            get
            {
                return this._status;
            }
            set
            {
                this._status = value;
            }
        }

        /// <summary>
        /// The entries in the order of the reply.
        /// </summary>
        public List<ResultData> Resultdate
        {
            get
            {
                return this._resultdate;
            }
            set
            {
                this._resultdate = value;
            }
        }

        /// <summary>
        /// One entry of a parcel's route: when it happened and what happened.
        /// </summary>
        public class ResultData
        {
            private DateTime _time;
            private string _context;

            public DateTime Time
            {
                get
                {
                    return this._time;
                }
                set
                {
                    this._time = value;
                }
            }

            public string Context
            {
                get
                {
                    return this._context;
                }
                set
                {
                    this._context = value;
                }
            }
        }
    }
}
