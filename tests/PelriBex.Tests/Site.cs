/*
 * Gives the tests a browser-like view of the running site. Site sends every request through one
 * HttpClient whose cookie container keeps the login session and which follows redirects. Read
 * fails the test on an error status or an ASP.NET error page, then wraps the response in a
 * WebPage. WebPage scrapes the first form's action and its input, select and textarea values with
 * regular expressions, so Post and PostFile can replay them as a WebForms postback with
 * __EVENTTARGET and __EVENTARGUMENT set. A page must be fetched before it is posted.
 */
global using Xunit;
using System.Net;
using System.Text.RegularExpressions;

namespace PelriBex.Tests;

/// <summary>A page as the browser got it: its URL, HTML and the form's current field values.</summary>
public class WebPage
{
    public Uri Url;
    public string Html;
    public List<KeyValuePair<string, string>> Fields = new();
    /// <summary>
    /// The form's decoded action attribute, or the page URL when no form has one; Post resolves it
    /// against Url.
    /// </summary>
    public string Action;

    public WebPage(Uri url, string html)
    {
        Url = url;
        Html = html;
        // Only the first form tag with an action is read.
        Match form = Regex.Match(html, "<form[^>]*action=\"([^\"]*)\"", RegexOptions.IgnoreCase);
        Action = form.Success ? WebUtility.HtmlDecode(form.Groups[1].Value) : url.ToString();
        foreach (Match m in Regex.Matches(html, "<input\\b[^>]*>", RegexOptions.IgnoreCase))
        {
            string type = Attr(m.Value, "type") ?? "text", name = Attr(m.Value, "name");
            // Inputs without a name, and button or submit inputs, are not posted. A missing type
            // counts as text.
            if (name == null || type == "button" || type == "submit") continue;
            // Unchecked checkboxes and radios are skipped, as a browser does. A checked checkbox
            // with no value posts on.
            if ((type == "checkbox" || type == "radio") && !m.Value.Contains("checked=")) continue;
            Fields.Add(new(name, Attr(m.Value, "value") ?? (type == "checkbox" ? "on" : "")));
        }
        foreach (Match m in Regex.Matches(html, "<select\\b([^>]*)>(.*?)</select>", RegexOptions.Singleline | RegexOptions.IgnoreCase))
        {
            string name = Attr(m.Groups[1].Value, "name");
            var options = Regex.Matches(m.Groups[2].Value, "<option\\b[^>]*>").Select(o => o.Value).ToList();
            // A select posts its selected option, else its first. A select with no options, or no
            // name, is left out.
            string chosen = options.FirstOrDefault(o => o.Contains("selected=")) ?? options.FirstOrDefault();
            if (name != null && chosen != null) Fields.Add(new(name, Attr(chosen, "value") ?? ""));
        }
        foreach (Match m in Regex.Matches(html, "<textarea\\b([^>]*)>(.*?)</textarea>", RegexOptions.Singleline | RegexOptions.IgnoreCase))
        {
            string name = Attr(m.Groups[1].Value, "name");
            // Textarea content is HTML-decoded, so entities round-trip as the user's text.
            if (name != null) Fields.Add(new(name, WebUtility.HtmlDecode(m.Groups[2].Value)));
        }
    }

    public static string Attr(string tag, string name)
    {
        // The attribute must follow whitespace, so looking up value does not match data-value. The
        // value is HTML-decoded, and null is returned when the attribute is absent.
        Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"", RegexOptions.IgnoreCase);
        return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
    }

    /// <summary>The HTML with its entities decoded, as scripts in attributes read.</summary>
    public string Text => WebUtility.HtmlDecode(Html);

    /// <summary>
    /// When a name repeats, the last field wins. An absent name gives null, the default pair's
    /// value.
    /// </summary>
    public string Field(string name) => Fields.LastOrDefault(f => f.Key == name).Value;

    /// <summary>The option values of a select, in order.</summary>
    public List<string> Options(string name)
    {
        // Without a select of that exact name the group is empty and the list is empty. An option
        // without a value attribute gives null.
        Match m = Regex.Match(Html, "<select\\b[^>]*name=\"" + Regex.Escape(name) + "\"[^>]*>(.*?)</select>", RegexOptions.Singleline);
        return Regex.Matches(m.Groups[1].Value, "<option\\b[^>]*>").Select(o => Attr(o.Value, "value")).ToList();
    }

    /// <summary>The grid's rows as the text of their cells.</summary>
    public List<string[]> Rows(string gridId)
    {
        // The grid is found by its id text and cut at the next </table>. The first row is skipped
        // as the header. Each cell is stripped of tags, decoded and trimmed.
        int start = Html.IndexOf("id=\"" + gridId + "\"", StringComparison.Ordinal);
        if (start < 0) return new();
        string table = Html.Substring(start, Html.IndexOf("</table>", start, StringComparison.Ordinal) - start);
        return Regex.Matches(table, "<tr\\b[^>]*>(.*?)</tr>", RegexOptions.Singleline).Skip(1)
            .Select(r => Regex.Matches(r.Groups[1].Value, "<td\\b[^>]*>(.*?)</td>", RegexOptions.Singleline)
                .Select(c => WebUtility.HtmlDecode(Regex.Replace(c.Groups[1].Value, "<[^>]*>", "")).Trim()).ToArray())
            .ToList();
    }
}

/// <summary>A browser-like client of the running site: cookies, redirects and postbacks.</summary>
public class Site
{
    /// <summary>
    /// The site address comes from PELRIBEX_URL, with a local default.
    /// </summary>
    public static readonly Uri Base = new(Environment.GetEnvironmentVariable("PELRIBEX_URL") ?? "http://127.0.0.1:8080/");
    /// <summary>
    /// One client per Site, so its cookies make up one session; a new Site starts logged out.
    /// </summary>
    private readonly HttpClient http = new(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = true });

    public WebPage Get(string path) => Read(http.GetAsync(new Uri(Base, path)).Result);

    /// <summary>Posts the page's form back as __doPostBack(target, argument) would, with the given fields changed.</summary>
    public WebPage Post(WebPage page, string target, string argument = "", params (string Name, string Value)[] fields) =>
        Read(http.PostAsync(new Uri(page.Url, page.Action), new FormUrlEncodedContent(FormValues(page, target, argument, fields))).Result);

    /// <summary>Posts to the URL with no fields, as the pages' delete links do.</summary>
    public WebPage Submit(string path) => Read(http.PostAsync(new Uri(Base, path), new FormUrlEncodedContent(new Dictionary<string, string>())).Result);

    /// <summary>Posts the form as multipart/form-data with one file, as a browser does with a file input.</summary>
    public WebPage PostFile(WebPage page, string target, string fileField, string fileName, byte[] data, params (string Name, string Value)[] fields)
    {
        var content = new MultipartFormDataContent();
        foreach (var f in FormValues(page, target, "", fields)) content.Add(new StringContent(f.Value), f.Key);
        var file = new ByteArrayContent(data);
        file.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/octet-stream");
        content.Add(file, fileField, fileName);
        return Read(http.PostAsync(new Uri(page.Url, page.Action), content).Result);
    }

    /// <summary>The response itself, for what is not a page (files, web services); with content it is a POST.</summary>
    public HttpResponseMessage Raw(string path, HttpContent content = null) =>
        (content == null ? http.GetAsync(new Uri(Base, path)) : http.PostAsync(new Uri(Base, path), content)).Result;

    private static List<KeyValuePair<string, string>> FormValues(WebPage page, string target, string argument, (string Name, string Value)[] fields)
    {
        // Removes any earlier event fields and every field being overridden, then appends the
        // target, the argument and the overrides. An override whose value is null only removes the
        // field.
        var values = page.Fields.Where(f => f.Key != "__EVENTTARGET" && f.Key != "__EVENTARGUMENT" && !fields.Any(x => x.Name == f.Key)).ToList();
        values.Add(new("__EVENTTARGET", target));
        values.Add(new("__EVENTARGUMENT", argument));
        values.AddRange(fields.Where(f => f.Value != null).Select(f => new KeyValuePair<string, string>(f.Name, f.Value)));
        return values;
    }

    private static WebPage Read(HttpResponseMessage response)
    {
        string html = response.Content.ReadAsStringAsync().Result;
        // The failure message carries the status, the final URL and the body.
        Assert.True(response.IsSuccessStatusCode, $"{(int)response.StatusCode} {response.RequestMessage.RequestUri}\n{html}");
        Assert.DoesNotContain("Server Error in", html);
        // Url is the address of the final request after redirects, which the tests check to see
        // where they landed.
        return new WebPage(response.RequestMessage.RequestUri, html);
    }

    /// <summary>A client logged in through the login form.</summary>
    public static Site LoggedIn(string user = "admin", string password = "admin")
    {
        var site = new Site();
        WebPage shell = site.LogIn(user, password);
        // A good login must land on main.aspx.
        Assert.EndsWith("main.aspx", shell.Url.AbsolutePath);
        return site;
    }

    /// <summary>
    /// Fills the prefilled login form with the given credentials and fires btnSubmit.
    /// </summary>
    public WebPage LogIn(string user, string password) =>
        Post(Get("default.aspx"), "btnSubmit", "", ("tbxUserName", user), ("tbxPassword", password));
}
