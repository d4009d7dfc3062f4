/*
 * Modal multi-line editor: the caller sets EditText, shows the form and reads EditText back after
 * OK. Only CancelButton is set, so Esc closes the form but Enter does not press OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace P.Windows.Forms
{
    /// <summary>
    /// 编辑一段多行文字的对话框，按确定返回 DialogResult.OK，文字在 EditText 中。
    /// </summary>
    public class frmTextEdit : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox edtText;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;

        public frmTextEdit()
        {
            InitializeComponent();
        }

        public string EditText
        {
            get { return edtText.Text; }
            set { edtText.Text = value; }
        }

        private void InitializeComponent()
        {
            this.edtText = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.edtText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtText.Multiline = true;
            this.edtText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.edtText.WordWrap = false;
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Height = 36;
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(424, 7);
            this.btnOk.Text = "确定";
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(505, 7);
            this.btnCancel.Text = "取消";
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(592, 433);
            this.Controls.Add(this.edtText);
            this.Controls.Add(this.panel1);
            this.Name = "frmTextEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
