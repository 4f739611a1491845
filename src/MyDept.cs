/*
 * Department type extending MyBaseClass with an integer sort position and a remark text, both
 * plain field-backed properties.
 */
namespace PelriBex
{
    public class MyDept : MyBaseClass
    {
        private int sortIndex;

        public int SortIndex
        {
            get { return sortIndex; }
            set { sortIndex = value; }
        }
        private string remark;

        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }
    }
}
