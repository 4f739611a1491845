using System;
namespace PelriBex {
    /// <summary>
    /// Strongly-typed collection for the XJobTitle class.
    /// </summary>
    [Serializable]
    public class XJobTitleCollection : SubSonic.ActiveList<XJobTitle, XJobTitleCollection> {
        public XJobTitleCollection() {}
    }
}
