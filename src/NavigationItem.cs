namespace Mibeto
{
    /// <summary>An entry of a navigation page; Route is null where it leads nowhere.</summary>
    public class NavigationItem
    {
        public string Title { get; set; }
        public string Text { get; set; }
        public string Route { get; set; }
    }
}
