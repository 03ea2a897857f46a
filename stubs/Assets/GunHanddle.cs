// Replacement for the third-party shooter asset's GunHanddle (not its code), written from its
// caller FPSInputController: the guns, the scope and the shot.
using UnityEngine;

public class GunHanddle : MonoBehaviour
{
    /// <summary>One of them is active: the gun in hand.</summary>
    public GameObject[] guns;
    public Camera sight;
    public float normalView = 60, zoomedView = 30, zoomStep = 5, narrowestView = 10;
    public float fireInterval = 0.25f;

    private int gun;
    private bool zoomed;
    private float nextShot;

    public void SwitchGun()
    {
        guns[gun].SetActive(false);
        gun = (gun + 1) % guns.Length;
        guns[gun].SetActive(true);
    }

    /// <summary>Puts the scope up or down.</summary>
    public void Zoom()
    {
        zoomed = !zoomed;
        sight.fieldOfView = zoomed ? zoomedView : normalView;
    }

    /// <summary>Narrows the scope's view by steps, down to narrowestView; only while zoomed.</summary>
    public void ZoomAdjust(int steps)
    {
        if (zoomed)
        {
            sight.fieldOfView = Mathf.Max(narrowestView, sight.fieldOfView - steps * zoomStep);
        }
    }

    /// <summary>Called every frame the fire button is held, so it fires at most once a fireInterval:
    /// the bird in the line of fire is destroyed.</summary>
    public void Shoot()
    {
        if (Time.time < nextShot)
        {
            return;
        }
        nextShot = Time.time + fireInterval;
        RaycastHit hit;
        if (Physics.Raycast(transform.position, transform.forward, out hit))
        {
            Destroy(hit.collider.gameObject);
        }
    }
}
