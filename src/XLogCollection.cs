/*
 * Serializable SubSonic list of XLog records. Its Filter method removes, in place, every loaded
 * item that fails an Equals condition in the list's wheres, reading the named column through
 * reflection.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Collections.Generic;
using SubSonic;

namespace PelriBex
{
    [Serializable]
    public class XLogCollection : ActiveList<XLog, XLogCollection>
    {
        public XLogCollection()
        {
        }

        public XLogCollection Filter()
        {
            // Walks backwards so removing item i leaves the unvisited lower indexes unchanged.
            for (int i = this.Count - 1; i > -1; i--)
            {
                XLog o = this[i];
                foreach (SubSonic.Where w in this.wheres)
                {
                    bool remove = false;
                    // Each where's ColumnName must name a public property of XLog.
                    System.Reflection.PropertyInfo pi = o.GetType().GetProperty(w.ColumnName);
                    if (pi.CanRead)
                    {
                        object val = pi.GetValue(o, null);
                        // Only Equals conditions can remove an item; other comparisons keep it.
                        switch (w.Comparison)
                        {
                            case Comparison.Equals:
                                // object.Equals compares boxed types too, so an int 5 column
                                // against a long 5 parameter counts as unequal.
                                if (!object.Equals(val, w.ParameterValue))
                                    remove = true;
                                break;
                        }
                    }
                    if (remove)
                    {
                        this.Remove(o);
                        // Once the item is removed, the remaining wheres for it are skipped.
                        break;
                    }
                }
            }
            // The same instance is returned, already filtered, so calls can be chained.
            return this;
        }
    }
}
