/*
 * Pairs a XAML page with a NavigationViewModel named after the page's XAML file.
 */
using Xamarin.Forms;

namespace Mibeto
{
    public partial class NavigationCardsListPage : ContentPage
    {
        public NavigationCardsListPage()
        {
            InitializeComponent();
            // GetType() gives the runtime type, so this page passes
            // "NavigationCardsListPage.xaml".
            BindingContext = new NavigationViewModel(GetType().Name + ".xaml");
        }
    }
}
