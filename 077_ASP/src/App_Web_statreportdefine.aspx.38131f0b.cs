    /*
     * Drives a dialog page that edits a statistical report's layout: the header structure, the
     * include header, the header sizes and the per-column settings. The definition being edited
     * lives in FDefineData; Page_Load reads it from the session "StatReportDefine.Data" XML at the
     * start of every request and OnUnload writes it back, so every handler in between edits the
     * same object. On the first request the definition passed in "StatReportDefine.Params" is
     * moved into "StatReportDefine.Data" and used to fill the form. btnBuildTree_Click parses the
     * structure text into title nodes with one column per leaf and shows them in trvStruct, and
     * StartEditNode and PostEditNode move the selected node's values between the definition and
     * the fields. UpdateData gathers the rest of the form; btnBuildReport previews the result and
     * btnOk puts it back into "StatReportDefine.Params".
     */
    using System;
    using System.Collections.Generic;
    using System.Resources;
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using P.StatReport;
    using P.StatReport.Data;
    using P.StatReport.Web;
    using HorizontalAlign = P.StatReport.Data.HorizontalAlign;
        #line 15 "E:\AlletorTest\WebBase\www\Common\statreportdefine.aspx"
    using LormeMex.WebBase;
    using P;

    #line default
    #line hidden

    /// <summary>
    /// LormeMexWeb_www_Common_StatReportDefine_aspx 的摘要说明
    /// </summary>
    public class LormeMexWeb_www_Common_StatReportDefine : LormeMexPageBase, System.Web.SessionState.IRequiresSessionState {
        
        #line 1 "E:\AlletorTest\WebBase\www\Common\statreportdefine.aspx"
        
        #line default
        #line hidden
        
        #line 68 "E:\AlletorTest\WebBase\www\Common\statreportdefine.aspx"
        protected System.Web.UI.WebControls.TextBox edt固定列;
        
        #line default
        #line hidden
        
        #line 69 "E:\AlletorTest\WebBase\www\Common\statreportdefine.aspx"
        protected System.Web.UI.WebControls.TextBox edt表头高度;
        
        #line default
        #line hidden
        
        #line 70 "E:\AlletorTest\WebBase\www\Common\statreportdefine.aspx"
        protected System.Web.UI.WebControls.TextBox edt包含头高度;
        
        #line default
        #line hidden
        
        #line 71 "E:\AlletorTest\WebBase\www\Common\statreportdefine.aspx"
        protected System.Web.UI.WebControls.TextBox edt行高;
        
        #line default
        #line hidden
        
        #line 72 "E:\AlletorTest\WebBase\www\Common\statreportdefine.aspx"
        /// <summary>
        /// Read only by btnBuildTree_Click, as the width given to every new column.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox edt缺省列宽;
        
        #line default
        #line hidden
        
        #line 91 "E:\AlletorTest\WebBase\www\Common\statreportdefine.aspx"
        protected System.Web.UI.WebControls.LinkButton btnBuildTree;
        
        #line default
        #line hidden
        
        #line 94 "E:\AlletorTest\WebBase\www\Common\statreportdefine.aspx"
        /// <summary>
        /// Holds the header structure as plain text, one node per line, where each leading space
        /// adds one level of depth; btnBuildTree_Click parses it and GetNodeText writes it.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlTextArea edtStruct;
        
        #line default
        #line hidden
        
        #line 104 "E:\AlletorTest\WebBase\www\Common\statreportdefine.aspx"
        /// <summary>
        /// Holds the include header as indented lines of title node names such as T0, which
        /// UpdateData resolves with FindNodeByName.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox edtInclude;
        
        #line default
        #line hidden
        
        #line 107 "E:\AlletorTest\WebBase\www\Common\statreportdefine.aspx"
        /// <summary>
        /// Mirrors DefineData.TitleTitleNodes; each tree node's Value is the title node's Name, so
        /// its ValuePath locates the node being edited.
        /// </summary>
        protected System.Web.UI.WebControls.TreeView trvStruct;
        
        #line default
        #line hidden
        
        #line 111 "E:\AlletorTest\WebBase\www\Common\statreportdefine.aspx"
        protected System.Web.UI.WebControls.TextBox edt名称;
        
        #line default
        #line hidden
        
        #line 115 "E:\AlletorTest\WebBase\www\Common\statreportdefine.aspx"
        protected System.Web.UI.WebControls.DropDownList ddl对齐;
        
        #line default
        #line hidden
        
        #line 116 "E:\AlletorTest\WebBase\www\Common\statreportdefine.aspx"
        protected System.Web.UI.WebControls.TextBox edt宽度;
        
        #line default
        #line hidden
        
        #line 118 "E:\AlletorTest\WebBase\www\Common\statreportdefine.aspx"
        protected System.Web.UI.WebControls.TextBox edt字段;
        
        #line default
        #line hidden
        
        #line 120 "E:\AlletorTest\WebBase\www\Common\statreportdefine.aspx"
        protected System.Web.UI.WebControls.TextBox edt格式;
        
        #line default
        #line hidden
        
        #line 122 "E:\AlletorTest\WebBase\www\Common\statreportdefine.aspx"
        protected System.Web.UI.WebControls.CheckBox chk可点击;
        
        #line default
        #line hidden
        
        #line 126 "E:\AlletorTest\WebBase\www\Common\statreportdefine.aspx"
        protected System.Web.UI.WebControls.LinkButton btnBuildReport;
        
        #line default
        #line hidden
        
        #line 129 "E:\AlletorTest\WebBase\www\Common\statreportdefine.aspx"
        /// <summary>
        /// Preview control; it receives DefineDataForShow, and LoadDefineData takes the starting
        /// definition from it when the session holds none.
        /// </summary>
        protected P.StatReport.Web.Report repReport;
        
        #line default
        #line hidden
        
        #line 131 "E:\AlletorTest\WebBase\www\Common\statreportdefine.aspx"
        protected System.Web.UI.WebControls.LinkButton btnOk;
        
        #line default
        #line hidden
        
        #line 132 "E:\AlletorTest\WebBase\www\Common\statreportdefine.aspx"
        protected System.Web.UI.WebControls.LinkButton btnCancel;
        
        #line default
        #line hidden
        
        #line 62 "E:\AlletorTest\WebBase\www\Common\statreportdefine.aspx"
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        
        #line default
        #line hidden
        
        /// <summary>
        /// The definition edited in this request; set by LoadDefineData and written to the session
        /// by SaveDefineData.
        /// </summary>
        private P.StatReport.Data.ReportSerializerInterface FDefineData;
        
        /// <summary>
        /// False for each new request and set only when UpdateData reaches its end, so btnOk_Click
        /// can tell whether the whole form parsed without an error.
        /// </summary>
        private bool FDataUpdated;
        
        /// <summary>
        ///Profile 属性。
        ///</summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                // Casts the request's profile to the default profile type.
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        ///ApplicationInstance 属性。
        ///</summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        #line 143 "E:\AlletorTest\WebBase\www\Common\statreportdefine.aspx"
        /// <summary>
        /// The first LoadDefineData call restores the definition saved at the end of the previous
        /// request. On a first request the Params entry is then moved into Data and loaded again,
        /// which replaces anything left in Data, and Params is cleared so it is taken only once.
        /// When the definition has no title nodes and the session holds DefaultColumns, that
        /// ';'-separated list becomes the structure text, so "A;B" gives two top-level lines.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e) {
            //如果不是第一次调用的话，就从Session中加载数据
            LoadDefineData();
            //如果是第一次被调用
            if (!IsPostBack) {
                // A new dialog starts with no node under edit, so the first PostEditNode call has
                // nothing to write back.
                EditNodeName = null;
                EditNodePath = null;
                //取出临时存储的Data
                Session["StatReportDefine.Data"] = Session["StatReportDefine.Params"];
                LoadDefineData();
                Session["StatReportDefine.Params"] = null;
                //生成用于显示的Define
                this.DefineDataForShow = this.DefineData;
                //设置各个值
                edt固定列.Text = DefineData.FixColumn.ToString();
                edt表头高度.Text = DefineData.TitleHeight.ToString();
                edt包含头高度.Text = DefineData.TitleIncludeHeight.ToString();
                edt行高.Text = DefineData.TitleRowHeight.ToString();                
                //设置包含头
                edtStruct.Value = GetNodeText(DefineData.TitleTitleNodes, 0);
                //如果edtStruct是空,就生成一个默认的edtStruct
                if ((edtStruct.Value == string.Empty) && (Session["StatReportDefine.DefaultColumns"].SafeToString() != string.Empty)) {
                    //设置默认内容
                    edtStruct.Value = Session["StatReportDefine.DefaultColumns"].ToString().Replace(";", "\r\n");
                }
                //设置抬头
                edtInclude.Text = this.GetIncludeNodeText(DefineData.TitleIncludeNodes, 0);
                //生成树形控件
                BuildTree();
            }
            //设置需要显示的StatReport
            repReport.SetSerializerInterface(DefineDataForShow);
        }
        #line default
        #line hidden
        
        /// <summary>
        /// Runs after every event handler of the request, so whatever any handler changed in
        /// FDefineData reaches the next postback.
        /// </summary>
        protected override void OnUnload(System.EventArgs e) {
            base.OnUnload(e);
            SaveDefineData();
        }
        
        #line 221 "E:\AlletorTest\WebBase\www\Common\statreportdefine.aspx"
        private ReportSerializerInterface DefineData {
            get { return FDefineData; }
        }
        
        #line default
        #line hidden
        
        #line 223 "E:\AlletorTest\WebBase\www\Common\statreportdefine.aspx"
        /// <summary>
        /// Name of the title node whose values are in the edit fields; kept in the session because
        /// the page object does not survive between postbacks.
        /// </summary>
        private string EditNodeName {
            get { return Session["StatReportDefine.EditNodeName"].SafeToString(); }
            set { Session["StatReportDefine.EditNodeName"] = value; }
        }
        
        #line default
        #line hidden
        
        #line 224 "E:\AlletorTest\WebBase\www\Common\statreportdefine.aspx"
        /// <summary>
        /// ValuePath of the node under edit in trvStruct, used by PostEditNode to find and relabel
        /// the tree node.
        /// </summary>
        private string EditNodePath {
            get { return Session["StatReportDefine.EditNodePath"].SafeToString(); }
            set { Session["StatReportDefine.EditNodePath"] = value; }
        }
        
        #line default
        #line hidden
        
        #line 225 "E:\AlletorTest\WebBase\www\Common\statreportdefine.aspx"
        /// <summary>
        /// The definition shown by repReport, stored as separate XML so the preview changes only
        /// when Page_Load or UpdateData set it; each read parses that XML again.
        /// </summary>
        private ReportSerializerInterface DefineDataForShow {
            get { return ReportSerializerInterface.FromXML(Session["StatReportDefine.DefineDataForShow"].SafeToString()); }
            set { Session["StatReportDefine.DefineDataForShow"] = value.ToXML(); }
        }
        
        #line default
        #line hidden
        
        #line 227 "E:\AlletorTest\WebBase\www\Common\statreportdefine.aspx"
        /// <summary>
        /// Uses the session XML when there is any, otherwise asks repReport for its current
        /// definition.
        /// </summary>
        private void LoadDefineData() {
            if (Session["StatReportDefine.Data"].SafeToString() != string.Empty) {
                FDefineData = ReportSerializerInterface.FromXML(Session["StatReportDefine.Data"].SafeToString());
            } else {
                FDefineData = repReport.GetSerializerInterface();
            }
        }
        
        #line default
        #line hidden
        
        #line 236 "E:\AlletorTest\WebBase\www\Common\statreportdefine.aspx"
        /// <summary>
        /// Stores the current definition as XML under "StatReportDefine.Data", the key
        /// LoadDefineData reads on the next request.
        /// </summary>
        private void SaveDefineData() {
            Session["StatReportDefine.Data"] = DefineData.ToXML();
        }
        
        #line default
        #line hidden
        
        #line 238 "E:\AlletorTest\WebBase\www\Common\statreportdefine.aspx"
        /// <summary>
        /// Turns title nodes back into the text btnBuildTree_Click parses: each node's Text on its
        /// own line, indented one space per level, with children right after their parent. For A
        /// with children B and C it returns "A\r\n B\r\n C".
        /// </summary>
        private string GetNodeText(NodeCollection AColl, int iLevel) {
            string result = string.Empty;
            foreach (Node subNode in AColl) {
                if (result != string.Empty) {
                    result += "\r\n";
                }
                //增加空格
                for (int i = 0; i < iLevel; i++) {
                    result += " ";
                }
                result +=subNode.Text;
                //如果存在了子节点的话
                if (subNode.HasChild) {
                    result = result + "\r\n" + GetNodeText(subNode.Nodes, iLevel+1);
                }
            }
            return result;
        }
        
        #line default
        #line hidden
        
        #line 258 "E:\AlletorTest\WebBase\www\Common\statreportdefine.aspx"
        /// <summary>
        /// Same layout as GetNodeText but writes each node's Name, because UpdateData looks include
        /// lines up by name.
        /// </summary>
        private string GetIncludeNodeText(NodeCollection AColl, int iLevel) {
            string result = string.Empty;
            foreach (Node subNode in AColl) {
                if (result != string.Empty) {
                    result += "\r\n";
                }
                //增加空格
                for (int i = 0; i < iLevel; i++) {
                    result += " ";
                }
                result += subNode.Name;
                //如果存在了子节点的话
                if (subNode.HasChild) {
                    result = result + "\r\n" + GetIncludeNodeText(subNode.Nodes, iLevel+1);
                }
            }
            return result;
        }
        #line default
        #line hidden
        
        /// <summary>
        /// 生成树形控件
        /// </summary>
        #line 277 "E:\AlletorTest\WebBase\www\Common\statreportdefine.aspx"
        private void BuildTree() {
            // Rebuilds trvStruct from the title nodes, selects the first root and calls the
            // selection handler directly, so the edit fields follow the selection made here.
            trvStruct.Nodes.Clear();
            BuildTreeControl(DefineData.TitleTitleNodes, trvStruct.Nodes);
            if (trvStruct.Nodes.Count > 0) {
                trvStruct.Nodes[0].Select();
            }
            trvStruct_SelectedNodeChanged(null, null);
            trvStruct.ExpandAll();
        }
        
        #line default
        #line hidden
        
        /// <summary>
        /// 生成树形控件
        /// </summary>
        #line 293 "E:\AlletorTest\WebBase\www\Common\statreportdefine.aspx"
        private void BuildTreeControl(NodeCollection nodeCollection, TreeNodeCollection treeNodeCollection) {
            // Each tree node shows the HTML-encoded Text followed by the Name in grey and uses the
            // Name as its Value; PostEditNode builds the same label when the text changes.
            TreeNode aTreeNode;
            foreach (Node subNode in nodeCollection) {
                aTreeNode = new TreeNode(HttpUtility.HtmlEncode(subNode.Text) + "<span style=\"color:#E0E0E0;\">&nbsp;&nbsp;" + HttpUtility.HtmlEncode(subNode.Name) + "</span>", subNode.Name);
                treeNodeCollection.Add(aTreeNode);
                //如果存在了子节点的话
                if (subNode.HasChild) {
                    BuildTreeControl(subNode.Nodes, aTreeNode.ChildNodes);
                }
            }
        }
        #line default
        #line hidden
        
        /// <summary>
        /// 重新生成树形控件
        /// </summary>
        #line 311 "E:\AlletorTest\WebBase\www\Common\statreportdefine.aspx"
        protected void btnBuildTree_Click(object sender, System.EventArgs e) {
            //根据前面的结构定义生成所有的包含头
            string[] strLines;
            // Parses edtStruct into new title nodes and columns. Nodes are named "T" plus the line
            // index, so a blank line still takes a name and becomes a node with empty text.
            // Example: "A", " B", " C", "D" gives T0 (A) holding T1 and T2, then the root T3; the
            // leaves T1, T2 and T3 get columns 0, 1 and 2.
            string strLine;
            string strNewLine;
            int iLastLevel;
            int iLevel;
            NodeCollection[] subNodes;
            List<Node> LeaveNodes;
            int i, k;
            Node aNode;
            Node newNode;
            //按换行符分割
            strLines = edtStruct.Value.Replace("\r\n","\n").Split('\n');
            float fDefaultWidth;
            // The default width is checked before anything is cleared, so a bad value leaves the
            // definition untouched.
            if (!float.TryParse(edt缺省列宽.Text, out fDefaultWidth)) {
                ShowErrorMessage("缺省列宽定义错误");
                return;
            }
            //清除所有以前的包含头，并建立节点集合
            DefineData.TitleTitleNodes.Clear();
            // Old columns go with the old nodes; column settings are built again from defaults,
            // not matched to the new leaves.
            DefineData.TitleColumns.Clear();
            iLastLevel = 0;
            // subNodes[d] is the collection that nodes at depth d are added to; depth 0 is the
            // root collection.
            subNodes = new NodeCollection[100];
            subNodes[0] = this.DefineData.TitleTitleNodes;
            aNode = null;
            LeaveNodes = new List<Node>();
            //生成所有的结构
            for (i = 0; i < strLines.Length; i ++) {
                strLine = strLines[i];
                strNewLine = strLine.TrimStart(' ');
                // Depth is the count of leading spaces only, so "  X" is depth 2 and any other
                // whitespace stays part of the text.
                iLevel = strLine.Length - strNewLine.Length;
                //确定格式是否正确
                if ((i == 0) && (iLevel == 1)) {
                    ShowErrorMessage("第1行不能缩进");
                    // The title nodes and columns were already cleared; reloading from the session
                    // brings back the definition saved at the end of the previous request.
                    LoadDefineData();
                    return;
                }
                // With the first-line check this keeps the first line at depth 0 and each later
                // line at most one level deeper than the one before, so aNode is set whenever a
                // line becomes its child. A line may go back any number of levels; a depth-2 line
                // right after a depth-0 line is refused.
                if (iLevel > iLastLevel + 1) {
                    ShowErrorMessage("第" + (i + 1).ToString() + "行定义错误,只能步进一层");
                    LoadDefineData();
                    return;
                }
                //生成节点
                newNode = new Node();
                // Every line is recorded in text order, so the column loop below numbers leaves in
                // the order they appear.
                LeaveNodes.Add(newNode);
                newNode.Name = "T" + i.ToString();
                newNode.Text = strNewLine;
                if (iLevel > iLastLevel) {
                    // One level deeper makes the previous node the parent; going back up reuses
                    // the collection last stored for that depth, so the new node joins its earlier
                    // siblings.
                    subNodes[iLevel] = aNode.Nodes;
                }
                subNodes[iLevel].Add(newNode);
                aNode = newNode;
                iLastLevel = iLevel;
            }
            // The current selection is dropped before the tree is replaced, so PostEditNode does
            // not write the old fields into a node that no longer exists; a text refused above
            // keeps it.
            EditNodeName = null;
            EditNodePath = null;
            //确定列集合
            k = 0;
            // Only nodes left without children get a column, numbered 0, 1, 2 in text order;
            // GetColumnByNode maps a leaf back to its column by counting leaves.
            foreach(Node node in LeaveNodes) {
                if (node.IsLeaf) {
                    Column DefaultColumn = new Column();
                    DefaultColumn.Align = HorizontalAlign.NotSet;
                    DefaultColumn.AllowClick = false;
                    DefaultColumn.ColumnIndex = k ++;
                    // Every new column takes the default width, checked before the old nodes
                    // were cleared.
                    DefaultColumn.Width = fDefaultWidth;
                    DefineData.TitleColumns.Add(DefaultColumn);
                }
            }
            //重建树形控件
            BuildTree();
        }
        #line default
        #line hidden
        
        /// <summary>
        /// 当包含头节点建立以后，树个控件进行重新定位的时候后，进行节点的编辑
        /// </summary>
        #line 385 "E:\AlletorTest\WebBase\www\Common\statreportdefine.aspx"
        protected void trvStruct_SelectedNodeChanged(object sender, System.EventArgs e) {
            // Runs when the user picks a node and when BuildTree calls it. The fields still hold
            // the previously edited node's values, so PostEditNode must run before EditNodeName is
            // replaced.
            if (trvStruct.SelectedNode != null) {
                //提交原来节点的值
                PostEditNode();
                //设置原来节点的值
                ddl对齐.Enabled = trvStruct.SelectedNode.ChildNodes.Count == 0;
                // Width, field, format, alignment and click settings belong to columns, so they
                // are enabled only for nodes without children.
                edt宽度.Enabled = trvStruct.SelectedNode.ChildNodes.Count == 0;
                edt字段.Enabled = trvStruct.SelectedNode.ChildNodes.Count == 0;
                edt格式.Enabled = trvStruct.SelectedNode.ChildNodes.Count == 0;
                chk可点击.Enabled = trvStruct.SelectedNode.ChildNodes.Count == 0;
                EditNodeName = trvStruct.SelectedNode.Value;
                EditNodePath = trvStruct.SelectedNode.ValuePath;
                StartEditNode();
            }
        }
        
        #line default
        #line hidden
        
        /// <summary>
        /// 装入选中节点的值
        /// </summary>
        #line 406 "E:\AlletorTest\WebBase\www\Common\statreportdefine.aspx"
        private void StartEditNode() {
            // Fills the edit fields from the title node named EditNodeName; column settings load
            // only for leaves, so for a parent node the disabled fields keep whatever they held.
            Node aNode;
            Column aColumn;
            aNode = DefineData.TitleTitleNodes.FindNodeByName(EditNodeName);
            edt名称.Text = aNode.Text;
            if (aNode.IsLeaf) {
                aColumn = GetColumnByNode(aNode);
                edt宽度.Text = aColumn.Width.ToString();
                edt字段.Text = aColumn.FieldName;
                edt格式.Text = aColumn.DisplayFormat;
                chk可点击.Checked = aColumn.AllowClick;
                // Maps the column's alignment to the dropdown item that PostEditNode maps back;
                // any other alignment leaves the selection as it was.
                switch (aColumn.Align) {
                    case HorizontalAlign.NotSet: ddl对齐.SelectedValue = "未设置"; break;
                    case HorizontalAlign.Center: ddl对齐.SelectedValue = "居中"; break;
                    case HorizontalAlign.Left: ddl对齐.SelectedValue = "左对齐"; break;
                    case HorizontalAlign.Right: ddl对齐.SelectedValue = "右对齐"; break;
                }
            }
        }
        #line default
        #line hidden
        
        /// <summary>
        /// 将现在节点的现值提交到原来节点中
        /// </summary>
        #line 430 "E:\AlletorTest\WebBase\www\Common\statreportdefine.aspx"
        private void PostEditNode() {
            // Writes the edit fields into the node named EditNodeName and its column, then
            // relabels its tree node. It does nothing when no node is under edit or that name is
            // no longer among the title nodes.
            if (EditNodeName != string.Empty) {
                Node aNode;
                Column aColumn;
                TreeNode treeNode;
                aNode = DefineData.TitleTitleNodes.FindNodeByName(EditNodeName);
                if (aNode == null) {
                    return;
                }
                aNode.Text = edt名称.Text;
                if (aNode.IsLeaf) {
                    aColumn = GetColumnByNode(aNode);
                    // A dropdown value outside the four handled ones leaves Align unchanged.
                    switch (ddl对齐.SelectedValue) {
                        case "未设置": aColumn.Align = HorizontalAlign.NotSet; break;
                        case "居中": aColumn.Align = HorizontalAlign.Center; break;
                        case "左对齐": aColumn.Align = HorizontalAlign.Left; break;
                        case "右对齐": aColumn.Align = HorizontalAlign.Right; break;
                    }
                    aColumn.AllowClick = chk可点击.Checked;
                    aColumn.DisplayFormat = edt格式.Text;
                    aColumn.FieldName = edt字段.Text;
                    aColumn.Width = float.Parse(edt宽度.Text);
                }
                // Uses the same label format as BuildTreeControl, so a renamed node shows at once
                // without rebuilding the tree.
                treeNode = trvStruct.FindNode(EditNodePath);
                treeNode.Text = HttpUtility.HtmlEncode(aNode.Text) + "<span style=\"color:#E0E0E0;\">&nbsp;&nbsp;" + HttpUtility.HtmlEncode(aNode.Name) + "</span>";
            }
        }
        
        #line default
        #line hidden
        
        /// <summary>
        /// 根据一个节点定位到对应的列
        /// </summary>
        #line 466 "E:\AlletorTest\WebBase\www\Common\statreportdefine.aspx"
        public Column GetColumnByNode(Node ANode) {
            // Finds a leaf's column by counting the leaves met before it in GetAllChildNodes order
            // and using that count as an index into TitleColumns. It throws when ANode is not
            // among the leaves and returns null when there are fewer columns than leaves. Example:
            // with leaves T1, T2, T3, the node T3 maps to TitleColumns[2].
            int k;
            bool bFound;
            //找到ANode所在的列位置(通过搜索所有的Leave)
            k = 0;
            bFound = false;
            foreach (Node node in DefineData.TitleTitleNodes.GetAllChildNodes()) {
                if (node.IsLeaf) {
                    if (node == ANode){
                        bFound = true;
                        break;
                    } else {
                        k ++;
                    }
                }
            }
            if (!bFound) {
                throw new Exception("ANode not is leaf)");
            }
            //返回对用的Column
            if (k < DefineData.TitleColumns.Count) {
                return DefineData.TitleColumns[k];
            } else {
                return null;
            }
        }
        #line default
        #line hidden
        
        /// <summary>
        /// 从表单中更新所有数据
        /// </summary>
        #line 497 "E:\AlletorTest\WebBase\www\Common\statreportdefine.aspx"
        private void UpdateData() {
            //把现在编辑的节点文件写到后台
            PostEditNode();
            //清空现在包含头的所有节点
            DefineData.TitleIncludeNodes.Clear();
            //如果包含头不为空的话，就生成包含头
            if (edtInclude.Text != string.Empty) {
                //根据前面的结构定义生成所有的包含头
                string[] strLines;
                // Rebuilds TitleIncludeNodes from edtInclude after PostEditNode has saved the node
                // under edit. Each line must be the Name of a title node, indented by the same
                // rules as the structure text, and adds a clone of that node whose child list is
                // cleared, so the include tree has only the nesting written here. Example: "T0"
                // then " T1" gives a clone of T0 holding a clone of T1. Any error shows a message
                // and returns before FDataUpdated is set.
                string strLine;
                string strNewLine;
                int iLastLevel;
                int iLevel;
                NodeCollection[] subNodes;
                int i;
                Node aNode;
                Node newNode;
                //按换行符分割
                strLines = edtInclude.Text.Replace("\r\n","\n").Split('\n');
                //清除所有以前的包含头，并建立节点集合
                iLastLevel = 0;
                subNodes = new NodeCollection[100];
                subNodes[0] = DefineData.TitleIncludeNodes;
                aNode = null;
                //生成所有的结构
                for (i = 0; i < strLines.Length; i ++) {
                    strLine = strLines[i];
                    strNewLine = strLine.TrimStart(' ');
                    iLevel = strLine.Length - strNewLine.Length;
                    //确定格式是否正确
                    if ((i == 0) && (iLevel == 1)) {
                        ShowErrorMessage("第1行不能缩进");
                        return;
                    }
                    // Like the title parser, the include text may drop by any amount but rise by
                    // only one level per line.
                    if (iLevel > iLastLevel + 1) {
                        ShowErrorMessage("第" + (i + 1).ToString() + "行定义错误,只能步进一层");
                        return;
                    }
                    //生成节点
                    newNode = this.DefineData.TitleTitleNodes.FindNodeByName(strNewLine);
                    // The lookup is by Name among the title nodes, so include lines must use names
                    // such as T0 rather than the display text.
                    if (newNode == null) {
                        ShowErrorMessage("包含头中节点名称: " + strNewLine + "错误");
                        return;
                    }
                    newNode = newNode.Clone() as Node;
                    newNode.Nodes.Clear();
                    if (iLevel > iLastLevel) {
                        subNodes[iLevel] = aNode.Nodes;
                    }
                    subNodes[iLevel].Add(newNode);
                    aNode = newNode;
                    iLastLevel = iLevel;
                }                
            }
            // Reached only when the include header parsed or was empty; int.Parse and float.Parse
            // throw FormatException for text that is not a number.
            DefineData.FixColumn = int.Parse(edt固定列.Text);
            DefineData.TitleHeight = float.Parse(edt表头高度.Text);
            DefineData.TitleIncludeHeight = float.Parse(edt包含头高度.Text);
            //如果行高中包含有逗号的话，就说明存在了
            if (edt行高.Text.IndexOf(',')== -1) {
                DefineData.TitleRowHeight = float.Parse(edt行高.Text);
                // A single height clears any list kept by an earlier save.
                DefineData.TitleRowHeightDetail = string.Empty;
            } else {
                // With commas, the first entry becomes TitleRowHeight and the whole text is kept
                // as the detail: "20,25,30" gives 20 and "20,25,30".
                DefineData.TitleRowHeight = float.Parse(edt行高.Text.Split(',')[0]);
                DefineData.TitleRowHeightDetail = edt行高.Text;
            }
            //设置需要显示的内容
            this.DefineDataForShow = DefineData;
            // Set last, so it is true only when every step above has run without an early return.
            FDataUpdated = true;
        }
        #line default
        #line hidden
        
        /// <summary>
        ///生成报表按钮
        /// </summary>
        #line 583 "E:\AlletorTest\WebBase\www\Common\statreportdefine.aspx"
        protected void btnBuildReport_Click(object sender, System.EventArgs e) {
            // Page_Load gave repReport the previous preview before this click handler ran, so
            // after UpdateData the control is set again with the new one.
            UpdateData();
            repReport.SetSerializerInterface(this.DefineDataForShow);
        }
        #line default
        #line hidden
        
        /// <summary>
        /// 取消
        /// </summary>
        #line 591 "E:\AlletorTest\WebBase\www\Common\statreportdefine.aspx"
        protected void btnCancel_Click(object sender, System.EventArgs e) {
            // Drops the working definition and preview, then registers a script that sets the
            // window's returnValue to false and closes it.
            Session["StatReportDefine.Data"] = null;
            Session["StatReportDefine.DefineDataForShow"] = null;
            ClientScript.RegisterClientScriptBlock(typeof(string), "001", "returnValue = false;close();", true);
        }
        #line default
        #line hidden
        
        /// <summary>
        ///确定按钮
        /// </summary>
        #line 596 "E:\AlletorTest\WebBase\www\Common\statreportdefine.aspx"
        protected void btnOk_Click(object sender, System.EventArgs e) {
            // When UpdateData stops on an error, the message is shown and the dialog stays open
            // for correction.
            UpdateData();
            if (!FDataUpdated) {
                return;
            }
            // Saved here rather than left to OnUnload so the finished XML is already in Data when
            // it is copied into Params, the key Page_Load reads on a first request.
            SaveDefineData();
            Session["StatReportDefine.Params"] = Session["StatReportDefine.Data"];
            Session["StatReportDefine.Data"] = null;
            Session["StatReportDefine.DefineDataForShow"] = null;
            // Sets the window's returnValue to true and closes it, after the result has been
            // placed in Params.
            ClientScript.RegisterClientScriptBlock(typeof(string), "002", "returnValue = true;close();", true);
        }
        #line default
        #line hidden
    }
