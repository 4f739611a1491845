using System.Collections.Generic;

namespace PelriBex
{
    public class XMenuHelper
    {
        /// <summary>
        /// The menus in tree order: each menu is followed by its descendants, children in the
        /// order of the given collection (callers sort it by SortIndex). TreeLevel is the depth
        /// (roots 0); every item is Enabled. Roots have ParentMenuId 0; a menu whose parent is not
        /// in the collection (deleted) or that sits in a loop is listed as a root, so it stays
        /// visible.
        /// </summary>
        public static List<MyMenu> GetMyMenuCollection(XMenuCollection menus)
        {
            List<MyMenu> result = new List<MyMenu>();
            HashSet<int> ids = new HashSet<int>();
            foreach (XMenu m in menus) ids.Add(m.Id);

            HashSet<int> added = new HashSet<int>();
            foreach (XMenu m in menus)
                if (m.ParentMenuId == 0 || !ids.Contains(m.ParentMenuId)) AddNode(menus, m, 0, result, added);
            foreach (XMenu m in menus)
                if (!added.Contains(m.Id)) AddNode(menus, m, 0, result, added);
            return result;
        }

        private static void AddNode(XMenuCollection all, XMenu menu, int level, List<MyMenu> result, HashSet<int> added)
        {
            if (!added.Add(menu.Id)) return;
            MyMenu my = new MyMenu();
            my.Id = menu.Id;
            my.Name = menu.Name;
            my.ImageUrl = menu.ImageUrl;
            my.NavigateUrl = menu.NavigateUrl;
            my.SortIndex = menu.SortIndex;
            my.Remark = menu.Remark;
            my.TreeLevel = level;
            my.Enabled = true;
            result.Add(my);
            foreach (XMenu child in all)
                if (child.ParentMenuId == menu.Id) AddNode(all, child, level + 1, result, added);
        }
    }
}
