// Stand-in for the UnityHTTP client: one HTTP request sent over HttpClient in the background, polled through isDone.

using System;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace HTTP
{
    public class Request
    {
        static readonly HttpClient client = new HttpClient();

        readonly string method;
        readonly byte[] bytes;
        volatile bool done;

        public Uri uri { get; private set; }
        // Set once the request has finished, before isDone turns true. On a transport failure
        // exception is set and response stays null; a socket failure is handed on as the
        // SocketException itself.
        public Response response { get; private set; }
        public Exception exception { get; private set; }
        public bool isDone { get { return done; } }

        public Request(string method, string uri)
            : this(method, uri, null)
        {
        }

        public Request(string method, string uri, byte[] bytes)
        {
            this.method = method;
            this.bytes = bytes;
            // A malformed URI is stored in exception here rather than thrown from the constructor
            // as UnityHTTP does; Send then marks the request done at once without sending
            // anything, leaving response null.
            try
            {
                this.uri = new Uri(uri);
            }
            catch (Exception e)
            {
                exception = e;
            }
        }

        // Starts the request and returns at once; isDone turns true when it has finished.
        public void Send()
        {
            done = false;
            if (uri == null)
            {
                done = true;
                return;
            }
            response = null;
            exception = null;
            System.Threading.Interlocked.Increment(ref UnityEngine.EngineHost.RequestsInFlight);
            Task.Run(Run);
        }

        async Task Run()
        {
            try
            {
                using (var message = new HttpRequestMessage(new HttpMethod(method), uri))
                {
                    if (bytes != null)
                    {
                        message.Content = new ByteArrayContent(bytes);
                        message.Content.Headers.TryAddWithoutValidation("Content-Type", "application/octet-stream");
                    }
                    using (HttpResponseMessage reply = await client.SendAsync(message).ConfigureAwait(false))
                    {
                        byte[] body = await reply.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                        response = new Response((int)reply.StatusCode, body);
                    }
                }
            }
            catch (Exception e)
            {
                exception = e;
                for (Exception inner = e; inner != null; inner = inner.InnerException)
                {
                    if (inner is SocketException)
                    {
                        exception = inner;
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Interlocked.Decrement(ref UnityEngine.EngineHost.RequestsInFlight);
                done = true;
            }
        }
    }

    public class Response
    {
        public int status { get; private set; }
        public byte[] Bytes { get; private set; }
        public string Text { get { return Encoding.UTF8.GetString(Bytes); } }

        internal Response(int status, byte[] bytes)
        {
            this.status = status;
            Bytes = bytes;
        }
    }
}
