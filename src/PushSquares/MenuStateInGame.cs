namespace PushSquares
{
    // The level-1 guide's state.
    public static class MenuStateInGame
    {
        public static bool isLevel1;
        public static bool touchSquare;
    }
}
