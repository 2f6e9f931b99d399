// Stand-in for the ad network: logs what it is asked to show.
using UnityEngine;

public static class AdsManager
{
    public static void InitBanner() => Debug.Log("Ad: banner");
    public static void SHowIntl(string placement) => Debug.Log("Ad: interstitial " + placement);
}

// Stand-in for Umeng analytics: logs the pages it is told of.
namespace Umeng
{
    public static class Analytics
    {
        public static void PageEnd(string page) => Debug.Log("Analytics: page end " + page);
    }
}

// Only the scripts' usings name these libraries (DOTween, App42); no file uses them.
namespace DG.Tweening { }
namespace App42Wrapper { }
