// Stand-in for the ad plugin's script (not its code): shows no ad and uses no network, it only
// says what the game asked for.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    public static void RequestInterstitial()
    {
        Debug.Log("Interstitial requested");
    }

    public static void ShowInterstitial()
    {
        Debug.Log("Interstitial shown");
    }
}
