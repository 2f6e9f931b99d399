namespace Klotski
{
    public static class Const
    {
        // The level count of each world.
        public static readonly int[] WORLD_LEVELS = { 30, 30, 30, 30 };
        // The total stars that unlock each world.
        public static readonly int[] UNLOCK_STAR = { 0, 60, 150, 240 };
    }
}
