/*
 * ASP.NET application class whose only working hook sets up log4net at startup; the session,
 * request, authentication, error and end handlers are empty.
 */
using System;
using System.IO;
using System.Web;

namespace PelriBex
{
    public class Global : System.Web.HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
            // ConfigureAndWatch loads log4net.config from the site root and reapplies it whenever
            // that file changes, so logging can be retuned without a restart.
            log4net.Config.XmlConfigurator.ConfigureAndWatch(new FileInfo(Server.MapPath("~/log4net.config")));
        }

        protected void Session_Start(object sender, EventArgs e)
        {
        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {
        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {
        }

        protected void Application_Error(object sender, EventArgs e)
        {
        }

        protected void Session_End(object sender, EventArgs e)
        {
        }

        protected void Application_End(object sender, EventArgs e)
        {
        }
    }
}
