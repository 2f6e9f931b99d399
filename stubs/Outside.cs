// Stand-ins for Unity's scene, UI and event modules, the ad network and Umeng analytics, which log
// what they are asked, and DOTween and App42.
using UnityEngine;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            GameObject.scene.Clear();
            Debug.Log("Scene loaded: " + sceneName);
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Component { }

    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.EventSystems { }

public static class AdsManager
{
    public static void InitBanner() => Debug.Log("Ad: banner");
    public static void SHowIntl(string placement) => Debug.Log("Ad: interstitial " + placement);
}

namespace Umeng
{
    public static class Analytics
    {
        public static void PageEnd(string page) => Debug.Log("Analytics: page end " + page);
    }
}

namespace DG.Tweening { }
namespace App42Wrapper { }
