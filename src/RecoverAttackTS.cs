/// <summary>
/// A class with no members of its own, holding no state.
/// </summary>
public class RecoverAttackTS
{
}
