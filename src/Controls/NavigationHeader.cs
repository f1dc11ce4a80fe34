/*
 * Builds the flyout header in code: the app's name at font size 24 in white, inside 20 units of
 * padding on every side.
 */
using Xamarin.Forms;

namespace Mibeto.Controls
{
    /// <summary>The flyout's header: the app's name.</summary>
    public class NavigationHeader : ContentView
    {
        public NavigationHeader()
        {
            Padding = 20;
            Content = new Label { Text = "Mibeto", FontSize = 24, TextColor = Color.White };
        }
    }
}
