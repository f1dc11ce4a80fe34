using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mibeto
{
    /// <summary>One card of a navigation list: an entry's title and text.</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NavigationCardsListItemTemplate : ContentView
    {
        public NavigationCardsListItemTemplate()
        {
            InitializeComponent();
        }
    }
}
