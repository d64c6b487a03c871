/*
 * Drives the effect system end to end through fake asset bundles written as JSON into the
 * persistent asset folder. Bundles are loaded by CEfxManager, played, moved, scaled and recycled
 * into a pool. Events and callbacks are observed by replacing the Lua global HandleEvent, which
 * each test restores afterwards. Time is advanced with TestGame.Frames and TestGame.RunUntil, so
 * most assertions depend on how many frames have passed. Pooling shows in two ways: a finished
 * effect is parented under CacheGoContainer, and the next getEffect for the same name returns that
 * same instance.
 */
using System.IO;
using SLua;
using UnityEngine;
using Xunit;

public class EffectTests
{
    // A bundle in persistent assets/ holding one prefab under the bundle's name (JSON written with ' for ").
    internal static void WriteBundle(string name, string prefab, string more = "")
    {
        Directory.CreateDirectory(GlobalPath.PATH_ASSETBUNDLE);
        File.WriteAllText(GlobalPath.PATH_ASSETBUNDLE + name + ".asset", ("{'assets':{'" + name + "':{'prefab':" + prefab + "}" + more + "}}").Replace('\'', '"'));
    }

    /// <summary>
    /// A prefab for the sound bundle, whose clip has the same name as the bundle. playOnAwake is
    /// false, so the sound plays only when an effect part starts it.
    /// </summary>
    internal const string SOUND = "{'name':'wav_t_hit','components':[{'type':'AudioSource','fields':{'clip':{'name':'wav_t_hit'},'playOnAwake':false}},{'type':'SoundPlayer'}]}";

    [Fact]
    public void BundleEffectPlaysSoundSendsEventCallsBackAndReturnsToPool()
    {
        TestGame.Start();
        WriteBundle("wav_t_hit", SOUND);
        // The effect runs for 1 s. It has a sound part of 0.5 s, an event fired 0.2 s in with
        // param set p1, and a particle part.
        WriteBundle("efx_t_hit", @"{'name':'efx_t_hit','components':[{'type':'FXController'},{'type':'FXControllerData','fields':{'duration':1}}],
            'children':[{'name':'snd','components':[{'type':'Efx_SoundPlayer','fields':{'strName':'wav_t_hit','duration':0.5}}]},
                        {'name':'evt','components':[{'type':'Efx_EventCall','fields':{'m_strEventID':'efx_hit','m_strParamSet':'p1','delay':0.2}}]},
                        {'name':'ps','components':[{'type':'ParticleSystem'},{'type':'Efx_ParticlePlayer'}]}]}");
        // HandleEvent is swapped for a recorder and handed back as restore, so other tests keep
        // the real handler. The order's param hit1 is what the callback is expected to receive.
        LuaTable r = (LuaTable)TestGame.RunLua("t_efx_bundle", @"
            T_efx = {}
            local old = HandleEvent
            HandleEvent = function(id, p) table.insert(T_efx, id .. ':' .. tostring(p)) end
            local fx = CEfxManager.getInstance():getEffect('efx_t_hit', nil, false)
            fx.efxOrder.pos = {x=1, y=2, z=3}
            fx.efxOrder.param = 'hit1'
            fx.efxOrder.callback = function(p) T_efx.done = p end
            CEfxManager.getInstance():createAndPlay(fx)
            return {fx = fx, restore = function() HandleEvent = old end}");
        FXController fx = (FXController)r["fx"];
        Assert.True(fx.gameObject.activeInHierarchy);
        Assert.Equal(new Vector3(1, 2, 3), fx.transform.localPosition);
        // Ten frames give the sound and particle parts time to start.
        TestGame.Frames(10);
        Assert.True(CSoundsManager.getInstance().getSound("wav_t_hit").audioSource.isPlaying);
        Assert.True(fx.GetComponentInChildren<ParticleSystem>().isPlaying);
        // Once the effect deactivates, one more frame lets its callback run before the recorded
        // events are read.
        TestGame.RunUntil(() => !fx.gameObject.activeSelf, 3);
        TestGame.Frames(1);
        LuaTable ev = (LuaTable)TestGame.RunLua("t_efx_bundle_get", "return T_efx");
        ((LuaFunction)r["restore"]).call();
        Assert.Equal("efx_hit:p1", ev[1]);
        Assert.Equal("hit1", ev["done"]);
        Assert.Equal("CacheGoContainer", fx.transform.parent.name);
        // Finished effects go back to the pool, so asking again for the same name returns the same
        // instance.
        Assert.Same(fx, CEfxManager.getInstance().getEffect("efx_t_hit", null, false));
    }

    [Fact]
    public void MovingEffectFollowsAvatarAlongLineAndCurveAndChainsEffects()
    {
        // Move runs through TestGame.Isolated instead of inside the shared game.
        TestGame.Isolated(typeof(EffectTests), nameof(Move));
    }

    private static void Move()
    {
        TestGame.Start();
        WriteBundle("ava_m_t_me", "{'name':'ava_m_t_me'}");
        // The target avatar prefab has a "Bip001 Spine1" child raised to y 1.
        WriteBundle("ava_m_t_target", "{'name':'ava_m_t_target','children':[{'name':'Bip001 Spine1','components':[{'type':'Transform','fields':{'localPosition':{'y':1}}}]}]}");
        string plain = "{'name':'N','components':[{'type':'FXController'},{'type':'FXControllerData','fields':{'duration':5}}]}";
        WriteBundle("efx_t_trail", plain.Replace("N", "efx_t_trail"));
        WriteBundle("efx_t_boom", plain.Replace("N", "efx_t_boom"));
        // The flying effect chains two others: efx_t_trail 0.1 s after it starts, and efx_t_boom
        // when it ends.
        WriteBundle("efx_t_fly", plain.Replace("N", "efx_t_fly").Replace("'duration':5",
            "'duration':5,'listEffect':[{'triggeredType':'TimeTriggered','skillName':'efx_t_trail','time':0.1},{'triggeredType':'OverTriggered','skillName':'efx_t_boom'}]"));
        // ava_base is stubbed with an empty LoadAvatarFinished. The player avatar stands at the
        // origin, and the target with uid 7 stands at x 10.
        TestGame.RunLua("t_move_avatars", @"
            ava_base = {LoadAvatarFinished = function() end}
            local me = CAvatarData() me.uid = 1 me.assetPath = 'ava_m_t_me' me.posX = 0 me.posZ = 0
            CAvatarManager.getInstance():CreateMyself(me)
            local d = CAvatarData() d.uid = 7 d.assetPath = 'ava_m_t_target' d.posX = 10 d.posZ = 0 d.avaType = 2
            CAvatarManager.getInstance():CreateAvatar(d)");
        TestGame.RunUntil(() => CAvatarManager.getInstance().GetCAvatar(7) != null);
        CAvatar target = CAvatarManager.getInstance().GetCAvatar(7);
        // Lua plays the effect and hands it the move: path 0 a line, otherwise the curve.
        LuaFunction fly = (LuaFunction)TestGame.RunLua("t_move_fly", @"
            return function(holder, path, endPos)
                local m = CEfxManager.getInstance()
                local fx = m:getEffect('efx_t_fly', holder, true)
                m:createAndPlay(fx)
                local d = EffectMoveData()
                d.startPos = {x = 0, y = 1, z = 0}
                d.endPos = endPos
                d.speed = 20
                d.targetUid = 7
                d.path = path
                m:playEffectMove(fx, d)
                return fx
            end");
        FXController first = null;
        foreach (int path in new[] { 0, 1 })
        {
            // The line starts toward a stale point and turns to the avatar; the curve starts at it.
            Transform holder = new GameObject("holder").transform;
            FXController fx = (FXController)fly.call(holder, path, path == 0 ? new Vector3(10, 0, 5) : target.hookTransform.position);
            // On the second pass getEffect must hand back the instance pooled by the first pass.
            Assert.Same(first ?? fx, fx);
            first = fx;
            // The second play is the first effect back from the pool: its trail waits for its 0.1 s again.
            TestGame.Frames(1);
            // After one frame only the flying effect sits under the new holder; the trail has not
            // been spawned yet.
            Assert.Equal(1, holder.childCount);
            for (int k = 0; k < 4; k++)
            {
                // Each frame must carry the effect more than 0.2 farther from the start point
                // (0,1,0).
                float away = Vector3.Distance(fx.transform.position, new Vector3(0, 1, 0));
                TestGame.Frames(1);
                Assert.True(Vector3.Distance(fx.transform.position, new Vector3(0, 1, 0)) > away + 0.2f);
            }
            // The curve bows out to positive z. The line stays near z 0 because it turns toward
            // the avatar, not toward the stale endPos with z 5.
            Assert.True(path == 1 ? fx.transform.position.z > 0.5f : Mathf.Abs(fx.transform.position.z) < 0.5f);
            // Moves the target to z -4, then z -8 on the second pass, so the effect must follow
            // the avatar's new position.
            target.m_transform.position = new Vector3(10, 0, -4 * (path + 1));
            TestGame.RunUntil(() => !fx.gameObject.activeSelf, 5);
            Assert.Equal(2, holder.childCount);
            Assert.Equal("efx_t_trail", holder.GetChild(0).name);
            Assert.Equal("efx_t_boom", holder.GetChild(1).name);
            // The boom effect is spawned where the avatar's hook ends up, after the move.
            Assert.Equal(target.hookTransform.position, holder.GetChild(1).position);
            Assert.Equal("CacheGoContainer", fx.transform.parent.name);
        }
        // A curve waits its delay once; when the avatar moves it flies on at once.
        FXController late = CEfxManager.getInstance().getEffect("efx_t_fly", new GameObject("holder").transform, true);
        CEfxManager.getInstance().createAndPlay(late);
        // This curve has a 0.5 s delay. Twenty frames pass before the target moves, and the effect
        // must then fly on instead of waiting its delay again.
        CEfxManager.getInstance().playEffectMove(late, new EffectMoveData { startPos = new Vector3(0, 1, 0), endPos = target.hookTransform.position, speed = 20, targetUid = 7, path = 1, delay = 0.5f });
        TestGame.Frames(20);
        target.m_transform.position = new Vector3(10, 0, 4);
        TestGame.Frames(1);
        Vector3 at = late.transform.position;
        TestGame.Frames(3);
        Assert.True(Vector3.Distance(late.transform.position, at) > 1.5f);
        TestGame.RunUntil(() => !late.gameObject.activeSelf, 5);
        // efx_t_boom has no CEffectMove component, so playEffectMove only logs that message.
        CEfxManager.getInstance().playEffectMove(CEfxManager.getInstance().getEffect("efx_t_boom", null, true), new EffectMoveData());
        Assert.True(TestGame.Logged("no CEffectMove on effect efx_t_boom"));
    }

    [Fact]
    public void UiEffectLoadsIntoHolderAndSendsClickAndFinishEvents()
    {
        TestGame.Start();
        // A half-second effect with a renderer child, used to check the layer, render queue and
        // scale that CEfxOnUISet applies.
        WriteBundle("efx_t_ui", @"{'name':'efx_t_ui','components':[{'type':'FXController'},{'type':'FXControllerData','fields':{'duration':0.5}}],
            'children':[{'name':'quad','components':[{'type':'MeshRenderer','fields':{'sharedMaterial':{'name':'m'}}},{'type':'ParticleSystem'}]}]}");
        Camera cam = CCamera.getInstance().uiCamera;
        GameObject holder = new GameObject("ui_efx_holder");
        holder.layer = LayerMask.NameToLayer("Back2d");
        holder.AddComponent<BoxCollider>();
        // The holder is put 2 units in front of the UI camera, with a collider on layer Back2d, so
        // a click at the screen centre hits it.
        holder.transform.position = cam.transform.position + cam.transform.forward * 2;
        CEfxOnUISet ui = holder.AddComponent<CEfxOnUISet>();
        LuaTable r = (LuaTable)TestGame.RunLua("t_ui_efx", @"
            T_ui = {}
            local old = HandleEvent
            HandleEvent = function(id, p) table.insert(T_ui, id) end
            return {show = function(ui)
                ui.canClick = true ui.eventID = 'ui_efx_click' ui.finshEventID = 'ui_efx_done' ui.exfScale = 2
                ui.onLoadFinish = function() table.insert(T_ui, 'loaded') end
                ui.assetName = 'efx_t_ui'
            end, restore = function() HandleEvent = old return T_ui end}");
        ((LuaFunction)r["show"]).call(ui);
        TestGame.RunUntil(() => ui.efxObj != null);
        Assert.Equal(LayerMask.NameToLayer("avatarUI"), ui.efxObj.transform.GetChild(0).gameObject.layer);
        Assert.Equal(3500, ui.efxObj.GetComponentInChildren<Renderer>().sharedMaterial.renderQueue);
        // exfScale 2 gives a scale of 720 on each axis.
        Assert.Equal(new Vector3(720, 720, 720), ui.efxObj.transform.localScale);
        // A press followed by a release on the next frame, both at the screen centre, makes one
        // click on the holder's collider.
        Input.Simulate(new InputState { mousePosition = new Vector3(Screen.width / 2, Screen.height / 2), mouseButtons = { 0 } });
        TestGame.Frames(1);
        Input.Simulate(new InputState { mousePosition = new Vector3(Screen.width / 2, Screen.height / 2) });
        TestGame.RunUntil(() => !ui.efxObj.activeSelf, 3);
        TestGame.Frames(5);
        LuaTable ev = (LuaTable)((LuaFunction)r["restore"]).call();
        // Events must arrive in this order and only once: load callback, click, then finish. ev[4]
        // is checked to be empty.
        Assert.Equal(new object[] { "loaded", "ui_efx_click", "ui_efx_done" }, new object[] { ev[1], ev[2], ev[3] });
        Assert.Null(ev[4]);
        Object.Destroy(holder);
    }

    [Fact]
    public void ControllerPlaysStopsReplaysScalesLayersQueuesAndSwapsTextures()
    {
        TestGame.Start();
        Directory.CreateDirectory(GlobalPath.PATH_ASSETBUNDLE);
        // The texture bundle is written directly, because its asset is a texture, not a prefab.
        File.WriteAllText(GlobalPath.PATH_ASSETBUNDLE + "tu_t_a.asset", "{\"assets\":{\"tu_t_a\":{\"texture\":{}}}}");
        // The two lists pair up entry by entry, split on "|". _MainTex gets the texture tu_t_a,
        // and _Mask gets the empty name, so it is left null.
        WriteBundle("efx_t_ctl", @"{'name':'efx_t_ctl','components':[{'type':'FXController'},{'type':'FXControllerData','fields':{'duration':1,
                'mListMaterial':[{'asset':'mat'}],'mListProperty':['_MainTex|_Mask'],'mListTextureName':['tu_t_a|']}}],
            'children':[{'name':'ps','components':[{'type':'ParticleSystem'},{'type':'ParticleSystemRenderer','fields':{'sharedMaterial':{'asset':'mat'}}}]},
                        {'name':'skin','components':[{'type':'SkinnedMeshRenderer','fields':{'sharedMaterial':{'name':'s'}}},{'type':'Efx_RenderUVOffset'}]}]}",
            ",'mat':{'asset':{'type':'Material'}}");
        // preLoadEfx fills the pool with 2 instances. The effect counts as one shown effect. With
        // maxShowCount equal to the current count, a get with false returns nil while a get with
        // true still returns an effect. The limit is then raised back to 30. Scale and render
        // queue are applied from Lua.
        LuaTable r = (LuaTable)TestGame.RunLua("t_efx_ctl", @"
            T_ctl = {cb = 0}
            local m = CEfxManager.getInstance()
            m:preLoadEfx('efx_t_ctl', 2)
            local fx = m:getEffect('efx_t_ctl', nil, false)
            local base = m.curShowCount
            fx.isSkill = true
            fx.layer = 'avatarUI'
            fx:playByFn(function(p) T_ctl.cb = T_ctl.cb + 1 end)
            T_ctl.shown = m.curShowCount - base
            m.maxShowCount = m.curShowCount
            T_ctl.limited = m:getEffect('efx_t_ctl', nil, false) == nil and m:getEffect('efx_t_ctl', nil, true) ~= nil
            m.maxShowCount = 30
            fx:scaleParticlesEffect(2)
            fx:scaleParticlesEffect(3)
            fx:SetRenderQAfterNgui(3100)
            return {fx = fx, base = base}");
        FXController fx = (FXController)r["fx"];
        LuaTable t = (LuaTable)TestGame.RunLua("t_efx_ctl_get", "return T_ctl");
        Assert.Equal(1L, t["shown"]);
        Assert.Equal(true, t["limited"]);
        Transform ps = fx.transform.Find("ps");
        Assert.Equal(LayerMask.NameToLayer("avatarUI"), ps.gameObject.layer);
        // The asserted start size and speed are the values left after the second scale call, with
        // factor 3.
        Assert.Equal(3f, ps.GetComponent<ParticleSystem>().main.startSize.constant);
        Assert.Equal(15f, ps.GetComponent<ParticleSystem>().main.startSpeed.constant);
        Material mat = ps.GetComponent<Renderer>().sharedMaterial;
        Assert.Equal("tu_t_a", mat.GetTexture("_MainTex").name);
        Assert.True(mat.HasProperty("_Mask") && mat.GetTexture("_Mask") == null);
        // The render queue is not applied at once; it is checked again after two frames.
        Assert.NotEqual(3100, mat.renderQueue);
        TestGame.Frames(2);
        Assert.Equal(3100, ps.GetComponent<Renderer>().sharedMaterial.renderQueue);
        // The skin renderer gets the next queue, 3101. The asserted shared material keeps its old
        // queue, so the particle renderer now holds a different material.
        Assert.Equal(3101, fx.transform.Find("skin").GetComponent<Renderer>().sharedMaterial.renderQueue);
        Assert.NotEqual(3100, mat.renderQueue);

        // A plain stop deactivates the effect. rePlay after 50 frames must bring it back and run
        // it to the end again.
        fx.stop();
        Assert.False(fx.gameObject.activeSelf || fx.IsPlay);
        TestGame.Frames(50);
        fx.rePlay();
        Assert.True(fx.gameObject.activeSelf && fx.IsPlay);
        TestGame.RunUntil(() => !fx.gameObject.activeSelf, 3);
        TestGame.Frames(2);
        // The playByFn callback ran once, even though the effect was stopped and replayed. The
        // show count returns to its base.
        Assert.Equal(1L, t["cb"]);
        Assert.Equal(System.Convert.ToInt32(r["base"]), CEfxManager.getInstance().curShowCount);
        // Stopping only the controller (remove_parent false) or playing a loop keeps the effect shown and counted.
        fx = CEfxManager.getInstance().getEffect("efx_t_ctl", null, false);
        fx.isSkill = true;
        // With remove_parent false, stop leaves the object active and counted. Playing again, and
        // then playing as a loop, leaves it active with IsPlay false until Recycle drops the
        // count.
        fx.remove_parent = false;
        CEfxManager.getInstance().createAndPlay(fx);
        fx.stop();
        Assert.True(fx.gameObject.activeSelf && !fx.IsPlay);
        fx.play();
        fx.IsLoop = true;
        fx.play();
        Assert.True(fx.gameObject.activeSelf && !fx.IsPlay);
        Assert.Equal(System.Convert.ToInt32(r["base"]) + 1, CEfxManager.getInstance().curShowCount);
        fx.Recycle();
        Assert.Equal(System.Convert.ToInt32(r["base"]), CEfxManager.getInstance().curShowCount);
    }

    [Fact]
    public void PartsStartAfterTheirDelayBlendOverTheirDurationAndEnd()
    {
        TestGame.Start();
        // Every blend part on mesh lasts 1 s. The set part turns on set/a 0.3 s in, and the loop
        // part starts 0.2 s in and repeats every 0.5 s.
        WriteBundle("efx_t_parts", @"{'name':'efx_t_parts','components':[{'type':'FXController'},{'type':'FXControllerData','fields':{'duration':3}}],
            'children':[
              {'name':'anim','components':[{'type':'Animation','fields':{'m_Animation':{'name':'fly','m_length':5},'m_PlayAutomatically':false}},{'type':'Efx_Animation'}]},
              {'name':'mesh','components':[{'type':'MeshRenderer','fields':{'sharedMaterial':{'asset':'mat'}}},
                {'type':'Efx_RenderAlpha','fields':{'from':1,'to':0,'duration':1}},
                {'type':'Efx_RenderColor','fields':{'from':{'r':1,'g':1,'b':1},'to':{'r':0,'g':0,'b':0},'duration':1}},
                {'type':'Efx_TramsPosition','fields':{'to':{'x':2},'spaceWorld':false,'duration':1}},
                {'type':'Efx_TramsScale','fields':{'from':{'x':1,'y':1,'z':1},'to':{'x':3,'y':3,'z':3},'duration':1}},
                {'type':'Efx_TramsEular','fields':{'to':{'y':90},'spaceWorld':false,'duration':1}}]},
              {'name':'col','components':[{'type':'MeshRenderer','fields':{'sharedMaterial':{'name':'c'}}},
                {'type':'Efx_RenderColor','fields':{'m_render':[{'ref':'col','type':'MeshRenderer'}],'to':{'r':0,'g':0,'b':0},'duration':1}}]},
              {'name':'uv','components':[{'type':'MeshRenderer','fields':{'sharedMaterial':{'asset':'mat'}}},{'type':'Efx_RenderUVOffset','fields':{'to':{'x':1},'duration':1}}]},
              {'name':'fall','components':[{'type':'MeshRenderer','fields':{'sharedMaterial':{'name':'f'}}},
                {'type':'EfxAlpahFallOff','fields':{'alphaStart':1,'renderObject':[],'duration':5}}]},
              {'name':'set','components':[{'type':'Efx_SetActive','fields':{'agoSet':[{'go':{'ref':'set/a'},'deltaTime':0.3}],'duration':2}}],
                'children':[{'name':'a'}]},
              {'name':'loop','components':[{'type':'Efx_TramsScale','fields':{'to':{'x':1,'y':1,'z':1},'modeType':'Loop','duration':0.5,'delay':0.2}}]}]}",
            ",'mat':{'asset':{'type':'Material'}}");
        FXController fx = CEfxManager.getInstance().getEffect("efx_t_parts", null, true);
        Transform mesh = fx.transform.Find("mesh"), loop = fx.transform.Find("loop");
        Material mat = mesh.GetComponent<Renderer>().sharedMaterial;
        mat.SetColor("_TintColor", Color.white);
        CEfxManager.getInstance().createAndPlay(fx);
        // After five frames neither the 0.3 s activation nor the 0.2 s loop delay has passed yet.
        TestGame.Frames(5);
        Assert.False(fx.transform.Find("set/a").gameObject.activeSelf);
        Assert.Equal(Vector3.one, loop.localScale);
        TestGame.Frames(15);
        Assert.True(fx.transform.Find("anim").GetComponent<Animation>().IsPlaying("fly"));
        // The ranges fit values about halfway through each 1 s blend. Alpha goes 1 to 0 near 0.5,
        // position x goes 0 to 2 near 1, scale goes 1 to 3 near 2, and rotation goes 0 to 90 near
        // 45.
        Assert.InRange(mat.GetColor("_TintColor").a, 0.3f, 0.7f);
        Assert.InRange(mat.GetColor("_Color").r, 0.3f, 0.7f);
        // Renderers set in the data: the colour still blends.
        Assert.InRange(fx.transform.Find("col").GetComponent<Renderer>().sharedMaterial.GetColor("_Color").r, 0.3f, 0.7f);
        Assert.InRange(mat.mainTextureOffset.x, 0.3f, 0.7f);
        Assert.InRange(mesh.localPosition.x, 0.6f, 1.4f);
        Assert.InRange(mesh.localScale.x, 1.6f, 2.4f);
        Assert.InRange(mesh.localEulerAngles.y, 27f, 63f);
        Assert.InRange(fx.transform.Find("fall").GetComponent<Renderer>().sharedMaterial.GetFloat("_Falloff"), 0.3f, 0.7f);
        Assert.True(fx.transform.Find("set/a").gameObject.activeSelf);
        Assert.InRange(loop.localScale.x, 0.3f, 0.9f);
        // Thirty more frames must leave mesh and fall switched off, alpha at 0 and the UV offset
        // back at 0, while the loop part is still active and still scaling.
        TestGame.Frames(30);
        Assert.False(mesh.gameObject.activeSelf || fx.transform.Find("fall").gameObject.activeSelf);
        Assert.Equal(0f, mat.GetColor("_TintColor").a);
        Assert.Equal(0f, mat.mainTextureOffset.x);
        Assert.True(loop.gameObject.activeSelf && loop.localScale.x < 1f);
    }

    [Fact]
    public void ParticlesInAPanelGetItsClipRange()
    {
        TestGame.Start();
        // Clip centre y is 10 and height is 300, so the asserted edges are 10-150 = -140 and
        // 10+150 = 160. The panel loads inactive and is switched on only after being parented
        // under UI Root.
        WriteBundle("ui_t_clip", @"{'name':'ui_t_clip','active':false,'components':[{'type':'UIPanel','fields':{'mClipRange':{'y':10,'z':400,'w':300}}},{'type':'ParticleClip'},{'type':'ClipParticle'}],
            'children':[{'name':'ps','components':[{'type':'ParticleSystemRenderer','fields':{'sharedMaterial':{'shader':'Particles/Additive'}}}]},
                        {'name':'mesh','components':[{'type':'MeshRenderer','fields':{'sharedMaterial':{'shader':'Unlit/Texture'}}}]}]}");
        GameObject panel = CLoaderManager.GetInstance().LoadSync<GameObject>("ui_t_clip", true, false);
        panel.transform.SetParent(GameObject.Find("UI Root").transform, false);
        panel.SetActive(true);
        // After two frames the mesh material already has _MinY and _MaxY set.
        TestGame.Frames(2);
        Material mesh = panel.transform.Find("mesh").GetComponent<Renderer>().sharedMaterial;
        Assert.Equal(-140f, mesh.GetFloat("_MinY"), 3);
        Assert.Equal(160f, mesh.GetFloat("_MaxY"), 3);
        ((LuaFunction)TestGame.RunLua("t_clip", "return function(c, t) c:DoClip(t) end")).call(panel.GetComponent<ParticleClip>(), panel.transform);
        Material ps = panel.transform.Find("ps").GetComponent<Renderer>().sharedMaterial;
        // The particle material is switched to the _Clip variant of its shader, and its edges are
        // the mesh values divided by 360. The mesh keeps its shader.
        Assert.Equal("Particles/Additive_Clip", ps.shader.name);
        Assert.Equal(-140f / 360f, ps.GetFloat("_MinY"), 4);
        Assert.Equal(160f / 360f, ps.GetFloat("_MaxY"), 4);
        Assert.Equal("Unlit/Texture", panel.transform.Find("mesh").GetComponent<Renderer>().sharedMaterial.shader.name);
        Object.Destroy(panel);
    }
}
