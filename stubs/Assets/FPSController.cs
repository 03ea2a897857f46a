// Replacement for the third-party shooter asset's FPSController (not its code), written from its
// caller FPSInputController: Aim turns the player's view by a drag in pixels.
using UnityEngine;

public class FPSController : MonoBehaviour
{
    public float degreesPerPixel = 0.2f;
    public float maxPitch = 60;

    /// <summary>Yaw follows drag.x; pitch follows -drag.y and stays within maxPitch.</summary>
    public void Aim(Vector2 drag)
    {
        Vector3 angles = transform.eulerAngles;
        angles.y += drag.x * degreesPerPixel;
        angles.x = Mathf.Clamp(angles.x - drag.y * degreesPerPixel, -maxPitch, maxPitch);
        transform.eulerAngles = angles;
    }
}
