/*
 * Drives a vertical scroll bar for one dialog through its own instance, not a static one. _Setup
 * takes the visible and full heights as arguments and sizes the track. When the content is taller,
 * it also sizes the thumb and places it for the canvas's current y. MoveY places the thumb at the
 * given y, fades the bar in and schedules a delayed fade-out. Hide zeroes both sprites' alpha at
 * once, with no tween.
 */
using UnityEngine;
using System;

public class ScrollBarDialog : iMonoBehaviour
{
    /// <summary>
    /// The track, stretched to the canvas height; _FadeIn reads its alpha to decide whether to fade
    /// in.
    /// </summary>
    public tk2dSlicedSprite scrollBarBackground_9Sprite;
    /// <summary>
    /// The thumb, whose height and local y follow the content position.
    /// </summary>
    public tk2dSlicedSprite scrollBarScroll_9Sprite;
    /// <summary>
    /// Visible height, passed straight to _Setup rather than read from the canvas.
    /// </summary>
    float _canvasHeight;
    /// <summary>
    /// Full content height passed to _Setup.
    /// </summary>
    float _menuHeight;
    /// <summary>
    /// True only when the content is taller than the visible height; MoveY does nothing while it is
    /// false.
    /// </summary>
    bool _isAvailable;
    /// <summary>
    /// Visible over full height; a value of 1 or more means everything fits.
    /// </summary>
    float _ratio;
    /// <summary>
    /// Thumb height, in proportion to the visible part: 300 visible of 900 gives 100.
    /// </summary>
    float _scrollBarScrollHeight;
    float lastPos;
    /// <summary>
    /// Set by _FadeIn and cleared by _FadeOut; the delayed check reads it.
    /// </summary>
    bool isSeen;

    /// <summary>
    /// The canvas object is only used for its current y. Unlike ScrollBar, this setup does not fade
    /// the bar out at the end, so the bar keeps whatever alpha it had.
    /// </summary>
    void _Setup(GameObject scrollMenuCanvas_GO, float canvasHeight, float menuHeight)
    {
        _canvasHeight = canvasHeight;
        _menuHeight = menuHeight;
        // 300 visible of 900 gives about 0.33, so the bar is used; 900 visible of 600 gives 1.5,
        // and it stays off. A content height of 0 gives infinity, which also counts as fitting.
        _ratio = _canvasHeight / _menuHeight;
        // The track matches the visible height even when the bar stays off.
        scrollBarBackground_9Sprite.dimensions = new Vector2(scrollBarBackground_9Sprite.dimensions.x, _canvasHeight);

        // When everything fits, the thumb keeps its earlier size and position.
        if (_ratio >= 1)
            _isAvailable = false;
        else
        {
            _isAvailable = true;
            // 300 and 900 give a thumb 100 tall.
            _scrollBarScrollHeight = ((_canvasHeight) / (_menuHeight)) * _canvasHeight;
            SetScrollHeight(_scrollBarScrollHeight);
            // Places the thumb for where the canvas already is.
            SetScrollPosition(scrollMenuCanvas_GO.transform.localPosition.y);
        }
    }

    void SetScrollHeight(float height)
    {
        scrollBarScroll_9Sprite.dimensions = new Vector2(scrollBarScroll_9Sprite.dimensions.x, height);
    }

    void SetScrollPosition(float yPos)
    {
        // Shifts yPos by half the scrollable range. With 900 and 300 the range is 600, so y 150
        // becomes 450.
        float scrollPos = yPos + ((_menuHeight - _canvasHeight) / 2);
        // Makes it a fraction of the range: 450 / 600 gives 0.75, y -300 gives 0 and y 300 gives
        // 1. This only runs when the content is taller, so the divisor is positive.
        scrollPos /= (_menuHeight - _canvasHeight);
        // Thumb y is fraction times (thumb + visible) / 2: 0.75 times (100 + 300) / 2 gives 150.
        scrollBarScroll_9Sprite.transform.localPosition = new Vector3(scrollBarScroll_9Sprite.transform.localPosition.x,
                                                                      scrollPos * (_scrollBarScrollHeight + _canvasHeight) / 2,
                                                                      scrollBarScroll_9Sprite.transform.localPosition.z);
    }

    /// <summary>
    /// Moves scroll bar's position to yPos.
    /// </summary>
    /// <param name="yPos"></param>
    public void MoveY(float yPos)
    {
        // The public entry point; the work is done in _MoveY.
        _MoveY(yPos);
    }

    void _MoveY(float yPos)
    {
        // Calls are ignored until _Setup has found the content taller than the visible height.
        if (_isAvailable)
        {
            _FadeIn();

            // Uses yPos as given, with no offset for the direction of travel.
            SetScrollPosition(yPos);
            
            // Hides the bar after a delay of 1 if it is still shown.
            this.RunDelayed(() =>
            {
                // Later moves do not cancel this check, so whichever pending check runs first
                // while the bar is shown fades it out.
                if(isSeen)
                    _FadeOut();
            }, 1);
        }
    }

    bool alwaysShow = false;
    /// <summary>
    /// Fades the bar out on demand, even while scrolling.
    /// </summary>
    public void FadeOut()
    {
        _FadeOut();
    }

    void _FadeIn()
    {
        // Set before the alpha check, so a pending check fades the bar out even if it was already
        // fully shown.
        isSeen = true;

        // The background's alpha stands for both sprites. The fade-in only starts while the
        // background is not fully opaque, so repeated moves don't restart it.
        if (scrollBarBackground_9Sprite.color.a < 1)
        {
            // Stops the fade running under the shared name, so two tweens don't both write alpha.
            iTween.StopByName("alpha");

            // Tweens from 0 to 1 linearly over 0.2, always starting at 0.
            iTween.ValueTo(this.gameObject, iTween.Hash("name", "alpha",
                                                        "from", 0.0f,
                                                        "to", 1.0f,
                                                        "time", 0.2f,
                                                        "easetype", iTween.EaseType.linear,
                                                        "onupdate", (Action<object>)(newVal =>
                                                        {
                                                            // Each tween value becomes the alpha of both
                                                            // sprites; their red, green and blue stay unchanged.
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

    void _FadeOut()
    {
        // Cleared first, so pending delayed checks skip a second fade-out.
        isSeen = false;
        // Stops a running fade-in, so this fade-out alone writes the alpha.
        iTween.StopByName("alpha");

        // Always tweens from 1 down to 0 over 0.2, whatever the current alpha.
        iTween.ValueTo(this.gameObject, iTween.Hash("name", "alpha",
                                                         "from", 1.0f,
                                                         "to", 0.0f,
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

    /// <summary>
    /// Only the two colors change here; the tween named "alpha" and isSeen are left as they are.
    /// </summary>
    public void Hide()
    {
        // Keeps each sprite's red, green and blue and replaces only the alpha.
        scrollBarBackground_9Sprite.color = new Color(scrollBarBackground_9Sprite.color.r,
                                                         scrollBarBackground_9Sprite.color.g,
                                                         scrollBarBackground_9Sprite.color.b,
                                                         0);
        scrollBarScroll_9Sprite.color = new Color(scrollBarScroll_9Sprite.color.r,
                                                   scrollBarScroll_9Sprite.color.g,
                                                   scrollBarScroll_9Sprite.color.b,
                                                   0);
    }
}
