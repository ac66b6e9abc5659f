/// <summary>
/// Abstract base whose subclasses each produce a Handle from Create.
/// </summary>
internal abstract class Descriptor
{
    public abstract Handle Create();
}
