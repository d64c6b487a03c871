/*
 * Runs the avatar system end to end through its Lua side and checks the results on transforms,
 * layers, the camera, the A* grid and the object pool. Most game tests run their static scenario
 * through TestGame.Isolated and begin with World. World writes three JSON bundles and a Lua walk
 * grid, starts the game and runs a script that defines the Lua table T and the callbacks that fill
 * it. Each scenario then drives the game with more Lua, simulated input and counted frames, and
 * reads T back through the Lua helper, which needs World's T_eval.
 */
using System.IO;
using System.Linq;
using System.Text;
using SLua;
using UnityEngine;
using Xunit;

public class AvatarTests
{
    // Avatar bundle: legacy Animation clips, a skinned mesh, a head bone, a title (faces the camera; layer 12 unless
    // hidden on 15) and a shadow (faces world forward).
    private const string Hero = "{\"assets\":{\"ava_t_hero\":{\"prefab\":{\"name\":\"ava_t_hero\",\"layer\":\"Avatar\",\"components\":["
        + "{\"type\":\"Animation\",\"fields\":{\"m_Animations\":[{\"name\":\"idle\",\"m_length\":1},{\"name\":\"run\",\"m_length\":0.5},"
        + "{\"name\":\"npc_attack\",\"m_length\":0.3}]}},{\"type\":\"SkinnedMeshRenderer\"}],\"children\":[{\"name\":\"Bip001 Head\"},"
        + "{\"name\":\"t_title\",\"components\":[{\"type\":\"CLookCamera\"},{\"type\":\"CLayerCtrl\",\"fields\":{\"layerShow\":12,\"layerHide\":15}}]},"
        + "{\"name\":\"t_shadow\",\"components\":[{\"type\":\"CLookWorldForward\"}]}]}}}}";

    // A body part: a one-triangle mesh on the head bone with a player material.
    private const string Part = "{\"assets\":{\"part_body_b01\":{\"asset\":{\"type\":\"CAvaPartData\",\"fields\":{\"content\":[\"Bip001 Head\"],"
        + "\"mesh\":{\"vertices\":[{\"x\":0},{\"x\":1},{\"y\":2}],\"triangles\":[0,1,2]},\"material\":{\"name\":\"body_b01\",\"shader\":\"SQ/PlayerShader\"}}}}}}";

    // Scene bundle: ground on layer Map, 12 x 12, top at y 0.5.
    private const string Scene = "{\"scenes\":{\"sce_t_map\":[{\"name\":\"ground\",\"layer\":\"Map\",\"components\":["
        + "{\"type\":\"BoxCollider\",\"fields\":{\"center\":{\"x\":6,\"y\":0,\"z\":6},\"size\":{\"x\":12,\"y\":1,\"z\":12}}}]}]}}";

    // Row = x, column = z, '#' blocked: a wall at x 5 for z 0..9, cell (9,2) walled in.
    private static readonly string[] Rows =
    {
        "............", "............", "............", "............", "............", "##########..",
        "............", "............", ".###........", ".#.#........", ".###........", "............",
    };

    /// <summary>
    /// Turns grid rows into a Lua table chunk: each string becomes one brace row, with '#' written
    /// as 0 and any other character as 1. For example "#.." gives "{0,1,1},". The same bytes feed
    /// both TestGame.WriteLua and CAPathGrid.InitGrid directly.
    /// </summary>
    private static byte[] MapText(params string[] rows)
    {
        StringBuilder sb = new StringBuilder("local map = {\n");
        foreach (string r in rows)
        {
            sb.Append('{').Append(string.Join(",", r.Select(c => c == '#' ? "0" : "1"))).Append("},\n");
        }
        // The closing brace ends the outer "local map" table; the UTF-8 bytes are what InitGrid
        // parses.
        return Encoding.UTF8.GetBytes(sb.Append("}\n").ToString());
    }

    // Evaluates a Lua expression, or runs a "do ... end" block.
    private static object Lua(string code)
    {
        // T_eval prefixes "return " unless the code starts with "do" and whitespace, so a "do ...
        // end" block gives nothing back. The assertions compare Lua integers with long values,
        // such as 3L.
        return CLuaManager.getInstance().m_LuaState.getFunction("T_eval").call(code);
    }

    private static CAvatar Ava(uint uid)
    {
        return CAvatarManager.getInstance().GetCAvatar(uid);
    }

    /// <summary>
    /// Projects the world point through Camera.main and holds mouse button 0 there for one frame.
    /// When release is true, a second frame with no buttons follows; when it is false the press
    /// stays held, which HeldInput needs to keep myself from arriving.
    /// </summary>
    private static void Click(Vector3 world, bool release = true)
    {
        Vector3 screen = Camera.main.WorldToScreenPoint(world);
        Input.Simulate(new InputState { mousePosition = screen, mouseButtons = { 0 } });
        TestGame.Frames(1);
        if (release)
        {
            Input.Simulate(new InputState { mousePosition = screen });
            TestGame.Frames(1);
        }
    }

    /// <summary>
    /// A fresh game: Lua loads the scene, its height and walk grids, and creates myself (uid 1 at 2.5, 2.5), then
    /// avatars 2 (1.5, 7.5) and 3 (3.5, 3.5); ava_base.LoadAvatarFinished loops idle/run, plays idle, follows myself.
    /// </summary>
    private static void World()
    {
        // The three bundles are written under the persistent assets folder before TestGame.Start,
        // which loads them by asset name.
        Directory.CreateDirectory(Path.Combine(TestGame.Persistent, "assets"));
        File.WriteAllText(Path.Combine(TestGame.Persistent, "assets", "ava_t_hero.asset"), Hero);
        File.WriteAllText(Path.Combine(TestGame.Persistent, "assets", "part_body_b01.asset"), Part);
        File.WriteAllText(Path.Combine(TestGame.Persistent, "assets", "sce_t_map.asset"), Scene);
        TestGame.Start();
        // The walk grid goes in as the Lua module public.map.sce_t_map, the map name the scene
        // load uses.
        TestGame.WriteLua("public.map.sce_t_map", Encoding.UTF8.GetString(MapText(Rows)));
        // HandleEvent records every Lua event as "id=param" in T.events; for a userdata param it
        // also stores the ParamSe count joined with ParamSe[1] in T.clip. T.arrive sets the move
        // callback, so T.arrived[key] is set only when that move finishes. The avatars are created
        // in the order 2, 3, then myself.
        TestGame.RunLua("t_world", @"
T = { events = {}, arrived = {}, loaded = {} }
AM = CAvatarManager.getInstance()
function T_eval(s) return load(s:match('^do%s') and s or 'return ' .. s)() end
function HandleEvent(id, p)
    if type(p) == 'userdata' then T.clip = p.ParamSe and #p.ParamSe .. p.ParamSe[1]; p = p.uid end
    table.insert(T.events, id .. '=' .. tostring(p))
end
function T.arrive(avatar, key)
    avatar.moveMotion.m_callBack = function(p) T.arrived[key] = p end
    avatar.moveMotion.callBackParam = key
end
ava_base = {}
function ava_base.LoadAvatarFinished(avatar, data)
    local am = avatar.animationMotion
    am:getAnimation('idle').wrapMode = 2
    am:getAnimation('run').wrapMode = 2
    am:play('idle')
    T.loaded[data.uid] = data.posX .. ',' .. data.posZ
    if data.isMyself then
        AM:SetMyself(avatar)
        CamCtrl.getInstance().targetTransform = avatar.m_transform
    end
end
function T.data(uid, x, z, type)
    local d = CAvatarData()
    d.uid = uid; d.assetPath = 'ava_t_hero'; d.avaType = type or 1; d.posX = x; d.posZ = z
    return d
end
local data = T.data
CSceneManager.getInstance():loadSceneAsync('sce_t_map', function(p)
    if p ~= 1 then return end
    CSceneManager.getInstance():InitGrid()
    CAPathGrid.getInstance():InitGrid()
    local am = AM
    am:CreateAvatar(data(2, 1.5, 7.5))
    am:CreateAvatar(data(3, 3.5, 3.5))
    am:CreateMyself(data(1, 2.5, 2.5))
end)
return true");
        // Waits until all three avatars exist and myself has a current clip, which
        // LoadAvatarFinished sets by playing idle.
        TestGame.RunUntil(() => CAvatarManager.getInstance().m_dicAvatar.Count == 3 && Ava(1).animationMotion.CurrentAnimation != null);
    }

    [Fact]
    public void LuaCreatesMovesAnimatesFollowsClicksAndRemovesAvatars()
    {
        // Runs the scenario by name through TestGame.Isolated, as every game test below does.
        TestGame.Isolated(typeof(AvatarTests), nameof(Scenario));
    }

    private static void Scenario()
    {
        World();
        CAvatar me = Ava(1);
        Assert.Same(me, CAvatarManager.getInstance().GetMyself());
        Assert.Equal("2.5,2.5", Lua("T.loaded[1]"));
        // The y of 0.5 is the ground's top: the box centre is at y 0 and its height is 1.
        Assert.Equal(new Vector3(2.5f, 0.5f, 2.5f), me.transform.position);
        Assert.Equal("idle", me.animationMotion.CurrentAnimation.name);

        // avatar 2 moves by a server position (cm); myself walks the getNavWays points around the wall
        TestGame.RunLua("t_ava_move", @"
local am = AM
T.arrive(am:GetCAvatar(2), 'two')
am:MoveAvatar(2, {x = 350, y = 0, z = 750}, 0)
local goal = {x = 10.5, y = 0, z = 6.5}
local ways = CSceneManager.getNavWays(goal, 4)
local path = {}
for i = 1, #ways do path[i] = ways[i] end
path[#path + 1] = goal
T.ways = ways
local me = am:GetMyself()
T.arrive(me, 'me')
me.moveMotion:setMovePath(path, 0, 30)
me.animationMotion:play('run')
return true");
        // getNavWays returns a table with a boolean "ret" and the waypoints under integer keys; at
        // least three are needed to go round the wall.
        LuaTable ways = (LuaTable)Lua("T.ways");
        Assert.Equal(true, ways["ret"]);
        Assert.True(ways.Count(p => p.key is long) >= 3);
        // The server position is given in centimetres: 350, 750 is (3.5, 7.5), 2 units along +x
        // from avatar 2's start.
        TestGame.Frames(3);
        Assert.Equal("run", Ava(2).animationMotion.CurrentAnimation.name);
        TestGame.RunUntil(() => Lua("T.arrived.me and T.arrived.two") != null);
        Assert.Equal(new Vector3(3.5f, 0.5f, 7.5f), Ava(2).transform.position);
        // A yaw of about 90 degrees means avatar 2 faces +x, the direction it moved in.
        Assert.InRange(Ava(2).transform.eulerAngles.y, 89f, 91f);
        Assert.True(Vector3.Distance(me.transform.position, new Vector3(10.5f, 0.5f, 6.5f)) < 0.2f);
        TestGame.Frames(2);
        // After the move ends, avatar 2 is back on idle within two frames.
        Assert.Equal("idle", Ava(2).animationMotion.CurrentAnimation.name);

        // a one-shot clip (by its tag) with an event at 0.1 s and an end callback; the camera follows and shakes
        TestGame.RunLua("t_ava_clip", @"
local am = AM:GetCAvatar(3).animationMotion
am:getAnimation('attack'):addClipEvent('hit', 't_clip', 0.1, 'a;b')
am:play('attack', function(uid) T.clipEnd = uid end)
local s = CamCtrl.getInstance().shakeOrder
s.shakeTimes = 0.2; s.shakeY = 0.5; s.shakeYTimes = 1; s.isShake = true
return true");
        Camera cam = Camera.main;
        Vector3 rest = cam.transform.position;
        TestGame.Frames(2);
        // The shake moves the camera within two frames.
        Assert.NotEqual(rest, cam.transform.position);
        TestGame.RunUntil(() => Equals(Lua("T.clipEnd"), 3L));
        TestGame.Frames(2);
        // The clip event at 0.1 s fires once, with the uid of avatar 3.
        Assert.Equal(new object[] { "t_clip=3" }, ((LuaTable)Lua("T.events")).Select(p => p.value).ToArray());
        Assert.Equal("2b", Lua("T.clip"));
        Assert.False(CamCtrl.getInstance().shakeOrder.isShake);
        // Once the shake ends, isShake is cleared and the camera is back at its resting position.
        Assert.Equal(rest, cam.transform.position);
        // The followed camera stays 16 to 18 units from myself.
        Assert.InRange(Vector3.Distance(rest, me.transform.position), 16f, 18f);

        // a click on avatar 2 reaches COnClick and its Lua event
        Lua("do COnClick.getInstance().eventID = 't_click' end");
        Vector3 stay = me.transform.position;
        Click(Ava(2).transform.position + Vector3.up);
        TestGame.Frames(1);
        Assert.Equal(2u, COnClick.getInstance().clickAvatarUid);
        Assert.Contains("t_click=2", ((LuaTable)Lua("T.events")).Select(p => p.value));
        // A click that hits an avatar reports that avatar and does not start a walk for myself.
        Assert.Equal(stay, me.transform.position);

        // avatar 3 goes back to the pool, and a new avatar takes that object
        GameObject three = Ava(3).gameObject;
        Lua("do AM:RemoveAvatar(3) end");
        TestGame.Frames(1);
        Assert.False(CAvatarManager.getInstance().IsHaveCAvatar(3));
        Assert.False(three.activeSelf);
        // The removed avatar's object is deactivated and becomes the only pooled ava_t_hero
        // object.
        Assert.Equal(1, CLoader.CPoolManager.GetInstance().CountGameObject("ava_t_hero"));
        Lua("do AM:CreateAvatar(T.data(4, 8.5, 8.5)) end");
        TestGame.RunUntil(() => Lua("T.loaded[4]") != null);
        // Avatar 4 reuses that same pooled object and is placed at its own position, again on top
        // of the ground.
        Assert.Same(three, Ava(4).gameObject);
        Assert.Equal(new Vector3(8.5f, 0.5f, 8.5f), three.transform.position);
    }

    [Fact]
    public void AStarGoesAroundWallsWithoutCuttingCornersAndGivesNullWhenWalledIn()
    {
        TestGame.Isolated(typeof(AvatarTests), nameof(AStar));
    }

    private static void AStar()
    {
        CAStar.CAPathGrid grid = CAStar.CAPathGrid.GetInstance();
        CAPathFindPath finder = CAPathFindPath.getInstance();
        // A row containing the cell "x" is rejected, so InitGrid returns false.
        Assert.False(grid.InitGrid(Encoding.UTF8.GetBytes("header\n{1,x,1},\n}\n")));
        Assert.True(grid.InitGrid(MapText(Rows)));
        // Rows index x and columns index z: row 5 is "##########..", so cell (5, 9) is blocked and
        // (5, 10) is the first free cell past the end of the wall.
        Assert.True(grid.GetItem(5, 9).isWall && !grid.GetItem(5, 10).isWall && !grid.GetItem(9, 5).isWall);
        // An inner cell has eight neighbours, which means diagonal steps are counted.
        Assert.Equal(8, grid.GetNeibourhood(grid.GetItem(3, 3)).Count);

        // around the wall: the start, then only the cells where the direction turns, then the goal
        Vector3 from = new Vector3(2.5f, 0, 2.5f), to = new Vector3(10.2f, 0, 6.7f);
        // A straight line would be about 8.8 long (7.7 in x, 4.2 in z), but it crosses the wall,
        // so the path must go round its open end at z 10, which gives the 14 to 16.5 range checked
        // below.
        var path = finder.FindingPath(from, to);
        Assert.Equal(from, path[0]);
        Assert.Equal(to, path[path.Count - 1]);
        float length = 0;
        for (int i = 1; i < path.Count; i++)
        {
            length += Vector3.Distance(path[i - 1], path[i]);
            // Each segment is sampled every 2 percent, so no segment may cross a blocked cell, not
            // even at a corner.
            for (float t = 0; t <= 1; t += 0.02f)
            {
                Assert.False(grid.GetItem(Vector3.Lerp(path[i - 1], path[i], t)).isWall);
            }
            // Every inner point must change direction; a point that kept the direction would be
            // redundant.
            if (i > 1 && i < path.Count - 1)
            {
                Assert.NotEqual((path[i] - path[i - 1]).normalized, (path[i + 1] - path[i]).normalized);
            }
        }
        Assert.InRange(length, 14f, 16.5f);

        // walled in, on a wall, off the map: no path; a blocked start cell (someone standing there) is left
        Assert.Null(finder.FindingPath(from, new Vector3(9.5f, 0, 2.5f)));
        // (5.5, 0.5) lies on the wall and (12.5, 0.5) is past the 12-row map, so neither has a
        // path.
        Assert.Null(finder.FindingPath(from, new Vector3(5.5f, 0, 0.5f)));
        Assert.Null(finder.FindingPath(from, new Vector3(12.5f, 0, 0.5f)));
        // When the goal is in the start cell, the path is just the start and the goal.
        Assert.Equal(new[] { from, from + Vector3.forward * 0.2f }, finder.FindingPath(from, from + Vector3.forward * 0.2f));
        grid.ChangeItemWall(2, 2, true);
        // Marking the start cell as blocked does not stop the search from leaving it.
        Assert.NotNull(finder.FindingPath(from, new Vector3(3.5f, 0, 3.5f)));

        // a diagonal step never passes a blocked side cell; a dynamic block lifts but a static wall stays
        Assert.True(grid.InitGrid(MapText("...", "#..", "...")));
        Assert.Equal(new[] { new Vector3(0.5f, 0, 0.5f), new Vector3(0.5f, 0, 1.5f), new Vector3(1.5f, 0, 1.5f) },
            finder.FindingPath(new Vector3(0.5f, 0, 0.5f), new Vector3(1.5f, 0, 1.5f)));
        grid.ChangeItemWall(0, 1, true);
        // With (0, 1) also blocked, both side cells of the diagonal are closed and no path exists.
        Assert.Null(finder.FindingPath(new Vector3(0.5f, 0, 0.5f), new Vector3(1.5f, 0, 1.5f)));
        grid.ChangeItemWall(0, 1, false);
        grid.ChangeItemWall(1, 0, false);
        // Clearing a cell lifts only a dynamic block; (1, 0) came from the map and stays blocked.
        Assert.True(grid.GetItem(1, 0).isWall && !grid.GetItem(0, 1).isWall);

        // GetNearbyGrid: a free goal stays, a blocked one moves to the nearest free cell centre, none gives "from"
        Assert.Equal(new Vector3(2.2f, 0, 2.7f), grid.GetNearbyGrid(Vector3.zero, new Vector3(2.2f, 0, 2.7f), 1));
        // (1.2, 0.1) is in the blocked cell (1, 0). The nearest free centre is (0.5, 0.5), about
        // 0.81 away, compared with 1.36 for (2.5, 0.5) and 1.43 for (1.5, 1.5).
        Assert.Equal(new Vector3(0.5f, 0, 0.5f), grid.GetNearbyGrid(Vector3.one, new Vector3(1.2f, 0, 0.1f), 1));
        Assert.True(grid.InitGrid(MapText("#")));
        // A one-cell map whose only cell is blocked has no free cell, so the first argument comes
        // back unchanged.
        Assert.Equal(Vector3.one, grid.GetNearbyGrid(Vector3.one, new Vector3(0.5f, 0, 0.5f), 2));
    }

    [Fact]
    public void RandomYawTurnsOnlyAboutYAndHorizontalYawTakesTheTargetsSide()
    {
        Vector3 r = CMathX.RandomEularY();
        Assert.True(r.x == 0 && r.z == 0);
        // The yaw is read to three decimals: a target along +x gives 90 degrees and one along -x
        // gives -90.
        Assert.Equal(90f, CMathX.EularOfHorizontal(Vector3.zero, Vector3.right).y, 3);
        Assert.Equal(-90f, CMathX.EularOfHorizontal(Vector3.zero, Vector3.left).y, 3);
    }

    [Fact]
    public void HeldGroundPressAndJoystickHoldBackTheArrivalOfMyself()
    {
        TestGame.Isolated(typeof(AvatarTests), nameof(HeldInput));
    }

    private static void HeldInput()
    {
        World();
        CAvatar me = Ava(1);
        Lua("T.arrive(AM:GetMyself(), 'press')");
        // a press on the ground beyond the wall: myself walks an A* path there (re-planned as the followed camera
        // moves the pointed ground), and waits at the end while the press is held
        Click(new Vector3(7.5f, 0.5f, 3.5f), false);
        Assert.True(COnClick.getInstance().HasNextTarget());
        Assert.Equal("run", me.animationMotion.CurrentAnimation.name);
        // The goal (7.5, 3.5) is behind the wall, so the first waypoint is (4.5, 0.5, 10.5), just
        // before the wall's open end.
        Assert.Equal(new Vector3(4.5f, 0.5f, 10.5f), me.moveMotion.movePath[0]);
        TestGame.RunUntil(() => Vector3.Distance(me.transform.position, me.moveMotion.endPoint) < 0.1f);
        TestGame.Frames(3);
        // Myself has reached the end point, but while the press is held the arrival callback has
        // not run.
        Assert.Null(Lua("T.arrived.press"));
        Input.Simulate(new InputState());
        TestGame.Frames(2);
        // Releasing every button lets the arrival callback run within two frames.
        Assert.Equal("press", Lua("T.arrived.press"));

        // the joystick pulled down runs myself along the camera's back (-z) until it is let go
        Vector3 start = me.transform.position;
        // The joystick is driven by sending it the OnPress and OnDrag messages directly; a drag of
        // (0, -40) points down on the screen.
        GameObject stick = new GameObject("t_joy", typeof(CJoySystem));
        Lua("T.arrive(AM:GetMyself(), 'joy')");
        stick.SendMessage("OnPress", true);
        stick.SendMessage("OnDrag", new Vector2(0, -40));
        TestGame.Frames(10);
        // Myself must have moved more than one unit along -z with x unchanged.
        Assert.True(me.transform.position.z < start.z - 1f && Mathf.Abs(me.transform.position.x - start.x) < 0.01f);
        Assert.Null(Lua("T.arrived.joy"));
        stick.SendMessage("OnPress", false);
        // Letting go of the joystick ends the move, and the arrival callback follows.
        TestGame.RunUntil(() => Lua("T.arrived.joy") != null);
    }

    [Fact]
    public void ChargeAndPushWaitTheirReadyTimeLandOnTheFloorAndCallBack()
    {
        TestGame.Isolated(typeof(AvatarTests), nameof(ChargeAndPush));
    }

    private static void ChargeAndPush()
    {
        World();
        CAvatar three = Ava(3);
        Lua(@"do
            local a = AM:GetCAvatar(3)
            T.arrive(a, 'charge')
            a.moveMotion:Charge({x = 3.5, y = 9, z = 8.5}, 20, 0.1)
            a.moveMotion:setMotionRun({x = 0.5, y = 0.5, z = 0.5}, 0, false)
        end");
        TestGame.Frames(3);
        // During the charge's ready time neither the charge nor the run ordered after it has moved
        // the avatar; a yaw of 0 means it already faces the +z target.
        Assert.Equal(new Vector3(3.5f, 0.5f, 3.5f), three.transform.position);
        Assert.InRange(three.transform.eulerAngles.y, -0.01f, 0.01f);
        TestGame.RunUntil(() => Lua("T.arrived.charge") != null);
        // The charge target had y 9, but the avatar lands at the ground's height of 0.5, and the
        // later run to (0.5, 0.5, 0.5) never took over.
        Assert.Equal(new Vector3(3.5f, 0.5f, 8.5f), three.transform.position);

        Lua(@"do
            local a = AM:GetCAvatar(3)
            T.arrive(a, 'push')
            a.moveMotion:BePushed({x = 3.5, y = 0, z = 6.5}, 10, 0)
        end");
        TestGame.RunUntil(() => Lua("T.arrived.push") != null);
        Assert.Equal(new Vector3(3.5f, 0.5f, 6.5f), three.transform.position);
        // The push moves the avatar back along -z while its facing stays at yaw 0.
        Assert.InRange(three.transform.eulerAngles.y, -0.01f, 0.01f);
        Lua("do local m = AM:GetCAvatar(3).moveMotion; m:setMotionRun({x = 3.5, y = 0.5, z = 1.5}, 0, false); m:setStay() end");
        TestGame.Frames(5);
        // setStay right after setMotionRun leaves the avatar where it stands.
        Assert.Equal(new Vector3(3.5f, 0.5f, 6.5f), three.transform.position);

        // a run ordered while a path still has points goes to its own target; paused, it stops on its waypoint
        Lua(@"do
            local a = AM:GetCAvatar(3)
            T.arrive(a, 'run')
            a.moveMotion:setMovePath({{x = 3.5, y = 0.5, z = 8.5}, {x = 1.5, y = 0.5, z = 8.5}}, 0, 4)
            a.moveMotion:setMotionRun({x = 6.5, y = 0.5, z = 6.5}, 0, false)
        end");
        TestGame.RunUntil(() => Lua("T.arrived.run") != null);
        // A run ordered while the path still has points goes to the run's own target, not to the
        // path's waypoints.
        Assert.True(Vector3.Distance(three.transform.position, new Vector3(6.5f, 0.5f, 6.5f)) < 0.2f);
        Lua("do local m = AM:GetCAvatar(3).moveMotion; m.moveSpeed = 10; m:setMotionRun({x = 6.5, y = 0.5, z = 7.875}, 0, false); m:setPause(true) end");
        TestGame.Frames(20);
        // At speed 10 the remaining 1.375 units take well under 20 frames, and the avatar ends
        // within 0.1 of that target even though setPause(true) came right after the order.
        Assert.True(Vector3.Distance(three.transform.position, new Vector3(6.5f, 0.5f, 7.875f)) < 0.1f);
    }

    [Fact]
    public void WallLayerAvatarsBlockTheirCellsOnlyWhileThere()
    {
        TestGame.Isolated(typeof(AvatarTests), nameof(DynamicWalls));
    }

    private static void DynamicWalls()
    {
        World();
        // a wall object (type 8) on avatar 3's cell puts it on layer Wall, which blocks that cell for A*
        Lua("do AM:CreateAvatar(T.data(5, 3.5, 3.5, 8)) end");
        CAStar.NodeItem cell = CAPathGrid.getInstance().getItem(new Vector3(3.5f, 0, 3.5f));
        TestGame.RunUntil(() => Ava(3).gameObject.layer == LayerMask.NameToLayer("Wall") && cell.isWall);
        // The blocked cell records avatar 3's uid; the neighbouring cell (3, 6) stays free.
        Assert.Equal(3u, cell.uid);
        Assert.Null(Lua("CAPathFindPath.getInstance():FindingPath({x = 2.5, y = 0, z = 2.5}, {x = 3.5, y = 0, z = 3.5})"));
        Assert.False(CAPathGrid.getInstance().getItem(3, 6).isWall);

        // moved off the wall object it goes back to its own layer and the cell is free again
        Lua("do AM:GetCAvatar(3).moveMotion:Charge({x = 3.5, y = 0, z = 6.5}, 50, 0) end");
        TestGame.RunUntil(() => Ava(3).gameObject.layer == LayerMask.NameToLayer("Avatar") && !cell.isWall);
        // Leaving the cell clears both the block and its uid.
        Assert.Equal(0u, cell.uid);
        Assert.False(CAPathGrid.getInstance().getItem(3, 6).isWall);
        Assert.NotNull(Lua("CAPathFindPath.getInstance():FindingPath({x = 2.5, y = 0, z = 2.5}, {x = 3.5, y = 0, z = 3.5})"));

        // outside the window around myself, which alone is cleared each frame, a wall-layer avatar leaves no block
        CAPathGrid.getInstance().UPDATE_RANGE = 0;
        Lua("do AM:GetCAvatar(3).moveMotion:Charge({x = 3.5, y = 0, z = 3.5}, 50, 0) end");
        TestGame.RunUntil(() => Ava(3).gameObject.layer == LayerMask.NameToLayer("Wall"));
        TestGame.Frames(2);
        Lua("do AM:GetCAvatar(3).moveMotion:Charge({x = 3.5, y = 0, z = 6.5}, 50, 0) end");
        TestGame.RunUntil(() => Ava(3).gameObject.layer == LayerMask.NameToLayer("Avatar"));
        TestGame.Frames(2);
        Assert.False(cell.isWall);
    }

    [Fact]
    public void CameraSettingsVisibilityByDistanceAndClearsToThePool()
    {
        TestGame.Isolated(typeof(AvatarTests), nameof(CameraAndVisibility));
    }

    private static void CameraAndVisibility()
    {
        World();
        Lua(@"do
            local c = CamCtrl.getInstance()
            c:SetDistanceAvatar(9); c:SetVisibleRange(40); c:SetFieldOfView(50); c:SetClppingFar(90)
            AM:GetCAvatar(3).moveMotion:setMotionRun({x = 6.5, y = 0.5, z = 3.5}, 0, false)
            AM:CreateStaticAvatar(6)
            AM:CreateAvatar(T.data(6, 10.5, 10.5))
        end");
        TestGame.Frames(30);
        Camera cam = Camera.main;
        // The camera settings show up in the cull distances of layers 12, 13 and 14.
        Assert.Equal(new[] { 38f, 45f, 40f }, cam.layerCullDistances.Skip(12).Take(3));
        Assert.True(cam.fieldOfView == 50 && cam.farClipPlane == 90);
        // within 4 cells of myself an avatar shows (its title on avatarUI), farther it hides, unless it is static
        Assert.Equal(LayerMask.NameToLayer("Avatar"), Ava(3).gameObject.layer);
        Assert.Equal(12, Ava(3).transform.Find("t_title").gameObject.layer);
        // Avatar 3 ran to 4 cells from myself in x and stays visible. Avatar 2 is 5 cells away in
        // z and is moved to AvatarHide, and its title goes to layer 15. Avatar 6 is farther still
        // but static, so it stays on Avatar.
        Assert.Equal(LayerMask.NameToLayer("AvatarHide"), Ava(2).gameObject.layer);
        Assert.Equal(15, Ava(2).transform.Find("t_title").gameObject.layer);
        Assert.Equal(LayerMask.NameToLayer("Avatar"), Ava(6).gameObject.layer);
        // The title copies the camera's rotation, the shadow points along world +z, and avatar 3
        // keeps the +x yaw of its last run.
        Assert.Equal(cam.transform.eulerAngles, Ava(3).transform.Find("t_title").eulerAngles);
        Assert.InRange(Ava(3).transform.eulerAngles.y, 89f, 91f);
        Assert.Equal(Vector3.forward, Ava(3).transform.Find("t_shadow").forward);

        // a UI model camera orbits its target at its distance, facing it
        UICamCtrl ui = new GameObject("t_uicam").AddComponent<UICamCtrl>();
        ui.targetTransform = Ava(3).transform;
        TestGame.Frames(1);
        Vector3 look = ui.targetTransform.position - ui.transform.position;
        // The UI camera sits 8 units from its target and faces it within half a degree after one
        // frame.
        Assert.InRange(look.magnitude, 7.99f, 8.01f);
        Assert.InRange(Vector3.Angle(ui.transform.forward, look), 0f, 0.5f);

        // not following: no cull limits, the camera stays; the clears return avatars to the pool, ClearAvatars keeps myself
        Lua("do CamCtrl.getInstance().IsFollow = false end");
        Vector3 stay = cam.transform.position;
        Ava(1).transform.position += Vector3.forward;
        TestGame.Frames(1);
        Assert.Equal(stay, cam.transform.position);
        // Without following, the camera ignores myself's move and every layer cull distance is 0.
        Assert.All(cam.layerCullDistances, d => Assert.Equal(0f, d));
        Lua("do AM:ClearStaticAvatar() end");
        Assert.False(CAvatarManager.getInstance().IsHaveCAvatar(6));
        // ClearStaticAvatar removes avatar 6 at once; its object becomes the one pooled ava_t_hero
        // object.
        Assert.Equal(1, CLoader.CPoolManager.GetInstance().CountGameObject("ava_t_hero"));
        Lua("do AM:ClearAvatars() end");
        TestGame.Frames(1);
        Assert.Equal(new uint[] { 1 }, CAvatarManager.getInstance().m_dicAvatar.Keys);
        // ClearAvatars keeps only myself, and after a frame avatars 2 and 3 join the pool, making
        // 3.
        Assert.Equal(3, CLoader.CPoolManager.GetInstance().CountGameObject("ava_t_hero"));
        Lua("do AM:ClearAllAvatarsImmediate() end");
        Assert.Null(CAvatarManager.getInstance().GetMyself());
        // ClearAllAvatarsImmediate also removes myself without waiting for a frame, which brings
        // the pool to 4.
        Assert.Equal(4, CLoader.CPoolManager.GetInstance().CountGameObject("ava_t_hero"));
    }

    [Fact]
    public void ClipsLoopWithTheirEventsAndCountLoopTimesBeforeTheEndCallback()
    {
        TestGame.Isolated(typeof(AvatarTests), nameof(ClipRules));
    }

    private static void ClipRules()
    {
        World();
        TestGame.RunLua("t_clip_rules", @"
local am = AM:GetCAvatar(3).animationMotion
am:getAnimation('idle'):addClipEvent('step', 't_step', 0.5, '')
am:play('idle')
am:play('no_such_clip')
return true");
        TestGame.Frames(70);
        // The event at ratio 0.5 of the 1 s idle fires once per loop, twice in 70 frames, and
        // playing an unknown clip leaves idle running.
        Assert.Equal(new object[] { "t_step=3", "t_step=3" }, ((LuaTable)Lua("T.events")).Select(p => p.value).ToArray());
        Assert.Equal("idle", Ava(3).animationMotion.CurrentAnimation.name);
        Assert.True(Ava(3).animation.IsPlaying("idle"));

        TestGame.RunLua("t_clip_loops", @"
local am = AM:GetCAvatar(3).animationMotion
am:getAnimation('npc_attack').loopTime = 2
am:play('npc_attack', function(uid) T.twice = uid end)
return true");
        TestGame.Frames(14);
        Assert.Null(Lua("T.twice"));
        // With loopTime 2, the 0.3 s clip runs twice, 0.6 s in all; the end callback waits for
        // both loops, and idle is off meanwhile.
        Assert.False(Ava(3).animation.IsPlaying("idle"));
        TestGame.Frames(16);
        Assert.Equal(3L, Lua("T.twice"));

        // an event's trigger is a ratio of its clip: 0.8 of the 0.5 s run is 0.4 s in
        Lua("do local am = AM:GetCAvatar(3).animationMotion; am:getAnimation('run'):addClipEvent('r', 't_run', 0.8, ''); am:play('run') end");
        // 12 frames is 0.4 s at 1/30 s per frame, the ratio-0.8 point of the run clip, so the
        // event comes only in the frames after.
        TestGame.Frames(12);
        Assert.DoesNotContain("t_run=3", ((LuaTable)Lua("T.events")).Select(p => p.value));
        TestGame.Frames(6);
        Assert.Contains("t_run=3", ((LuaTable)Lua("T.events")).Select(p => p.value));

        // indexed again, every clip still plays; a paused clip keeps its time and goes on from there
        CAnimationMotion motion = Ava(3).animationMotion;
        motion.play("idle");
        // Calling onAwake indexes the clips again while idle plays, and play("run") must still
        // work afterwards.
        motion.onAwake();
        motion.play("run");
        Assert.Equal("run", motion.CurrentAnimation.name);
        TestGame.Frames(5);
        motion.pauseAnimation();
        float t = Ava(3).animation["run"].time;
        TestGame.Frames(3);
        motion.continueAnimation();
        // While paused, the run clip's time does not move across three frames, and
        // continueAnimation resumes it from that time.
        Assert.True(t > 0 && Ava(3).animation.IsPlaying("run") && Ava(3).animation["run"].time == t);

        // a later event with the same id but other params is added, even after a params match under another id
        UnitAnimation unit = motion.getAnimation("npc_attack");
        unit.addClipEvent("a", "t_a", 0.9f, "x");
        unit.addClipEvent("b", "t_b", 0.9f, "");
        unit.addClipEvent("c", "t_b", 0.9f, "x");
        // Event "c" shares its params with "a" and its id with "b"; "b" must still be found
        // afterwards.
        Assert.NotNull(unit.getClipEvent("b"));
    }

    [Fact]
    public void PartsMergeIntoTheSkinnedMeshAndTheLookChanges()
    {
        TestGame.Isolated(typeof(AvatarTests), nameof(PartsAndLook));
    }

    private static void PartsAndLook()
    {
        World();
        TestGame.RunLua("t_parts", @"
local me = AM:GetMyself()
me:InitElementUpdate()
me.avatarElementUpdate.callback = function(uid) T.merged = uid end
local e = CAvatarElementData()
e.avatarID = 1
e:SetData('body', 'b01', 'body')
AM:SetElementData(e)
return true");
        TestGame.RunUntil(() => Lua("T.merged") != null);
        CAvatar me = Ava(1);
        SkinnedMeshRenderer smr = me.GetComponent<SkinnedMeshRenderer>();
        Assert.Equal(3, smr.sharedMesh.vertices.Length);
        // The part's content names the head bone, so the merged skinned mesh has that bone as its
        // only bone and the part's three vertices.
        Assert.Equal(new[] { me.transform.Find("Bip001 Head") }, smr.bones);
        // The part's SQ/PlayerShader material is shown with SQ/PlayerShaderOccTrans.
        Assert.Equal("SQ/PlayerShaderOccTrans", smr.sharedMaterials[0].shader.name);

        LuaTable look = (LuaTable)TestGame.RunLua("t_look", @"
local me = AM:GetMyself()
me:ChangeColor({r = 1, g = 0, b = 0, a = 1}, 'SQ/PlayerShaderOccTrans')
me:ChangeBrightness(0.4, 'SQ/PlayerShaderOccTrans')
me:SetDie(true)
me.avatarCapsule.height = 3
me:UpdataCapsuleController()
return { me:GetBrightness('SQ/PlayerShaderOccTrans'), me:GetBrightness('other'), me:GetBoundHeight() }");
        // Brightness is 0.4 for the shader it was set on and 1 for any other shader name; the
        // bound height is 2 after the capsule height was set to 3.
        Assert.Equal(new object[] { 0.4, 1.0, 2.0 }, look.Select(p => (object)System.Math.Round(System.Convert.ToDouble(p.value), 3)).ToArray());
        Assert.Equal(Color.red, smr.sharedMaterials[0].GetColor("_Color"));
        Assert.True(me.animationMotion.isDie);
        // UpdataCapsuleController copies the capsule height of 3 into the CharacterController.
        Assert.Equal(3f, me.GetComponent<CharacterController>().height);
        Assert.Equal("Bip001 Head", me.headTransform.name);
        Assert.Same(me.transform, me.hookTransform);

        // a part that fails to load is reported by its name
        Lua("do local e = CAvatarElementData(); e.avatarID = 1; e:SetData('hair', 'h09', 'hair'); AM:SetElementData(e) end");
        // The failing part's asset name is built as part_ followed by its type and id.
        TestGame.RunUntil(() => TestGame.Logged("part_hair_h09 is not CAvaPartData null"));
    }

    [Fact]
    public void ModelViewerLoadsPlaysAndClearsItsModel()
    {
        TestGame.Isolated(typeof(AvatarTests), nameof(ModelViewer));
    }

    private static void ModelViewer()
    {
        World();
        CAvatarModel model = new GameObject("t_view").AddComponent<CAvatarModel>();
        TestGame.RunLua("t_model", @"
function T_model(m)
    m.callback = function(v) T.model = v end
    m.aniName = 'attack'
    m:SetSize(2)
    m.assetName = 'ava_t_hero'
end
return true");
        // Assigning assetName last in T_model is what loads the model, after the callback, clip
        // tag and size are already set.
        CLuaManager.getInstance().m_LuaState.getFunction("T_model").call(model);
        TestGame.RunUntil(() => Lua("T.model") != null);
        Assert.Same(model, Lua("T.model"));
        CAvatar shown = model.getCavatar();
        Assert.Same(model.transform, shown.transform.parent);
        Assert.Equal(12, shown.transform.Find("Bip001 Head").gameObject.layer);
        Assert.Equal(Vector3.one * 2, shown.transform.localScale);
        // The model is parented under the viewer and scaled by SetSize, its head bone is on layer
        // 12, and the tag "attack" plays npc_attack. It is never registered in the avatar manager.
        Assert.Equal("npc_attack", shown.animationMotion.CurrentAnimation.name);
        Assert.False(CAvatarManager.getInstance().IsHaveCAvatar(0));
        Lua("do local m = T.model; m:ResetSize(); m:Play('idle', function() T.modelIdle = true end) end");
        Assert.Equal(Vector3.one, shown.transform.localScale);
        TestGame.RunUntil(() => Lua("T.modelIdle") != null);
        Lua("do T.model:ClearModel() end");
        TestGame.Frames(1);
        // ClearModel destroys the shown avatar, and the viewer no longer returns it after one
        // frame.
        Assert.True(shown == null && model.getCavatar() == null);
    }
}
