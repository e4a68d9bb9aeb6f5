/*
 * Checks the contract records against the shared web JSON options: camelCase names, round trips
 * that return equal values, JSON data kept as raw text, and properties left out of the input
 * falling back to defaults.
 */
using System.Text.Json;
using IxvoVio.Contracts;
using Xunit;

public class ContractTests
{
    static readonly JsonSerializerOptions Web = new(JsonSerializerDefaults.Web);
    static readonly DateTimeOffset At = DateTimeOffset.Parse("2026-01-02T03:04:05+01:00");
    static T Read<T>(string json) => JsonSerializer.Deserialize<T>(json, Web)!;
    /// <summary>
    /// Writes then reads with the same options, so a test passes only when both directions agree on
    /// names and shapes.
    /// </summary>
    static T RoundTrip<T>(T value) => Read<T>(JsonSerializer.Serialize(value, Web));

    [Fact]
    public void ErrorUsesCamelCaseNames() =>
        Assert.Equal("""{"code":"c","message":"m"}""", JsonSerializer.Serialize(new ApiError("c", "m"), Web));

    /// <summary>
    /// The input leaves out the last two fields, which must come back as false and an empty string.
    /// </summary>
    [Fact]
    public void HeartbeatDefaultsAnnouncement() =>
        Assert.Equal(new HeartbeatResponse(new("a", "active"), "1", "2", true, false, ""), Read<HeartbeatResponse>(
            """{"account":{"accountId":"a","status":"active"},"minimumClientVersion":"1","latestClientVersion":"2","updateAvailable":true}"""));

    [Fact]
    public void ImageUploadRoundTrips() => Assert.Equal(new ImageUploadResponse("/1.png"), RoundTrip(new ImageUploadResponse("/1.png")));

    [Fact]
    public void GroupWorkspaceKeepsDataRaw()
    {
        // Nested arrays and nulls show that Data keeps the exact raw text instead of being
        // rebuilt.
        const string data = """{"a":[1,[{"b":null}]],"c":null}""";
        var loaded = Read<GroupWorkspaceResponse>($$"""{"revision":7,"data":{{data}}}""");
        // RecordsNormalized is absent from the input and reads as false.
        Assert.Equal((data, false), (loaded.Data.GetRawText(), loaded.RecordsNormalized));
        var save = RoundTrip(new SaveGroupWorkspaceRequest("G", 7, loaded.Data));
        Assert.Equal((7L, data), (save.ExpectedRevision, save.Data.GetRawText()));
        Assert.Equal(new GroupWorkspaceSummary("g", "G", 8, At), RoundTrip(new GroupWorkspaceSummary("g", "G", 8, At)));
        Assert.Equal(new SaveGroupWorkspaceResponse(8, At), RoundTrip(new SaveGroupWorkspaceResponse(8, At)));
    }

    [Fact]
    public void RecordsSyncRoundTripsAndDefaults()
    {
        var request = RoundTrip(new SaveWorkspaceRecordsRequest(
            [new("n", "k", "h", null, JsonDocument.Parse("[1]").RootElement)], [new("n", At, At.AddDays(1))]));
        var item = Assert.Single(request.Records!);
        Assert.Equal(("k", null, "[1]"), (item.RecordKey, item.EventTime, item.Data.GetRawText()));
        Assert.Equal(new("n", At, At.AddDays(1)), Assert.Single(request.Deletions!));
        // An empty object leaves both lists null, not empty.
        var empty = Read<SaveWorkspaceRecordsRequest>("{}");
        Assert.Equal((null, null), (empty.Records, empty.Deletions));
        // The fourth count is missing from the input and reads as 0.
        Assert.Equal(new SaveWorkspaceRecordsResponse(3, 1, 2, 0), Read<SaveWorkspaceRecordsResponse>("""{"received":3,"inserted":1,"updated":2}"""));
    }

    /// <summary>
    /// The three trailing fields are missing from the input and read as empty strings.
    /// </summary>
    [Fact]
    public void UpdateManifestDefaultsPatchFields() =>
        Assert.Equal(new UpdateManifestResponse("2", "1", "/p", "ab", "n", "", "", ""), Read<UpdateManifestResponse>(
            """{"latestVersion":"2","minimumVersion":"1","packageUrl":"/p","sha256":"ab","releaseNotes":"n"}"""));
}
