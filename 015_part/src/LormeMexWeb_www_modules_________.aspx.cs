/*
 * Loads check-unit records (核查单位) by sequence code, shows them for editing in a grid, and writes
 * the edits back as one batch of UPDATE statements. The user types codes into edtStruct, or
 * Page_Load fills it from keys passed through Session when the page is opened with TagParam.
 * btnBuildFace_Click then queries matching rows within the department's six-character region
 * prefix and binds them to dbgDetail. dbgDetail_RowDataBound and the footer setup lock columns
 * according to ElementName. btnOk_Click reads every row, lets non-empty footer fields override row
 * values, checks merge rules, and only then runs all updates. Every cell is reached by a fixed
 * index, with its TextBox expected at Controls[1].
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using LormeMex.WebBase;
using P;
using LormeMex.Public;

public class LormeMexWeb_www_modules_单位核查情况录入 : ModuleBase, System.Web.SessionState.IRequiresSessionState
{
    protected HtmlTableCell tdTitle;
    protected LinkButton btnBuildFace;
    /// <summary>
    /// Takes one sequence code per line, or an inclusive range written as "first-last";
    /// btnBuildFace_Click parses it.
    /// </summary>
    protected HtmlTextArea edtStruct;
    protected GridView dbgDetail;
    protected LinkButton btnOk;
    protected LinkButton btnCancel;
    protected HtmlForm form1;

    /// <summary>
    /// Typed view of the request's profile; the cast expects the site's default profile type.
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((System.Web.Profile.DefaultProfile)base.Context.Profile);
        }
    }

    protected ASP.global_asax ApplicationInstance
    {
        get
        { 
            return ((ASP.global_asax)base.Context.ApplicationInstance); 
        }       
    }
    
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Setup runs only on the first request; postbacks keep the grid and text area through
            // view state.
            tdTitle.InnerText = ElementName;

            if (TagParam != null)
            {
                // TagParam is treated as an object array whose first element is a Session key, and
                // that entry holds the caller's RecordBrowserCallParam. 选中主键值 is a comma-separated
                // list of 流水号, e.g. "5,9".
                RecordBrowserCallParam AParam = Session[((object[])TagParam)[0].ToString()] as RecordBrowserCallParam;
                string AKeyValues = AParam.参数[0].选中主键值;
                string ASql = string.Empty;

                if (AKeyValues != string.Empty)
                {                               
                    foreach (string but in AKeyValues.Split(","[0]))
                    {
                        // Each key becomes one SELECT joined with UNION ALL, so "5,9" gives two
                        // selects and one round trip.
                        if (ASql == string.Empty)
                        {
                            ASql = "select 顺序码 from 核查单位 where 流水号=" + StringFunction.SignStr(but);
                        }
                        else
                        {
                            ASql += "\nunion all\nselect 顺序码 from 核查单位 where 流水号=" + StringFunction.SignStr(but);
                        }
                    }

                    DataTable dt = LormeMexPageBase.Client.GetDataTable(ASql);
                    foreach (DataRow but in dt.Rows)
                    {
                        // Each returned 顺序码 goes on its own line, the same format
                        // btnBuildFace_Click parses.
                        edtStruct.Value += but["顺序码"].ToString() + "\r\n";
                    }
                    // Called directly to bind the grid at once; the handler ignores its sender and
                    // args, so nulls are fine.
                    btnBuildFace_Click(null, null);
                }
            }

            // A department code ending in eight zeros only triggers the message; loading is not
            // stopped.
            if (LormeMexPageBase.Client.GetGlobalValue("部门代码").ToString().EndsWith("00000000"))
            {
                ShowErrorMessage("本功能仅县级以下统计部门才能正常使用");
            }

            edtStruct.Focus();
        }
    }
    protected void btnOk_Click(object sender, EventArgs e)
    {
        string ARegionCode = string.Empty;
        string AOrgCode, AMergeSortCode, AUnitFlag;
        string ALoopSortCode="0";
        string ABuildCode, ALegalPerson, APhone, ACheckComment, AMemo;
        string AFootRegionCode, AFootMergeSortCode, AFootOrgCode, AFootUnitFlag, AFootBuildCode, AFootLegalPerson, AFootPhone, AFootCheckComment, AFootMemo;
        string ASql = string.Empty;
        string AErrorMessage = string.Empty;
        string SortCode;

        // Without a footer row there are no override boxes to read, so nothing is saved.
        if (dbgDetail.FooterRow == null)
        {
            return;
        }
        // Footer cells mirror the row layout. Cell 1 has no TextBox and cells 5 and 6 are not
        // read, so those columns are never written.
        AFootRegionCode = ((TextBox)dbgDetail.FooterRow.Cells[0].Controls[1]).Text;
        AFootMergeSortCode = ((TextBox)dbgDetail.FooterRow.Cells[2].Controls[1]).Text;
        AFootOrgCode = ((TextBox)dbgDetail.FooterRow.Cells[3].Controls[1]).Text;
        AFootUnitFlag = ((TextBox)dbgDetail.FooterRow.Cells[4].Controls[1]).Text;
        AFootBuildCode = ((TextBox)dbgDetail.FooterRow.Cells[7].Controls[1]).Text;
        AFootLegalPerson = ((TextBox)dbgDetail.FooterRow.Cells[8].Controls[1]).Text;
        AFootPhone = ((TextBox)dbgDetail.FooterRow.Cells[9].Controls[1]).Text;
        AFootCheckComment = ((TextBox)dbgDetail.FooterRow.Cells[10].Controls[1]).Text;
        AFootMemo = ((TextBox)dbgDetail.FooterRow.Cells[11].Controls[1]).Text;

        foreach (GridViewRow DataRowView in dbgDetail.Rows)
        {
            ARegionCode = ((TextBox)DataRowView.Cells[0].Controls[1]).Text;
            // Cell 1 is plain text: the row's own sequence code, used in the WHERE clause and the
            // merge checks.
            ALoopSortCode = DataRowView.Cells[1].Text;
            AMergeSortCode = ((TextBox)DataRowView.Cells[2].Controls[1]).Text;
            AOrgCode = ((TextBox)DataRowView.Cells[3].Controls[1]).Text;
            AUnitFlag = ((TextBox)DataRowView.Cells[4].Controls[1]).Text;
            ABuildCode = ((TextBox)DataRowView.Cells[7].Controls[1]).Text;
            ALegalPerson = ((TextBox)DataRowView.Cells[8].Controls[1]).Text;
            APhone = ((TextBox)DataRowView.Cells[9].Controls[1]).Text;
            ACheckComment = ((TextBox)DataRowView.Cells[10].Controls[1]).Text;
            AMemo = ((TextBox)DataRowView.Cells[11].Controls[1]).Text;

            // Any non-empty footer field replaces that field for every row, so one footer entry
            // edits the whole batch.
            if (AFootRegionCode != string.Empty)
            {
                ARegionCode = AFootRegionCode;
            }

            // A footer merge code is not applied to the unit that carries that code. With footer
            // 12 and rows 10, 11, 12, rows 10 and 11 get 12, and row 12 keeps its grid value.
            if (AFootMergeSortCode != string.Empty && ALoopSortCode != AFootMergeSortCode) 
            { 
                AMergeSortCode = AFootMergeSortCode; 
            }

            if (AFootOrgCode != string.Empty) 
            { 
                AOrgCode = AFootOrgCode; 
            }

            if (AFootUnitFlag != string.Empty) 
            { 
                AUnitFlag = AFootUnitFlag; 
            }

            if (AFootBuildCode != string.Empty) 
            { 
                ABuildCode = AFootBuildCode; 
            }

            if (AFootLegalPerson != string.Empty) 
            { 
                ALegalPerson = AFootLegalPerson; 
            }

            if (AFootPhone != string.Empty) 
            { 
                APhone = AFootPhone; 
            }

            if (AFootCheckComment != string.Empty) 
            { 
                ACheckComment = AFootCheckComment; 
            }

            if (AFootMemo != string.Empty) 
            { 
                AMemo = AFootMemo; 
            }

            // Each row appends its own UPDATE to ASql. Empty fields become SQL null and others are
            // quoted with SignStr. Rows match on the first six characters of the department code
            // plus the row's sequence code.
            ASql += string.Format(@"
        update 核查单位 set 
          行政区划代码 = {0},
          组织机构代码 = {1},
          合并顺序码 = {2},
          单位标识 = {3},
          建筑物编码 = {4},
          法定代表人 = {5},
          联系电话={6},
          核查情况={7},
          备注={8} 
        where 
          left(行政区划代码,6) = left({9},6) and 顺序码={10}
        ",
            ARegionCode == string.Empty ? "null" : StringFunction.SignStr(ARegionCode),
            AOrgCode == string.Empty ? "null" : StringFunction.SignStr(AOrgCode),
            AMergeSortCode == string.Empty ? "null" : StringFunction.SignStr(AMergeSortCode),
            AUnitFlag == string.Empty ? "null" : StringFunction.SignStr(AUnitFlag), 
            ABuildCode == string.Empty ? "null" : StringFunction.SignStr(ABuildCode),
            ALegalPerson == string.Empty ? "null" : StringFunction.SignStr(ALegalPerson),
            APhone == string.Empty ? "null" : StringFunction.SignStr(APhone),
            ACheckComment == string.Empty ? "null" : StringFunction.SignStr(ACheckComment),
            AMemo == string.Empty ? "null" : StringFunction.SignStr(AMemo), 
            LormeMexPageBase.Client.GetGlobalValue("部门代码").ToString(),
            ALoopSortCode); 
                
            // Errors only build up here; every row is checked before anything runs.
            if (ALoopSortCode == AMergeSortCode) 
            {
                AErrorMessage += "顺序码:" + ALoopSortCode + " 的单位不能并入本身<br>";
            }
            // The target is looked up under the first six characters of this row's region code,
            // after any footer override. If the target already has a 合并顺序码, the merge is refused,
            // so chains cannot form. Only stored values are checked, not other rows pending in
            // this same batch.
            if (AMergeSortCode != string.Empty)
            {
                SortCode = OftenFunction.SafeToString(LormeMexPageBase.Client.GetSqlFun(string.Format("select 合并顺序码 from 核查单位 where left(行政区划代码,6) = left({0},6) and 顺序码={1}", StringFunction.SignStr(ARegionCode), StringFunction.SignStr(AMergeSortCode))));
                if (SortCode != string.Empty)
                {
                    AErrorMessage += "顺序码:" + ALoopSortCode + " 的单位并入顺序码为:" + AMergeSortCode + " 的单位失败,该单位已经并入:" + SortCode+"<br>";
                }
            }
        }

        // One failing row cancels the whole batch, so no row is saved.
        if (AErrorMessage != string.Empty)
        {
            ShowErrorMessage(AErrorMessage);
            return;
        }
        // All UPDATE statements go in one SQL text through a single call.
        LormeMexPageBase.Client.ExecuteSql(ASql);
        ShowInfoMessage("成功保存了" + dbgDetail.Rows.Count.ToString() + "条记录");

        // Clears the grid and the input so the next batch starts empty.
        dbgDetail.DataSource = null;
        dbgDetail.DataBind();
        edtStruct.Value = string.Empty;

        // When the page was opened with TagParam, the caller's modal is closed as a success after
        // saving.
        if (TagParam != null)
        {
            ModalOk();
            return;
        }
        edtStruct.Focus();
    }

    protected void btnBuildFace_Click(object sender, EventArgs e)
    {
        if (edtStruct.Value != string.Empty)
        {
            // "1=2" returns no rows, only the column layout, so Merge below has a target with the
            // table's schema.
            DataTable dtUnit = LormeMexPageBase.Client.GetDataTable(@"
        select
          *
        from
          核查单位
        where
          1=2");
            // Line breaks are normalised to "\n" before splitting; blank lines are skipped by the
            // checks below.
            string sEdtValue = edtStruct.Value.Replace("\r\n", "\n");
            DataTable dtUnitLine;
            foreach (string s in sEdtValue.Split("\n"[0]))
            {
                dtUnitLine = null; 
                // A line without a hyphen is one exact sequence code.
                if (s != string.Empty && s.IndexOf("-") == -1)
                {
                    dtUnitLine = LormeMexPageBase.Client.GetDataTable(@"select * from 核查单位 where left(行政区划代码,6) = left({$$部门代码},6) and 顺序码=" + StringFunction.SignStr(s));
                }

                if (s.IndexOf("-") > -1)
                {   //将carto1-carto2 表达放到里面
                    // "100-120" splits at the first hyphen into 100 and 120, and both ends are
                    // included in the query.
                    string sFirstID = s.Substring(0, s.IndexOf("-"));
                    string sLastID = s.Substring(sFirstID.Length + 1, s.Length - sFirstID.Length - 1);
                    dtUnitLine = LormeMexPageBase.Client.GetDataTable(@"select * from 核查单位 where left(行政区划代码,6) = left({$$部门代码},6) and 顺序码>=" + StringFunction.SignStr(sFirstID) + " and 顺序码 <= " + StringFunction.SignStr(sLastID) + " order by 顺序码");
                }

                // Each line's rows are merged into dtUnit in input order, so the grid follows the
                // order of the lines.
                if ( dtUnitLine != null)
                {
                    dtUnit.Merge(dtUnitLine);
                }
            }

            dbgDetail.DataSource = dtUnit;
            dbgDetail.DataBind();
            // The footer is needed to lock the override boxes; without one there is nothing to set
            // up.
            if (dbgDetail.FooterRow == null)
            {
                return;
            }

            // In merge mode only column 2 (merge code) stays editable, and in the manual region
            // mode only column 0 (region code) does. Columns 5 and 6 are left alone, and any other
            // ElementName leaves every box editable.
            if (ElementName == "合并核查单位")
            {
                SetTextBox(((TextBox)dbgDetail.FooterRow.Cells[0].Controls[1]), false);
                SetTextBox(((TextBox)dbgDetail.FooterRow.Cells[3].Controls[1]), false);
                SetTextBox(((TextBox)dbgDetail.FooterRow.Cells[4].Controls[1]), false);
                SetTextBox(((TextBox)dbgDetail.FooterRow.Cells[7].Controls[1]), false);
                SetTextBox(((TextBox)dbgDetail.FooterRow.Cells[8].Controls[1]), false);
                SetTextBox(((TextBox)dbgDetail.FooterRow.Cells[9].Controls[1]), false);
                SetTextBox(((TextBox)dbgDetail.FooterRow.Cells[10].Controls[1]), false);
                SetTextBox(((TextBox)dbgDetail.FooterRow.Cells[11].Controls[1]), false);
            }
            else if (ElementName == "核查单位行政区划手工划定")
            {
                SetTextBox(((TextBox)dbgDetail.FooterRow.Cells[2].Controls[1]), false);
                SetTextBox(((TextBox)dbgDetail.FooterRow.Cells[3].Controls[1]), false);
                SetTextBox(((TextBox)dbgDetail.FooterRow.Cells[4].Controls[1]), false);
                SetTextBox(((TextBox)dbgDetail.FooterRow.Cells[7].Controls[1]), false);
                SetTextBox(((TextBox)dbgDetail.FooterRow.Cells[8].Controls[1]), false);
                SetTextBox(((TextBox)dbgDetail.FooterRow.Cells[9].Controls[1]), false);
                SetTextBox(((TextBox)dbgDetail.FooterRow.Cells[10].Controls[1]), false);
                SetTextBox(((TextBox)dbgDetail.FooterRow.Cells[11].Controls[1]), false);
            }
        }
    }

    /// <summary>
    /// Closes the caller's modal without saving anything.
    /// </summary>
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        ModalCancel();
    }

    /// <summary>
    /// Locking makes the box read-only, takes it out of the tab order, keeps its current CssClass
    /// in ToolTip, and applies "type_nb". Unlocking restores the class from ToolTip, or "input_2d"
    /// when ToolTip is empty. Locking twice would store "type_nb" as the saved class. Every call
    /// here passes false.
    /// </summary>
    private void SetTextBox(TextBox ABox, bool ANormal)
    {
        if (ANormal)
        {
            ABox.TabIndex = 0;
            ABox.ReadOnly = false;
            if (ABox.ToolTip != string.Empty)
            {
                ABox.CssClass = ABox.ToolTip;
            }
            else
            {
                ABox.CssClass = "input_2d";
            }
        }
        else
        {
            ABox.TabIndex = -1;
            ABox.ReadOnly = true;
            ABox.ToolTip = ABox.CssClass;
            ABox.CssClass = "type_nb";
        }
    }

    /// <summary>
    /// Locks the same columns on each data row as btnBuildFace_Click locks on the footer. Header
    /// and footer rows are skipped here, and the footer is handled after DataBind.
    /// </summary>
    protected void dbgDetail_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        GridViewRow DataRowView = e.Row;

        if (DataRowView.RowType == DataControlRowType.DataRow)//判断记录行
        {
            if (ElementName == "合并核查单位")
            {
                SetTextBox(((TextBox)DataRowView.Cells[0].Controls[1]), false);
                SetTextBox(((TextBox)DataRowView.Cells[3].Controls[1]), false);
                SetTextBox(((TextBox)DataRowView.Cells[4].Controls[1]), false);
                SetTextBox(((TextBox)DataRowView.Cells[7].Controls[1]), false);
                SetTextBox(((TextBox)DataRowView.Cells[8].Controls[1]), false);
                SetTextBox(((TextBox)DataRowView.Cells[9].Controls[1]), false);
                SetTextBox(((TextBox)DataRowView.Cells[10].Controls[1]), false);
                SetTextBox(((TextBox)DataRowView.Cells[11].Controls[1]), false);
            }
            else if (ElementName == "核查单位行政区划手工划定")
            {
                SetTextBox(((TextBox)DataRowView.Cells[2].Controls[1]), false);
                SetTextBox(((TextBox)DataRowView.Cells[3].Controls[1]), false);
                SetTextBox(((TextBox)DataRowView.Cells[4].Controls[1]), false);
                SetTextBox(((TextBox)DataRowView.Cells[7].Controls[1]), false);
                SetTextBox(((TextBox)DataRowView.Cells[8].Controls[1]), false);
                SetTextBox(((TextBox)DataRowView.Cells[9].Controls[1]), false);
                SetTextBox(((TextBox)DataRowView.Cells[10].Controls[1]), false);
                SetTextBox(((TextBox)DataRowView.Cells[11].Controls[1]), false);
            }
        }
    }
}
