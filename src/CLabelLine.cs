/*
 * Fills its own label with spaces inside NGUI's strikethrough tags, drawing a line sized to
 * targetLbl's text. The count is prefix + length × spaceRadio + subfix: 5 characters with ratio 2
 * and no padding give 10 spaces. The text is rebuilt only when the count changes or isResetNow is
 * set. Start disables the component if either label is missing.
 */
using UnityEngine;

class CLabelLine : MonoBehaviour 
{
    public UILabel targetLbl;
    public int spaceRadio = 2;
    public int prefix = 0;
    public int subfix = 0;
    public bool isResetNow = false;

    private UILabel mSelf;
    private float mLastLength = 0;

	// Use this for initialization
	void Start () 
    {
        mSelf = GetComponent<UILabel>();
        if (mSelf == null || targetLbl == null)
        {
            enabled = false;
        }
	}
	
	// Update is called once per frame
	void Update () 
    {
        float spaceCount = (prefix + targetLbl.text.Length * spaceRadio + subfix);
        if (isResetNow || mLastLength != spaceCount)
        {
            isResetNow = false;
            mLastLength = spaceCount;
            string strSpace = "[s]";
            for (int i = 0; i < spaceCount; i++)
            {
                strSpace += " ";
            }
            strSpace += "[-]";
            mSelf.text = strSpace;
        }
	}
}
