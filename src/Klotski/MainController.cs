/*
 * Runs the in-level screen. On start it shows as many of the three star images as the current
 * level has earned, starts the main music, rescales the header, footer and board on tall screens,
 * and may set up a banner ad. The back button and the Escape key both open the Pause dialog.
 * Replay reloads this same scene, and Undo hands off to BarRegion.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.EventSystems;
using System;

namespace Klotski
{
    public class MainController : BaseController
    {
        /// <summary>
        /// Needs at least three entries, one for each star threshold that Start checks.
        /// </summary>
        public Image[] stars;
        public static bool buttonsounds;
        protected override void Start()
        {
            base.Start();
            int world = LevelController.GetCurrentWorld();
            int level = LevelController.GetCurrentLevel(world);
            // Star count for the level being played, with the 1-based world and level read from
            // LevelController.
            int numStar = LevelController.GetNumStarInWorld(world, level);
            // A count of 2 shows stars[0] and stars[1] and hides stars[2]; a count of 0 hides all
            // three.
            stars[0].gameObject.SetActive(numStar >= 1);
            stars[1].gameObject.SetActive(numStar >= 2);
            stars[2].gameObject.SetActive(numStar >= 3);
            Music.instance.Play(Music.Type.MainMusic);
            // Aspect ratio is height over width. For example, 1080x2160 gives 2.0 and falls in the
            // 0.9 band, and 1080x2340 gives about 2.17 and falls in the 0.82 band. A ratio of 1.89
            // or less keeps the layout as authored.
            if ((float)Screen.height / Screen.width > 1.89f && (float)Screen.height / Screen.width <= 2.05f)
            {
                // GameObject.Find only finds active objects, so each named object must exist and
                // be active in the scene when Start runs.
                GameObject.Find("TileBack").transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
                GameObject.Find("Header").transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
                GameObject.Find("Footer").transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
            }
            else if ((float)Screen.height / Screen.width > 2.05f && (float)Screen.height / Screen.width <= 2.16f)
            {
                GameObject.Find("TileBack").transform.localScale = new Vector3(0.85f, 0.85f, 0.85f);
                GameObject.Find("Header").transform.localScale = new Vector3(0.85f, 0.85f, 0.85f);
                GameObject.Find("Footer").transform.localScale = new Vector3(0.85f, 0.85f, 0.85f);
                // Keeps the current x and changes only the vertical anchored position of the
                // title.
                GameObject.Find("TitleText").GetComponent<RectTransform>().anchoredPosition = new Vector3(GameObject.Find("TitleText").GetComponent<RectTransform>().anchoredPosition.x, -72, 0);
                GameObject.Find("Stars").GetComponent<RectTransform>().anchoredPosition = new Vector3(GameObject.Find("Stars").GetComponent<RectTransform>().anchoredPosition.x, -117, 0);

            }
            else if ((float)Screen.height / Screen.width > 2.16f)
            {
                GameObject.Find("TileBack").transform.localScale = new Vector3(0.82f, 0.82f, 0.82f);
                GameObject.Find("Header").transform.localScale = new Vector3(0.82f, 0.82f, 0.82f);
                GameObject.Find("Footer").transform.localScale = new Vector3(0.82f, 0.82f, 0.82f);
                GameObject.Find("TitleText").GetComponent<RectTransform>().anchoredPosition = new Vector3(GameObject.Find("TitleText").GetComponent<RectTransform>().anchoredPosition.x, -45, 0);
                GameObject.Find("Stars").GetComponent<RectTransform>().anchoredPosition = new Vector3(GameObject.Find("Stars").GetComponent<RectTransform>().anchoredPosition.x, -110, 0);

            }
            // The banner is set up only when both config conditions hold.
            if (!popStar.Config.IsFirst && popStar.Config.SharedConfig.AdStatus == 2)
            {
                AdsManager.InitBanner();
            }
        }

        public void OnBackClick()
        {
            Sound.instance.PlayButton(Sound.Button.Default);
            // The Pause dialog replaces whatever dialog is currently shown.
            DialogController.instance.ShowDialog(DialogType.Pause, DialogShow.REPLACE_CURRENT);
            if (!popStar.Config.IsFirst && popStar.Config.SharedConfig.AdStatus == 2)
            {
                AdsManager.SHowIntl("KlotskiGamePause");
            }
            // Clears the shared static flag each time the pause path runs.
            buttonsounds = false;
        }

        public void Update()
        {
            // Escape opens the pause path only while no dialog is showing, so repeated presses do
            // not reopen it over an open dialog.
            if (Input.GetKeyDown(KeyCode.Escape))
                if (!DialogController.instance.IsDialogShowing())
                {
                        OnBackClick();
                }
        }

        public void OnReplayClick()
        {

            Sound.instance.PlayButton(Sound.Button.Default);
            // Reloading the Main scene runs Start again, so the current level begins afresh.
            CUtils.LoadLevel("Klotski/_Scenes/Main");

        }


        public void OnUndoClick()
        {

            Sound.instance.PlayButton(Sound.Button.Default);
            // The undo history is kept and applied by BarRegion.
            BarRegion.instance.Undo();

        }
    }
}
