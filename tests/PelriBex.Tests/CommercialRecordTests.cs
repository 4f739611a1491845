/*
 * Drives the commercial-record pages end to end: quotes, outsourcing and transport contracts,
 * receivable plans, payments and invoices, and the travel-cost sheet. Each test posts forms
 * through a logged-in Site, often filling spreadsheet rows with Cells, then reopens the record by
 * the code or id scraped from the reply and checks stored and recalculated cell values. Two submit
 * buttons recur on the sheet pages: btnSubmitForm2 recalculates without saving and btnSubmitForm1
 * saves. Success alerts differ in punctuation between pages, full-width on saves and ASCII on
 * deletes, and are compared literally. AddOutsourcing is shared with other tests to create a
 * contract and return its code.
 */
using System.Text.RegularExpressions;

namespace PelriBex.Tests;

/// <summary>Quotes, outsourcing and transport contracts, receivables (plans, payments, invoices) and the travel-cost sheet.</summary>
public class CommercialRecordTests
{
    [Fact]
    public void Quote_is_added_with_sheet_lines_then_reopened_by_qcode_and_updated()
    {
        var site = Site.LoggedIn();
        string code = "Q" + U();
        WebPage add = site.Get("Project/ProjectQuotationEdit.aspx?pid=" + Pid() + "&action=add");
        // Filled columns are 0, 3, 4, 5, 6, 7, 9 and 10; column 8 is left empty so the
        // recalculation must fill it.
        WebPage calc = site.Post(add, "btnSubmitForm2", "", Cells(0, "灯光", null, null, "1", "射灯", "个", "3", "12.5", null, "10", "8")
            .Concat(new[] { ("Quote_Title", "展台报价"), ("Quote_Code", code), ("Quote_Amount", "1000.5") }).ToArray());
        // Column 8 = quantity (column 6) × unit price (column 7): 3 × 12.5 = 37.5.
        Assert.Equal("37.5", calc.Field("FpSpread1$0$8"));
        // Saving a new quote redirects to the edit page keyed by qcode, the code typed into the
        // form.
        Assert.Contains("self.location='ProjectQuotationEdit.aspx?qcode=" + code + "'", site.Post(calc, "btnSubmitForm1").Html);

        WebPage edit = site.Get("Project/ProjectQuotationEdit.aspx?qcode=" + code);
        Assert.Equal("展台报价", edit.Field("Quote_Title"));
        // The stored amount 1000.5 comes back with two decimals.
        Assert.Equal("1000.50", edit.Field("Quote_Amount"));
        // Column 11 = column 6 × column 10: 3 × 8 = 24, computed on save even though only
        // btnSubmitForm2 was pressed before.
        Assert.Equal("24", edit.Field("FpSpread1$0$11"));
        string saved = Alert(site.Post(edit, "btnSubmitForm1", "",
            Cells(0, null, null, null, null, null, null, "4").Concat(Cells(1, "音响", null, null, "2", null, null, "1", "100", null, "0", "50")).ToArray()));
        Assert.Equal("修改成功！", saved);
        edit = site.Get("Project/ProjectQuotationEdit.aspx?qcode=" + code);
        // After quantity 4: column 8 = 4 × 12.5 = 50, column 11 = 4 × 8 = 32, and column 12 = 50 −
        // 32 = 18.
        Assert.Equal(new[] { "4", "50", "32", "18" }, new[] { 6, 8, 11, 12 }.Select(c => edit.Field("FpSpread1$0$" + c)));
        Assert.Equal(new[] { "音响", "100" }, new[] { 0, 8 }.Select(c => edit.Field("FpSpread1$1$" + c)));
        // Row 2 stays empty, so the save stores exactly the two posted lines.
        Assert.Equal("", edit.Field("FpSpread1$2$0"));
    }

    [Fact]
    public void A_quote_saved_without_lines_still_opens_for_editing_and_an_unknown_code_opens_an_empty_form()
    {
        var site = Site.LoggedIn();
        string code = "Q" + U();
        WebPage add = site.Get("Project/ProjectQuotationEdit.aspx?pid=" + Pid() + "&action=add");
        Assert.Equal("添加成功！", Alert(site.Post(add, "btnSubmitForm1", "", ("Quote_Title", "空报价"), ("Quote_Code", code), ("Quote_Amount", "0"))));
        Assert.Equal("空报价", site.Get("Project/ProjectQuotationEdit.aspx?qcode=" + code).Field("Quote_Title"));
        // A fresh random code matches no quote, and the page then renders with an empty title
        // instead of failing.
        Assert.Equal("", site.Get("Project/ProjectQuotationEdit.aspx?qcode=Q" + U()).Field("Quote_Title"));
    }

    [Fact]
    public void Outsourcing_contract_is_added_shown_and_edited_with_its_lines_kept_under_its_code()
    {
        var site = Site.LoggedIn();
        string name = "外包" + U();
        string code = AddOutsourcing(site, name, "N1", "0");
        WebPage detail = site.Get("Project/OutsourcingDetail.aspx?code=" + code);
        Assert.Contains(">" + name + "<", detail.Html);
        // 150.5 is shown as "150.50", column 3 = 2 × 150.5 = 301, and column 4 repeats the
        // contract code on each line.
        Assert.Equal(new[] { "展板", "2", "150.50", "301", code }, Enumerable.Range(0, 5).Select(c => detail.Field("FpSpread1$0$" + c)));

        WebPage edit = site.Get("Project/OutsourcingEdit.aspx?code=" + code);
        Assert.Equal(name, edit.Field("Outsourcing_Name"));
        // Row 0 only gets a new quantity; row 1 adds a second line with quantity 1 and price 80.
        WebPage saved = site.Post(edit, "btnSubmitForm1", "", Cells(0, null, "3").Concat(Cells(1, "灯箱", "1", "80")).ToArray());
        Assert.Contains("OutsourcingDetail.aspx?code=" + code, saved.Html);
        detail = site.Get("Project/OutsourcingDetail.aspx?code=" + code);
        // Row 0 total becomes 3 × 150.5 = 451.5, row 1 is 1 × 80 = 80 and carries the same code,
        // and row 2 stays empty.
        Assert.Equal(new[] { "展板", "3", "451.5", "灯箱", "80", code, "" },
            new[] { "0$0", "0$1", "0$3", "1$0", "1$3", "1$4", "2$0" }.Select(c => detail.Field("FpSpread1$" + c)));
    }

    [Fact]
    public void Outsourcing_list_shows_a_status_searches_any_status_from_the_whole_list_and_deletes_the_clicked_row()
    {
        var site = Site.LoggedIn();
        string name = "外包" + U();
        // The number gets its own suffix so the status filter and search below see only this
        // contract.
        string code = AddOutsourcing(site, name, "N" + U(), "1");
        Assert.Contains(site.Get("Project/OutsourcingList.aspx?status=1").Rows("Outsourcing"), r => r[1] == name);
        // The status in the list URL filters rows; the same contract must not appear under status
        // 0.
        Assert.DoesNotContain(site.Get("Project/OutsourcingList.aspx?status=0").Rows("Outsourcing"), r => r[1] == name);

        // The search runs from the unfiltered list page, so it must find the contract whatever its
        // status; Trigger2 is the search trigger of the name box.
        WebPage found = site.Post(site.Get("Project/OutsourcingList.aspx"), "Outsourcing_Name", "Trigger2", ("Outsourcing_Name", name));
        // Assert.Single fails if the unique name matches more or fewer rows; column 0 holds the
        // code.
        Assert.Equal(code, Assert.Single(found.Rows("Outsourcing"))[0]);
        // Command$0$7 is the command in column 7 of the first grid row, the single search result,
        // so exactly this contract is deleted.
        WebPage deleted = site.Post(found, "Outsourcing", "Command$0$7");
        Assert.Equal("删除成功!", Alert(deleted));
        Assert.DoesNotContain(deleted.Rows("Outsourcing"), r => r[0] == code);
    }

    [Fact]
    public void Transport_contract_is_added_shown_edited_listed_from_the_tree_searched_and_deleted()
    {
        var site = Site.LoggedIn();
        string name = "运输" + U(), number = "T" + U();
        WebPage add = site.Get("Project/TransportationEdit.aspx?pid=" + Pid() + "&action=add");
        WebPage added = site.Post(add, "btnSubmitForm1", "", Cells(0, "展架", "5", "300", "20.5").Concat(new[] { ("Transportation_Name", name),
            ("Transportation_Number", number), ("Transportation_Status", "2"), ("Truck_Size", "2"), ("Transportation_LoadingTime", "2027-02-01"), ("Transportation_UnloadingTime", "2027-02-03") }).ToArray());
        // The new contract's code is read from the detail link in the save reply.
        string code = Regex.Match(added.Html, @"TransportationDetail\.aspx\?code=(\d+)").Groups[1].Value;
        // Column 4 = column 3 + column 2 here, 20.5 + 300 = 320.5, not the product with the
        // quantity 5.
        Assert.Equal("320.5", site.Get("Project/TransportationDetail.aspx?code=" + code).Field("FpSpread1$0$4"));
        // An unknown code renders an empty sheet rather than an error.
        Assert.Equal("", site.Get("Project/TransportationDetail.aspx?code=T" + U()).Field("FpSpread1$0$4"));

        WebPage edit = site.Get("Project/TransportationEdit.aspx?code=" + code);
        Assert.Equal("修改成功！", Alert(site.Post(edit, "btnSubmitForm1", "", Cells(0, null, null, "310"))));
        WebPage detail = site.Get("Project/TransportationDetail.aspx?code=" + code);
        // 310 comes back as "310.00", column 4 becomes 310 + 20.5 = 330.5, column 5 holds the
        // code, and row 1 stays empty.
        Assert.Equal(new[] { "310.00", "330.5", code, "" }, new[] { "0$2", "0$4", "0$5", "1$0" }.Select(c => detail.Field("FpSpread1$" + c)));
        Assert.Equal("2", detail.Field("Truck_Size"));

        // Status 2 matches the Transportation_Status posted on add, so the contract is listed
        // under that status.
        WebPage list = site.Get("Project/TransportationList.aspx?status=2");
        Assert.Contains(list.Rows("Transportation"), r => r[0] == code);
        // The search box here is the contract number, the other unique value posted on add.
        WebPage found = site.Post(site.Get("Project/TransportationList.aspx"), "Transportation_Number", "Trigger2", ("Transportation_Number", number));
        Assert.Equal(name, Assert.Single(found.Rows("Transportation"))[1]);
        // As in the outsourcing list, the delete command sits in column 7 of the first row of the
        // search result.
        WebPage deleted = site.Post(found, "Transportation", "Command$0$7");
        Assert.Equal("删除成功!", Alert(deleted));
        Assert.DoesNotContain(deleted.Rows("Transportation"), r => r[0] == code);
    }

    [Fact]
    public void AR_plan_is_added_with_cents_viewed_and_modified_from_its_detail()
    {
        var site = Site.LoggedIn();
        string pid = ProjectTests.NewProject(site, "项目" + U()), note = "plan" + U();
        WebPage add = site.Get("Project/ARPlanEdit.aspx?pid=" + pid + "&action=add");
        // The amount keeps its cents; on this page the save button is Button1 and the amount box
        // is NumberBox1.
        WebPage added = site.Post(add, "Button1", "", ("Created_Date", "2027-03-01"), ("NumberBox1", "1234.56"), ("TextBox3", note), ("DropDownList2", "3"));
        Assert.Contains("添加成功！", added.Html);
        // After saving, the reply sends the browser back to the project detail page for the same
        // pid.
        Assert.Contains("self.location='ProjectDetail.aspx?pid=" + pid + "'", added.Html);
        // The project page lists the plan by its amount prefixed with ￥, which is used as the
        // lookup text for the id.
        string id = ProjectTests.Id(site, pid, "ARPlan", "￥1234.56");
        WebPage detail = site.Get($"Project/ARPlanDetail.aspx?id={id}&pid={pid}");
        Assert.Contains(note, detail.Html);
        Assert.Contains("<span id=\"ARPlan_Amount\">1234.56</span>", detail.Html);

        // Button1 on the detail page opens the modify form with the stored values already
        // selected.
        WebPage modify = site.Post(detail, "Button1");
        Assert.Equal("3", modify.Field("DropDownList2"));
        Assert.Equal("修改成功！", Alert(site.Post(modify, "Button1", "", ("NumberBox1", "99.9"))));
        // 99.9 is stored and shown as 99.90.
        Assert.Contains("<span id=\"ARPlan_Amount\">99.90</span>", site.Get($"Project/ARPlanDetail.aspx?id={id}&pid={pid}").Html);
    }

    [Fact]
    public void AR_payment_is_added_with_cents_viewed_and_modified_from_its_detail()
    {
        var site = Site.LoggedIn();
        string pid = ProjectTests.NewProject(site, "项目" + U()), note = "pay" + U();
        WebPage add = site.Get("Project/ARPaymentEdit.aspx?pid=" + pid + "&action=add");
        Assert.Equal("添加成功！", Alert(site.Post(add, "btnSave", "", ("Created_Date", "2027-03-01"), ("txtMoney", "99.95"), ("TextBox3", note), ("dlPay", "2"))));
        string id = ProjectTests.Id(site, pid, "ARPayment", "￥99.95");
        WebPage detail = site.Get($"Project/ARPaymentDetail.aspx?id={id}&pid={pid}");
        Assert.Contains(note, detail.Html);
        Assert.Contains("<span id=\"ARPayment_Amount\">99.95</span>", detail.Html);

        // The modify link is named lbtnModfiy as the page spells it.
        WebPage modify = site.Post(detail, "lbtnModfiy");
        Assert.Equal("2", modify.Field("dlPay"));
        Assert.Equal("修改成功！", Alert(site.Post(modify, "btnSave", "", ("txtMoney", "100.05"))));
        // 100.05 keeps both decimals through modify and display.
        Assert.Contains("<span id=\"ARPayment_Amount\">100.05</span>", site.Get($"Project/ARPaymentDetail.aspx?id={id}&pid={pid}").Html);
    }

    [Fact]
    public void AR_invoice_is_added_viewed_and_modified_from_its_detail()
    {
        var site = Site.LoggedIn();
        string pid = ProjectTests.NewProject(site, "项目" + U()), note = "inv" + U();
        WebPage add = site.Get("Project/ARInvoiceEdit.aspx?pid=" + pid + "&action=add");
        Assert.Equal("添加成功！", Alert(site.Post(add, "btnSave", "", ("Created_Date", "2027-03-02"), ("ARInvoice_Amount", "500.25"),
            ("ARInvoice_InvoiceNo", "NO1"), ("ARInvoice_Note", note), ("ARInvoice_Class", "2"), ("ARInvoice_Number", "5"))));
        string id = ProjectTests.Id(site, pid, "ARInvoice", "￥500.25");
        WebPage detail = site.Get($"Project/ARInvoiceDetail.aspx?id={id}&pid={pid}");
        Assert.Contains(note, detail.Html);
        Assert.Contains("<span id=\"ARInvoice_Amount\">500.25</span>", detail.Html);

        WebPage modify = site.Post(detail, "lbtnModfiy");
        // Class and number are checked together as a pair so that both survive the round trip into
        // the modify form.
        Assert.Equal(("2", "5"), (modify.Field("ARInvoice_Class"), modify.Field("ARInvoice_Number")));
        Assert.Equal("修改成功！", Alert(site.Post(modify, "btnSave", "", ("ARInvoice_InvoiceNo", "NO2"))));
        detail = site.Get($"Project/ARInvoiceDetail.aspx?id={id}&pid={pid}");
        Assert.Contains("<span id=\"ARInvoice_InvoiceNo\">NO2</span>", detail.Html);
        // ARInvoice_Number is read through Field on the detail page, while the invoice number is
        // checked as span text.
        Assert.Equal("5", detail.Field("ARInvoice_Number"));
        // Another user sees the stored creator, not themselves.
        string user = "u" + U();
        // A new user with a password is created through the admin page, so the detail can be
        // viewed under another login.
        site.Post(site.Get("admin/user_new.aspx"), "btnSaveClose", "", ("tbxName", user), ("tbxRealName", "实名" + user), ("tbxPassword", "pw"));
        // Logged in as that user, Created_By still shows the admin's display name, so the field
        // comes from the stored row, not the viewer.
        Assert.Contains("<span id=\"Created_By\">管理员</span>", Site.LoggedIn(user, "pw").Get($"Project/ARInvoiceDetail.aspx?id={id}&pid={pid}").Html);
    }

    [Fact]
    public void Travel_cost_sheet_renders_and_recalculates()
    {
        var site = Site.LoggedIn();
        WebPage page = site.Get("Project/ProjectTravelCostEdit.aspx");
        // Column 4 = 2 × 3 × 150 = 900, the product of columns 1 to 3, returned by the
        // recalculation without saving.
        Assert.Equal("900", site.Post(page, "btnSubmitForm2", "", Cells(0, "住宿", "2", "3", "150")).Field("FpSpread1$0$4"));
    }

    [Fact]
    public void The_shell_tree_opens_the_quote_outsourcing_and_transport_pages()
    {
        var site = Site.LoggedIn();
        string shell = site.Get("main.aspx").Text;
        // The shell must no longer link the separate quote-add page; quotes are added through the
        // edit page.
        Assert.DoesNotContain("ProjectQuotationAdd", shell);
        foreach (string url in new[] { "/Project/ProjectQuotationEdit.aspx?pid=2", "/Project/OutsourcingList.aspx?status=2", "/Project/TransportationList.aspx" })
        {
            // Each link must appear in the shell exactly as an href with its leading slash.
            Assert.Contains("href=\"" + url + "\"", shell);
            // Loading the page first makes a page that fails to load stop the test before the
            // charset check.
            site.Get(url.TrimStart('/'));
            // The raw response must declare utf-8 in its Content-Type, so the Chinese text decodes
            // correctly.
            Assert.Equal("utf-8", site.Raw(url.TrimStart('/')).Content.Headers.ContentType.CharSet);
        }
    }

    /// <summary>
    /// First 8 hex digits of a new GUID, used as a unique name suffix.
    /// </summary>
    static string U() => Guid.NewGuid().ToString("N")[..8];

    /// <summary>
    /// Random.Next excludes its upper bound, giving ids from 100000 to 999999998 that belong to no
    /// created project.
    /// </summary>
    static string Pid() => Random.Shared.Next(100000, 999999999).ToString();

    /// <summary>
    /// Returns the first alert('...') text in the page, or "" if none.
    /// </summary>
    static string Alert(WebPage page) => Regex.Match(page.Html, @"alert\('([^']*)'\)").Groups[1].Value;

    /// <summary>The posted cells of one sheet row; null leaves a cell as it is.</summary>
    static (string, string)[] Cells(int row, params string[] values) =>
        values.Select((v, c) => (Name: "FpSpread1$" + row + "$" + c, Value: v)).Where(x => x.Value != null).ToArray();

    /// <summary>Adds an outsourcing contract with one product line; returns its code.</summary>
    internal static string AddOutsourcing(Site site, string name, string number, string status, string pid = null)
    {
        // Without a pid, a random project id is used, since the contract is looked up later by its
        // code, not its project.
        WebPage add = site.Get("Project/OutsourcingEdit.aspx?pid=" + (pid ?? Pid()) + "&action=add");
        // Columns 0, 1, 2 and 5 are filled; the total in column 3 and the code in column 4 are
        // filled in by the page.
        WebPage added = site.Post(add, "btnSubmitForm1", "", Cells(0, "展板", "2", "150.5", null, null, "200").Concat(new[] { ("Outsourcing_Name", name),
            ("Outsourcing_Number", number), ("Outsourcing_Status", status), ("Delivery_Mail", "200000"), ("Delivery_Date", "2027-01-15") }).ToArray());
        Assert.Equal("添加成功！", Alert(added));
        // The code is read from the detail link in the save reply; with no link this returns "".
        return Regex.Match(added.Html, @"OutsourcingDetail\.aspx\?code=(\d+)").Groups[1].Value;
    }
}
