/*
 * Chooses a template for items on the package screen. A PackageProductGroup gets
 * ProductGroupTemplate, a PackageGroupBackButton gets BackButtonTemplate, and any other non-null
 * item gets PackageItemTemplate. Null content falls back to the base selector, which returns null.
 */
using System.Windows;
using System.Windows.Controls;
using OnlineOrdering.ViewModels;
using Online.SolleVia.Data.Web;

namespace OnlineOrdering.Views
{
    public class PackageObjectSelector : DataTemplateSelector
    {
        public DataTemplate ProductGroupTemplate { get; set; }
        public DataTemplate PackageItemTemplate { get; set; }
        public DataTemplate BackButtonTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item != null)
            {
                if (item is PackageProductGroup)
                    return ProductGroupTemplate;
                else if(item is PackageGroupBackButton)
                    return BackButtonTemplate;
                else
                    return PackageItemTemplate;
            }
            else
                return base.SelectTemplate(item, container);
        }
    }


}
