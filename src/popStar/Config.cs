/*
 * Global static settings: a first-run flag starting true, an ad status and a debug flag.
 */
namespace popStar
{
    // The game's settings.
    public static class Config
    {
        public static bool IsFirst = true;

        public static class SharedConfig
        {
            public static int AdStatus;
            public static bool IsDebug;
        }
    }
}
