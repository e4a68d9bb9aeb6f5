/*
 * Immutable records for reading and saving group workspaces: a summary, a full read with raw JSON
 * data, and a save request with its response.
 */
using System;
using System.Text.Json;

namespace IxvoVio.Contracts;

public sealed record GroupWorkspaceSummary(
    string GroupId,
    string GroupName,
    long Revision,
    DateTimeOffset UpdatedAt);

public sealed record GroupWorkspaceResponse(
    string GroupId,
    string GroupName,
    long Revision,
    JsonElement Data,
    DateTimeOffset UpdatedAt,
    bool RecordsNormalized = false);

/// <summary>
/// ExpectedRevision gives the revision the save is based on; the reply returns the new Revision.
/// </summary>
public sealed record SaveGroupWorkspaceRequest(
    string GroupName,
    long ExpectedRevision,
    JsonElement Data);

public sealed record SaveGroupWorkspaceResponse(
    long Revision,
    DateTimeOffset UpdatedAt);
