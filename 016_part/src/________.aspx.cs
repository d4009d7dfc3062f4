/*
 * Lets each department rename three extra fields on two inventory tables, stored as system option
 * rows with department-prefixed names. Page_Load reloads those rows into a keyed DataTable on
 * every request, and on first display fills six text boxes through Get_字段. btnOk_Click passes each
 * box to Set_字段, which edits the in-memory rows, then saves the table in one update call.
 */
using System;
using System.Data;

public partial class LormeMexWeb_www_modules_地县附加字段设置 : LormeMex.WebBase.ModuleBase
{
    private DataTable DataTable;
    private string 前缀;

    protected void Page_Load(object sender, EventArgs e)
    {
        前缀 = "地县附加字段设置." + Client.GetGlobalValue("部门代码");
        // Doubling quotes keeps the prefix a literal, and the trailing ".%" limits matches to
        // names under this prefix.
        DataTable = Client.GetDataTable("select 名称,值 from 系统选项 where 名称 like '" + 前缀.Replace("'", "''") + ".%'");
        DataTable.TableName = "系统选项";
        // Rows.Find in both helpers needs this key.
        DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["名称"] };
        if (!IsPostBack)
        {
            edt_x1.Text = Get_字段("单位清查表", "地县附加1");
            edt_x2.Text = Get_字段("单位清查表", "地县附加2");
            edt_x3.Text = Get_字段("单位清查表", "地县附加3");

            edt_gtf_x1.Text = Get_字段("个体户清查表", "地县附加1");
            edt_gtf_x2.Text = Get_字段("个体户清查表", "地县附加2");
            edt_gtf_x3.Text = Get_字段("个体户清查表", "地县附加3");
        }
    }

    private string Get_字段(string ATableName, string AName)
    {
         DataRow DataRow;

        DataRow = DataTable.Rows.Find(前缀 + "." + ATableName + "." + AName);
        if (DataRow != null)
            return DataRow["值"].ToString();
        else
            return AName;
    }

    private void Set_字段(string ATableName, string AName, string AValue)
    {
        DataRow DataRow;

        DataRow = DataTable.Rows.Find(前缀 + "." + ATableName + "." + AName);
        // The default name or an empty value removes the row, because reading it back would give
        // the name anyway.
        if (AName == AValue || AValue == string.Empty)
        {
            if (DataRow != null)
                DataRow.Delete();
        }
        else
        {
            if (DataRow == null)
            {
                DataRow = DataTable.NewRow();
                DataRow["名称"] = 前缀 + "." + ATableName + "." + AName;
                DataTable.Rows.Add(DataRow);
            }
            DataRow["值"] = AValue;
        }
    }

    protected void btnOk_Click(object sender, EventArgs e)
    {
        Set_字段("单位清查表", "地县附加1", edt_x1.Text);
        Set_字段("单位清查表", "地县附加2", edt_x2.Text);
        Set_字段("单位清查表", "地县附加3", edt_x3.Text);
        
        Set_字段("个体户清查表", "地县附加1", edt_gtf_x1.Text);
        Set_字段("个体户清查表", "地县附加2", edt_gtf_x2.Text);
        Set_字段("个体户清查表", "地县附加3", edt_gtf_x3.Text);
        
        Client.UpdateDataTable(DataTable);
        GotoMessage("成功完成设置");
    }
}
