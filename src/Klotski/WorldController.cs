/*
 * Runs the world-select screen. It removes a leftover camera clone, then adds up the stars earned
 * across every world. That total decides how many worlds are unlocked, and the count is saved to
 * LevelController. Each world's label and lock icon are then set from it. StartWorld opens level
 * selection only for worlds below the saved unlock count.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Umeng;
using System;
using App42Wrapper;


namespace Klotski
{
    public class WorldController : BaseController
    {
        /// <summary>
        /// These arrays are indexed from 0 per world, while LevelController counts worlds from 1.
        /// </summary>
        public Text[] currentLevels;
        public Text[] numStarUnlocks;
        public Text totalStarText;
        public Image[] lockItems;
        protected override void Start()
        {
            base.Start();
            //Destroy
            if (GameObject.Find("DDOL_Camera(Clone)"))
            {
                Destroy(GameObject.Find("DDOL_Camera(Clone)"));
            }

            #region 设置星数
            int totalStar = 0;
            // Adds up stars only for levels up to each world's unlock level, so locked levels add
            // nothing.
            for (int i = 1; i <= Const.WORLD_LEVELS.Length; ++i)
            {
                int unlockLevel = LevelController.GetUnlockLevel(i);
                for (int j = 1; j <= unlockLevel; ++j)
                    totalStar += LevelController.GetNumStarInWorld(i, j);
            }
            totalStarText.text = totalStar.ToString();
            #endregion
            #region 设置区域状态
            int numWorld = 1;
            // The loop does not break, so the last threshold met decides the count. Meeting
            // entries 0 and 1 but not 2 gives numWorld 2, and at least one world is always open.
            for (int i = 0; i < Const.UNLOCK_STAR.Length; ++i)
                if (totalStar >= Const.UNLOCK_STAR[i])
                    numWorld = i + 1;

            if (popStar.Config.SharedConfig.IsDebug)
                numWorld = 4;
            LevelController.SetUnlockWorld(numWorld);
            for (int i = 0; i < currentLevels.Length; ++i)
            {
                // Caps the display at the world size, so an unlock level of 31 in a 30-level world
                // reads 30/30.
                int level = Mathf.Min(Const.WORLD_LEVELS[i], LevelController.GetUnlockLevel(i + 1));
                if (i < numWorld)
                {
                    currentLevels[i].text = level + "/" + Const.WORLD_LEVELS[i];
                }
                else
                {
                    currentLevels[i].text = string.Empty;
                }
                // The lock icon shows only for worlds at or past the unlock count.
                lockItems[i].gameObject.SetActive(i >= numWorld);
            }
            #endregion
            #region set the sound of MainMusic
            Music.instance.Play(Music.Type.MainMusic);

            #endregion
            if (!popStar.Config.IsFirst && popStar.Config.SharedConfig.AdStatus == 2)
            {
                
                    AdsManager.InitBanner();
            }
        }

        public void StartWorld(int worldIndex)
        {
            Sound.instance.PlayButton(Sound.Button.Default);
            int unlockWorld = LevelController.GetUnlockWorld();
            // worldIndex counts from 0. With unlockWorld 2, indices 0 and 1 open worlds 1 and 2.
            if (worldIndex < unlockWorld)
            {
                LevelController.SetCurrentWorld(worldIndex + 1);
                CUtils.LoadLevel("Klotski/_Scenes/SelectLevel");
            }
        }
        public void OnHomeClick()
        {
            Sound.instance.PlayButton(Sound.Button.Default);
            CUtils.LoadLevel("Home");
            // Closes the analytics page named UnblockGame when leaving to Home.
            Analytics.PageEnd("UnblockGame");
        }

        public void Update()
        {
            // Escape returns Home only while no dialog is open.
            if (Input.GetKeyDown(KeyCode.Escape))
                if (!DialogController.instance.IsDialogShowing())
                {
                    
                        OnHomeClick();
                }
        }
    }
}
