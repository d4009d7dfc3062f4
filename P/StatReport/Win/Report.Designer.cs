namespace P.StatReport.Win
{
    partial class Report
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        private System.Windows.Forms.DataGridView dbgData;
        private System.Windows.Forms.Panel panData;
        private System.Windows.Forms.Panel panTop;
        private System.Windows.Forms.Panel panTitle2;
        private TitleView title2;
        private System.Windows.Forms.Panel panTitle1;
        private TitleView title1;
        private System.Windows.Forms.Panel panContent;
        private System.Windows.Forms.Panel panel1;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dbgData = new System.Windows.Forms.DataGridView();
            this.panData = new System.Windows.Forms.Panel();
            this.panTop = new System.Windows.Forms.Panel();
            this.panTitle2 = new System.Windows.Forms.Panel();
            this.title2 = new P.StatReport.Win.TitleView();
            this.panTitle1 = new System.Windows.Forms.Panel();
            this.title1 = new P.StatReport.Win.TitleView();
            this.panContent = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dbgData)).BeginInit();
            this.panTop.SuspendLayout();
            this.panTitle2.SuspendLayout();
            this.panTitle1.SuspendLayout();
            this.panContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // dbgData
            // 
            this.dbgData.AllowUserToAddRows = false;
            this.dbgData.AllowUserToDeleteRows = false;
            this.dbgData.AllowUserToResizeColumns = false;
            this.dbgData.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dbgData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dbgData.BackgroundColor = System.Drawing.Color.White;
            this.dbgData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dbgData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dbgData.ColumnHeadersVisible = false;
            this.dbgData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dbgData.GridColor = System.Drawing.Color.Gainsboro;
            this.dbgData.Location = new System.Drawing.Point(0, 23);
            this.dbgData.Margin = new System.Windows.Forms.Padding(0);
            this.dbgData.MultiSelect = false;
            this.dbgData.Name = "dbgData";
            this.dbgData.RowHeadersVisible = false;
            this.dbgData.RowTemplate.Height = 23;
            this.dbgData.Size = new System.Drawing.Size(418, 156);
            this.dbgData.TabIndex = 1;
            this.dbgData.Paint += new System.Windows.Forms.PaintEventHandler(this.dbgData_Paint);
            this.dbgData.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dbgData_Scroll);
            this.dbgData.Resize += new System.EventHandler(this.dbgData_Resize);
            // 
            // panData
            // 
            this.panData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panData.Location = new System.Drawing.Point(0, 0);
            this.panData.Name = "panData";
            this.panData.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panData.Size = new System.Drawing.Size(418, 180);
            this.panData.TabIndex = 2;
            // 
            // panTop
            // 
            this.panTop.AutoSize = true;
            this.panTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panTop.Controls.Add(this.panTitle2);
            this.panTop.Controls.Add(this.panTitle1);
            this.panTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTop.Location = new System.Drawing.Point(0, 0);
            this.panTop.Name = "panTop";
            this.panTop.Size = new System.Drawing.Size(418, 23);
            this.panTop.TabIndex = 4;
            // 
            // panTitle2
            // 
            this.panTitle2.AutoSize = true;
            this.panTitle2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panTitle2.BackColor = System.Drawing.Color.White;
            this.panTitle2.Controls.Add(this.title2);
            this.panTitle2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panTitle2.Location = new System.Drawing.Point(0, 0);
            this.panTitle2.Margin = new System.Windows.Forms.Padding(0);
            this.panTitle2.Name = "panTitle2";
            this.panTitle2.Size = new System.Drawing.Size(418, 23);
            this.panTitle2.TabIndex = 1;
            this.panTitle2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // title2
            // 
            this.title2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(153)))));
            this.title2.Location = new System.Drawing.Point(-1, 0);
            this.title2.Margin = new System.Windows.Forms.Padding(0);
            this.title2.Name = "title2";
            this.title2.Size = new System.Drawing.Size(0, 23);
            this.title2.TabIndex = 0;
            this.title2.Text = "title2";
            // 
            // panTitle1
            // 
            this.panTitle1.AutoSize = true;
            this.panTitle1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panTitle1.BackColor = System.Drawing.Color.White;
            this.panTitle1.Controls.Add(this.title1);
            this.panTitle1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panTitle1.Location = new System.Drawing.Point(0, 0);
            this.panTitle1.Margin = new System.Windows.Forms.Padding(0);
            this.panTitle1.Name = "panTitle1";
            this.panTitle1.Size = new System.Drawing.Size(0, 23);
            this.panTitle1.TabIndex = 2;
            // 
            // title1
            // 
            this.title1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(153)))));
            this.title1.Location = new System.Drawing.Point(0, 0);
            this.title1.Margin = new System.Windows.Forms.Padding(0);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(0, 23);
            this.title1.TabIndex = 0;
            this.title1.Text = "title1";
            // 
            // panContent
            // 
            this.panContent.Controls.Add(this.dbgData);
            this.panContent.Controls.Add(this.panel1);
            this.panContent.Controls.Add(this.panTop);
            this.panContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panContent.Location = new System.Drawing.Point(0, 0);
            this.panContent.Name = "panContent";
            this.panContent.Size = new System.Drawing.Size(418, 180);
            this.panContent.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 179);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(418, 1);
            this.panel1.TabIndex = 5;
            // 
            // Report
            // 
            this.Controls.Add(this.panContent);
            this.Controls.Add(this.panData);
            this.DoubleBuffered = true;
            this.Name = "Report";
            this.Size = new System.Drawing.Size(418, 180);
            ((System.ComponentModel.ISupportInitialize)(this.dbgData)).EndInit();
            this.panTop.ResumeLayout(false);
            this.panTop.PerformLayout();
            this.panTitle2.ResumeLayout(false);
            this.panTitle1.ResumeLayout(false);
            this.panContent.ResumeLayout(false);
            this.panContent.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
