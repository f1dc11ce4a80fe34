// Stand-in for UXDivers.Grial's BoolMemberTemplateSelector, which no registry here serves.
using Xamarin.Forms;

namespace UXDivers.Grial
{
    public class BoolMemberTemplateSelector : DataTemplateSelector
    {
        public string MemberName { get; set; }
        public DataTemplate TrueDataTemplate { get; set; }
        public DataTemplate FalseDataTemplate { get; set; }

        /// <summary>Picks by the entry's bool member MemberName; an entry without it counts as false.</summary>
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            var member = item?.GetType().GetProperty(MemberName);
            return member?.GetValue(item) is true ? TrueDataTemplate : FalseDataTemplate;
        }
    }
}
