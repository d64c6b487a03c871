using System.Collections.Generic;
using UnityEngine;
using CLoader;
using SLua;

/// <summary>
/// The effect pool: hands out FXControllers by asset name (a parked one, else a new instance loaded
/// from the bundle of that name), places and plays them from their EfxOrder, and takes them back
/// when they recycle. A plain singleton made on first getInstance().
/// </summary>
[CustomLuaClass]
public class CEfxManager
{
    private static CEfxManager m_instance;

    /// <summary>
    /// Skill effects (FXController.isSkill) now showing; FXController counts them down.
    /// </summary>
    public int curShowCount = 0;
    /// <summary>
    /// getEffect without isForce gives nothing while curShowCount is at this limit.
    /// </summary>
    public int maxShowCount = 30;

    // Parked effects by the asset name they were asked by, and that name for every effect handed out.
    private Dictionary<string, List<FXController>> m_pool = new Dictionary<string, List<FXController>>();
    private Dictionary<FXController, string> m_names = new Dictionary<FXController, string>();

    public static CEfxManager getInstance()
    {
        if (m_instance == null)
        {
            m_instance = new CEfxManager();
        }
        return m_instance;
    }

    /// <summary>
    /// An effect of that asset, inactive under parent, its order naming it; null when the show
    /// limit is reached (unless isForce) or the asset has no FXController.
    /// </summary>
    public FXController getEffect(string name, Transform parent, bool isForce)
    {
        if (string.IsNullOrEmpty(name))
        {
            return null;
        }
        if (!isForce && curShowCount >= maxShowCount)
        {
            return null;
        }

        FXController fx = TakeParked(name);
        if (fx == null)
        {
            fx = LoadEffect(name);
            if (fx == null)
            {
                return null;
            }
        }

        fx.fxTransform.SetParent(parent, false);
        EfxOrder order = fx.efxOrder;
        order.name = name;
        order.parent = parent;
        order.isForce = isForce;
        return fx;
    }

    /// <summary>
    /// Puts the effect under its order's parent and plays it; play() sets the order's pose and
    /// layer and activates the object.
    /// </summary>
    public void createAndPlay(FXController fx)
    {
        if (fx == null)
        {
            return;
        }
        EfxOrder order = fx.efxOrder;
        Transform t = fx.fxTransform;
        if (t.parent != order.parent)
        {
            t.SetParent(order.parent, false);
        }

        int shown = curShowCount;
        fx.play();
        // OnEnable counts a skill effect shown again after a disable; otherwise it is counted here.
        if (fx.isSkill && curShowCount == shown)
        {
            curShowCount++;
        }
    }

    /// <summary>
    /// Hands the move data to the effect's CEffectMove and starts the move: a line when data.path is
    /// 0, else the three-point curve.
    /// </summary>
    public void playEffectMove(FXController fx, EffectMoveData data)
    {
        if (fx == null || fx.m_efxMove == null)
        {
            DB.LogError("CEfxManager: no CEffectMove on effect " + (fx == null ? "null" : fx.name));
            return;
        }
        fx.m_efxMove.SetData(data);
        if (data.path == 0)
        {
            fx.m_efxMove.PlayLine();
        }
        else
        {
            fx.m_efxMove.PlayCurve();
        }
    }

    /// <summary>
    /// Takes back an effect that FXController.Recycle has reset. A stopped one (already parked under
    /// the pool's container) waits for the next getEffect of its name; one left running is let go.
    /// </summary>
    public void Recycle(FXController fx, bool isStop)
    {
        if (fx == null)
        {
            return;
        }
        string name;
        if (!m_names.TryGetValue(fx, out name))
        {
            name = fx.gameObject.name;
        }
        if (!isStop)
        {
            m_names.Remove(fx);
            return;
        }

        m_names[fx] = name;
        List<FXController> list;
        if (!m_pool.TryGetValue(name, out list))
        {
            list = new List<FXController>();
            m_pool.Add(name, list);
        }
        if (!list.Contains(fx))
        {
            list.Add(fx);
        }
    }

    /// <summary>
    /// Forgets a destroyed effect.
    /// </summary>
    public void DeletePool(FXController fx)
    {
        string name;
        if (ReferenceEquals(fx, null) || !m_names.TryGetValue(fx, out name))
        {
            return;
        }
        m_names.Remove(fx);
        List<FXController> list;
        if (m_pool.TryGetValue(name, out list))
        {
            list.Remove(fx);
        }
    }

    /// <summary>
    /// Loads instances of the effect until count of them are parked.
    /// </summary>
    public void preLoadEfx(string name, int count)
    {
        if (string.IsNullOrEmpty(name))
        {
            return;
        }
        for (int i = CountParked(name); i < count; i++)
        {
            FXController fx = LoadEffect(name);
            if (fx == null)
            {
                return;
            }
            CPoolManager.GetInstance().AddCacheGoContainer(fx.gameObject);
            Recycle(fx, true);
        }
    }

    private FXController TakeParked(string name)
    {
        List<FXController> list;
        if (!m_pool.TryGetValue(name, out list))
        {
            return null;
        }
        while (list.Count > 0)
        {
            FXController fx = list[list.Count - 1];
            list.RemoveAt(list.Count - 1);
            if (fx != null)
            {
                return fx;
            }
        }
        return null;
    }

    private int CountParked(string name)
    {
        List<FXController> list;
        if (!m_pool.TryGetValue(name, out list))
        {
            return 0;
        }
        list.RemoveAll(fx => fx == null);
        return list.Count;
    }

    // A new inactive instance from the bundle of that name.
    private FXController LoadEffect(string name)
    {
        GameObject go = CLoaderManager.GetInstance().LoadSync<GameObject>(name, true, false);
        if (go == null)
        {
            DB.LogError("CEfxManager: can not load effect " + name);
            return null;
        }
        FXController fx = go.GetComponent<FXController>();
        if (fx == null)
        {
            DB.LogError("CEfxManager: no FXController on " + name);
            Object.Destroy(go);
            return null;
        }
        m_names[fx] = name;
        return fx;
    }
}
