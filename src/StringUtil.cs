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

            // Default JSBeautifyOptions are used, so indentation and layout follow the library's
            // defaults rather than any caller setting.
            JSBeautifyLib.JSBeautify beauty = new JSBeautifyLib.JSBeautify(source, new JSBeautifyLib.JSBeautifyOptions());
            return beauty.GetResult();

        }

        /// <summary>
        /// The member of enumType with this name, case-insensitively (e.g. an ExtAspNet Icon named
        /// in X_Config's HelpList); throws ArgumentException for an unknown name.
        /// </summary>
        public static object EnumFromName(System.Type enumType, string name)
        {
            return System.Enum.Parse(enumType, name, true);
        }
    }


}
