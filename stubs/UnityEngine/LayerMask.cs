// Stand-in for UnityEngine.LayerMask (engine not available here). The layer table is the
// project's layer settings: Unity's built-in layers plus the names the game code uses
// (the code treats 14 as the visible avatar layer).
using System.Collections.Generic;

namespace UnityEngine
{
    public struct LayerMask
    {
        private static readonly string[] s_names = new string[32];

        static LayerMask()
        {
            s_names[0] = "Default";
            s_names[1] = "TransparentFX";
            s_names[2] = "Ignore Raycast";
            s_names[4] = "Water";
            s_names[5] = "UI";
            s_names[8] = "Map";
            s_names[9] = "Wall";
            s_names[10] = "Back2d";
            s_names[11] = "Effect";
            s_names[12] = "avatarUI";
            s_names[14] = "Avatar";
            s_names[15] = "AvatarHide";
        }

        private int m_Mask;

        public int value
        {
            get { return m_Mask; }
            set { m_Mask = value; }
        }

        public static implicit operator int(LayerMask mask)
        {
            return mask.m_Mask;
        }

        public static implicit operator LayerMask(int intVal)
        {
            LayerMask m = new LayerMask();
            m.m_Mask = intVal;
            return m;
        }

        public static int NameToLayer(string layerName)
        {
            for (int i = 0; i < s_names.Length; i++)
            {
                if (s_names[i] == layerName)
                {
                    return i;
                }
            }
            return -1;
        }

    }
}
