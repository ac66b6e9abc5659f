/// <summary>
/// Stores ten integer fields, each read by a parameterless overload and written by a one-argument
/// overload of the same name, with every Has* method reporting whether its field is zero or above.
/// The class does no setup work itself: each constructor delegates to a private Init overload.
/// Every Init, Update and the static constructor pass their arguments with a string key to
/// Bridge.yq().bip, so the starting field values are not set in this file.
/// </summary>
internal sealed class ColorBox
{
    public static int InstanceCount;
    private int red;
    private int green;
    private int blue;
    private int alpha;
    private int left;
    private int top;
    private int right;
    private int bottom;
    private int padding;
    private int margin;

    static ColorBox()
    {
        // A static constructor runs once, before the first instance is created or a static member
        // is used. It passes null instead of an argument array because there is no instance to
        // hand over.
        Bridge.yq().bip(Bridge.yr(), "YWRl*NK'![", null);
    }

    public int Red()
    {
        return this.red;
    }

    /// <summary>
    /// Setters accept any int, including negatives, which the matching Has* method then reports as
    /// false.
    /// </summary>
    public void Red(int a)
    {
        this.red = a;
    }

    public int Green()
    {
        return this.green;
    }

    public void Green(int a)
    {
        this.green = a;
    }

    public int Blue()
    {
        return this.blue;
    }

    public void Blue(int a)
    {
        this.blue = a;
    }

    public int Alpha()
    {
        return this.alpha;
    }

    public void Alpha(int a)
    {
        this.alpha = a;
    }

    public int Left()
    {
        return this.left;
    }

    public void Left(int a)
    {
        this.left = a;
    }

    public int Top()
    {
        return this.top;
    }

    public void Top(int a)
    {
        this.top = a;
    }

    public int Right()
    {
        return this.right;
    }

    public void Right(int a)
    {
        this.right = a;
    }

    public int Bottom()
    {
        return this.bottom;
    }

    public void Bottom(int a)
    {
        this.bottom = a;
    }

    public int Padding()
    {
        return this.padding;
    }

    public void Padding(int a)
    {
        this.padding = a;
    }

    public int Margin()
    {
        return this.margin;
    }

    public void Margin(int a)
    {
        this.margin = a;
    }

    /// <summary>
    /// A value counts as present when it is zero or greater. For example, after Red(-1) HasRed
    /// returns false, while after Red(0) it returns true; every Has* method below uses the same
    /// test.
    /// </summary>
    public bool HasRed()
    {
        return this.Red() >= 0;
    }

    public bool HasGreen()
    {
        return this.Green() >= 0;
    }

    public bool HasBlue()
    {
        return this.Blue() >= 0;
    }

    public bool HasAlpha()
    {
        return this.Alpha() >= 0;
    }

    public bool HasLeft()
    {
        return this.Left() >= 0;
    }

    public bool HasTop()
    {
        return this.Top() >= 0;
    }

    public bool HasRight()
    {
        return this.Right() >= 0;
    }

    public bool HasBottom()
    {
        return this.Bottom() >= 0;
    }

    public bool HasPadding()
    {
        return this.Padding() >= 0;
    }

    public bool HasMargin()
    {
        return this.Margin() >= 0;
    }

    private void Update()
    {
        Bridge.yq().bip(Bridge.yr(), "Sfs&RNK'![", new object[] { this });
    }

    public ColorBox()
    {
        this.Init();
    }

    /// <summary>
    /// Each constructor only forwards to the Init overload with the same arity, so construction
    /// depends entirely on the Bridge call that Init makes.
    /// </summary>
    public ColorBox(int a, int b, int c, int d)
    {
        this.Init(a, b, c, d);
    }

    public ColorBox(int a, int b, int c, int d, int e)
    {
        this.Init(a, b, c, d, e);
    }

    /// <summary>
    /// The bool is the fifth parameter here but the fourth in the matching Init, so d and e are
    /// passed in swapped order: new ColorBox(1, 2, 3, 4, true, 5) calls Init(1, 2, 3, true, 4, 5).
    /// </summary>
    public ColorBox(int a, int b, int c, int d, bool e, int f)
    {
        this.Init(a, b, c, e, d, f);
    }

    /// <summary>
    /// The same d/e swap as the six-argument form applies here.
    /// </summary>
    public ColorBox(int a, int b, int c, int d, bool e, int f, int g)
    {
        this.Init(a, b, c, e, d, f, g);
    }

    /// <summary>
    /// Unlike the two constructors above, this one passes its arguments in their declared order.
    /// </summary>
    public ColorBox(int a, int b, int c, int d, bool e, int f, int g, int h)
    {
        this.Init(a, b, c, d, e, f, g, h);
    }

    private void Init()
    {
        Bridge.yq().bip(Bridge.yr(), "i?jMENK'![", new object[] { this });
    }

    /// <summary>
    /// Index 0 of the array is always the instance, and index n holds the nth parameter, with each
    /// int boxed.
    /// </summary>
    private void Init(int a, int b, int c, int d)
    {
        Bridge.yq().bip(Bridge.yr(), "G9Mp+NK'![", new object[] { this, a, b, c, d });
    }

    private void Init(int a, int b, int c, int d, int e)
    {
        Bridge.yq().bip(Bridge.yr(), "*$C3$NK'![", new object[] { this, a, b, c, d, e });
    }

    private void Init(int a, int b, int c, bool d, int e, int f)
    {
        Bridge.yq().bip(Bridge.yr(), "bTi(-NK'![", new object[] { this, a, b, c, d, e, f });
    }

    private void Init(int a, int b, int c, bool d, int e, int f, int g)
    {
        Bridge.yq().bip(Bridge.yr(), "XWi^bNK'![", new object[] { this, a, b, c, d, e, f, g });
    }

    private void Init(int a, int b, int c, int d, bool e, int f, int g, int h)
    {
        Bridge.yq().bip(Bridge.yr(), "Ps((eNK'![", new object[] { this, a, b, c, d, e, f, g, h });
    }
}
