/*
 * Feeds the home tab page from a WordPress site's REST API. LoadCategories and GetSliders each
 * fetch one JSON list through a shared HttpClient, turn it into Category or Post entries and queue
 * them onto the main thread into the bound collections, with IsBusy true during the request.
 * Tapping a category or the current slide sends the shell to articledetails with the link as its
 * url query.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Input;
using Newtonsoft.Json;
using Xamarin.Forms;
using Mibeto.Models;

namespace Mibeto.ViewModels.Navigation.Tabs
{
    public class TabControlCustomSampleViewModel : INotifyPropertyChanged
    {
        static readonly HttpClient Client = new HttpClient();

        bool _isBusy;

        public TabControlCustomSampleViewModel()
        {
            ItemSelectCommand = new Command<Category>(category => OpenDetailPage(category.link));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public ObservableCollection<Category> Items { get; } = new ObservableCollection<Category>();

        public ObservableCollection<Post> Sliders { get; } = new ObservableCollection<Post>();

        /// <summary>The slide on screen, followed from the slider's SelectedIndex.</summary>
        public int CurrentIndex { get; set; }

        public ICommand ItemSelectCommand { get; }

        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                _isBusy = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsBusy)));
            }
        }

        public Task LoadCategories() => Load("categories", Items);

        public Task GetSliders() => Load("posts", Sliders);

        /// <summary>
        /// Throws when Sliders is empty or CurrentIndex is past its end, such as before GetSliders
        /// has added any posts.
        /// </summary>
        public Task GotoDetailPage() => OpenDetailPage(Sliders[CurrentIndex].link);

        /// <summary>
        /// Escaping keeps a link's own ? and &amp; from splitting the route's query; a null link
        /// throws here.
        /// </summary>
        Task OpenDetailPage(string url) => Shell.Current.GoToAsync($"articledetails?url={Uri.EscapeDataString(url)}");

        async Task Load<T>(string path, ObservableCollection<T> target)
        {
            IsBusy = true;
            try
            {
                var json = await Client.GetStringAsync($"{GlobalSettings.SiteUrl}/wp-json/wp/v2/{path}");
                var entries = JsonConvert.DeserializeObject<List<T>>(json);
                // The entries are only queued, so they may arrive after IsBusy is already false;
                // nothing clears the collection first, so a second load appends every entry again.
                Device.BeginInvokeOnMainThread(() => entries.ForEach(target.Add));
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
