/// <summary>
/// Keeps two flags, a title, a parent, a selected Item2 and two Item2 arrays behind get and set
/// methods, and overrides Create to return the constant 2 cast to Handle.
/// </summary>
internal sealed class SettingsNode : Descriptor
{
    private bool enabled;
    private bool visible;
    private Item2 parent;
    private string title;
    private Item2[] items;
    private Item2[] children;
    private Item2 selected;
    public bool IsEnabled()
    {
        return this.enabled;
    }
    public void SetEnabled(bool a)
    {
        this.enabled = a;
    }
    public bool IsVisible()
    {
        return this.visible;
    }
    public void SetVisible(bool a)
    {
        this.visible = a;
    }
    public Item2 Parent()
    {
        return this.parent;
    }
    public void SetParent(Item2 a)
    {
        this.parent = a;
    }
    public string Title()
    {
        return this.title;
    }
    public void SetTitle(string a)
    {
        this.title = a;
    }
    public Item2[] Items()
    {
        return this.items;
    }
    public void SetItems(Item2[] a)
    {
        // Only the array reference is stored, so later changes to the caller's array show through
        // Items().
        this.items = a;
    }
    public Item2[] Children()
    {
        return this.children;
    }
    public void SetChildren(Item2[] a)
    {
        this.children = a;
    }
    public Item2 Selected()
    {
        return this.selected;
    }
    public void SetSelected(Item2 a)
    {
        this.selected = a;
    }
    public override Handle Create()
    {
        // The same value is returned on every call, whatever the node's state.
        return (Handle)2;
    }
}
