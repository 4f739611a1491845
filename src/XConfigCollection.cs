/*
 * Typed SubSonic list of XConfig records, with an in-memory Filter that drops items failing the
 * collection's stored where conditions.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
namespace PelriBex {
    [Serializable]
    public class XConfigCollection : SubSonic.ActiveList<XConfig, XConfigCollection> {        
        public XConfigCollection() {}
        
        /// <summary>
        /// Filters an existing collection based on the set criteria. This is an in-memory filter
        /// </summary>
        /// <returns>XConfigCollection</returns>
        public XConfigCollection Filter() {
            // Walks from the end so each removal leaves the indexes still to visit unchanged. Only
            // an Equals comparison can remove an item, and any other comparison keeps it. The
            // break stops checking conditions for an item once it is removed.
            for (int i = this.Count - 1; i > -1; i--) {
                XConfig o = this[i];
                foreach (SubSonic.Where w in this.wheres) {
                    bool remove = false;
                    System.Reflection.PropertyInfo pi = o.GetType().GetProperty(w.ColumnName);
                    if (pi.CanRead) {
                        object val = pi.GetValue(o, null);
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
                        break;
                    }
                }
            }
            return this;
        }
    }
}
