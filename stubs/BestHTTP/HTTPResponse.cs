// Stand-in for BestHTTP's HTTPResponse (library not available here): status, headers, body or
// streamed fragments of a System.Net.Http response.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;

namespace BestHTTP
{
    public class HTTPResponse
    {
        private readonly Dictionary<string, List<string>> m_headers = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
        private readonly object m_lock = new object();
        private List<byte[]> m_fragments = new List<byte[]>();

        public int StatusCode { get; private set; }
        public string Message { get; private set; }
        public bool IsSuccess { get { return StatusCode >= 200 && StatusCode < 300; } }
        // The whole body; null when it was streamed.
        public byte[] Data { get; internal set; }
        public string DataAsText { get { return Data == null ? null : Encoding.UTF8.GetString(Data); } }
        public bool IsStreamingFinished { get; internal set; }

        internal HTTPResponse(HttpResponseMessage msg)
        {
            StatusCode = (int)msg.StatusCode;
            Message = msg.ReasonPhrase;
            foreach (KeyValuePair<string, IEnumerable<string>> h in msg.Headers)
            {
                AddHeader(h.Key, h.Value);
            }
            foreach (KeyValuePair<string, IEnumerable<string>> h in msg.Content.Headers)
            {
                AddHeader(h.Key, h.Value);
            }
        }

        private void AddHeader(string name, IEnumerable<string> values)
        {
            List<string> list;
            if (!m_headers.TryGetValue(name, out list))
            {
                list = new List<string>();
                m_headers.Add(name, list);
            }
            list.AddRange(values);
        }

        public string GetFirstHeaderValue(string name)
        {
            List<string> list;
            return m_headers.TryGetValue(name, out list) && list.Count > 0 ? list[0] : null;
        }

        // The fragments received since the last call, or null if none.
        public List<byte[]> GetStreamedFragments()
        {
            lock (m_lock)
            {
                if (m_fragments.Count == 0)
                {
                    return null;
                }
                List<byte[]> result = m_fragments;
                m_fragments = new List<byte[]>();
                return result;
            }
        }

        internal void AddFragment(byte[] fragment)
        {
            lock (m_lock)
            {
                m_fragments.Add(fragment);
            }
        }
    }
}
