/*
 * Lets the user edit a report's header tree, its include tree and a few layout numbers, with a
 * live preview underneath. The constructor copies the caller's IReport into repDemo, and
 * RefreshData mirrors repDemo.Title.TitleNodes and IncludeNodes into two TreeViews whose Tags
 * point at the same Data.Node objects. Each toolbar, drag or property-grid handler changes the
 * model collection and the matching TreeNode collection together. Most handlers then call OnChange
 * to rebuild the preview, while the numeric handlers call ReBuild themselves. The shared FIniti
 * flag turns those writes off while controls are being filled, and only btnOk_Click copies the
 * result back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using P.StatReport.Founder;
using P.StatReport.Data;

namespace P.StatReport.Design
{
    /// <summary>
    /// Edits a working copy (repDemo) of the report passed in. The caller's report is written only
    /// when OK is pressed, so closing through Cancel leaves it unchanged.
    /// </summary>
    public class ReportEditorDialog : Form
    {
        /// <summary>
        /// Held only so btnOk_Click can copy repDemo back into it; nothing else reads or writes it
        /// after the constructor.
        /// </summary>
        private IReport FStatReport;
        private Panel panel1;
        private Button btnCancel;
        private Button btnOk;
        private Button button1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private NumericUpDown nuuTitleRowHeight;
        private Label label6;
        private Label label7;
        private NumericUpDown nuuTitleHeight;
        /// <summary>
        /// Docked over the two property grids in spMain.Panel2. Its z-order alone decides whether
        /// the grids or the hint label are visible.
        /// </summary>
        private Panel panEmpty;
        private Label label3;
        /// <summary>
        /// Panel1 holds the node grid and Panel2 the column grid; Panel2 is collapsed when the
        /// selected node has no column.
        /// </summary>
        private SplitContainer spRight;
        private PropertyGrid ppgNode;
        private Panel panel4;
        private Label label4;
        private PropertyGrid ppgColumn;
        private Panel panel5;
        private Label label5;
        private SplitContainer splitContainer2;
        /// <summary>
        /// Owner-drawn and the drag source for the include tree. Every TreeNode's Tag is a
        /// Data.Node that lives inside repDemo.Title.
        /// </summary>
        private TreeView trvTitleNodes;
        private ToolStrip toolStrip1;
        private ToolStripButton tlbAddNode;
        private ToolStripButton tlbAddChildNode;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tlbDeleteNode;
        private ToolStripButton tlbUp;
        private ToolStripButton tlbDown;
        private ToolStripButton tlbLeft;
        private ToolStripButton tlbRight;
        private ToolStripButton toolStripButton1;
        private ToolStripButton tlbCopy;
        private Panel panel2;
        private Label label1;
        /// <summary>
        /// AllowDrop is set on this tree only, so title nodes can be dropped here but not into the
        /// title tree.
        /// </summary>
        private TreeView trvIncludeNodes;
        private ToolStrip toolStrip2;
        private ToolStripButton tlbDeleteNodeInclude;
        private ToolStripButton tlbUpInclude;
        private ToolStripButton tlbDownInclude;
        private ToolStripButton tlbLeftInclude;
        private ToolStripButton tlbRightInclude;
        private Panel panel3;
        private Label label2;
        private SplitContainer spMain;
        private GroupBox groupBox1;
        private Label label8;
        private NumericUpDown nuuTitleIncludeHeight;
        private Label label9;
        private NumericUpDown nuuTitleDefaultColumnWidth;
        private Label label11;
        private Label label10;
        private Label label13;
        private Label label12;
        private SplitContainer splitContainer1;
        /// <summary>
        /// Serves as both the on-screen preview and the model being edited. Every handler changes
        /// repDemo.Title in place, and the TreeView Tags reference its nodes directly.
        /// </summary>
        private P.StatReport.Win.Report repDemo;
        private NumericUpDown nuuFixColumn;
        private Label label14;
        private TextBox edtRowHeightDetail;
        private Label label15;
        /// <summary>
        /// Checked at the top of OnChange and of every parameter handler; while it is true they
        /// return without touching repDemo.
        /// </summary>
        private bool FIniti = false;
        /// <summary>
        /// InitializeComponent adds nothing to this container, so it stays null and Dispose skips
        /// it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// FIniti stays true while the designer and RefreshData fill the controls, so their
        /// ValueChanged handlers do not write the default values back into the report. OnChange
        /// runs once at the end, after the flag is cleared.
        /// </summary>
        public ReportEditorDialog(IReport AReport)
        {
            FIniti = true;

            FStatReport = AReport;

            // The designer sets each NumericUpDown Value and wires ValueChanged, so those events
            // fire here while FIniti is already true.
            InitializeComponent();

            // This must follow InitializeComponent, because the designer assigns its own Title
            // defaults to repDemo. Copying earlier would let those defaults overwrite the caller's
            // values.
            repDemo.CopyFrom(AReport);

            // Loads the trees and the controls from the copied report, replacing the designer's
            // placeholder values.
            RefreshData();

            FIniti = false;

            // Builds the first preview, binds TestData and sets the toolbar states, none of which
            // happened while FIniti was true.
            OnChange();
        }

        /// <summary>
        /// Rebuilds both trees from the model and loads the parameter controls. The flag keeps the
        /// control events from feeding the values back into the report while they are being set.
        /// </summary>
        private void RefreshData()
        {
            FIniti = true;

            // Clearing also removes the three placeholder nodes the designer puts into each tree.
            trvTitleNodes.Nodes.Clear();
            trvIncludeNodes.Nodes.Clear();

            // Each TreeNode's Tag holds its Data.Node. The move and delete code relies on the tree
            // and the model collections keeping the same shape and order.
            InsertNodes(repDemo.Title.TitleNodes, trvTitleNodes.Nodes);
            InsertNodes(repDemo.Title.IncludeNodes, trvIncludeNodes.Nodes);

            // Both trees are fully expanded so every level is visible without clicking.
            trvTitleNodes.ExpandAll();
            trvIncludeNodes.ExpandAll();

            // The float values pass through decimal to fit NumericUpDown.Value. A value outside
            // the control's Minimum or Maximum makes the assignment throw.
            nuuFixColumn.Value = (decimal)repDemo.FixColumn;
            nuuTitleDefaultColumnWidth.Value = (decimal)(float)repDemo.Title.DefaultColumnWidth;
            nuuTitleHeight.Value = (decimal)(float)repDemo.Title.Height;
            nuuTitleIncludeHeight.Value = (decimal)(float)repDemo.Title.IncludeHeight;
            nuuTitleRowHeight.Value = (decimal)(float)repDemo.Title.RowHeight;
            // Setting Text does not raise Validated, so this line never writes RowHeightDetail
            // back.
            edtRowHeightDetail.Text = repDemo.Title.RowHeightDetail;

            FIniti = false;
        }

        /// <summary>
        /// Mirrors the model recursively. Each TreeNode is added to its parent before its own
        /// children are inserted.
        /// </summary>
        private void InsertNodes(NodeCollection ANodes, TreeNodeCollection ATreeNodes)
        {
            TreeNode node;
            foreach (Data.Node childNode in ANodes)
            {
                node = new TreeNode();
                node.Text = GetDisplayText(childNode);
                node.Tag = childNode;
                ATreeNodes.Add(node);

                // Recursion depth equals the depth of the model tree; leaves end it.
                if (childNode.Nodes.Count > 0)
                    InsertNodes(childNode.Nodes, node.Nodes);
            }
        }

        /// <summary>
        /// Recomputes the Enabled state of both toolbars from each tree's current selection. It is
        /// called from OnChange and from both AfterSelect handlers.
        /// </summary>
        private void UpdateButtonEnable()
        {
            // tlbAddNode and toolStripButton1 are never set here, so they stay enabled; adding a
            // sibling with nothing selected puts it at the root.
            tlbCopy.Enabled = trvTitleNodes.SelectedNode != null;
            tlbAddChildNode.Enabled = trvTitleNodes.SelectedNode != null;
            tlbDeleteNode.Enabled = trvTitleNodes.SelectedNode != null;
            // Up needs a previous sibling and Down needs a next one. Left needs a parent to move
            // out of. Right needs a previous sibling, which becomes the new parent.
            tlbUp.Enabled = (trvTitleNodes.SelectedNode != null) && (trvTitleNodes.SelectedNode.PrevNode != null);
            tlbDown.Enabled = (trvTitleNodes.SelectedNode != null) && (trvTitleNodes.SelectedNode.NextNode != null);
            tlbLeft.Enabled = (trvTitleNodes.SelectedNode != null) && (trvTitleNodes.SelectedNode.Parent != null);
            tlbRight.Enabled = (trvTitleNodes.SelectedNode != null) && (trvTitleNodes.SelectedNode.PrevNode != null);

            // The include toolbar follows the same rules but has no add or copy buttons, because
            // include nodes arrive only by drag and drop.
            tlbDeleteNodeInclude.Enabled = trvIncludeNodes.SelectedNode != null;
            tlbUpInclude.Enabled = (trvIncludeNodes.SelectedNode != null) && (trvIncludeNodes.SelectedNode.PrevNode != null);
            tlbDownInclude.Enabled = (trvIncludeNodes.SelectedNode != null) && (trvIncludeNodes.SelectedNode.NextNode != null);
            tlbLeftInclude.Enabled = (trvIncludeNodes.SelectedNode != null) && (trvIncludeNodes.SelectedNode.Parent != null);
            tlbRightInclude.Enabled = (trvIncludeNodes.SelectedNode != null) && (trvIncludeNodes.SelectedNode.PrevNode != null);
        }

        private void trvTitleNodes_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Sending panEmpty to the back uncovers the property grids behind it.
            panEmpty.SendToBack();

            // The grid edits the Data.Node object itself, so each change lands in repDemo at once;
            // ppgProperty_PropertyValueChanged then refreshes the tree text and the preview.
            ppgNode.SelectedObject = e.Node.Tag;

            // Only leaf nodes have a column, so the column grid is shown for leaves and collapsed
            // for every other node.
            if ((e.Node.Tag as P.StatReport.Data.Node).IsLeaf)
            {
                // The column object comes from the title model for this node, so edits in this
                // grid also go straight into repDemo.
                ppgColumn.SelectedObject = repDemo.Title.GetColumnByNode(e.Node.Tag as Data.Node);
                spRight.Panel2Collapsed = false;
            }
            else
            {
                spRight.Panel2Collapsed = true;
            }

            UpdateButtonEnable();
        }

        /// <summary>
        /// Wired only to ppgNode, which always shows the title tree's selection, so
        /// trvTitleNodes.SelectedNode is the node being edited. For example, renaming Name from
        /// 新节点1 to Total while Text is still 新节点1 makes Text Total too, and the tree then shows
        /// "Total  Total".
        /// </summary>
        private void ppgProperty_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // When a node's Text still equals its old Name, the Text follows the renamed Name.
            // Text the user has customised is left alone.
            if (e.ChangedItem.PropertyDescriptor.Name == "Name" && ((trvTitleNodes.SelectedNode.Tag as P.StatReport.Data.Node).Text == e.OldValue.ToString()))
                (trvTitleNodes.SelectedNode.Tag as P.StatReport.Data.Node).Text = (trvTitleNodes.SelectedNode.Tag as P.StatReport.Data.Node).Name;


            // Other properties do not appear in the tree label, so its Text is rebuilt only for
            // these two.
            if (e.ChangedItem.PropertyDescriptor.Name == "Name" || e.ChangedItem.PropertyDescriptor.Name == "Text")
                trvTitleNodes.SelectedNode.Text = GetDisplayText(trvTitleNodes.SelectedNode.Tag as P.StatReport.Data.Node);

            // Every property change, including ones that leave the label alone, rebuilds the
            // preview.
            OnChange();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The copy must come before DialogResult is set, because setting DialogResult on a
            // modal form closes it.
            FStatReport.CopyFrom(repDemo);
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing a modal form this way returns DialogResult.Cancel, and FStatReport has not
            // been touched.
            Close();
        }

        /// <summary>
        /// Uses two spaces as the separator. The owner-draw code paints the same Text and Name pair
        /// separately.
        /// </summary>
        private string GetDisplayText(P.StatReport.Data.Node ANode)
        {
            // For example, Text "Sales" and Name "N1" give "Sales  N1".
            return ANode.Text + "  " + ANode.Name;
        }

        /// <summary>
        /// Returns the first free name of the form prefix plus counter, checked against TitleNodes.
        /// For example, if 新节点1 and 新节点2 exist, the result is 新节点3.
        /// </summary>
        private string GetNewTitleNodeName()
        {
            string result = string.Empty;
            string prefix = "新节点";
            int i = 1;
            // The loop always ends, because only a finite number of names can already be in use.
            while (true)
            {
                result = prefix + i.ToString();
                // IncludeNodes is not consulted, so a name used only there can be handed out
                // again.
                if (repDemo.Title.TitleNodes.FindNodeByName(result) == null)
                    break;

                i++;
            }

            return result;
        }

        /// <summary>
        /// Does nothing while the controls are being filled. Otherwise it rebuilds the preview and
        /// rebinds the test data so the preview reflects the current structure.
        /// </summary>
        private void OnChange()
        {
            if (FIniti)
                return;

            // The full rebuild comes first, so the rebound TestData is laid out against the new
            // column structure.
            repDemo.ReBuild();
            repDemo.DataSource = repDemo.TestData;

            // Structural edits can change sibling and parent relations, so the Up, Down, Left and
            // Right states are refreshed afterwards.
            UpdateButtonEnable();
        }

        private void tlbAddNode_Click(object sender, EventArgs e)
        {
            P.StatReport.Data.Node newNode;
            TreeNode node;

            // A new sibling goes at the root when nothing is selected or the selection is top
            // level. Otherwise it goes under the selected node's parent, and both the model and
            // the tree get it.
            if ((trvTitleNodes.SelectedNode == null) || (trvTitleNodes.SelectedNode.Parent == null))
            {
                // Both branches build the node the same way; they differ only in which model
                // collection and which TreeNodeCollection receive it.
                newNode = new Data.Node();
                newNode.Name = GetNewTitleNodeName();
                newNode.Text = newNode.Name;
                // Add appends, so the new sibling goes to the end of its level and not directly
                // after the selected node.
                repDemo.Title.TitleNodes.Add(newNode);

                node = new TreeNode();
                node.Tag = newNode;
                node.Text = GetDisplayText(newNode);
                trvTitleNodes.Nodes.Add(node);
            }
            else
            {
                newNode = new Data.Node();
                newNode.Name = GetNewTitleNodeName();
                newNode.Text = newNode.Name;
                (trvTitleNodes.SelectedNode.Parent.Tag as P.StatReport.Data.Node).Nodes.Add(newNode);

                node = new TreeNode();
                node.Tag = newNode;
                node.Text = GetDisplayText(newNode);
                trvTitleNodes.SelectedNode.Parent.Nodes.Add(node);
            }

            OnChange();
        }

        private void tlbAddChildNode_Click(object sender, EventArgs e)
        {
            // The button is enabled only when a title node is selected, so SelectedNode is
            // non-null here.
            P.StatReport.Data.Node newNode = new Data.Node();
            newNode.Name = GetNewTitleNodeName();
            newNode.Text = newNode.Name;
            (trvTitleNodes.SelectedNode.Tag as P.StatReport.Data.Node).Nodes.Add(newNode);

            TreeNode node = new TreeNode();
            node.Tag = newNode;
            node.Text = GetDisplayText(newNode);
            // The column set is rebuilt after the model change; OnChange below then rebuilds the
            // whole preview as well.
            repDemo.Title.ReBuildColumn();
            trvTitleNodes.SelectedNode.Nodes.Add(node);

            OnChange();
        }

        /// <summary>
        /// Removes the selected node from its model collection first and then from the tree. The
        /// parent's Tag must be read while the TreeNode is still attached.
        /// </summary>
        private void DeleteNode(TreeView AView)
        {
            // A top-level node has no parent Tag to remove it from, so the root collection is
            // chosen by which view is being edited.
            if (AView.SelectedNode.Parent == null)
            {
                if (AView == trvTitleNodes)
                {
                    repDemo.Title.TitleNodes.Remove(AView.SelectedNode.Tag as Data.Node);
                }
                else
                {
                    repDemo.Title.IncludeNodes.Remove(AView.SelectedNode.Tag as Data.Node);
                }
            }
            else
            {
                (AView.SelectedNode.Parent.Tag as P.StatReport.Data.Node).Nodes.Remove(AView.SelectedNode.Tag as Data.Node);
            }
            // Removing the TreeNode takes its whole subtree out of the view, matching the removal
            // of the Data.Node together with its Nodes.
            AView.SelectedNode.Remove();
        }

        /// <summary>
        /// Searches depth first and removes only the first node whose Name matches. It returns true
        /// as soon as one is removed, which stops the recursion.
        /// </summary>
        private bool DeleteIncludeNodeByName(TreeNodeCollection ATreeNodes, string AName)
        {
            // The collection is changed during the foreach, and returning straight after the
            // Remove keeps the loop from reading it again.
            foreach (TreeNode node in ATreeNodes)
            {
                // Matching is by Name alone, because include nodes are clones of title nodes and
                // do not share object identity with them.
                if ((node.Tag as P.StatReport.Data.Node).Name == AName)
                {
                    if (node.Parent == null)
                    {
                        repDemo.Title.IncludeNodes.Remove(node.Tag as Data.Node);
                    }
                    else
                    {
                        (node.Parent.Tag as P.StatReport.Data.Node).Nodes.Remove(node.Tag as Data.Node);
                    }
                    node.Remove();
                    return true;
                }
                if (node.Nodes.Count > 0)
                {
                    if (DeleteIncludeNodeByName(node.Nodes, AName))
                        return true;
                }
            }
            return false;
        }

        private void tlbDeleteNode_Click(object sender, EventArgs e)
        {
            // Deletes the include node with the same Name before the title node. The name has to
            // be read while the title node is still selected.
            DeleteIncludeNodeByName(trvIncludeNodes.Nodes, (trvTitleNodes.SelectedNode.Tag as Data.Node).Name);
            // The Boolean from DeleteIncludeNodeByName is ignored; when no include node has that
            // Name, only the title node is removed.
            DeleteNode(trvTitleNodes);

            OnChange();
        }

        /// <summary>
        /// The node, the TreeNode, the index and the target collections are captured before
        /// DeleteNode, because removal clears the selection and detaches the node. For example,
        /// moving C up in [A,B,C] (i=2) removes it to give [A,B], then inserts it at 1 to give
        /// [A,C,B].
        /// </summary>
        private void UpNode(TreeView AView)
        {
            // Shared by both toolbars. The Up buttons are enabled only when PrevNode exists, so i
            // is at least 1 and i - 1 is a valid index.
            Data.Node node = AView.SelectedNode.Tag as Data.Node;
            TreeNode treeNode = AView.SelectedNode; ;
            int i = AView.SelectedNode.Index;
            NodeCollection collection;
            TreeNodeCollection treeCollection;
            if (AView.SelectedNode.Parent == null)
            {
                if (AView == trvTitleNodes)
                {
                    collection = repDemo.Title.TitleNodes;
                    treeCollection = trvTitleNodes.Nodes;
                }
                else
                {
                    collection = repDemo.Title.IncludeNodes;
                    treeCollection = trvIncludeNodes.Nodes;
                }
            }
            else
            {
                collection = (AView.SelectedNode.Parent.Tag as Data.Node).Nodes;
                treeCollection = AView.SelectedNode.Parent.Nodes;
            }

            DeleteNode(AView);
            // The model is updated before the tree, in the same order as DeleteNode, so both
            // collections keep the same order.
            collection.Insert(i - 1, node);
            treeCollection.Insert(i - 1, treeNode);

            // Reselecting raises AfterSelect, which restores the grids for the title tree and
            // refreshes the button states.
            AView.SelectedNode = treeNode;
        }

        private void tlbUp_Click(object sender, EventArgs e)
        {
            UpNode(trvTitleNodes);

            OnChange();
        }

        /// <summary>
        /// After removal the next sibling slides into index i, so inserting at i+1 puts the node
        /// after it. For example, moving A down in [A,B,C] (i=0) gives [B,C] and then [B,A,C].
        /// </summary>
        private void DownNode(TreeView AView)
        {
            Data.Node node = AView.SelectedNode.Tag as Data.Node;
            TreeNode treeNode = AView.SelectedNode; ;
            int i = AView.SelectedNode.Index;
            NodeCollection collection;
            TreeNodeCollection treeCollection;
            if (AView.SelectedNode.Parent == null)
            {
                if (AView == trvTitleNodes)
                {
                    collection = repDemo.Title.TitleNodes;
                    treeCollection = trvTitleNodes.Nodes;
                }
                else
                {
                    collection = repDemo.Title.IncludeNodes;
                    treeCollection = trvIncludeNodes.Nodes;
                }
            }
            else
            {
                collection = (AView.SelectedNode.Parent.Tag as Data.Node).Nodes;
                treeCollection = AView.SelectedNode.Parent.Nodes;
            }

            DeleteNode(AView);
            // The Down buttons need a NextNode, so after removal i + 1 is at most the collection
            // count. For example, in [A,B] moving A gives [B] and then an insert at 1, which is
            // the end: [B,A].
            collection.Insert(i + 1, node);
            treeCollection.Insert(i + 1, treeNode);

            AView.SelectedNode = treeNode;
        }

        private void tlbDown_Click(object sender, EventArgs e)
        {
            DownNode(trvTitleNodes);

            OnChange();
        }


        /// <summary>
        /// Takes the parent's index before removal and inserts the node directly after its former
        /// parent, one level up. The target is the root collection when the parent is top level.
        /// </summary>
        private void LeftNode(TreeView AView)
        {
            Data.Node node = AView.SelectedNode.Tag as Data.Node;
            TreeNode treeNode = AView.SelectedNode; ;
            // The parent's index and the grandparent collections must be read now, because
            // DeleteNode detaches the node from its parent. For example, with root [P,Q] and P
            // holding [X,Y], moving Y gives i = 0 and inserts at 1, producing [P,Y,Q].
            int i = AView.SelectedNode.Parent.Index;
            NodeCollection collection;
            TreeNodeCollection treeCollection;

            // A null grandparent means the parent is top level, so the node moves into the root
            // collection of the view being edited.
            if (AView.SelectedNode.Parent.Parent == null)
            {
                if (AView == trvTitleNodes)
                {
                    collection = repDemo.Title.TitleNodes;
                    treeCollection = trvTitleNodes.Nodes;
                }
                else
                {
                    collection = repDemo.Title.IncludeNodes;
                    treeCollection = trvIncludeNodes.Nodes;
                }
            }
            else
            {
                collection = (AView.SelectedNode.Parent.Parent.Tag as Data.Node).Nodes;
                treeCollection = AView.SelectedNode.Parent.Parent.Nodes;
            }


            DeleteNode(AView);
            collection.Insert(i + 1, node);
            treeCollection.Insert(i + 1, treeNode);

            AView.SelectedNode = treeNode;
        }


        private void tlbLeft_Click(object sender, EventArgs e)
        {
            LeftNode(trvTitleNodes);
            // Title.ReBuildColumn is called directly here instead of OnChange; the button states
            // come from the AfterSelect raised when LeftNode reselects the node.
            repDemo.Title.ReBuildColumn();
        }

        /// <summary>
        /// The previous sibling is captured before removal, and the node is appended as that
        /// sibling's last child.
        /// </summary>
        private void RightNode(TreeView AView)
        {
            Data.Node node = AView.SelectedNode.Tag as Data.Node;
            TreeNode treeNode = AView.SelectedNode; ;
            // The Right buttons are enabled only when PrevNode exists. For example, in [A,B,C]
            // moving B appends B to A's children and leaves the level as [A,C].
            Data.Node prevNode = (AView.SelectedNode.PrevNode.Tag as Data.Node);
            TreeNode prevTreeNode = AView.SelectedNode.PrevNode;

            DeleteNode(AView);
            prevNode.Nodes.Add(node);
            prevTreeNode.Nodes.Add(treeNode);

            AView.SelectedNode = treeNode;
        }

        private void tlbRight_Click(object sender, EventArgs e)
        {
            RightNode(trvTitleNodes);

            OnChange();
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // Only the include structure changes; the title node with the same Name stays in
            // place.
            DeleteNode(trvIncludeNodes);
            if (trvIncludeNodes.SelectedNode == null)
                tlbDeleteNodeInclude.Enabled = false;

            OnChange();
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            UpNode(trvIncludeNodes);

            OnChange();
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            DownNode(trvIncludeNodes);

            OnChange();
        }

        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            LeftNode(trvIncludeNodes);

            OnChange();
        }

        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            RightNode(trvIncludeNodes);

            OnChange();
        }

        /// <summary>
        /// Selecting the node under the cursor shows the user where the drop will land.
        /// </summary>
        private void trvIncludeNodes_DragOver(object sender, DragEventArgs e)
        {
            // Copy must be set for the drop to be accepted; with DragDropEffects.None the DragDrop
            // event would not fire.
            e.Effect = DragDropEffects.Copy;
            Point point = trvIncludeNodes.PointToClient(new Point(e.X, e.Y));
            // GetNodeAt returns null over empty space, which clears the selection, matching the
            // root-level drop in DragDrop.
            trvIncludeNodes.SelectedNode = trvIncludeNodes.GetNodeAt(point);
        }

        private void trvIncludeNodes_DragDrop(object sender, DragEventArgs e)
        {
            Point point = trvIncludeNodes.PointToClient(new Point(e.X, e.Y));
            TreeNode node = trvIncludeNodes.GetNodeAt(point);

            // Only a clone of the dragged node is added, with its children cleared, so the include
            // tree gets that single node. Dropping on empty space adds it at the root.
            Data.Node newNode = (e.Data.GetData(typeof(P.StatReport.Data.Node)) as Data.Node).Clone() as Data.Node;
            newNode.Nodes.Clear();
            TreeNode treeNode = new TreeNode();
            treeNode.Tag = newNode;
            treeNode.Text = GetDisplayText(newNode);

            if (node == null)
            {
                repDemo.Title.IncludeNodes.Add(newNode);
                trvIncludeNodes.Nodes.Add(treeNode);
                trvIncludeNodes.SelectedNode = treeNode;
            }
            else
            {
                // Dropping on a node appends the clone as its last child, in both the tree and the
                // model.
                node.Nodes.Add(treeNode);
                (node.Tag as Data.Node).Nodes.Add(newNode);
            }

            OnChange();
        }

        /// <summary>
        /// Selects the dragged node first. The drag data is the Data.Node itself, which DragDrop
        /// reads by its type.
        /// </summary>
        private void trvTitleNodes_ItemDrag(object sender, ItemDragEventArgs e)
        {
            trvTitleNodes.SelectedNode = e.Item as TreeNode;
            // DoDragDrop does not return until the drag ends, so the drop handlers on the include
            // tree have already run when it returns.
            trvTitleNodes.DoDragDrop((e.Item as TreeNode).Tag, DragDropEffects.Copy);
        }

        private void trvIncludeNodes_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Include nodes are not edited in the property grids, so the placeholder panel is
            // brought over them.
            panEmpty.BringToFront();

            UpdateButtonEnable();
        }

        /// <summary>
        /// A zero-height bound gets default drawing. Otherwise the Text is drawn and then the Name
        /// in light gray, offset by the measured width of the Text.
        /// </summary>
        private void trvTitleNodes_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // This handler serves both trees, because the designer wires trvIncludeNodes.DrawNode
            // to it as well.
            if (e.Bounds.Height == 0)
            {
                e.DrawDefault = true;
            }
            else
            {
                e.DrawDefault = false;
                // A selected node is painted as white Text on a navy background, with the Name
                // still in light gray.
                if ((e.State & TreeNodeStates.Selected) != 0)
                {
                    e.Graphics.FillRectangle(Brushes.Navy, e.Bounds);
                    Font font = e.Node.NodeFont;
                    if (font == null)
                        font = ((TreeView)sender).Font;
                    SizeF size = e.Graphics.MeasureString((e.Node.Tag as P.StatReport.Data.Node).Text, font);
                    e.Graphics.DrawString((e.Node.Tag as P.StatReport.Data.Node).Text, font, Brushes.White, e.Bounds.X, e.Bounds.Y);
                    e.Graphics.DrawString((e.Node.Tag as P.StatReport.Data.Node).Name, font, Brushes.LightGray, e.Bounds.X + size.Width, e.Bounds.Y);
                }
                else if ((e.State == 0) ||
                         ((e.State & TreeNodeStates.Default) != 0) ||
                         ((e.State & TreeNodeStates.Focused) != 0) ||
                         ((e.State & TreeNodeStates.Hot) != 0) ||
                         ((e.State & TreeNodeStates.Selected) != 0))
                {
                    e.Graphics.FillRectangle(Brushes.White, e.Bounds);
                    Font font = e.Node.NodeFont;
                    if (font == null)
                        font = ((TreeView)sender).Font;
                    SizeF size = e.Graphics.MeasureString((e.Node.Tag as P.StatReport.Data.Node).Text, font);
                    e.Graphics.DrawString((e.Node.Tag as P.StatReport.Data.Node).Text, font, Brushes.Black, e.Bounds.X, e.Bounds.Y);
                    e.Graphics.DrawString((e.Node.Tag as P.StatReport.Data.Node).Name, font, Brushes.LightGray, e.Bounds.X + size.Width, e.Bounds.Y);
                }

                // The focus frame is shrunk by one pixel, because DrawRectangle covers Width + 1
                // by Height + 1 pixels and would otherwise spill past the bounds.
                if ((e.State & TreeNodeStates.Focused) != 0)
                {
                    using (Pen focusPen = new Pen(Color.Black))
                    {
                        focusPen.DashStyle = DashStyle.Dot;
                        Rectangle focusBounds = e.Bounds;
                        focusBounds.Size = new Size(focusBounds.Width - 1, focusBounds.Height - 1);
                        e.Graphics.DrawRectangle(focusPen, focusBounds);
                    }
                }
            }
        }

        /// <summary>
        /// The entered text must be an integer, otherwise a message is shown and nothing changes.
        /// The same width is applied to every column.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // The dialog's prompt and caption are passed in, and the entered text is read from
            // Value only when Execute returns true.
            P.Windows.Forms.frmInputQuery query = new Windows.Forms.frmInputQuery();
            if (query.Execute("设置所有节点的宽度", "请输入宽度:", ""))
            {
                int width;
                if (!int.TryParse(query.Value, out width))
                {
                    MessageBox.Show("不正确的参数");
                    return;
                }
                // For example, entering 25 sets every Column.Width to 25, while entering 2.5 fails
                // int.TryParse and leaves all widths unchanged.
                foreach (Data.Column column in repDemo.Title.Columns)
                {
                    column.Width = width;
                }

                OnChange();
            }
        }

        /// <summary>
        /// The clone keeps its subtree. Its root gets a new free name, and every descendant is
        /// named root name plus a running counter in GetAllChildNodes order. For example, 新节点3
        /// gives 新节点31, 新节点32 and so on.
        /// </summary>
        private void tlbCopy_Click(object sender, EventArgs e)
        {
            // Clone keeps the subtree, so the copy carries its descendants as well.
            Data.Node newNode = (trvTitleNodes.SelectedNode.Tag as Data.Node).Clone() as Data.Node;
            newNode.Name = GetNewTitleNodeName();
            int i = 1;
            // The counter runs across all levels in GetAllChildNodes order, so names stay unique
            // inside the copy even where the levels nest.
            foreach (Data.Node node in newNode.Nodes.GetAllChildNodes())
            {
                node.Name = newNode.Name + i.ToString(); ;
                i++;
            }
            TreeNode newTreeNode = new TreeNode();
            newTreeNode.Tag = newNode;
            newTreeNode.Text = GetDisplayText(newNode);
            // The child TreeNodes are built from the cloned model, so their Tags point at the
            // clone's nodes and not at the original ones.
            InsertNodes(newNode.Nodes, newTreeNode.Nodes);

            // Like tlbAddNode, this appends the copy at the end of the selected node's level.
            if (trvTitleNodes.SelectedNode.Parent == null)
            {
                repDemo.Title.TitleNodes.Add(newNode);
                trvTitleNodes.Nodes.Add(newTreeNode);
            }
            else
            {
                (trvTitleNodes.SelectedNode.Parent.Tag as Data.Node).Nodes.Add(newNode);
                trvTitleNodes.SelectedNode.Parent.Nodes.Add(newTreeNode);
            }

            OnChange();
        }

        /// <summary>
        /// Converts the working copy through a Founder.Report and places its Export output on the
        /// clipboard as text.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // The copy is taken from repDemo, so the export includes edits that have not been
            // confirmed with OK.
            P.StatReport.Founder.Report report = new P.StatReport.Founder.Report();
            report.CopyFrom(repDemo);
            Clipboard.SetData(DataFormats.Text, report.Export());
        }

        private void nuuTitleHeight_ValueChanged(object sender, EventArgs e)
        {
            if (FIniti)
                return;

            // The preview is rebuilt at once. These handlers do not go through OnChange.
            repDemo.Title.Height = (float)nuuTitleHeight.Value;
            repDemo.ReBuild();
        }

        private void nuuTitleIncludeHeight_ValueChanged(object sender, EventArgs e)
        {
            if (FIniti)
                return;

            // Same pattern as nuuTitleHeight: write one Title field, then rebuild the preview at
            // once.
            repDemo.Title.IncludeHeight = (float)nuuTitleIncludeHeight.Value;
            repDemo.ReBuild();
        }

        private void nuuTitleRowHeight_ValueChanged(object sender, EventArgs e)
        {
            if (FIniti)
                return;

            repDemo.Title.RowHeight = (float)nuuTitleRowHeight.Value;
            repDemo.ReBuild();
        }

        private void nuuTitleDefaultColumnWidth_ValueChanged(object sender, EventArgs e)
        {
            if (FIniti)
                return;

            repDemo.Title.DefaultColumnWidth = (float)nuuTitleDefaultColumnWidth.Value;
            repDemo.ReBuild();
        }

        private void nuuFixColumn_ValueChanged(object sender, EventArgs e)
        {
            if (FIniti)
                return;

            // Unlike the other numeric handlers, this one does not call ReBuild after storing the
            // value.
            repDemo.FixColumn = (int)nuuFixColumn.Value;
        }

        /// <summary>
        /// Runs on Validated, so the value is applied when focus leaves the box. Any exception from
        /// the setter or from ReBuild only shows a message.
        /// </summary>
        private void edtRowHeightDetail_Validated(object sender, EventArgs e)
        {
            if (FIniti)
                return;

            try
            {
                // A setter exception leaves the earlier rows in place. Because the text box is not
                // reset, the rejected text stays visible.
                repDemo.Title.RowHeightDetail = edtRowHeightDetail.Text;
                repDemo.ReBuild();
            }
            catch
            {
                MessageBox.Show("不正确的参数");
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only disposes the container when called from Dispose; base.Dispose still tears down
            // the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout with the title and include trees on the left, the property grids on
        /// the right and the preview below, and wires every event handler. The placeholder tree
        /// nodes and numeric Values it sets are replaced by RefreshData, and the Title defaults it
        /// gives repDemo are overwritten by CopyFrom.
        /// </summary>
        private void InitializeComponent()
        {
            TreeNode treeNode1 = new TreeNode("节点0");
            TreeNode treeNode2 = new TreeNode("节点1");
            TreeNode treeNode3 = new TreeNode("节点2");
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReportEditorDialog));
            TreeNode treeNode4 = new TreeNode("节点0");
            TreeNode treeNode5 = new TreeNode("节点1");
            TreeNode treeNode6 = new TreeNode("节点2");
            this.panel1 = new Panel();
            this.btnCancel = new Button();
            this.button1 = new Button();
            this.btnOk = new Button();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.spMain = new SplitContainer();
            this.splitContainer2 = new SplitContainer();
            this.trvTitleNodes = new TreeView();
            this.toolStrip1 = new ToolStrip();
            this.tlbAddNode = new ToolStripButton();
            this.tlbAddChildNode = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tlbDeleteNode = new ToolStripButton();
            this.tlbUp = new ToolStripButton();
            this.tlbDown = new ToolStripButton();
            this.tlbLeft = new ToolStripButton();
            this.tlbRight = new ToolStripButton();
            this.toolStripButton1 = new ToolStripButton();
            this.tlbCopy = new ToolStripButton();
            this.panel2 = new Panel();
            this.label1 = new Label();
            this.trvIncludeNodes = new TreeView();
            this.toolStrip2 = new ToolStrip();
            this.tlbDeleteNodeInclude = new ToolStripButton();
            this.tlbUpInclude = new ToolStripButton();
            this.tlbDownInclude = new ToolStripButton();
            this.tlbLeftInclude = new ToolStripButton();
            this.tlbRightInclude = new ToolStripButton();
            this.panel3 = new Panel();
            this.label2 = new Label();
            this.spRight = new SplitContainer();
            this.ppgNode = new PropertyGrid();
            this.panel4 = new Panel();
            this.label4 = new Label();
            this.ppgColumn = new PropertyGrid();
            this.panel5 = new Panel();
            this.label5 = new Label();
            this.panEmpty = new Panel();
            this.label3 = new Label();
            this.tabPage2 = new TabPage();
            this.edtRowHeightDetail = new TextBox();
            this.groupBox1 = new GroupBox();
            this.label9 = new Label();
            this.label13 = new Label();
            this.label11 = new Label();
            this.label12 = new Label();
            this.label10 = new Label();
            this.label6 = new Label();
            this.nuuTitleRowHeight = new NumericUpDown();
            this.nuuTitleDefaultColumnWidth = new NumericUpDown();
            this.nuuTitleIncludeHeight = new NumericUpDown();
            this.nuuTitleHeight = new NumericUpDown();
            this.label7 = new Label();
            this.label8 = new Label();
            this.nuuFixColumn = new NumericUpDown();
            this.label15 = new Label();
            this.label14 = new Label();
            this.splitContainer1 = new SplitContainer();
            this.repDemo = new P.StatReport.Win.Report();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.spMain.Panel1.SuspendLayout();
            this.spMain.Panel2.SuspendLayout();
            this.spMain.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.spRight.Panel1.SuspendLayout();
            this.spRight.Panel2.SuspendLayout();
            this.spRight.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panEmpty.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.nuuTitleRowHeight)).BeginInit();
            ((ISupportInitialize)(this.nuuTitleDefaultColumnWidth)).BeginInit();
            ((ISupportInitialize)(this.nuuTitleIncludeHeight)).BeginInit();
            ((ISupportInitialize)(this.nuuTitleHeight)).BeginInit();
            ((ISupportInitialize)(this.nuuFixColumn)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 481);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(652, 35);
            this.panel1.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnCancel.Location = new Point(572, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // button1
            // 
            this.button1.Location = new Point(12, 5);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "导出小样";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnOk.Location = new Point(491, 5);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new Point(0, 0);
            this.tabControl1.Margin = new Padding(0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(652, 361);
            this.tabControl1.TabIndex = 6;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.spMain);
            this.tabPage1.Location = new Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new Size(644, 336);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "指标结构";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // spMain
            // 
            this.spMain.Dock = DockStyle.Fill;
            this.spMain.Location = new Point(0, 0);
            this.spMain.Name = "spMain";
            this.spMain.Panel1.Controls.Add(this.splitContainer2);
            this.spMain.Panel2.Controls.Add(this.spRight);
            this.spMain.Panel2.Controls.Add(this.panEmpty);
            this.spMain.Size = new Size(644, 336);
            this.spMain.SplitterDistance = 305;
            this.spMain.TabIndex = 3;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.Location = new Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.trvTitleNodes);
            this.splitContainer2.Panel1.Controls.Add(this.toolStrip1);
            this.splitContainer2.Panel1.Controls.Add(this.panel2);
            this.splitContainer2.Panel2.Controls.Add(this.trvIncludeNodes);
            this.splitContainer2.Panel2.Controls.Add(this.toolStrip2);
            this.splitContainer2.Panel2.Controls.Add(this.panel3);
            this.splitContainer2.Size = new Size(305, 336);
            this.splitContainer2.SplitterDistance = 186;
            this.splitContainer2.TabIndex = 2;
            // 
            // trvTitleNodes
            // 
            this.trvTitleNodes.Dock = DockStyle.Fill;
            this.trvTitleNodes.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.trvTitleNodes.HideSelection = false;
            this.trvTitleNodes.Location = new Point(0, 48);
            this.trvTitleNodes.Name = "trvTitleNodes";
            treeNode1.Name = "节点0";
            treeNode1.Text = "节点0";
            treeNode2.Name = "节点1";
            treeNode2.Text = "节点1";
            treeNode3.Name = "节点2";
            treeNode3.Text = "节点2";
            this.trvTitleNodes.Nodes.AddRange(new TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3});
            this.trvTitleNodes.Size = new Size(305, 138);
            this.trvTitleNodes.TabIndex = 2;
            this.trvTitleNodes.DrawNode += new DrawTreeNodeEventHandler(this.trvTitleNodes_DrawNode);
            this.trvTitleNodes.AfterSelect += new TreeViewEventHandler(this.trvTitleNodes_AfterSelect);
            this.trvTitleNodes.ItemDrag += new ItemDragEventHandler(this.trvTitleNodes_ItemDrag);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.tlbAddNode,
            this.tlbAddChildNode,
            this.toolStripSeparator1,
            this.tlbDeleteNode,
            this.tlbUp,
            this.tlbDown,
            this.tlbLeft,
            this.tlbRight,
            this.toolStripButton1,
            this.tlbCopy});
            this.toolStrip1.Location = new Point(0, 23);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(305, 25);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tlbAddNode
            // 
            this.tlbAddNode.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tlbAddNode.Image = ((Image)(resources.GetObject("tlbAddNode.Image")));
            this.tlbAddNode.ImageTransparentColor = Color.Magenta;
            this.tlbAddNode.Name = "tlbAddNode";
            this.tlbAddNode.Size = new Size(23, 22);
            this.tlbAddNode.Text = "添加同级节点";
            this.tlbAddNode.Click += new EventHandler(this.tlbAddNode_Click);
            // 
            // tlbAddChildNode
            // 
            this.tlbAddChildNode.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tlbAddChildNode.Enabled = false;
            this.tlbAddChildNode.Image = ((Image)(resources.GetObject("tlbAddChildNode.Image")));
            this.tlbAddChildNode.ImageTransparentColor = Color.Magenta;
            this.tlbAddChildNode.Name = "tlbAddChildNode";
            this.tlbAddChildNode.Size = new Size(23, 22);
            this.tlbAddChildNode.Text = "添加子节点";
            this.tlbAddChildNode.Click += new EventHandler(this.tlbAddChildNode_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 25);
            // 
            // tlbDeleteNode
            // 
            this.tlbDeleteNode.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tlbDeleteNode.Enabled = false;
            this.tlbDeleteNode.Image = ((Image)(resources.GetObject("tlbDeleteNode.Image")));
            this.tlbDeleteNode.ImageTransparentColor = Color.Magenta;
            this.tlbDeleteNode.Name = "tlbDeleteNode";
            this.tlbDeleteNode.Size = new Size(23, 22);
            this.tlbDeleteNode.Text = "删除节点";
            this.tlbDeleteNode.Click += new EventHandler(this.tlbDeleteNode_Click);
            // 
            // tlbUp
            // 
            this.tlbUp.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tlbUp.Enabled = false;
            this.tlbUp.Image = ((Image)(resources.GetObject("tlbUp.Image")));
            this.tlbUp.ImageTransparentColor = Color.Magenta;
            this.tlbUp.Name = "tlbUp";
            this.tlbUp.Size = new Size(23, 22);
            this.tlbUp.Text = "向上移动";
            this.tlbUp.Click += new EventHandler(this.tlbUp_Click);
            // 
            // tlbDown
            // 
            this.tlbDown.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tlbDown.Enabled = false;
            this.tlbDown.Image = ((Image)(resources.GetObject("tlbDown.Image")));
            this.tlbDown.ImageTransparentColor = Color.Magenta;
            this.tlbDown.Name = "tlbDown";
            this.tlbDown.Size = new Size(23, 22);
            this.tlbDown.Text = "向下移动";
            this.tlbDown.Click += new EventHandler(this.tlbDown_Click);
            // 
            // tlbLeft
            // 
            this.tlbLeft.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tlbLeft.Enabled = false;
            this.tlbLeft.Image = ((Image)(resources.GetObject("tlbLeft.Image")));
            this.tlbLeft.ImageTransparentColor = Color.Magenta;
            this.tlbLeft.Name = "tlbLeft";
            this.tlbLeft.Size = new Size(23, 22);
            this.tlbLeft.Text = "向上提一级";
            this.tlbLeft.Click += new EventHandler(this.tlbLeft_Click);
            // 
            // tlbRight
            // 
            this.tlbRight.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tlbRight.Enabled = false;
            this.tlbRight.Image = ((Image)(resources.GetObject("tlbRight.Image")));
            this.tlbRight.ImageTransparentColor = Color.FromArgb(224, 224, 224);
            this.tlbRight.Name = "tlbRight";
            this.tlbRight.Size = new Size(23, 22);
            this.tlbRight.Text = "向下降一级";
            this.tlbRight.Click += new EventHandler(this.tlbRight_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new Size(23, 22);
            this.toolStripButton1.Text = "设置所有节点的宽度";
            this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
            // 
            // tlbCopy
            // 
            this.tlbCopy.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tlbCopy.Image = ((Image)(resources.GetObject("tlbCopy.Image")));
            this.tlbCopy.ImageTransparentColor = Color.Magenta;
            this.tlbCopy.Name = "tlbCopy";
            this.tlbCopy.Size = new Size(23, 22);
            this.tlbCopy.Text = "拷贝节点";
            this.tlbCopy.Click += new EventHandler(this.tlbCopy_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(305, 23);
            this.panel2.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(2, 5);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "指标结构";
            // 
            // trvIncludeNodes
            // 
            this.trvIncludeNodes.AllowDrop = true;
            this.trvIncludeNodes.Dock = DockStyle.Fill;
            this.trvIncludeNodes.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.trvIncludeNodes.HideSelection = false;
            this.trvIncludeNodes.Location = new Point(0, 48);
            this.trvIncludeNodes.Name = "trvIncludeNodes";
            treeNode4.Name = "节点0";
            treeNode4.Text = "节点0";
            treeNode5.Name = "节点1";
            treeNode5.Text = "节点1";
            treeNode6.Name = "节点2";
            treeNode6.Text = "节点2";
            this.trvIncludeNodes.Nodes.AddRange(new TreeNode[] {
            treeNode4,
            treeNode5,
            treeNode6});
            this.trvIncludeNodes.Size = new Size(305, 98);
            this.trvIncludeNodes.TabIndex = 3;
            this.trvIncludeNodes.DragDrop += new DragEventHandler(this.trvIncludeNodes_DragDrop);
            this.trvIncludeNodes.DrawNode += new DrawTreeNodeEventHandler(this.trvTitleNodes_DrawNode);
            this.trvIncludeNodes.DragOver += new DragEventHandler(this.trvIncludeNodes_DragOver);
            this.trvIncludeNodes.AfterSelect += new TreeViewEventHandler(this.trvIncludeNodes_AfterSelect);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new ToolStripItem[] {
            this.tlbDeleteNodeInclude,
            this.tlbUpInclude,
            this.tlbDownInclude,
            this.tlbLeftInclude,
            this.tlbRightInclude});
            this.toolStrip2.Location = new Point(0, 23);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new Size(305, 25);
            this.toolStrip2.TabIndex = 4;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tlbDeleteNodeInclude
            // 
            this.tlbDeleteNodeInclude.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tlbDeleteNodeInclude.Enabled = false;
            this.tlbDeleteNodeInclude.Image = ((Image)(resources.GetObject("tlbDeleteNodeInclude.Image")));
            this.tlbDeleteNodeInclude.ImageTransparentColor = Color.Magenta;
            this.tlbDeleteNodeInclude.Name = "tlbDeleteNodeInclude";
            this.tlbDeleteNodeInclude.Size = new Size(23, 22);
            this.tlbDeleteNodeInclude.Text = "删除节点";
            this.tlbDeleteNodeInclude.Click += new EventHandler(this.toolStripButton3_Click);
            // 
            // tlbUpInclude
            // 
            this.tlbUpInclude.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tlbUpInclude.Enabled = false;
            this.tlbUpInclude.Image = ((Image)(resources.GetObject("tlbUpInclude.Image")));
            this.tlbUpInclude.ImageTransparentColor = Color.Magenta;
            this.tlbUpInclude.Name = "tlbUpInclude";
            this.tlbUpInclude.Size = new Size(23, 22);
            this.tlbUpInclude.Text = "向上移动";
            this.tlbUpInclude.Click += new EventHandler(this.toolStripButton4_Click);
            // 
            // tlbDownInclude
            // 
            this.tlbDownInclude.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tlbDownInclude.Enabled = false;
            this.tlbDownInclude.Image = ((Image)(resources.GetObject("tlbDownInclude.Image")));
            this.tlbDownInclude.ImageTransparentColor = Color.Magenta;
            this.tlbDownInclude.Name = "tlbDownInclude";
            this.tlbDownInclude.Size = new Size(23, 22);
            this.tlbDownInclude.Text = "向下移动";
            this.tlbDownInclude.Click += new EventHandler(this.toolStripButton5_Click);
            // 
            // tlbLeftInclude
            // 
            this.tlbLeftInclude.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tlbLeftInclude.Enabled = false;
            this.tlbLeftInclude.Image = ((Image)(resources.GetObject("tlbLeftInclude.Image")));
            this.tlbLeftInclude.ImageTransparentColor = Color.Magenta;
            this.tlbLeftInclude.Name = "tlbLeftInclude";
            this.tlbLeftInclude.Size = new Size(23, 22);
            this.tlbLeftInclude.Text = "向上提一级";
            this.tlbLeftInclude.Click += new EventHandler(this.toolStripButton6_Click);
            // 
            // tlbRightInclude
            // 
            this.tlbRightInclude.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tlbRightInclude.Enabled = false;
            this.tlbRightInclude.Image = ((Image)(resources.GetObject("tlbRightInclude.Image")));
            this.tlbRightInclude.ImageTransparentColor = Color.FromArgb(224, 224, 224);
            this.tlbRightInclude.Name = "tlbRightInclude";
            this.tlbRightInclude.Size = new Size(23, 22);
            this.tlbRightInclude.Text = "向下降一级";
            this.tlbRightInclude.Click += new EventHandler(this.toolStripButton7_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label2);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(305, 23);
            this.panel3.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(2, 5);
            this.label2.Name = "label2";
            this.label2.Size = new Size(77, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "指标包含结构";
            // 
            // spRight
            // 
            this.spRight.Dock = DockStyle.Fill;
            this.spRight.Location = new Point(0, 0);
            this.spRight.Name = "spRight";
            this.spRight.Orientation = Orientation.Horizontal;
            this.spRight.Panel1.Controls.Add(this.ppgNode);
            this.spRight.Panel1.Controls.Add(this.panel4);
            this.spRight.Panel2.Controls.Add(this.ppgColumn);
            this.spRight.Panel2.Controls.Add(this.panel5);
            this.spRight.Size = new Size(335, 336);
            this.spRight.SplitterDistance = 148;
            this.spRight.TabIndex = 0;
            // 
            // ppgNode
            // 
            this.ppgNode.Dock = DockStyle.Fill;
            this.ppgNode.HelpVisible = false;
            this.ppgNode.Location = new Point(0, 23);
            this.ppgNode.Name = "ppgNode";
            this.ppgNode.Size = new Size(335, 125);
            this.ppgNode.TabIndex = 1;
            this.ppgNode.PropertyValueChanged += new PropertyValueChangedEventHandler(this.ppgProperty_PropertyValueChanged);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label4);
            this.panel4.Dock = DockStyle.Top;
            this.panel4.Location = new Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(335, 23);
            this.panel4.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(2, 5);
            this.label4.Name = "label4";
            this.label4.Size = new Size(65, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "节点的属性";
            // 
            // ppgColumn
            // 
            this.ppgColumn.Dock = DockStyle.Fill;
            this.ppgColumn.HelpVisible = false;
            this.ppgColumn.Location = new Point(0, 23);
            this.ppgColumn.Name = "ppgColumn";
            this.ppgColumn.Size = new Size(335, 161);
            this.ppgColumn.TabIndex = 2;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label5);
            this.panel5.Dock = DockStyle.Top;
            this.panel5.Location = new Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(335, 23);
            this.panel5.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(4, 5);
            this.label5.Name = "label5";
            this.label5.Size = new Size(77, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "数据列的属性";
            // 
            // panEmpty
            // 
            this.panEmpty.Controls.Add(this.label3);
            this.panEmpty.Dock = DockStyle.Fill;
            this.panEmpty.Location = new Point(0, 0);
            this.panEmpty.Name = "panEmpty";
            this.panEmpty.Size = new Size(335, 336);
            this.panEmpty.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.DimGray;
            this.label3.Location = new Point(118, 189);
            this.label3.Name = "label3";
            this.label3.Size = new Size(113, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "请选择指标结构节点";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.edtRowHeightDetail);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Controls.Add(this.nuuFixColumn);
            this.tabPage2.Controls.Add(this.label15);
            this.tabPage2.Controls.Add(this.label14);
            this.tabPage2.Location = new Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(644, 336);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "参数";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // edtRowHeightDetail
            // 
            this.edtRowHeightDetail.Location = new Point(127, 108);
            this.edtRowHeightDetail.Name = "edtRowHeightDetail";
            this.edtRowHeightDetail.Size = new Size(232, 21);
            this.edtRowHeightDetail.TabIndex = 4;
            this.edtRowHeightDetail.Validated += new EventHandler(this.edtRowHeightDetail_Validated);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.nuuTitleRowHeight);
            this.groupBox1.Controls.Add(this.nuuTitleDefaultColumnWidth);
            this.groupBox1.Controls.Add(this.nuuTitleIncludeHeight);
            this.groupBox1.Controls.Add(this.nuuTitleHeight);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Location = new Point(8, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(351, 71);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "表头";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(178, 41);
            this.label9.Name = "label9";
            this.label9.Size = new Size(59, 12);
            this.label9.TabIndex = 1;
            this.label9.Text = "缺省列宽:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(322, 41);
            this.label13.Name = "label13";
            this.label13.Size = new Size(17, 12);
            this.label13.TabIndex = 1;
            this.label13.Text = "mm";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(144, 41);
            this.label11.Name = "label11";
            this.label11.Size = new Size(17, 12);
            this.label11.TabIndex = 1;
            this.label11.Text = "mm";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(322, 17);
            this.label12.Name = "label12";
            this.label12.Size = new Size(17, 12);
            this.label12.TabIndex = 1;
            this.label12.Text = "mm";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(144, 17);
            this.label10.Name = "label10";
            this.label10.Size = new Size(17, 12);
            this.label10.TabIndex = 1;
            this.label10.Text = "mm";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(10, 17);
            this.label6.Name = "label6";
            this.label6.Size = new Size(59, 12);
            this.label6.TabIndex = 1;
            this.label6.Text = "表头高度:";
            // 
            // nuuTitleRowHeight
            // 
            this.nuuTitleRowHeight.DecimalPlaces = 2;
            this.nuuTitleRowHeight.Location = new Point(71, 39);
            this.nuuTitleRowHeight.Maximum = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.nuuTitleRowHeight.Name = "nuuTitleRowHeight";
            this.nuuTitleRowHeight.Size = new Size(71, 21);
            this.nuuTitleRowHeight.TabIndex = 2;
            this.nuuTitleRowHeight.TextAlign = HorizontalAlignment.Right;
            this.nuuTitleRowHeight.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nuuTitleRowHeight.ValueChanged += new EventHandler(this.nuuTitleRowHeight_ValueChanged);
            // 
            // nuuTitleDefaultColumnWidth
            // 
            this.nuuTitleDefaultColumnWidth.DecimalPlaces = 2;
            this.nuuTitleDefaultColumnWidth.Location = new Point(248, 39);
            this.nuuTitleDefaultColumnWidth.Maximum = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.nuuTitleDefaultColumnWidth.Name = "nuuTitleDefaultColumnWidth";
            this.nuuTitleDefaultColumnWidth.Size = new Size(71, 21);
            this.nuuTitleDefaultColumnWidth.TabIndex = 2;
            this.nuuTitleDefaultColumnWidth.TextAlign = HorizontalAlignment.Right;
            this.nuuTitleDefaultColumnWidth.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nuuTitleDefaultColumnWidth.ValueChanged += new EventHandler(this.nuuTitleDefaultColumnWidth_ValueChanged);
            // 
            // nuuTitleIncludeHeight
            // 
            this.nuuTitleIncludeHeight.DecimalPlaces = 2;
            this.nuuTitleIncludeHeight.Location = new Point(248, 15);
            this.nuuTitleIncludeHeight.Maximum = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.nuuTitleIncludeHeight.Name = "nuuTitleIncludeHeight";
            this.nuuTitleIncludeHeight.Size = new Size(71, 21);
            this.nuuTitleIncludeHeight.TabIndex = 2;
            this.nuuTitleIncludeHeight.TextAlign = HorizontalAlignment.Right;
            this.nuuTitleIncludeHeight.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nuuTitleIncludeHeight.ValueChanged += new EventHandler(this.nuuTitleIncludeHeight_ValueChanged);
            // 
            // nuuTitleHeight
            // 
            this.nuuTitleHeight.DecimalPlaces = 2;
            this.nuuTitleHeight.Location = new Point(71, 15);
            this.nuuTitleHeight.Maximum = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.nuuTitleHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.nuuTitleHeight.Name = "nuuTitleHeight";
            this.nuuTitleHeight.Size = new Size(71, 21);
            this.nuuTitleHeight.TabIndex = 2;
            this.nuuTitleHeight.TextAlign = HorizontalAlignment.Right;
            this.nuuTitleHeight.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nuuTitleHeight.ValueChanged += new EventHandler(this.nuuTitleHeight_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(10, 41);
            this.label7.Name = "label7";
            this.label7.Size = new Size(35, 12);
            this.label7.TabIndex = 1;
            this.label7.Text = "行高:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(178, 17);
            this.label8.Name = "label8";
            this.label8.Size = new Size(71, 12);
            this.label8.TabIndex = 1;
            this.label8.Text = "包含头高度:";
            // 
            // nuuFixColumn
            // 
            this.nuuFixColumn.Location = new Point(79, 83);
            this.nuuFixColumn.Maximum = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.nuuFixColumn.Name = "nuuFixColumn";
            this.nuuFixColumn.Size = new Size(41, 21);
            this.nuuFixColumn.TabIndex = 2;
            this.nuuFixColumn.TextAlign = HorizontalAlignment.Right;
            this.nuuFixColumn.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nuuFixColumn.ValueChanged += new EventHandler(this.nuuFixColumn_ValueChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(2, 111);
            this.label15.Name = "label15";
            this.label15.Size = new Size(119, 12);
            this.label15.TabIndex = 1;
            this.label15.Text = "每行高度(逗号分隔):";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(2, 85);
            this.label14.Name = "label14";
            this.label14.Size = new Size(71, 12);
            this.label14.TabIndex = 1;
            this.label14.Text = "左边固定列:";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.tabControl1);
            this.splitContainer1.Panel2.Controls.Add(this.repDemo);
            this.splitContainer1.Size = new Size(652, 481);
            this.splitContainer1.SplitterDistance = 361;
            this.splitContainer1.TabIndex = 7;
            // 
            // repDemo
            // 
            this.repDemo.DataSource = null;
            this.repDemo.Dock = DockStyle.Fill;
            this.repDemo.Location = new Point(0, 0);
            this.repDemo.Name = "repDemo";
            this.repDemo.ReadOnly = false;
            this.repDemo.Size = new Size(652, 116);
            this.repDemo.TabIndex = 1;
            this.repDemo.Title.DefaultColumnWidth = 10F;
            this.repDemo.Title.Height = -1F;
            this.repDemo.Title.IncludeHeight = 2F;
            this.repDemo.Title.RowHeight = 6F;
            this.repDemo.Title.RowHeightDetail = "";
            // 
            // ReportEditorDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(652, 516);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Name = "ReportEditorDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "StatReport表式定义";
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.spMain.Panel1.ResumeLayout(false);
            this.spMain.Panel2.ResumeLayout(false);
            this.spMain.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.spRight.Panel1.ResumeLayout(false);
            this.spRight.Panel2.ResumeLayout(false);
            this.spRight.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panEmpty.ResumeLayout(false);
            this.panEmpty.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)(this.nuuTitleRowHeight)).EndInit();
            ((ISupportInitialize)(this.nuuTitleDefaultColumnWidth)).EndInit();
            ((ISupportInitialize)(this.nuuTitleIncludeHeight)).EndInit();
            ((ISupportInitialize)(this.nuuTitleHeight)).EndInit();
            ((ISupportInitialize)(this.nuuFixColumn)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
