using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mibeto
{
    /// <summary>The tile for an entry whose IsNotification is true.</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DashboardAppNotificationItemTemplate : ContentView
    {
        public DashboardAppNotificationItemTemplate()
        {
            InitializeComponent();
        }
    }
}
