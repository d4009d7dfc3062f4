using System;
using System.Collections.Generic;

namespace P.StatReport.Data
{
    /// <summary>
    /// 表头定义：TitleNodes 是表头的节点树，每个叶节点对应 Columns 中同位置的一列；IncludeNodes 是包含头，
    /// 一个包含头节点的子节点（按名称对应表头中的同级节点）在表头上用一条高 IncludeHeight 的横栏括起来。
    /// 高度和宽度的单位都是毫米。
    /// </summary>
    public class Title
    {
        /// <summary>
        /// Include height of the title rendered last. Table.CheckSize reads it so that the include
        /// rows keep their own height when a child table is stretched.
        /// </summary>
        public static float PublicIncludeHeight = 2;

        private NodeCollection FTitleNodes = new NodeCollection();
        private NodeCollection FIncludeNodes = new NodeCollection();
        private ColumnCollection FColumns = new ColumnCollection();
        private float FHeight = -1;
        private float FIncludeHeight = 2;
        private float FRowHeight = 6;
        private float FDefaultColumnWidth = 10;
        private string FRowHeightDetail = string.Empty;
        private float[] FRowHeights = new float[0];

        public Title()
        {
        }

        public virtual NodeCollection TitleNodes { get { return FTitleNodes; } }
        public virtual NodeCollection IncludeNodes { get { return FIncludeNodes; } }
        public virtual ColumnCollection Columns { get { return FColumns; } }

        /// <summary>
        /// 表头总高度；-1（或不大于 0 的值）表示按各层行高自动计算。
        /// </summary>
        public float Height { get { return FHeight; } set { FHeight = value; } }
        public float IncludeHeight { get { return FIncludeHeight; } set { FIncludeHeight = value; } }
        public float RowHeight { get { return FRowHeight; } set { FRowHeight = value; } }
        public float DefaultColumnWidth { get { return FDefaultColumnWidth; } set { FDefaultColumnWidth = value; } }

        /// <summary>
        /// 每层的行高，逗号分隔，如 "8,6"；没有列出的层用 RowHeight。不是数字的项使 float.Parse 抛出异常，
        /// 原来的值不变。
        /// </summary>
        public string RowHeightDetail
        {
            get { return FRowHeightDetail; }
            set
            {
                List<float> heights = new List<float>();
                if (!string.IsNullOrEmpty(value))
                {
                    foreach (string item in value.Split(','))
                        heights.Add(float.Parse(item));
                }
                FRowHeights = heights.ToArray();
                FRowHeightDetail = value;
            }
        }

        private float GetLevelHeight(int ALevel)
        {
            return ALevel < FRowHeights.Length ? FRowHeights[ALevel] : RowHeight;
        }

        public void CopyFrom(Title ATitle)
        {
            Height = ATitle.Height;
            IncludeHeight = ATitle.IncludeHeight;
            RowHeight = ATitle.RowHeight;
            DefaultColumnWidth = ATitle.DefaultColumnWidth;
            RowHeightDetail = ATitle.RowHeightDetail;
            TitleNodes.Clear();
            TitleNodes.CopyFrom(ATitle.TitleNodes);
            IncludeNodes.Clear();
            IncludeNodes.CopyFrom(ATitle.IncludeNodes);
            Columns.Clear();
            Columns.CopyFrom(ATitle.Columns);
        }

        /// <summary>
        /// Makes one column per leaf node, matched by position: the columns already there keep
        /// their settings, new ones take DefaultColumnWidth and surplus ones at the end go.
        /// ColumnIndex is set to the position.
        /// </summary>
        public void ReBuildColumn()
        {
            int leafCount = 0;
            foreach (Node node in TitleNodes.GetAllChildNodes())
            {
                if (node.IsLeaf)
                    leafCount++;
            }
            while (Columns.Count > leafCount)
                Columns.RemoveAt(Columns.Count - 1);
            while (Columns.Count < leafCount)
            {
                Column column = new Column();
                column.Width = DefaultColumnWidth;
                Columns.Add(column);
            }
            for (int i = 0; i < Columns.Count; i++)
                Columns[i].ColumnIndex = i;
        }

        /// <summary>
        /// The column of a leaf node, by the leaf's position; null when the node is no leaf of
        /// TitleNodes or has no column yet.
        /// </summary>
        public Column GetColumnByNode(Node ANode)
        {
            int k = 0;
            foreach (Node node in TitleNodes.GetAllChildNodes())
            {
                if (node.IsLeaf)
                {
                    if (node == ANode)
                        return k < Columns.Count ? Columns[k] : null;
                    k++;
                }
            }
            return null;
        }

        /// <summary>
        /// Lays the header out as nested tables: the root has one row with a cell per top-level
        /// item. A node with children becomes a child table whose first row holds its text across
        /// all its columns and whose second row holds its children; an include group becomes a
        /// child table whose first row is an empty strip of IncludeHeight. A leaf is a plain cell
        /// as wide as its column. Sizes are settled (RootAdjust) and shared borders are drawn once
        /// (AdjustBorder).
        /// </summary>
        public Table RenderContents()
        {
            PublicIncludeHeight = IncludeHeight;
            int leaf = 0;
            Table table = BuildTable(null, 0, GetItems(TitleNodes), 0, ref leaf);
            if (Height > 0)
                table.RowHeights[0] = Height;
            table.RootAdjust();
            table.AdjustBorder();
            return table;
        }

        /// <summary>
        /// The header of leaf columns AStartColumnIndex..AEndColumnIndex, both inclusive; null when
        /// the range holds no column. A parent cut by the range keeps the share of its text that
        /// matches the width kept.
        /// </summary>
        public Table RenderContents(int AStartColumnIndex, int AEndColumnIndex)
        {
            Table table = RenderContents().GetSubTable(AStartColumnIndex, AEndColumnIndex);
            if (table != null)
                table.RootAdjust();
            return table;
        }

        /// <summary>
        /// One level of the header. ACaption null makes the one-row root; otherwise row 0 holds
        /// ACaption over all columns at ACaptionHeight and row 1 the items.
        /// </summary>
        private Table BuildTable(string ACaption, float ACaptionHeight, List<object> AItems, int ALevel, ref int ALeaf)
        {
            Table table = new Table();
            table.RowCount = ACaption == null ? 1 : 2;
            table.ColumnCount = AItems.Count;
            int row = table.RowCount - 1;
            if (ACaption != null && AItems.Count > 0)
            {
                table[0, 0].Text = ACaption;
                table[0, 0].ColumnSpan = AItems.Count;
                table.RowHeights[0] = ACaptionHeight;
            }
            table.RowHeights[row] = 0;
            for (int i = 0; i < AItems.Count; i++)
            {
                TableCell cell = table[row, i];
                Node node = AItems[i] as Node;
                if (node != null && node.IsLeaf)
                {
                    cell.Text = node.Text;
                    table.ColumnWidths[i] = ALeaf < Columns.Count ? Columns[ALeaf].Width : DefaultColumnWidth;
                    ALeaf++;
                    cell.Height = GetLevelHeight(ALevel);
                }
                else
                {
                    if (node != null)
                        cell.ChildTable = BuildTable(node.Text, GetLevelHeight(ALevel), GetItems(node.Nodes), ALevel + 1, ref ALeaf);
                    else
                        cell.ChildTable = BuildTable(string.Empty, IncludeHeight, (List<object>)AItems[i], ALevel, ref ALeaf);
                    table.ColumnWidths[i] = cell.ChildTable.Width;
                    cell.Height = cell.ChildTable.Height;
                }
            }
            return table;
        }

        /// <summary>
        /// The nodes of one level, with every run of them that an include node names wrapped into a
        /// group (a list of its own).
        /// </summary>
        private List<object> GetItems(NodeCollection ANodes)
        {
            List<object> items = new List<object>();
            foreach (Node node in ANodes)
                items.Add(node);
            GroupIncludes(items, IncludeNodes);
            return items;
        }

        /// <summary>
        /// An include node whose children all stand in AItems wraps the run from the first to the
        /// last of them; its own include children are then looked for inside that run. Include
        /// nodes that do not match here are looked through for deeper ones.
        /// </summary>
        private void GroupIncludes(List<object> AItems, NodeCollection AIncludes)
        {
            foreach (Node include in AIncludes)
            {
                int first = -1;
                int last = -1;
                foreach (Node child in include.Nodes)
                {
                    int index = -1;
                    for (int i = 0; i < AItems.Count; i++)
                    {
                        if (AItems[i] is Node && (AItems[i] as Node).Name == child.Name)
                            index = i;
                    }
                    if (index == -1)
                    {
                        first = -1;
                        break;
                    }
                    if (first == -1 || index < first)
                        first = index;
                    last = Math.Max(last, index);
                }
                if (first == -1)
                {
                    GroupIncludes(AItems, include.Nodes);
                    continue;
                }
                List<object> group = AItems.GetRange(first, last - first + 1);
                AItems.RemoveRange(first, last - first + 1);
                AItems.Insert(first, group);
                GroupIncludes(group, include.Nodes);
            }
        }
    }
}
