// Stand-in for BestHTTP's HTTPRequest (library not available here): real HTTP through System.Net.Http
// on a background task; every callback runs on the main thread through UnityEngine.FrameDriver.
// $BESTHTTP_HOSTS ("name=http://127.0.0.1:port,...") redirects only the connection for a named host.
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;

namespace BestHTTP
{
    public delegate void OnRequestFinishedDelegate(HTTPRequest originalRequest, HTTPResponse response);

    public enum HTTPMethods
    {
        Get,
        Head,
        Post,
        Put,
        Delete,
        Patch,
    }

    public enum HTTPRequestStates
    {
        Initial,
        Queued,
        Processing,
        Finished,
        Error,
        Aborted,
        ConnectionTimedOut,
        TimedOut,
    }

    public class HTTPRequest
    {
        // One client for all requests: no proxy, no decompression; connecting gives up after 20 s.
        private static readonly HttpClient s_client = new HttpClient(new SocketsHttpHandler
        {
            AutomaticDecompression = DecompressionMethods.None,
            UseProxy = false,
            ConnectTimeout = TimeSpan.FromSeconds(20),
        })
        {
            Timeout = System.Threading.Timeout.InfiniteTimeSpan,
        };

        private readonly object m_lock = new object();
        private CancellationTokenSource m_abort;
        private volatile bool m_aborted;
        private bool m_done;
        private bool m_processingPosted;

        public Uri Uri { get; private set; }
        public Uri CurrentUri { get; private set; }
        public HTTPMethods MethodType { get; private set; }
        public OnRequestFinishedDelegate Callback { get; set; }
        public HTTPRequestStates State { get; private set; }
        public Exception Exception { get; private set; }

        // Whole time allowed for the request, from Send to the last byte.
        public TimeSpan Timeout { get; set; }
        // No local cache here; kept for the callers that set it.
        public bool DisableCache { get; set; }
        public bool UseStreaming { get; set; }
        public int StreamFragmentSize { get; set; }

        public HTTPRequest(Uri uri) : this(uri, HTTPMethods.Get, null)
        {
        }

        public HTTPRequest(Uri uri, OnRequestFinishedDelegate callback) : this(uri, HTTPMethods.Get, callback)
        {
        }

        public HTTPRequest(Uri uri, HTTPMethods methodType, OnRequestFinishedDelegate callback)
        {
            Uri = uri;
            CurrentUri = uri;
            MethodType = methodType;
            Callback = callback;
            State = HTTPRequestStates.Initial;
            Timeout = TimeSpan.FromSeconds(60);
            StreamFragmentSize = 4 * 1024;
        }

        public HTTPRequest Send()
        {
            if (State != HTTPRequestStates.Initial)
            {
                return this;
            }
            State = HTTPRequestStates.Queued;
            m_abort = new CancellationTokenSource();
            Task.Run(Run);
            return this;
        }

        public void Abort()
        {
            if (m_aborted || (State != HTTPRequestStates.Queued && State != HTTPRequestStates.Processing))
            {
                return;
            }
            m_aborted = true;
            m_abort.Cancel();
            FrameDriver.Post(() => Deliver(HTTPRequestStates.Aborted, null));
        }

        private async Task Run()
        {
            HttpResponseMessage msg = null;
            using (CancellationTokenSource timeout = new CancellationTokenSource(Timeout))
            using (CancellationTokenSource cts = CancellationTokenSource.CreateLinkedTokenSource(timeout.Token, m_abort.Token))
            {
                try
                {
                    Uri connectUri = ConnectUri(Uri);
                    HttpRequestMessage req = new HttpRequestMessage(new HttpMethod(MethodType.ToString().ToUpperInvariant()), connectUri);
                    if (connectUri != Uri)
                    {
                        req.Headers.Host = Uri.Authority;
                    }
                    msg = await s_client.SendAsync(req, HttpCompletionOption.ResponseHeadersRead, cts.Token);
                    if (msg.RequestMessage.RequestUri != connectUri)
                    {
                        // Followed a redirect.
                        CurrentUri = msg.RequestMessage.RequestUri;
                    }

                    HTTPResponse resp = new HTTPResponse(msg);
                    Stream body = await msg.Content.ReadAsStreamAsync(cts.Token);
                    if (UseStreaming && resp.IsSuccess)
                    {
                        byte[] buf = new byte[Math.Max(1, StreamFragmentSize)];
                        int filled = 0;
                        int n;
                        while ((n = await body.ReadAsync(buf, filled, buf.Length - filled, cts.Token)) > 0)
                        {
                            filled += n;
                            if (filled == buf.Length)
                            {
                                resp.AddFragment(buf);
                                buf = new byte[buf.Length];
                                filled = 0;
                                PostProcessing(resp);
                            }
                        }
                        if (filled > 0)
                        {
                            byte[] last = new byte[filled];
                            Array.Copy(buf, last, filled);
                            resp.AddFragment(last);
                        }
                    }
                    else
                    {
                        MemoryStream ms = new MemoryStream();
                        await body.CopyToAsync(ms, cts.Token);
                        resp.Data = ms.ToArray();
                    }
                    FrameDriver.Post(() => Deliver(HTTPRequestStates.Finished, resp));
                }
                catch (Exception e)
                {
                    if (m_aborted)
                    {
                        return;
                    }
                    Exception = e;
                    HTTPRequestStates state = HTTPRequestStates.Error;
                    if (timeout.IsCancellationRequested)
                    {
                        state = HTTPRequestStates.TimedOut;
                    }
                    else if (e is OperationCanceledException && e.InnerException is TimeoutException)
                    {
                        // The handler's connect timeout.
                        state = HTTPRequestStates.ConnectionTimedOut;
                    }
                    FrameDriver.Post(() => Deliver(state, null));
                }
                finally
                {
                    if (msg != null)
                    {
                        msg.Dispose();
                    }
                }
            }
        }

        // One pending Processing callback at a time; it hands over every fragment gathered so far.
        private void PostProcessing(HTTPResponse resp)
        {
            lock (m_lock)
            {
                if (m_processingPosted)
                {
                    return;
                }
                m_processingPosted = true;
            }
            FrameDriver.Post(() =>
            {
                lock (m_lock)
                {
                    m_processingPosted = false;
                }
                Deliver(HTTPRequestStates.Processing, resp);
            });
        }

        // Main thread: sets the state the callback sees; nothing is delivered after the last state.
        private void Deliver(HTTPRequestStates state, HTTPResponse resp)
        {
            if (m_done || (m_aborted && state != HTTPRequestStates.Aborted))
            {
                return;
            }
            State = state;
            if (state != HTTPRequestStates.Processing)
            {
                m_done = true;
                if (resp != null && UseStreaming)
                {
                    resp.IsStreamingFinished = true;
                }
            }
            if (Callback != null)
            {
                Callback(this, resp);
            }
        }

        // The address to connect to: the request's own, or the mapped scheme/host/port with the same path and query.
        private static Uri ConnectUri(Uri uri)
        {
            string hosts = Environment.GetEnvironmentVariable("BESTHTTP_HOSTS");
            if (string.IsNullOrEmpty(hosts))
            {
                return uri;
            }
            foreach (string pair in hosts.Split(','))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0 && string.Equals(pair.Substring(0, eq).Trim(), uri.Host, StringComparison.OrdinalIgnoreCase))
                {
                    Uri target = new Uri(pair.Substring(eq + 1).Trim());
                    return new Uri(target.GetLeftPart(UriPartial.Authority) + uri.PathAndQuery);
                }
            }
            return uri;
        }
    }
}
