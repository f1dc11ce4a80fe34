/*
 * Runs the app end to end through Handset. Handset starts the app against a site address, Screen
 * reads the current screen as text, and Tap acts on a label and returns the screen that follows.
 * Each test sets GlobalSettings.IsFirstLoad before starting, because that flag decides whether the
 * walkthrough or the shell appears, and it is shared between tests along with Application.Current.
 * The checks match substrings and header lines of the screen text, so renaming titles or labels,
 * or reordering the flyout, breaks them.
 */
using System.Threading;
using Mibeto;
using Phone;
using Xamarin.Forms;
using Xunit;

// The app and Xamarin.Forms hold global state (Application.Current, GlobalSettings): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Mibeto.Tests
{
    /// <summary>Drives the app on the phone stand-in against the WordPress stand-in, as a user would.</summary>
    public class AppTests
    {
        /// <summary>
        /// Base address of the site the app reads. The no-posts test appends a path to it.
        /// </summary>
        const string Site = "http://127.0.0.1:3917";

        /// <summary>
        /// Clears the first-load flag so the app opens on the shell. Without this, a flag left set
        /// by another test would show the walkthrough instead.
        /// </summary>
        static Handset StartAfterWalkthrough(string site = Site)
        {
            GlobalSettings.IsFirstLoad = false;
            return Handset.Start(site);
        }

        [Fact]
        public void Start_ShowsTheShellWhoseRoutesResolveToTheirPages()
        {
            var phone = StartAfterWalkthrough();

            // The flyout is matched as one joined line, so the order of the items matters as well
            // as their titles.
            Assert.Contains("flyout: Home | Facebook | Shopping | Account | About", phone.Screen());
            var shell = Assert.IsType<AppShell>(Application.Current.MainPage);
            // Every route the shell lists must create a page of exactly the mapped type. A route
            // registered against the wrong page fails here.
            foreach (var route in shell.Routes)
                Assert.IsType(route.Value, Routing.GetOrCreateContent(route.Key));
        }

        [Fact]
        public void Walkthrough_StepsThroughToTheHomePage_OnFirstLoadOnly()
        {
            // Starts without the helper because this test needs the flag set.
            GlobalSettings.IsFirstLoad = true;
            var phone = Handset.Start(Site);

            var screen = phone.Screen();
            Assert.Contains("Welcome", screen);
            Assert.DoesNotContain("flyout:", screen);
            // Two Next taps reach the last step, the only one that offers Finish.
            Assert.Contains("Membership", phone.Tap("Next"));
            screen = phone.Tap("Next");
            Assert.Contains("Benefit", screen);
            Assert.Contains("[Finish]", screen);
            Assert.StartsWith("== Mibeto ==", phone.Tap("Finish"));

            // A second start without touching the flag must skip the walkthrough. This only holds
            // if Finish clears the first-load flag.
            Assert.StartsWith("== Mibeto ==", Handset.Start(Site).Screen());
        }

        [Fact]
        public void Flyout_OpensEachPage()
        {
            var phone = StartAfterWalkthrough();

            Assert.Contains("web: https://www.facebook.com/examplestore/", phone.Tap("Facebook"));
            Assert.Contains("web: https://shop.example", phone.Tap("Shopping"));
            Assert.Contains("web: https://register.incard.my/wallet/EXAMPLE", phone.Tap("Account"));
            // Home brings back the tabbed page. The strip text must begin with tab 1 marked by a
            // star.
            Assert.Contains("tabs: 1*", phone.Tap("Home"));
        }

        [Fact]
        public void Back_StaysOnFacebook_AndLeavesAPushedPage()
        {
            var phone = StartAfterWalkthrough();

            phone.Tap("Facebook");
            // Back from the Facebook page keeps it on screen rather than leaving it.
            Assert.StartsWith("== Facebook ==", phone.Tap("back"));
            phone.Tap("About");
            // Member is pushed on top of About, so back pops it and returns to About.
            Assert.StartsWith("== Member ==", phone.Tap("Member"));
            Assert.StartsWith("== About ==", phone.Tap("back"));
        }

        [Fact]
        public void Home_ShowsTheSitesCategoriesAndSlides_AndOpensWhatIsTapped()
        {
            var phone = StartAfterWalkthrough();

            var screen = phone.Screen();
            // The three categories must come on consecutive lines in this order.
            Assert.Contains(string.Join(System.Environment.NewLine, "Groceries", "Household", "Promotions"), screen);
            Assert.Contains("image: https://store.example/wp-content/uploads/2026/12/year-end-sale.jpg", screen);
            // Waits one slider interval. If the interval grows past this, the next check sees the
            // first slide still.
            Thread.Sleep(5000); // the slider moves on every 5000 ms
            var slide = "https://store.example/wp-content/uploads/2026/12/free-delivery.jpg";
            Assert.Contains($"image: {slide}", phone.Screen());

            // Tapping the slide's image opens its post, and back returns home before the category
            // tap.
            Assert.Contains("web: https://store.example/2026/12/free-delivery/", phone.Tap(slide));
            phone.Tap("back");
            Assert.Contains("web: https://store.example/category/household/", phone.Tap("Household"));
        }

        [Fact]
        public void Home_OnASiteWithoutPosts_ShowsNoSlides()
        {
            var phone = StartAfterWalkthrough(Site + "/empty");

            // One slider tick with zero slides must still leave the categories shown and no image
            // line.
            Thread.Sleep(5000); // a tick of the slider with no slides
            var screen = phone.Screen();
            Assert.Contains("Groceries", screen);
            Assert.DoesNotContain("image:", screen);
        }

        /// <summary>
        /// Tab 2 starts at a different Facebook address from the one the flyout entry opens, so
        /// each tab's start is pinned here.
        /// </summary>
        [Theory]
        [InlineData("tab 2", "https://www.facebook.com/exampleshop/")]
        [InlineData("tab 3", "https://shop.example")]
        [InlineData("tab 4", "https://register.incard.my/wallet/EXAMPLE")]
        public void WebTab_GoesBackToItsStartAddressOnEachTap(string tab, string start)
        {
            var phone = StartAfterWalkthrough();

            phone.Tap(tab);
            // Moves the web view away first, so the next tap proves a reset rather than an
            // unchanged page.
            Assert.Contains("web: https://store.example/elsewhere", phone.Tap("go https://store.example/elsewhere"));
            Assert.Contains($"web: {start}", phone.Tap(tab));
        }

        [Fact]
        public void About_LeadsToTheBranchCards()
        {
            var phone = StartAfterWalkthrough();

            var screen = phone.Tap("About");
            Assert.Contains("Branch", screen);
            Assert.Contains("Enquiry", screen);
            Assert.Contains("Member", screen);
            screen = phone.Tap("Branch");
            Assert.StartsWith("== Branch ==", screen);
            Assert.Contains("8 Lebuh Sampel, 10200 George Town", screen);
            // Tapping the branch name keeps the Branch page on screen.
            Assert.StartsWith("== Branch ==", phone.Tap("Mibeto Trading Penang"));
        }
    }
}
