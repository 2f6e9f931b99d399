/*
 * Stores progress as PlayerPrefs integers whose keys carry the numbers, as star_2_5 for world 2,
 * level 5. Unset current world, current level, unlock level and unlock world read as 1, and unset
 * stars read as 0.
 */
using UnityEngine;

namespace Klotski
{
    /// <summary>
    /// Saved progress. Worlds and levels are numbered from 1.
    /// </summary>
    public static class LevelController
    {
        public static int GetCurrentWorld() => PlayerPrefs.GetInt("current_world", 1);
        public static void SetCurrentWorld(int world) => PlayerPrefs.SetInt("current_world", world);
        public static int GetCurrentLevel(int world) => PlayerPrefs.GetInt("current_level_" + world, 1);
        public static int GetUnlockLevel(int world) => PlayerPrefs.GetInt("unlock_level_" + world, 1);
        public static int GetUnlockWorld() => PlayerPrefs.GetInt("unlock_world", 1);
        public static void SetUnlockWorld(int numWorld) => PlayerPrefs.SetInt("unlock_world", numWorld);
        public static int GetNumStarInWorld(int world, int level) => PlayerPrefs.GetInt("star_" + world + "_" + level);
    }
}
