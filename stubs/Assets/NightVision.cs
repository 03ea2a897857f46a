// Stand-in for the night-vision screen effect (not its code): the game only switches it on and off.
using UnityEngine;

public class NightVision : MonoBehaviour
{
}
