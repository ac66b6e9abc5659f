/// <summary>
/// Drives a real, shown MainForm inside a new temporary folder that is set as the current
/// directory, so report.txt there is the file the form loads and saves. Start builds the form and
/// clicks Add. Helpers find controls by name, press buttons, type through the grid's editing
/// control, and dump one column together with the current cell address. xUnit creates a fresh
/// instance, folder and form for each test.
/// </summary>
public sealed class MainFormTests : System.IDisposable
{
    private readonly string folder = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName())).FullName;
    private MainForm form;
    private System.Windows.Forms.DataGridView grid;

    // Starts the window as Program does, in a new folder with the given report.txt, then clicks Add.
    private void Start(string file, int adds)
    {
        // Set before the form is built, because the form resolves report.txt against the current
        // directory when it starts; this setting is process-wide.
        System.Environment.CurrentDirectory = this.folder;
        if (file != null)
        {
            System.IO.File.WriteAllText("report.txt", file);
        }
        this.form = new MainForm();
        // Showing the form makes the grid focusable, which the Enter test needs.
        this.form.Show();
        this.grid = (System.Windows.Forms.DataGridView)this.Find("dg_report");
        for (int i = 0; i < adds; i++)
        {
            this.Click(2);
        }
    }

    private System.Windows.Forms.Control Find(string name)
    {
        return this.form.Controls.Find(name, true)[0];
    }

    private void Click(int button)
    {
        ((System.Windows.Forms.Button)this.Find("button" + button)).PerformClick();
    }

    private static void Raise(System.Windows.Forms.Control control, string method, System.EventArgs e)
    {
        // Calls a protected On method by name through reflection, raising the event as the control
        // itself would.
        control.GetType().GetMethod(method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(control, new object[] { e });
    }

    // Types into a cell as a user does; false when the grid keeps the edit open.
    private bool Type(int column, int row, string text)
    {
        this.grid.CurrentCell = this.grid[column, row];
        // EndEdit returns false when CellValidating cancels, which leaves the edit open.
        this.grid.BeginEdit(true);
        this.grid.EditingControl.Text = text;
        return this.grid.EndEdit();
    }

    private static string Row(string no, string name)
    {
        // One saved row: the number, the name, the default width 10 and eight No values, joined by
        // tabs.
        return no + "\t" + name + "\t10\tNo\tNo\tNo\tNo\tNo\tNo\tNo\tNo";
    }

    private string Cells(int column)
    {
        string cells = "";
        foreach (System.Windows.Forms.DataGridViewRow row in this.grid.Rows)
        {
            // Null values print as nothing. The address ends the string as {X=column,Y=row}, or
            // {X=-1,Y=-1} when there is no current cell.
            cells += row.Cells[column].Value + " ";
        }
        return cells + this.grid.CurrentCellAddress;
    }

    public void Dispose()
    {
        this.form.Dispose();
    }

    [Xunit.Fact]
    public void StartShowsTheWindow()
    {
        this.Start(null, 0);
        string shown = this.form.Text;
        foreach (string name in new string[] { "lb_ZendetiaPath", "lb_ZendetiaPath_T2", "nt_ZendetiaNo", "button1", "button2", "button3", "button4", "button5" })
        {
            shown += "|" + this.Find(name).Text;
        }
        foreach (System.Windows.Forms.DataGridViewColumn column in this.grid.Columns)
        {
            shown += "|" + column.HeaderText;
        }
        Xunit.Assert.Equal("Report settings|Path|" + this.folder + "/report.txt|1|Save (F1)|Add (F2)|Delete (F3)|Up (F4)|Down (F5)|No|Report name|Width|COP|CMP|LOP|LMP|TTL|Top SPL|DOW|DOW width", shown);
    }

    [Xunit.Fact]
    public void StartLoadsTheReportFile()
    {
        // Every No in the second row becomes Yes, so column 10 shows No then Yes; after loading,
        // the current cell is the first one.
        this.Start("7\n" + Row("007", "A") + "\n" + Row("008", "B").Replace("No", "Yes") + "\n", 0);
        Xunit.Assert.Equal("7|A B {X=0,Y=0}|No Yes {X=0,Y=0}", this.Find("nt_ZendetiaNo").Text + "|" + this.Cells(1) + "|" + this.Cells(10));
    }

    [Xunit.Fact]
    public void AddThenSaveWritesTheRows()
    {
        this.Start(null, 2);
        this.Type(1, 0, "A");
        this.Type(1, 1, "B");
        // With start 1 the two added rows are numbered 001 and 002, and button1 saves them after
        // the number line.
        this.Click(1);
        Xunit.Assert.Equal(new string[] { "1", Row("001", "A"), Row("002", "B") }, System.IO.File.ReadAllLines("report.txt"));
    }

    [Xunit.Fact]
    public void SaveRefusesAnEmptyNameAndABadWidth()
    {
        this.Start(null, 2);
        this.Type(1, 0, "A");
        // Row 1 has no name, so saving marks it and makes its name cell current without writing
        // the file.
        this.Click(1);
        Xunit.Assert.Equal("Enter a report name.A  {X=1,Y=1}", this.grid[1, 1].ErrorText + this.Cells(1));
        this.grid[1, 1].Value = "B";
        // Setting Value directly skips CellValidating, so the bad width is caught only when saving
        // checks the rows.
        this.grid[2, 0].Value = "0";
        this.Click(1);
        Xunit.Assert.Equal("Width must be a whole number from 1 to 999A B {X=2,Y=0}", this.grid[2, 0].ErrorText + this.grid[1, 1].ErrorText + this.Cells(1));
        Xunit.Assert.False(System.IO.File.Exists("report.txt"));
    }

    [Xunit.Fact]
    public void DeleteUpAndDownMoveTheCurrentRow()
    {
        this.Start(null, 2);
        string shown = "";
        // Starting from row 1 of two: Down does nothing, Up swaps the rows to 002 001, and Up
        // again does nothing. Down swaps them back, then three Deletes empty the grid, and the
        // last finds no row.
        foreach (int button in new int[] { 5, 4, 4, 5, 3, 3, 3 })
        {
            this.Click(button);
            shown += this.Cells(0) + "|";
        }
        Xunit.Assert.Equal("001 002 {X=0,Y=1}|002 001 {X=0,Y=0}|002 001 {X=0,Y=0}|001 002 {X=0,Y=1}|001 {X=0,Y=0}|{X=-1,Y=-1}|{X=-1,Y=-1}|", shown);
    }

    [Xunit.Fact]
    public void ClosingWritesTheFile()
    {
        this.Start(null, 1);
        this.Type(1, 0, "A");
        // Closing writes the file, so the typed name reaches disk without pressing Save.
        this.form.Close();
        Xunit.Assert.Equal(new string[] { "1", Row("001", "A") }, System.IO.File.ReadAllLines("report.txt"));
    }

    [Xunit.Fact]
    public void BalloonNumbersFollowTheFirstNumber()
    {
        this.Start(null, 3);
        ((System.Windows.Forms.NumericUpDown)this.Find("nt_ZendetiaNo")).Value = 5;
        Xunit.Assert.Equal("005 006 007 {X=0,Y=2}", this.Cells(0));
        this.Type(0, 0, " 7 ");
        this.Type(0, 1, "A1");
        Xunit.Assert.Equal("007 A1 007 {X=0,Y=1}", this.Cells(0));
    }

    [Xunit.Fact]
    public void WidthTakesOnlyOneTo999()
    {
        this.Start(null, 2);
        foreach (string text in new string[] { "abc", "0", "1000" })
        {
            // Each bad text is refused, and the cell stays in edit mode with the width message.
            Xunit.Assert.False(this.Type(2, 0, text));
            Xunit.Assert.Equal("Width must be a whole number from 1 to 999", this.grid[2, 0].ErrorText);
            Xunit.Assert.True(this.grid.IsCurrentCellInEditMode);
        }
        Xunit.Assert.True(this.Type(2, 0, "12"));
        // The default 10 plus 12 gives the title total 22, and the accepted edit clears the mark.
        Xunit.Assert.Equal("Report settings (22)", this.form.Text + this.grid[2, 0].ErrorText);
    }

    [Xunit.Fact]
    public void EnterMovesToTheNextCellAndF2Adds()
    {
        this.Start(null, 2);
        this.grid.Focus();
        // Enter from column 9 moves to column 10, the last one, and a second Enter goes to column
        // 0 of row 1.
        this.grid.CurrentCell = this.grid[9, 0];
        for (int i = 0; i < 2; i++)
        {
            System.Windows.Forms.Message enter = System.Windows.Forms.Message.Create(this.grid.Handle, 0x100, (System.IntPtr)System.Windows.Forms.Keys.Enter, System.IntPtr.Zero);
            Xunit.Assert.True(this.grid.PreProcessMessage(ref enter));
        }
        Xunit.Assert.Equal("  {X=0,Y=1}", this.Cells(1));
        // F2 on any hooked control, here button4, clicks button2 and adds a third row, which
        // becomes current.
        Raise(this.Find("button4"), "OnKeyDown", new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.F2));
        Xunit.Assert.Equal("   {X=0,Y=2}", this.Cells(1));
    }

    [Xunit.Fact]
    public void ClickOnAComboCellOpensItsList()
    {
        this.Start(null, 1);
        this.grid.CurrentCell = this.grid[4, 0];
        // Clicking a combo cell in column 4 opens it for editing with its list dropped down.
        Raise(this.grid, "OnCellClick", new System.Windows.Forms.DataGridViewCellEventArgs(4, 0));
        Xunit.Assert.True(((System.Windows.Forms.ComboBox)this.grid.EditingControl).DroppedDown);
    }
}
