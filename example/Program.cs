/*
 * Reads a records-sync request as web-default JSON from standard input, then prints one line per
 * record and per deletion; lists that are absent print nothing.
 */
using System.Text.Json;
using IxvoVio.Contracts;

var request = JsonSerializer.Deserialize<SaveWorkspaceRecordsRequest>(
    Console.OpenStandardInput(), new JsonSerializerOptions(JsonSerializerDefaults.Web))!;
foreach (var r in request.Records ?? [])
    Console.WriteLine($"record {r.RecordType} {r.RecordKey} {r.EventTime?.ToString("O") ?? "none"} {r.Data.GetRawText()}");
foreach (var d in request.Deletions ?? [])
    Console.WriteLine($"delete {d.RecordType} {d.FromInclusive:O} {d.ToExclusive:O}");
