using System;
using System.Web;
using System.Web.UI;

/// <summary>
/// 所有页面基类
/// </summary>
namespace PelriBex
{
    public class OldPageBase : Page
    {
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            if (!IsPostBack)
            {
                if (ExtAspNet.PageManager.Instance != null)
                {
                    HttpCookie cookie = Request.Cookies["Theme"];
                    if (cookie != null)
                    {
                        string value = cookie.Value;
                        ExtAspNet.PageManager.Instance.Theme = (ExtAspNet.Theme)Enum.Parse(typeof(ExtAspNet.Theme), value, true);
                    }

                    cookie = Request.Cookies["Language"];
                    if (cookie != null)
                    {
                        string value = cookie.Value;
                        ExtAspNet.PageManager.Instance.Language = (ExtAspNet.Language)Enum.Parse(typeof(ExtAspNet.Language), value, true);
                    }
                }
            }
        }

    }
}
