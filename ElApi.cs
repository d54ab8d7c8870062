namespace ELTEST
{
    /// <summary>
    /// Values shared between the window, the dialogs and the picture code.
    /// </summary>
    static class ElApi
    {
        public static float Gain = 1;
        public static int WhiteLevel = 255;
        public static int BlackLevel = 0;
        public static bool LoggedIn = false;
    }
}
