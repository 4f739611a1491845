namespace PelriBex
{
    /// <summary>
    /// A node of a list shown as a tree (MyDept, MyMenu): the fields that the tree drop-downs and
    /// grids bind by name ("Id", "Name", "TreeLevel", "Enabled").
    /// </summary>
    public class MyBaseClass
    {
        private int id;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        private int treeLevel;

        /// <summary>Depth in the tree; roots are 0.</summary>
        public int TreeLevel
        {
            get { return treeLevel; }
            set { treeLevel = value; }
        }
        private bool enabled = true;

        /// <summary>Whether the node can be selected; true unless turned off.</summary>
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }
    }
}
