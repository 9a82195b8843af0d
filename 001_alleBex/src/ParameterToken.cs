/*
 * Immutable record holding token text, a parameter flag and an optional id.
 */
#nullable disable
namespace alleBex;

#nullable enable
/// <summary>
/// SpecialId may be null; records with equal values compare equal.
/// </summary>
internal sealed record ParameterToken(string Value, bool IsTokenizedParameter, string? SpecialId)
{
}
