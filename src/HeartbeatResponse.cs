/*
 * Heartbeat reply that combines account status with client version checks and an optional
 * announcement.
 */
namespace IxvoVio.Contracts;

public sealed record HeartbeatResponse(
    AccountStatusResponse Account,
    string MinimumClientVersion,
    string LatestClientVersion,
    bool UpdateAvailable,
    bool UpdateRequired,
    string Announcement = "");
