/*
 * Checks CLuaManager's loader and its error handling. LuaLoader prefers a file written by
 * TestGame.WriteLua over Resources, falls back to Resources/luaScript, returns null for unknown
 * names and serves dotted names to require. A Lua error raised through callFunction opens the
 * error alert, and that alert's OK button closes it.
 */
using System.IO;
using System.Text;
using Xunit;

public class LuaTests
{
    [Fact]
    public void LoaderPrefersDownloadedEncryptedFilesOverResources()
    {
        CLuaManager lua = TestGame.Start();
        TestGame.WriteLua("t_loader.deep", "return 'downloaded'");
        Assert.Equal("return 'downloaded'", Encoding.UTF8.GetString(lua.LuaLoader("t_loader.deep")));
        Assert.Equal(File.ReadAllBytes(Path.Combine(TestGame.Assets, "Resources/luaScript/main.lua")), lua.LuaLoader("main"));
        Assert.Null(lua.LuaLoader("t_missing"));
        Assert.Equal("downloaded", lua.m_LuaState.getFunction("require").call("t_loader.deep"));
    }

    [Fact]
    public void LuaErrorShowsTheErrorAlert()
    {
        CLuaManager lua = TestGame.Start();
        TestGame.RunLua("t_error", "function T_fail() error('boom-42') end return true");
        lua.callFunction("T_fail");
        UILabel text = CMonUIManager.getInstance().getComponent("ui_noticeLb", "ui_sure_alertWin_com_err", "UILabel") as UILabel;
        Assert.NotNull(text);
        Assert.Contains("boom-42", text.text);
        CMonUIManager.getInstance().getGameObject("ui_btnOk", "ui_sure_alertWin_com_err").SendMessage("OnClick");
        // The alert is gone on the frame after the click.
        TestGame.Frames(1);
        Assert.Null(CMonUIManager.getInstance().getGameObject("ui_sure_alertWin_com_err", "ui_sure_alertWin_com_err"));
    }
}
