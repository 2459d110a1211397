/*
 * Stays across scene loads and loads a Chartboost interstitial. It shows the interstitial three
 * seconds later, then loads the next one a second after that.
 */
using UnityEngine;
using System.Collections;

public class ChartBoost_Load : MonoBehaviour
{
    IEnumerator Start()
    {
        DontDestroyOnLoad(transform.gameObject);
        yield return new WaitForSeconds(0.1f);
        ChartboostAd.Instance().LoadInterstitialAd(true);
        yield return new WaitForSeconds(3);
        ChartboostAd.Instance().ShowInterstitialAd(null);
        yield return new WaitForSeconds(1);
        ChartboostAd.Instance().LoadInterstitialAd(true);
    }
}
