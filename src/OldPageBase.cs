/*
 * Base page that, on the first request of a page, applies ExtAspNet theme and language choices to
 * the page's PageManager. The choices are read from the "Theme" and "Language" cookies and parsed
 * case-insensitively into the library's enums. Missing or unparseable cookies leave the manager's
 * settings untouched.
 */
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
                // Pages without a PageManager have a null Instance and skip the cookies.
                if (ExtAspNet.PageManager.Instance != null)
                {
                    HttpCookie cookie = Request.Cookies["Theme"];
                    if (cookie != null)
                    {
                        string value = cookie.Value;
                        ExtAspNet.Theme theme;
                        // Enum.TryParse also accepts numeric text, so a number in the cookie is
                        // applied as well.
                        if (Enum.TryParse(value, true, out theme)) ExtAspNet.PageManager.Instance.Theme = theme;
                    }

                    cookie = Request.Cookies["Language"];
                    if (cookie != null)
                    {
                        string value = cookie.Value;
                        ExtAspNet.Language language;
                        if (Enum.TryParse(value, true, out language)) ExtAspNet.PageManager.Instance.Language = language;
                    }
                }
            }
        }

    }
}
