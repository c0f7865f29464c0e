/*
 * Chooses the template for item-group entries. An OnlineBaseSalesItemGroupItem gets SingleTemplate
 * when its group has lSingleSelection set, and MultipleTemplate otherwise. Any other content falls
 * back to the base selector, which yields null.
 */
using System.Windows;
using System.Windows.Controls;
using Online.SolleVia.Data.Web;

namespace OnlineOrdering.Views
{
    public class EntryTemplateSelector : DataTemplateSelector
    {
        public DataTemplate MultipleTemplate { get; set; }
        public DataTemplate SingleTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            var group = item as OnlineBaseSalesItemGroupItem;
            if (group != null)
            {
                if(group.OnlineBaseSalesItemGroup.lSingleSelection)
                    return SingleTemplate;
                else
                    return MultipleTemplate;

            }
            else
                return base.SelectTemplate(item, container);
        }
    }
}
