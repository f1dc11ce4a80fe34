/*
 * Loads the page's compiled XAML, then binds it to a view model given this page's Close and
 * MoveNext methods.
 */
using UXDivers.Grial;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Prism;

namespace Mibeto
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WalkthroughFlatPage : WalkthroughBasePage
    {
        public WalkthroughFlatPage()
        {
            InitializeComponent();
            // Close and MoveNext are passed as method groups, so the view model's calls act on
            // this page.
            BindingContext=new WalkthroughViewModel(Close,MoveNext);
        }
    }
}
