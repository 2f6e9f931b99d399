namespace popStar
{
    /// <summary>
    /// The game's settings.
    /// </summary>
    public static class Config
    {
        public static bool IsFirst = true;

        public static class SharedConfig
        {
            // Ads show only when this is 2.
            public static int AdStatus;
            public static bool IsDebug;
        }
    }
}
