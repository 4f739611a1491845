/*
 * A data class, derived from MyBaseClass, with four get/set properties each backed by a private
 * field: an image URL, a navigation URL, an integer sort index and a remark. It has no validation
 * or logic.
 */
namespace PelriBex
{
    public class MyMenu : MyBaseClass
    {
        private string imageUrl;

        public   string ImageUrl
        {
          get { return imageUrl; }
          set { imageUrl = value; }
        }
       
       
        private string navigateUrl;                //导航链接
        public string NavigateUrl
        {
            get { return navigateUrl; }
            set { navigateUrl = value; }
        }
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
