using Xamarin.Forms;

namespace Mibeto.Controls
{
    /// <summary>Holds the home page's slider of featured posts.</summary>
    public class AspectRatioSlider : ContentView
    {
    }
}
