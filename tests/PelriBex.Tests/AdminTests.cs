/*
 * Tests drive the admin pages by fetching them with Get, posting forms and grid events with Post,
 * and checking the returned HTML and grid rows. Each test logs in through Site.LoggedIn and tags
 * the records it creates with an eight-character Uid, so that searches and row lookups find only
 * its own rows among data other tests leave behind. The helpers at the end wrap the steps the
 * tests repeat: Save posts btnSaveClose and asserts the success alert, Find posts the search box
 * trigger, and Opt and Disabled read option values out of a select's HTML. The two tests that
 * change the shared configuration repost the config page fetched before the change, with no field
 * overrides, in a finally block.
 */
using System.Text.RegularExpressions;

namespace PelriBex.Tests;

public class AdminTests
{
    [Fact]
    public void A_user_added_through_user_new_logs_in_and_is_viewed_edited_and_deleted()
    {
        var s = Site.LoggedIn();
        // The role and department names carry the Uid so that Opt can pick out their options by
        // text on the new-user form.
        string u = Uid(), role = "r" + u, dept = "d" + u;
        Save(s, "admin/role_new.aspx", ("tbxName", role));
        Save(s, "admin/dept_new.aspx", ("tbxName", dept), ("tbxSortIndex", "1"));
        WebPage add = s.Get("admin/user_new.aspx");
        // Opt reads option values from the form fetched just above, so the role and department
        // have to be saved before that fetch for their options to be there.
        Save(s, add, ("tbxName", "u" + u), ("tbxRealName", "张" + u), ("tbxPassword", "pw" + u),
            ("ddlGender", "女"), ("tbxEmail", u + "@x.cn"), ("ddlRole", Opt(add, "ddlRole", role)), ("ddlDept", Opt(add, "ddlDept", dept)));
        // The returned value is not used; the step checks that the new name and password can log
        // in, while s goes on as the admin.
        Site.LoggedIn("u" + u, "pw" + u);

        // Search filters the grid to this one user; column 0 holds the id used in the view and
        // edit URLs, and row[1..4] takes columns 1 to 3: name, real name and gender.
        string[] row = Search(s, "admin/user.aspx", "u" + u).Single();
        Assert.Equal(new[] { "u" + u, "张" + u, "女" }, row[1..4]);
        WebPage view = s.Get("admin/user_view.aspx?id=" + row[0]);
        Assert.Contains(role, view.Html);
        Assert.Contains(dept, view.Html);
        Assert.Contains("启用", view.Html);

        WebPage edit = s.Get("admin/user_edit.aspx?id=" + row[0]);
        Assert.Equal(Opt(add, "ddlRole", role), edit.Field("ddlRole"));
        // Choosing "-1" in ddlRole clears the role, which the next line checks by the role's name
        // no longer showing on the view page.
        Save(s, edit, ("tbxRealName", "李" + u), ("ddlRole", "-1"));
        Assert.DoesNotContain(role, s.Get("admin/user_view.aspx?id=" + row[0]).Html);

        WebPage list = Find(s, "admin/user.aspx", "u" + u);
        Assert.Equal("李" + u, list.Rows("Grid1")[0][2]);
        // The search left one row, so a Command on row 0, column 8 (the delete column in this
        // test) leaves the grid empty.
        Assert.Empty(s.Post(list, "Grid1", "Command$0$8").Rows("Grid1"));
    }

    [Fact]
    public void The_user_list_sorts_by_a_column_header()
    {
        var s = Site.LoggedIn();
        string u = Uid();
        foreach (string n in new[] { "b", "a", "c" }) AddUser(s, n + u + "x", "pw");
        WebPage list = Find(s, "admin/user.aspx", u + "x");
        // The users were added b, a, c and the unsorted list shows them c, a, b, newest first;
        // r[1][..1] is the first letter of the name column.
        Assert.Equal(new[] { "c", "a", "b" }, list.Rows("Grid1").Select(r => r[1][..1]));
        // The first Sort on column 1 orders by name ascending; posting the same header again
        // reverses it to descending.
        list = s.Post(list, "Grid1", "Sort$1");
        Assert.Equal(new[] { "a", "b", "c" }, list.Rows("Grid1").Select(r => r[1][..1]));
        list = s.Post(list, "Grid1", "Sort$1");
        Assert.Equal(new[] { "c", "b", "a" }, list.Rows("Grid1").Select(r => r[1][..1]));
    }

    [Fact]
    public void A_user_disabled_in_the_grid_is_refused_at_login()
    {
        var s = Site.LoggedIn();
        string u = "u" + Uid();
        AddUser(s, u, "pw");
        WebPage list = Find(s, "admin/user.aspx", u);
        Assert.Contains("checked=\"checked\"", list.Html);
        // The ticked checkbox in column 4 marks the user as enabled; the trailing "false" unticks
        // it for row 0.
        list = s.Post(list, "Grid1", "Command$0$4$false");
        Assert.DoesNotContain("checked=\"checked\"", list.Html);
        // A fresh Site logs in without the admin's session; the refused login stays on
        // default.aspx with the not-enabled message.
        WebPage page = new Site().LogIn(u, "pw");
        Assert.EndsWith("/default.aspx", page.Url.AbsolutePath);
        Assert.Contains("用户未启用，请联系管理员！", page.Html);
    }

    [Fact]
    public void Roles_are_added_searched_sorted_edited_and_deleted()
    {
        var s = Site.LoggedIn();
        NamedListJob(s, "role");
    }

    [Fact]
    public void Job_titles_are_added_searched_sorted_edited_and_deleted()
    {
        var s = Site.LoggedIn();
        NamedListJob(s, "jobtitle");
    }

    [Fact]
    public void Departments_list_in_tree_order_and_a_department_cannot_move_under_itself()
    {
        var s = Site.LoggedIn();
        string u = Uid();
        Save(s, "admin/dept_new.aspx", ("tbxName", "A" + u), ("tbxSortIndex", "1"));
        WebPage add = s.Get("admin/dept_new.aspx");
        // Each new department only shows in ddlParent on a freshly fetched form, so the page is
        // fetched again before each Opt lookup.
        string a = Opt(add, "ddlParent", "A" + u);
        Save(s, add, ("tbxName", "B" + u), ("tbxSortIndex", "1"), ("ddlParent", a));
        add = s.Get("admin/dept_new.aspx");
        string b = Opt(add, "ddlParent", "B" + u);
        Save(s, add, ("tbxName", "C" + u), ("tbxSortIndex", "1"), ("ddlParent", b));
        string c = Opt(s.Get("admin/dept_new.aspx"), "ddlParent", "C" + u);

        WebPage list = s.Get("admin/dept.aspx");
        int i = list.Rows("Grid1").FindIndex(r => r[0] == "A" + u);
        Assert.Equal(new[] { "B" + u, "C" + u }, list.Rows("Grid1").Skip(i + 1).Take(2).Select(r => r[0]));
        // Column 1 counts 0, 1, 2 down the chain A, B, C, so B and C sit directly after A in tree
        // order, each one level deeper.
        Assert.Equal(new[] { "0", "1", "2" }, list.Rows("Grid1").Skip(i).Take(3).Select(r => r[1]));

        WebPage edit = s.Get("admin/dept_edit.aspx?id=" + b);
        Assert.Equal(a, edit.Field("ddlParent"));
        // On B's edit form, B itself and its child C are disabled in ddlParent while A stays
        // selectable, so B cannot be moved under itself or its own descendant.
        Assert.Contains(b, Disabled(edit, "ddlParent"));
        Assert.Contains(c, Disabled(edit, "ddlParent"));
        Assert.DoesNotContain(a, Disabled(edit, "ddlParent"));
        // Parent "0" moves the renamed B2 to the top level, after which B2 shows level 0 and its
        // child C level 1.
        Save(s, edit, ("tbxName", "B2" + u), ("ddlParent", "0"));

        list = s.Get("admin/dept.aspx");
        i = list.Rows("Grid1").FindIndex(r => r[0] == "B2" + u);
        Assert.Equal(new[] { "0", "1" }, list.Rows("Grid1").Skip(i).Take(2).Select(r => r[1]));
        // C is the row right after B2, so the delete command (column 5) goes to row i + 1.
        list = s.Post(list, "Grid1", $"Command${i + 1}$5");
        Assert.DoesNotContain(list.Rows("Grid1"), r => r[0] == "C" + u);
    }

    [Fact]
    public void Menus_are_added_under_a_parent_listed_in_tree_order_and_deleted()
    {
        var s = Site.LoggedIn();
        string u = Uid();
        Save(s, "admin/menu_new.aspx", ("tbxName", "M" + u), ("tbxNavigateUrl", "~/admin/user.aspx"), ("tbxImageUrl", "~/Images/a.png"), ("tbxSortIndex", "1"));
        WebPage add = s.Get("admin/menu_new.aspx");
        Save(s, add, ("tbxName", "N" + u), ("tbxSortIndex", "2"), ("ddlParent", Opt(add, "ddlParent", "M" + u)));

        WebPage list = s.Get("admin/menu.aspx");
        int i = list.Rows("Grid1").FindIndex(r => r[0] == "M" + u);
        // [..5] takes the first five columns: name, level, navigate URL, image URL and sort index.
        Assert.Equal(new[] { "M" + u, "0", "~/admin/user.aspx", "~/Images/a.png", "1" }, list.Rows("Grid1")[i][..5]);
        Assert.Equal(new[] { "N" + u, "1" }, list.Rows("Grid1")[i + 1][..2]);
        list = s.Post(list, "Grid1", $"Command${i + 1}$5");
        Assert.DoesNotContain(list.Rows("Grid1"), r => r[0] == "N" + u);
    }

    [Fact]
    public void A_user_who_logs_in_shows_in_the_online_list()
    {
        var s = Site.LoggedIn();
        string u = "u" + Uid();
        AddUser(s, u, "pw");
        Site.LoggedIn(u, "pw");
        var times = s.Get("admin/online.aspx").Rows("Grid1").Select(r => r[0]).ToList();
        // The login times must already come newest first; they are compared as strings, so this
        // relies on the page writing them in a sortable form.
        Assert.Equal(times.OrderByDescending(t => t), times);
        // Column 2 is the real name, which AddUser sets to "实名" plus the user name.
        Assert.Equal("实名" + u, Search(s, "admin/online.aspx", u).Single()[2]);
    }

    [Fact]
    public void Change_password_makes_the_new_one_log_in_and_the_old_one_fail()
    {
        var admin = Site.LoggedIn();
        string u = "u" + Uid();
        AddUser(admin, u, "old");
        var s = Site.LoggedIn(u, "old");
        WebPage page = s.Post(s.Get("admin/changepassword.aspx"), "btnSave", "",
            ("tbxOldPassword", "old"), ("tbxNewPassword", "new"), ("tbxConfirmNewPassword", "new"));
        Assert.Contains("修改密码成功！", page.Html);
        Site.LoggedIn(u, "new");
        Assert.Contains("用户名或密码错误！", new Site().LogIn(u, "old").Html);
    }

    [Fact]
    public void Config_changes_the_title_and_help_menu_that_the_shell_shows()
    {
        var s = Site.LoggedIn();
        string u = Uid();
        WebPage config = s.Get("admin/config.aspx");
        string help = config.Field("tbxHelpList");
        // The new help entry is spliced in by trimming the closing ']' and appending ", {...}]",
        // which assumes the stored list ends with ']'.
        string newHelp = help.TrimEnd(']') + ",{\"ID\":\"h" + u + "\",\"Text\":\"日志" + u + "\",\"Icon\":\"Help\",\"URL\":\"~/admin/log.aspx\"}]";
        try
        {
            Assert.Contains("修改系统配置成功！", s.Post(config, "btnSave", "", ("tbxTitle", "T" + u), ("tbxHelpList", newHelp)).Html);
            WebPage shell = s.Get("main.aspx");
            Assert.Matches("<title>\\s*主页 - T" + u, shell.Html);
            // The "~/admin/log.aspx" URL from the config appears with the tilde removed in the
            // shell's addTab call.
            Assert.Contains("addTab('h" + u + "', '/admin/log.aspx', '日志" + u + "')", shell.Text);
            Assert.Equal(newHelp, s.Get("admin/config.aspx").Field("tbxHelpList"));
        }
        finally
        {
            // Reposting the page fetched before the change, with no overrides, writes the original
            // title and help list back.
            s.Post(config, "btnSave", "");
        }
    }

    [Fact]
    public void Logins_write_info_and_warn_rows_that_the_log_page_lists()
    {
        string u = "u" + Uid();
        // A login with a name that does not exist writes the WARN row; the admin login after it
        // writes an INFO row.
        new Site().LogIn(u, "x");
        var s = Site.LoggedIn();
        string[] warn = Search(s, "admin/log.aspx", u).Single();
        Assert.Equal(new[] { "WARN", "PelriBex._default", "登录失败：用户“" + u + "”不存在" }, warn[2..5]);
        string[] info = Search(s, "admin/log.aspx", "登录成功：用户“admin”")[0];
        Assert.Equal("INFO", info[2]);
        // Column 0 is compared as an increasing number: the admin's success row, written after the
        // failed login, must carry the larger value.
        Assert.True(int.Parse(info[0]) > int.Parse(warn[0]));
    }

    // Rules the jobs rest on.

    [Fact]
    public void Refusals_admin_cannot_be_deleted_wrong_or_unconfirmed_passwords_and_a_bad_id()
    {
        var s = Site.LoggedIn();
        WebPage list = Find(s, "admin/user.aspx", "admin");
        // The search for "admin" can match other users too, so the admin's row is located by its
        // name before posting delete on it.
        int i = list.Rows("Grid1").FindIndex(r => r[1] == "admin");
        Assert.Contains("不能删除名为admin的用户，这是默认的系统管理员。", s.Post(list, "Grid1", $"Command${i}$8").Html);

        WebPage page = s.Get("admin/changepassword.aspx");
        Assert.Contains("当前密码不正确！", s.Post(page, "btnSave", "",
            ("tbxOldPassword", "bad"), ("tbxNewPassword", "n"), ("tbxConfirmNewPassword", "n")).Html);
        Assert.Contains("确认密码和新密码不一致！", s.Post(page, "btnSave", "",
            ("tbxOldPassword", "admin"), ("tbxNewPassword", "n"), ("tbxConfirmNewPassword", "m")).Html);

        // Id 0 is refused with the parameter-error message.
        Assert.Contains("参数错误！", s.Get("admin/user_edit.aspx?id=0").Html);
        Site.LoggedIn();
    }

    [Fact]
    public void Lists_page_through_the_database_by_the_configured_page_size()
    {
        var s = Site.LoggedIn();
        string u = Uid();
        foreach (string n in new[] { "a", "b", "c" }) Save(s, "admin/jobtitle_new.aspx", ("tbxName", n + u));
        WebPage config = s.Get("admin/config.aspx");
        try
        {
            // With a page size of 2 the three job titles split into c and b on page 0 and a on
            // page 1; "共 3 条" is the total count across pages.
            s.Post(config, "btnSave", "", ("tbxPageSize", "2"));
            WebPage list = Find(s, "admin/jobtitle.aspx", u);
            Assert.Equal(new[] { "c", "b" }, list.Rows("Grid1").Select(r => r[1][..1]));
            Assert.Contains("共 3 条", list.Html);
            Assert.Equal(new[] { "a" }, s.Post(list, "Grid1", "Page$1").Rows("Grid1").Select(r => r[1][..1]));
        }
        finally
        {
            s.Post(config, "btnSave", "");
        }
    }

    // Helpers.

    private static string Uid() => Guid.NewGuid().ToString("N")[..8];

    /// <summary>A named list (role, jobtitle): add two, search, sort by name, edit one, delete one.</summary>
    private static void NamedListJob(Site s, string kind)
    {
        string u = Uid();
        Save(s, $"admin/{kind}_new.aspx", ("tbxName", "a" + u), ("tbxRemark", "备注"));
        Save(s, $"admin/{kind}_new.aspx", ("tbxName", "b" + u));
        WebPage list = Find(s, $"admin/{kind}.aspx", u);
        // Unsorted lists show the newest first, so b comes before a.
        Assert.Equal(new[] { "b" + u, "a" + u }, list.Rows("Grid1").Select(r => r[1]));
        Assert.Equal(new[] { "a" + u, "b" + u }, s.Post(list, "Grid1", "Sort$1").Rows("Grid1").Select(r => r[1]));
        // Row 1 is a, the entry created with a remark, so its edit form must show "备注".
        WebPage edit = s.Get($"admin/{kind}_edit.aspx?id={list.Rows("Grid1")[1][0]}");
        Assert.Equal("备注", edit.Field("tbxRemark"));
        Save(s, edit, ("tbxName", "c" + u));
        list = Find(s, $"admin/{kind}.aspx", u);
        // The renamed record keeps a's place as the older one, so the list reads b, then c.
        Assert.Equal(new[] { "b" + u, "c" + u }, list.Rows("Grid1").Select(r => r[1]));
        // Column 4 is the delete command in these lists; deleting row 0 (b) leaves only c.
        Assert.Equal(new[] { "c" + u }, s.Post(list, "Grid1", "Command$0$4").Rows("Grid1").Select(r => r[1]));
    }

    private static void AddUser(Site s, string name, string password) =>
        Save(s, "admin/user_new.aspx", ("tbxName", name), ("tbxRealName", "实名" + name), ("tbxPassword", password));

    private static WebPage Save(Site s, string path, params (string, string)[] fields) => Save(s, s.Get(path), fields);

    private static WebPage Save(Site s, WebPage page, params (string, string)[] fields)
    {
        // Forms are posted through btnSaveClose; the success alert says 添加 on new pages and 保存 on
        // edit pages, so the pattern accepts both.
        WebPage after = s.Post(page, "btnSaveClose", "", fields);
        Assert.Matches("alert\\('(添加|保存)成功！'\\);EAN.activeHide\\('postback'\\);", after.Html);
        return after;
    }

    private static List<string[]> Search(Site s, string path, string text) => Find(s, path, text).Rows("Grid1");

    /// <summary>The list page after a search from its search box.</summary>
    private static WebPage Find(Site s, string path, string text) =>
        s.Post(s.Get(path), "ttbSearchMessage", "Trigger2", ("ttbSearchMessage", text));

    /// <summary>The value of the select's option whose text holds the given text.</summary>
    private static string Opt(WebPage page, string select, string text) =>
        Regex.Match(page.Html, "<select[^>]*name=\"" + select + "\".*?<option value=\"([^\"]*)\"[^>]*>[^<]*" + Regex.Escape(text) + "</option>", RegexOptions.Singleline).Groups[1].Value;

    /// <summary>
    /// The select's HTML up to its first closing tag is cut out first, then the value of each
    /// option carrying a disabled attribute after its value is collected.
    /// </summary>
    private static List<string> Disabled(WebPage page, string select) =>
        Regex.Matches(Regex.Match(page.Html, "<select[^>]*name=\"" + select + "\".*?</select>", RegexOptions.Singleline).Value,
            "<option value=\"([^\"]*)\"[^>]*disabled").Select(m => m.Groups[1].Value).ToList();
}
