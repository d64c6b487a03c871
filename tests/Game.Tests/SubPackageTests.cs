/*
 * Tests sub-package downloads started from Lua against a local HTTP server that the game's server
 * host is mapped to inside each using block. Checks cover request paths, progress strings, error
 * codes, files under the asset bundle folder and the saved sub-package index. Begin registers
 * progress and error callbacks that append to strings in a Lua table, which C# polls with
 * RunUntil.
 */
using System.IO;
using System.Threading;
using SLua;
using Xunit;

/// <summary>Sub-package downloads requested from Lua through CSubPackageManager.</summary>
public class SubPackageTests
{
    // Version file of sub-package index n (bigVersion 1, platform 5, market 0 in the shared game).
    private static string VerPath(int index)
    {
        return "/data/subpver/a/1/" + index + "/5/1_ver.txt";
    }

    // Starts BeginSubPackage(index) from Lua; the table gathers "progress;" in prog and "code;" in err.
    private static LuaTable Begin(string module, int index)
    {
        return (LuaTable)TestGame.RunLua(module, @"
            local r = {prog = '', err = ''}
            local mgr = CSubPackageManager.getInstance()
            mgr:BeginSubPackage(" + index + @",
                function(p, speed) r.prog = r.prog .. string.format('%.2f', p) .. ';' end,
                function(code) r.err = r.err .. code .. ';' end)
            r.pause = function(b) mgr:Pause(b) end
            return r");
    }

    /// <summary>
    /// Deterministic content: byte i is i × seed cut to 8 bits, e.g. seed 7 gives 0, 7, 14 … and
    /// wraps after 255; different seeds keep files distinct.
    /// </summary>
    private static byte[] Bytes(int n, int seed)
    {
        byte[] b = new byte[n];
        for (int i = 0; i < n; i++)
        {
            b[i] = (byte)(i * seed);
        }
        return b;
    }

    [Fact]
    public void WholeDownloadWritesEveryListedFileReportsProgressToOneAndSavesTheIndex()
    {
        TestGame.Start();
        byte[] a = Bytes(3000, 7), b = Bytes(70000, 13);
        using (LocalServer server = new LocalServer().Map("test.server.example"))
        {
            // 73000 is the sum of both files (3000 + 70000); the fourth field, 31, names the list
            // file 1_31.asset and is the index saved at the end.
            server.Route(VerPath(3), "1|73000|" + server.Url + "/sub/|31|1|5")
                .Route("/sub/1_31.asset", "sp_a.bytes,sp_b.bytes")
                .Route("/sub/sp_a.bytes", q => a)
                .Route("/sub/sp_b.bytes", q => b);
            File.WriteAllBytes(GlobalPath.PATH_ASSETBUNDLE + "sp_a.bytes", Bytes(10, 1)); // stale, replaced
            LuaTable r = Begin("t_sub_whole", 3);
            TestGame.RunUntil(() => ((string)r["prog"]).EndsWith("1.00;"));
            // Requests carry an r=01 query, matched exactly here.
            Assert.True(server.Saw("GET " + VerPath(3) + "?r=01"));
            Assert.True(server.Saw("GET /sub/sp_b.bytes?r=01"));
            // Progress reads 0 at start, 3000 / 73000 ≈ 0.04 after the small file, then 1.00
            // twice.
            Assert.Equal("0.00;0.04;1.00;1.00;", r["prog"]);
            Assert.Equal("", r["err"]);
        }
        // The stale 10-byte sp_a was overwritten with the downloaded content.
        Assert.Equal(a, File.ReadAllBytes(GlobalPath.PATH_ASSETBUNDLE + "sp_a.bytes"));
        Assert.Equal(b, File.ReadAllBytes(GlobalPath.PATH_ASSETBUNDLE + "sp_b.bytes"));
        Assert.Equal("31", GameData.getInstance().GetLocalValue(GameData.key_subpackageIndex));
    }

    [Fact]
    public void ErrorCodesForMissingWrongOrEmptyPackages()
    {
        TestGame.Start();
        using (LocalServer server = new LocalServer().Map("test.server.example"))
        {
            server.Route(VerPath(5), "1|10|" + server.Url + "/sub/|35|2|5")
                .Route(VerPath(6), "1|10|" + server.Url + "/sub/|36|1|9")
                .Route(VerPath(7), q => throw new IOException("dropped"))
                .Route(VerPath(8), "1|10|" + server.Url + "/sub/|38|1|5")
                .Route("/sub/1_38.asset", "../outside.bytes");
            // Index 4 has no route (404); 5 and 6 differ from a valid line only in the fifth and
            // sixth fields (403, 500); 7's handler throws (400); 8 lists a name leaving the folder
            // (100).
            int[] indexes = { 4, 5, 6, 7, 8 };
            string[] codes = { "404;", "403;", "500;", "400;", "100;" };
            for (int i = 0; i < indexes.Length; i++)
            {
                // A distinct module name per package, since Lua's require caches a module and a
                // reused name would not run again.
                LuaTable r = Begin("t_sub_err" + indexes[i], indexes[i]);
                TestGame.RunUntil(() => (string)r["err"] != "");
                Assert.Equal(codes[i], r["err"]);
            }
            // The name that leaves the folder is never requested.
            Assert.False(server.Saw("outside"));
        }
    }

    [Fact]
    public void PauseStopsTheDownloadAndResumeFinishesIt()
    {
        TestGame.Start();
        byte[] c = Bytes(1000, 3), d = Bytes(2000, 5), e = Bytes(3000, 11);
        // gate holds the sp_d response on the server side so the pause lands while that request is
        // in flight.
        ManualResetEventSlim gate = new ManualResetEventSlim();
        using (LocalServer server = new LocalServer().Map("test.server.example"))
        {
            server.Route(VerPath(9), "1|6000|" + server.Url + "/sub/|39|1|5")
                .Route("/sub/1_39.asset", "sp_c.bytes,sp_d.bytes,sp_e.bytes")
                .Route("/sub/sp_c.bytes", q => c)
                .Route("/sub/sp_d.bytes", q => { gate.Wait(); return d; })
                .Route("/sub/sp_e.bytes", q => e);
            LuaTable r = Begin("t_sub_pause", 9);
            TestGame.RunUntil(() => server.Saw("/sub/sp_d.bytes"));
            ((LuaFunction)r["pause"]).call(true);
            gate.Set();
            Thread.Sleep(200);
            TestGame.Frames(20);
            // After the held response finishes during the pause, sp_d is not written and sp_e is
            // not requested.
            Assert.False(server.Saw("/sub/sp_e.bytes"));
            Assert.False(File.Exists(GlobalPath.PATH_ASSETBUNDLE + "sp_d.bytes"));

            ((LuaFunction)r["pause"]).call(false);
            TestGame.RunUntil(() => GameData.getInstance().GetLocalValue(GameData.key_subpackageIndex) == "39");
            Assert.EndsWith("1.00;", (string)r["prog"]);
            // sp_d is fetched twice: once before the pause, whose body was dropped, and again
            // after resuming.
            Assert.Equal(2, server.Requests.FindAll(q => q.StartsWith("GET /sub/sp_d.bytes")).Count);
        }
        Assert.Equal(c, File.ReadAllBytes(GlobalPath.PATH_ASSETBUNDLE + "sp_c.bytes"));
        Assert.Equal(d, File.ReadAllBytes(GlobalPath.PATH_ASSETBUNDLE + "sp_d.bytes"));
        Assert.Equal(e, File.ReadAllBytes(GlobalPath.PATH_ASSETBUNDLE + "sp_e.bytes"));
        Assert.Equal("39", GameData.getInstance().GetLocalValue(GameData.key_subpackageIndex));
    }
}
