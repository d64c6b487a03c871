/*
 * Serves canned HTTP answers on loopback. A background thread accepts connections and gives each
 * one its own thread, which parses the request line, records it and answers from the route table,
 * with Moved able to override the status. Requests and m_routes share the m_routes lock, so Saw
 * can read while answers are being written. Map sets BESTHTTP_HOSTS for the whole process; Dispose
 * clears it and stops the listener, which ends the accept loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

/// <summary>
/// A local HTTP/1.1 server on 127.0.0.1 standing for the game's web hosts (BESTHTTP_HOSTS points
/// them here). A route answers a path with a body; other paths get 404.
/// </summary>
public sealed class LocalServer : IDisposable
{
    /// <summary>
    /// Port 0 lets the OS pick a free port, which is read back into Port after Start.
    /// </summary>
    private readonly TcpListener m_listener = new TcpListener(IPAddress.Loopback, 0);
    private readonly Dictionary<string, Func<string, byte[]>> m_routes = new Dictionary<string, Func<string, byte[]>>();
    public readonly List<string> Requests = new List<string>();
    // Targets (path and query) answered with a 302 to the given address.
    public readonly Dictionary<string, string> Moved = new Dictionary<string, string>();
    public readonly int Port;

    public LocalServer()
    {
        m_listener.Start();
        Port = ((IPEndPoint)m_listener.LocalEndpoint).Port;
        new Thread(Serve) { IsBackground = true }.Start();
    }

    public string Url
    {
        get { return "http://127.0.0.1:" + Port; }
    }

    /// <summary>Points the hosts the code names at this server, for this process.</summary>
    public LocalServer Map(params string[] hosts)
    {
        List<string> parts = new List<string>();
        foreach (string h in hosts)
        {
            parts.Add(h + "=" + Url);
        }
        Environment.SetEnvironmentVariable("BESTHTTP_HOSTS", string.Join(",", parts));
        return this;
    }

    /// <summary>Answers a path; the function gets the path with its query.</summary>
    public LocalServer Route(string path, Func<string, byte[]> reply)
    {
        lock (m_routes)
        {
            m_routes[path] = reply;
        }
        return this;
    }

    public LocalServer Route(string path, string text)
    {
        return Route(path, q => Encoding.UTF8.GetBytes(text));
    }

    private void Serve()
    {
        while (true)
        {
            TcpClient client;
            try
            {
                client = m_listener.AcceptTcpClient();
            }
            catch (Exception)
            {
                // AcceptTcpClient throws once Dispose stops the listener, which ends this thread.
                return;
            }
            new Thread(() => Answer(client)) { IsBackground = true }.Start();
        }
    }

    private void Answer(TcpClient client)
    {
        using (client)
        {
            try
            {
                NetworkStream stream = client.GetStream();
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                // Only the request line is used; the header lines are skipped up to the blank
                // line.
                string[] first = reader.ReadLine().Split(' ');
                while (!string.IsNullOrEmpty(reader.ReadLine()))
                {
                }
                string target = first[1];
                int q = target.IndexOf('?');
                Func<string, byte[]> reply;
                lock (m_routes)
                {
                    Requests.Add(first[0] + " " + target);
                    // Routes match on the path before '?', while the reply gets the whole target.
                    // GET /t/get?uid=7, for example, uses the /t/get route and is recorded as "GET
                    // /t/get?uid=7".
                    m_routes.TryGetValue(q < 0 ? target : target.Substring(0, q), out reply);
                }
                // A reply that throws is caught below, and the connection closes with nothing
                // sent; tests use this to simulate a dropped request. A path with no route gets
                // 404 with the body "not found".
                byte[] body = reply != null ? reply(target) : null;
                string status = body != null ? "200 OK" : "404 Not Found";
                body = body ?? Encoding.ASCII.GetBytes("not found");
                string moved;
                if (Moved.TryGetValue(target, out moved))
                {
                    // The body is still sent; only the status line changes, gaining a Location
                    // header.
                    status = "302 Found\r\nLocation: " + moved;
                }
                byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
                stream.Write(head, 0, head.Length);
                stream.Write(body, 0, body.Length);
            }
            catch (Exception)
            {
            }
        }
    }

    public bool Saw(string part)
    {
        lock (m_routes)
        {
            // Does a substring match on "METHOD target", so a bare path matches any method and any
            // query.
            return Requests.Exists(r => r.Contains(part));
        }
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("BESTHTTP_HOSTS", null);
        m_listener.Stop();
    }
}
