/*
 * Error payload that pairs a code string with a message.
 */
namespace IxvoVio.Contracts;

public sealed record ApiError(string Code, string Message);
