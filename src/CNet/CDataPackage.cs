namespace CNet
{
    /// <summary>
    /// One package received from a server: the key of its frame and its payload, read through buffer
    /// (read position at the start). Taken from and given back to CByteBufferPool.
    /// </summary>
    public class CDataPackage
    {
        public int key;

        private readonly CByteBuffer m_buffer = new CByteBuffer();
        internal bool m_pooled;

        public CByteBuffer buffer
        {
            get { return m_buffer; }
        }

        public void Clear()
        {
            key = 0;
            m_buffer.Clear();
        }
    }
}
