/*
 * Shows an article in the page's web view: Shell's QueryProperty hands the route's url parameter
 * to Url, whose setter turns the string into the web view's source.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mibeto.Views.Articles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [QueryProperty(nameof(Url), "url")]
    public partial class ArticleDetailPage : ContentPage
    {
        public ArticleDetailPage()
        {
            InitializeComponent();
        }

        /// <summary>The article's web address, from the route's url query parameter.</summary>
        public string Url
        {
            get => (web.Source as UrlWebViewSource)?.Url;
            set => web.Source = value;
        }
    }
}
