// Stand-in for the ad plug-in's scene object "Ads": it logs each request; no ad is shown.
using UnityEngine;

public class Ads : MonoBehaviour
{
    public void Show() { print("Ads: Show"); }

    public void Banner_Show() { print("Ads: Banner_Show"); }

    public void Banner_Hide() { print("Ads: Banner_Hide"); }

    public void Video_Show() { print("Ads: Video_Show"); }
}
