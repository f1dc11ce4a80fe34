/*
 * Code-behind for a category tile laid out in XAML. TextColor is bindable, and its change handler
 * copies each new colour onto the name label. The three Show flags pass straight through to the
 * IsVisible of the background, background image and circle elements.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mibeto
{
    /// <summary>A category tile: its name, over parts that can each be shown or hidden.</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DashboardVariantItemTemplate : ContentView
    {
        /// <summary>
        /// The handler runs only on a change, so until TextColor is set the label keeps the colour
        /// its XAML gives it.
        /// </summary>
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(
            nameof(TextColor), typeof(Color), typeof(DashboardVariantItemTemplate), Color.Default,
            propertyChanged: (tile, oldValue, newValue) => ((DashboardVariantItemTemplate)tile).name.TextColor = (Color)newValue);

        public DashboardVariantItemTemplate()
        {
            InitializeComponent();
        }

        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }

        /// <summary>
        /// These are plain properties, not bindable ones: XAML can set them to values but cannot
        /// bind them, and reading one reports the element's current visibility.
        /// </summary>
        public bool ShowBackgroundColor { get => background.IsVisible; set => background.IsVisible = value; }
        public bool ShowBackgroundImage { get => backgroundImage.IsVisible; set => backgroundImage.IsVisible = value; }
        public bool ShowiconColoredCircleBackground { get => circle.IsVisible; set => circle.IsVisible = value; }
    }
}
