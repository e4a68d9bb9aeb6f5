/*
 * Immutable request and response shapes for saving workspace records, with upserts and time-range
 * deletions, and for an update manifest.
 */
using System.Text.Json;

namespace IxvoVio.Contracts;

public sealed record WorkspaceRecordItem(
    string RecordType,
    string RecordKey,
    string ContentHash,
    DateTimeOffset? EventTime,
    JsonElement Data);

/// <summary>
/// Each range covers one record type, with FromInclusive included and ToExclusive excluded.
/// </summary>
public sealed record WorkspaceRecordDeletionRange(
    string RecordType,
    DateTimeOffset FromInclusive,
    DateTimeOffset ToExclusive);

/// <summary>
/// Both lists default to null, so either may be omitted.
/// </summary>
public sealed record SaveWorkspaceRecordsRequest(
    IReadOnlyList<WorkspaceRecordItem>? Records = null,
    IReadOnlyList<WorkspaceRecordDeletionRange>? Deletions = null);

public sealed record SaveWorkspaceRecordsResponse(
    int Received,
    int Inserted,
    int Updated,
    int Deleted = 0);

public sealed record UpdateManifestResponse(
    string LatestVersion,
    string MinimumVersion,
    string PackageUrl,
    string Sha256,
    string ReleaseNotes,
    string PatchFromVersion = "",
    string PatchPackageUrl = "",
    string PatchSha256 = "");
