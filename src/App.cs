/*
 * Starts the app: registers the tab page's view model for autowiring, points TranslateExtension at
 * the embedded Mibeto.AppResources strings, then shows AppShell as the main page.
 */
using System.Resources;
using Prism.Mvvm;
using UXDivers.Grial;
using Xamarin.Forms;
using Mibeto.ViewModels.Navigation.Tabs;

namespace Mibeto
{
    public class App : Application
    {
        public App()
        {
            ViewModelLocationProvider.Register<TabControlCustomSamplePage, TabControlCustomSampleViewModel>();
            TranslateExtension.ResourceManager = new ResourceManager("Mibeto.AppResources", typeof(App).Assembly);
            MainPage = new AppShell();
        }
    }
}
