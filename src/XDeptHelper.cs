using System.Collections.Generic;

namespace PelriBex
{
    public class XDeptHelper
    {
        /// <summary>
        /// The departments in tree order: each department is followed by its descendants, children
        /// in the order of the given collection (callers sort it by SortIndex). TreeLevel is the
        /// depth (roots 0); every item is Enabled. Roots have ParentDeptId 0; a department whose
        /// parent is not in the collection (deleted) or that sits in a loop is listed as a root,
        /// so it stays visible.
        /// </summary>
        public static List<MyDept> GetMyDeptCollection(XDeptCollection depts)
        {
            List<MyDept> result = new List<MyDept>();
            HashSet<int> ids = new HashSet<int>();
            foreach (XDept d in depts) ids.Add(d.Id);

            HashSet<int> added = new HashSet<int>();
            foreach (XDept d in depts)
                if (d.ParentDeptId == 0 || !ids.Contains(d.ParentDeptId)) AddNode(depts, d, 0, result, added);
            foreach (XDept d in depts)
                if (!added.Contains(d.Id)) AddNode(depts, d, 0, result, added);
            return result;
        }

        private static void AddNode(XDeptCollection all, XDept dept, int level, List<MyDept> result, HashSet<int> added)
        {
            if (!added.Add(dept.Id)) return;
            MyDept my = new MyDept();
            my.Id = dept.Id;
            my.Name = dept.Name;
            my.SortIndex = dept.SortIndex;
            my.Remark = dept.Remark;
            my.TreeLevel = level;
            my.Enabled = true;
            result.Add(my);
            foreach (XDept child in all)
                if (child.ParentDeptId == dept.Id) AddNode(all, child, level + 1, result, added);
        }
    }
}
