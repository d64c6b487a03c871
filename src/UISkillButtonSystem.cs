using UnityEngine;

/// <summary>
/// The skill wheel: its children are the skill buttons, shown or hidden by scripts. CSkillScroll
/// limits the wheel's turn by how many are shown.
/// </summary>
public class UISkillButtonSystem : MonoBehaviour
{
    /// <summary>Number of skill buttons shown (active children).</summary>
    public int listActiveCount()
    {
        int count = 0;
        for (int i = 0; i < transform.childCount; i++)
        {
            if (transform.GetChild(i).gameObject.activeSelf)
            {
                count++;
            }
        }
        return count;
    }
}
