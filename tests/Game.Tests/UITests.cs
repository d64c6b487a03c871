/*
 * Builds small UI views as bundle JSON in the persistent asset folder, opens them through the UI
 * manager and drives their components with SendMessage, simulated input and frames. Tests then
 * check object state and the events that reach Lua's HandleEvent. Node, C and Pos compose
 * single-quoted JSON that WriteBundle turns into real JSON. Events installs a HandleEvent recorder
 * once and each call drains what arrived since the last call, so tests call it before acting to
 * discard older events. The head-UI test runs in an isolated load of the game with its own
 * statics.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SLua;
using UnityEngine;
using Xunit;

public class UITests
{
    /// <summary>
    /// Holds the Lua table from the first Events call, so later calls skip installing the wrapper
    /// again.
    /// </summary>
    private static LuaTable s_rec;

    // HandleEvent wrapped to record what reaches it (then the original runs): a TEventData as
    // "id|key|view", any other payload as {id, payload}.
    private static List<object> Events()
    {
        if (s_rec == null)
        {
            s_rec = (LuaTable)TestGame.RunLua("t_ui_rec", @"
                T_ev = {}
                local orig = HandleEvent
                function HandleEvent(id, p)
                    T_ev[#T_ev + 1] = {id, p}
                    orig(id, p)
                end
                return {get = function() local r = T_ev; T_ev = {}; return r end}");
        }
        List<object> seen = new List<object>();
        // get returns the recorded list and starts a new one, so each call yields only events
        // since the previous call.
        foreach (LuaTable.TablePair e in (LuaTable)((LuaFunction)s_rec["get"]).call())
        {
            LuaTable ev = (LuaTable)e.value;
            object p = ev[2];
            // A TEventData becomes "id|key|view"; any other payload stays as an {id, payload} pair
            // so tests can inspect it raw.
            seen.Add(p is CMonUIManager.TEventData ? ev[1] + "|" + ((CMonUIManager.TEventData)p).m_strTargetKey + "|" + ((CMonUIManager.TEventData)p).m_strViewName : new object[] { ev[1], p });
        }
        return seen;
    }

    // A test view written as a bundle (persistent assets/<name>.asset); JSON with ' for ".
    private static void WriteBundle(string name, string prefab, string more = "")
    {
        Directory.CreateDirectory(GlobalPath.PATH_ASSETBUNDLE);
        // Quotes are swapped after concatenation, so names and values cannot contain quotes; more
        // goes inside the assets object, letting one bundle carry extra named prefabs.
        File.WriteAllText(GlobalPath.PATH_ASSETBUNDLE + name + ".asset",
            ("{'assets':{'" + name + "':{'prefab':" + prefab + "}" + more + "}}").Replace('\'', '"'));
    }

    private static string Node(string name, string components, params string[] children)
    {
        // Every node gets layer UI; children are already-built node strings joined with commas.
        return "{'name':'" + name + "','layer':'UI','components':[" + components + "],'children':[" + string.Join(",", children) + "]}";
    }

    private static string C(string type, string fields = "")
    {
        // e.g. C("UILabel", "'text':'a'") gives {'type':'UILabel','fields':{'text':'a'}}.
        return "{'type':'" + type + "','fields':{" + fields + "}}";
    }

    // Creates a bundle view as Lua's createUI does and runs a frame; gives its "ui_" objects by name.
    private static Func<string, GameObject> Open(string bundle, string view)
    {
        CMonUIManager m = CMonUIManager.getInstance();
        m.createUI(bundle, view);
        // Creation is asynchronous; the view root, looked up under its own name, appears later and
        // one more frame lets its components start.
        TestGame.RunUntil(() => m.getGameObject(view, view) != null);
        TestGame.Frames(1);
        return name => m.getGameObject(name, view);
    }

    [Fact]
    public void ViewsFromResourcesAndBundleShowCloseDestroyAndSetValue()
    {
        TestGame.Start();
        // Drains events left by earlier tests.
        Events();
        WriteBundle("t_view", Node("t_view", "{'type':'UIPanel'}", Node("ui_title", "{'type':'UILabel'}")));
        // setValue sets UILabel and Transform members by name, with Lua tables standing for colors
        // and vectors.
        LuaTable r = (LuaTable)TestGame.RunLua("t_views", @"
            local m = CMonUIManager.getInstance()
            local r = {}
            r.res = m:createUIByResource('ui_sure_alertWin_com', 'ui_t_res', 'Container_Float', 'EV_RES_SHOW')
            m:setValue('ui_noticeLb', 'ui_t_res', 'UILabel', 'text', 'hello')
            m:setValue('ui_noticeLb', 'ui_t_res', 'UILabel', 'fontSize', 24)
            m:setValue('ui_noticeLb', 'ui_t_res', 'UILabel', 'color', {r = 0, g = 1, b = 0, a = 1})
            m:setValue('ui_noticeLb', 'ui_t_res', 'Transform', 'localPosition', {x = 1, y = 2, z = 0})
            r.label = m:getComponent('ui_noticeLb', 'ui_t_res', 'UILabel')
            m:closeUI('ui_t_res', 'ui_t_res', 'EV_RES_CLOSE')
            m:createUI('t_view', 'ui_t_bv', nil, 'EV_BV_SHOW')
            return r");
        GameObject res = (GameObject)r["res"];
        UILabel label = (UILabel)r["label"];
        Assert.Equal("Container_Float", res.transform.parent.name);
        Assert.Equal("hello", label.text);
        Assert.Equal(24, label.fontSize);
        Assert.Equal(new Color(0f, 1f, 0f, 1f), label.color);
        Assert.Equal(new Vector3(1f, 2f, 0f), label.transform.localPosition);
        // closeUI hides the view but keeps the object, which showUI later makes visible again.
        Assert.False(res.activeSelf);
        CMonUIManager m = CMonUIManager.getInstance();
        TestGame.RunUntil(() => m.getGameObject("ui_t_bv", "ui_t_bv") != null);
        // With no container given, createUI parents the view under Container_Main.
        Assert.Equal("Container_Main", m.getGameObject("ui_t_bv", "ui_t_bv").transform.parent.name);
        m.showUI("ui_t_res", "ui_t_res", "EV_RES_SHOW2");
        Assert.True(res.activeSelf);
        m.destoryUI("ui_t_bv", "ui_t_bv", "EV_BV_DESTROY");
        TestGame.Frames(2);
        Assert.Null(m.getGameObject("ui_t_bv", "ui_t_bv"));
        // Show, close and destroy events carry an empty key and the view name.
        Assert.Equal(new object[] { "EV_RES_SHOW||ui_t_res", "EV_RES_CLOSE||ui_t_res", "EV_BV_SHOW||ui_t_bv", "EV_RES_SHOW2||ui_t_res", "EV_BV_DESTROY||ui_t_bv" }, Events().ToArray());
        // A view named without "ui_" is found again, not loaded a second time.
        Transform main = CCamera.getInstance().uiRoot.transform.Find("Container_Main");
        m.createUI("t_view", "t_plain");
        TestGame.RunUntil(() => main.Find("t_plain") != null);
        m.createUI("t_view", "t_plain");
        // Five frames give a second load time to appear if one were made.
        TestGame.Frames(5);
        Assert.Equal(1, Enumerable.Range(0, main.childCount).Count(i => main.GetChild(i).name == "t_plain"));
        m.destoryUI("t_plain", "t_plain");
    }

    [Fact]
    public void LoadingScreenAndAlertsAnswerOkAndCancel()
    {
        TestGame.Start();
        CLoginManager login = CLoginManager.getInstance();
        // SetTransView builds the loading view under uiMask; a texture on trans_bg shows the logo
        // was loaded.
        login.SetTransView(null, CLoginManager.logo_developers, "loading");
        login.SetTransTxt("50%");
        Transform trans = CCamera.getInstance().uiMask.transform.Find("ui_trans");
        Assert.NotNull(trans.Find("trans_bg").GetComponent<UITexture>().mainTexture);
        Assert.Equal("50%", trans.Find("trans_txt").GetComponent<UILabel>().text);

        // open shows two alerts in a row; the cancel button is visible only when a cancel callback
        // is passed.
        LuaTable r = (LuaTable)TestGame.RunLua("t_alert", @"
            local r = {}
            local lm = CLoginManager.getInstance()
            r.open = function(cancel)
                lm:ShowAlertUI('sure?', 'OK', function(go) r.ok = (r.ok or 0) + 1 end,
                    cancel and function(go) r.cancel = (r.cancel or 0) + 1 end or nil)
                lm:ShowAlertUI('second', 'OK', function(go) r.second = true end)
            end
            return r");
        CMonUIManager m = CMonUIManager.getInstance();
        const string Win = "ui_sure_alertWin_com";
        ((LuaFunction)r["open"]).call(true);
        Assert.Equal("sure?", ((UILabel)m.getComponent("ui_noticeLb", Win, "UILabel")).text);
        Assert.True(m.getGameObject("ui_btnCancel", Win).activeSelf);
        m.getGameObject("ui_btnCancel", Win).SendMessage("OnClick");
        TestGame.Frames(1);
        // Clicking cancel runs the cancel callback and removes the window within a frame.
        Assert.Null(m.getGameObject(Win, Win));
        ((LuaFunction)r["open"]).call(false);
        Assert.False(m.getGameObject("ui_btnCancel", Win).activeSelf);
        m.getGameObject("ui_btnOk", Win).SendMessage("OnClick");
        TestGame.Frames(1);
        Assert.Null(m.getGameObject(Win, Win));
        Assert.Equal(1L, Convert.ToInt64(r["ok"]));
        Assert.Equal(1L, Convert.ToInt64(r["cancel"]));
        // The alert opened while one was showing never ran its callback.
        Assert.Null(r["second"]);
    }

    [Fact]
    public void EventComponentsHandTheirInputToHandleEvent()
    {
        TestGame.Start();
        // Each child carries one event component; ui_tab's toggle uses ref paths to the grid's
        // centering component and to page2, 300 to the right.
        WriteBundle("t_events", Node("ui_t_events", "{'type':'UIPanel'}",
            Node("ui_send", C("CSendEvent", "'eventID':'EV_SEND','targetKey':'k_send'")),
            Node("ui_press", C("CPress", "'pressEventID':'EV_PRESS','clickEventID':'EV_CLICK','pressTime':0.2")),
            Node("ui_long", C("CLongPress", "'EventID':'EV_LONG','Duration':0.3")),
            Node("ui_hold", C("CPressEvent", "'EventID':'EV_HOLD','targetKey':'k_hold','Duration':0.3")),
            Node("ui_scroll", C("CScrollEvent", "'eventID':'EV_SCROLL','btnKey':'k_scroll'")),
            Node("ui_drag", C("CSendDragEvent", "'eventID':'EV_DRAG'")),
            Node("ui_pos", C("CSendPosEvent", "'eventID':'EV_POS','targetKey':'k_pos'")),
            Node("ui_link", C("UILabel", "'text':'[url=item7]ab[/url]cd','mWidth':100,'mHeight':40") + "," + C("CLinkEvent") + "," + C("CSendLinkAndPosEvent")),
            Node("ui_dd", C("CMonDragDropItem", "'m_strEventID':'EV_DROP'")),
            Node("ui_save", C("CSaveTime", "'eventID':'EV_SAVE','targetKey':'k_save','time':0.2")),
            Node("ui_tab", C("UIToggle") + "," + C("CToggleScroll", "'eventID':'EV_TAB','targetKey':'k_tab','center':{'ref':'sv/grid','type':'UICenterOnChild'},'page':{'ref':'sv/grid/page2'}")),
            Node("sv", C("UIPanel", "'mClipRange':{'x':0,'y':0,'z':200,'w':100}") + "," + C("UIScrollView"),
                Node("grid", C("UICenterOnChild"), Node("page1", ""), Node("page2", Pos(300, 0, 0))))));
        Func<string, GameObject> go = Open("t_events", "ui_t_events");
        Events();
        // A second wrapper that turns the zero-based EV_POS and EV_DROP payloads into strings,
        // vectors as "x,y", to check what Lua sees; it then calls the earlier wrapper, so both
        // records fill.
        LuaTable read = (LuaTable)TestGame.RunLua("t_ev_read", @"
            local r = {}
            local orig = HandleEvent
            function HandleEvent(id, p)
                if id == 'EV_POS' or id == 'EV_DROP' then
                    local t = {}
                    for i = 0, #p - 1 do t[#t + 1] = type(p[i]) == 'table' and ('%g,%g'):format(p[i].x, p[i].y) or p[i] end
                    r[id] = table.concat(t, ';')
                end
                orig(id, p)
            end
            return r");

        go("ui_send").SendMessage("OnClick");
        // Press, release, press on ui_press gives CLICK because the 0.2 s press time had not
        // passed; the second press starts a new timer.
        go("ui_press").SendMessage("OnPress", true);
        go("ui_press").SendMessage("OnPress", false);
        go("ui_press").SendMessage("OnPress", true);
        go("ui_long").SendMessage("OnPress", true);
        go("ui_hold").SendMessage("OnPress", true);
        go("ui_scroll").SendMessage("OnDrag", new Vector2(1f, 0f));
        go("ui_drag").SendMessage("OnDrag", new Vector2(3f, 4f));
        go("ui_drag").SendMessage("OnPress", false);
        TestGame.Frames(1);
        List<object> seen = Events();
        // Immediate events only; EV_DRAG follows twice, with the drag delta and with 0,0 on
        // release.
        Assert.Equal(new object[] { "EV_SEND|k_send|ui_send", "EV_CLICK|CLICK|ui_press", "EV_LONG|START|ui_long", "EV_SCROLL|k_scroll|ui_scroll" }, seen.GetRange(0, 4).ToArray());
        Assert.Equal(new[] { "EV_DRAG:3,4", "EV_DRAG:0,0" }, seen.GetRange(4, 2).ConvertAll(e => ((object[])e)[0] + ":" + ((LuaTable)((object[])e)[1])["x"] + "," + ((LuaTable)((object[])e)[1])["y"]));
        // Six in all: the timed components have not fired yet.
        Assert.Equal(6, seen.Count);

        // Waits for the timers: ING from the long press, the hold event, START after 0.2 s and the
        // save event. Events are appended each poll because every call drains the record.
        TestGame.RunUntil(() => { seen.AddRange(Events()); return seen.Contains("EV_LONG|ING|ui_long") && seen.Contains("EV_HOLD|k_hold|ui_hold") && seen.Contains("EV_PRESS|START|ui_press") && seen.Contains("EV_SAVE|k_save|ui_save"); });
        go("ui_press").SendMessage("OnPress", false);
        go("ui_long").SendMessage("OnPress", false);
        TestGame.Frames(2);
        seen.AddRange(Events());
        // ING is sent once, not once per frame, though the press lasted many frames.
        Assert.Equal(1, seen.FindAll(e => "EV_LONG|ING|ui_long".Equals(e)).Count);
        Assert.Contains("EV_PRESS|END|ui_press", seen);
        Assert.Contains("EV_LONG|END|ui_long", seen);

        // A click then release at (120, 340) sets the last input position that the position events
        // report.
        Input.Simulate(new InputState { mousePosition = new Vector3(120f, 340f, 0f), mouseButtons = { 0 } });
        TestGame.Frames(1);
        Input.Simulate(new InputState { mousePosition = new Vector3(120f, 340f, 0f) });
        TestGame.Frames(1);
        Events();
        // The label is 100 wide, so −40 lands in the linked "ab" and +40 in plain "cd".
        UICamera.lastWorldPosition = go("ui_link").transform.TransformPoint(new Vector3(-40f, 0f, 0f));
        go("ui_link").SendMessage("OnClick");
        go("ui_pos").SendMessage("OnClick");
        UICamera.lastWorldPosition = go("ui_link").transform.TransformPoint(new Vector3(40f, 0f, 0f));
        go("ui_link").SendMessage("OnClick");
        // hoveredObject is the drop target; the drop event lists the target name, then the dragged
        // item.
        UICamera.hoveredObject = go("ui_send");
        go("ui_dd").SendMessage("OnDragStart");
        go("ui_dd").SendMessage("OnDrag", new Vector2(5f, 0f));
        go("ui_dd").SendMessage("OnDragEnd");
        go("ui_tab").SendMessage("OnClick");
        TestGame.Frames(1);
        seen = Events();
        Assert.Equal(new object[] { "TEXT_LINK_EVENT|item7|ui_link", "TEXT_LINK_POS_EVENT|item7,120,340,0|ui_link" }, seen.GetRange(0, 2).ToArray());
        // EV_POS carries the input position and the target key as an array.
        Assert.Equal(new object[] { "EV_POS", new Vector3(120f, 340f, 0f), "k_pos" }, new[] { ((object[])seen[2])[0] }.Concat((object[])((object[])seen[2])[1]));
        Assert.Equal(new object[] { "EV_DROP", new List<string> { "ui_send", "ui_dd" } }, (object[])seen[3]);
        Assert.Equal("120,340;k_pos", read["EV_POS"]);
        Assert.Equal("ui_send;ui_dd", read["EV_DROP"]);
        // Only EV_TAB follows, so the second link click and the drag start and move sent nothing.
        Assert.Equal(new object[] { "EV_TAB|k_tab|ui_tab" }, seen.GetRange(4, seen.Count - 4).ToArray());
        // Clicking the tab centers page2, moving the clip offset to its x of 300.
        Assert.Equal(300f, go("ui_t_events").transform.Find("sv").GetComponent<UIPanel>().clipOffset.x);
        CMonUIManager.getInstance().destoryUI("ui_t_events", "ui_t_events");
    }

    [Fact]
    public void LoopScrollViewInitsAndRecyclesRowsPastItsWindow()
    {
        TestGame.Start();
        // Five row slots of height 50 from y 75 in a 200-high clip window; the row prefab t_item
        // travels in the same bundle.
        WriteBundle("t_loop", Node("ui_t_loop", C("UIPanel") + "," + C("CLoopScrollView", "'itemPrefab':{'asset':'t_item'},'scrollView':{'ref':'sv','type':'UIScrollView'}," +
                "'itemParent':{'ref':'sv/items'},'poolParent':{'ref':'pool','type':'Transform'},'maxRowNum':5,'height':50,'itemStartPos':{'x':0,'y':75,'z':0}"),
            Node("sv", C("UIPanel", "'mClipRange':{'x':0,'y':0,'z':300,'w':200}") + "," + C("UIScrollView"), Node("items", "")), Node("pool", "")),
            ",'t_item':{'prefab':" + Node("item", C("UIWidget", "'mWidth':200,'mHeight':50") + "," + C("UIDragScrollView")) + "}");
        Transform root = Open("t_loop", "ui_t_loop")("ui_t_loop").transform;
        LuaTable r = (LuaTable)TestGame.RunLua("t_loop_lua", @"
            local lv = CMonUIManager.getInstance():getComponent('ui_t_loop', 'ui_t_loop', 'CLoopScrollView')
            local r = {}
            r.init = function()
                r.inits, r.recs = {}, {}
                lv:Init(14, function(i, t) r.inits[#r.inits + 1] = i end, function(i, t) r.recs[#r.recs + 1] = i end)
            end
            r.hide = function() lv:SetEnDisable() end
            return r");
        Func<string, string> rows = key => string.Join(",", ((LuaTable)r[key]).Select(p => p.value));
        ((LuaFunction)r["init"]).call();
        // Init of 14 items sets up only the first five rows.
        Assert.Equal("1,2,3,4,5", rows("inits"));
        Transform items = root.Find("sv/items");
        for (int i = 0; i < 20; i++)
        {
            // Twenty drags of 30 scroll 600 in total.
            items.GetChild(0).gameObject.SendMessage("OnDrag", new Vector2(0f, 30f));
            TestGame.Frames(1);
        }
        Assert.Equal("1,2,3,4,5,6,7,8,9,10,11,12,13,14", rows("inits"));
        // Every item was set up once and rows 1 to 11 were recycled in order as they left the
        // window, leaving items 12 to 14 live.
        Assert.Equal("1,2,3,4,5,6,7,8,9,10,11", rows("recs"));
        // Sorting by length then text gives numeric order.
        Assert.Equal(new[] { "item12", "item13", "item14" }, Enumerable.Range(0, items.childCount).Select(i => items.GetChild(i).name).OrderBy(n => n.Length).ThenBy(n => n));

        // made counts row objects in both parents; a second Init should reuse rather than add.
        int made = items.childCount + root.Find("pool").childCount;
        ((LuaFunction)r["hide"]).call();
        // SetEnDisable deactivates every row, in use or pooled.
        Assert.DoesNotContain(items.GetComponentsInChildren<UIWidget>(true).Concat(root.Find("pool").GetComponentsInChildren<UIWidget>(true)), w => w.gameObject.activeSelf);
        root.Find("sv").GetComponent<UIScrollView>().MoveRelative(new Vector3(0f, -600f, 0f));
        ((LuaFunction)r["init"]).call();
        Assert.Equal("1,2,3,4,5", rows("inits"));
        // After scrolling back by 600 and calling Init again, rows 1 to 5 are set up anew without
        // new objects.
        Assert.Equal(made, items.childCount + root.Find("pool").childCount);
    }

    [Fact]
    public void HeadUiFollowsItsAvatarUntilRemovedAndDamageReachesLua()
    {
        // A fresh load keeps this test's avatars and head UIs apart from the shared game.
        TestGame.Isolated(typeof(UITests), nameof(HeadUiAndDamage));
    }

    private static CAvatar NewAvatar(uint uid, Vector3 pos)
    {
        CAvatar a = new GameObject("t_ava" + uid).AddComponent<CAvatar>();
        // The head bone sits 2 above the avatar root.
        new GameObject("Bip001 Head").transform.SetParent(a.transform, false);
        a.transform.Find("Bip001 Head").localPosition = new Vector3(0f, 2f, 0f);
        a.transform.position = pos;
        CAvatarManager.getInstance().RegisterAvatar(uid, 1, a);
        return a;
    }

    // Where AvatarInfoUI puts a head UI: the point osH above the avatar seen by the main camera,
    // at the same viewport point of the UI camera, then 45 up on the UI plane.
    private static Vector3 HeadPlace(Transform head, CAvatar a)
    {
        Vector3 world = CCamera.getInstance().uiCamera.ViewportToWorldPoint(CCamera.getInstance().mainCamera.WorldToViewportPoint(a.transform.position + Vector3.up * 2f));
        Vector3 local = head.parent.InverseTransformPoint(world);
        return new Vector3(local.x, local.y + 45f, 0f);
    }

    private static void HeadUiAndDamage()
    {
        TestGame.Start();
        CAvatarManager avatars = CAvatarManager.getInstance();
        CAvatar me = NewAvatar(7001, new Vector3(0f, 0f, 10f));
        avatars.SetMyself(me);
        CAvatar other = NewAvatar(7002, new Vector3(2f, 0f, 12f));
        GameObject template = new GameObject("ui_head");
        new GameObject("ui_icon", typeof(UISprite)).transform.SetParent(template.transform, false);
        new GameObject("Table").transform.SetParent(template.transform, false);
        CFollowAvatar follow = new GameObject("t_follow").AddComponent<CFollowAvatar>();
        follow.uid = 7002;
        // ava_infoUI.CreatedUI and battle_aoi.Damage are global callbacks C# calls; here they
        // capture the new head object and each damage table.
        LuaTable r = (LuaTable)TestGame.RunLua("t_head", @"
            local r = {dmg = {}}
            ava_infoUI = {CreatedUI = function(uid, go) r.uid, r.head = uid, go end}
            battle_aoi = {Damage = function(p) r.dmg[#r.dmg + 1] = p end}
            r.add = function(tpl, uid)
                local ui = AvatarInfoUI.getInstance()
                ui:AddHeadUIClone(tpl)
                ui:AddHeadUI(uid)
                ui:SetOffsetY(uid, 10)
            end
            r.damage = function(delay)
                r.sent = {hp = 120}
                CBattleManager.getInstance():SetDamageList(r.sent, delay)
            end
            r.blood = function(target, value, kind) CBattleManager.getInstance():onFollowBlood(target, value, kind, 1, 7001) end
            r.same = function() return r.dmg[1] == r.sent end
            return r");
        ((LuaFunction)r["add"]).call(template, 7002);
        Assert.Equal(7002L, Convert.ToInt64(r["uid"]));
        Transform head = ((GameObject)r["head"]).transform;
        Assert.Equal("ui_AvaHead(7002)", head.name);
        // Enabled explicitly so its frame update places heads.
        AvatarInfoUI.getInstance().enabled = true;
        TestGame.Frames(1);
        // SetOffsetY(10) is added on top of the computed place.
        Assert.Equal(HeadPlace(head, other) + new Vector3(0f, 10f, 0f), head.localPosition);
        // The follower uses the head camera and a point 2.5 above the avatar, with z flattened to
        // 0.
        Vector3 followAt = CCamera.getInstance().headCamera.ViewportToWorldPoint(CCamera.getInstance().mainCamera.WorldToViewportPoint(other.transform.position + Vector3.up * 2.5f));
        Assert.Equal(new Vector3(followAt.x, followAt.y, 0f), follow.transform.position);
        other.transform.position = new Vector3(-3f, 1f, 14f);
        TestGame.Frames(1);
        // After the avatar moves, one frame places the head again.
        Assert.Equal(HeadPlace(head, other) + new Vector3(0f, 10f, 0f), head.localPosition);

        ((LuaFunction)r["damage"]).call(0.1);
        TestGame.Frames(2);
        Assert.Equal(0, ((LuaTable)r["dmg"]).Count());
        TestGame.Frames(5);
        Assert.Equal(1, ((LuaTable)r["dmg"]).Count());
        // With a 0.1 s delay the damage is absent after 2 frames and present after 7, and Lua
        // receives the same table it passed.
        Assert.True((bool)((LuaFunction)r["same"]).call());

        TestGame.RunUntil(() => CCamera.getInstance().uiGame.GetComponentInChildren<CFollowBlood>() != null);
        ((LuaFunction)r["blood"]).call(other, "120", 1);
        ((LuaFunction)r["blood"]).call(other, "95", 2);
        TestGame.Frames(2);
        UILabel[] labels = CCamera.getInstance().uiGame.GetComponentInChildren<CFollowBlood>().GetComponentsInChildren<UILabel>().Where(l => l.alpha > 0f).ToArray();
        // Kind 1 shows plain "120" in the other-damage font, kind 2 shows "95" with a B prefix in
        // the crit font; only visible labels count.
        Assert.Equal(new[] { "120 font_damage_other", "B95 font_damage_crit" }, labels.Select(l => l.text + " " + l.ambigiousFont.name).OrderBy(t => t));

        avatars.RemoveAvatar(7002);
        // The log is cleared first so only these frames are checked for exceptions.
        TestGame.Log.Clear();
        TestGame.Frames(2);
        Assert.Null(AvatarInfoUI.getInstance().GetHeadUI(7002));
        // The removed avatar's head is parked at (2000, 2000).
        Assert.Equal(new Vector3(2000f, 2000f, 0f), head.localPosition);
        Assert.False(follow.enabled);
        Assert.DoesNotContain(TestGame.Log, l => l.StartsWith("Exception"));

        // The player's own head UI, dropped and added again on its reused record, is placed again.
        AvatarInfoUI ui = AvatarInfoUI.getInstance();
        ui.AddHeadUI(7001);
        TestGame.Frames(1);
        ui.DelHeadUI(7001);
        ui.AddHeadUI(7001);
        TestGame.Frames(1);
        // Delete and add in one frame; the head is placed again without offset, as none was set
        // for 7001.
        Assert.Equal(HeadPlace(ui.GetHeadUI(7001).transform, me), ui.GetHeadUI(7001).transform.localPosition);
    }

    private static string Pos(float x, float y, float z)
    {
        // Transform JSON that sets localPosition.
        return C("Transform", "'localPosition':{'x':" + x + ",'y':" + y + ",'z':" + z + "}");
    }

    [Fact]
    public void AnimatingAndLayoutComponentsRunOnTheirObjects()
    {
        TestGame.Start();
        string slider = C("MeshRenderer") + "," + C("MeshFilter") + "," + C("CMeshRenderSlider", "'width':200,'height':20");
        string tab = C("UIToggle") + "," + C("CToggleScrollNew", "'scrollView':{'ref':'ui_hsv','type':'UIScrollView'}");
        WriteBundle("t_fx", Node("ui_t_fx", C("UIPanel"),
            Node("ui_tabs", "", Node("ui_tab0", tab), Node("ui_tab1", tab), Node("ui_tab2", tab)),
            Node("ui_hsv", C("UIPanel", "'mClipRange':{'x':0,'y':0,'z':200,'w':100}") + "," + C("UIScrollView", "'horizontalScrollBar':{'ref':'ui_bar','type':'UIProgressBar'}"),
                Node("w", C("UIWidget", "'mWidth':600"))),
            Node("ui_bar", C("UIProgressBar", "'mValue':0")),
            Node("ui_wheel", C("UISkillButtonSystem"), Enumerable.Range(0, 6).Select(k => Node("ui_sk" + k, C("CSkillScroll"))).ToArray()),
            Node("ui_effect", Pos(100, 0, 0) + "," + C("UIPanel") + "," + C("CScrollEffect", "'panelWidth':400,'root':{'ref':'.','type':'Transform'},'alphaRange':{'x':0,'y':1}," +
                "'sizeXRange':{'x':1,'y':2},'sizeYRange':{'x':1,'y':2}"), Node("effect", "")),
            Node("ui_clip", C("UIPanel") + "," + C("CTweenClipping", "'uiPanel':{'ref':'ui_clip','type':'UIPanel'},'to':{'x':0,'y':-50},'time':0.25")),
            Node("ui_card", C("CTweenFlipCards", "'positive':{'ref':'ui_card/f'},'reverse':{'ref':'ui_card/b'}"), Node("f", ""), Node("b", "")),
            Node("ui_joy", C("CJoySystem"), Node("ui_arrow", C("CJoyArrow"), Node("sp", C("UISprite")))),
            Node("ui_title", C("UILabel", "'text':'abcde','mFontSize':20")),
            Node("ui_line", C("UILabel") + "," + C("CLabelLine", "'targetLbl':{'ref':'ui_title','type':'UILabel'}")),
            Node("ui_gray", C("UISprite") + "," + C("UIButton"), Node("lbl", C("UILabel", "'mColor':{'r':1,'g':0,'b':0}"))),
            Node("ui_red", C("UIRedData", "'id':7")),
            Node("ui_vp", C("Camera") + "," + C("UIViewport", "'topLeft':{'ref':'ui_vp/tl'},'bottomRight':{'ref':'ui_vp/br'}") + "," + C("MeshStrech", "'camera':{'ref':'ui_vp','type':'Camera'}"),
                Node("tl", Pos(-1, 1, 10)), Node("br", Pos(1, -1, 10))),
            Node("ui_roll", C("CNumBerRoll")),
            Node("ui_grid", C("CMonGrid", "'m_sItemFileName':{'asset':'t_fx_item'},'m_nSize':3")),
            Node("ui_anim", C("MeshRenderer") + "," + C("MeshFilter") + "," + C("CMeshRenderAnimation", "'spritePrefix':'run_','renderQueue':3100")),
            Node("ui_hp", C("CMeshRenderSliderProcess", "'headBlood':{'ref':'ui_hp/h','type':'CMeshRenderSlider'},'backBlood':{'ref':'ui_hp/b','type':'CMeshRenderSlider'}"),
                Node("h", slider), Node("b", slider)),
            Node("ui_tm", C("TextMesh") + "," + C("CTextMeshSetValue", "'tms':[]")),
            Node("ui_tex", C("UITexture") + "," + C("TextureAnimation", "'nameFolder':'texture','namePrefix':'logo_denglu','totalFrame':3,'TargetFrame':2,'eventID':'EV_TEX','fps':40")),
            Node("ui_load", C("UILoadProgress"), Node("bar", C("UISlider", "'mValue':0")))),
            ",'t_fx_item':{'prefab':" + Node("item", C("UIButton")) + "}");
        // An atlas with run_01 and run_02 listed out of order, which the animation loads by name.
        WriteBundle("t_atlas", Node("t_atlas", C("UIAtlas", "'material':{'mainTexture':{'width':256,'height':256}}," +
            "'mSprites':[{'name':'run_02','x':64,'width':64,'height':32},{'name':'run_01','width':64,'height':32}]")));
        Func<string, GameObject> go = Open("t_fx", "ui_t_fx");
        Events();
        // Only messages logged from here on are checked for errors.
        int logged = TestGame.Log.Count;

        LuaTable r = (LuaTable)TestGame.RunLua("t_fx_lua", @"
            local m = CMonUIManager.getInstance()
            local c = function(name, com) return m:getComponent(name, 'ui_t_fx', com) end
            local r = {}
            c('ui_card', 'CTweenFlipCards'):OnPlayPositive()
            r.w = CGetLabelWidth.GetWidth(c('ui_title', 'UILabel')) + c('ui_red', 'UIRedData').id
            local anim = c('ui_anim', 'CMeshRenderAnimation')
            anim:SetAtlasName('t_atlas')
            anim:StartPlay()
            c('ui_hp', 'CMeshRenderSliderProcess').value = 1
            c('ui_hp', 'CMeshRenderSliderProcess').value = 0.4
            c('ui_tm', 'CTextMeshSetValue'):SetText('<b>hp</b>')
            c('ui_load', 'UILoadProgress'):updateProgress(0.5)
            CGray.getInstance():SetGray(m:getGameObject('ui_gray', 'ui_t_fx'))
            r.normal = function() CGray.getInstance():SetNormal(m:getGameObject('ui_gray', 'ui_t_fx')) end
            return r");
        go("ui_tab2").SendMessage("OnClick");
        go("ui_sk0").SendMessage("OnDrag", new Vector2(0f, 100f));
        go("ui_sk0").SendMessage("OnPress", false);
        go("ui_joy").SendMessage("OnPress", true);
        go("ui_joy").SendMessage("OnDrag", new Vector2(-30f, 0f));
        go("ui_grid").GetComponent<CMonGrid>().resetAll();
        TestGame.Frames(1);
        // One frame after the health went from 1 to 0.4, the back bar is still above 0.4.
        Assert.True(go("ui_hp").transform.Find("b").GetComponent<CMeshRenderSlider>().value > 0.4f);
        // SetGray turns the sprite black; SetNormal afterwards restores the label's red.
        Assert.Equal(Color.black, go("ui_gray").GetComponent<UISprite>().color);
        ((LuaFunction)r["normal"]).call();
        // Forty frames let tweens and lagging bars settle.
        TestGame.Frames(40);

        // Clicking ui_tab2 leaves the horizontal bar at 1 and only that tab selected.
        Assert.Equal(1f, go("ui_bar").GetComponent<UIProgressBar>().value);
        Assert.Equal(new[] { false, false, true }, new[] { "ui_tab0", "ui_tab1", "ui_tab2" }.Select(t => go(t).GetComponent<UIToggle>().value));
        Assert.Equal(0.5f, go("ui_effect").GetComponent<UIPanel>().alpha, 3);
        // The 0.25 s clipping tween has ended and hidden its object.
        Assert.False(go("ui_clip").activeSelf);
        // A (−30, 0) drag turns the arrow to 90° on z and shows its sprite.
        Assert.Equal(90f, go("ui_arrow").transform.localEulerAngles.z, 3);
        Assert.Equal(1f, go("ui_arrow").GetComponentInChildren<UISprite>().alpha);
        Assert.Equal(Color.red, go("ui_gray").GetComponentInChildren<UILabel>().color);
        // resetAll makes m_nSize items keyed with suffixes _1 upward under the grid; size 2 then
        // leaves two.
        Assert.Equal(new[] { "item(Clone)_1", "item(Clone)_2", "item(Clone)_3" }, go("ui_grid").GetComponentsInChildren<UIButton>().Select(b => b.btnKey));
        go("ui_grid").GetComponent<CMonGrid>().size = 2;
        go("ui_grid").GetComponent<CMonGrid>().resetAll();
        TestGame.Frames(1);
        Assert.Equal(new[] { "item(Clone)_1", "item(Clone)_2" }, go("ui_grid").GetComponentsInChildren<UIButton>().Select(b => b.btnKey));
        Assert.Same(go("ui_grid").transform, GameObject.Find("item(Clone)_1").transform.parent);
        // The back bar is now between the old and new value.
        Assert.InRange(go("ui_hp").transform.Find("b").GetComponent<CMeshRenderSlider>().value, 0.41f, 0.7f);
        Transform bar = go("ui_hp").transform.Find("h");
        // Both the head bar's scale and its x offset follow the value 0.4.
        Assert.Equal(new Vector3(0.4f, 1f, 1f), bar.localScale);
        Assert.Equal(-0.6f, bar.localPosition.x, 3);
        Assert.Equal("<b>hp</b>", go("ui_tm").GetComponent<TextMesh>().text);
        Material animMat = go("ui_anim").GetComponent<MeshRenderer>().sharedMaterial;
        TestGame.Frames(1);
        // The animated mesh keeps the same material object across frames, with render queue 3100
        // from its field.
        Assert.Same(animMat, go("ui_anim").GetComponent<MeshRenderer>().sharedMaterial);
        Assert.Equal(3100, animMat.renderQueue);
        Assert.Equal(0.5f, go("ui_load").GetComponentInChildren<UIProgressBar>().value);
        // EV_TEX is sent with a payload that is not TEventData, so it appears as an array.
        Assert.Contains(Events(), e => e is object[] && "EV_TEX".Equals(((object[])e)[0]));
        Assert.DoesNotContain(TestGame.Log.Skip(logged), l => l.StartsWith("Exception") || l.StartsWith("Error"));
        CMonUIManager.getInstance().destoryUI("ui_t_fx", "ui_t_fx");
        TestGame.Frames(1);
    }
}
