using System;
namespace PelriBex {
    /// <summary>
    /// Strongly-typed collection for the XRole class.
    /// </summary>
    [Serializable]
    public class XRoleCollection : SubSonic.ActiveList<XRole, XRoleCollection> {
        public XRoleCollection() {}
    }
}
