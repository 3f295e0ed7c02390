namespace ExamJet.Core.Configuration
{
    /// <summary>
    /// Values of the running program: the logged-in user and the tester product that registers machines.
    /// </summary>
    public static class AppVars
    {
        public static int CurrentUserId { get; set; }
        public static string TesterName { get; set; }
        public static string TesterVersion { get; set; }
    }
}
