/*
 * Shows the loaded interstitial just after the scene starts, then loads a replacement one second
 * later.
 */
using UnityEngine;
using System.Collections;

public class ChartBoost_Show : MonoBehaviour
{
    IEnumerator Start()
    {
        yield return new WaitForSeconds(0.2f);
        ChartboostAd.Instance().ShowInterstitialAd(null);
        yield return new WaitForSeconds(1);
        ChartboostAd.Instance().LoadInterstitialAd(true);
    }
}
