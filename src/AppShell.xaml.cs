/*
 * Builds the app's Shell by filling a table that maps route names to page types and registering
 * each name with Xamarin.Forms routing, then binds the shell to itself and, on first launch, shows
 * a walkthrough page modally.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Mibeto.Views.Articles;

namespace Mibeto
{
    public partial class AppShell : Shell
    {
        /// <summary>
        /// Read-only view of the route table; two names, "articledetails" and "articleDetailPage",
        /// both lead to ArticleDetailPage.
        /// </summary>
        public Dictionary<string, Type> Routes { get => _routes; }
        private Dictionary<string, Type> _routes = new Dictionary<string, Type>();

        public AppShell()
        {
            InitializeComponent();

            RegisterRoutes();

            BindingContext = this;

            if (GlobalSettings.IsFirstLoad)
            {
                // The flag is cleared before the push, so the walkthrough appears only on first
                // load; the push is not awaited.
                GlobalSettings.IsFirstLoad = false;
                this.Navigation.PushModalAsync(new WalkthroughFlatPage());
            }
        }

        private void RegisterRoutes()
        {
            // Dictionary.Add throws on a repeated key, so every route name here must be unique.
            _routes.Add("articledetails", typeof(ArticleDetailPage));
            _routes.Add("memberpage", typeof(MemberPage));
            _routes.Add("articleDetailPage", typeof(ArticleDetailPage));
            _routes.Add("branchpage", typeof(NavigationCardsListPage));
            _routes.Add("enquirypage", typeof(EnquiryPage));

            foreach (KeyValuePair<string, Type> item in _routes)
            {
                Routing.RegisterRoute(item.Key, item.Value);
            }


        }

        void OnNavigating(System.Object sender, Xamarin.Forms.ShellNavigatingEventArgs e)
        {
        }

        void OnNavigated(System.Object sender, Xamarin.Forms.ShellNavigatedEventArgs e)
        {
        }
    }
}
