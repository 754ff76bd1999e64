/*
 * Shows the "video" ad when the Advertisement service reports it ready; otherwise the click does
 * nothing.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class Admob : MonoBehaviour {

    public void OnAddmobClick()
    {
        if (Advertisement.IsReady("video"))
        {
            Advertisement.Show("video", new ShowOptions());
        }
    }
}
