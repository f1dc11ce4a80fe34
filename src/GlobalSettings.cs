namespace Mibeto
{
    public static class GlobalSettings
    {
        /// <summary>True until AppShell has shown the first-run walkthrough.</summary>
        public static bool IsFirstLoad { get; set; } = true;

        /// <summary>The store's WordPress site, whose REST API the home page reads.</summary>
        public static string SiteUrl { get; set; } = "https://store.example";
    }
}
