/// <summary>
/// Keeps one shared table of string-keyed delegate bodies, filled once by the static constructor.
/// MainForm.AddBodies runs first, then the constructor adds a counter reset and six keys that share
/// Init; these replace any body already stored under the same key. yq returns the singleton and yr
/// the table. bip runs an entry and drops its result, while apm returns it.
/// </summary>
internal sealed class Bridge
{
    private static readonly Bridge instance = new Bridge();
    private static readonly System.Collections.Generic.Dictionary<string, System.Func<object[], object>> table = new System.Collections.Generic.Dictionary<string, System.Func<object[], object>>();

    static Bridge()
    {
        MainForm.AddBodies(table);
        table["YWRl*NK'!["] = args =>
        {
            ColorBox.InstanceCount = 0;
            return null;
        };
        foreach (string key in new string[] { "i?jMENK'![", "G9Mp+NK'![", "*$C3$NK'![", "bTi(-NK'![", "XWi^bNK'![", "Ps((eNK'![" })
        {
            table[key] = Init;
        }
    }

    public static Bridge yq()
    {
        return instance;
    }

    public static System.Collections.Generic.Dictionary<string, System.Func<object[], object>> yr()
    {
        return table;
    }

    public void bip(System.Collections.Generic.Dictionary<string, System.Func<object[], object>> bodies, string key, object[] args)
    {
        // A key missing from bodies makes the indexer throw KeyNotFoundException before anything
        // runs.
        bodies[key](args);
    }

    public object apm(System.Collections.Generic.Dictionary<string, System.Func<object[], object>> bodies, string key, object[] args)
    {
        return bodies[key](args);
    }

    // Every ColorBox.Init; a false bool leaves alpha unset.
    private static object Init(object[] args)
    {
        ColorBox box = (ColorBox)args[0];
        System.Action<int>[] setters = { box.Red, box.Green, box.Blue, box.Alpha, box.Left, box.Top, box.Right, box.Bottom, box.Padding, box.Margin };
        foreach (System.Action<int> setter in setters)
        {
            setter(-1);
        }
        ColorBox.InstanceCount++;
        // Array.IndexOf compares with Equals, so a boxed false anywhere in args turns alpha off; a
        // true, or no bool at all, keeps it on.
        bool alpha = System.Array.IndexOf(args, false) < 0;
        int n = 0;
        foreach (int value in System.Linq.Enumerable.OfType<int>(args))
        {
            // Example: 1,2,3,4,false,5,6,7 sets Red 1, Green 2 and Blue 3, then skips 4 at slot 3
            // but still counts it. Left 5, Top 6 and Right 7 follow, while Bottom, Padding and
            // Margin keep -1. More than ten ints overrun setters.
            if (n != 3 || alpha)
            {
                setters[n](value);
            }
            n++;
        }
        return null;
    }
}
