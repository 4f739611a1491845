using System;

namespace ElneraComponent.Model
{
    /// <summary>A row of the administration table X_Role.</summary>
    public class X_Role
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
