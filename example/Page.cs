using System;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using MailQuery.App_Code;

namespace MailQuery.Example
{
    /// <summary>
    /// Does a phone page's part. The phone hands a reply's handler to the page's own thread, so
    /// the page never reads MailResult while the handler is still filling it; here the handlers
    /// that GetResult hands on are queued and run one at a time by Query.
    /// </summary>
    public class Page : SynchronizationContext
    {
        private Channel<Action> _work = Channel.CreateUnbounded<Action>();

        public override void Post(SendOrPostCallback d, object state)
        {
            this._work.Writer.TryWrite(() => d(state));
        }

        /// <summary>
        /// Starts the query, then runs the handlers it hands on until MailResult is set or the
        /// time limit has passed. Returns null when no result came.
        /// </summary>
        public async Task<Result> Query(MailManager manager, string com, string num, TimeSpan limit)
        {
            SynchronizationContext previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(this);
            manager.GetResult(com, num);
            SynchronizationContext.SetSynchronizationContext(previous);
            using (CancellationTokenSource timeout = new CancellationTokenSource(limit))
            {
                try
                {
                    while (manager.MailResult == null)
                    {
                        Action work = await this._work.Reader.ReadAsync(timeout.Token);
                        work();
                    }
                }
                catch (OperationCanceledException)
                {
                }
            }

            return manager.MailResult;
        }
    }
}
