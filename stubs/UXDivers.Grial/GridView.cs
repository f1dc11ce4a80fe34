// Stand-in for UXDivers.Grial's GridView, which no registry here serves: lays its entries out in
// ColumnCount columns and runs ItemClickCommand with the entry that is tapped.
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace UXDivers.Grial
{
    public class GridView : Grid
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(
            nameof(ItemsSource), typeof(IEnumerable), typeof(GridView), propertyChanged: OnItemsSourceChanged);

        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(
            nameof(ItemTemplate), typeof(DataTemplate), typeof(GridView),
            propertyChanged: (grid, oldValue, newValue) => ((GridView)grid).Refresh());

        public static readonly BindableProperty ItemClickCommandProperty = BindableProperty.Create(
            nameof(ItemClickCommand), typeof(ICommand), typeof(GridView));

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
        public ICommand ItemClickCommand { get => (ICommand)GetValue(ItemClickCommandProperty); set => SetValue(ItemClickCommandProperty, value); }

        public int ColumnCount { get; set; } = 1;

        static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var grid = (GridView)bindable;
            if (oldValue is INotifyCollectionChanged oldItems)
                oldItems.CollectionChanged -= grid.OnItemsChanged;
            if (newValue is INotifyCollectionChanged newItems)
                newItems.CollectionChanged += grid.OnItemsChanged;
            grid.Refresh();
        }

        void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e) => Refresh();

        void Refresh()
        {
            Children.Clear();
            if (ItemsSource == null || ItemTemplate == null)
                return;
            var index = 0;
            foreach (var item in ItemsSource)
            {
                var view = (View)ItemTemplate.CreateContent(item, this);
                view.BindingContext = item;
                view.GestureRecognizers.Add(new TapGestureRecognizer
                {
                    Command = new Command(() => ItemClickCommand?.Execute(item))
                });
                Children.Add(view, index % ColumnCount, index / ColumnCount);
                index++;
            }
        }
    }
}
