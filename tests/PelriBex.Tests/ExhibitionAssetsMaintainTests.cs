/*
 * Exercises the exhibition hall, exhibition, asset, announcement, approval chain and maintained
 * dropdown list pages, along with a few form pages at the site root. Every test makes records with
 * fresh names from U and finds them again by searching or by locating the table row that contains
 * the name. RowHtml cuts out that row's decoded HTML, and Url, Arg and Sel take from it a link
 * target, a postback argument or a selection value to drive the next request. Deletes that the
 * pages trigger by script are checked to happen only through Submit, while a plain Get of the same
 * URL leaves the record in place. Approve spaces its requests more than a second apart, because
 * the approval page codes its steps by time.
 */
using System.Net;
using System.Text.RegularExpressions;

namespace PelriBex.Tests;

public class ExhibitionAssetsMaintainTests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so each test gets its own session.
    /// </summary>
    private readonly Site site = Site.LoggedIn();

    [Fact]
    public void Halls_are_added_viewed_edited_searched_and_deleted_by_a_post_only()
    {
        string name = "馆" + U();
        // The list page links to the hall edit page used by AddHall.
        Assert.Contains("ExhibitionHall.aspx", site.Get("Exhibition/ExHallList.aspx").Text);
        string id = AddHall(name);
        WebPage detail = site.Get("Exhibition/ExhibitionHallDetail.aspx?id=" + id);
        Assert.Equal(name, detail.Field("ExHall_Name"));
        // 200000 is the zip that AddHall always saves.
        Assert.Equal("200000", detail.Field("ExHall_Zip"));

        WebPage edit = site.Get("Exhibition/ExhibitionHall.aspx?id=" + id);
        // After saving, the response points back to the hall's detail page.
        Assert.Contains("ExhibitionHallDetail.aspx?id=" + id, site.Post(edit, "btnSave", "", ("ExHall_Name", name + "改")).Html);

        WebPage list = site.Post(site.Get("Exhibition/ExHallList.aspx"), "ttbSearch_Name", "Trigger2", ("ttbSearch_Name", name));
        // The first two cells of the matching row are id and edited name.
        Assert.Equal(new[] { id, name + "改" }, list.Rows("ExHall").Single()[..2]);
        Assert.EndsWith("ExhibitionHall.aspx?id=" + id, Url(RowHtml(list, name), "编辑"));

        // The delete link only calls a script function with the id; the page delete itself is
        // requested below.
        Assert.Contains("href=\"javascript:del(" + id + ")\">删除<", RowHtml(list, name));
        // A plain Get of the delete URL must not remove the hall, as the next line checks.
        site.Get("Exhibition/ExHallList.aspx?del=" + id);
        Assert.Equal(name + "改", site.Get("Exhibition/ExhibitionHallDetail.aspx?id=" + id).Field("ExHall_Name"));
        // Submit sends the same URL as a post, which does delete.
        WebPage deleted = site.Submit("Exhibition/ExHallList.aspx?del=" + id);
        Assert.Contains("删除成功!", deleted.Html);
        Assert.DoesNotContain(deleted.Rows("ExHall"), r => r[0] == id);
    }

    [Fact]
    public void Exhibitions_are_added_filtered_by_hall_searched_viewed_edited_and_deleted()
    {
        string hall = AddHall("馆" + U()), name = "展" + U();
        Assert.Contains("ExhibitionEdit.aspx", site.Get("Exhibition/ExhibitionList.aspx").Text);
        AddExhibition(name, hall);

        WebPage list = site.Get("Exhibition/ExhibitionList.aspx");
        // The hall filter's first option, 0, stands for every hall.
        Assert.Equal("0", list.Options("ExHall_ID")[0]);
        // A new hall holds only this exhibition, so the filter leaves one row.
        list = site.Post(list, "ExHall_ID", "", ("ExHall_ID", hall));
        Assert.Equal(name, list.Rows("Exhibition").Single()[1]);
        // The hall is set back to 0 in the same post, so only the name search narrows the list.
        list = site.Post(list, "ttbSearch_Name", "Trigger2", ("ExHall_ID", "0"), ("ttbSearch_Name", name));
        string[] row = list.Rows("Exhibition").Single();
        // AddExhibition gives the six date fields the days 01 to 06 in order; Ex_StartDate is the
        // third, so the list shows 2030-05-03.
        Assert.Equal(new[] { name, "2030-05-03" }, row[1..3]);

        WebPage detail = site.Get(Url(RowHtml(list, name), "查看"));
        Assert.Equal(name, detail.Field("Ex_Name"));
        Assert.Equal(hall, detail.Field("ExHall_ID"));
        WebPage edit = site.Get(Url(RowHtml(list, name), "编辑"));
        // This page's save message ends with a full-width exclamation mark, unlike most other
        // pages.
        Assert.Contains("修改成功！", site.Post(edit, "btnSave", "", ("Ex_Organizer", "主办" + name)).Html);
        // A second exhibition ensures that clearing the search shows more than one row.
        AddExhibition("展" + U(), hall);
        // Trigger1 is the box's clear trigger; it empties the box and lists everything.
        WebPage cleared = site.Post(list, "ttbSearch_Name", "Trigger1");
        Assert.Equal("", cleared.Field("ttbSearch_Name"));
        Assert.True(cleared.Rows("Exhibition").Count > 1);
        // The keyword search matches the organizer text set by the edit above and finds the same
        // row id.
        list = site.Post(list, "ttbSearch_Keyword", "Trigger2", ("ttbSearch_Name", ""), ("ttbSearch_Keyword", "主办" + name));
        Assert.Equal(row[0], list.Rows("Exhibition").Single()[0]);

        // Arg finds the delete command of this exhibition's row, which is posted back to the grid.
        list = site.Post(list, "Exhibition", Arg(RowHtml(list, name), "删除"));
        Assert.Contains("删除成功!", list.Html);
        Assert.Empty(list.Rows("Exhibition"));
    }

    [Fact]
    public void The_exhibition_picker_lists_searches_and_writes_back_name_hall_and_address()
    {
        string hallName = "馆" + U(), hall = AddHall(hallName), name = "展" + U();
        AddExhibition(name, hall);
        // An empty count lists all exhibitions, and the name search narrows them to this one.
        WebPage picker = site.Post(site.Get("Exhibition/ExHallSelect.aspx?count="), "ttbSearch_Name", "Trigger2", ("ttbSearch_Name", name));
        string id = picker.Rows("Grid1").Single()[1];
        // With count set to the exhibition's id, the picker lists only that exhibition.
        Assert.Equal(name, site.Get("Exhibition/ExHallSelect.aspx?count=" + id).Rows("Grid1").Single()[2]);
        // The pick is checked only at the end, after clearing the search shows that further rows
        // are listed.
        WebPage picked = site.Post(picker, "New1", "", ("Grid1$sel", "0"));
        AddExhibition("展" + U(), hall);
        WebPage cleared = site.Post(picker, "ttbSearch_Name", "Trigger1");
        Assert.Equal("", cleared.Field("ttbSearch_Name"));
        Assert.True(cleared.Rows("Grid1").Count > 1);
        // The write-back carries the exhibition name, the hall name and the hall address that
        // AddHall built from the name.
        Assert.Contains($"EAN.activeWriteBack(['{name}','{hallName}','地址{hallName}']);EAN.activeHide('');", picked.Html);
    }

    [Fact]
    public void Assets_are_added_edited_listed_and_deleted()
    {
        string name = "资产" + U();
        // AddAsset returns the id from cell 5 of the asset's list row.
        string id = AddAsset(name);
        WebPage list = site.Get("Assets/AssetsList.aspx");
        WebPage edit = site.Get(Url(RowHtml(list, name), "编辑"));
        Assert.Equal(name, edit.Field("Assets_Name"));
        Assert.Equal("2020-01-02", edit.Field("Assets_PurchasingDate"));
        // Service life goes from 5 to 8 in this save.
        Assert.Contains("修改成功!", site.Post(edit, "Save", "", ("Assets_ServiceLife", "8")).Html);

        list = site.Get("Assets/AssetsList.aspx");
        // Cells 1 to 5 are name, code, purchase date, service life and id.
        Assert.Equal(new[] { name, "A-" + name, "2020-01-02", "8", id }, list.Rows("Assets").Single(r => r.Contains(name))[1..6]);
        // Sel reads this row's selection value, so the del post ticks and deletes just this asset.
        list = site.Post(list, "del", "", ("Assets$sel", Sel(RowHtml(list, name))));
        Assert.DoesNotContain(list.Rows("Assets"), r => r.Contains(name));
    }

    [Fact]
    public void An_asset_shows_its_usage_records_which_are_added_and_deleted()
    {
        string name = "资产" + U(), id = AddAsset(name);
        WebPage detail = site.Get("Assets/AssetsDetail.aspx?id=" + id);
        Assert.Equal(name, detail.Field("Assets_Name"));
        // The detail page opens the usage-record page for this asset in a window.
        Assert.Contains("EAN.show('Window1','/Assets/AssetsParticulars.aspx?id=" + id + "'", detail.Text);

        WebPage record = site.Get("Assets/AssetsParticulars.aspx?id=" + id);
        Assert.Contains("admin", record.Options("Login_Name"));
        record = site.Post(record, "Save", "", ("Login_Name", "admin"), ("AssetsDetail_BeginDate", "2021-03-04"),
            ("AssetsDetail_EndDate", "2021-04-05"), ("AssetsDetail_Note", "借用"));
        Assert.Contains("添加成功!", record.Html);

        detail = site.Get("Assets/AssetsDetail.aspx?id=" + id);
        // Cells 1 to 4 of the single usage row are user, begin date, end date and note.
        Assert.Equal(new[] { "admin", "2021-03-04", "2021-04-05", "借用" }, detail.Rows("Detail").Single()[1..5]);
        // Ticking row 0 and posting del removes the only record.
        detail = site.Post(detail, "del", "", ("Detail$sel", "0"));
        Assert.Empty(detail.Rows("Detail"));
    }

    [Fact]
    public void Announcements_are_listed_added_for_chosen_users_viewed_and_edited()
    {
        string title = "公告" + U();
        Assert.Contains("/Maintain/AnnouncementEdit.aspx", site.Get("Announcement/AnnouncementList.aspx").Text);
        WebPage edit = ChooseAdmin(site.Get("Maintain/AnnouncementEdit.aspx"));
        Assert.Contains("添加成功!", site.Post(edit, "Save", "", ("Announcement_Title", title), ("Announcement_Content", "内容")).Html);

        WebPage list = site.Get("Announcement/AnnouncementList.aspx");
        // The second cell starts with today's date followed by a space, so only the date part is
        // compared.
        Assert.StartsWith(DateTime.Now.ToString("yyyy-MM-dd "), list.Rows("Grid1").Single(r => r[0] == title)[1]);
        WebPage detail = site.Get(Url(RowHtml(list, title), "查看"));
        Assert.Equal(title, detail.Field("Announcement_Title"));
        // Public 2 is the setting under which chosen users are kept, and admin appears among them.
        Assert.Equal("2", detail.Field("Public"));
        Assert.Contains(">admin</option>", detail.Html);

        edit = site.Get(Url(RowHtml(list, title), "编辑"));
        Assert.Equal("2", edit.Field("Public"));
        Assert.Contains(">admin</option>", edit.Html);
        // Changing Public to 0 posts back before the save.
        edit = site.Post(edit, "Public", "", ("Public", "0"));
        Assert.Contains("修改成功!", site.Post(edit, "Save", "", ("Announcement_Title", title + "改")).Html);
        detail = site.Get(Url(RowHtml(site.Get("Announcement/AnnouncementList.aspx"), title + "改"), "查看"));
        Assert.Equal("0", detail.Field("Public"));
        // Under Public 0 the chosen users are gone from the saved announcement.
        Assert.DoesNotContain(">admin</option>", detail.Html);
    }

    [Fact]
    public void Choosing_the_same_audience_twice_is_refused()
    {
        WebPage edit = ChooseAdmin(site.Get("Maintain/AnnouncementEdit.aspx"));
        // ChooseAdmin already selected admin once; selecting the row again must be refused.
        edit = site.Post(edit, "List", Arg(RowHtml(edit, ">admin<"), "选中"));
        Assert.Contains("以选中过该项！", edit.Html);
        // The chosen-users list still holds a single entry.
        Assert.Single(edit.Options("lstPreContractUsers"));
    }

    [Fact]
    public void The_approval_chain_takes_people_below_above_beside_and_deletes_them_by_a_post_only()
    {
        WebPage page = site.Get("Approve/ApproveEdit.aspx");
        // The approval page's window link to the user picker carries the id and s=y.
        string pick = Regex.Match(page.Text, @"EAN\.show\('Window1','([^']*UserSelect\.aspx\?id=\w+&s=y)'").Groups[1].Value;
        // The picker links admin back to ApproveEdit with uid, s=y and an id.
        string link = Regex.Match(site.Get(pick).Html, "href='(ApproveEdit\\.aspx\\?uid=admin&s=y&id=\\w+)'").Groups[1].Value;
        // The chain's current length is the baseline, since other tests also add steps.
        int count = Chain(page).Count;

        // Following the link adds one entry at the end of the chain.
        var chain = Chain(Approve(link));
        Assert.Equal(count + 1, chain.Count);
        string code = chain[^1].Code;
        // With s=t and the last code, another entry is added and the last entry still has that
        // code.
        chain = Chain(Approve($"ApproveEdit.aspx?uid=admin&s=t&id={code}"));
        Assert.Equal(count + 2, chain.Count);
        Assert.Equal(code, chain[^1].Code);
        // With s=r and the same code, the last two entries share it.
        chain = Chain(Approve($"ApproveEdit.aspx?uid=admin&s=r&id={code}"));
        Assert.Equal(new[] { code, code }, chain.TakeLast(2).Select(e => e.Code));
        Assert.Contains("】--管理员", Approve("ApproveEdit.aspx").Html);

        // The id of the last entry is deleted below.
        string id = chain[^1].Id;
        Assert.Contains("post('ApproveEdit.aspx?del=' + id)", page.Html);
        // A plain Get with del leaves the chain at count + 3.
        Assert.Equal(count + 3, Chain(Approve("ApproveEdit.aspx?del=" + id)).Count);
        // Submitting the same URL as a post removes one entry, leaving count + 2.
        Assert.Equal(count + 2, Chain(site.Submit("Approve/ApproveEdit.aspx?del=" + id)).Count);
        // Posting it again, as a reload does, finds nothing more to delete.
        Assert.Equal(count + 2, Chain(site.Submit("Approve/ApproveEdit.aspx?del=" + id)).Count);
    }

    [Fact]
    public void Deleting_the_only_person_of_a_step_moves_the_next_steps_up()
    {
        // With an empty chain LastOrDefault gives a tuple of nulls, and 1 is used as the code
        // instead.
        string last = Chain(site.Get("Approve/ApproveEdit.aspx")).LastOrDefault().Code ?? "1";
        var chain = Chain(Approve($"ApproveEdit.aspx?uid=admin&s=y&id={last}"));
        chain = Chain(Approve($"ApproveEdit.aspx?uid=admin&s=y&id={chain[^1].Code}"));
        // a and b are the last two entries, each in a step of its own.
        var (a, b) = (chain[^2], chain[^1]);
        chain = Chain(site.Submit("Approve/ApproveEdit.aspx?del=" + a.Id));
        // After a is deleted, b is still last with the same code and id, and a is gone.
        Assert.Equal(b, chain[^1]);
        Assert.DoesNotContain(a, chain);
    }

    [Fact]
    public void Project_and_customer_lists_take_entries_that_are_renamed_alone_and_deleted()
    {
        string name = "状态" + U();
        WebPage page = site.Get("Maintain/DropDownList.aspx");
        // The maintenance page's list selector offers the values 1, 2 and 3.
        Assert.Equal(new[] { "1", "2", "3" }, page.Options("dp"));
        page = site.Post(page, "Button1", "", ("Status", name));
        Assert.Contains("添加成功!", page.Html);
        // Text left in another list's box is emptied when a row is loaded, so the rename writes the loaded name alone.
        page = site.Post(page, "Project_Status", Arg(RowHtml(page, name), "修改"), ("Stage", "残留" + name));
        // The loaded row fills Status and empties Stage.
        Assert.Equal((name, ""), (page.Field("Status"), page.Field("Stage")));
        // Button6 saves the loaded entry under its new name.
        page = site.Post(page, "Button6", "", ("Status", name + "改"));
        Assert.Contains("修改成功!", page.Html);
        page = site.Post(page, "Project_Status", Arg(RowHtml(page, name + "改"), "删除"));
        Assert.Contains("删除成功!", page.Html);
        // Cell 1 holds the entry's name; no remaining row starts with it.
        Assert.DoesNotContain(page.Rows("Project_Status"), r => r[1].StartsWith(name));

        // dp 2 switches to the customer category list, where Button2 adds an entry.
        page = site.Post(page, "dp", "", ("dp", "2"));
        page = site.Post(page, "Button2", "", ("Category", name));
        Assert.Contains(page.Rows("Customer_Category"), r => r[1] == name);
    }

    [Fact]
    public void Activities_take_fields_and_fields_take_values_each_only_with_its_name_and_owner()
    {
        // dp 3 shows the activity lists before any activity has been chosen.
        WebPage blank = site.Post(site.Get("Maintain/DropDownList.aspx"), "dp", "", ("dp", "3"));
        // Without an activity, adding a field is refused, as is adding a value without a field in
        // the next line.
        Assert.DoesNotContain("添加成功!", site.Post(blank, "Button4", "", ("Field", "字段" + U())).Html);
        Assert.DoesNotContain("添加成功!", site.Post(blank, "Button5", "", ("Drop", "值" + U())).Html);
        string name = "活动" + U();
        var (page, activity, field, value) = AddActivity(site, name);
        // A field with an empty name is not added, so the list still holds just the one field.
        Assert.Single(site.Post(page, "Button4", "", ("Field", "")).Rows("FieldList"));
        // Loading the value row empties the field box, so the next Button9 renames only the value.
        page = site.Post(page, "DropList", Arg(RowHtml(page, "值" + name), "修改"), ("Field", "残留" + name));
        Assert.Equal("", page.Field("Field"));
        page = site.Post(page, "Button9", "", ("Drop", "值改" + name));
        Assert.Equal("值改" + name, page.Rows("DropList").Single()[1]);
        // After the field row is loaded, Button9 renames the field; its name is in cell 2.
        page = site.Post(page, "FieldList", Arg(RowHtml(page, "字段" + name), "修改"));
        page = site.Post(page, "Button9", "", ("Field", "字段改" + name));
        Assert.Equal("字段改" + name, page.Rows("FieldList").Single()[2]);
        page = site.Post(page, "FieldList", Arg(RowHtml(page, "字段改" + name), "删除"));
        Assert.Empty(page.Rows("FieldList"));
        // Loading the activity row lets Button9 rename it from the ActivityFid box.
        page = site.Post(page, "ActivityList", Arg(RowHtml(page, name), "修改"));
        page = site.Post(page, "Button9", "", ("ActivityFid", "改" + name));
        Assert.Contains(page.Rows("ActivityList"), r => r[2] == "改" + name);
        page = site.Post(page, "ActivityList", Arg(RowHtml(page, "改" + name), "删除"));
        Assert.DoesNotContain(page.Rows("ActivityList"), r => r[2] == "改" + name);
    }

    [Fact]
    public void WebForm1_opens_one_dropdown_per_field_of_an_activity_and_WebForm2_saves_the_choice()
    {
        string name = "活动" + U();
        var (_, activity, field, value) = AddActivity(site, name);
        WebPage form1 = site.Get("WebForm1.aspx");
        // WebForm1's activity dropdown starts with -1.
        Assert.Equal("-1", form1.Options("DDL1")[0]);
        // Choosing the activity produces a link to WebForm2 for that activity.
        Assert.Contains("WebForm2.aspx?count=" + activity, site.Post(form1, "DDL1", "", ("DDL1", activity)).Text);
        WebPage form2 = site.Get("WebForm2.aspx?count=" + activity);
        // WebForm2 shows one dropdown per field, named DropDownList plus the field id, holding
        // that field's value ids.
        Assert.Equal(new[] { value }, form2.Options("DropDownList" + field));
        // Saving reports each field name with the chosen value.
        Assert.Contains("字段" + name + ":" + value + ";", site.Post(form2, "Btn_Save").Html);
    }

    [Fact]
    public void The_generated_checkboxes_page_shows_one_per_user_and_reports_the_ticked()
    {
        WebPage page = site.Get("WebApplication1/自动生成控件Text.aspx");
        // The checkbox's generated name is read from the input just before the admin user's label.
        string box = Regex.Match(page.Html, "name=\"(\\w+)\" /> NO\\.管理员").Groups[1].Value;
        // Posting on for that box ticks it, and Button1 reports the ticked label.
        Assert.Contains("NO.管理员;", site.Post(page, "Button1", "", (box, "on")).Html);
    }

    // ---- helpers ----

    private static string U() => Guid.NewGuid().ToString("N")[..8];

    /// <summary>
    /// The new hall's id is read from the redirect script the save returns.
    /// </summary>
    private string AddHall(string name)
    {
        WebPage saved = site.Post(site.Get("Exhibition/ExhibitionHall.aspx"), "btnSave", "",
            ("ExHall_Name", name), ("ExHall_Zip", "200000"), ("ExHall_Address", "地址" + name));
        return Regex.Match(saved.Html, @"self\.location='ExhibitionHallDetail\.aspx\?id=(\d+)'").Groups[1].Value;
    }

    /// <summary>
    /// The six date fields get 2030-05-01 to 2030-05-06 in that order, followed by name and hall.
    /// </summary>
    private void AddExhibition(string name, string hall)
    {
        var dates = new[] { "Ex_startingStartDate", "Ex_startingEndDate", "Ex_StartDate", "Ex_EndDate", "Ex_endingStartDate", "Ex_endingEndDate" }
            .Select((f, i) => (f, "2030-05-0" + (i + 1))).Append(("Ex_Name", name)).Append(("ExHall_ID", hall)).ToArray();
        Assert.Contains("添加成功！", site.Post(site.Get("Exhibition/ExhibitionEdit.aspx"), "btnSave", "", dates).Html);
    }

    /// <summary>
    /// The asset's id is cell 5 of the first list row containing its name.
    /// </summary>
    private string AddAsset(string name)
    {
        WebPage saved = site.Post(site.Get("Assets/AssetsEdit.aspx?action=add"), "Save", "", ("Assets_Name", name), ("Assets_Code", "A-" + name),
            ("Assets_PurchasingDate", "2020-01-02"), ("Assets_UseDate", "2020-02-03"), ("Assets_ServiceLife", "5"));
        Assert.Contains("添加成功!", saved.Html);
        return site.Get("Assets/AssetsList.aspx").Rows("Assets").Single(r => r.Contains(name))[5];
    }

    /// <summary>
    /// Public 2 is posted first so the user grid is shown, and then the row containing admin is
    /// selected.
    /// </summary>
    private WebPage ChooseAdmin(WebPage edit)
    {
        edit = site.Post(edit, "Public", "", ("Public", "2"));
        return site.Post(edit, "List", Arg(RowHtml(edit, ">admin<"), "选中"));
    }

    /// <summary>
    /// Returns the page with the new field loaded, along with the activity id (cell 1), the field
    /// id (cell 1) and the value id (cell 0).
    /// </summary>
    internal static (WebPage, string, string, string) AddActivity(Site site, string name)
    {
        WebPage page = site.Post(site.Get("Maintain/DropDownList.aspx"), "dp", "", ("dp", "3"));
        page = site.Post(page, "Button3", "", ("ActivityFid", name));
        string activity = page.Rows("ActivityList").Single(r => r[2] == name)[1];
        // RowClick with the row's selection value loads the activity, so Button4 adds the field to
        // it.
        page = site.Post(page, "ActivityList", "RowClick$" + Sel(RowHtml(page, name)));
        page = site.Post(page, "Button4", "", ("Field", "字段" + name));
        string field = page.Rows("FieldList").Single()[1];
        // A new activity has just this one field, so row 0 is loaded before the value is added.
        page = site.Post(page, "FieldList", "RowClick$0");
        page = site.Post(page, "Button5", "", ("Drop", "值" + name));
        return (page, activity, field, page.Rows("DropList").Single()[0]);
    }

    /// <summary>
    /// Every request through it is for a page under the Approve folder.
    /// </summary>
    private WebPage Approve(string url)
    {
        Thread.Sleep(1100); // a step's code is the time to the second
        return site.Get("Approve/" + url);
    }

    /// <summary>
    /// Pairs each step code from an up(...,"t") call with the id from the following del call.
    /// Without Singleline both must be on one line, and the pairs keep page order.
    /// </summary>
    private static List<(string Code, string Id)> Chain(WebPage page) =>
        Regex.Matches(page.Html, @"up\((\d+),""t""\).*?del\((\d+)\)").Select(m => (m.Groups[1].Value, m.Groups[2].Value)).ToList();

    /// <summary>
    /// Rows are decoded before matching, so text and arguments compare as displayed; First throws
    /// when no row contains the text.
    /// </summary>
    private static string RowHtml(WebPage page, string text) =>
        Regex.Matches(page.Html, "<tr\\b.*?</tr>", RegexOptions.Singleline).Select(m => WebUtility.HtmlDecode(m.Value)).First(r => r.Contains(text));

    /// <summary>The URL a row's link or window link opens.</summary>
    private static string Url(string row, string label) =>
        Regex.Match(row, "(?:href=\"(?!javascript)|EAN\\.show\\('\\w+',')([^\"']*)[^<]*>" + label + "<").Groups[1].Value;

    /// <summary>The postback argument of a row's command link.</summary>
    private static string Arg(string row, string label) => Regex.Match(row, "'(Command\\$\\d+\\$\\d+)'\\)\">" + label + "<").Groups[1].Value;

    /// <summary>
    /// Reads the value of the row's selection box, which serves as a row index in RowClick and as a
    /// selection for del.
    /// </summary>
    private static string Sel(string row) => Regex.Match(row, "\\$sel\" value=\"(\\d+)\"").Groups[1].Value;
}
