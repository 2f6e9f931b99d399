using UnityEngine;

namespace Klotski
{
    /// <summary>
    /// Saved progress. Worlds and levels are numbered from 1.
    /// </summary>
    public static class LevelController
    {
        public static int GetCurrentWorld()
        {
            return PlayerPrefs.GetInt("current_world", 1);
        }

        public static void SetCurrentWorld(int world)
        {
            PlayerPrefs.SetInt("current_world", world);
        }

        public static int GetCurrentLevel(int world)
        {
            return PlayerPrefs.GetInt("current_level_" + world, 1);
        }

        public static int GetUnlockLevel(int world)
        {
            return PlayerPrefs.GetInt("unlock_level_" + world, 1);
        }

        public static int GetUnlockWorld()
        {
            return PlayerPrefs.GetInt("unlock_world", 1);
        }

        public static void SetUnlockWorld(int numWorld)
        {
            PlayerPrefs.SetInt("unlock_world", numWorld);
        }

        public static int GetNumStarInWorld(int world, int level)
        {
            return PlayerPrefs.GetInt("star_" + world + "_" + level);
        }
    }
}
