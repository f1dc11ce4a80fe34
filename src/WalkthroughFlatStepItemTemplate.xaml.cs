/*
 * Code-behind for one walkthrough step laid out in XAML. Each property reads or writes a property
 * of a named element, so XAML can set the step's texts and colours. As plain properties, they take
 * values but not bindings.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mibeto
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WalkthroughFlatStepItemTemplate : ContentView
    {
        public WalkthroughFlatStepItemTemplate()
        {
            InitializeComponent();
        }

        public Color ButtonBackgroundColor { get => button.BackgroundColor; set => button.BackgroundColor = value; }
        public string ButtonText { get => button.Text; set => button.Text = value; }
        public string Header { get => header.Text; set => header.Text = value; }
        public Color IconColor { get => icon.TextColor; set => icon.TextColor = value; }
        public string IconText { get => icon.Text; set => icon.Text = value; }
        public string Text { get => text.Text; set => text.Text = value; }
    }
}
