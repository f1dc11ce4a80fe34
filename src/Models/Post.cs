namespace Mibeto.Models
{
    /// <summary>A WordPress post, under the REST API's field names.</summary>
    public class Post
    {
        public int id { get; set; }
        public string link { get; set; }
        public string jetpack_featured_media_url { get; set; }
    }
}
