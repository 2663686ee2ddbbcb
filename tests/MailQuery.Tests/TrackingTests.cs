/*
 * Runs MailManager queries through Page against a tracking server started on a loopback port. Each
 * test gets its own server from InitializeAsync, and Start points the process-wide default proxy
 * at it, so outgoing requests reach it. The failure tests swap in a server that sends a truncated
 * reply, or a context that throws when an operation starts, and read the console to see which
 * dialog text appeared.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using MailQuery.App_Code;
using MailQuery.Example;
using Microsoft.AspNetCore.Builder;
using Xunit;

namespace MailQuery.Tests
{
    /// <summary>
    /// Each test starts the tracking server on a loopback port and points the proxy setting at it.
    /// </summary>
    public class TrackingTests : IAsyncLifetime
    {
        private WebApplication _server;

        public async Task InitializeAsync()
        {
            // Port 0 makes the system choose a free port, so Start reads the real address from the
            // running server.
            this._server = TrackingServer.Build(new[] { "--urls", "http://127.0.0.1:0" });
            await this.Start(this._server);
        }

        public async Task DisposeAsync()
        {
            await this._server.DisposeAsync();
        }

        [Fact]
        public async Task GetResultParsesEachEventOnceNewestFirst()
        {
            Result result = await Query("yuantong", "8800123456");

            Assert.Equal("ok", result.Message);
            Assert.Equal(3, result.Status);
            // Five events come back newest first, and each appears once.
            Assert.Equal(new[]
            {
                "2026-12-09 15:18:00 已签收，签收人：本人",
                "2026-12-09 10:30:00 杭州市西湖区公司 派件员正在派件",
                "2026-12-09 06:05:00 快件到达 杭州转运中心",
                "2026-12-08 21:40:00 快件离开 上海转运中心 发往 杭州转运中心",
                "2026-12-08 09:12:00 上海市浦东新区公司 已揽收",
            }, result.Resultdate.Select(d => d.Time.ToString("yyyy-MM-dd HH:mm:ss") + " " + d.Context));
        }

        [Fact]
        public async Task UnknownParcelHasNoEntries()
        {
            Result result = await Query("shentong", "8800123456");

            Assert.Equal(0, result.Status);
            Assert.Empty(result.Resultdate);
        }

        [Fact]
        public async Task EmptyNumberSendsNothing()
        {
            // A null result here means no query was made for an empty number.
            Assert.Null(await Query("shentong", ""));
        }

        [Fact]
        public async Task UnreadableReplyShowsMessage()
        {
            WebApplication broken = WebApplication.Create(new[] { "--urls", "http://127.0.0.1:0" });
            // The reply opens elements it never closes, so it cannot be parsed.
            broken.MapGet("/api", () => "<xml><message>ok");
            await this.Start(broken);

            string shown = await Shown(() => Query("shentong", "2680099001"));
            await broken.DisposeAsync();

            Assert.Contains("读取数据有误，请稍后再试！", shown);
        }

        [Fact]
        public async Task RequestThatFailsToStartSendsErrorMail()
        {
            // The platform refuses to start the request, and the connection check can't be made.
            WebRequest.RegisterPrefix("http://www.bing.com/", new Unreachable());

            string shown = await Shown(() =>
            {
                SynchronizationContext context = SynchronizationContext.Current;
                // An async void method started while Refusing is current calls OperationStarted,
                // so it gets the exception straight away.
                SynchronizationContext.SetSynchronizationContext(new Refusing());
                new MailManager().GetResult("shentong", "2680099001");
                SynchronizationContext.SetSynchronizationContext(context);
                return Task.CompletedTask;
            });

            // The dialog text shows the exception message, then the method name on the next line.
            Assert.Contains("refused\r\nGetResult", shown);
        }

        private async Task Start(WebApplication server)
        {
            await server.StartAsync();
            // This runs after StartAsync because only then does Urls hold the bound port.
            WebRequest.DefaultWebProxy = new WebProxy(server.Urls.First());
        }

        private static Task<Result> Query(string com, string num)
        {
            return new Page().Query(new MailManager(), com, num, TimeSpan.FromSeconds(5));
        }

        /// <summary>
        /// What the stand-ins for the phone's dialogs write while the action runs.
        /// </summary>
        private static async Task<string> Shown(Func<Task> action)
        {
            TextWriter console = Console.Out;
            StringWriter shown = new StringWriter();
            // Console output is restored in finally, so a failing action does not leave later
            // tests writing into this buffer.
            Console.SetOut(shown);
            try
            {
                await action();
            }
            finally
            {
                Console.SetOut(console);
            }

            return shown.ToString();
        }

        private class Refusing : SynchronizationContext
        {
            public override void OperationStarted()
            {
                throw new InvalidOperationException("refused");
            }
        }

        private class Unreachable : IWebRequestCreate
        {
            public WebRequest Create(Uri uri)
            {
                throw new WebException("unreachable");
            }
        }
    }
}
