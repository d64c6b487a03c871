using UnityEngine;

// Callback shapes shared by the managers and handed in from Lua.

// No argument (GameData.Init, CHotfixManager.BeginHotfix, CEfxOnUISet).
public delegate void EVENT_VOID();

// One boxed argument: a uid, an entry count, an order's param.
public delegate void EVENT_ELEMENT(object param);

// A raycast hit on a listened layer; index is the 1-based button or touch (CRayCastManager).
public delegate void EVENT_ELEMENT_HIT(int index, RaycastHit hit);

// An asset load finished: its name, the loaded object (null on failure) and the caller's param.
public delegate void EVENT_ELEMENT_LOAD(string assetName, UnityEngine.Object obj, object param);

// A TimeManager schedule fired with the args it was given.
public delegate void ScheduleCallback(object param);
