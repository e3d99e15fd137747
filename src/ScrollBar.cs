/*
 * Drives a vertical scroll bar beside a scrolling canvas, with every static call going through one
 * stored instance. Setup compares the canvas height with the menu height; when the menu is taller,
 * it sizes the thumb in proportion, places it for the canvas's current y and fades the bar out.
 * MoveY then moves the thumb, fades the bar in and schedules a delayed fade out. Fades are iTween
 * value tweens named "alpha" that set the alpha of both sprites together, so starting one fade
 * stops the other.
 */
using UnityEngine;
using System;

public class ScrollBar : iMonoBehaviour
{
    #region public
    /// <summary>
    /// The track. Setup stretches it to the canvas height, and _FadeIn reads its alpha to decide
    /// whether a fade-in is needed.
    /// </summary>
    public tk2dSlicedSprite scrollBarBackground_9Sprite;
    /// <summary>
    /// The thumb. Setup sets its height, and Setup and each MoveY recompute its local y.
    /// </summary>
    public tk2dSlicedSprite scrollBarScroll_9Sprite;
    #endregion

    #region private
    /// <summary>
    /// Static calls go to this one instance, the last one woken; a call before it exists fails.
    /// </summary>
    private static ScrollBar _instance;
	/// <summary>
	/// Visible height of the scrolling canvas, read from its iCanvas in Setup.
	/// </summary>
	float _canvasHeight;
	/// <summary>
	/// Full height of the menu content, as passed to Setup.
	/// </summary>
	float _menuHeight;
	/// <summary>
	/// True only when the menu is taller than the canvas; MoveY does nothing while it is false.
	/// </summary>
	bool _isAvailable;
	/// <summary>
	/// Canvas height over menu height; a value of 1 or more means everything fits.
	/// </summary>
	float _ratio;
	/// <summary>
	/// Thumb height, in proportion to the visible part: a canvas of 400 and a menu of 1000 give
	/// 160.
	/// </summary>
	float _scrollBarScrollHeight;

    /// <summary>
    /// The last y given to MoveY, used to tell which way the menu is moving.
    /// </summary>
    private float lastPos;
    /// <summary>
    /// Set by _FadeIn and cleared by _FadeOut; the delayed check reads it to decide whether to fade
    /// out.
    /// </summary>
    private bool isSeen = false;
    #endregion

    protected override void Awake()
    {
        _instance = this;
    }

    #region contructor
    /// <summary>
    /// Setup ScrollBar for scrollMenu,
    /// 
    /// </summary>
    /// <param name="scrollMenuCanvas_GO"></param>
    /// <param name="menuHeight"></param>
    public static void Setup(GameObject scrollMenuCanvas_GO, float menuHeight)
    {
        // Forwards to the stored instance. Calling it again recomputes everything for a new canvas
        // or menu height.
        _instance._Setup(scrollMenuCanvas_GO, menuHeight);
    }
    #endregion

    #region private methods
    private void _Setup(GameObject scrollMenuCanvas_GO, float menuHeight)
    {
        _canvasHeight = scrollMenuCanvas_GO.GetComponent<iCanvas>().height;
        _menuHeight = menuHeight;
		// A canvas of 400 and a menu of 1000 give 0.4, so the bar is used. A menu of 300 gives
		// about 1.33, and the bar stays off. A menu height of 0 gives infinity, which also counts
		// as fitting.
		_ratio = _canvasHeight / _menuHeight;
        // The track always matches the canvas height, even when the bar stays off.
        scrollBarBackground_9Sprite.dimensions = new Vector2(scrollBarBackground_9Sprite.dimensions.x, _canvasHeight);

        // When the menu fits, nothing else changes, so the thumb keeps its earlier size, position
        // and alpha.
        if (_ratio >= 1)
            _isAvailable = false;
        else
        {
            _isAvailable = true;
            // Equals the ratio times the canvas height: 400 and 1000 give a thumb 160 tall.
            _scrollBarScrollHeight = ((_canvasHeight) / (_menuHeight)) * _canvasHeight;
			SetScrollHeight(_scrollBarScrollHeight);

            // Seeds lastPos with the canvas's current y, so the first MoveY compares against where
            // the canvas starts.
            lastPos = scrollMenuCanvas_GO.transform.localPosition.y;
            SetScrollPosition(lastPos);
            // The bar starts hidden and only shows while the menu scrolls.
            _FadeOut();
        }
    }

    private void SetScrollHeight(float height)
    {
        scrollBarScroll_9Sprite.dimensions = new Vector2(scrollBarScroll_9Sprite.dimensions.x, height);
    }

    private void SetScrollPosition(float yPos)
    {
        // Shifts yPos by half the scrollable range. With a menu of 1000 and a canvas of 400 the
        // range is 600, so y -300 becomes 0 and y 300 becomes 600.
        float scrollPos = yPos + ((_menuHeight - _canvasHeight) / 2);
        // Divides by the range to get a fraction: y -300, 0 and 300 give 0, 0.5 and 1. This only
        // runs when the menu is taller than the canvas, so the divisor is positive.
        scrollPos /= (_menuHeight - _canvasHeight);
        // Turns the fraction into a thumb y of fraction times (thumb + canvas) / 2. With a thumb
        // of 160 and a canvas of 400, 0.5 gives 140 and 1 gives 280.
        scrollBarScroll_9Sprite.transform.localPosition = new Vector3(scrollBarScroll_9Sprite.transform.localPosition.x,
                                                                      scrollPos * (_scrollBarScrollHeight + _canvasHeight) / 2,
                                                                      scrollBarScroll_9Sprite.transform.localPosition.z);
    }
    #endregion

    #region public methods
	/// <summary>
	/// Moves scroll bar's position to yPos.
	/// </summary>
	/// <param name="yPos"></param>
	public static void MoveY(float yPos)
	{
		_instance._MoveY(yPos);
	}

	private void _MoveY(float yPos)
	{
		// Calls are ignored until Setup has found the menu taller than the canvas.
		if (_isAvailable)
		{
            _FadeIn();

            // Offsets the position by 7 in the direction of travel. Moving to a lower y places the
            // thumb at y - 7; otherwise it uses y + 7, and an unchanged y counts as the second
            // case.
            if (lastPos > yPos) SetScrollPosition(yPos - 7.0f);
            else SetScrollPosition(yPos + 7.0f);

            // Stored after the thumb is placed, so the next call compares against this y.
            lastPos = yPos;

            // Hides the bar after a delay of 1 if it is still shown; _FadeOut clears the flag.
            this.RunDelayed(() =>
            {
                // Later moves do not cancel this check, so whichever pending check runs first
                // while the bar is shown fades it out.
                if (isSeen)
                    _FadeOut();
            }, 1);
		}
	}

    /// <summary>
    /// Hides the bar on demand through the stored instance, even while the menu is scrolling.
    /// </summary>
    public static void FadeOut()
    {
        _instance._FadeOut();
    }

    private void _FadeIn()
    {
        // Set before the alpha check, so a pending delayed check will fade the bar out even if it
        // was already fully shown.
        isSeen = true;

        // The background's alpha stands for both sprites. The fade-in only starts while the
        // background is not fully opaque, so repeated moves while the bar is shown don't restart
        // it.
        if (scrollBarBackground_9Sprite.color.a < 1)
        {
            // Stops the fade running under the shared name, so two tweens don't both write alpha.
            iTween.StopByName("alpha");

            // Tweens a value from 0 to 1 linearly over 0.2. It always starts at 0, whatever the
            // current alpha.
            iTween.ValueTo(this.gameObject, iTween.Hash("name",	"alpha",
                                                        "from",	0.0f,
                                                        "to",	1.0f,
                                                        "time", 0.2f,
                                                        "easetype", iTween.EaseType.linear,
                                                        "onupdate", (Action<object>)(newVal =>
                                                        {
                                                            // Each tween value becomes the alpha of both
                                                            // sprites; their red, green and blue stay as they
                                                            // were.
                                                            float alpha = (float)newVal;
                                                            scrollBarBackground_9Sprite.color = new Color(scrollBarBackground_9Sprite.color.r,
                                                                                                          scrollBarBackground_9Sprite.color.g,
                                                                                                          scrollBarBackground_9Sprite.color.b,
                                                                                                          alpha);
                                                            scrollBarScroll_9Sprite.color = new Color(scrollBarScroll_9Sprite.color.r,
                                                                                                      scrollBarScroll_9Sprite.color.g,
                                                                                                      scrollBarScroll_9Sprite.color.b,
                                                                                                      alpha);
                                                        })));
        }
    }

    private void _FadeOut()
    {
        // Cleared first, so pending delayed checks skip a second fade-out.
        isSeen = false;

        // Stops a running fade-in, so this fade-out alone writes the alpha.
        iTween.StopByName("alpha");

        // Always tweens from 1 down to 0 over 0.2, whatever the current alpha.
        iTween.ValueTo(this.gameObject, iTween.Hash("name",    "alpha",
                                                         "from",    1.0f,
                                                         "to",    0.0f,
                                                         "time", 0.2f,
                                                         "easetype", iTween.EaseType.linear,
                                                         "onupdate", (Action<object>)(newVal =>
                                                         {
                                                             float alpha = (float)newVal;
                                                             scrollBarBackground_9Sprite.color = new Color(scrollBarBackground_9Sprite.color.r,
                                                                                                           scrollBarBackground_9Sprite.color.g,
                                                                                                           scrollBarBackground_9Sprite.color.b,
                                                                                                           alpha);
                                                             scrollBarScroll_9Sprite.color = new Color(scrollBarScroll_9Sprite.color.r,
                                                                                                       scrollBarScroll_9Sprite.color.g,
                                                                                                       scrollBarScroll_9Sprite.color.b,
                                                                                                       alpha);
                                                         })));
    }
    #endregion
}
