/*
 * Slides a UIPanel's clip offset downward from form.y at |to.y|/time units per second, and
 * deactivates the object once it reaches to.y. Enabling the object again restarts the slide from
 * form.
 */
using UnityEngine;

public class CTweenClipping : MonoBehaviour 
{
	public UIPanel uiPanel;
    public Vector2 form;
    public Vector2 to;
    public double time;

    public Vector2 changePos;
    // Use this for initialization
	void Start () 
	{
        changePos = form;
	}
	
	// Update is called once per frame
	void Update () 
	{
        if (time <= 0)
        {
            return;
        }

        // Only y moves. For example, to.y -100 with time 2 moves 50 units per second.
        changePos.y -= (float)(Mathf.Abs(to.y) / time * Time.deltaTime);
        uiPanel.clipOffset = changePos;
        if (changePos.y <= to.y)
        {
            gameObject.SetActive(false);
        }
	}

    void OnEnable()
    {
        Reset();
    }

    public void Reset()
    {
        changePos = form;
        uiPanel.clipOffset = form;
        gameObject.SetActive(true);
    }
}
