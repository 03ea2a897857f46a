// Replacement for the third-party shooter asset's TouchScreenVal (not its code), written from its
// caller FPSInputController: how far a touch inside an area of the screen has been dragged.
using UnityEngine;

public class TouchScreenVal
{
    /// <summary>In screen pixels with the origin bottom-left, as touches are.</summary>
    private Rect area;
    private bool touching;
    private Vector2 began, last;

    public TouchScreenVal(Rect area)
    {
        this.area = area;
    }

    /// <summary>Pixels the touch in the area has moved since the last frame (fixdrag) or since it
    /// began; zero with no touch there.</summary>
    public Vector2 OnDragDirection(bool fixdrag)
    {
        foreach (Touch touch in Input.touches)
        {
            if (area.Contains(touch.position))
            {
                if (!touching || touch.phase == TouchPhase.Began)
                {
                    touching = true;
                    began = last = touch.position;
                }
                Vector2 from = fixdrag ? last : began;
                last = touch.position;
                return new Vector2(touch.position.x - from.x, touch.position.y - from.y);
            }
        }
        touching = false;
        return Vector2.zero;
    }
}
