/// <summary>
/// Holds a single integer behind a plain getter and setter.
/// </summary>
internal sealed class Counter
{
    private int count;
    public int Count()
    {
        return this.count;
    }
    public void SetCount(int a)
    {
        this.count = a;
    }
}
