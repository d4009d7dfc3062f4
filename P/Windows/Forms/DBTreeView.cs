/*
 * Builds a TreeView hierarchy from a DataTable whose category column holds backslash-separated
 * paths. AddNodesFromDB stores the column names in fields, clears the tree, sorts the current rows
 * with a DataView and passes each row to AddRecNode or AddCategoryRecNode, which walk or extend
 * the path one segment at a time. Nodes for a record keep their DataRow in Tag, which SelectedRow
 * reads back, and folder nodes keep their raw segment string. A leading two-digit prefix such as
 * "01." still takes part in the sort but is removed from the displayed text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace P.Windows.Forms
{
	/// <summary>
	/// DBTreeView (数据树型图)的摘要说明。
	/// </summary>
	public class DBTreeView : System.Windows.Forms.TreeView
	{
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		private string FCategoryField;
		private string FNameField;
		/// <summary>
		/// Column whose value becomes the last path segment; AddRecNode also reads it from DataRow
		/// tags when it matches existing nodes.
		/// </summary>
		private string FDisplayLabelField;
		private System.Data.DataTable FTable;
		/// <summary>
		/// Both indexes are also copied to SelectedImageIndex, so a node keeps its icon when
		/// selected.
		/// </summary>
		private int FCategoryImageIndex = 0;
		private int FItemImageIndex = 1;

		public DBTreeView()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		public void AddNodesFromDB(System.Data.DataTable ATable, string CategoryField, string NameField, string ADisplayLabelField)
		{
			FCategoryField = CategoryField;
			FNameField = NameField;
			FDisplayLabelField = ADisplayLabelField;
			FTable = ATable;
			Nodes.Clear();
			BeginUpdate();
			// The empty filter keeps every current row, and sorting by category and then label
			// adds siblings in sorted order.
			DataView dv = new DataView(ATable, "", CategoryField + "," + FDisplayLabelField, DataViewRowState.CurrentRows);
			for (int i = 0; i < dv.Count; i++)
				AddRecNode(dv[i].Row);
			EndUpdate();

		}

		public void AddNodesFromDB(System.Data.DataTable ATable, string CategoryField)
		{
			FCategoryField = CategoryField;
			// Only folder nodes are built here; FDisplayLabelField keeps whatever the other
			// overload last set.
			FNameField = string.Empty;
			FTable = ATable;
			Nodes.Clear();
			BeginUpdate();
			DataView dv = new DataView(ATable, "", CategoryField, DataViewRowState.CurrentRows);
			for (int i = 0; i < dv.Count; i++)
				AddCategoryRecNode(dv[i].Row);
			EndUpdate();
		}

		public DataRow SelectedRow
		{
			get
			{
				if (SelectedNode == null)
					return null;
				// Folder nodes hold a string Tag, so the as-cast returns null for them as well as
				// for no selection.
				return SelectedNode.Tag as DataRow;
			}
		}
		
		public TreeNode FindNodeByFullPath(string AFullPath)
		{
			return FindNodeInternal(Nodes, AFullPath);
		}

		/// <summary>
		/// Depth-first, pre-order search that returns the first match or null. FullPath joins the
		/// Text of each ancestor, so the argument must use the displayed, prefix-stripped text and
		/// not the raw category value.
		/// </summary>
		private TreeNode FindNodeInternal(TreeNodeCollection ANodes, string AFullPath)
		{
			foreach (TreeNode node in ANodes)
			{
				if (node.FullPath == AFullPath)
					return node;
				TreeNode LResult = FindNodeInternal(node.Nodes, AFullPath);
				if (LResult != null)
					return LResult;
			}
			return null;
		}

		[DefaultValue(0)]
		public int CategoryImageIndex
		{
			get { return FCategoryImageIndex; }
			set { FCategoryImageIndex = value; }
		}

		[DefaultValue(1)]
		public int ItemImageIndex
		{
			get { return FItemImageIndex; }
			set { FItemImageIndex = value; }
		}

		private string ProcessNodeText(string ANodeText)

		{
			// Example: "01.Sales" becomes "Sales", while "1.Sales" and "01Sales" are left as they
			// are, because the string must start with exactly two digits and a dot.
			if (System.Text.RegularExpressions.Regex.IsMatch(ANodeText, @"^[0-9][0-9]\."))
				return ANodeText.Substring(3);
			else
				return ANodeText;
		}

		private void AddRecNode(DataRow ARow)
		{
			bool LFound;
			TreeNode LNode = null;
			// Example: category "A\B" and label "C" give the segments A, B and C.
			string LCategoryPath = ARow[FCategoryField].ToString() + @"\" + ARow[FDisplayLabelField].ToString();
			string[] LNodeItems = LCategoryPath.Split('\\');
			TreeNodeCollection LCollection = Nodes;
			// Rows without a category become root-level leaves with no matching, so each such row
			// gets its own node.
			if (ARow[FCategoryField].ToString() == string.Empty)
			{
				TreeNode node = new TreeNode();
				node.Text = ProcessNodeText(ARow[FDisplayLabelField].ToString());
				node.Tag = ARow;
				node.ImageIndex = ItemImageIndex;
				node.SelectedImageIndex = node.ImageIndex;
				Nodes.Add(node);
			}
			else
			{
				int j = 0;
				foreach (string item in LNodeItems)
				{
					j++;
					LFound = false;
					foreach (TreeNode node in LCollection)
					{
						string s;
						// Matching uses raw values, not node Text: a leaf compares its row's label
						// and a folder its stored segment.
						if (node.Tag is DataRow)
							s = (node.Tag as DataRow)[FDisplayLabelField].ToString();
						else
							s = node.Tag.ToString();
						if (item == s)
						{
							LCollection = node.Nodes;
							LFound = true;
							break;
						}
					}
					// Once one segment is missing, every later segment is created too, because the
					// new node's collection starts empty.
					if (!LFound)
					{
						TreeNode node = new TreeNode();
						node.Text = ProcessNodeText(item);
						if (j == LNodeItems.Length)
							node.Tag = ARow;
						else
							node.Tag = item;
						node.ImageIndex = CategoryImageIndex;
						node.SelectedImageIndex = node.ImageIndex;
						LCollection.Add(node);
						LCollection = node.Nodes;
						LNode = node;
					}
				}
				// LNode is now the node for the last segment, which switches to the item image. If
				// every segment already existed, LNode stays null and the row adds nothing, so a
				// second row with the same category and label is not shown.
				if (LNode != null)
				{
					LNode.ImageIndex = ItemImageIndex;
					LNode.SelectedImageIndex = LNode.ImageIndex;
				}
			}
		}

		private void AddCategoryRecNode(DataRow ARow)
		{
			bool LFound;
			string LCategoryPath = ARow[FCategoryField].ToString();
			string[] LNodeItems = LCategoryPath.Split('\\');
			TreeNodeCollection LCollection = Nodes;
			foreach (string item in LNodeItems)
			{
				LFound = false;
				foreach (TreeNode node in LCollection)
				{
					if (item == node.Tag.ToString())
					{
						LCollection = node.Nodes;
						LFound = true;
						break;
					}
				}
				if (!LFound)
				{
					TreeNode node = new TreeNode();
					node.Text = ProcessNodeText(item);
					node.Tag = item;
					node.ImageIndex = CategoryImageIndex;
					node.SelectedImageIndex = node.ImageIndex;
					LCollection.Add(node);
					LCollection = node.Nodes;
				}
			}
		}
	}
}
