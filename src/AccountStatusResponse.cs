namespace IxvoVio.Contracts;

/// <summary>
/// The account's id and its status, as the heartbeat reports them.
/// </summary>
public sealed record AccountStatusResponse(string AccountId, string Status);
