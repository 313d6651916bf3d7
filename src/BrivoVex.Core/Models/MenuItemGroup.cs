/*
 * A named list of menu items that also carries its own sort position among groups.
 */
using System.Collections.Generic;
using System.Linq;

namespace BrivoVex.Core.Models
{
    public class MenuItemGroup : List<MenuItem>
    {
        public string GroupName { get; set; }
        public int Order { get; set; }

        public MenuItemGroup()
        {
        }

        /// <summary>
        /// Sorts the given items by ascending Order before filling the list; OrderBy is stable, so
        /// items with equal Order keep their input order.
        /// </summary>
        public MenuItemGroup(string name , int order, IEnumerable<MenuItem> collection) : base(collection.OrderBy(x=> x.Order).AsArray())
        {
            GroupName = name;
            Order = order;
        }
    }
}
