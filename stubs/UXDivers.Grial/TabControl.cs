// Stand-in for UXDivers.Grial's TabControl, which no registry here serves: a strip of tab
// headers over the selected tab's content.
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace UXDivers.Grial
{
    [ContentProperty(nameof(TabItems))]
    public class TabControl : ContentView
    {
        public static readonly BindableProperty SelectedIndexProperty = BindableProperty.Create(
            nameof(SelectedIndex), typeof(int), typeof(TabControl), 0,
            propertyChanged: (tabs, oldValue, newValue) => ((TabControl)tabs).ShowSelected());

        public static readonly BindableProperty TabStripBackgroundColorProperty = BindableProperty.Create(
            nameof(TabStripBackgroundColor), typeof(Color), typeof(TabControl), Color.Default,
            propertyChanged: (tabs, oldValue, newValue) => ((TabControl)tabs)._strip.BackgroundColor = (Color)newValue);

        readonly StackLayout _strip = new StackLayout { Orientation = StackOrientation.Horizontal };
        readonly Grid _pages = new Grid();

        public TabControl()
        {
            TabItems.CollectionChanged += (sender, e) =>
            {
                foreach (TabItem item in e.NewItems)
                    Add(item);
            };
            Content = new StackLayout { Children = { _strip, _pages } };
        }

        public ObservableCollection<TabItem> TabItems { get; } = new ObservableCollection<TabItem>();

        public int SelectedIndex { get => (int)GetValue(SelectedIndexProperty); set => SetValue(SelectedIndexProperty, value); }

        public Color TabStripBackgroundColor
        {
            get => (Color)GetValue(TabStripBackgroundColorProperty);
            set => SetValue(TabStripBackgroundColorProperty, value);
        }

        void Add(TabItem item)
        {
            var header = new Label { Text = item.IconText };
            header.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() =>
                {
                    SelectedIndex = TabItems.IndexOf(item);
                    item.OnTapped();
                })
            });
            _strip.Children.Add(header);
            _pages.Children.Add(item);
            ShowSelected();
        }

        void ShowSelected()
        {
            for (var i = 0; i < TabItems.Count; i++)
                TabItems[i].IsVisible = i == SelectedIndex;
        }
    }
}
