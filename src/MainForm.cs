public sealed partial class MainForm : System.Windows.Forms.Form
{
    private int number1;
    private int number2;
    private string path;
    private string text2;
    private string fileName;
    private string separator;
    private string yes;
    private string no;
    private string balloonNoFormat;
    private string widthError;
    private string nameError;
    private string title;
    private string newWidth;
    private bool valid;
    private System.Windows.Forms.TextBox editTextBox;
    private System.Windows.Forms.ComboBox editComboBox;
    private string text12;
    private string text13;
    private int maxWidth;

    public MainForm()
    {
        // InitializeFields fills these ten fields through ref before InitializeForm runs, so they
        // are already set when InitializeForm executes. The other fields above are not passed.
        InitializeFields(ref fileName, ref separator, ref yes, ref no, ref balloonNoFormat, ref widthError, ref nameError, ref title, ref newWidth, ref maxWidth);
        InitializeForm();
    }

    private void button1_Click(object sender, System.EventArgs e)
    {
        // Every event handler passes the form, sender and event args to Bridge unchanged.
        Bridge.yq().bip(Bridge.yr(), "Ai5X1NK'![", new object[] { this, sender, e });
    }

    private void ShowPath()
    {
        Bridge.yq().bip(Bridge.yr(), "--2..NK'![", new object[] { this });
    }

    private void LoadFile()
    {
        Bridge.yq().bip(Bridge.yr(), ":Vi*QNK'![", new object[] { this });
    }

    private void CheckRows()
    {
        Bridge.yq().bip(Bridge.yr(), "Fl/7@NK'![", new object[] { this });
    }

    private void SaveFile()
    {
        Bridge.yq().bip(Bridge.yr(), "o%/q`NK'![", new object[] { this });
    }

    private void AddRow()
    {
        Bridge.yq().bip(Bridge.yr(), "nC*GZNK'![", new object[] { this });
    }

    private int BalloonNo(int a)
    {
        // The returned object is unboxed to int, so a null result throws NullReferenceException
        // and a different boxed type throws InvalidCastException.
        return (int)Bridge.yq().apm(Bridge.yr(), "ekD-cNK'![", new object[] { this, a });
    }

    private void DeleteRow()
    {
        Bridge.yq().bip(Bridge.yr(), "XmM11NK'![", new object[] { this });
    }

    private void MoveUp()
    {
        Bridge.yq().bip(Bridge.yr(), "`TE5BNK'![", new object[] { this });
    }

    private void MoveDown()
    {
        Bridge.yq().bip(Bridge.yr(), "POacqNK'![", new object[] { this });
    }

    private void button2_Click(object sender, System.EventArgs e)
    {
        Bridge.yq().bip(Bridge.yr(), "rA9RrNK'![", new object[] { this, sender, e });
    }

    private void button3_Click(object sender, System.EventArgs e)
    {
        Bridge.yq().bip(Bridge.yr(), "#WIg*NK'![", new object[] { this, sender, e });
    }

    private void button4_Click(object sender, System.EventArgs e)
    {
        Bridge.yq().bip(Bridge.yr(), "=#Q,#NK'![", new object[] { this, sender, e });
    }

    private void button5_Click(object sender, System.EventArgs e)
    {
        Bridge.yq().bip(Bridge.yr(), "Z7q?#NK'![", new object[] { this, sender, e });
    }

    private void BalloonNo_ValueChanged(object sender, System.EventArgs e)
    {
        Bridge.yq().bip(Bridge.yr(), ")`*P9NK'![", new object[] { this, sender, e });
    }

    private void AgkFrmNewEdit_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
    {
        Bridge.yq().bip(Bridge.yr(), "WDAS9NK'![", new object[] { this, sender, e });
    }

    private void dg_report_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
    {
        Bridge.yq().bip(Bridge.yr(), "N)#FpNK'![", new object[] { this, sender, e });
    }

    private void dg_report_DataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
    {
        Bridge.yq().bip(Bridge.yr(), "10K[!NK'![", new object[] { this, sender, e });
    }

    protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
    {
        // Message is a struct, so boxing it into args copies it.
        object[] args = new object[] { this, msg, keyData };
        try
        {
            return (bool)Bridge.yq().apm(Bridge.yr(), "", args);
        }
        finally
        {
            // Copying args[1] back lets any change the called code made to the message reach the
            // caller, and the finally block does this even when apm throws. keyData is not ref, so
            // it is not copied back.
            msg = (System.Windows.Forms.Message)args[1];
        }
    }

    private string FormatBalloonNo(string balloonNo)
    {
        // A null result passes through the string cast as null.
        return (string)Bridge.yq().apm(Bridge.yr(), "q.btONK'![", new object[] { this, balloonNo });
    }

    private void addKeyHandlerOnAllControls(int a)
    {
        Bridge.yq().bip(Bridge.yr(), "ct/9!NK'![", new object[] { this, a });
    }

    private void dg_report_EditingControlShowing(object sender, System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e)
    {
        Bridge.yq().bip(Bridge.yr(), "Jod!6NK'![", new object[] { this, sender, e });
    }

    private void column_cWidth_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
    {
        Bridge.yq().bip(Bridge.yr(), "mn&S$NK'![", new object[] { this, sender, e });
    }

    private void dg_report_CellValidating(object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e)
    {
        Bridge.yq().bip(Bridge.yr(), "?B'u+NK'![", new object[] { this, sender, e });
    }

    private void dg_report_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
    {
        Bridge.yq().bip(Bridge.yr(), "f1M*bNK'![", new object[] { this, sender, e });
    }

    /// <summary>
    /// The int argument is forwarded unchanged next to the form.
    /// </summary>
    private void SelectRow(int a)
    {
        Bridge.yq().bip(Bridge.yr(), "n9^4WNK'![", new object[] { this, a });
    }

    protected override void Dispose(bool a)
    {
        // Only the disposing flag and the form are handed over; this override does nothing else.
        Bridge.yq().bip(Bridge.yr(), "6&:P^NK'![", new object[] { this, a });
    }

    private void InitializeComponent()
    {
        Bridge.yq().bip(Bridge.yr(), "K+sB-NK'![", new object[] { this });
    }

    private static void InitializeFields(ref string a, ref string b, ref string c, ref string d, ref string e, ref string f, ref string g, ref string h, ref string i, ref int j)
    {
        // The method is static, so no instance goes into the array, only the current field values
        // in parameter order.
        object[] args = new object[] { a, b, c, d, e, f, g, h, i, j };
        try
        {
            Bridge.yq().bip(Bridge.yr(), "\\Bg4sNK'![", args);
        }
        finally
        {
            // Each slot is written back by index to the parameter in the same position, even if
            // bip throws. A slot holding the wrong type throws InvalidCastException, and a null in
            // slot 9 throws when it is unboxed to int.
            a = (string)args[0];
            b = (string)args[1];
            c = (string)args[2];
            d = (string)args[3];
            e = (string)args[4];
            f = (string)args[5];
            g = (string)args[6];
            h = (string)args[7];
            i = (string)args[8];
            j = (int)args[9];
        }
    }

    private void InitializeForm()
    {
        // This runs after InitializeFields, so the fields it may read are already set.
        Bridge.yq().bip(Bridge.yr(), "%*jopNK'![", new object[] { this });
    }
}
