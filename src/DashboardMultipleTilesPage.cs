namespace Mibeto
{
    /// <summary>The About page: the app's About entries, from NavigationData.json under its own file name.</summary>
    public class DashboardMultipleTilesPage : NavigationCardsListPage
    {
        public DashboardMultipleTilesPage()
        {
            Title = "About";
        }
    }
}
