/*
 * Drives the whole web app over HTTP on one shared test server. Tunnels are created and edited by
 * posting to the Razor modals, and spreadsheets are built with MiniExcel and posted to the import
 * modal. Results are read back from the JSON API. Every form post first fetches its page for an
 * antiforgery token. The in-memory store is shared by all tests in the class, so each test names
 * its tunnels with fresh Guids and uses filters that only its own data matches.
 */
using System.Net.Http.Json;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Mvc.Testing;
using MiniExcelLibs;
using Xunit;
using Zalvotia.Ics.OverUnderBreak.Infos.Dtos;
using Zalvotia.Ics.OverUnderBreak.Records;

namespace OverUnderBreak.Tests;

public class OverUnderBreakTests(WebApplicationFactory<Program> factory) : IClassFixture<WebApplicationFactory<Program>>
{
    private readonly HttpClient _client = factory.CreateClient();

    [Fact]
    public async Task Home_page_shows_the_menu() => Assert.Matches("(?s)>Home<.*>Tunnels<.*>Upload records<.*>Upload record items<",
        await _client.GetStringAsync("/OverUnderBreak/Home"));

    [Fact]
    public async Task Tunnels_are_created_listed_filtered_and_edited()
    {
        // GetStringAsync throws on an error status, so this only checks that the script is served.
        await _client.GetStringAsync("/Pages/OverUnderBreak/overUnderBreak.js");
        var (first, second) = (await SaveTunnelAsync("CreateModal"), await SaveTunnelAsync("CreateModal"));
        // The SortName filter uses Contains, so second.Name matches second's sort name, "S" plus
        // the name, and nothing else.
        Assert.Equal(second.Id, Assert.Single(await GetAsync<TunnelInfoDto>("tunnel-infos?SortName=" + second.Name)).Id);
        Assert.Contains($"value=\"{first.SortName}\"", await _client.GetStringAsync("/OverUnderBreak/Infos/TunnelInfo/EditModal?id=" + first.Id));
        // The edit keeps the name, so SaveTunnelAsync finds the same tunnel and returns its new
        // sort name.
        Assert.Equal("new", (await SaveTunnelAsync("EditModal?id=" + first.Id, first.Name, "new")).SortName);
    }

    [Fact]
    public async Task Import_makes_a_record_of_each_tunnel_time_and_type_and_the_filters_narrow_the_records()
    {
        var (first, second) = (await SaveTunnelAsync("CreateModal"), await SaveTunnelAsync("CreateModal"));
        // The first two rows share tunnel, time and type, so they make one record with two items;
        // the third row makes a record of its own.
        await ImportAsync((first.Name, 1, "OverBreak", 10), (first.Name, 1, "OverBreak", 20), (second.Name, 2, "UnderBreak", 30));

        var record = Assert.Single(await GetAsync<UploadRecord>("upload-records?TunnelId=" + first.Id));
        // Items come back in insertion order, which follows the row order.
        Assert.Equal([10f, 20f], (await GetAsync<UploadRecordItem>("upload-record-items")).Where(item => item.UploadRecordId == record.Id).Select(item => item.Pile));
        // Type=1 is UnderBreak. The end bound equals day 1's time and still keeps it, showing the
        // bound is inclusive; a start one minute later leaves only day 2.
        foreach (var (query, tunnel) in new[] { ("Type=1", second), ("EndDate=2026-03-01T08:00", first), ("StartDate=2026-03-01T08:01", second) })
            Assert.Equal(tunnel.Id, Assert.Single(await GetAsync<UploadRecord>("upload-records?" + query)).TunnelId);
    }

    [Fact]
    public async Task Import_refuses_an_unknown_tunnel_and_a_post_without_a_file_stores_nothing()
    {
        // The valid first row is not stored either, because names are checked before any insert.
        var response = await ImportAsync(((await SaveTunnelAsync("CreateModal")).Name, 3, "OverBreak", 1), ("Nowhere", 3, "OverBreak", 2));
        // The exception filter turns the UserFriendlyException into status 403, with its message
        // as the body.
        Assert.Equal(403, (int)response.StatusCode);
        Assert.Contains("Nowhere", await response.Content.ReadAsStringAsync());
        Assert.Equal(204, (int)(await PostAsync("/OverUnderBreak/Records/UploadRecord/ImportModal", new MultipartFormDataContent())).StatusCode);
        // Finding no record on day 3 shows that neither post stored anything.
        Assert.Empty(await GetAsync<UploadRecord>("upload-records?StartDate=2026-03-03"));
    }

    /// <summary>
    /// Creates or edits a tunnel through a modal, then reads it back by name. The default name is a
    /// fresh Guid, and the default sort name is "S" plus the name.
    /// </summary>
    private async Task<TunnelInfoDto> SaveTunnelAsync(string modal, string name = null, string sortName = null)
    {
        name ??= Guid.NewGuid().ToString();
        await PostAsync("/OverUnderBreak/Infos/TunnelInfo/" + modal, new FormUrlEncodedContent(new Dictionary<string, string>
            { ["ViewModel.Name"] = name, ["ViewModel.SortName"] = sortName ?? "S" + name, ["ViewModel.PileType"] = "K" }));
        return Assert.Single(await GetAsync<TunnelInfoDto>("tunnel-infos?Name=" + name));
    }

    private Task<HttpResponseMessage> ImportAsync(params (string TunnelName, int Day, string Type, float Pile)[] rows)
    {
        var stream = new MemoryStream();
        // Column names match ImportRow, and Type is sent as the enum name in text. The time is 8
        // o'clock on the given day, and Value is always 1.
        MiniExcel.SaveAs(stream, rows.Select(row => new { row.TunnelName, RecordTime = new DateTime(2026, 3, row.Day, 8, 0, 0), row.Type, row.Pile, Value = 1 }));
        return PostAsync("/OverUnderBreak/Records/UploadRecord/ImportModal", new MultipartFormDataContent { { new ByteArrayContent(stream.ToArray()), "UploadFile", "a.xlsx" } });
    }

    private async Task<HttpResponseMessage> PostAsync(string modal, HttpContent content)
    {
        // Scrapes the antiforgery token from the modal's hidden input and sends it as the
        // RequestVerificationToken header; the client keeps the cookie set by that GET.
        content.Headers.Add("RequestVerificationToken", Regex.Match(await _client.GetStringAsync(modal), "Token\" type=\"hidden\" value=\"([^\"]+)").Groups[1].Value);
        return await _client.PostAsync(modal, content);
    }

    /// <summary>
    /// Reads a JSON list from the API group mapped in Program.
    /// </summary>
    private Task<List<T>> GetAsync<T>(string path) => _client.GetFromJsonAsync<List<T>>("/api/over-under-break/" + path);
}
