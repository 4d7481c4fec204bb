namespace Birthday
{
    /// <summary>
    /// Settings read from the Config rows at start, shared by the forms.
    /// </summary>
    public static class Constants
    {
        public static int LicenseKey;
        public static bool NoHits;
        public static int ShowNumberODays;
        public static int ShutDownDelay;
    }
}
