/*
 * Drives the customer and supplier pages of the running site through a logged-in Site session: it
 * fills and posts forms, then reads back grid rows, dropdown options and page text to check
 * adding, searching, paging, editing, deleting, detail views and the suggestion and user-picker
 * services. Each test creates its own records with names from Unique, so other data in the
 * database does not disturb it. It finds the generated codes again by searching the list for that
 * name. The Add helpers post an edit form, assert the add message and return the new code read
 * back from a list or detail page. Follow and ContactCode pull links and codes out of page text
 * with regular expressions.
 */
using System.Text.RegularExpressions;

namespace PelriBex.Tests;

public class CustomerSupplierTests
{
    // Customer grid cells: [0] selection box, [1] Customer_ID (hidden), [2] code, [3] name, [4] keyword, [5] category.
    [Fact]
    public void Customer_is_added_searched_edited_sent_to_a_new_project_and_deleted()
    {
        var site = Site.LoggedIn();
        string name = Unique("客户"), kw = Unique("kw");
        // Both customers share the keyword kw, so a keyword search returns just these two, and
        // other is the one added later.
        string code = AddCustomer(site, name, kw), other = AddCustomer(site, Unique("客户"), kw);

        WebPage edit = site.Get("Customer/CustomerEdit.aspx?code=" + code);
        Assert.Equal(kw, edit.Field("Keyword"));
        // Only the name is supplied in the Save post; the keyword and category stay at the values
        // the edit page loaded with.
        Assert.Contains("修改成功!", site.Post(edit, "Save", "", ("Customer_Name", name + "改")).Text);

        // Posting the search box as event target with argument Trigger2 fires its search trigger;
        // every list search in these tests goes this way.
        WebPage list = site.Post(site.Get("Customer/CustomerList.aspx"), "ttbSearch_Keyword", "Trigger2", ("ttbSearch_Keyword", kw));
        // Lists run newest first, so other, added second, comes before code.
        Assert.Equal(new[] { other, code }, list.Rows("Customer").Select(r => r[2]));
        // The range 2..5 takes cells 2, 3 and 4 of the second row: code, edited name and keyword.
        Assert.Equal(new[] { code, name + "改", kw }, list.Rows("Customer")[1][2..5]);
        Assert.Contains("EAN.show('Window1','/Customer/CustomerEdit.aspx','客户')", list.Text);
        Assert.Contains("/Customer/CustomerEdit.aspx?code=" + code, list.Text);
        Assert.Contains("/Customer/CustomerDetail.aspx?code=" + code, list.Text);

        // The first column (Customer_ID) is what the delete uses; the first click opens the project page, which offers the ticked customers.
        list = site.Post(list, "btnCheckSelection", "", ("Customer$sel", "0,1"));
        // Ticking rows 0 and 1 makes the list emit a script that opens ProjectEdit with
        // count=other,code, including the trailing comma. The regex allows an optional CDATA
        // wrapper and captures the path without its leading slash, which Get then opens.
        WebPage project = site.Get(Regex.Match(list.Text, "<script[^>]*>\\s*(?://<!\\[CDATA\\[)?\\s*EAN.show\\('Window1','/(Project/ProjectEdit\\.aspx\\?count=" + other + "," + code + ",)'").Groups[1].Value);
        // The project dropdown offers a -1 entry first, then the ticked customers in grid order.
        Assert.Equal(new[] { "-1", other, code }, project.Options("Customer_Name"));
        Assert.Contains(">" + name + "改<", project.Html);
        // Command$1$6 is the command in column 6 of row 1, the delete, so it removes code and
        // leaves other as the only row.
        list = site.Post(list, "Customer", "Command$1$6");
        Assert.Contains("删除成功!", list.Text);
        Assert.Equal(other, Assert.Single(list.Rows("Customer"))[2]);
        // A search by the original name now finds nothing.
        Assert.Empty(SearchCustomers(site, name));
    }

    // Lists run newest first: the first of eleven added sits past the first page, reached through the pager, listed in full or searched.
    [Fact]
    public void Lists_reach_every_row_through_the_pager_in_full_and_searched()
    {
        var site = Site.LoggedIn();
        string prefix = Unique("翻页");
        // The same check runs for both grids, each paired with the helper that adds one row to it.
        foreach (var (grid, add) in new (string, Func<string, string>)[] { ("Customer", n => AddCustomer(site, n)), ("Supplier", n => AddSupplier(site, n)) })
        {
            // first is the oldest of the eleven; newest first and ten rows a page put the later
            // ten on page 0 and first on page 1.
            string first = add(prefix + "00");
            for (int i = 1; i <= 10; i++) add(prefix + i.ToString("00"));
            WebPage list = site.Get($"{grid}/{grid}List.aspx");
            // In the full list first may lie many pages deep, so Paged walks every page the total
            // allows.
            Assert.True(Paged(site, list, grid, first));
            // The prefix search narrows the list to the eleven rows, that is two pages.
            Assert.True(Paged(site, site.Post(list, "ttbSearch_Name", "Trigger2", ("ttbSearch_Name", prefix)), grid, first));
        }
    }

    // The category is an entry of the list "Customer_Category" added on Maintain/DropDownList.aspx.
    [Fact]
    public void Category_dropdown_narrows_the_name_search_to_that_category()
    {
        var site = Site.LoggedIn();
        string prefix = Unique("类别");
        // dp set to 2 picks the customer category list on the maintenance page; Button2 then adds
        // the prefix as a new entry.
        site.Post(site.Post(site.Get("Maintain/DropDownList.aspx"), "dp", "", ("dp", "2")), "Button2", "", ("Category", prefix));
        // The entry's numeric value is read from the matching option of the customer edit page,
        // which lists the categories.
        string category = Regex.Match(site.Get("Customer/CustomerEdit.aspx").Html, "<option value=\"(\\d+)\">" + prefix + "<").Groups[1].Value;
        // Only A gets the new category; B keeps the default -1.
        string a = AddCustomer(site, prefix + "A", category: category);
        AddCustomer(site, prefix + "B");
        WebPage list = site.Post(site.Get("Customer/CustomerList.aspx"), "ttbSearch_Name", "Trigger2", ("ttbSearch_Name", prefix));
        // The name search alone matches both A and B.
        Assert.Equal(2, list.Rows("Customer").Count);
        Assert.Contains(category, list.Options("Customer_Category"));
        // Changing the category dropdown reruns the list with the name search still applied,
        // leaving only A.
        list = site.Post(list, "Customer_Category", "", ("Customer_Category", category));
        string[] row = Assert.Single(list.Rows("Customer"));
        // Cell 5 shows the category's text, which is the prefix itself.
        Assert.Equal((a, prefix), (row[2], row[5]));
    }

    // A project's stage is the List_ID of a Project_Stage entry; the fourth entry (ProjectEdit lists a blank first) closes it.
    [Fact]
    public void Customer_detail_shows_its_fields_owner_projects_by_stage_position_and_contacts()
    {
        var site = Site.LoggedIn();
        string name = Unique("客户"), contact = Unique("联系人"), project = Unique("项目");
        string code = AddCustomer(site, name, "detailkw");
        // The Save post sets the owner to admin, which the detail page later shows as the selected
        // option.
        site.Post(site.Get("Customer/CustomerEdit.aspx?code=" + code), "Save", "", ("Charged", "admin"));
        AddContact(site, code, contact);
        List<string> stages;
        // Stages are added until ProjectEdit offers more than four options, so stages[4] exists;
        // index 0 is the blank entry.
        while ((stages = site.Get("Project/ProjectEdit.aspx").Options("Project_Stage")).Count <= 4)
            site.Post(site.Get("Maintain/DropDownList.aspx"), "Button1", "", ("Stage", Unique("阶段")));
        // The project is created at that stage and tied to this customer.
        ProjectTests.NewProject(site, project, stages[4], code);
        WebPage detail = site.Get("Customer/CustomerDetail.aspx?code=" + code);
        Assert.Contains(">" + name + "<", detail.Html);
        Assert.Contains(">detailkw<", detail.Html);
        Assert.Contains("<option value=\"admin\" selected=\"selected\">管理员</option>", detail.Html);
        Assert.Contains("Name:" + contact + "</a>", detail.Html);
        // The project is not in the Project grid but only in Project1, labelled with the stage
        // text.
        Assert.Empty(detail.Rows("Project"));
        Assert.Equal(new[] { project, "项目关闭" }, Assert.Single(detail.Rows("Project1")));
    }

    [Fact]
    public void Contact_is_added_to_a_customer_edited_and_shown()
    {
        var site = Site.LoggedIn();
        string customer = AddCustomer(site, Unique("客户")), name = Unique("联系人");
        // AddContact saves Contact_Sex as 1, which the edit and view pages must keep.
        string code = AddContact(site, customer, name);
        WebPage view = site.Get("Customer/ContactDetail.aspx?code=" + code);
        Assert.Contains("onclick=\"EAN.activeHide('');\">关闭<", view.Text);
        // The edit page is reached through the modify link on the view page rather than a built
        // URL.
        WebPage edit = Follow(site, view, "href=\"(ContactEdit\\.aspx\\?action=modify&code=" + code + ")\"");
        Assert.Equal("1", edit.Field("Contact_Sex"));
        // The QQ number is set here so the view can be checked for it after the save.
        Assert.Contains("修改成功!", site.Post(edit, "Save", "", ("Contact_Name", name + "改"), ("Contact_QQ", "10086")).Text);

        view = site.Get("Customer/ContactDetail.aspx?code=" + code);
        Assert.Contains(">" + name + "改<", view.Html);
        Assert.Contains(">" + customer + "<", view.Html);
        Assert.Contains(">10086<", view.Html);
        Assert.Equal("1", view.Field("Contact_Sex"));
    }

    // Supplier grid cells: as the customer grid, with [5] the credit label.
    [Fact]
    public void Supplier_is_added_searched_edited_and_deleted()
    {
        var site = Site.LoggedIn();
        string name = Unique("供应商"), kw = Unique("kw");
        string code = AddSupplier(site, name, kw);

        WebPage edit = site.Get("Supplier/SupplierEdit.aspx?code=" + code);
        Assert.Equal(name, edit.Field("Supplier_Name"));
        // Credit 2 is what the list later shows as its label in cell 5.
        Assert.Contains("修改成功!", site.Post(edit, "Save", "", ("Supplier_Name", name + "改"), ("Supplier_Credit", "2")).Text);

        WebPage list = site.Post(site.Get("Supplier/SupplierList.aspx"), "ttbSearch_Keyword", "Trigger2", ("ttbSearch_Keyword", kw));
        // The range 2..6 takes code, name, keyword and credit label of the single row.
        Assert.Equal(new[] { code, name + "改", kw, "良好" }, Assert.Single(list.Rows("Supplier"))[2..6]);
        Assert.Contains("EAN.show('Window1','/Supplier/SupplierEdit.aspx','供应商')", list.Text);
        Assert.Contains("/Supplier/SupplierEdit.aspx?code=" + code, list.Text);
        Assert.Contains("/Supplier/SupplierDetail.aspx?code=" + code, list.Text);
        // Command$0$6 is the delete of row 0, the only row the keyword search left.
        list = site.Post(list, "Supplier", "Command$0$6");
        Assert.Contains("删除成功!", list.Text);
        Assert.Empty(list.Rows("Supplier"));
    }

    [Fact]
    public void Credit_dropdown_narrows_the_name_search_and_none_means_any()
    {
        var site = Site.LoggedIn();
        string prefix = Unique("信用");
        // Two suppliers share the prefix, with credits 1 and 4.
        string good = AddSupplier(site, prefix + "A", credit: "1");
        AddSupplier(site, prefix + "B", credit: "4");
        WebPage list = site.Post(site.Get("Supplier/SupplierList.aspx"), "ttbSearch_Name", "Trigger2", ("ttbSearch_Name", prefix));
        // Credit 1 in the dropdown keeps only the first supplier, shown with its credit label.
        list = site.Post(list, "DropDownList1", "", ("DropDownList1", "1"));
        string[] row = Assert.Single(list.Rows("Supplier"));
        Assert.Equal((good, "优秀"), (row[2], row[5]));
        // Setting the dropdown back to 0 drops the credit filter, and both name matches return.
        list = site.Post(list, "DropDownList1", "", ("DropDownList1", "0"));
        Assert.Equal(2, list.Rows("Supplier").Count);
    }

    [Fact]
    public void Supplier_detail_shows_its_fields_and_contacts()
    {
        var site = Site.LoggedIn();
        string name = Unique("供应商"), contact = Unique("联系人");
        string code = AddSupplier(site, name, "skw");
        AddSupplierContact(site, code, contact);
        WebPage detail = site.Get("Supplier/SupplierDetail.aspx?code=" + code);
        Assert.Contains(">" + name + "<", detail.Html);
        // Only today's date is matched, with no time, since the detail page shows the supplier's
        // add date.
        Assert.Contains(">" + DateTime.Now.ToString("yyyy-MM-dd"), detail.Html);
        Assert.Contains("Name:" + contact + "</a>", detail.Html);
    }

    [Fact]
    public void Supplier_contact_is_added_edited_in_place_and_shown()
    {
        var site = Site.LoggedIn();
        string supplier = AddSupplier(site, Unique("供应商")), name = Unique("联系人");
        string code = AddSupplierContact(site, supplier, name);
        // The edit page is opened through the modify link on the contact's view page; it carries
        // the owning supplier's code.
        WebPage edit = Follow(site, site.Get("Supplier/SupplierContanctDetail.aspx?code=" + code), "href=\"(SupplierContanctEdit\\.aspx\\?action=modify&code=" + code + ")\"");
        Assert.Equal(supplier, edit.Field("Supplier_Code"));
        Assert.Contains("修改成功!", site.Post(edit, "Save", "", ("SupplierContact_Name", name + "改")).Text);

        // Same code, same supplier: the detail shows the edit and the supplier still lists the contact.
        WebPage view = site.Get("Supplier/SupplierContanctDetail.aspx?code=" + code);
        Assert.Contains(">" + name + "改<", view.Html);
        Assert.Contains(">" + supplier + "<", view.Html);
        Assert.Equal("1", view.Field("SupplierContact_Sex"));
        // The supplier's detail page links the contact by the same code and shows the edited name.
        Assert.Contains("Detail(\"" + code + "\")'>Name:" + name + "改<", site.Get("Supplier/SupplierDetail.aspx?code=" + supplier).Html);
    }

    [Fact]
    public void Name_and_keyword_suggestion_services_answer_over_http()
    {
        var site = Site.LoggedIn();
        string name = Unique("建议"), kw = Unique("kw");
        AddCustomer(site, name, kw);
        AddSupplier(site, name, kw);
        // Call posts prefixText and count as plain form fields to a service URL resolved against
        // Site.Base, using an empty page with no event target, and returns the raw response.
        string Call(string url, string prefix) => site.Post(new WebPage(new Uri(Site.Base, url), ""), "", "", ("prefixText", prefix), ("count", "5")).Html;
        // Unique gives two prefix characters and eight hex characters, so name[..6] is the prefix
        // plus four hex characters and kw[..8] is kw plus six; both prefixes are long enough to
        // match this run's record.
        Assert.Contains("<string>" + name + "</string>", Call("Customer/CustomerWebService.asmx/CustomerNameWords", name[..6]));
        Assert.Contains("<string>" + kw + "</string>", Call("Customer/CustomerWebService.asmx/CustomerKeyWords", kw[..8]));
        Assert.Contains("<string>" + name + "</string>", Call("Supplier/SupplierWebService.asmx/SupplierNameWords", name[..6]));
        Assert.Contains("<string>" + kw + "</string>", Call("Supplier/SupplierWebService.asmx/SupplierKeyWords", kw[..8]));
    }

    [Fact]
    public void User_lookup_writes_the_matching_users()
    {
        string json = Site.LoggedIn().Get("Customer/WebFormService.aspx?query=adm").Html;
        // The query adm matches only the admin user, and the page writes exactly this text for it.
        Assert.Equal("{result:[{ key:'1',value:'管理员'}]}", json);
    }

    [Fact]
    public void User_picker_filters_and_writes_the_pick_back()
    {
        var site = Site.LoggedIn();
        // count=nobody opens the picker with an empty grid.
        WebPage picker = site.Get("Customer/XUserSelect.aspx?count=nobody");
        Assert.Empty(picker.Rows("Grid1"));
        // The department dropdown starts with -1.
        Assert.Equal("-1", picker.Options("DeptId")[0]);
        picker = site.Post(picker, "ttbSearch_Keyword", "Trigger2", ("ttbSearch_Keyword", "adm"));
        // Cells 1 to 3 of the single match are id, login name and display name.
        Assert.Equal(new[] { "1", "admin", "管理员" }, Assert.Single(picker.Rows("Grid1"))[1..4]);
        // Departments are made by the admin pages (another folder): an id no user has empties the list.
        Assert.Empty(site.Post(picker, "DeptId", "", ("DeptId", "999")).Rows("Grid1"));
        // Ticking row 0 and posting New1 returns a script that hands the login and display name
        // back and closes the window.
        picker = site.Post(picker, "New1", "", ("Grid1$sel", "0"));
        Assert.Contains("EAN.activeWriteBack(['admin','管理员']);EAN.activeHide('');", picker.Text);
    }

    [Fact]
    public void Advanced_search_buttons_open_the_search_pages_and_the_other_stub_pages_render()
    {
        var site = Site.LoggedIn();
        foreach (string folder in new[] { "Customer", "Supplier" })
        {
            // Posting btnIcon leads to the advanced search page, and adv.Url is the address the
            // response came from.
            WebPage adv = site.Post(site.Get($"{folder}/{folder}List.aspx"), "btnIcon");
            Assert.EndsWith($"/{folder}/{folder}AdvancedSearch.aspx", adv.Url.AbsolutePath);
            Assert.Contains("id=\"DivForms1_Divshow\"", adv.Html);
        }
        Assert.Contains("name=\"TextBox4\"", site.Get("Customer/Test.aspx").Html);
        Assert.Contains("<form", site.Get("Customer/CustomerADvSearch.aspx").Html);
    }

    // Whether a page of the grid, as its pager reaches them, holds the row of this code.
    private static bool Paged(Site site, WebPage list, string grid, string code) =>
        Enumerable.Range(0, (int.Parse(Regex.Match(list.Html, "共 (\\d+) 条").Groups[1].Value) + 9) / 10)
            .Any(p => site.Post(list, grid, "Page$" + p).Rows(grid).Any(r => r[2] == code));

    /// <summary>
    /// Appends the first eight hex characters of a new GUID, so names from separate calls differ.
    /// </summary>
    private static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N")[..8];

    /// <summary>
    /// Returns the rows of a customer name search; the match may be partial, so callers pass names
    /// unique enough to pick out their own rows.
    /// </summary>
    private static List<string[]> SearchCustomers(Site site, string name) =>
        site.Post(site.Get("Customer/CustomerList.aspx"), "ttbSearch_Name", "Trigger2", ("ttbSearch_Name", name)).Rows("Customer");

    /// <summary>
    /// Category -1 leaves the customer uncategorised; the new code is cell 2 of the single row a
    /// name search finds, and the test fails if the name matches more than one row.
    /// </summary>
    internal static string AddCustomer(Site site, string name, string keyword = "", string category = "-1")
    {
        WebPage saved = site.Post(site.Get("Customer/CustomerEdit.aspx"), "Save", "",
            ("Customer_Name", name), ("Keyword", keyword), ("Customer_Category", category));
        Assert.Contains("添加成功!", saved.Text);
        return Assert.Single(SearchCustomers(site, name))[2];
    }

    /// <summary>
    /// Credit 0 is the default; like AddCustomer, it reads the code back from a name search that
    /// must match exactly one row.
    /// </summary>
    private static string AddSupplier(Site site, string name, string keyword = "", string credit = "0")
    {
        WebPage saved = site.Post(site.Get("Supplier/SupplierEdit.aspx"), "Save", "",
            ("Supplier_Name", name), ("Keyword", keyword), ("Supplier_Credit", credit));
        Assert.Contains("添加成功!", saved.Text);
        WebPage list = site.Post(site.Get("Supplier/SupplierList.aspx"), "ttbSearch_Name", "Trigger2", ("ttbSearch_Name", name));
        return Assert.Single(list.Rows("Supplier"))[2];
    }

    // Adds a contact through the parent's detail page's 新增联系人 and reads its code from that detail page.
    internal static string AddContact(Site site, string customerCode, string name)
    {
        // The add link is a window script on the detail page; the captured ContactEdit path,
        // relative to the detail page, is opened through Follow.
        WebPage add = Follow(site, site.Get("Customer/CustomerDetail.aspx?code=" + customerCode), "EAN.show\\('Window1', '(ContactEdit\\.aspx\\?code=" + customerCode + ")', '新增联系人'\\)");
        WebPage saved = site.Post(add, "Save", "",
            ("Contact_Name", name), ("Contact_Sex", "1"), ("Contact_Category", "0"));
        Assert.Contains("添加成功!", saved.Text);
        // The contact's code is found on the customer's detail page by the contact's name.
        return ContactCode(site.Get("Customer/CustomerDetail.aspx?code=" + customerCode), name);
    }

    private static string AddSupplierContact(Site site, string supplierCode, string name)
    {
        // Here the add link is a plain href labelled with the add text rather than a window
        // script.
        WebPage add = Follow(site, site.Get("Supplier/SupplierDetail.aspx?code=" + supplierCode), "href=\"(SupplierContanctEdit\\.aspx\\?code=" + supplierCode + ")\">新增联系人<");
        // The edit page already carries the owning supplier's code before anything is posted.
        Assert.Equal(supplierCode, add.Field("Supplier_Code"));
        WebPage saved = site.Post(add, "Save", "",
            ("SupplierContact_Name", name), ("SupplierContact_Sex", "1"), ("SupplierContact_Category", "0"));
        Assert.Contains("添加成功!", saved.Text);
        return ContactCode(site.Get("Supplier/SupplierDetail.aspx?code=" + supplierCode), name);
    }

    // Opens the link (relative to the page) that the pattern's first group captures in the page's text.
    private static WebPage Follow(Site site, WebPage page, string pattern) =>
        site.Get(new Uri(page.Url, Regex.Match(page.Text, pattern).Groups[1].Value).ToString());

    /// <summary>
    /// The name is escaped, so characters it contains are matched literally; when no link matches,
    /// the result is an empty string.
    /// </summary>
    private static string ContactCode(WebPage detail, string name) =>
        Regex.Match(detail.Html, "Detail\\(\"(\\w+)\"\\)'>Name:" + Regex.Escape(name) + "<").Groups[1].Value;
}
