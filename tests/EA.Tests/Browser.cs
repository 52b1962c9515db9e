/*
 * Drives a headless Chromium from the tests so the pages' own scripts run as they would for a
 * user. The constructor starts the browser with a private profile, reads the debugging port
 * Chromium writes there, and opens a WebSocket to the first page target. Every later call goes
 * through Send, which numbers each request and blocks until the reply with that number comes back.
 * Eval, WaitFor, Open and SignIn build on each other in that order, and Dispose kills the process
 * and removes the profile.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.WebSockets;
using System.Text;
using System.Text.Json;
using System.Threading;

namespace EA.Tests
{
    /// <summary>Headless Chromium driven over the DevTools protocol, to run the pages' scripts.</summary>
    public sealed class Browser : IDisposable
    {
        /// <summary>
        /// A fresh temporary profile directory per instance, so two browsers never share a
        /// DevToolsActivePort file or stored state; Dispose deletes it.
        /// </summary>
        private readonly string _profile = Path.Combine(Path.GetTempPath(), "ea-browser-" + Guid.NewGuid().ToString("N"));
        private readonly Process _process;
        private readonly ClientWebSocket _socket = new ClientWebSocket();
        /// <summary>
        /// Last request id handed out; Send increments it before use, so the first request is 1.
        /// </summary>
        private int _id;

        public Browser()
        {
            // Port 0 lets Chromium pick a free debugging port and write it to DevToolsActivePort
            // in the profile, which the loop below waits for.
            _process = Process.Start("chromium", new[] { "--headless", "--no-sandbox", "--disable-gpu", "--disable-quic", "--no-first-run",
                "--disable-background-networking", "--disable-component-update", "--disable-sync", "--window-size=1400,900",
                "--user-data-dir=" + _profile, "--remote-debugging-port=0", "about:blank" });
            var portFile = Path.Combine(_profile, "DevToolsActivePort");
            // The file can exist before it is complete, so the wait also needs both lines: the
            // port on the first and the browser's socket path on the second. It is checked every
            // 200 ms for up to 30 seconds.
            for (var waited = Stopwatch.StartNew(); !File.Exists(portFile) || File.ReadAllLines(portFile).Length < 2; Thread.Sleep(200))
            {
                if (waited.Elapsed > TimeSpan.FromSeconds(30)) throw new TimeoutException("chromium did not start");
            }
            var port = File.ReadAllLines(portFile)[0];
            using var http = new HttpClient();
            var targets = JsonDocument.Parse(http.GetStringAsync($"http://127.0.0.1:{port}/json/list").Result).RootElement;
            // The /json/list answer also holds non-page targets; the about:blank tab is the first
            // with type "page", and that is the one the socket drives.
            var page = targets.EnumerateArray().First(t => t.GetProperty("type").GetString() == "page");
            _socket.ConnectAsync(new Uri(page.GetProperty("webSocketDebuggerUrl").GetString()), CancellationToken.None).Wait();
        }

        private JsonElement Send(string method, object parameters)
        {
            // Replies are matched to requests by this id, so each request gets a new one.
            int id = ++_id;
            var message = JsonSerializer.SerializeToUtf8Bytes(new { id, method, @params = parameters });
            _socket.SendAsync(message, WebSocketMessageType.Text, true, CancellationToken.None).Wait();
            // 1 MiB receive buffer; longer messages arrive in parts and are appended to the stream
            // until EndOfMessage.
            var buffer = new byte[1 << 20];
            while (true)
            {
                var text = new MemoryStream();
                WebSocketReceiveResult part;
                do
                {
                    part = _socket.ReceiveAsync(buffer, CancellationToken.None).Result;
                    text.Write(buffer, 0, part.Count);
                } while (!part.EndOfMessage);
                var answer = JsonDocument.Parse(text.ToArray()).RootElement;
                // Event notifications carry no id, and replies to other ids are read and dropped,
                // so the loop ends only on this request's reply, returning its "result" object.
                if (answer.TryGetProperty("id", out var answerId) && answerId.GetInt32() == id)
                {
                    return answer.GetProperty("result");
                }
            }
        }

        /// <summary>The value of a script expression, as text.</summary>
        public string Eval(string expression)
        {
            // Wrapping in String(...) makes every value come back as text, so callers compare
            // against strings such as "true"; the method returns null when the result has no
            // value.
            var result = Send("Runtime.evaluate", new { expression = "String(" + expression + ")", returnByValue = true }).GetProperty("result");
            return result.TryGetProperty("value", out var value) ? value.GetString() : null;
        }

        /// <summary>Waits until a script expression is true.</summary>
        public void WaitFor(string condition)
        {
            // The double negation turns any truthy value into true, so the text is exactly "true"
            // once the condition holds. It polls every 100 ms; after 15 s the error shows the
            // current URL and the first 300 characters of the page text.
            for (var waited = Stopwatch.StartNew(); Eval("!!(" + condition + ")") != "true"; Thread.Sleep(100))
            {
                if (waited.Elapsed > TimeSpan.FromSeconds(15)) throw new TimeoutException("not met: " + condition + " at " + Eval("location.href + document.body.innerText.substring(0, 300)"));
            }
        }

        public void Open(string url)
        {
            Send("Page.navigate", new { url });
            // Matching the URL as well keeps the previous page's complete state from ending the
            // wait early; url must be written as the browser reports location.href.
            WaitFor("document.readyState == 'complete' && location.href == '" + url + "'");
        }

        /// <summary>Signs in through the site's ~/login page.</summary>
        public void SignIn(string site, string user)
        {
            Open(site + "login");
            // The user name goes inside a single-quoted script string, and the first form on the
            // page is submitted.
            Eval($"(document.querySelector('[name=user]').value = '{user}', document.forms[0].submit())");
            WaitFor("location.pathname == '/EAM/landscapes/index' && document.readyState == 'complete'");
        }

        public void Dispose()
        {
            // Waiting for exit before deleting lets Chromium release its files in the profile
            // directory.
            _process.Kill();
            _process.WaitForExit();
            Directory.Delete(_profile, true);
        }
    }
}
