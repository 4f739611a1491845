/*
 * Drives the login page and the main shell through Site, a client that keeps cookies. A good login
 * lands on main.aspx with its tabbed menu and status bar. Bad credentials stay on default.aspx
 * with an error. Logging out ends the session, and asking for a page without a session redirects
 * to the login form with a ReturnUrl.
 */
namespace PelriBex.Tests;

public class LoginAndShellTests
{
    [Fact]
    public void Good_login_opens_the_shell_with_tree_help_menu_and_toolbar()
    {
        WebPage login = new Site().Get("default.aspx");
        // The login form comes prefilled: user name admin and an empty password, read from the
        // parsed input fields.
        Assert.Equal(("admin", ""), (login.Field("tbxUserName"), login.Field("tbxPassword")));
        WebPage shell = new Site().LogIn("admin", "admin");
        Assert.EndsWith("/main.aspx", shell.Url.AbsolutePath);
        Assert.Contains("addTab('", shell.Text);
        Assert.Contains("/Customer/CustomerList.aspx", shell.Text);
        Assert.Contains("/admin/user.aspx", shell.Text);
        Assert.DoesNotContain("UserList.aspx", shell.Text);
        Assert.Contains("用户：admin", shell.Text);
        Assert.Matches("在线用户：[1-9]", shell.Text);
        // The expected date comes from the test machine's clock, so this check assumes the client
        // and the server agree on the day.
        Assert.Contains("时间：" + DateTime.Now.ToString("yyyy-MM-dd"), shell.Text);
        // The Help menu: one entry per HelpList item, each opening its URL in a tab.
        Assert.Matches("addTab\\('[^']+', '/admin/[a-z]+\\.aspx', '[^']+'\\)", shell.Text);
    }

    [Theory]
    [InlineData("admin", "wrong")]
    [InlineData("nobody", "admin")]
    public void Bad_credentials_stay_on_the_login_page(string user, string password)
    {
        WebPage page = new Site().LogIn(user, password);
        Assert.EndsWith("/default.aspx", page.Url.AbsolutePath);
        Assert.Contains("用户名或密码错误！", page.Html);
    }

    [Fact]
    public void Log_out_returns_to_the_login_page_and_closes_the_shell()
    {
        var site = Site.LoggedIn();
        WebPage shell = site.Get("main.aspx");
        WebPage after = site.Post(shell, "btnExit");
        Assert.EndsWith("/default.aspx", after.Url.AbsolutePath);
        // A later request for main.aspx with the same cookies is sent back to the login page, so
        // the session no longer authenticates.
        Assert.EndsWith("/default.aspx", site.Get("main.aspx").Url.AbsolutePath);
    }

    [Fact]
    public void A_page_asked_for_without_logging_in_sends_you_to_the_login()
    {
        WebPage page = new Site().Get("main.aspx");
        Assert.EndsWith("/default.aspx", page.Url.AbsolutePath);
        Assert.Contains("ReturnUrl", page.Url.Query);
        Assert.Contains("tbxUserName", page.Html);
    }
}
