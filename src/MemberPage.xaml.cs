/*
 * Loads the member page from its compiled XAML; the code-behind adds nothing else.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mibeto
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MemberPage : ContentPage
    {
        public MemberPage()
        {
            InitializeComponent();
        }
    }
}
