using System;

namespace ElneraComponent.Model
{
    /// <summary>A row of the administration table X_User.</summary>
    public class X_User
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string RealName { get; set; }
        public int? DeptId { get; set; }
    }
}
