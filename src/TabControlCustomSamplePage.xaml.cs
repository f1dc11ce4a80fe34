/*
 * Sets up a tabbed page that loads categories and then sliders through its view model on a
 * background task, navigates to a detail page when a slider item is tapped, and points each of
 * three web views at a fixed address when its tab is tapped.
 */
using System;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Mibeto.ViewModels.Navigation.Tabs;

namespace Mibeto
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TabControlCustomSamplePage : ContentPage
	{		
		/// <summary>
		/// Casts BindingContext on every access, so it throws unless BindingContext already holds
		/// this view model type.
		/// </summary>
		TabControlCustomSampleViewModel _context => (TabControlCustomSampleViewModel)BindingContext;

		public TabControlCustomSamplePage ()
		{
			// Runs before the background task below reads _context.
			InitializeComponent ();

			// Runs off the UI thread so the constructor returns at once. GetSliders runs only
			// after LoadCategories completes.
			Task.Run(async () => {
				await _context.LoadCategories();
				_context.GetSliders();
			});
		}

		async void OnSliderItemTapped(object sender, EventArgs e)
		{
			await _context.GotoDetailPage();
		}

		void FBTabTapped(object sender, EventArgs e)
		{
			// The web view gets its address only on the first tap, so nothing loads before then.
			FBview.Source = "https://www.facebook.com/exampleshop/";
		}

		void CartTabTapped(object sender, EventArgs e)
		{
			Cartview.Source = "https://shop.example";
		}

		void AccTabTapped(object sender, EventArgs e)
		{
			Accview.Source = "https://register.incard.my/wallet/EXAMPLE";
		}
	}
}
