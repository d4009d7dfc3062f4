/*
 * Modal single-value prompt: Execute sets the caption, prompt and default text, then blocks in
 * ShowDialog until OK or Cancel closes the form through its DialogResult. Enter and Esc press
 * those buttons through AcceptButton and CancelButton.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace P.Windows.Forms
{
    /// <summary>
    /// 输入一个值的对话框：Execute 显示标题、提示和缺省值，按确定返回 true，输入的文字在 Value 中。
    /// </summary>
    public class frmInputQuery : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblPrompt;
        private System.Windows.Forms.TextBox edtValue;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;

        public frmInputQuery()
        {
            InitializeComponent();
        }

        public string Value
        {
            get { return edtValue.Text; }
        }

        public bool Execute(string ACaption, string APrompt, string ADefault)
        {
            Text = ACaption;
            lblPrompt.Text = APrompt;
            edtValue.Text = ADefault;
            // Value stays readable after the dialog closes, so callers read it once Execute
            // returns.
            return ShowDialog() == DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblPrompt = new System.Windows.Forms.Label();
            this.edtValue = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblPrompt.AutoSize = true;
            this.lblPrompt.Location = new System.Drawing.Point(12, 12);
            this.edtValue.Location = new System.Drawing.Point(12, 32);
            this.edtValue.Size = new System.Drawing.Size(268, 21);
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(124, 64);
            this.btnOk.Text = "确定";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(205, 64);
            this.btnCancel.Text = "取消";
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(292, 99);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.edtValue);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInputQuery";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
