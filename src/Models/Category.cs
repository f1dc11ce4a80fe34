namespace Mibeto.Models
{
    /// <summary>A WordPress category, under the REST API's field names.</summary>
    public class Category
    {
        public int id { get; set; }
        public string name { get; set; }
        public string link { get; set; }
    }
}
