/*
 * A SubSonic list of XUser records that can prune itself in memory against its stored where
 * clauses, reading each clause's column through reflection as an XUser property of the same name.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Data;
using SubSonic;
namespace PelriBex
{
        [Serializable]
	public class XUserCollection : ActiveList<XUser, XUserCollection>
	{	   
		public XUserCollection() {}
        public XUserCollection Filter()
        {
            // Walks from the end so removing the current item does not shift those still to be
            // checked.
            for (int i = this.Count - 1; i > -1; i--)
            {
                XUser o = (XUser)this[i];
                foreach (SubSonic.Where w in this.wheres)
                {
                    bool remove = false;
                    System.Reflection.PropertyInfo pi = o.GetType().GetProperty(w.ColumnName);
                    if (pi.CanRead)
                    {
                        object val = pi.GetValue(o, null);
                        // Only Equals clauses are tested, e.g. Name = "x" drops users whose Name
                        // differs; other comparisons never remove anything.
                        switch (w.Comparison)
                        {
                            case SubSonic.Comparison.Equals:
                                if (!object.Equals(val, w.ParameterValue))
                                {
                                    remove = true;
                                }
                                break;
                        }
                    }
                    if (remove)
                    {
                        this.Remove(o);
                        break;
                    }
                }
            }
            return this;
        }
		
	}
}
