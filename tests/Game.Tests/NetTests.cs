/*
 * Tests CNetMonitor sockets and CByteBufferPool over real loopback connections. Record swaps the
 * Lua HandleSocketData global for a recorder and returns a restore function, which each test calls
 * in finally. Frame builds the big-endian wire format by hand, so a raw peer can send split,
 * joined and heartbeat frames. ClosedByPeer checks that a peer received only heartbeats before the
 * game closed the connection. The close test runs isolated because it shortens the heartbeat
 * interval and shuts the frame driver down.
 */
using System;
using System.Buffers.Binary;
using System.Net;
using System.Net.Sockets;
using GameServer;
using SLua;
using Xunit;

public class NetTests
{
    // Lua's HandleSocketData records each package (key and its buffer's bytes read back) into T_net.
    private static LuaTable Record()
    {
        TestGame.Start();
        // Each call uses a new chunk name, since Record runs in several tests. For key 7 the reads
        // follow the write order of the send test; other packages read their first int only when
        // at least 4 bytes are present.
        return (LuaTable)TestGame.RunLua("t_net_record_" + Guid.NewGuid().ToString("N"), @"
            T_net = {}
            local original = HandleSocketData
            HandleSocketData = function(key, pack)
                local b = pack.buffer
                local e = { key = key, len = b.Length }
                if key == 7 then
                    e.int, e.str, e.long, e.float, e.short, e.byte = b:readInt(), b:readString(), b:readLong(), b:readFloat(), b:readShort(), b:readByte()
                elseif b.Length >= 4 then
                    e.int = b:readInt()
                end
                T_net[#T_net + 1] = e
            end
            return { got = T_net, restore = function() HandleSocketData = original end }");
    }

    [Fact]
    public void LuaSendsTwoPooledMessagesAndGetsBothBackThenCloses()
    {
        LuaTable rec = Record();
        LuaTable got = (LuaTable)rec["got"];
        EchoServer server = new EchoServer();
        server.Start();
        // The port was bound and then released, so a connection to it is refused.
        int closed = ClosedPort();
        // The pool summary is compared again after both echoes arrive, so its counts must return
        // to where they started.
        string pool = CByteBufferPool.getInstance().toString();
        try
        {
            // 9007199254740993 is 2^53 + 1, the first positive integer a double cannot hold
            // exactly. Getting it back unchanged shows it travels as a 64-bit integer.
            LuaTable r = (LuaTable)TestGame.RunLua("t_net_send", $@"
                local r = {{}}
                local net = CNetMonitor.getInstance()
                local pool = CByteBufferPool.getInstance()
                local ip = CNetMonitor.GetIPv6('127.0.0.1', '{server.Port}')
                r.ok = net:AddSocketConnect(ip, {server.Port})
                r.refused = net:AddSocketConnect(ip, {closed})
                r.refusedSock = net:GetSocketByAddr(ip, {closed})
                r.sock = net:GetSocketByAddr(ip, {server.Port})
                for i = 1, 2 do
                    local b = pool:popByteBuffer()
                    b:writeInt(i * 1000)
                    b:writeString('消息 ' .. i)
                    b:writeLong(9007199254740993)
                    b:writeFloat(1.5)
                    b:writeShort(-2)
                    b:writeByte(255)
                    net:SendMessage(7, b, ip, {server.Port})
                    pool:pushByteBuffer(b)
                end
                return r");
            // The refused address yields false, no registered socket and a "failed" log line.
            Assert.True((bool)r["ok"]);
            Assert.False((bool)r["refused"]);
            Assert.Null(r["refusedSock"]);
            Assert.IsType<CNet.CSocket>(r["sock"]);
            Assert.True(TestGame.Logged("127.0.0.1:" + closed + " failed"));

            TestGame.RunUntil(() => got[2] != null);
            for (int i = 1; i <= 2; i++)
            {
                LuaTable e = (LuaTable)got[i];
                Assert.Equal(7L, Convert.ToInt64(e["key"]));
                Assert.Equal(i * 1000L, Convert.ToInt64(e["int"]));
                Assert.Equal("消息 " + i, e["str"]);
                Assert.Equal(9007199254740993L, Convert.ToInt64(e["long"]));
                Assert.Equal(1.5, Convert.ToDouble(e["float"]));
                Assert.Equal(-2L, Convert.ToInt64(e["short"]));
                Assert.Equal(255L, Convert.ToInt64(e["byte"]));
            }
            Assert.Equal(pool, CByteBufferPool.getInstance().toString());

            LuaTable c = (LuaTable)TestGame.RunLua("t_net_close", $@"
                local net = CNetMonitor.getInstance()
                return {{ closed = net:CloseSocketByAddr('127.0.0.1', {server.Port}), sock = net:GetSocketByAddr('127.0.0.1', {server.Port}) }}");
            Assert.True((bool)c["closed"]);
            Assert.Null(c["sock"]);
        }
        finally
        {
            server.Stop();
            ((LuaFunction)rec["restore"]).call();
        }
    }

    // A raw peer: one frame split across writes, then two frames, a heartbeat and the start of a
    // large frame joined in one write, then the rest; the heartbeat is dropped, the others arrive whole.
    [Fact]
    public void SplitAndJoinedFramesArriveWholeAndHeartbeatsAreDropped()
    {
        LuaTable rec = Record();
        LuaTable got = (LuaTable)rec["got"];
        TcpListener peer = new TcpListener(IPAddress.Loopback, 0);
        peer.Start();
        int port = ((IPEndPoint)peer.LocalEndpoint).Port;
        try
        {
            // Connects before AcceptSocket; the listener's backlog completes the connection, so
            // the accept below returns it.
            Assert.True(CNetMonitor.getInstance().AddSocketConnect("127.0.0.1", port));
            using (Socket s = peer.AcceptSocket())
            {
                s.NoDelay = true;
                // Frame(3, 4) is 12 bytes: length 8, key 3, then 33 as the payload's int. hb is
                // the 8-byte frame with no payload.
                byte[] a = Frame(3, 4), b = Frame(4, 4), hb = Frame(0, 0), c = Frame(5, 20000);
                for (int i = 0; i < a.Length; i++)
                {
                    // Sends one byte at a time with short pauses, so the reader sees the length
                    // and key arrive in pieces.
                    s.Send(a, i, 1, SocketFlags.None);
                    System.Threading.Thread.Sleep(2);
                }
                // Puts b, the heartbeat and the first 10 bytes of c in one send. Those 10 bytes
                // are c's 8-byte header plus 2 payload bytes; the other 19998 follow 20 ms later.
                byte[] joined = new byte[b.Length + hb.Length + 10];
                b.CopyTo(joined, 0);
                hb.CopyTo(joined, b.Length);
                Buffer.BlockCopy(c, 0, joined, b.Length + hb.Length, 10);
                s.Send(joined);
                System.Threading.Thread.Sleep(20);
                s.Send(c, 10, c.Length - 10, SocketFlags.None);

                // Two extra frames after the third entry give a stray fourth one time to appear,
                // and none may, since the heartbeat is dropped. len is the payload size, so the
                // 8-byte header is not in the buffer.
                TestGame.RunUntil(() => got[3] != null);
                TestGame.Frames(2);
                Assert.Null(got[4]);
                long[] keys = { 3, 4, 5 }, lens = { 4, 4, 20000 };
                for (int i = 0; i < 3; i++)
                {
                    LuaTable e = (LuaTable)got[i + 1];
                    Assert.Equal(keys[i], Convert.ToInt64(e["key"]));
                    Assert.Equal(lens[i], Convert.ToInt64(e["len"]));
                    Assert.Equal(keys[i] * 11, Convert.ToInt64(e["int"]));
                }
            }
        }
        finally
        {
            CNetMonitor.getInstance().CloseSocketByAddr("127.0.0.1", port);
            peer.Stop();
            ((LuaFunction)rec["restore"]).call();
        }
    }

    [Fact]
    public void PoolHandsBackWhatWasPushedClearedAndOnlyOnce()
    {
        // initPool fills 64 packages and 64 buffers. Pushing the same object twice counts once,
        // the popped object comes back cleared, and the next pop returns a different one. After
        // two pops of each kind the summary reads 62/64.
        CByteBufferPool pool = new CByteBufferPool();
        pool.initPool();
        Assert.Equal("CByteBufferPool dp 64/64 buffer 64/64", pool.toString());
        CNet.CByteBuffer b = pool.popByteBuffer();
        b.writeInt(5);
        pool.pushByteBuffer(b);
        pool.pushByteBuffer(b);
        Assert.Same(b, pool.popByteBuffer());
        Assert.Equal(0, b.Length);
        Assert.NotSame(b, pool.popByteBuffer());
        CNet.CDataPackage dp = pool.popDp();
        dp.key = 3;
        dp.buffer.writeInt(1);
        pool.pushDp(dp);
        pool.pushDp(dp);
        Assert.Same(dp, pool.popDp());
        Assert.Equal(0, dp.key + dp.buffer.Length);
        Assert.NotSame(dp, pool.popDp());
        Assert.Equal("CByteBufferPool dp 62/64 buffer 62/64", pool.toString());
    }

    // Closing from Lua, closing by the server, heartbeats, and Release on quit closing the rest.
    [Fact]
    public void CloseServerCloseHeartbeatsAndQuit()
    {
        TestGame.Isolated(typeof(NetTests), nameof(Close));
    }

    private static void Close()
    {
        TestGame.Start();
        // Set before EnableHeartBeatsTimer is called, so heartbeats are sent every 20 ms.
        CNet.CNetMonitor.HEART_BEAT_MS = 20;
        TcpListener[] peers = { new TcpListener(IPAddress.Loopback, 0), new TcpListener(IPAddress.Loopback, 0), new TcpListener(IPAddress.Loopback, 0) };
        Socket[] ends = new Socket[3];
        int[] ports = new int[3];
        for (int i = 0; i < 3; i++)
        {
            peers[i].Start();
            ports[i] = ((IPEndPoint)peers[i].LocalEndpoint).Port;
        }
        LuaTable lua = (LuaTable)TestGame.RunLua("t_net_quit", $@"
            local net = CNetMonitor.getInstance()
            local socks = {{}}
            for i, port in ipairs({{ {ports[0]}, {ports[1]}, {ports[2]} }}) do
                net:AddSocketConnect('127.0.0.1', port)
                socks[i] = net:GetSocketByAddr('127.0.0.1', port)
            end
            net:EnableHeartBeatsTimer(true)
            T_net_close = function(port) return net:CloseSocketByAddr('127.0.0.1', port) end
            return socks");
        // Lua arrays are 1-based: kept is the socket to ports[0] and closed is the one to
        // ports[1].
        CNet.CSocket kept = (CNet.CSocket)lua[1], closed = (CNet.CSocket)lua[2];
        for (int i = 0; i < 3; i++)
        {
            ends[i] = peers[i].AcceptSocket();
            // The timeout makes a missing heartbeat or close fail the test instead of blocking
            // forever.
            ends[i].ReceiveTimeout = 5000;
        }

        byte[] head = new byte[8];
        Assert.Equal(8, ends[0].Receive(head));
        // The first 8 bytes are one heartbeat frame: length 4, key 0.
        Assert.Equal(Frame(0, 0), head);

        Assert.Equal(true, TestGame.RunLua("t_net_close_call", $"return T_net_close({ports[1]})"));
        Assert.False(closed.isConnected);
        Assert.Null(CNetMonitor.getInstance().GetSocketByAddr("127.0.0.1", ports[1]));
        Assert.True(ClosedByPeer(ends[1]));

        // When the peer closes its end, the monitor drops that socket while the others stay
        // connected.
        ends[2].Close();
        TestGame.RunUntil(() => CNetMonitor.getInstance().GetSocketByAddr("127.0.0.1", ports[2]) == null);
        Assert.True(kept.isConnected);

        // Shutting the frame driver down is the quit path. It must close the remaining socket, and
        // the peer must see that close after heartbeats only.
        UnityEngine.FrameDriver.Shutdown();
        Assert.False(kept.isConnected);
        Assert.True(ClosedByPeer(ends[0]));
        foreach (TcpListener p in peers)
        {
            p.Stop();
        }
    }

    // Reads until the other side closes; true when only heartbeat frames came before.
    private static bool ClosedByPeer(Socket s)
    {
        byte[] all = new byte[4096];
        int count = 0, n;
        // Reads until Receive returns 0, which is the peer's orderly close.
        while ((n = s.Receive(all, count, all.Length - count, SocketFlags.None)) > 0)
        {
            count += n;
        }
        // Each heartbeat is 00 00 00 04 00 00 00 00, so offset 3 of every 8 bytes must be 4 and
        // all others 0, and the total must be whole frames. For example, 16 bytes passes as two
        // heartbeats, but 12 bytes fails.
        for (int i = 0; i < count; i++)
        {
            if (all[i] != (i % 8 == 3 ? 4 : 0))
            {
                return false;
            }
        }
        return count % 8 == 0;
    }

    // A frame: length of the rest, key, then size bytes starting with key * 11 as an int.
    private static byte[] Frame(int key, int size)
    {
        // For Frame(5, 20000) the length field holds 20004, then comes key 5, then 55 as the first
        // payload int. With a size under 4, no int is written.
        byte[] f = new byte[8 + size];
        BinaryPrimitives.WriteInt32BigEndian(f, 4 + size);
        BinaryPrimitives.WriteInt32BigEndian(f.AsSpan(4), key);
        if (size >= 4)
        {
            BinaryPrimitives.WriteInt32BigEndian(f.AsSpan(8), key * 11);
        }
        return f;
    }

    private static int ClosedPort()
    {
        // Binds port 0, reads the assigned port and releases it, so the returned port has no
        // listener for the refused-connect check.
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }
}
