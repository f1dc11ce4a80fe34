/*
 * Shows a page whose layout comes from compiled XAML and which keeps the user from leaving with
 * the hardware back button.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mibeto
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EnquiryPage : ContentPage
    {
        public EnquiryPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the press as handled, so the page is not popped.
            return true;
        }
    }
}
