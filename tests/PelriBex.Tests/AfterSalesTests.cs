/*
 * Drives the after-sales pages of the site end to end over HTTP: complaints, project summaries,
 * to-dos with their activity-field dialog, and the calendar with its SOAP service. Each test logs
 * in a fresh site session, builds its own records with GUID-derived names so runs do not collide,
 * then reads them back from edit, detail and list pages and compares field values. Records that
 * the tests do not look up again use a random project id from Pid instead of a real project. Alert
 * pulls the success message out of the returned script, AddToDo is reused elsewhere to create a
 * to-do and recover its id, and Soap builds raw envelopes for the calendar web service.
 */
using System.Text;
using System.Text.RegularExpressions;

namespace PelriBex.Tests;

/// <summary>Complaints, summaries, to-dos (edit, detail, activity fields, my lists) and the calendar.</summary>
public class AfterSalesTests
{
    [Fact]
    public void Complaint_to_a_contact_of_the_projects_customer_is_added_then_reopened_in_edit_and_detail_and_modified()
    {
        var site = Site.LoggedIn();
        // Each name gets its own 8-hex suffix, so regexes and row lookups further down match only
        // this run's records.
        string customer = CustomerSupplierTests.AddCustomer(site, "客户" + U()), contact = "联系人" + U(), name = "投诉" + U();
        CustomerSupplierTests.AddContact(site, customer, contact);
        string pid = ProjectTests.NewProject(site, "项目" + U(), customer: customer);
        // The complaint must hang off a real project whose customer owns the contact, because the
        // contact dropdown is filled from that customer.
        WebPage add = site.Get($"Project/ProjectComplainEdit.aspx?pid={pid}&action=add");
        // The option id is scraped by its visible text; the suffix from U has no regex
        // metacharacters, so the name can be spliced into the pattern unescaped.
        string cid = Regex.Match(add.Html, "<option value=\"(\\d+)\">" + contact + "<").Groups[1].Value;
        // Only a "0" placeholder and the one contact are expected, which shows the dropdown holds
        // just this customer's contacts.
        Assert.Equal(new[] { "0", cid }, add.Options("dpdCustomerUserCode"));
        site.Post(add, "btnsave", "", ("txtComplainName", name), ("DropDownList2", "1"), ("txtComplainDate", "2027-01-15"), ("dpdComplainTime", "18"),
            ("dpdCustomerUserCode", cid), ("Rbtnlevel", "0"), ("rbtComplainStatus", "2"), ("dpdSolvePeriod", "3"), ("txtNote", "n1"));
        string id = ProjectTests.Id(site, pid, "ProjectComplain", name);

        // Edit and detail are checked with the same list of expected values, so both pages must
        // bind every field from the one stored row.
        WebPage edit = ProjectTests.Modify(site, $"ProjectComplainDetail.aspx?id={id}&pid={pid}");
        WebPage detail = site.Get($"Project/ProjectComplainDetail.aspx?id={id}&pid={pid}");
        foreach (WebPage p in new[] { edit, detail })
            Assert.Equal(new[] { name, "admin", "1", "2027-01-15", "18", cid, "0", "2", "3", "n1" },
                new[] { "txtComplainName", "txtLoginname", "DropDownList2", "txtComplainDate", "dpdComplainTime", "dpdCustomerUserCode",
                    "Rbtnlevel", "rbtComplainStatus", "dpdSolvePeriod", "txtNote" }.Select(p.Field));

        // Only the name and time are posted here; rbtComplainStatus staying "2" below shows fields
        // left out of the post keep their stored values.
        Assert.Equal("修改成功!", Alert(site.Post(edit, "btnsave", "", ("txtComplainName", name + "改"), ("dpdComplainTime", "47"))));
        detail = site.Get($"Project/ProjectComplainDetail.aspx?id={id}&pid={pid}");
        Assert.Equal(new[] { name + "改", "47", "2" }, new[] { "txtComplainName", "dpdComplainTime", "rbtComplainStatus" }.Select(detail.Field));
    }

    [Fact]
    public void Summary_is_added_shown_and_modified()
    {
        var site = Site.LoggedIn();
        string pid = ProjectTests.NewProject(site, "项目" + U()), name = "总结" + U();
        WebPage add = site.Get($"Project/ProjectSummaryEdit.aspx?pid={pid}&action=add");
        Assert.Equal("添加成功!", Alert(site.Post(add, "btnsave", "", ("txtSumaryName", name), ("ddlCustomerCredit", "4"), ("ddlLogistic", "5"), ("taService", "好"))));
        string id = ProjectTests.Id(site, pid, "ProjectSummary", name);
        WebPage detail = site.Get($"Project/ProjectSummaryDetail.aspx?id={id}&pid={pid}");
        // ddlDesign was not posted, so "0" is its default as stored.
        Assert.Equal(new[] { "4", "0", "5", "好" }, new[] { "ddlCustomerCredit", "ddlDesign", "ddlLogistic", "taService" }.Select(detail.Field));

        // The modify URL carries no id, so the page must find the summary from the project id
        // alone.
        WebPage edit = site.Get($"Project/ProjectSummaryEdit.aspx?pid={pid}&action=modify");
        Assert.Equal(name, edit.Field("txtSumaryName"));
        Assert.Equal("修改成功!", Alert(site.Post(edit, "btnsave", "", ("ddlDesign", "2"))));
        Assert.Equal(new[] { "4", "2" }, new[] { "ddlCustomerCredit", "ddlDesign" }.Select(site.Get($"Project/ProjectSummaryDetail.aspx?id={id}&pid={pid}").Field));
    }

    [Fact]
    public void Summary_modify_updates_the_summary_of_its_id_or_else_the_first_and_leaves_the_others()
    {
        var site = Site.LoggedIn();
        string pid = ProjectTests.NewProject(site, "项目" + U()), first = "总结" + U(), second = "总结" + U();
        foreach (string n in new[] { first, second })
            site.Post(site.Get($"Project/ProjectSummaryEdit.aspx?pid={pid}&action=add"), "btnsave", "", ("txtSumaryName", n));
        // Without an id the modify page edits one of the two summaries; the assertion below uses
        // the smaller row id to show it was the first one added.
        site.Post(site.Get($"Project/ProjectSummaryEdit.aspx?pid={pid}&action=modify"), "btnsave", "", ("txtSumaryName", first + "改"));
        Assert.True(int.Parse(ProjectTests.Id(site, pid, "ProjectSummary", first + "改")) < int.Parse(ProjectTests.Id(site, pid, "ProjectSummary", second)));
        string id = ProjectTests.Id(site, pid, "ProjectSummary", second);
        // Opening modify from the second summary's detail passes its id, and that row is the one
        // edited: the id stays the same after the rename and the first summary is left in place.
        WebPage edit = ProjectTests.Modify(site, $"ProjectSummaryDetail.aspx?id={id}&pid={pid}");
        Assert.Equal(second, edit.Field("txtSumaryName"));
        Assert.Equal("修改成功!", Alert(site.Post(edit, "btnsave", "", ("txtSumaryName", second + "改"))));
        Assert.Equal(id, ProjectTests.Id(site, pid, "ProjectSummary", second + "改"));
        Assert.NotEmpty(ProjectTests.Id(site, pid, "ProjectSummary", first + "改"));
    }

    [Fact]
    public void ToDo_is_added_listed_from_the_tree_by_state_and_modified()
    {
        var site = Site.LoggedIn();
        // The shell links straight to list page 2, the list AddToDo reads for to-dos that start
        // today or earlier.
        Assert.Contains("/Project/ToDoList.aspx?page=2", site.Get("main.aspx").Text);
        string pid = Pid(), name = "待办" + U(), today = DateTime.Today.ToString("yyyy-MM-dd");
        int id = AddToDo(site, pid, name, today, "0");
        // A to-do starting today is left out of list page 1, which holds later-starting to-dos, as
        // the soon case at the end confirms.
        Assert.DoesNotContain(site.Get("Project/ToDoList.aspx?page=1").Rows("Grid1"), r => r[1] == name);

        string act = "活动" + U();
        // Selecting "3" in the maintenance dropdown and then pressing Button3 adds a new activity
        // option, which the to-do edit page then offers in DDL1.
        site.Post(site.Post(site.Get("Maintain/DropDownList.aspx"), "dp", "", ("dp", "3")), "Button3", "", ("ActivityFid", act));
        WebPage edit = ProjectTests.Modify(site, $"ToDoDetail.aspx?id={id}&pid={pid}");
        string activity = Regex.Match(edit.Html, "<option value=\"(\\d+)\">" + act + "<").Groups[1].Value;
        // "20" and "0" are the times AddToDo posts and "1" is its type; dpdChsName shows the
        // owner's login name on this page.
        Assert.Equal(new[] { name, "admin", today, "0", "20", "1", "0" },
            new[] { "txtToDoName", "dpdChsName", "DPStartDate", "dpdStartTime", "dpdToDoTime", "dpdType", "rtbStatus" }.Select(edit.Field));
        // This page's button is btnSave with a capital S, unlike btnsave on the complaint and
        // summary pages.
        Assert.Equal("修改成功!", Alert(site.Post(edit, "btnSave", "", ("rtbStatus", "1"), ("txtNote", "备注"), ("DDL1", activity))));
        Assert.Equal(new[] { "备注", activity }, new[] { "txtNote", "DDL1" }.Select(site.Get($"Project/ToDoDetail.aspx?id={id}&pid={pid}").Field));
        // Setting rtbStatus to "1" moves the to-do off list page 2 and onto list page 3.
        Assert.DoesNotContain(site.Get("Project/ToDoList.aspx?page=2").Rows("Grid1"), r => r[1] == name);
        Assert.Contains(site.Get("Project/ToDoList.aspx?page=3").Rows("Grid1"), r => r[1] == name);

        // A start three days ahead makes AddToDo read list page 1, and the row's third column must
        // show that start date.
        string later = DateTime.Today.AddDays(3).ToString("yyyy-MM-dd"), soon = "待办" + U();
        AddToDo(site, pid, soon, later, "0");
        Assert.Contains(site.Get("Project/ToDoList.aspx?page=1").Rows("Grid1"), r => r[1] == soon && r[2] == later);
    }

    [Fact]
    public void ToDo_detail_counts_views_by_its_owner_and_an_edit_keeps_the_count()
    {
        var site = Site.LoggedIn();
        string pid = Pid(), name = "待办" + U();
        int id = AddToDo(site, pid, name, DateTime.Today.ToString("yyyy-MM-dd"), "0");
        WebPage detail = site.Get($"Project/ToDoDetail.aspx?id={id}&pid={pid}");
        // The detail page shows the owner's display name where the edit page shows the login name.
        Assert.Equal(new[] { name, "管理员", "20" }, new[] { "txtToDoName", "dpdChsName", "dpdToDoTime" }.Select(detail.Field));
        Assert.Contains(">未结束<", detail.Html);
        // Second view: the count read at the end must reach 2 from the two detail views, while the
        // edit page load and its save add none.
        site.Get($"Project/ToDoDetail.aspx?id={id}&pid={pid}");
        site.Post(site.Get($"Project/ToDoEdit.aspx?id={id}&pid={pid}&action=modify"), "btnSave", "", ("txtNote", "x"));
        // Column 4 of the owner's list row holds the view count; Single also fails if the name
        // appears twice.
        Assert.Equal("2", site.Get("Project/ToDoList.aspx?page=2").Rows("Grid1").Single(r => r[1] == name)[4]);
    }

    [Fact]
    public void ToDo_from_a_requirement_jump_starts_with_its_title_and_type_then_saves()
    {
        var site = Site.LoggedIn();
        string title = "需求" + U();
        // The query keys staus and tittle are used as the page reads them, and the title given
        // there must appear in the name box.
        WebPage jump = site.Get($"Project/ToDoEdit.aspx?pid={Pid()}&staus=jump&tittle={title}");
        Assert.Equal(new[] { title, "0" }, new[] { "txtToDoName", "dpdType" }.Select(jump.Field));
        // Only the dates are posted, so the title preset by the jump URL must be enough for the
        // save to succeed.
        Assert.Equal("添加成功!", Alert(site.Post(jump, "btnSave", "", ("DPStartDate", "2027-01-01"), ("DPToDoDate", "2027-01-02"))));
    }

    [Fact]
    public void Activity_fields_dialog_shows_a_dropdown_per_field_and_writes_the_choice_back()
    {
        var site = Site.LoggedIn();
        string name = "活动" + U();
        var (_, activity, field, value) = ExhibitionAssetsMaintainTests.AddActivity(site, name);
        WebPage edit = site.Get($"Project/ToDoEdit.aspx?pid={Pid()}&action=add");
        // "-1" is the unselected state of the activity dropdown on a new to-do.
        Assert.Equal("-1", edit.Field("DDL1"));
        // Picking an activity posts back and returns script that opens the dialog for that
        // activity id.
        Assert.Contains("/Project/ToDoEditDropdownList.aspx?count=" + activity + "'", site.Post(edit, "DDL1", "", ("DDL1", activity)).Text);
        WebPage dialog = site.Get("Project/ToDoEditDropdownList.aspx?count=" + activity);
        // The activity made by AddActivity has one field, so the dialog must render exactly one
        // select, named by the field id.
        Assert.Single(Regex.Matches(dialog.Html, "<select "));
        Assert.Equal(new[] { value }, dialog.Options("DropDownList" + field));
        // Saving the dialog returns script that passes the field and value text back to the opener
        // through EAN.activeWriteBack.
        Assert.Contains("EAN.activeWriteBack(['字段" + name + " 是 值" + name + "。", site.Post(dialog, "Btn_Save").Html);
    }

    [Fact]
    public void Calendar_shows_the_stored_events_renders_submitted_events_and_runs_ShowMsg()
    {
        var site = Site.LoggedIn();
        // No page writes EPMS_Calendar, so the row the calendar shows is put there directly.
        string stored = "库日程" + U();
        // PELRIBEX_DB overrides the built-in local connection string, so the test can reach
        // another database.
        using (var db = new MySqlConnector.MySqlConnection(Environment.GetEnvironmentVariable("PELRIBEX_DB") ?? "Server=127.0.0.1;Port=3307;Database=pelribex;User ID=app;Password=app"))
        {
            db.Open();
            var insert = new MySqlConnector.MySqlCommand("INSERT INTO EPMS_Calendar (Calendar_Title, Calendar_StartDate, Calendar_EndDate) VALUES (@t, '2027-03-01 10:00', '2027-03-01 11:00')", db);
            insert.Parameters.AddWithValue("@t", stored);
            insert.ExecuteNonQuery();
        }
        WebPage page = site.Get("Calendar/Calendar.aspx");
        Assert.Contains("x-calendar-events", page.Html);
        Assert.Contains(stored, page.Html);
        string title = "日程" + U();
        // Posting JSON into EventStore1_data must come back as a dataview row showing the title
        // with the ISO start date rewritten as "yyyy-MM-dd HH:mm".
        WebPage submitted = site.Post(page, "", "", ("EventStore1_data", "[{\"Title\":\"" + title + "\",\"StartDate\":\"2027-02-01T09:30\"}]"));
        Assert.Matches(new Regex("x-dataview.*?" + title + "</td>\\s*<td>2027-02-01 09:30", RegexOptions.Singleline), submitted.Html);
        string msg = "消息" + U();
        // The direct-method fields call ShowMsg on the page with one string argument, and the
        // reply must echo that text.
        Assert.Contains(msg, site.Post(page, "", "", ("__directmethod", "CompanyX.ShowMsg"), ("__directmethodargs", "[\"" + msg + "\"]")).Html);
    }

    [Fact]
    public void Calendar_remote_service_answers_GetEvents_and_SaveAll_over_HTTP()
    {
        var site = Site.LoggedIn();
        // xsi:nil start and end ask for events with no date range; the call only has to return a
        // GetEventsResult element.
        Assert.Contains("<GetEventsResult", Soap(site, "GetEvents", "<start xsi:nil=\"true\"/><end xsi:nil=\"true\"/>"));
        Assert.Contains("<SaveAllResponse", Soap(site, "SaveAll", "<events><Event><Title>t</Title></Event></events>"));
    }

    /// <summary>
    /// The first 8 of the 32 hex digits of a new GUID, as a short unique suffix.
    /// </summary>
    static string U() => Guid.NewGuid().ToString("N")[..8];

    /// <summary>
    /// Random.Next excludes its upper bound, so ids run from 100000 to 999999998 and match no
    /// project the tests create.
    /// </summary>
    static string Pid() => Random.Shared.Next(100000, 999999999).ToString();

    /// <summary>
    /// Takes the text of the first alert('...') in the page, or "" when there is none, so a missing
    /// alert fails the equality checks with an empty string.
    /// </summary>
    static string Alert(WebPage page) => Regex.Match(page.Html, @"alert\('([^']*)'\)").Groups[1].Value;

    /// <summary>Adds a to-do for admin (10:00 to 10:00 the next day) with the status; returns its id from "my in-progress/not-started" list.</summary>
    internal static int AddToDo(Site site, string pid, string name, string start, string status)
    {
        WebPage add = site.Get($"Project/ToDoEdit.aspx?pid={pid}&action=add");
        // The end date is always the start date plus one day, and the same times and type are
        // posted every time; callers choose only the name, start and status.
        Assert.Equal("添加成功!", Alert(site.Post(add, "btnSave", "", ("txtToDoName", name), ("DPStartDate", start), ("dpdStartTime", "0"),
            ("DPToDoDate", DateTime.Parse(start).AddDays(1).ToString("yyyy-MM-dd")), ("dpdToDoTime", "20"), ("dpdType", "1"), ("rtbStatus", status))));
        // A start string parses to midnight, so a start of today is not after DateTime.Now and
        // selects page 2, while today plus three days selects page 1.
        string page = DateTime.Parse(start) > DateTime.Now ? "1" : "2";
        string html = site.Get("Project/ToDoList.aspx?page=" + page).Text;
        // Singleline lets .*? cross lines from the name cell to the first following detail link;
        // with no match, int.Parse gets "" and throws.
        return int.Parse(Regex.Match(html, @"<td>" + name + @"</td>.*?ToDoDetail\.aspx\?id=(\d+)", RegexOptions.Singleline).Groups[1].Value);
    }

    static string Soap(Site site, string method, string body)
    {
        // SOAP 1.1 envelope whose body element is the method name in the tempuri.org namespace,
        // with the caller's XML placed inside it unchanged.
        var content = new StringContent("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" " +
            "xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"><soap:Body><" + method + " xmlns=\"http://tempuri.org/\">" + body +
            "</" + method + "></soap:Body></soap:Envelope>", Encoding.UTF8, "text/xml");
        // The SOAPAction value is quoted and must match the body element's namespace plus the
        // method name.
        content.Headers.Add("SOAPAction", "\"http://tempuri.org/" + method + "\"");
        HttpResponseMessage response = site.Raw("Ext/Net/Calendar/Demo/RemoteService.asmx", content);
        // Blocks on the body read; the text is also the failure message if the status code is not
        // a success.
        string text = response.Content.ReadAsStringAsync().Result;
        Assert.True(response.IsSuccessStatusCode, text);
        return text;
    }
}
