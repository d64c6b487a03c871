using System.Collections.Generic;
using CNet;

/// <summary>
/// Reuses network buffers and packages: pop takes a free one (or makes one when none is free),
/// push clears it and keeps it for the next pop. Safe to use from the socket receive threads.
/// </summary>
public class CByteBufferPool
{
    public static int POOL_SIZE = 64;
    public static CByteBufferPool m_instance;

    private static readonly object s_lock = new object();
    private readonly object m_lock = new object();

    private readonly Stack<CDataPackage> m_dps = new Stack<CDataPackage>();
    private readonly Stack<CByteBuffer> m_buffers = new Stack<CByteBuffer>();
    private int m_dpCreated;
    private int m_bufferCreated;

    public static CByteBufferPool getInstance()
    {
        lock (s_lock)
        {
            if (m_instance == null)
            {
                m_instance = new CByteBufferPool();
            }
            return m_instance;
        }
    }

    /// <summary>
    /// Fills the pool up to POOL_SIZE free packages and POOL_SIZE free buffers.
    /// </summary>
    public void initPool()
    {
        lock (m_lock)
        {
            while (m_dps.Count < POOL_SIZE)
            {
                CDataPackage dp = new CDataPackage();
                dp.m_pooled = true;
                m_dps.Push(dp);
                m_dpCreated++;
            }
            while (m_buffers.Count < POOL_SIZE)
            {
                CByteBuffer bb = new CByteBuffer();
                bb.m_pooled = true;
                m_buffers.Push(bb);
                m_bufferCreated++;
            }
        }
    }

    public CDataPackage popDp()
    {
        lock (m_lock)
        {
            if (m_dps.Count == 0)
            {
                m_dpCreated++;
                return new CDataPackage();
            }
            CDataPackage dp = m_dps.Pop();
            dp.m_pooled = false;
            return dp;
        }
    }

    /// <summary>
    /// Clears the package and keeps it; null or one already in the pool is ignored.
    /// </summary>
    public void pushDp(CDataPackage dp)
    {
        if (dp == null)
        {
            return;
        }
        lock (m_lock)
        {
            if (dp.m_pooled)
            {
                return;
            }
            dp.Clear();
            dp.m_pooled = true;
            m_dps.Push(dp);
        }
    }

    public CByteBuffer popByteBuffer()
    {
        lock (m_lock)
        {
            if (m_buffers.Count == 0)
            {
                m_bufferCreated++;
                return new CByteBuffer();
            }
            CByteBuffer bb = m_buffers.Pop();
            bb.m_pooled = false;
            return bb;
        }
    }

    /// <summary>
    /// Clears the buffer and keeps it; null or one already in the pool is ignored.
    /// </summary>
    public void pushByteBuffer(CByteBuffer bb)
    {
        if (bb == null)
        {
            return;
        }
        lock (m_lock)
        {
            if (bb.m_pooled)
            {
                return;
            }
            bb.Clear();
            bb.m_pooled = true;
            m_buffers.Push(bb);
        }
    }

    /// <summary>
    /// Free and created counts, e.g. "CByteBufferPool dp 63/64 buffer 64/64".
    /// </summary>
    public string toString()
    {
        lock (m_lock)
        {
            return "CByteBufferPool dp " + m_dps.Count + "/" + m_dpCreated + " buffer " + m_buffers.Count + "/" + m_bufferCreated;
        }
    }
}
