using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using P.StatReport.Data;
using P.StatReport.Design;
using P.Windows.Forms;

namespace PControls
{
    /// <summary>
    /// One window with P's WinForms controls: MonthCalendarCN showing the lunar day texts of March 2023
    /// (闰二月 on the 22nd), a Win.Report with a two-level title over a small table, a button that edits
    /// that title in ReportEditorDialog, and DataSetEdit on a small DataSet.
    /// With --demo-add-node the dialog is opened at start and its own 添加同级节点 and 确定 buttons are
    /// pressed, so the report then shows the new node as a fourth column.
    /// </summary>
    static class Program
    {
        private static Node NewNode(string text, params Node[] children)
        {
            Node node = new Node();
            node.Name = text;
            node.Text = text;
            foreach (Node child in children)
                node.Nodes.Add(child);
            return node;
        }

        private static void EditTitle(P.StatReport.Win.Report report, bool addNode)
        {
            ReportEditorDialog dialog = new ReportEditorDialog(report);
            if (addNode)
                dialog.Shown += delegate
                {
                    ((ToolStrip)dialog.Controls.Find("toolStrip1", true)[0]).Items["tlbAddNode"].PerformClick();
                    ((Button)dialog.Controls.Find("btnOk", true)[0]).PerformClick();
                };
            dialog.ShowDialog();
            report.ReBuild();
            // The title's leaves as the report now has them, one column each.
            foreach (Node node in report.Title.TitleNodes.GetAllChildNodes())
                if (node.IsLeaf)
                    Console.Write(node.Text + " ");
            Console.WriteLine("(" + report.Title.Columns.Count + " columns)");
        }

        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Form form = new Form();
            form.Text = "P WinForms controls";
            form.ClientSize = new Size(900, 600);

            MonthCalendarCN calendar = new MonthCalendarCN();
            calendar.ItemVisible = CalendarItemVisible.ShowENCN;
            calendar.SetBounds(10, 10, 420, 320);

            P.StatReport.Win.Report report = new P.StatReport.Win.Report();
            report.Title.TitleNodes.Add(NewNode("地区"));
            report.Title.TitleNodes.Add(NewNode("产值", NewNode("工业"), NewNode("农业")));
            report.FixColumn = 1;
            DataTable data = new DataTable("产值");
            data.Columns.Add("地区", typeof(string));
            data.Columns.Add("工业", typeof(int));
            data.Columns.Add("农业", typeof(int));
            data.Rows.Add("北京", 120, 30);
            data.Rows.Add("上海", 150, 20);
            report.DataSource = data;
            report.SetBounds(440, 10, 450, 280);

            Button edit = new Button();
            edit.Text = "编辑表头…";
            edit.SetBounds(440, 300, 120, 28);
            edit.Click += delegate { EditTitle(report, false); };

            DataSet dataSet = new DataSet("统计");
            dataSet.Tables.Add(data.Copy());
            DataTable dept = dataSet.Tables.Add("单位");
            dept.Columns.Add("代码", typeof(string));
            dept.Columns.Add("名称", typeof(string));
            dept.PrimaryKey = new DataColumn[] { dept.Columns[0] };
            DataSetEdit dataSetEdit = new DataSetEdit();
            dataSetEdit.DataSet = dataSet;
            dataSetEdit.SetBounds(10, 340, 880, 250);

            form.Controls.AddRange(new Control[] { calendar, report, edit, dataSetEdit });
            // MonthCalendarCN selects today when its control is created, so March 2023 is chosen once shown.
            form.Shown += delegate { calendar.SelectionStart = new DateTime(2023, 3, 22); };
            if (Array.IndexOf(args, "--demo-add-node") >= 0)
                form.Shown += delegate { EditTitle(report, true); };
            Application.Run(form);
        }
    }
}
