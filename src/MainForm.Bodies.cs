// The bodies that MainForm's methods run through Bridge, keyed as their callers pass them.
public sealed partial class MainForm
{
    internal static void AddBodies(System.Collections.Generic.Dictionary<string, System.Func<object[], object>> table)
    {
        table["\\Bg4sNK'!["] = args =>
        {
            new object[] { "report.txt", "\t", "Yes", "No", "D3", "Width must be a whole number from 1 to ", "Enter a report name.", "Report settings", "10", 999 }.CopyTo(args, 0);
            return null;
        };
        table["%*jopNK'!["] = Body((form, args) =>
        {
            form.InitializeComponent();
            form.Step1();
        });
        table["K+sB-NK'!["] = Body((form, args) =>
        {
            form.components = new System.ComponentModel.Container();
            form.BindingContext = new System.Windows.Forms.BindingContext();
            form.Text = form.text10;
            form.Width = 1000;
            form.Height = 400;
            form.FormClosed += form.AgkFrmNewEdit_FormClosed;

            form.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel { Name = "tableLayoutPanel2", Dock = System.Windows.Forms.DockStyle.Top, AutoSize = true, ColumnCount = 3 };
            form.lb_ZendetiaPath = new System.Windows.Forms.Label { Name = "lb_ZendetiaPath", Text = "Path", AutoSize = true };
            form.lb_ZendetiaPath_T2 = new System.Windows.Forms.Label { Name = "lb_ZendetiaPath_T2", AutoSize = true };
            form.nt_ZendetiaNo = new System.Windows.Forms.NumericUpDown { Name = "nt_ZendetiaNo", Maximum = 999, Value = 1 };
            form.nt_ZendetiaNo.ValueChanged += form.BalloonNo_Click;
            form.tableLayoutPanel2.Controls.AddRange(new System.Windows.Forms.Control[] { form.lb_ZendetiaPath, form.lb_ZendetiaPath_T2, form.nt_ZendetiaNo });

            form.dg_report = new System.Windows.Forms.DataGridView { Name = "dg_report", Dock = System.Windows.Forms.DockStyle.Fill, AllowUserToAddRows = false };
            form.dg_report.Columns.AddRange(
                Column(form.column_no = new System.Windows.Forms.DataGridViewTextBoxColumn(), "column_no", "No"),
                Column(form.column_rptName = new System.Windows.Forms.DataGridViewTextBoxColumn(), "column_rptName", "Report name"),
                Column(form.column_cWidth = new System.Windows.Forms.DataGridViewTextBoxColumn(), "column_cWidth", "Width"),
                form.column_cop = form.Combo("column_cop", "COP"),
                form.column_cmp = form.Combo("column_cmp", "CMP"),
                form.column_lop = form.Combo("column_lop", "LOP"),
                form.column_lmp = form.Combo("column_lmp", "LMP"),
                form.column_ttl = form.Combo("column_ttl", "TTL"),
                form.column_topSpl = form.Combo("column_topSpl", "Top SPL"),
                form.column_dow = form.Combo("column_dow", "DOW"),
                form.column_dowWidth = form.Combo("column_dowWidth", "DOW width"));
            form.dg_report.CellClick += form.dg_report_CellClick;
            form.dg_report.DataError += form.column_cWidth_Validating;
            form.dg_report.EditingControlShowing += form.valueChange;
            form.dg_report.CellValueChanged += form.column_cWidth_CellValueChanged;
            form.dg_report.CellValidating += form.dg_report_CellValidating;
            form.dg_report.CellEndEdit += form.dg_report_CellEndEdit;

            form.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel { Name = "tableLayoutPanel1", Dock = System.Windows.Forms.DockStyle.Bottom, AutoSize = true, ColumnCount = 5 };
            System.Windows.Forms.Button[] buttons = { form.button1 = new System.Windows.Forms.Button(), form.button2 = new System.Windows.Forms.Button(), form.button3 = new System.Windows.Forms.Button(), form.button4 = new System.Windows.Forms.Button(), form.button5 = new System.Windows.Forms.Button() };
            string[] captions = { "Save (F1)", "Add (F2)", "Delete (F3)", "Up (F4)", "Down (F5)" };
            System.EventHandler[] clicks = { form.button1_Click, form.button2_Click, form.button3_Click, form.button4_Click, form.button5_Click };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Name = "button" + (i + 1);
                buttons[i].Text = captions[i];
                buttons[i].AutoSize = true;
                buttons[i].Click += clicks[i];
            }
            form.tableLayoutPanel1.Controls.AddRange(buttons);

            form.Controls.AddRange(new System.Windows.Forms.Control[] { form.dg_report, form.tableLayoutPanel2, form.tableLayoutPanel1 });
        });
        table["6&:P^NK'!["] = Body((form, args) =>
        {
            if ((bool)args[1])
            {
                form.components.Dispose();
            }
            form.BaseDispose((bool)args[1]);
        });
        table["--2..NK'!["] = Body((form, args) =>
        {
            form.text1 = System.IO.Path.GetFullPath(form.text3);
            form.lb_ZendetiaPath_T2.Text = form.text1;
        });
    }

    private static System.Func<object[], object> Body(System.Action<MainForm, object[]> body)
    {
        return args =>
        {
            body((MainForm)args[0], args);
            return null;
        };
    }

    private void BaseDispose(bool a)
    {
        base.Dispose(a);
    }

    private static T Column<T>(T column, string name, string header) where T : System.Windows.Forms.DataGridViewColumn
    {
        column.Name = name;
        column.HeaderText = header;
        return column;
    }

    private System.Windows.Forms.DataGridViewComboBoxColumn Combo(string name, string header)
    {
        System.Windows.Forms.DataGridViewComboBoxColumn column = Column(new System.Windows.Forms.DataGridViewComboBoxColumn(), name, header);
        column.Items.AddRange(this.text5, this.text6);
        return column;
    }
}
