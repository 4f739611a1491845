using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using ExtAspNet;
using log4net;


namespace PelriBex
{
    public partial class _default : PageBase
    {
    }
}
