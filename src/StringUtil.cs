using System.Web;

namespace PelriBex
{
    public class StringUtil
    {
        /// <summary>

        /// Javascript代码格式化

        /// </summary>

        public static string GetJSBeautifyString(string source)
        {

            JSBeautifyLib.JSBeautify beauty = new JSBeautifyLib.JSBeautify(source, new JSBeautifyLib.JSBeautifyOptions());
            return beauty.GetResult();

        }
    }


}
