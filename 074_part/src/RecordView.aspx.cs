/*
 * Backs a record list page that shows a category tree beside a paged grid of records, with a
 * filter box and a main menu for batch replace, print preview, print layout design and data
 * export. On first load it stores the list parameters and loads the term lists. After that, every
 * request calls RefreshPageData, which restores saved per-user values and rebuilds the tree and
 * then the grid. Each tree node carries a caret-joined value: the first part is the view ID passed
 * to the record query, and the third part is a filter condition. A per-user flag picks the filter
 * source: when it is "yes" the hidden row-check condition is used, otherwise the filter box text.
 * Paging, sorting and node selection all rebind the grid through RefreshListByFilter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data ;

using LormeMex.Public ;
using LormeMex.WebBase ;

  public partial class LormeMexWeb_www_modules__common_记录列表_记录列表 : FineUI.PageBase
  {
    #region 属性

    //[用户自定义查询]
    public string UserQueryCondition
    { get
      { if( string.IsNullOrEmpty( hd选择.Value ) )
        { return "1<>1" ;}
        else
        { return hd选择.Value ;}
      }
    }

    //[行选择字符串]
    public string RowCheckString
    { set { hd选择.Value = value ;} }

    //[使用总宽度]
    public int UsedSumWidth
    { set { hdLeftWidth.Value = value.ToString() ;} }
    #endregion 

  //==================================================================
    #region Page Load

    protected void Page_Load(object sender, EventArgs e)
    { if (!IsPostBack)
      {
        // Setup runs only on the first request, so the parameters and term lists it stores are
        // expected to stay in per-user state for later postbacks.
        try
        {
          this.LormeMexApp.LormeMexUser.SetParameter( "记录列表" , "记录列表" ) ;
          this.LormeMexApp.GetTermList4Page( "晶核客户", "晶核客户", "记录列表" ) ;
        }
        catch( Exception Er )
        { this.AddErrorMesssage( Er.Message );
          // A setup failure ends the handler here, so on that request the page is not filled,
          // skinned or focused.
          return ;
        }
      }

      // Runs on every request, postbacks included, before control event handlers, so handlers that
      // requery again work on an already rebuilt tree and grid.
      this.RefreshPageData() ;
      
      menMain.ApplyStyleSheetSkin( this ) ;
      this.SetDefaultFormFocus() ;
    }
    #endregion 

  //==================================================================
    #region 刷新界面内容

    //[刷新界面内容]
    public void RefreshPageData()
    {
      // Restores the row-limit drop-down from user state. The tree is then rebuilt before the grid
      // because RefreshListByFilter reads the tree's selected node, which RefreshListByType
      // restores.
      this.ddl限定选中.SelectedIndex = this.LormeMexApp.LormeMexUser.RowToSelected( "记录列表" ,  "晶核客户" , "MTablePicker") ;
      // The filter box is reloaded from the stored parameter that the search, menu and grid
      // refresh code write back whenever they run.
      this.edtFilter.Text = this.LormeMexApp.LormeMexUser.CurParameter( "记录列表" + "_晶核客户_Filter" ) ;

      //[刷新类型树]
      this.RefreshListByType() ;

      //[刷新记录列表清单]
      this.RefreshListByFilter() ;

      // The category column width comes from a per-user parameter.
      this.tdCategory.Style[ "width" ] = this.LormeMexApp.LormeMexUser.CurParameter( "记录列表" + "_晶核客户_Width" ) ;
      // Clearing the width parameter right after use means a stored width is applied to the
      // category column only on the next refresh after it was set.
      this.LormeMexApp.LormeMexUser.SetParameter( "记录列表" + "_晶核客户_Width", null ) ;     
    }

    #endregion

    //==================================================================
    #region 刷新记录列表清单

    //[刷新记录列表清单(按过滤条件)]
    public void RefreshListByFilter()
    {
      // Without a selected node there is no view ID to query, so the grid keeps whatever it last
      // showed.
      if( this.trvCategory.SelectedNode == null )
      { return ;
      }

      // Start time for the elapsed-time label set at the end.
      DateTime BeginDate = DateTime.Now ;
      // Saves the current filter text so the next RefreshPageData puts it back into the box.
      this.LormeMexApp.LormeMexUser.SetParameter( "记录列表" + "_晶核客户_Filter", this.edtFilter.Text ) ;

      //[自选查询条件进入的复查条件]
      string AFilterCondition = "" ;
      TermView MTableView ;
      try
      { MTableView = this.LormeMexApp.GetTermView( "记录列表" , "晶核客户" ) ;
        // The per-user flag decides whether the row-check condition or the typed filter text
        // becomes the query filter.
        if( this.LormeMexApp.LormeMexUser.CurParameter( "记录列表"  + "_Program_晶核客户ifExsitCondition" ) == "yes" )
        { AFilterCondition = DataIterator.GetFilterString( this.hdRowCheckConditionString.Value ) ;
        }
        else
        { AFilterCondition = DataIterator.GetFilterString( this.edtFilter.Text ) ;
        }
      }
      catch( Exception Er )
      { this.AddErrorMesssage( Er.Message ) ;
        // On failure the grid and labels keep their previous contents.
        return ;
      }

      String[] LBitSplit ;
      string LViewID , AViewName ;
    
      // The node value is split on '^'. Its first part is the rule's ViewName, used as the view
      // ID. For example, "V1^ID^cond^模块" gives LViewID "V1".
      LBitSplit = this.trvCategory.SelectedNode.Value.Split( '^' );
      LViewID = LBitSplit[0] ;
      //[根据视图条件加工输出字段内容]
      AViewName = this.LormeMexApp.LormeMexUser.CurParameter( "记录列表" + "_TermName" ) ;

        // The query combines the current term name from user state, the node's view ID and the
        // filter built above.
        System.Data.DataTable ADataTable = MTableView.GetExploreAll( AViewName , LViewID , AFilterCondition , "" , "-1" , "-1" ) ;
	      // Pages hold 100 rows, rounded up. For example, 250 rows give (250+99)/100 = 3 pages,
	      // 100 rows give 1 page and 0 rows give 0 pages.
	      this.pagList.PageCount = (ADataTable.Rows.Count+99)/100;

        // Binding fires dbgData_RowDataBound for each row, which rewrites the first two cells.
        this.dbgData.DataSource = ADataTable ;
        this.dbgData.DataBind();

        // This label text is also copied into the grid footer by dbgData_RowDataBound.
        this.lblRecordCount.Text = "记录总数:" + ADataTable.Rows.Count.ToString() + "条" ;
		    this.lblPageCount.Text = "共" + this.pagList.PageCount + "页" ;

        // Shows the Seconds component of the elapsed TimeSpan; for example, 1.8 seconds shows as
        // 1.
        this.lbl耗时.Text = "已耗时(秒):" + ( DateTime.Now - BeginDate ).Seconds.ToString() ;
    }

    #endregion

    //==================================================================
    #region 转入签名选取的编码

    //[转入签名选取的编码]
    public string RecordViewCodeList
    { set
      { this.hdCodeList.Value = value ;
      }
    }
    #endregion 


    //==================================================================
    #region 刷新记录列表清单(按类型列表)

    //[刷新记录列表清单(按类型列表)]
    public void RefreshListByType()
    {
      // Root-level structure entries, paired by index with MTableView.ViewRuleArray in the loop
      // below.
      DataIterator[] TypeRootView ;
      TermView MTableView = null ;
    
      //[保存当前类型树中的名称]
      string ALastSelectedNodeValue = "" ;
      // Remembers the selected node's ValuePath so the selection can be restored after the tree is
      // rebuilt. If that path no longer exists, FindNode finds nothing and the resulting exception
      // is swallowed, so no node ends up selected.
      if( this.trvCategory.SelectedNode != null )
      { ALastSelectedNodeValue = this.trvCategory.SelectedNode.ValuePath ;
      }

      string AFilterCondition = "" ;
      try
      { MTableView = this.LormeMexApp.GetTermView( "记录列表" , "晶核客户" ) ;
        // Uses the same filter-source rule as RefreshListByFilter, so the tree and the grid agree
        // on which records count.
        if( this.LormeMexApp.LormeMexUser.CurParameter( "记录列表"  + "_Program_晶核客户ifExsitCondition" ) == "yes" )
        { AFilterCondition = DataIterator.GetFilterString( this.hdRowCheckConditionString.Value ) ;
        }
        else
        { AFilterCondition = DataIterator.GetFilterString( this.edtFilter.Text ) ;
        }
        // An empty parent text asks GetViewStruct for the top level of the structure.
        TypeRootView = MTableView.GetViewStruct( this.LormeMexApp.LormeMexUser.CurParameter( "记录列表" + "_TermName" ) , "" , AFilterCondition ) ;
      }
      catch( Exception Er )
      { this.dbgData.DataSource = null ;
        // On failure the grid is emptied, but the old tree stays because it is cleared only after
        // a successful load.
        this.dbgData.DataBind();
    
        this.AddErrorMesssage( Er.Message ) ;
        return ;
      }
    
    
      TreeNode MTreeNode ;
      // The old nodes are dropped only now, after the new structure has loaded.
      this.trvCategory.Nodes.Clear();
    
      // The same index reads TypeRootView and ViewRuleArray, so ViewRuleArray must have at least
      // as many entries as TypeRootView.
      for( global::System.Int32 AViewIndex = 0; AViewIndex < TypeRootView.Length ; AViewIndex++ )
      { MTreeNode = new TreeNode() ;
    
        // Rules of type "模块" get the category icon; every other rule type gets the element icon.
        if( MTableView.ViewRuleArray[ AViewIndex ].RuleType == "模块" )
        { MTreeNode.ImageUrl = "../../../Image/category.gif" ;
        }
        else
        { MTreeNode.ImageUrl = "../../../Image/element.gif" ;
        }
    
        // The visible text is the entry's ViewNO value, which trvCategory_TreeNodePopulate later
        // passes as the parent key.
        MTreeNode.Text = TypeRootView[AViewIndex].GetValue("ViewNO") ;
        // Packs the rule as ViewName^ViewIDExpr^FilterCondition^RuleType. Readers take index 0 as
        // the view ID and, in batch replace, index 2 as the filter.
        MTreeNode.Value = MTableView.ViewRuleArray[ AViewIndex ].ViewName + "^" + 
                          MTableView.ViewRuleArray[ AViewIndex ].ViewIDExpr + "^" +
                          MTableView.ViewRuleArray[ AViewIndex ].FilterCondition + "^" +
                          MTableView.ViewRuleArray[ AViewIndex ].RuleType ;
        // Marks the node as expandable, so expanding it raises trvCategory_TreeNodePopulate to
        // load its children.
        MTreeNode.PopulateOnDemand = true ;
    
        this.trvCategory.Nodes.Add( MTreeNode );
      }
    
      //[设置当前树结点]
      if( ALastSelectedNodeValue != "" )
      { try
        { this.trvCategory.FindNode( ALastSelectedNodeValue ).Select() ;
        }
        catch
        {; }
      }
    }
    #endregion 

    //==================================================================
    #region 树形浏览框选择事件

    //[树形浏览框选择事件]
    protected void trvCategory_SelectedNodeChanged(object sender, EventArgs e)
    {
      // Choosing a node requeries the grid using that node's view ID.
      this.RefreshListByFilter() ;
    }
    #endregion 

    //==================================================================
    #region 树形结点展开加入子节点

    //[树形结点展开加入子节点]
    protected void trvCategory_TreeNodePopulate(object sender, TreeNodeEventArgs e)
    {
      // Children are loaded once; a node that already has children is left as it is.
      if( e.Node.ChildNodes.Count > 0 )
      { return ;
      }
    
      DataIterator[] TypeTreeCollection ;
      TermView MTableView = null ;
    
      string AFilterCondition = "" ;
      try
      { MTableView = this.LormeMexApp.GetTermView( "记录列表" , "晶核客户" ) ;
        if( this.LormeMexApp.LormeMexUser.CurParameter( "记录列表"  + "_Program_晶核客户ifExsitCondition" ) == "yes" )
        { AFilterCondition = DataIterator.GetFilterString( this.hdRowCheckConditionString.Value ) ;
        }
        else
        { AFilterCondition = DataIterator.GetFilterString( this.edtFilter.Text ) ;
        }
        // The expanded node's Text, which holds its ViewNO value, is passed as the parent key for
        // the child level.
        TypeTreeCollection = MTableView.GetViewStruct( this.LormeMexApp.LormeMexUser.CurParameter( "记录列表" + "_TermName" ) , e.Node.Text , AFilterCondition ) ;
      }
      catch( Exception Er )
      { this.dbgData.DataSource = null ;
        // On failure the grid is cleared and RefreshPageData then rebuilds the whole tree from the
        // top level.
        this.dbgData.DataBind();
    
        this.AddErrorMesssage( Er.Message ) ;
        //[根据数据库控件加工显示数据]
        this.RefreshPageData();
        return ;
      }
    
    
      TreeNode MTreeNode ;
      for( global::System.Int32 AViewIndex = 0; AViewIndex < TypeTreeCollection.Length ; AViewIndex++ )
      { MTreeNode = new TreeNode() ;
        
        // As with the root level, children pair TypeTreeCollection and ViewRuleArray entries by
        // index.
        if( MTableView.ViewRuleArray[ AViewIndex ].RuleType == "模块" )
        { MTreeNode.ImageUrl = "../../../Image/category.gif" ;
        }
        else
        { MTreeNode.ImageUrl = "../../../Image/element.gif" ;
        }
    
        MTreeNode.Text = TypeTreeCollection[AViewIndex].GetValue("ViewNO") ;
        MTreeNode.Value = MTableView.ViewRuleArray[ AViewIndex ].ViewName + "^" + 
                          MTableView.ViewRuleArray[ AViewIndex ].ViewIDExpr + "^" +
                          MTableView.ViewRuleArray[ AViewIndex ].FilterCondition + "^" +
                          MTableView.ViewRuleArray[ AViewIndex ].RuleType ;
        MTreeNode.PopulateOnDemand = true ;
    
        // New children go under the node being expanded, each itself expandable on demand.
        e.Node.ChildNodes.Add( MTreeNode ) ;
      }
    }
    #endregion

    //==================================================================
    #region 树形浏览框分类选择事件

    //[树形浏览框分类选择事件]
    protected void ddlTermList_SelectedIndexChanged(object sender, EventArgs e)
    {
      // An empty term selection changes nothing.
      if( this.ddlTermList.SelectedValue == "" )
      { return ;
      }
    
      //[指标组(晶核客户)]
      this.LormeMexApp.LormeMexUser.SetParameter( "记录列表"  + "_TermName" , this.ddlTermList.SelectedValue ) ;
    
      // Switching term groups resets the tree, the row-check condition and the grid before the
      // program list is reloaded.
      this.trvCategory.Nodes.Clear() ;
      this.hdRowCheckConditionString.Value = "" ;
      this.dbgData.DataSource = null ;
      this.dbgData.DataBind() ;
    
      try
      { this.LormeMexApp.GetProgramList("记录列表" , this.LormeMexApp.LormeMexUser.UserID );
      }
      catch( Exception Er )
      { this.AddErrorMesssage( Er.Message );
        return ;
      }
      // Rebuilds the tree and grid for the newly chosen term group.
      this.RefreshPageData();
    }
    #endregion 

    //==================================================================
    #region 按钮点击过滤记录

    //[按钮点击过滤记录]
    protected void btnSearch_Click(object sender, EventArgs e)
    {
      // Saves the filter before the refreshes so that RefreshPageData on later requests restores
      // the same text.
      this.LormeMexApp.LormeMexUser.SetParameter( "记录列表" + "_晶核客户_Filter", this.edtFilter.Text ) ;
    
      // The tree is rebuilt before the grid so the restored selection supplies the view ID.
      this.RefreshListByType() ;
      this.RefreshListByFilter() ;
      //[置页位置]
      this.pagList.SelectedIndex = 0;
      // Page size comes from the hidden field, converted by InputToInteger.
      this.pagList.PageSize = this.InputToInteger( this.hidPageSize.Value ) ;
    }
    #endregion 

    //==================================================================
    #region 按行显示设定

    //[按行显示设定]
    protected void dbgData_RowDataBound(object sender, GridViewRowEventArgs e)
    {
      // For data rows, a click script is attached and the third-last column is read as the
      // approval status.
      if (e.Row.RowType == DataControlRowType.DataRow)
      { DataRowView AView = (DataRowView)e.Row.DataItem;
    
        e.Row.Attributes.Add("onclick", "grdList_onclick()");
    
        //转化审批记录的显示
        string LRecordApporve = (AView.Row.ItemArray[AView.Row.ItemArray.Length - 3]).ToString() ;
        // "批准" gets the HaveApporve style class.
        if( LRecordApporve == "批准" )
        { e.Row.Attributes[ "class" ] = "HaveApporve" ;
        }
        // "拒绝" gets the HaveRefuse style class; any other value leaves the class unset.
        if( LRecordApporve == "拒绝" )
        { e.Row.Attributes[ "class" ] = "HaveRefuse" ;
        }
      }
    
      // The footer's first cell repeats the record count label.
      if( e.Row.RowType == DataControlRowType.DataRow || e.Row.RowType == DataControlRowType.Footer)
      { if( e.Row.RowType == DataControlRowType.Footer)
        { e.Row.Cells[0].Text = this.lblRecordCount.Text ;
          return ;
        }

        // Each result row must end with the approval status, then a code column, then a display
        // column.
        DataRowView AView = (DataRowView)e.Row.DataItem;
        // The first cell shows the second-to-last column, HTML-encoded.
        e.Row.Cells[0].Text = System.Web.HttpUtility.HtmlEncode( AView.Row.ItemArray[AView.Row.ItemArray.Length - 2].ToString() ) ;
        // The second cell shows the last column plus a hidden input keyed by the code. For
        // example, a row ending "A01","Name" gives Name followed by an input with id hidA01 and
        // value Name.
        e.Row.Cells[1].Text = System.Web.HttpUtility.HtmlEncode( AView.Row.ItemArray[AView.Row.ItemArray.Length - 1].ToString() ) + "<input id=\"hid" + System.Web.HttpUtility.HtmlAttributeEncode( AView.Row.ItemArray[AView.Row.ItemArray.Length - 2].ToString() ) + "\" type=\"hidden\" value=\"" + System.Web.HttpUtility.HtmlAttributeEncode( AView.Row.ItemArray[AView.Row.ItemArray.Length-1].ToString() ) + "\" />" ;
      }
    }
    #endregion

    //==================================================================
    #region 按列设定并排序刷新

    //[按列设定并排序刷新]
    protected void dbgData_Sorting(object sender, GridViewSortEventArgs e)
    {
      //[按列设定并排序刷新]
      this.RefreshListByFilter();
    }
    #endregion

    //==================================================================
    #region 处理菜单点击

    //[处理菜单点击]
    protected void meuProcess_MenuItemClick(object sender, MenuEventArgs e)
    {
    }
    #endregion

    //==================================================================
    #region 主菜单点击

    //[主菜单点击]
    protected void menMain_MenuItemClick(object sender, MenuEventArgs e)
    {
      // Batch replace needs a selected tree node; without one the user is told to pick an
      // operation level.
      if( e.Item.Text == "成批替换" )
      { //[字段过滤条件]
        this.LormeMexApp.LormeMexUser.SetParameter( "记录列表" + "_晶核客户_Filter" , this.edtFilter.Text ) ;

        //[查询条件]
        List<string> FilterCondition = new List<string>() ;
        if( this.trvCategory.SelectedNode != null )
        { String[] LBitSplit ;
          LBitSplit = this.trvCategory.SelectedNode.Value.Split('^') ;
          FilterCondition.Add( LBitSplit[2] );
        }
        else
        {
          this.AddDisplayCommand( "Info" , "请选择一个操作级别" ) ;
          return ;
        }
    
        object[] AryKeepValue ;
        //[查询指标要求]
        TermView MTableView ;
        try
        { MTableView = this.LormeMexApp.GetTermView( "记录列表" , "晶核客户" );
          // Loads the reserved field names, which are later removed from the replaceable columns.
          AryKeepValue = MTableView.GetLevelProject( "保留字段" , "保留字段" ) ;
        }
        catch( Exception Er )
        { this.AddErrorMesssage( Er.Message ) ;
          return ;
        }

        //[加工查询信息]
        DataTable SourceData ;
        try
        { SourceData = MTableView.GetExploreAll( "记录列表" , this.trvCategory.SelectedNode.Value.Split('^')[0] , DataIterator.GetFilterString( this.hdRowCheckConditionString.Value ) ) ;
        }
        catch( Exception Er )
        { this.AddErrorMesssage( Er.Message ) ;
          return ;
        }

        // The column list is every result column minus the reserved fields.
        this.edtColumnName.comboBox1.Items.Clear() ;
        foreach( var Obj in SourceData.Columns )
        { this.edtColumnName.comboBox1.Items.Add( ((System.Data.DataColumn)Obj).ColumnName.ToString() ) ;
        }
        foreach( var Obj in AryKeepValue )
        { this.edtColumnName.comboBox1.Items.Remove( Obj ) ;
        }

        //[选取要替换的字段]
        if( this.edtColumnName.ShowDialog() != System.Windows.Forms.DialogResult.OK )
        { return ;
        }
        // An empty column choice cancels the replace.
        if( this.edtColumnName.comboBox1.Text == null || this.edtColumnName.comboBox1.Text == "" )
        { return ;
        }

        //[记录要批处理的列]
        if( this.dbgData.Columns[0].Visible == false )
        { this.AddErrorMesssage( "【注意】多表连接视图和分组视图不支持成批替换!" ) ;
          return ;
        }

        //[执行字段批处理]
        this.LormeMexApp.BatchColumn( "记录列表" +  "_Batch_ColumnName" , this.hd选择.Value , 
                                     this.edtColumnName.comboBox1.Text ,
                                     this.edtColumnExpression.textBox1.Text ) ;
  	          					
        this.RefreshListByFilter() ;	
        return ;
      }
      // This menu item returns without doing anything.
      if( e.Item.Text == "删除全部记录" )
      {
        return ;
      }
     	// Print preview builds a column list for the current view and opens EXCELPRINT.aspx in a
     	// new window.
     	if( e.Item.Text == "打印预览" )
		{
        //ViewName
        //ViewID
        //ChangeTermPrg
        //ProjectString
        //Filter
        //Child
        //ColumnName
        //ColumnTitle
        //FlagTitleDefine
        //ReportHead
        //ReportBottom
        //ColumnWidth
        //ReportTitleWidth
        //HorizontolAlign
        
        object[] AryKeepValue ;
        string AViewName , AViewID ;
        //[查询指标要求]
        TermView MTableView ;
        try
        { MTableView = this.LormeMexApp.GetTermView( "记录列表" , "晶核客户" );
          AryKeepValue = MTableView.GetLevelProject( "保留字段" , "保留字段" ) ;
        }
        catch( Exception Er )
        { this.AddErrorMesssage( Er.Message ) ;
          return ;
        }

        //[加工查询信息]
        DataTable SourceData ;
        try
        { SourceData = MTableView.GetExploreAll( "记录列表" , this.trvCategory.SelectedNode.Value.Split('^')[0] , DataIterator.GetFilterString( this.hdRowCheckConditionString.Value ) ) ;
          // The result table name is read as ID\Name. For example, "V1\记录列表" gives AViewID "V1"
          // and AViewName "记录列表". A name with no backslash throws, and the catch below reports it.
          string[] Bit_ViewPath = SourceData.TableName.Split( '\\' ) ;
          AViewName = Bit_ViewPath[1] ;
          AViewID = Bit_ViewPath[0] ;
        }
        catch( Exception Er )
        { this.AddErrorMesssage( Er.Message ) ;
          return ;
        }

        // These arrays are first sized to the grid columns and then resized once the view columns
        // are known.
        string[] AryColumnName = new string[this.dbgData.Columns.Count] ;
        string[] AryColumnTitle = new string[this.dbgData.Columns.Count] ;
        string[] AryColumnWidth = new string[this.dbgData.Columns.Count] ;
        string[] AryHorizontolAlign = new string[this.dbgData.Columns.Count] ;

        //[按视图字段显示]
        TermView ATermView ;
        try
        { ATermView = this.LormeMexApp.GetTermView( "记录列表" , "晶核客户" ) ;
        }
        catch( Exception Er )
        { this.AddErrorMesssage( Er.Message ) ;
          return ;
        } 

        ArrayList AViewColumn ;
        try
        { //[分组视图列显示信息]
          // Grouped and multi-table views take columns by the result view name; a single-table
          // view uses the last entry of ViewIDArray.
          if( ViewDataset.GetColumn_GroupView( ATermView.TermDataset , AViewName )==true )
          { AViewColumn = ViewDataset.GetViewColumn( ATermView.TermDataset , AViewName ) ;
          }
          //[联合多表视图列显示信息]
          else if( ViewDataset.GetColumn_MultiView( ATermView.TermDataset , AViewName )==true )
          { AViewColumn = ViewDataset.GetViewColumn( ATermView.TermDataset , AViewName ) ;
          }
          //[单表视图列显示信息]
          else
          { AViewColumn = ViewDataset.GetViewColumn( ATermView.TermDataset , ATermView.ViewIDArray[ATermView.ViewIDArray.Count-1].ViewName ) ;
          }
        }
        catch( Exception Er )
        { this.AddErrorMesssage( Er.Message ) ;
          return ;
        } 

        //[查找父节点]
        int AParentKeyIndex = -1 ;
        // For other views, KeyArray is walked from the end and stops at the first key with no
        // father. A "ViewNO" key stops the search, and a "类型NO" key whose father is ViewNO puts a
        // ViewNO column first.
        if( AViewName != "记录列表" )
        { for( int AKeyIndex=ATermView.KeyArray.Count-1; AKeyIndex>=0; AKeyIndex-- )
          { if( ATermView.KeyArray[AKeyIndex].FatherName == null )
            { break ;
            }
            if( ATermView.KeyArray[AKeyIndex].KeyName == "ViewNO" )
            { AParentKeyIndex = 1 ;
              break ;
            }
            if( ATermView.KeyArray[AKeyIndex].KeyName == "类型NO" &&
                ATermView.KeyArray[AKeyIndex].FatherName.ToString() == "ViewNO" )
            { AParentKeyIndex = 1 ;
              AViewColumn.Insert(0,new string[3]{ "ViewNO" , "ViewNO" , "left" }) ;
            }
          }
        }

        //[需要指定显示的列]
        AryColumnName = new string[AViewColumn.Count] ;
        AryColumnTitle = new string[AViewColumn.Count] ;
        AryColumnWidth = new string[AViewColumn.Count] ;
        AryHorizontolAlign = new string[AViewColumn.Count] ;

        int AColumnCount = 0 ;
        // Each entry is a string array of name and title, with an optional alignment that defaults
        // to "left"; every width is "0".
        foreach( var AryValue in AViewColumn )
        { AryColumnName[AColumnCount] = ((string[])AryValue)[0] ;
          AryColumnTitle[AColumnCount] = ((string[])AryValue)[1] ;
          AryColumnWidth[AColumnCount] = "0" ;
          if( ((string[])AryValue).Length > 2 )
          { AryHorizontolAlign[AColumnCount] = ((string[])AryValue)[2] ;
          }
          else
          { AryHorizontolAlign[AColumnCount] = "left" ;
          }
          AColumnCount++ ;
        }

        string Script ;

        // Names, titles and the filter are joined with ';' and URL-escaped, so {"A","B"} becomes
        // A%3BB; widths and alignments are joined without escaping.
        Script = "<script language=\"javascript\">window.open(\"EXCELPRINT.aspx?ViewName=" +
	          Uri.EscapeDataString( "记录列表" ) +
	          "&ViewID=null&ChangeTermPrg=May_ChangeTermPrg_晶核客户&ProjectString=FilterCondition&Filter=" +
	          Uri.EscapeDataString( this.edtFilter.Text ) +
	          "&Child=0&ColumnName=" +
	          Uri.EscapeDataString( String.Join( ";" , AryColumnName ) ) +
	          "&ColumnTitle=" +
	          Uri.EscapeDataString( String.Join( ";" , AryColumnTitle ) ) +
	          "&FlagTitleDefine=0&ReportHead=&ReportBottom=&ColumnWidth=" + String.Join( ";" , AryColumnWidth ) + "&ReportTitleWidth=0&HorizontolAlign=" + String.Join( ";" , AryHorizontolAlign ) + "\");\r\n</script>" ;
    
        // Emits the script so the browser opens the preview window.
        this.AddExplorScript( Script ) ;

      	return ;
		}
		if( e.Item.Text == "打印格式设计" )
		{ //[字段过滤条件]
        // Print design saves the filter and needs a selected node for its view ID.
        this.LormeMexApp.LormeMexUser.SetParameter( "记录列表" + "_晶核客户_Filter" , this.edtFilter.Text ) ;
        if( this.trvCategory.SelectedNode == null )
        { this.AddDisplayCommand( "Info" , "请选择一个操作级别" ) ;
          return ;
        }
    	  				  				
        // Passes the view ID, user, current time, request host, application root path and query
        // string to the report designer.
        this.LormeMexApp.GetReportDesign( "记录列表" , this.trvCategory.SelectedNode.Value.Split('^')[0] , this.LormeMexApp.LormeMexUser.UserID , this.DataTimeNow ,
                                         this.Request.Url.Host.ToString()  ,
                                         this.Server.MapPath( "~" ), this.Request.QueryString ) ;
      	return ;
		}
        // Each export item saves the filter first and then calls ExportData with its format key.
        if( e.Item.Text == "导出Excel文件" )
        { //[字段过滤条件]
          this.LormeMexApp.LormeMexUser.SetParameter( "记录列表" + "_晶核客户_Filter" , this.edtFilter.Text ) ;
    
          //[导出数据]
          this.ExportData( "Excel" ) ;
          return ;
        }
        // Same pattern for CSV with a header row.
        if( e.Item.Text == "导出CSV文件" )
        { //[字段过滤条件]
          this.LormeMexApp.LormeMexUser.SetParameter( "记录列表" + "_晶核客户_Filter" , this.edtFilter.Text ) ;
    
          //[导出数据]
          this.ExportData( "CSV" ) ;
          return ;
        }
  
        // Same pattern for CSV without a header row.
        if( e.Item.Text == "导出CSV文件(无标题)" )
        { //[字段过滤条件]
          this.LormeMexApp.LormeMexUser.SetParameter( "记录列表" + "_晶核客户_Filter" , this.edtFilter.Text ) ;
    
          //[导出数据]
          this.ExportData( "NO_TITLE_CSV" ) ;
          return ;
        }
  
        // Same pattern for MDB.
        if( e.Item.Text == "导出MDB文件" )
        { //[字段过滤条件]
          this.LormeMexApp.LormeMexUser.SetParameter( "记录列表" + "_晶核客户_Filter" , this.edtFilter.Text ) ;
    
          //[导出数据]
          this.ExportData( "MDB" ) ;
          return ;
        }    
    }
    #endregion 

    //==================================================================
    #region 跳转选择界面

    //[跳转选择界面]
    protected void btnList_Click(object sender, EventArgs e)
    {
      // Passing false means the redirect does not end the response at once, so the rest of the
      // page lifecycle still runs.
      this.Response.Redirect( "BatchColumn.aspx" , false ) ;
    }
    #endregion 
  
  //==================================================================
    #region 上下页按钮响应
	
	//[上下页按钮响应]
	protected void btnPageSize_Click(object sender, EventArgs e)
	{ //[按列设定并排序刷新]
	  // Rebinding picks up the page settings for the current request.
	  this.RefreshListByFilter();
	}
	
	protected void PageIndexChangeEvent(object sender, EventArgs e)
    {
	  // The clicked link's CommandName selects Up, Down or Jump; any other command only rebinds.
	  LinkButton btn = sender as LinkButton;
	  switch( btn.CommandName )
	  { 
		 case "Up":
			  // Up steps back one page but never below index 0.
			  if (this.pagList.SelectedIndex <= 0) 
			  { this.pagList.SelectedIndex = 0; 	
			  }
			  else 
			  { this.pagList.SelectedIndex -- ; 	
			  }
			  break;
			  
          case "Down": 
            // Down steps forward but stops at the last page; for example, with 3 pages, index 2
            // stays 2.
            if (this.pagList.SelectedIndex >= this.pagList.PageCount - 1) 
			{ this.pagList.SelectedIndex = this.pagList.PageCount - 1;
			}
            else 
			{ this.pagList.SelectedIndex++;
			}
            break;
		  
		  case "Jump":
            int lJumpPageIndex;
            // Non-numeric input leaves the page unchanged; numeric input is one-based, so "3"
            // selects index 2.
            if (!int.TryParse(this.edtPageIndex.Text, out lJumpPageIndex)) 
			{ break;
			}
            else 
			{ this.pagList.SelectedIndex = lJumpPageIndex - 1 ;
			}
            break;
		  
		  default: 
			 break;
	  }
	  // Every page command ends by requerying and rebinding the grid.
	  this.RefreshListByFilter();
	}
	#endregion
  }
