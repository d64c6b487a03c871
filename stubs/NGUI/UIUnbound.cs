// Stand-in for the NGUI components the game names only in its Lua binder list (src/SLua/BindCustom.cs):
// UIGrid, UITable, UIWrapContent, UIPlayTween, UIToggledObjects, UIButtonActivate, UIInput and
// UISpriteAnimation (NGUI not available here). Plain types on NGUI's bases; the game calls no member.
using UnityEngine;

public class UIGrid : UIWidgetContainer
{
}

public class UITable : UIWidgetContainer
{
}

public class UIWrapContent : MonoBehaviour
{
}

public class UIPlayTween : MonoBehaviour
{
}

public class UIToggledObjects : MonoBehaviour
{
}

public class UIButtonActivate : MonoBehaviour
{
}

public class UIInput : MonoBehaviour
{
}

public class UISpriteAnimation : MonoBehaviour
{
}
