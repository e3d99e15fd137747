/*
 * Scrolls scrollBarInnerT vertically within [-scrollBarCanMoveDistance, 0]. Init measures that
 * range as the background's height minus the bar's. Enable and MouseUp set nLastY to the pointer's
 * negated local y.
 */
using UnityEngine;

public class ScrollItem : MonoBehaviour {

    public Transform myT;
    public Transform scrollBarInnerT;


    ///////////////////////
    public float nUpperY;
    public float nLowerY;
    public float nCurrentY;
    public float nLastY;
    public float scrollBarCanMoveDistance;

    private float nDeltaY;
    private float lastDeltaY;
    private float acceleration;

    void Awake()
    {
        myT = transform;
        Init();
    }

    void Update() {
        // nLastY is copied from nCurrentY below, so a move happens only on the frame after nLastY
        // is set again.
        nDeltaY = nLastY - nCurrentY;
        if (nDeltaY > 0)
        {
            // The move is pulled toward zero by 0.01. From 0 toward 0.5, the bar moves 0.49 once,
            // and on the next frame the delta is 0 and it stays.
            nDeltaY -= acceleration;
            if (nDeltaY < 0) nDeltaY = 0;
        }
        else
        {
            nDeltaY += acceleration;
            if (nDeltaY > 0) nDeltaY = 0;
        }
        // The clamp keeps the bar inside the measured range.
        nCurrentY = Mathf.Clamp(nCurrentY + nDeltaY, nLowerY, nUpperY);
        nLastY = nCurrentY;
        scrollBarInnerT.localPosition = new Vector3(scrollBarInnerT.localPosition.x, nCurrentY, scrollBarInnerT.localPosition.z);
    }
    
    public void Enable(Transform t)
    {
        this.enabled = true;
        nLastY = -t.InverseTransformPoint(Util.main.wPos).y;
    }


    public void Disable() {
        this.enabled = false;
    }
    public void Init() {

        Bounds realBG = Util.GetMaxBounds(transform.parent.GetComponent<tk2dSlicedSprite>().gameObject);
        scrollBarCanMoveDistance = realBG.size.y - scrollBarInnerT.GetComponent<tk2dSlicedSprite>().localSize.y;
        acceleration = 0.01f;
        nCurrentY = 0;
        nUpperY = 0;
        nLowerY = -scrollBarCanMoveDistance;
    }

    public void MouseUp(Transform t){
        nLastY = -t.InverseTransformPoint(Util.main.wPos).y;
    }
}
