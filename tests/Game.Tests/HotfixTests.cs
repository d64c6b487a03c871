/*
 * Drives the game's startup hotfix flow against LocalServer. Each scenario writes the local
 * settings file and serves the serverNew2/mark, version and zip routes. It then builds the scene
 * and waits for the confirm alert or a log line. The successful run checks that zipped assets and
 * encrypted Lua are unpacked, that the new mini version is stored and that the zips are removed.
 * The other runs check that a refused mark, an unreachable host or a failed zip download still
 * reach main.lua.
 */
using System.IO;
using System.IO.Compression;
using System.Text;
using Xunit;

public class HotfixTests
{
    /// <summary>
    /// Writes data_game.txt into the persistent folder. extra is spliced in just before the closing
    /// brace, so any non-empty value must begin with a comma, e.g. ,"x":1.
    /// </summary>
    private static void WriteSettings(string extra)
    {
        Directory.CreateDirectory(TestGame.Persistent);
        File.WriteAllText(Path.Combine(TestGame.Persistent, "data_game.txt"),
            "{\"bigVersion\":1,\"miniVersion\":0,\"packgeType\":1,\"platformMacro\":5,\"hotfix_flag\":true" + extra + "}");
    }

    /// <summary>
    /// Builds a zip in memory from alternating entry names and contents. The i + 1 bound skips a
    /// trailing name that has no content.
    /// </summary>
    private static byte[] Zip(params string[] nameAndText)
    {
        MemoryStream ms = new MemoryStream();
        using (ZipArchive zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
        {
            for (int i = 0; i + 1 < nameAndText.Length; i += 2)
            {
                using (Stream s = zip.CreateEntry(nameAndText[i]).Open())
                {
                    byte[] b = Encoding.UTF8.GetBytes(nameAndText[i + 1]);
                    // .lua entries are put through RC4Crypto.RC4.DecryptEx with
                    // GlobalPath.lua_encry_key before writing, while other entries stay plain
                    // UTF-8. The update test expects the game to run these files, so this
                    // transform must match the game's loader.
                    if (nameAndText[i].EndsWith(".lua"))
                    {
                        b = RC4Crypto.RC4.DecryptEx(b, GlobalPath.lua_encry_key);
                    }
                    s.Write(b, 0, b.Length);
                }
            }
        }
        // ms is read only after the archive is disposed, because the zip's closing records are
        // written on Dispose. leaveOpen true keeps ms usable for ToArray.
        return ms.ToArray();
    }

    [Fact]
    public void UpdateDownloadsUnpacksSavesVersionAndRunsDownloadedLua()
    {
        TestGame.Isolated(typeof(HotfixTests), nameof(Update));
    }

    private static void Update()
    {
        WriteSettings("");
        // These are 20000 zero bytes. ASCII decoding gives 20000 NUL characters, which UTF-8 turns
        // back into 20000 bytes, the size checked at the end.
        byte[] big = new byte[20000];
        using (LocalServer server = new LocalServer().Map("test.server.example"))
        {
            // The 2,3 field of the version answer lines up with the two zip folders served below.
            // v3's lua zip also carries a nested public/x.lua.
            server.Route("/cq/serverNew2/mark", "{\"res\":0}")
                .Route("/cq/version", "1|40 KB|2,3|1||0")
                .Route("/data/cqvernew/a/2/assets.zip", q => Zip("ui_a.asset", "{}", "big.bytes", Encoding.ASCII.GetString(big)))
                .Route("/data/cqvernew/a/2/lua.zip", q => Zip("main.lua", "print('downloaded main v2')"))
                .Route("/data/cqvernew/a/3/assets.zip", q => Zip("ui_b.asset", "{}"))
                .Route("/data/cqvernew/a/3/lua.zip", q => Zip("main.lua", "function main() print('downloaded main v3') end", "public/x.lua", "return 1"));
            Program.BuildScene();
            TestGame.RunUntil(() => CMonUIManager.g_instance != null
                && CMonUIManager.getInstance().getGameObject("ui_btnOk", "ui_sure_alertWin_com") != null);
            Assert.True(server.Saw("/cq/version?plat=a&channelid=0&lastsvn=0&flag=1?r="));
            CMonUIManager.getInstance().getGameObject("ui_btnOk", "ui_sure_alertWin_com").SendMessage("OnClick");
            // Confirming the alert starts the downloads. The wait ends only when v3's main
            // function is called, since its print sits inside main().
            TestGame.RunUntil(() => TestGame.Logged("downloaded main v3"));
        }
        Assert.True(File.Exists(GlobalPath.PATH_ASSETBUNDLE + "ui_a.asset"));
        Assert.True(File.Exists(GlobalPath.PATH_ASSETBUNDLE + "ui_b.asset"));
        Assert.Equal(20000, new FileInfo(GlobalPath.PATH_ASSETBUNDLE + "big.bytes").Length);
        Assert.True(File.Exists(GlobalPath.PATH_LUA + "public/x.lua"));
        Assert.Equal("3", GameData.getInstance().GetLocalValue(GameData.key_miniVersion));
        // Zips are deleted once unpacked. v2's main.lua prints as soon as its chunk runs, so its
        // missing log line shows it was never executed.
        Assert.Empty(Directory.GetFiles(TestGame.Persistent, "*.zip"));
        Assert.False(TestGame.Logged("downloaded main v2"));
    }

    [Fact]
    public void FailedOrRedirectedZipDownloadGoesOnToTheGame()
    {
        TestGame.Isolated(typeof(HotfixTests), nameof(DroppedZip));
        TestGame.Isolated(typeof(HotfixTests), nameof(RedirectedZip));
    }

    private static void DroppedZip()
    {
        ZipFails(false);
    }

    private static void RedirectedZip()
    {
        ZipFails(true);
    }

    /// <summary>
    /// Only mini version 2 is offered and lua.zip has no route. Whether assets.zip drops or
    /// redirects, the game must still reach main.lua and leave miniVersion at 0.
    /// </summary>
    private static void ZipFails(bool redirect)
    {
        WriteSettings("");
        using (LocalServer server = new LocalServer().Map("test.server.example"))
        {
            server.Route("/cq/serverNew2/mark", "{\"res\":0}").Route("/cq/version", "1|40 KB|2|1||0")
                .Route("/moved.zip", q => Zip("ui_a.asset", "{}"));
            // Moved is keyed by the full target, so assets.zip answers 302 to /moved.zip. A route
            // that throws makes LocalServer close the connection without any response.
            if (redirect)
            {
                server.Moved["/data/cqvernew/a/2/assets.zip"] = server.Url + "/moved.zip";
            }
            else
            {
                server.Route("/data/cqvernew/a/2/assets.zip", q => throw new IOException("dropped"));
            }
            Program.BuildScene();
            TestGame.RunUntil(() => CMonUIManager.g_instance != null
                && CMonUIManager.getInstance().getGameObject("ui_btnOk", "ui_sure_alertWin_com") != null);
            CMonUIManager.getInstance().getGameObject("ui_btnOk", "ui_sure_alertWin_com").SendMessage("OnClick");
            TestGame.RunUntil(() => TestGame.Logged("main.lua: main started"));
            // /moved.zip is requested only in the redirect case, which shows the client followed
            // the Location header.
            Assert.Equal(redirect, server.Saw("/moved.zip"));
        }
        Assert.Equal("0", GameData.getInstance().GetLocalValue(GameData.key_miniVersion));
    }

    [Fact]
    public void RefusedAuditGoesStraightToTheGame()
    {
        TestGame.Isolated(typeof(HotfixTests), nameof(Refused));
    }

    private static void Refused()
    {
        WriteSettings("");
        using (LocalServer server = new LocalServer().Map("test.server.example"))
        {
            server.Route("/cq/serverNew2/mark", "{\"res\":1}");
            Program.BuildScene();
            TestGame.RunUntil(() => TestGame.Logged("main.lua: main started"));
            Assert.False(server.Saw("/cq/version"));
            Assert.False(CHotfixManager.isCanHotfix);
        }
    }

    [Fact]
    public void UnreachableServerGoesStraightToTheGame()
    {
        TestGame.Isolated(typeof(HotfixTests), nameof(Unreachable));
    }

    private static void Unreachable()
    {
        WriteSettings("");
        // Creating and disposing a LocalServer leaves a port with nothing listening. Dispose
        // clears BESTHTTP_HOSTS, so it is pointed at that port by hand and reset after the run.
        int port;
        using (LocalServer closed = new LocalServer())
        {
            port = closed.Port;
        }
        System.Environment.SetEnvironmentVariable("BESTHTTP_HOSTS", "test.server.example=http://127.0.0.1:" + port);
        Program.BuildScene();
        TestGame.RunUntil(() => TestGame.Logged("main.lua: main started"));
        System.Environment.SetEnvironmentVariable("BESTHTTP_HOSTS", null);
    }
}
