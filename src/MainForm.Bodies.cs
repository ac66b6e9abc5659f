// The bodies that MainForm's methods run through Bridge, keyed as their callers pass them.
public sealed partial class MainForm
{
    /// <summary>
    /// Stores each body by indexer assignment, so a key assigned again replaces the earlier body.
    /// Every entry after the first reads the form from args[0].
    /// </summary>
    internal static void AddBodies(System.Collections.Generic.Dictionary<string, System.Func<object[], object>> table)
    {
        table["\\Bg4sNK'!["] = args =>
        {
            // Copies ten fixed values, including the boxed int 999, into args from index 0,
            // overwriting what the caller put there; CopyTo throws if args has fewer than ten
            // slots.
            new object[] { "report.txt", "\t", "Yes", "No", "D3", "Width must be a whole number from 1 to ", "Enter a report name.", "Report settings", "10", 999 }.CopyTo(args, 0);
            return null;
        };
        // ShowPath and LoadFile write into the path label, number box and grid, so they must come
        // after InitializeComponent; key handlers are hooked last, once every control exists.
        table["%*jopNK'!["] = Body(form =>
        {
            form.InitializeComponent();
            form.ShowPath();
            form.LoadFile();
            form.addKeyHandlerOnAllControls(5);
        });
        table["K+sB-NK'!["] = Body(form =>
        {
            form.components = new System.ComponentModel.Container();
            form.BindingContext = new System.Windows.Forms.BindingContext();
            form.Text = form.title;
            form.Width = 1000;
            form.Height = 400;
            form.FormClosed += form.AgkFrmNewEdit_FormClosed;
            form.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel { Dock = System.Windows.Forms.DockStyle.Top, AutoSize = true, ColumnCount = 3 };
            form.tableLayoutPanel2.Controls.AddRange(new System.Windows.Forms.Control[]
            {
                form.lb_ZendetiaPath = new System.Windows.Forms.Label { Name = "lb_ZendetiaPath", Text = "Path", AutoSize = true },
                form.lb_ZendetiaPath_T2 = new System.Windows.Forms.Label { Name = "lb_ZendetiaPath_T2", AutoSize = true },
                form.nt_ZendetiaNo = new System.Windows.Forms.NumericUpDown { Name = "nt_ZendetiaNo", Maximum = 999, Value = 1 }
            });
            // Subscribed only after the initializer has set Value to 1, so building the control
            // does not raise the handler.
            form.nt_ZendetiaNo.ValueChanged += form.BalloonNo_ValueChanged;
            form.dg_report = new System.Windows.Forms.DataGridView { Name = "dg_report", Dock = System.Windows.Forms.DockStyle.Fill, AllowUserToAddRows = false };
            // Column order fixes the cell indexes: No is 0, name 1, width 2, and the eight yes/no
            // combos are 3 to 10. The file reader and writer map fields to cells by position, so
            // reordering changes the file layout.
            form.dg_report.Columns.AddRange(
                form.column_no = new System.Windows.Forms.DataGridViewTextBoxColumn { HeaderText = "No" },
                form.column_rptName = new System.Windows.Forms.DataGridViewTextBoxColumn { HeaderText = "Report name" },
                form.column_cWidth = new System.Windows.Forms.DataGridViewTextBoxColumn { HeaderText = "Width" },
                form.column_cop = form.Combo("COP"),
                form.column_cmp = form.Combo("CMP"),
                form.column_lop = form.Combo("LOP"),
                form.column_lmp = form.Combo("LMP"),
                form.column_ttl = form.Combo("TTL"),
                form.column_topSpl = form.Combo("Top SPL"),
                form.column_dow = form.Combo("DOW"),
                form.column_dowWidth = form.Combo("DOW width"));
            form.dg_report.CellClick += form.dg_report_CellClick;
            form.dg_report.DataError += form.dg_report_DataError;
            form.dg_report.EditingControlShowing += form.dg_report_EditingControlShowing;
            // CellValueChanged fires for every column, so the width-sum body has to filter on the
            // width column itself.
            form.dg_report.CellValueChanged += form.column_cWidth_CellValueChanged;
            form.dg_report.CellValidating += form.dg_report_CellValidating;
            form.dg_report.CellEndEdit += form.dg_report_CellEndEdit;
            form.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel { Dock = System.Windows.Forms.DockStyle.Bottom, AutoSize = true, ColumnCount = 5 };
            form.tableLayoutPanel1.Controls.AddRange(new System.Windows.Forms.Control[]
            {
                form.button1 = Button(1, "Save (F1)", form.button1_Click),
                form.button2 = Button(2, "Add (F2)", form.button2_Click),
                form.button3 = Button(3, "Delete (F3)", form.button3_Click),
                form.button4 = Button(4, "Up (F4)", form.button4_Click),
                form.button5 = Button(5, "Down (F5)", form.button5_Click)
            });
            // WinForms docks from the back of the z-order, and AddRange puts the grid at the
            // front. The two panels therefore take the top and bottom first, and the Fill grid
            // gets the space between them.
            form.Controls.AddRange(new System.Windows.Forms.Control[] { form.dg_report, form.tableLayoutPanel2, form.tableLayoutPanel1 });
        });
        table["6&:P^NK'!["] = Body<bool>((form, a) =>
        {
            // Only an explicit dispose (true) releases the components container; the finalizer
            // path (false) skips it and goes straight to Form.Dispose.
            if (a)
            {
                form.components.Dispose();
            }
            form.BaseDispose(a);
        });
        table["--2..NK'!["] = Body(form =>
        {
            // GetFullPath resolves fileName against the process's current directory, so the file
            // read and written is the one in whatever directory the program runs from.
            form.path = System.IO.Path.GetFullPath(form.fileName);
            form.lb_ZendetiaPath_T2.Text = form.path;
        });
        table[":Vi*QNK'!["] = Body(form =>
        {
            // A missing file leaves the grid empty and the number at 1. The first line is the
            // starting number, and each later line becomes one row split at every separator
            // character. An empty file, a non-numeric first line, or a number outside 0 to 999
            // throws.
            if (System.IO.File.Exists(form.path))
            {
                string[] lines = System.IO.File.ReadAllLines(form.path);
                // Setting Value raises ValueChanged here, before any row is added, so any handler
                // that touches rows finds the grid still empty.
                form.nt_ZendetiaNo.Value = decimal.Parse(lines[0]);
                for (int i = 1; i < lines.Length; i++)
                {
                    form.dg_report.Rows.Add(lines[i].Split(form.separator.ToCharArray()));
                }
            }
        });
        table["Fl/7@NK'!["] = Body(form =>
        {
            form.dg_report.EndEdit();
            form.valid = true;
            foreach (System.Windows.Forms.DataGridViewRow row in form.dg_report.Rows)
            {
                // Name and width marks are recomputed on every row, which clears marks that are
                // now fixed; an empty or non-string name fails.
                row.Cells[form.column_rptName.Index].ErrorText = string.IsNullOrEmpty(row.Cells[form.column_rptName.Index].Value as string) ? form.nameError : "";
                row.Cells[form.column_cWidth.Index].ErrorText = form.IsWidth(row.Cells[form.column_cWidth.Index].Value) ? "" : form.widthError + form.maxWidth;
                foreach (System.Windows.Forms.DataGridViewCell cell in row.Cells)
                {
                    // Only the first error cell, in row-then-column order, becomes current. Error
                    // text left in any other column, such as one set by DataError, also blocks
                    // saving.
                    if (form.valid && cell.ErrorText != "")
                    {
                        form.valid = false;
                        form.dg_report.CurrentCell = cell;
                    }
                }
            }
        });
        table["o%/q`NK'!["] = Body(form =>
        {
            // Writes the number, then each row's cells joined by the separator with a newline
            // after the last cell; null cells write nothing. With start 1 and one row 001, A, 10
            // and eight No, the file is 1 followed by that row, as the tests expect.
            string text = form.nt_ZendetiaNo.Value + "\n";
            foreach (System.Windows.Forms.DataGridViewRow row in form.dg_report.Rows)
            {
                foreach (System.Windows.Forms.DataGridViewCell cell in row.Cells)
                {
                    text += cell.Value + (cell.ColumnIndex < row.Cells.Count - 1 ? form.separator : "\n");
                }
            }
            System.IO.File.WriteAllText(form.path, text);
        });
        // Two keys share this body. Rows are checked first, and the file is written only when no
        // mark remains, so an invalid grid leaves any existing file untouched.
        table["Ai5X1NK'!["] = table["WDAS9NK'!["] = Body(form =>
        {
            form.CheckRows();
            if (form.valid)
            {
                form.SaveFile();
            }
        });
        table["nC*GZNK'!["] = Body(form =>
        {
            // Rows.Count before the add is the new row's index. With start 1 and two rows, the new
            // row is numbered 3 (003 in the tests); its name starts empty and the width and eight
            // combos take their defaults.
            int index = form.dg_report.Rows.Count;
            form.dg_report.Rows.Add(form.FormatBalloonNo(form.BalloonNo(index).ToString()), "", form.newWidth, form.no, form.no, form.no, form.no, form.no, form.no, form.no, form.no);
            form.SelectRow(index);
        });
        table["XmM11NK'!["] = Body(form =>
        {
            if (form.dg_report.CurrentRow != null)
            {
                int index = form.dg_report.CurrentRow.Index;
                form.dg_report.Rows.RemoveAt(index);
                // The same index now selects the row that moved up, or the new last row when the
                // last row was removed; on an empty grid Min gives -1, which SelectRow ignores.
                form.SelectRow(System.Math.Min(index, form.dg_report.Rows.Count - 1));
            }
        });
        table["`TE5BNK'!["] = Body(form => form.MoveRow(-1));
        table["POacqNK'!["] = Body(form => form.MoveRow(1));
        table["rA9RrNK'!["] = Body(form => form.AddRow());
        table["#WIg*NK'!["] = Body(form => form.DeleteRow());
        table["=#Q,#NK'!["] = Body(form => form.MoveUp());
        table["Z7q?#NK'!["] = Body(form => form.MoveDown());
        table["n9^4WNK'!["] = Body<int>((form, index) =>
        {
            // Out-of-range indexes such as -1 or the row count are ignored, so callers may pass
            // one past the end. Otherwise the first cell of that row becomes current.
            if (index >= 0 && index < form.dg_report.Rows.Count)
            {
                form.dg_report.CurrentCell = form.dg_report.Rows[index].Cells[0];
            }
        });
        // The decimal start number is cast to int before the row index is added: start 5 and index
        // 2 give 7.
        table["ekD-cNK'!["] = args => (int)((MainForm)args[0]).nt_ZendetiaNo.Value + (int)args[1];
        table["q.btONK'!["] = args =>
        {
            string text = ((string)args[1]).Trim();
            int number;
            // Trimmed text that parses as an int is reformatted, so " 7 " becomes 007 in the
            // tests; anything else, such as A1, is kept trimmed.
            return int.TryParse(text, out number) ? number.ToString(((MainForm)args[0]).balloonNoFormat) : text;
        };
        table[")`*P9NK'!["] = Body(form =>
        {
            foreach (System.Windows.Forms.DataGridViewRow row in form.dg_report.Rows)
            {
                // Overwrites every No cell, hand-typed ones included, from the current start
                // number and the row's position.
                row.Cells[form.column_no.Index].Value = form.FormatBalloonNo(form.BalloonNo(row.Index).ToString());
            }
        });
        table["mn&S$NK'!["] = Body<System.Windows.Forms.DataGridViewCellEventArgs>((form, e) =>
        {
            if (e.ColumnIndex == form.column_cWidth.Index)
            {
                int sum = 0;
                foreach (System.Windows.Forms.DataGridViewRow row in form.dg_report.Rows)
                {
                    int width;
                    // A failed parse leaves width at 0, so empty, non-numeric or non-string cells
                    // add nothing; rows of 10 and 12 give the title suffix (22).
                    int.TryParse(row.Cells[e.ColumnIndex].Value as string, out width);
                    sum += width;
                }
                form.Text = form.title + " (" + sum + ")";
            }
        });
        table["N)#FpNK'!["] = Body<System.Windows.Forms.DataGridViewCellEventArgs>((form, e) =>
        {
            // Header clicks have row -1 and are skipped. BeginEdit raises EditingControlShowing,
            // which sets editComboBox, so the list opens only after a successful BeginEdit.
            if (e.RowIndex >= 0 && form.dg_report.CurrentCell is System.Windows.Forms.DataGridViewComboBoxCell && form.dg_report.BeginEdit(false))
            {
                form.editComboBox.DroppedDown = true;
            }
        });
        table["Jod!6NK'!["] = Body<System.Windows.Forms.DataGridViewEditingControlShowingEventArgs>((form, e) =>
        {
            form.editTextBox = e.Control as System.Windows.Forms.TextBox;
            form.editComboBox = e.Control as System.Windows.Forms.ComboBox;
            if (form.editTextBox != null)
            {
                // The grid reuses one editing TextBox across cells, so removing the handler before
                // adding it keeps exactly one DigitsOnly subscription.
                form.editTextBox.KeyPress -= form.DigitsOnly;
                form.editTextBox.KeyPress += form.DigitsOnly;
            }
        });
        table["?B'u+NK'!["] = Body<System.Windows.Forms.DataGridViewCellValidatingEventArgs>((form, e) =>
        {
            // Only the width column is checked. Cancelling keeps the cell in edit mode, showing
            // the mark, until the text is valid.
            if (e.ColumnIndex == form.column_cWidth.Index && !form.IsWidth(e.FormattedValue))
            {
                form.Refuse(e.ColumnIndex, e.RowIndex, e);
            }
        });
        table["10K[!NK'!["] = Body<System.Windows.Forms.DataGridViewDataErrorEventArgs>((form, e) => form.Refuse(e.ColumnIndex, e.RowIndex, e));
        table["f1M*bNK'!["] = Body<System.Windows.Forms.DataGridViewCellEventArgs>((form, e) =>
        {
            System.Windows.Forms.DataGridViewCell cell = form.dg_report[e.ColumnIndex, e.RowIndex];
            // Ending an edit clears the cell's mark, so an earlier refusal stops showing once a
            // value is accepted.
            cell.ErrorText = "";
            if (e.ColumnIndex == form.column_no.Index)
            {
                cell.Value = form.FormatBalloonNo(System.Convert.ToString(cell.Value));
            }
        });
        table[""] = args =>
        {
            MainForm form = (MainForm)args[0];
            System.Windows.Forms.Message msg = (System.Windows.Forms.Message)args[1];
            System.Windows.Forms.DataGridViewCell cell = form.dg_report.CurrentCell;
            // Keys other than Enter, and Enter outside the grid, get normal form handling. The
            // Message travels boxed in args, so the copy the base may have changed is stored back
            // into args[1].
            if ((System.Windows.Forms.Keys)args[2] != System.Windows.Forms.Keys.Enter || !form.dg_report.ContainsFocus)
            {
                bool done = form.BaseProcessCmdKey(ref msg, (System.Windows.Forms.Keys)args[2]);
                args[1] = msg;
                return done;
            }
            // Enter commits the edit and moves one cell right, or from the last column to column 0
            // of the next row; on the last row SelectRow skips that move. It reports the key as
            // handled even when no cell is current or the commit fails.
            if (cell != null && form.dg_report.EndEdit())
            {
                if (cell.ColumnIndex < form.dg_report.ColumnCount - 1)
                {
                    form.dg_report.CurrentCell = cell.OwningRow.Cells[cell.ColumnIndex + 1];
                }
                else
                {
                    form.SelectRow(cell.RowIndex + 1);
                }
            }
            return true;
        };
        table["ct/9!NK'!["] = Body<int>((form, a) =>
        {
            // The list grows while it is walked, so every nested control is reached breadth first.
            // The form itself gets no handler, and controls added later get none.
            System.Collections.Generic.List<System.Windows.Forms.Control> controls = new System.Collections.Generic.List<System.Windows.Forms.Control> { form };
            for (int i = 0; i < controls.Count; i++)
            {
                foreach (System.Windows.Forms.Control control in controls[i].Controls)
                {
                    controls.Add(control);
                    control.KeyDown += (sender, e) =>
                    {
                        // F1 to F24 are consecutive in Keys, so F1 gives 1 and F2 gives 2. Values
                        // outside 1 to a are ignored; a match clicks the control named button plus
                        // that number, found anywhere in the form.
                        int button = e.KeyCode - System.Windows.Forms.Keys.F1 + 1;
                        if (button >= 1 && button <= a)
                        {
                            ((System.Windows.Forms.Button)form.Controls.Find("button" + button, true)[0]).PerformClick();
                        }
                    };
                }
            }
        });
    }

    private static System.Func<object[], object> Body(System.Action<MainForm> body)
    {
        // Single-argument bodies cast the last element to object, which accepts anything, even the
        // form itself when args holds only the form.
        return Body<object>((form, last) => body(form));
    }

    private static System.Func<object[], object> Body<T>(System.Action<MainForm, T> body)
    {
        return args =>
        {
            // The form comes from args[0] and the extra value from the last element, so any middle
            // elements are ignored; a wrong type throws InvalidCastException.
            body((MainForm)args[0], (T)args[args.Length - 1]);
            return null;
        };
    }

    private bool IsWidth(object value)
    {
        int width;
        // Only strings count: with the tests' limit of 999, "12" passes, while "abc", "0", "1000"
        // and non-string values fail.
        return int.TryParse(value as string, out width) && width >= 1 && width <= this.maxWidth;
    }

    private void MoveRow(int step)
    {
        System.Windows.Forms.DataGridViewRow row = this.dg_report.CurrentRow;
        // Nothing moves when there is no current row or the step would leave the grid, so Up on
        // the first row and Down on the last change nothing.
        if (row != null && row.Index + step >= 0 && row.Index + step < this.dg_report.Rows.Count)
        {
            int index = row.Index + step;
            this.dg_report.Rows.Remove(row);
            this.dg_report.Rows.Insert(index, row);
            this.SelectRow(index);
        }
    }

    private void Refuse(int column, int row, System.ComponentModel.CancelEventArgs e)
    {
        // Sets the width message whatever the column; cancelling keeps the user in the cell.
        this.dg_report[column, row].ErrorText = this.widthError + this.maxWidth;
        e.Cancel = true;
    }

    private void DigitsOnly(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
        // The editing TextBox is shared by all text columns, so the column is checked on each key.
        // In the width column only digits and control keys such as Backspace get through.
        e.Handled = this.dg_report.CurrentCell.ColumnIndex == this.column_cWidth.Index && !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
    }

    private bool BaseProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
    {
        // A lambda in a static method cannot use base, so these helpers give the bodies access to
        // the Form versions.
        return base.ProcessCmdKey(ref msg, keyData);
    }

    private void BaseDispose(bool a)
    {
        base.Dispose(a);
    }

    private static System.Windows.Forms.Button Button(int number, string text, System.EventHandler click)
    {
        // The name, button plus the number, is what the F-key handler and the tests look up.
        System.Windows.Forms.Button button = new System.Windows.Forms.Button { Name = "button" + number, Text = text, AutoSize = true };
        button.Click += click;
        return button;
    }

    private System.Windows.Forms.DataGridViewComboBoxColumn Combo(string header)
    {
        System.Windows.Forms.DataGridViewComboBoxColumn column = new System.Windows.Forms.DataGridViewComboBoxColumn { HeaderText = header };
        // Each combo offers only the yes and no values; a cell value outside them raises
        // DataError, which the grid refuses.
        column.Items.AddRange(this.yes, this.no);
        return column;
    }
}
