// Small replacement for the Moonlit.Domain library: only the members this project calls.
namespace Moonlit.Domain;

/// <summary>
/// Base of every entity; AppDbContextReadonly maps its concrete leaf classes.
/// </summary>
public class DomainEntity
{
}
