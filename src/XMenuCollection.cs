/*
 * Filters the collection in place, removing each menu whose property named by a where condition
 * fails that condition. Property values are read through reflection, and only Equals comparisons
 * can remove an item.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Reflection;
using SubSonic;
namespace PelriBex {
#region XMenuCollection
	[Serializable]
	public class XMenuCollection : ActiveList<XMenu, XMenuCollection> {	   
		public XMenuCollection() {}
		public XMenuCollection Filter() {
            // Walks backwards so that a removal does not shift indices that are still to be
            // visited. For example, a count of 3 visits indexes 2, 1 and 0.
            for (int i = this.Count - 1; i > -1; i--) {
                XMenu o = this[i];
                foreach (Where w in this.wheres) {
                    bool remove = false;
                    // A column name with no matching public property gives null here, and
                    // pi.CanRead then throws.
                    PropertyInfo pi = o.GetType().GetProperty(w.ColumnName);
                    if (pi.CanRead) {
                        object val = pi.GetValue(o, null);
                        switch (w.Comparison) {
                            case Comparison.Equals:
                                if (!object.Equals(val, w.ParameterValue)) {
                                    remove = true;
                                }
                                break;
                        }
                    }
                    if (remove) {
                        this.Remove(o);
                        // Stops checking conditions once the item has been removed.
                        break;
                    }
                }
            }
            // Returns this same instance, now filtered, not a copy.
            return this;
        }
	} 
	#endregion
}
