/*
 * Initializes Unity Ads on Awake when the platform supports it, then draws a button that shows an
 * ad with the game paused.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class AdvertisementTest : MonoBehaviour
{

    void Awake()
    {


        if (Advertisement.isSupported)
        {
            Advertisement.allowPrecache = true;
            Advertisement.Initialize("YOUR_GAME_ID", false);
        }
    }

    void OnGUI()
    {
        // The label reflects ad readiness, but a click calls Show even while it reads Waiting.
        if (GUI.Button(new Rect(0, 64, 150, 50), Advertisement.isReady() ? "Show Ad" : "Waiting..."))
        {
            ShowOptions options = new ShowOptions();
            options.pause = true;
            Advertisement.Show(null, options);
        }
    }
}
