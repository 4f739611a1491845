using System;

namespace ElneraComponent.Model
{
    /// <summary>A row of the administration table X_Dept.</summary>
    public class X_Dept
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
