public sealed class MainFormTests : System.IDisposable
{
    private readonly string folder = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName())).FullName;
    private MainForm form;

    // Starts the window as Program does, in a new folder that holds the given report.txt, if any.
    private T Start<T>(string name, string file = null) where T : System.Windows.Forms.Control
    {
        System.Environment.CurrentDirectory = this.folder;
        if (file != null)
        {
            System.IO.File.WriteAllText("report.txt", file);
        }
        this.form = new MainForm();
        this.form.Show();
        return this.Find<T>(name);
    }

    private T Find<T>(string name) where T : System.Windows.Forms.Control
    {
        return (T)this.form.Controls.Find(name, true)[0];
    }

    public void Dispose()
    {
        this.form.Dispose();
    }

    [Xunit.Fact]
    public void StartShowsTheWindow()
    {
        System.Windows.Forms.DataGridView grid = this.Start<System.Windows.Forms.DataGridView>("dg_report");
        Xunit.Assert.Equal("Report settings", this.form.Text);
        Xunit.Assert.Equal("Path", this.Find<System.Windows.Forms.Label>("lb_ZendetiaPath").Text);
        Xunit.Assert.Equal(System.IO.Path.Combine(this.folder, "report.txt"), this.Find<System.Windows.Forms.Label>("lb_ZendetiaPath_T2").Text);
        Xunit.Assert.Equal(1, this.Find<System.Windows.Forms.NumericUpDown>("nt_ZendetiaNo").Value);
        string[] headers = { "No", "Report name", "Width", "COP", "CMP", "LOP", "LMP", "TTL", "Top SPL", "DOW", "DOW width" };
        Xunit.Assert.Equal(headers, System.Linq.Enumerable.Select(System.Linq.Enumerable.Cast<System.Windows.Forms.DataGridViewColumn>(grid.Columns), column => column.HeaderText));
        string[] captions = { "Save (F1)", "Add (F2)", "Delete (F3)", "Up (F4)", "Down (F5)" };
        Xunit.Assert.Equal(captions, System.Linq.Enumerable.Select(captions, (caption, i) => this.Find<System.Windows.Forms.Button>("button" + (i + 1)).Text));
    }
}
