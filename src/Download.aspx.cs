/*
 * Sends a stored download as an attachment. The id query value is looked up, the stored path is
 * mapped to a server file, and the file's bytes go out under the stored file name.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.IO;
using ElneraComponent.DataAccess;
using ElneraComponent.Model;

namespace PelriBex
{
    public partial class Download : PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            UserDA da = new UserDA();
            EPMS_Download download = da.GetDownload(Request.QueryString["id"]).FirstOrDefault();
            // No record gives a 404, while a record whose file is missing falls through without
            // writing anything.
            if (download == null) { Response.StatusCode = 404; return; }
            FileInfo fileInfo = new System.IO.FileInfo(Server.MapPath(download.Download_FilePath));
            if (fileInfo.Exists)
            {


                Response.Clear();
                Response.Charset = "utf-8";
                EnableViewState = false;
                Response.ContentType = "application/octet-stream";
                // The file name is URL-encoded as UTF-8 so names with non-ASCII characters survive
                // in the header.
                Response.AddHeader("Content-Disposition", "attachment; filename=" + HttpUtility.UrlEncode(download.Download_FileName, System.Text.Encoding.UTF8));
                Response.WriteFile(fileInfo.FullName);
                Response.Flush();
                Response.Close();

                // Response.End stops the rest of the page pipeline, so no page markup follows the
                // file bytes.
                Response.End();

            }
        }
    }
}
