/*
 * Pairs a modifying code and its description with the list of online modifying items in that
 * group.
 */
using System.Collections.Generic;
using Online.SolleVia.Data.Web;

namespace OnlineOrdering.ViewModels
{
    public class ModifyingGroup
    {
        public int ModifyingCode { get; set; }

        public string Description { get; set; }

        public List<OnlineModifyingItem> Items { get; set; }
    }
}
