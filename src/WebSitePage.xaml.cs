using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mibeto
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WebSitePage : ContentPage
    {
        public WebSitePage()
        {
            // Loads the page's layout from its compiled XAML.
            InitializeComponent();
        }
    }
}
