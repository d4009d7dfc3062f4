/*
 * A tree view that builds its nodes from a DataTable, where a category column holds a
 * backslash-separated path such as "A\B". AddNodesFromDB stores the column names and table in
 * fields, clears the tree, and passes each row, sorted by category and then label, to
 * AddCategoryRecNode. That method walks or creates one node per path segment, so rows that share a
 * prefix share parent nodes. ProcessNodeText strips a leading "NN." from the shown text.
 */
namespace P.Web.UI
{
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Text.RegularExpressions;
    using System.Data;

    public class DBTreeView : TreeView
    {
        /// <summary>
        /// Set by each AddNodesFromDB call before any row is added; the row methods read these
        /// fields, so they only work after that call.
        /// </summary>
        private string FCategoryField;
        private string FDisplayLabelField;
        private DataTable FTable;

        public DBTreeView()
        {
        }

        public void AddNodesFromDB(DataTable ATable, string CategoryField, string ADisplayLabelField)
        {
            this.FCategoryField = CategoryField;
            this.FDisplayLabelField = ADisplayLabelField;
            this.FTable = ATable;

            this.Nodes.Clear();

            // Sorting puts rows with the same category next to each other and in order, so
            // siblings are added in sorted order.
            DataView dv = new DataView(ATable, "", CategoryField + "," + FDisplayLabelField, DataViewRowState.CurrentRows);
            for (int i = 0; i < dv.Count; i++)
            {
                AddCategoryRecNode(dv[i].Row);
            }
        }

        public void AddNodesFromDB(DataTable ATable, string CategoryField)
        {
            this.FCategoryField = CategoryField;
            // With no label column, the category path also supplies the node text.
            this.FDisplayLabelField = CategoryField;
            this.FTable = ATable;

            this.Nodes.Clear();
            DataView dv = new DataView(ATable, "", CategoryField, DataViewRowState.CurrentRows);
            for (int i = 0; i < dv.Count; i++)
            {
                AddCategoryRecNode(dv[i].Row);
            }
        }

        private string ProcessNodeText(string ANodeText)
        {
            // Two digits and a dot at the start act as an ordering prefix: "01.Tools" is shown as
            // "Tools", while the node Value keeps "01.Tools".
            if (System.Text.RegularExpressions.Regex.IsMatch(ANodeText, "^[0-9][0-9][.]"))
            {
                return ANodeText.Substring(3);
            }
            else
            {
                return ANodeText;
            }
        }

        private void AddRecNode(DataRow ARow)
        {
            bool NodeExists;
            TreeNode NewNode = null;
            String rowFullCategoryName = ARow[this.FCategoryField].ToString() + @"\" + ARow[FDisplayLabelField].ToString();
            string[] Splitted = rowFullCategoryName.Split('\\');
            TreeNodeCollection curLevelNodes = this.Nodes;
            // An empty category puts the label straight at the root; otherwise the label becomes
            // the last path segment.
            if (ARow[this.FCategoryField].ToString() == String.Empty)
            {
                TreeNode tpNode = new TreeNode();
                tpNode.Text = ProcessNodeText(ARow[this.FDisplayLabelField].ToString());
                tpNode.Value = ARow[this.FDisplayLabelField].ToString();
                this.Nodes.Add(tpNode);
            }
            else
            {
                int j = 0;
                foreach (string s in Splitted)
                {
                    j++;
                    NodeExists = false;
                    string st;
                    foreach (TreeNode CurNode in curLevelNodes)
                    {
                        st = CurNode.Value;
                        if (s == st)
                        {
                            curLevelNodes = CurNode.ChildNodes;
                            NodeExists = true;
                            break;
                        }

                    }
                    if (!NodeExists)
                    {
                        TreeNode tpNode = new TreeNode();
                        tpNode.Text = ProcessNodeText(s);
                        tpNode.Value = s;
                        curLevelNodes.Add(tpNode);
                        curLevelNodes = tpNode.ChildNodes;
                        NewNode = tpNode;
                    }
                }
            }
        }

        private void AddCategoryRecNode(DataRow ARow)
        {
            bool NodeExists;
            string s = ARow[this.FCategoryField].ToString();
            string t = ARow[this.FDisplayLabelField].ToString();
            // The label column is split the same way, so segment i of the label gives the text for
            // segment i of the category; it must have at least as many segments. Example: category
            // "A\B" with label "01.Tools\02.Saws" gives root Value "A" with Text "Tools" and child
            // Value "B" with Text "Saws".
            string[] CatNodes = ARow[this.FCategoryField].ToString().Split('\\');
            string[] TextNodes = ARow[this.FDisplayLabelField].ToString().Split('\\');
            TreeNodeCollection curLevelNodes = this.Nodes;
            for (int i = 0; i < CatNodes.Length; i++)
            {
                string CatNodeValue = CatNodes[i];

                NodeExists = false;
                // Nodes are matched by Value within the current level only, so a repeated path
                // adds nothing and keeps the existing node's text.
                foreach (TreeNode CurNode in curLevelNodes)
                {
                    if (CatNodeValue == CurNode.Value)
                    {
                        curLevelNodes = CurNode.ChildNodes;
                        NodeExists = true;
                        break;
                    }
                }
                if (!NodeExists)
                {
                    TreeNode tpNode = new TreeNode();
                    tpNode.Text = ProcessNodeText(TextNodes[i]);
                    tpNode.Value = CatNodeValue;
                    curLevelNodes.Add(tpNode);
                    curLevelNodes = tpNode.ChildNodes;
                }
            }
        }
    }
}
