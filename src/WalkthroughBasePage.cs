using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace Mibeto
{
    /// <summary>A modal page whose content is a row of steps, shown one at a time.</summary>
    [ContentProperty(nameof(Steps))]
    public class WalkthroughBasePage : ContentPage
    {
        public WalkthroughBasePage()
        {
            Steps.CollectionChanged += (sender, e) => Content = Content ?? Steps[0];
        }

        public ObservableCollection<View> Steps { get; } = new ObservableCollection<View>();

        /// <summary>Shows the next step; on the last step, closes the walkthrough.</summary>
        public void MoveNext()
        {
            var next = Steps.IndexOf(Content) + 1;
            if (next < Steps.Count)
                Content = Steps[next];
            else
                Close();
        }

        public async void Close()
        {
            await Navigation.PopModalAsync();
        }
    }
}
