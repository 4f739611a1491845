/*
 * Exercises the project pages end to end against the running site. Each test logs in, then builds
 * its own customer, exhibition and dropdown entries through the helpers below. It creates a
 * project through ProjectEdit and reads it back from the list, detail and edit pages. Names carry
 * a random eight-character suffix from U, so a test can find its own rows by name. Record ids are
 * scraped from links on ProjectDetail. Helpers that other test classes reuse are internal, and
 * this class also calls CommercialRecordTests and AfterSalesTests to add related records.
 */
using System.Text.RegularExpressions;

namespace PelriBex.Tests;

/// <summary>Projects: list by stage, add and edit, detail with its tabs, requirements, solutions, competitors.</summary>
public class ProjectTests
{
    [Fact]
    public void Project_list_shows_the_projects_of_a_stage_each_opening_its_detail_and_adds_through_the_edit_page()
    {
        var site = Site.LoggedIn();
        string name = "项目" + U();
        // Stage(site, 2) is the value at index 2 of the stage dropdown's options, so the project
        // is filed under that stage.
        string pid = NewProject(site, name, Stage(site, 2));
        // The list's page parameter selects the stage. The project appears for page=2 but not
        // page=1. The tests rely on page=4 listing projects of every stage they use, which is why
        // NewProject looks ids up there.
        WebPage list = site.Get("Project/ProjectList.aspx?page=2");
        // Grid rows are cell texts: column 0 is the project id and column 1 its name.
        Assert.Contains(list.Rows("Project"), r => r[0] == pid && r[1] == name);
        Assert.Contains("href=\"/Project/ProjectDetail.aspx?pid=" + pid + "\"", list.Html);
        Assert.DoesNotContain(site.Get("Project/ProjectList.aspx?page=1").Rows("Project"), r => r[0] == pid);
        Assert.Contains(site.Get("Project/ProjectList.aspx?page=4").Rows("Project"), r => r[0] == pid);
        Assert.Contains("EAN.show('Window1','/Project/ProjectEdit.aspx'", list.Text);
    }

    [Fact]
    public void A_project_saved_with_the_pickers_values_opens_again_for_editing_and_saves_the_change()
    {
        var site = Site.LoggedIn();
        string name = "项目" + U();
        var (customer, exhibition) = (Customer(site), Exhibition(site));
        string pid = NewProject(site, name, Stage(site, 1), customer, exhibition);
        WebPage edit = Modify(site, "ProjectDetail.aspx?pid=" + pid);
        // The edit page is reached through the detail page's 修改 link, not a built URL. The amount
        // comes back with two decimals (12345.5 becomes 12345.50), and the hall name follows the
        // Exhibition helper's 展馆 + name rule.
        Assert.Equal(new[] { name, customer, exhibition, "展馆" + exhibition, "admin", "2027-03-01", "12345.50", "2" }, new[] { "Project_Name", "Customer_Name",
            "Exhibition_Name", "ExHall_Name", "Project_Manager", "Project_Date", "Project_EstimatedSignAmount", "Project_Possibility" }.Select(edit.Field));
        // Firing each picker's Trigger2 postback returns script that opens its selection page. The
        // user picker passes the current manager admin as count, and the hall picker passes a
        // numeric value.
        Assert.Contains("/Customer/XUserSelect.aspx?count=admin'", site.Post(edit, "Project_Manager", "Trigger2").Text);
        Assert.Matches("/Exhibition/ExHallSelect.aspx\\?count=\\d+'", site.Post(edit, "Exhibition_Name", "Trigger2").Text);
        // Fields given to Post replace parsed fields of the same name. Only the note and the
        // possibility change; everything else is posted as loaded.
        WebPage saved = site.Post(edit, "btnSubmitForm1", "", ("Project_Note", "改过"), ("Project_Possibility", "1"));
        Assert.Contains("top.alert('修改成功!');EAN.activeHide('refresh');", saved.Text);
        // A fresh GET, not the postback response, so the assertion reads what was stored.
        edit = site.Get("Project/ProjectEdit.aspx?pid=" + pid + "&action=modify");
        Assert.Equal(("改过", "1", customer), (edit.Field("Project_Note"), edit.Field("Project_Possibility"), edit.Field("Customer_Name")));
    }

    [Fact]
    public void Project_detail_shows_the_project_and_lists_each_tab_with_links_through_yj_and_add_buttons_in_the_window()
    {
        var site = Site.LoggedIn();
        string name = "项目" + U(), exhibition = Exhibition(site);
        string pid = NewProject(site, name, Stage(site, 1), Customer(site), exhibition);
        string competitor = "对手" + U();
        // The competitor is added before the detail is read, so its tab has a row. This form's
        // submit control is named black.
        site.Post(site.Get("Project/ProjectCompetitorsEdit.aspx?pid=" + pid + "&action=add"), "black", "",
            ("ProjectCompetitors_CompanyName", competitor), ("ProjectCompetitors_Amount", "100"));
        WebPage detail = site.Get("Project/ProjectDetail.aspx?pid=" + pid);
        // The detail shows the date with Chinese year, month and day units. It must define yj(url,
        // title) calling window.top.addTab, which the record links below go through.
        foreach (string text in new[] { ">" + name + "<", ">展馆" + exhibition + "<", "2027年03月01日", "function yj(url, title)", "window.top.addTab(url, root + url, title)" })
            Assert.Contains(text, detail.Html);
        Assert.Matches("yj\\(\"Project/ProjectCompetitorsDetail.aspx\\?id=\\d+&pid=" + pid + "\",\"竞争对手详细\"\\)'>" + competitor + "</a>", detail.Text);
        // Each tab's add button opens its edit page in Window1 with the project id and action=add.
        foreach (string page in new[] { "ProjectRequirementEdit", "ProjectSolutions", "ProjectCompetitorsEdit", "ToDoEdit" })
            Assert.Contains("EAN.show('Window1','/Project/" + page + ".aspx?pid=" + pid + "&action=add'", detail.Text);

        // The records of quotes, contracts, receivables and after-sales, each added on its edit page, listed with a link that opens it.
        string n = U();
        // Loads a tab's add page for this project and posts it with the given submit control. The
        // pages name their submit controls differently (btnSubmitForm1, Button1, btnSave,
        // btnsave), so each call passes its own.
        void Add(string page, string button, params (string, string)[] fields) => site.Post(site.Get($"Project/{page}.aspx?pid={pid}&action=add"), button, "", fields);
        Add("ProjectQuotationEdit", "btnSubmitForm1", ("Quote_Title", "报价" + n), ("Quote_Code", "Q" + n), ("Quote_Amount", "1"));
        CommercialRecordTests.AddOutsourcing(site, "外包" + n, "N" + n, "0", pid);
        Add("TransportationEdit", "btnSubmitForm1", ("Transportation_Name", "运输" + n), ("Transportation_LoadingTime", "2027-02-01"), ("Transportation_UnloadingTime", "2027-02-03"));
        // The money amounts have distinct cents, so the link text (￥11.25) and the detail's
        // two-decimal figure (11.25, or 22.5 shown as 22.50) can both be checked.
        Add("ARPlanEdit", "Button1", ("Created_Date", "2027-03-01"), ("NumberBox1", "11.25"));
        Add("ARPaymentEdit", "btnSave", ("Created_Date", "2027-03-01"), ("txtMoney", "22.5"));
        Add("ARInvoiceEdit", "btnSave", ("Created_Date", "2027-03-01"), ("ARInvoice_Amount", "33.75"));
        Add("ProjectComplainEdit", "btnsave", ("txtComplainName", "投诉" + n), ("txtComplainDate", "2027-01-15"));
        Add("ProjectSummaryEdit", "btnsave", ("txtSumaryName", "总结" + n));
        AfterSalesTests.AddToDo(site, pid, "待办" + n, DateTime.Today.ToString("yyyy-MM-dd"), "0");
        detail = site.Get("Project/ProjectDetail.aspx?pid=" + pid);
        // Finds the first link matching the pattern in the refreshed detail and fetches its
        // relative URL, captured in group 1, under Project/. With no match the group is empty and
        // Project/ itself is fetched.
        string Open(string link) => site.Get("Project/" + Regex.Match(detail.Text, link).Groups[1].Value).Text;
        // Quotations are linked by a plain href carrying the quote code, not through yj.
        Assert.Contains("报价" + n, Open($"href='(ProjectQuotationEdit\\.aspx\\?qcode=Q{n}&pid={pid})'>报价{n}<"));
        // Each tuple holds the detail page's name, the link text on the project detail, and a
        // string the opened page must contain. Money links show ￥ with two decimals, and their
        // detail pages show the bare number between tags.
        foreach (var (page, text, shown) in new[] { ("Outsourcing", "外包" + n, "外包" + n), ("Transportation", "运输" + n, "运输" + n), ("ARPlan", "￥11.25", ">11.25<"),
            ("ARPayment", "￥22.50", ">22.50<"), ("ARInvoice", "￥33.75", ">33.75<"), ("ProjectComplain", "投诉" + n, "投诉" + n), ("ProjectSummary", "总结" + n, "总结" + n), ("ToDo", "待办" + n, "待办" + n) })
            Assert.Contains(shown, Open($"yj\\(\"Project/({page}Detail\\.aspx\\?id=\\d+&pid={pid}[^\"]*)\",\"[^\"]+\"\\)'>{text}<"));
    }

    [Fact]
    public void Requirement_is_added_with_its_attachment_shown_with_its_choices_and_download_link_and_edited()
    {
        var site = Site.LoggedIn();
        string pid = NewProject(site, "项目" + U()), name = "需求" + U();
        // Color$1 and Material$3 are posted as checked checkbox-list items. The detail numbers
        // items from 1, so item 1 shows as 2.辅色调 and item 3 as 4.钢木结构, and an item that was not
        // posted, such as 2.木质结构, is absent.
        WebPage added = Upload(site, site.Get("Project/ProjectRequirementEdit.aspx?pid=" + pid + "&action=add"), "Button1", "ProjectRequirement_FileName", "plan.txt",
            ("ProjectRequirement_Name", name), ("ProjectRequirement_Color$1", "1"), ("ProjectRequirement_Material$3", "3"), ("ProjectDetails_Note", "说明"));
        Assert.Contains("top.alert('添加成功!')", added.Text);
        string id = Id(site, pid, "ProjectRequirement", name);
        WebPage detail = site.Get("Project/ProjectRequirementDetail.aspx?id=" + id + "&pid=" + pid);
        Assert.All(new[] { "2.辅色调", "4.钢木结构", ">plan.txt<" }, t => Assert.Contains(t, detail.Html));
        Assert.DoesNotContain("2.木质结构", detail.Html);
        Assert.Equal("说明", detail.Field("ProjectDetails_Note"));
        Assert.Matches("id=\"back\"[^>]*onclick=\"EAN.activeHide\\('refresh'\\);", detail.Text);
        // The attachment's link sends the stored file under its name.
        var file = site.Raw("Download.aspx?id=" + Regex.Match(detail.Html, "Download.aspx\\?id=(\\d{19})\"").Groups[1].Value);
        Assert.Equal("文件内容", file.Content.ReadAsStringAsync().Result);
        Assert.Contains("attachment", file.Content.Headers.ContentDisposition?.ToString() ?? file.Headers.ToString());
        Assert.Contains("plan.txt", file.Content.Headers.ContentDisposition?.ToString() ?? file.Headers.ToString());
        NotServedUnderItsExtension(site, detail, ".txt");

        WebPage edit = Modify(site, "ProjectRequirementDetail.aspx?id=" + id + "&pid=" + pid);
        // The edit page renders the posted checkbox as checked.
        Assert.Contains("name=\"ProjectRequirement_Color$1\" checked=\"checked\"", edit.Html);
        Assert.Contains("top.alert('修改成功!')", site.Post(edit, "Button1", "", ("ProjectRequirement_Name", name + "改")).Text);
        detail = site.Get("Project/ProjectRequirementDetail.aspx?id=" + id + "&pid=" + pid);
        Assert.Equal(name + "改", detail.Field("ProjectRequirement_Name"));
        // The attachment is kept by an edit that posts no file.
        Assert.Contains(">plan.txt<", detail.Html);
    }

    [Fact]
    public void Solution_is_added_with_its_attachment_shown_and_edited()
    {
        var site = Site.LoggedIn();
        string pid = NewProject(site, "项目" + U()), name = "方案" + U();
        WebPage added = Upload(site, site.Get("Project/ProjectSolutions.aspx?pid=" + pid + "&action=add"), "btnSubmitForm1", "ProjectSolutions_FileName", "scheme.pdf",
            ("ProjectSolutions_Name", name), ("ProjectSolutions_Content", "内容"), ("ProjectSolutions_Feedback", "反馈"));
        Assert.Contains("top.alert('添加成功!');EAN.activeHide('refresh');", added.Text);
        string id = Id(site, pid, "ProjectSolutions", name);
        WebPage detail = site.Get("Project/ProjectSolutionsDetail.aspx?id=" + id + "&pid=" + pid);
        Assert.Equal(("内容", "反馈"), (detail.Field("ProjectSolutions_Content"), detail.Field("ProjectSolutions_Feedback")));
        Assert.Contains(">scheme.pdf<", detail.Html);
        NotServedUnderItsExtension(site, detail, ".pdf");

        WebPage edit = Modify(site, "ProjectSolutionsDetail.aspx?id=" + id + "&pid=" + pid);
        Assert.Equal(name, edit.Field("ProjectSolutions_Name"));
        Assert.Contains("top.alert('修改成功!')", site.Post(edit, "btnSubmitForm1", "", ("ProjectSolutions_Feedback", "满意")).Text);
        detail = site.Get("Project/ProjectSolutionsDetail.aspx?id=" + id + "&pid=" + pid);
        Assert.Equal("满意", detail.Field("ProjectSolutions_Feedback"));
        Assert.Contains(">scheme.pdf<", detail.Html);
    }

    [Fact]
    public void Competitor_is_added_shown_and_edited()
    {
        var site = Site.LoggedIn();
        string pid = NewProject(site, "项目" + U()), name = "对手" + U();
        WebPage added = site.Post(site.Get("Project/ProjectCompetitorsEdit.aspx?pid=" + pid + "&action=add"), "black", "",
            ("ProjectCompetitors_CompanyName", name), ("ProjectCompetitors_Amount", "88000.5"), ("ProjectCompetitors_Competitiveness", "2"), ("ProjectCompetitors_Strategy", "降价"));
        Assert.Contains("top.alert('添加成功!');EAN.activeHide('refresh');", added.Text);
        string id = Id(site, pid, "ProjectCompetitors", name);
        WebPage detail = site.Get("Project/ProjectCompetitorsDetail.aspx?id=" + id + "&pid=" + pid);
        Assert.Contains(">" + name + "<", detail.Html);
        Assert.Contains(">88000.50<", detail.Html);
        Assert.Equal(("降价", "2"), (detail.Field("ProjectCompetitors_Strategy"), detail.Field("ProjectCompetitors_Competitiveness")));

        WebPage edit = Modify(site, "ProjectCompetitorsDetail.aspx?id=" + id + "&pid=" + pid);
        Assert.Equal(name, edit.Field("ProjectCompetitors_CompanyName"));
        Assert.Contains("top.alert('修改成功!')", site.Post(edit, "black", "", ("ProjectCompetitors_Amount", "90000")).Text);
        detail = site.Get("Project/ProjectCompetitorsDetail.aspx?id=" + id + "&pid=" + pid);
        Assert.Contains(">90000.00<", detail.Html);
        // Competitiveness was not named in the edit, so it was posted as loaded and stays 2.
        Assert.Equal("2", detail.Field("ProjectCompetitors_Competitiveness"));
    }

    [Fact]
    public void Projects_for_the_customers_picked_in_the_list_are_added_one_per_customer()
    {
        var site = Site.LoggedIn();
        string a = Customer(site), b = Customer(site), name = "项目" + U();
        // count holds comma-separated customer codes with a trailing comma. The edit page appends
        // them as the last options of Customer_Name, after a -1 option.
        WebPage edit = site.Get("Project/ProjectEdit.aspx?count=" + a + "," + b + ",");
        Assert.Equal(new[] { "-1", a, b }, edit.Options("Customer_Name").Skip(edit.Options("Customer_Name").Count - 3));
        // Although b is picked, the save adds one project per listed customer: two success alerts,
        // and two list rows with this name.
        WebPage saved = site.Post(edit, "btnSubmitForm1", "", Form(site, name, Stage(site, 1), b, Exhibition(site)));
        Assert.Equal(2, Regex.Matches(saved.Text, "添加成功!").Count);
        // Column 2 holds the customer; both sides are sorted, so the order of rows does not
        // matter.
        var rows = site.Get("Project/ProjectList.aspx?page=4").Rows("Project").Where(r => r[1] == name).Select(r => r[2]).OrderBy(c => c);
        Assert.Equal(new[] { a, b }.OrderBy(c => c), rows);
    }

    [Fact]
    public void Save_and_make_a_to_do_opens_the_to_do_page_with_the_jump_keys_an_exe_is_not_stored_and_another_file_is_kept_without_its_extension()
    {
        var site = Site.LoggedIn();
        string pid = NewProject(site, "项目" + U()), name = "需求" + U();
        WebPage jumped = Upload(site, site.Get("Project/ProjectRequirementEdit.aspx?pid=" + pid + "&action=add"), "Button2", "ProjectRequirement_FileName", "a.exe",
            ("ProjectRequirement_Name", name));
        Assert.Contains("ToDoEdit.aspx?pid=" + pid + "&staus=jump&tittle=" + name + "'", jumped.Text);
        string id = Id(site, pid, "ProjectRequirement", name);
        Assert.DoesNotContain("Download.aspx", site.Get("Project/ProjectRequirementDetail.aspx?id=" + id + "&pid=" + pid).Html);
        // A .aspx upload is kept, but only under its bare code.
        Upload(site, site.Get("Project/ProjectRequirementEdit.aspx?pid=" + pid + "&action=add"), "Button2", "ProjectRequirement_FileName", "page.aspx", ("ProjectRequirement_Name", name + "2"));
        NotServedUnderItsExtension(site, site.Get("Project/ProjectRequirementDetail.aspx?id=" + Id(site, pid, "ProjectRequirement", name + "2") + "&pid=" + pid), ".aspx");
    }

    [Fact]
    public void A_project_left_with_blank_dropdowns_and_no_customer_is_added_and_opens_for_editing()
    {
        var site = Site.LoggedIn();
        string name = "项目" + U();
        // Only the name and exhibition are posted. The dropdowns go as first rendered, with no
        // customer, and the edit page later shows an empty customer and 0 for status and stage.
        WebPage saved = site.Post(site.Get("Project/ProjectEdit.aspx"), "btnSubmitForm1", "", ("Project_Name", name), ("Exhibition_Name", Exhibition(site)));
        Assert.Contains("top.alert('添加成功!')", saved.Text);
        string pid = site.Get("Project/ProjectList.aspx?page=4").Rows("Project").First(r => r[1] == name)[0];
        WebPage edit = site.Get("Project/ProjectEdit.aspx?pid=" + pid + "&action=modify");
        Assert.Equal(new[] { "", "0", "0" }, new[] { "Customer_Name", "Project_Status", "Project_Stage" }.Select(edit.Field));
    }

    // ---- helpers

    /// <summary>The attachment behind the page's download link is stored under its code alone, so the server never runs it as its type.</summary>
    static void NotServedUnderItsExtension(Site site, WebPage page, string extension)
    {
        // An empty match means the page has no download link, which fails the next assertion.
        string code = Regex.Match(page.Html, "Download.aspx\\?id=(\\d{19})").Groups[1].Value;
        Assert.NotEqual("", code);
        // Raw does not go through Read, so the 404 is returned for checking instead of failing the
        // request.
        Assert.Equal(System.Net.HttpStatusCode.NotFound, site.Raw("Uploading/" + code + extension).StatusCode);
    }

    /// <summary>The edit page opened by the 修改 link of the detail page (a path under Project/).</summary>
    internal static WebPage Modify(Site site, string detail) =>
        site.Get("Project/" + WebPage.Attr(Regex.Match(site.Get("Project/" + detail).Html, "<a href=\"[^\"]*\">修改</a>").Value, "href"));

    /// <summary>
    /// The first 8 hex digits of a new GUID, used as a name suffix.
    /// </summary>
    static string U() => Guid.NewGuid().ToString("N")[..8];

    /// <summary>The id in the project detail's link to the record named so.</summary>
    internal static string Id(Site site, string pid, string page, string name) =>
        Regex.Match(site.Get("Project/ProjectDetail.aspx?pid=" + pid).Text, page + "Detail.aspx\\?id=(\\d+)&pid=" + pid + "\",\"[^\"]+\"\\)'>" + name).Groups[1].Value;

    /// <summary>Adds a project through ProjectEdit as the pickers fill it; returns its id (from the list).</summary>
    internal static string NewProject(Site site, string name, string stage = null, string customer = null, string exhibition = null)
    {
        // Any piece not given is made fresh: the stage at index 1, a new customer and a new
        // exhibition.
        WebPage saved = site.Post(site.Get("Project/ProjectEdit.aspx"), "btnSubmitForm1", "", Form(site, name, stage ?? Stage(site, 1), customer ?? Customer(site), exhibition ?? Exhibition(site)));
        Assert.Contains("top.alert('添加成功!');EAN.activeHide('refresh');", saved.Text);
        // The id is column 0 of the first row on page=4 whose name matches; the U suffix makes the
        // name specific to this call.
        return site.Get("Project/ProjectList.aspx?page=4").Rows("Project").First(r => r[1] == name)[0];
    }

    /// <summary>The form as filled by a user and the pickers (XUserSelect: login name; ExHallSelect: exhibition, hall, address).</summary>
    static (string, string)[] Form(Site site, string name, string stage, string customer, string exhibition) => new[] {
        ("Project_Name", name), ("Customer_Name", customer), ("Project_Status", Entry(site, "Status", 1)), ("Project_Stage", stage), ("Project_PresalesStage", Entry(site, "PresalesStage", 1)),
        ("Project_Manager", "admin"), ("Project_SalesLoginName", "admin"), ("Project_Date", "2027-03-01"), ("Project_EstimatedSignAmount", "12345.5"),
        ("Project_Possibility", "2"), ("Exhibition_Name", exhibition), ("ExHall_Name", "展馆" + exhibition), ("Exhibition_Address", "地址") };

    /// <summary>
    /// The value at index n of the stage dropdown.
    /// </summary>
    static string Stage(Site site, int n) => Entry(site, "Stage", n);

    /// <summary>The List_ID of the n-th entry of the list Project_{list}, adding entries on the dropdown-list page while fewer.</summary>
    static string Entry(Site site, string list, int n)
    {
        List<string> o;
        // Reloads the edit page each round. While the dropdown has n or fewer options, it adds an
        // entry named list + suffix on the maintenance page under the field named list. For
        // example, n = 2 with two options adds one entry, then o[2] exists.
        while ((o = site.Get("Project/ProjectEdit.aspx").Options("Project_" + list)).Count <= n)
            site.Post(site.Get("Maintain/DropDownList.aspx"), "Button1", "", (list, list + U()));
        // Returns the option's value attribute, which is what the form posts.
        return o[n];
    }

    /// <summary>Adds a customer on the customer page; returns its code (as ProjectEdit lists it).</summary>
    static string Customer(Site site)
    {
        string name = "客户" + U();
        // The code is taken from the customer dropdown option whose text is the new name; it is
        // empty if the name is not listed.
        site.Post(site.Get("Customer/CustomerEdit.aspx"), "Save", "", ("Customer_Name", name));
        return Regex.Match(site.Get("Project/ProjectEdit.aspx").Html, "<option value=\"([^\"]+)\">" + name + "<").Groups[1].Value;
    }

    /// <summary>Adds a hall named "展馆" + the exhibition's name and an exhibition in it; returns the exhibition's name.</summary>
    static string Exhibition(Site site)
    {
        string name = "展会" + U();
        // The hall is made first because the exhibition form needs its id, taken from the detail
        // link in the save response.
        WebPage saved = site.Post(site.Get("Exhibition/ExhibitionHall.aspx"), "btnSave", "", ("ExHall_Name", "展馆" + name), ("ExHall_Address", "地址"), ("ExHall_Zip", "100000"));
        string hall = Regex.Match(saved.Html, "ExhibitionHallDetail.aspx\\?id=(\\d+)").Groups[1].Value;
        var dates = new[] { "Ex_startingStartDate", "Ex_startingEndDate", "Ex_StartDate", "Ex_EndDate", "Ex_endingStartDate", "Ex_endingEndDate" };
        // All six date fields get the same date, followed by the name and the hall id.
        site.Post(site.Get("Exhibition/ExhibitionEdit.aspx"), "btnSave", "", dates.Select(d => (d, "2027-03-01")).Append(("Ex_Name", name)).Append(("ExHall_ID", hall)).ToArray());
        return name;
    }

    /// <summary>Posts the form with one file, as a browser does.</summary>
    static WebPage Upload(Site site, WebPage page, string target, string fileField, string fileName, params (string Name, string Value)[] fields) =>
        site.PostFile(page, target, fileField, fileName, "文件内容"u8.ToArray(), fields);
}
