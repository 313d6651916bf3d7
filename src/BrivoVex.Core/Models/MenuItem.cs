/*
 * One menu entry: a title, a view-model Type and a sort position that MenuItemGroup orders by.
 */
using System;
using BrivoVex.Core.ViewModels.Base;

namespace BrivoVex.Core.Models
{
    public class MenuItem
    {
        public string Title { get; set; }
        public Type ViewModelType { get; set; }
        public int Order { get; set; }

        public MenuItem()
        {

        }

        public MenuItem(string title, Type viewModelType, int order)
        {
            Title = title;
            ViewModelType = viewModelType;
            Order = order;
        }
    }
}
