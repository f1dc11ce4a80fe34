// Stand-in for PanCardView, which no registry here serves: a CoverFlowView that shows one entry
// at a time and moves on by itself. Properties that only tune the real control's animation exist
// so the XAML can set them.
using System;
using System.Collections;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace PanCardView
{
    public class CoverFlowView : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(
            nameof(ItemsSource), typeof(IList), typeof(CoverFlowView), propertyChanged: OnItemsSourceChanged);

        public static readonly BindableProperty SelectedIndexProperty = BindableProperty.Create(
            nameof(SelectedIndex), typeof(int), typeof(CoverFlowView), 0, BindingMode.TwoWay,
            propertyChanged: (view, oldValue, newValue) => ((CoverFlowView)view).ShowSelected());

        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(
            nameof(ItemTemplate), typeof(DataTemplate), typeof(CoverFlowView),
            propertyChanged: (view, oldValue, newValue) => ((CoverFlowView)view).ShowSelected());

        public IList ItemsSource { get => (IList)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public int SelectedIndex { get => (int)GetValue(SelectedIndexProperty); set => SetValue(SelectedIndexProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }

        public bool IsCyclical { get; set; }
        public bool IsAutoNavigatingAnimationEnabled { get; set; }
        /// <summary>
        /// IsPanSwipeEnabled and IsUserInteractionEnabled are stored but never read here, so no
        /// swipe or touch changes the entry, while the real control moves between entries when
        /// swiped.
        /// </summary>
        public bool IsPanSwipeEnabled { get; set; }
        public bool IsUserInteractionEnabled { get; set; }
        public bool IsViewCacheEnabled { get; set; }
        public double PositionShiftValue { get; set; }

        int _slideShowDuration;

        /// <summary>Milliseconds between two moves to the next entry; 0 stops the slide show.</summary>
        public int SlideShowDuration
        {
            get => _slideShowDuration;
            set
            {
                var start = _slideShowDuration == 0 && value > 0;
                _slideShowDuration = value;
                if (start)
                    Device.StartTimer(TimeSpan.FromMilliseconds(value), MoveNext);
            }
        }

        bool MoveNext()
        {
            var count = ItemsSource?.Count ?? 0;
            if (count > 0 && (SelectedIndex + 1 < count || IsCyclical))
                SelectedIndex = (SelectedIndex + 1) % count;
            return _slideShowDuration > 0;
        }

        static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = (CoverFlowView)bindable;
            if (oldValue is System.Collections.Specialized.INotifyCollectionChanged oldItems)
                oldItems.CollectionChanged -= view.OnItemsChanged;
            if (newValue is System.Collections.Specialized.INotifyCollectionChanged newItems)
                newItems.CollectionChanged += view.OnItemsChanged;
            view.ShowSelected();
        }

        void OnItemsChanged(object sender, EventArgs e) => ShowSelected();

        void ShowSelected()
        {
            var items = ItemsSource;
            if (ItemTemplate == null || items == null || SelectedIndex < 0 || SelectedIndex >= items.Count)
            {
                Content = null;
                return;
            }
            var item = items[SelectedIndex];
            if (Content?.BindingContext == item)
                return;
            var view = (View)ItemTemplate.CreateContent(item, this);
            view.BindingContext = item;
            Content = view;
        }
    }
}
