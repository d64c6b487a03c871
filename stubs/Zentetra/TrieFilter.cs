// Stand-in for Zentetra.Util.TrieFilter (library not available here): a char trie of bad words
// with the checks and masking CBadWordChecker calls.
using System.Collections.Generic;
using System.Text;

namespace Zentetra.Util
{
    public class TrieFilter
    {
        class Node
        {
            public Dictionary<char, Node> m_children = new Dictionary<char, Node>();
            public bool m_end;
        }

        private Node m_root = new Node();

        public TrieFilter()
        {
        }

        public void AddKey(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return;
            }
            Node node = m_root;
            foreach (char c in key)
            {
                Node next;
                if (!node.m_children.TryGetValue(c, out next))
                {
                    next = new Node();
                    node.m_children.Add(c, next);
                }
                node = next;
            }
            node.m_end = true;
        }

        public bool HasBadWord(string text)
        {
            return IndexOfFirstBadWord(text) >= 0;
        }

        public int IndexOfFirstBadWord(string text)
        {
            if (text == null)
            {
                return -1;
            }
            for (int i = 0; i < text.Length; i++)
            {
                if (MatchLength(text, i) > 0)
                {
                    return i;
                }
            }
            return -1;
        }

        public string Replace(string text, char mask)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }
            StringBuilder sb = new StringBuilder(text);
            for (int i = 0; i < text.Length; i++)
            {
                int len = MatchLength(text, i);
                for (int j = 0; j < len; j++)
                {
                    sb[i + j] = mask;
                }
            }
            return sb.ToString();
        }

        // Length of the longest word starting at start, 0 if none.
        private int MatchLength(string text, int start)
        {
            int longest = 0;
            Node node = m_root;
            for (int i = start; i < text.Length; i++)
            {
                if (!node.m_children.TryGetValue(text[i], out node))
                {
                    break;
                }
                if (node.m_end)
                {
                    longest = i - start + 1;
                }
            }
            return longest;
        }
    }
}
