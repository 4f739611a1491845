/*
 * Holds a list of XDept records that can be trimmed in memory by its stored where clauses. Filter
 * reads each clause's column from every item by reflection and removes items that fail an equality
 * test, returning the same collection.
 */
using System;
using System.Data;
using ElneraComponent.Database;
using System.Reflection;
using System.Xml.Serialization;
using SubSonic;
using SubSonic.Utilities;

namespace PelriBex{
	#region XDeptCollection
	[Serializable]
	public class XDeptCollection : ActiveList<XDept, XDeptCollection>{	
		public XDeptCollection(){}

        public XDeptCollection Filter() {
            // Walking from the last index keeps the remaining indexes valid while items are
            // removed.
            for (int i = this.Count - 1; i > -1; i--) {
                XDept o = this[i];
                foreach (SubSonic.Where w in this.wheres) {
                    bool remove = false;
                    System.Reflection.PropertyInfo pi = o.GetType().GetProperty(w.ColumnName);
                    if (pi.CanRead) {
                        object val = pi.GetValue(o, null);
                        // Only Equals clauses are evaluated, so any other comparison keeps the
                        // item.
                        switch (w.Comparison) {
                            case SubSonic.Comparison.Equals:
                                if (!object.Equals(val, w.ParameterValue)) { 
                                    remove = true;   
                                }
                                break;
                        }
                    }
                    if (remove) {
                        this.Remove(o);
                        // Checking stops at the first failing clause because the item is already
                        // removed.
                        break;
                    }
                }
            }
            return this;
        }
		
	}
	#endregion	
}
