/*
 * Holds a description, an order number and an observable collection of package items, which the
 * constructor creates empty so Items starts non-null.
 */
using System.Collections.ObjectModel;

namespace Online.SolleVia.Data.Web
{
    public class PackageProductGroup
    {
        public PackageProductGroup()
        {
            Items = new ObservableCollection<OnlinePackageItem>();
        }
    
        public int nlOrder { get; set; }
        public string GroupDescription { get; set; }
        public ObservableCollection<OnlinePackageItem> Items { get; set; }
    }
}
