using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace Mibeto
{
    /// <summary>The entries of a navigation page, read from NavigationData.json under the page's file name.</summary>
    public class NavigationViewModel : INotifyPropertyChanged
    {
        public NavigationViewModel(string pageFileName)
        {
            using (var stream = typeof(NavigationViewModel).Assembly.GetManifestResourceStream("Mibeto.NavigationData.json"))
            using (var reader = new StreamReader(stream))
                Items = JsonConvert.DeserializeObject<Dictionary<string, List<NavigationItem>>>(reader.ReadToEnd())[pageFileName];
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public List<NavigationItem> Items { get; }

        /// <summary>Selecting an entry with a route opens it, then clears the selection so the entry can be tapped again.</summary>
        public NavigationItem SelectedItem
        {
            get => null;
            set
            {
                if (value?.Route == null)
                    return;
                Shell.Current.GoToAsync(value.Route);
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectedItem)));
            }
        }
    }
}
