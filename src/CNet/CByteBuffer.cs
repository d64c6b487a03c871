/*
 * Serializes message fields into one growable array and reads them back: writes reserve room at
 * the end through AppendSpan, reads take bytes at Position through Take, and 0 <= Position <=
 * Length holds throughout. The same array serves both, so a filled buffer is read after setting
 * Position back, and Clear rewinds both for reuse.
 */
using System;
using System.Buffers.Binary;
using System.Text;

namespace CNet
{
    /// <summary>
    /// The bytes of one message in network order (big-endian). Writes append at the end; reads start
    /// at Position and move it. A string is its UTF-8 byte count as an int, then the bytes.
    /// </summary>
    public class CByteBuffer
    {
        /// <summary>
        /// Starting capacity; AppendSpan grows it as needed, so Length, not m_data.Length, marks
        /// the end of the data.
        /// </summary>
        private byte[] m_data = new byte[64];
        private int m_length;
        private int m_position;
        internal bool m_pooled;

        public int Length
        {
            get { return m_length; }
        }

        public int Position
        {
            get { return m_position; }
            set
            {
                if (value < 0 || value > m_length)
                {
                    throw new ArgumentOutOfRangeException("Position");
                }
                m_position = value;
            }
        }

        public void Clear()
        {
            // The array is kept, so a reused buffer needs no new allocation; old bytes are only
            // overwritten by later writes.
            m_length = 0;
            m_position = 0;
        }

        public byte[] ToArray()
        {
            byte[] ret = new byte[m_length];
            Buffer.BlockCopy(m_data, 0, ret, 0, m_length);
            return ret;
        }

        public void writeByte(byte v)
        {
            AppendSpan(1)[0] = v;
        }

        public void writeShort(short v)
        {
            BinaryPrimitives.WriteInt16BigEndian(AppendSpan(2), v);
        }

        public void writeInt(int v)
        {
            BinaryPrimitives.WriteInt32BigEndian(AppendSpan(4), v);
        }

        public void writeLong(long v)
        {
            BinaryPrimitives.WriteInt64BigEndian(AppendSpan(8), v);
        }

        public void writeFloat(float v)
        {
            BinaryPrimitives.WriteSingleBigEndian(AppendSpan(4), v);
        }

        public void writeString(string v)
        {
            // A null string is written like an empty one, as a 0 length, so a reader gets "" back.
            byte[] b = Encoding.UTF8.GetBytes(v ?? "");
            writeInt(b.Length);
            writeBytes(b);
        }

        public void writeBytes(byte[] v)
        {
            if (v != null)
            {
                Append(v, 0, v.Length);
            }
        }

        public byte readByte()
        {
            return Take(1)[0];
        }

        public short readShort()
        {
            return BinaryPrimitives.ReadInt16BigEndian(Take(2));
        }

        public int readInt()
        {
            return BinaryPrimitives.ReadInt32BigEndian(Take(4));
        }

        public long readLong()
        {
            return BinaryPrimitives.ReadInt64BigEndian(Take(8));
        }

        public float readFloat()
        {
            return BinaryPrimitives.ReadSingleBigEndian(Take(4));
        }

        public string readString()
        {
            int count = readInt();
            // A negative length is rejected here; one longer than what is left fails in Take.
            if (count < 0)
            {
                throw new InvalidOperationException("CByteBuffer: bad string length " + count);
            }
            return Encoding.UTF8.GetString(Take(count));
        }

        public byte[] readBytes(int count)
        {
            // Copied out because Take returns a view into m_data that later writes can overwrite
            // or resize away.
            return Take(count).ToArray();
        }

        internal void Append(byte[] src, int offset, int count)
        {
            src.AsSpan(offset, count).CopyTo(AppendSpan(count));
        }

        internal void CopyTo(byte[] dst, int offset)
        {
            // The caller must give dst room for Length bytes after offset.
            Buffer.BlockCopy(m_data, 0, dst, offset, m_length);
        }

        // Grows the array when needed and returns the next count bytes at the end.
        private Span<byte> AppendSpan(int count)
        {
            if (m_length + count > m_data.Length)
            {
                // With capacity 64 and length 60, appending 10 gives Max(128, 70) = 128; appending
                // 200 gives Max(128, 260) = 260.
                Array.Resize(ref m_data, Math.Max(m_data.Length * 2, m_length + count));
            }
            Span<byte> s = m_data.AsSpan(m_length, count);
            m_length += count;
            return s;
        }

        private ReadOnlySpan<byte> Take(int count)
        {
            if (count < 0 || m_position + count > m_length)
            {
                // A failed read throws before Position moves, so the cursor stays where it was.
                throw new InvalidOperationException("CByteBuffer: read of " + count + " bytes at " + m_position + " past length " + m_length);
            }
            ReadOnlySpan<byte> s = m_data.AsSpan(m_position, count);
            m_position += count;
            return s;
        }
    }
}
