namespace PushSquares
{
    /// <summary>
    /// State of the level-1 guide: it runs while isLevel1, and touchSquare is set once the guide
    /// has moved onto Square1.
    /// </summary>
    public static class MenuStateInGame
    {
        public static bool isLevel1;
        public static bool touchSquare;
    }
}
