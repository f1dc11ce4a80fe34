// Stand-in for UXDivers.Grial's TranslateExtension, which no registry here serves: gives the
// app's string for a key from the resources that the app hands it.
using System;
using System.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace UXDivers.Grial
{
    [ContentProperty(nameof(Key))]
    public class TranslateExtension : IMarkupExtension<string>
    {
        public static ResourceManager ResourceManager { get; set; }

        public string Key { get; set; }

        public string ProvideValue(IServiceProvider serviceProvider) => ResourceManager?.GetString(Key) ?? Key;

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
    }
}
