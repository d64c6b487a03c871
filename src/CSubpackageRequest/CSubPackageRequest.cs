/*
 * Downloads a file with a GET written by hand on a raw TCP connection and keeps the whole body in
 * memory. RequestDownload runs as a Unity coroutine: it cancels any earlier job, starts a
 * background thread for a new Job and polls the job's finished flag each frame. The thread
 * connects, sends the request, parses the status line and headers, then reads the body by
 * Content-Length or until the server closes. Only a job that is still current when it finishes
 * copies its results into the public fields and makes the callback. Pause, Dispose and a new
 * request detach the job and close its connection.
 */
using System;
using System.Collections;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace CSubpackageRequest
{
    /// <summary>
    /// One file at a time over one HTTP/1.1 connection: GET on a background thread, the whole file
    /// kept in memory, the callback made from the coroutine when the file is done or failed.
    /// </summary>
    public class CSubPackageRequest
    {
        // State of one download; a paused or dropped job is abandoned, never reused.
        private class Job
        {
            public string url;
            /// <summary>
            /// Set by the thread in its finally block, so it becomes true on success, failure and
            /// cancel alike; the coroutine polls it.
            /// </summary>
            public volatile bool finished;
            public volatile bool cancelled;
            /// <summary>
            /// Published for the lifetime of the connection so Cancel on the main thread can close
            /// it and unblock a pending read.
            /// </summary>
            public TcpClient client;
            public string error;
            public byte[] bytes;
            public int fileLength;
        }

        private string m_host;
        private int m_port;
        private Job m_job;

        public string error;
        public bool isDone;
        public bool isLoading;
        public int fileLength;
        public byte[] bytes;
        public string url;

        /// <param name="host">host of the file URLs, "name" or "name:port"</param>
        /// <param name="port">used when neither host nor URL names a port</param>
        public CSubPackageRequest(string host, int port)
        {
            m_host = host;
            m_port = port;
            // "cdn:8080" splits into host "cdn" and port 8080; "cdn" has no colon and keeps the
            // given port. colon > 0 ignores a colon at index 0, and a suffix that is not a number
            // leaves the host as given.
            int colon = host != null ? host.LastIndexOf(':') : -1;
            int p;
            if (colon > 0 && int.TryParse(host.Substring(colon + 1), out p))
            {
                m_host = host.Substring(0, colon);
                m_port = p;
            }
        }

        /// <summary>
        /// Downloads url; run as a coroutine. callback(param) is made when the file is done
        /// (isDone, bytes, fileLength) or failed (error: the HTTP status such as "404", or the
        /// connection's message).
        /// </summary>
        public IEnumerator RequestDownload(string url, EVENT_ELEMENT callback, object param)
        {
            // Detaches any earlier job so its coroutine exits without a callback.
            Cancel();
            this.url = url;
            error = null;
            isDone = false;
            bytes = null;
            fileLength = 0;
            isLoading = true;

            Job job = new Job();
            job.url = url;
            m_job = job;
            Thread thread = new Thread(() => Download(job));
            thread.IsBackground = true;
            thread.Start();

            while (!job.finished)
            {
                yield return null;
            }
            // The job was replaced or cancelled while running (m_job is now another job or null),
            // so its results and the callback are dropped.
            if (job != m_job)
            {
                yield break;
            }
            m_job = null;
            error = job.error;
            bytes = job.bytes;
            fileLength = job.fileLength;
            // Success means no error was set; bytes may be empty for a 200 with a zero-length
            // body.
            isDone = job.error == null;
            isLoading = false;
            if (callback != null)
            {
                callback(param);
            }
        }

        /// <summary>
        /// Stops reading the current file; a later RequestDownload starts its file afresh.
        /// </summary>
        public void Pause()
        {
            Cancel();
            isLoading = false;
        }

        /// <summary>
        /// Drops the last file's data (before the next download).
        /// </summary>
        public void Dispose()
        {
            Cancel();
            error = null;
            isDone = false;
            isLoading = false;
            bytes = null;
            fileLength = 0;
            url = null;
        }

        /// <summary>
        /// Ends all use of this downloader.
        /// </summary>
        public void Release()
        {
            Dispose();
            // With m_host null, a later download connects to each URL's own host.
            m_host = null;
        }

        private void Cancel()
        {
            Job job = m_job;
            m_job = null;
            if (job != null)
            {
                // Setting cancelled and then closing the client stops the thread either before it
                // connects or inside a blocked read, where the closed socket makes the read throw.
                job.cancelled = true;
                TcpClient client = job.client;
                if (client != null)
                {
                    client.Close();
                }
            }
        }

        private void Download(Job job)
        {
            try
            {
                Uri uri = new Uri(job.url);
                // A non-empty m_host overrides the URL's host for the connection only; the Host
                // header below still carries the URL's authority.
                string host = string.IsNullOrEmpty(m_host) ? uri.Host : m_host;
                int port = uri.IsDefaultPort ? m_port : uri.Port;
                using (TcpClient client = new TcpClient())
                {
                    // The client is stored before cancelled is checked: a Cancel that ran earlier
                    // without seeing a client is caught here instead of being missed.
                    job.client = client;
                    if (job.cancelled)
                    {
                        return;
                    }
                    // Receive and send time out after 30 seconds, so a stalled server ends with an
                    // error rather than a thread that hangs forever.
                    client.ReceiveTimeout = 30000;
                    client.SendTimeout = 30000;
                    client.Connect(host, port);
                    NetworkStream stream = client.GetStream();
                    string head = "GET " + uri.PathAndQuery + " HTTP/1.1\r\nHost: " + uri.Authority
                        + "\r\nConnection: close\r\n\r\n";
                    byte[] headBytes = Encoding.ASCII.GetBytes(head);
                    stream.Write(headBytes, 0, headBytes.Length);
                    ReadResponse(stream, job);
                }
            }
            catch (Exception e)
            {
                // Keeps a status or header error already set by ReadResponse; exceptions such as a
                // timeout, a refused connect or a bad Content-Length value fill in the message.
                if (job.error == null)
                {
                    job.error = e.Message;
                }
            }
            finally
            {
                job.client = null;
                job.finished = true;
            }
        }

        private void ReadResponse(NetworkStream stream, Job job)
        {
            // headers up to the blank line; whatever follows is the start of the body
            byte[] buf = new byte[8192];
            MemoryStream headBuf = new MemoryStream();
            int headEnd = -1;
            while (headEnd < 0)
            {
                int n = stream.Read(buf, 0, buf.Length);
                if (n <= 0)
                {
                    throw new IOException("connection closed before the response header");
                }
                headBuf.Write(buf, 0, n);
                // GetBuffer returns the backing array, which may be longer than the data, so the
                // real length is passed; the search starts again from the beginning of the buffer
                // after each read.
                headEnd = IndexOfBlankLine(headBuf.GetBuffer(), (int)headBuf.Length);
            }
            byte[] raw = headBuf.GetBuffer();
            int rawLen = (int)headBuf.Length;
            string[] lines = Encoding.ASCII.GetString(raw, 0, headEnd).Split(new[] { "\r\n" }, StringSplitOptions.None);
            // "HTTP/1.1 404 Not Found" splits so status[1] is "404", and that code becomes the
            // error; a status line with no space is reported whole.
            string[] status = lines[0].Split(' ');
            if (status.Length < 2 || status[1] != "200")
            {
                job.error = status.Length < 2 ? lines[0] : status[1];
                return;
            }
            int contentLength = -1;
            for (int i = 1; i < lines.Length; i++)
            {
                int colon = lines[i].IndexOf(':');
                if (colon <= 0)
                {
                    continue;
                }
                string key = lines[i].Substring(0, colon).Trim().ToLowerInvariant();
                string value = lines[i].Substring(colon + 1).Trim();
                if (key == "content-length")
                {
                    contentLength = int.Parse(value);
                }
                else if (key == "transfer-encoding" && value.ToLowerInvariant() != "identity")
                {
                    job.error = "unsupported transfer-encoding " + value;
                    return;
                }
            }

            // Skips the four bytes of the blank line; any body bytes that came in with the headers
            // are copied first.
            int bodyStart = headEnd + 4;
            MemoryStream body = new MemoryStream(contentLength > 0 ? contentLength : 8192);
            body.Write(raw, bodyStart, rawLen - bodyStart);
            // Without Content-Length (-1) the loop reads until the server closes the connection,
            // which the request header asks for.
            while (contentLength < 0 || body.Length < contentLength)
            {
                if (job.cancelled)
                {
                    return;
                }
                int n = stream.Read(buf, 0, buf.Length);
                if (n <= 0)
                {
                    break;
                }
                body.Write(buf, 0, n);
            }
            if (contentLength >= 0 && body.Length < contentLength)
            {
                job.error = "incomplete: " + body.Length + " of " + contentLength + " bytes";
                return;
            }
            job.bytes = body.ToArray();
            if (contentLength >= 0 && job.bytes.Length > contentLength)
            {
                // Drops any bytes the server sent past the declared length.
                Array.Resize(ref job.bytes, contentLength);
            }
            job.fileLength = job.bytes.Length;
        }

        private static int IndexOfBlankLine(byte[] data, int length)
        {
            // Returns the index of the first CRLFCRLF, for example 17 when the headers are 17
            // bytes long, or -1 when the headers are not complete yet.
            for (int i = 0; i + 3 < length; i++)
            {
                if (data[i] == '\r' && data[i + 1] == '\n' && data[i + 2] == '\r' && data[i + 3] == '\n')
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
