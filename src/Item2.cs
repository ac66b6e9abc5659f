/// <summary>
/// Sealed class that declares no members of its own.
/// </summary>
internal sealed class Item2
{
}
