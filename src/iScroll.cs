using UnityEngine;

/// <summary>
/// Drag scroller: a finger (or mouse) drag moves the scroll content vertically. Content of a list
/// set up on it is clamped by the list; other content is kept between 0 and maxScrollY.
/// </summary>
public class iScroll : MonoBehaviour
{
    public Transform scrollContent_T;
    public float maxScrollY;
    public bool fingerDown;
    public bool fingerMoving;
    public bool fingerUp;
    public SwipeDetection swipeDetection;

    GameObject _list;
    Vector2 _lastFingerPos;
    bool _isDragging;

    /// <summary>Scrolls content for list: the content may travel its height minus the area's.</summary>
    public void Setup(GameObject list, GameObject content, float contentHeight, Rect scrollAreaRect)
    {
        _list = list;
        scrollContent_T = content.transform;
        maxScrollY = Mathf.Max(contentHeight - scrollAreaRect.height, 0);
    }

    /// <summary>Scrolls this object's content; a drag anywhere moves it, on fragment (a part of the scroll area) too.</summary>
    public void AddFragment(GameObject fragment)
    {
        if (scrollContent_T == null)
            scrollContent_T = transform;
    }

    public void OnFingerDown(Vector2 fingerPos)
    {
        _isDragging = true;
        _lastFingerPos = fingerPos;
        fingerDown = true;
    }

    public void OnFingerMove(Vector2 fingerPos)
    {
        if (!_isDragging)
            return;
        fingerMoving = true;
        Vector3 pos = scrollContent_T.localPosition;
        float y = pos.y + fingerPos.y - _lastFingerPos.y;
        if (_list == null)
            y = Mathf.Clamp(y, 0, maxScrollY);
        scrollContent_T.localPosition = new Vector3(pos.x, y, pos.z);
        _lastFingerPos = fingerPos;
    }

    public void OnFingerUp()
    {
        _isDragging = false;
        fingerUp = true;
    }

    /// <summary>The finger flags hold for one frame.</summary>
    public void Tick()
    {
        fingerDown = fingerMoving = fingerUp = false;
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
            OnFingerDown(Input.mousePosition);
        else if (Input.GetMouseButton(0))
            OnFingerMove(Input.mousePosition);
        else if (Input.GetMouseButtonUp(0))
            OnFingerUp();
    }

    void LateUpdate()
    {
        Tick();
    }

    /// <summary>Follows a swipe while it may still turn into a gesture.</summary>
    public class SwipeDetection
    {
        public bool isStillNeedChecking;

        public SwipeDetection OnFingerMove()
        {
            return this;
        }

        public void OnFingerUp()
        {
            isStillNeedChecking = false;
        }
    }
}
