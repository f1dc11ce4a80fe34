/*
 * Dims the page with 30% opaque black under a centred spinner that always runs. IsRunning's change
 * handler only sets the overlay's IsVisible, so IsRunning alone shows or hides it.
 */
using Xamarin.Forms;

namespace Mibeto.Controls
{
    /// <summary>An activity indicator over the page, shown while IsRunning.</summary>
    public class LoadingOverlay : ContentView
    {
        public static readonly BindableProperty IsRunningProperty = BindableProperty.Create(
            nameof(IsRunning), typeof(bool), typeof(LoadingOverlay), false,
            propertyChanged: (overlay, oldValue, newValue) => ((LoadingOverlay)overlay).IsVisible = (bool)newValue);

        public LoadingOverlay()
        {
            // Starts hidden to match IsRunning's default of false, because the handler fires only
            // when the value changes.
            IsVisible = false;
            BackgroundColor = Color.FromRgba(0, 0, 0, 0.3);
            Content = new ActivityIndicator { IsRunning = true, HorizontalOptions = LayoutOptions.Center };
        }

        public bool IsRunning { get => (bool)GetValue(IsRunningProperty); set => SetValue(IsRunningProperty, value); }
    }
}
