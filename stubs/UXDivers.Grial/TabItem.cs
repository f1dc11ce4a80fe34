// Stand-in for UXDivers.Grial's TabItem, which no registry here serves: one tab's header glyph
// and content.
using System;
using Xamarin.Forms;

namespace UXDivers.Grial
{
    public class TabItem : ContentView
    {
        public string IconText { get; set; }

        /// <summary>Raised each time the tab's header is tapped, also when the tab is already selected.</summary>
        public event EventHandler Tapped;

        internal void OnTapped() => Tapped?.Invoke(this, EventArgs.Empty);
    }
}
