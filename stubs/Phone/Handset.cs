// Stand-in for the phone: starts the app, prints what its screen shows and taps what a line
// names. A renderer is not rebuilt: the screen is read off the pages' elements.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Mibeto;
using UXDivers.Grial;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Phone
{
    public sealed class Handset
    {
        const string Loading = "(loading)";
        static MainThread _main;

        readonly Application _app;
        readonly List<(string Name, Action Tap)> _targets = new List<(string, Action)>();
        WebView _web;

        Handset(Application app) => _app = app;

        Shell Shell => (Shell)_app.MainPage;

        /// <summary>Starts the app on the phone, with its WordPress site at <paramref name="site"/> where one is given.</summary>
        public static Handset Start(string site = null)
        {
            if (_main == null)
            {
                _main = new MainThread();
                Device.PlatformServices = new PlatformServices(_main);
                Device.SetIdiom(TargetIdiom.Phone);
                // The XAML loader registers itself with the DependencyService, which looks only once.
                typeof(Xamarin.Forms.Xaml.Extensions).Assembly.GetTypes();
                DependencyService.Register<ISystemResourcesProvider, SystemResources>();
            }
            if (site != null)
                GlobalSettings.SiteUrl = site;
            return new Handset(_main.Invoke(() => new App()));
        }

        public static void Main(string[] args)
        {
            var phone = Start(args.FirstOrDefault());
            Console.WriteLine(phone.Screen());
            string line;
            while ((line = Console.ReadLine()) != null)
                Console.WriteLine(phone.Tap(line.Trim()));
        }

        /// <summary>What the screen shows once it has settled.</summary>
        public string Screen()
        {
            string last = null;
            for (var i = 0; i < 50; i++)
            {
                // A phone redraws as it changes. Here the screen is read every 100 ms and returned
                // once two reads match and show no (loading). After 50 reads, about five seconds,
                // it is returned as it stands.
                Thread.Sleep(100);
                var now = _main.Invoke(Render);
                if (now == last && !now.Contains(Loading))
                    break;
                last = now;
            }
            return last;
        }

        /// <summary>
        /// Taps what the line names: a flyout entry, a text, an image's address, "tab N" or "back";
        /// "go ADDRESS" follows a link in the web view on screen to that address.
        /// </summary>
        public string Tap(string name)
        {
            _main.Invoke(() =>
            {
                Render();
                if (name == "back")
                    Back();
                else if (name.StartsWith("go ") && _web != null)
                    _web.Source = name.Substring(3);
                else
                    (_targets.FirstOrDefault(target => target.Name == name).Tap
                        ?? (() => Console.WriteLine($"nothing to tap named {name}")))();
                return 0;
            });
            return Screen();
        }

        /// <summary>The phone's back button: a modal page that doesn't keep it closes; else the shell takes it.</summary>
        void Back()
        {
            var modal = Shell.Navigation.ModalStack.LastOrDefault();
            if (modal == null)
                Shell.SendBackButtonPressed();
            else if (!modal.SendBackButtonPressed())
                Shell.Navigation.PopModalAsync();
        }

        string Render()
        {
            _targets.Clear();
            _web = null;
            var lines = new List<string>();
            var modal = Shell.Navigation.ModalStack.LastOrDefault();
            if (modal == null)
                ((IShellContentController)Shell.CurrentItem.CurrentItem.CurrentItem).GetOrCreateContent();
            var page = modal ?? Shell.CurrentPage;
            lines.Add($"== {page.Title} ==");
            Walk(page, lines, null);
            if (modal == null)
            {
                var entries = Shell.Items.SelectMany(item => item.Items).SelectMany(section => section.Items).ToList();
                foreach (var content in entries)
                    _targets.Add((content.Title, () => Select(content)));
                lines.Add("flyout: " + string.Join(" | ", entries.Select(content => content.Title)));
            }
            return string.Join(Environment.NewLine, lines);
        }

        void Select(ShellContent content)
        {
            var section = (ShellSection)content.Parent;
            var item = (ShellItem)section.Parent;
            section.CurrentItem = content;
            item.CurrentItem = section;
            Shell.CurrentItem = item;
        }

        void Walk(Element element, List<string> lines, Action tap)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                return;
            if (element is View view)
                tap = Tapping(view) ?? tap;
            switch (element)
            {
                case Label label when !string.IsNullOrEmpty(label.Text):
                    Show(lines, label.Text, label.Text, tap);
                    break;
                case Button button:
                    Show(lines, $"[{button.Text}]", button.Text, button.SendClicked);
                    break;
                case WebView web when web.Source is UrlWebViewSource source:
                    _web = web;
                    Show(lines, $"web: {source.Url}", source.Url, tap);
                    break;
                case Image image when image.Source is UriImageSource source:
                    Show(lines, $"image: {source.Uri}", source.Uri.ToString(), tap);
                    break;
                case ActivityIndicator indicator when indicator.IsRunning:
                    lines.Add(Loading);
                    break;
                case TabControl tabs:
                    for (var i = 0; i < tabs.TabItems.Count; i++)
                    {
                        var header = (View)((StackLayout)((StackLayout)tabs.Content).Children[0]).Children[i];
                        _targets.Add(($"tab {i + 1}", Tapping(header)));
                    }
                    lines.Add("tabs: " + string.Join(" ", tabs.TabItems.Select((item, i) => i == tabs.SelectedIndex ? $"{i + 1}*" : $"{i + 1}")));
                    Walk(tabs.TabItems[tabs.SelectedIndex], lines, tap);
                    return;
                case ListView list:
                    var cells = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
                    for (var i = 0; i < cells.Count; i++)
                    {
                        var (index, cell) = (i, cells[i]);
                        // Rows are tapped through NotifyRowTapped, the call a platform's list
                        // renderer makes on a touch, which updates SelectedItem and raises
                        // ItemTapped.
                        Walk(((ViewCell)cell).View, lines, () => list.NotifyRowTapped(index, cell));
                    }
                    return;
            }
            foreach (var child in ((IElementController)element).LogicalChildren)
                Walk(child, lines, tap);
        }

        /// <summary>What tapping the view does, or null when it has no tap recognizer.</summary>
        static Action Tapping(View view)
        {
            var taps = view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList();
            return taps.Count == 0 ? null : () => taps.ForEach(recognizer => recognizer.SendTapped(view));
        }

        void Show(List<string> lines, string line, string name, Action tap)
        {
            lines.Add(line);
            if (tap != null)
                _targets.Add((name, tap));
        }
    }
}
