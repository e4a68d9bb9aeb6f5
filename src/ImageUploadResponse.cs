/*
 * Reply to an image upload that carries only the resulting URL.
 */
namespace IxvoVio.Contracts;

public sealed record ImageUploadResponse(string Url);
