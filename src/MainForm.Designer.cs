partial class MainForm
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.Button button2;
    private System.Windows.Forms.Button button3;
    private System.Windows.Forms.Button button4;
    private System.Windows.Forms.Button button5;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    private System.Windows.Forms.Label lb_ZendetiaPath;
    private System.Windows.Forms.Label lb_ZendetiaPath_T2;
    private System.Windows.Forms.NumericUpDown nt_ZendetiaNo;
    private System.Windows.Forms.DataGridView dg_report;
    private System.Windows.Forms.DataGridViewTextBoxColumn column_no;
    private System.Windows.Forms.DataGridViewTextBoxColumn column_rptName;
    private System.Windows.Forms.DataGridViewTextBoxColumn column_cWidth;
    private System.Windows.Forms.DataGridViewComboBoxColumn column_cop;
    private System.Windows.Forms.DataGridViewComboBoxColumn column_cmp;
    private System.Windows.Forms.DataGridViewComboBoxColumn column_lop;
    private System.Windows.Forms.DataGridViewComboBoxColumn column_lmp;
    private System.Windows.Forms.DataGridViewComboBoxColumn column_ttl;
    private System.Windows.Forms.DataGridViewComboBoxColumn column_topSpl;
    private System.Windows.Forms.DataGridViewComboBoxColumn column_dow;
    private System.Windows.Forms.DataGridViewComboBoxColumn column_dowWidth;
}
