using System;
using System.ComponentModel;

namespace P.StatReport.Data
{
    /// <summary>
    /// 表头的一个节点。Name 是节点的唯一名称，Text 是显示在表头上的文字；没有子节点的节点占一列。
    /// </summary>
    public class Node : ICloneable
    {
        private string FName = string.Empty;
        private string FText = string.Empty;
        private NodeCollection FNodes = new NodeCollection();

        public Node()
        {
        }

        public string Name { get { return FName; } set { FName = value; } }
        public string Text { get { return FText; } set { FText = value; } }

        [Browsable(false)]
        public NodeCollection Nodes { get { return FNodes; } }

        [Browsable(false)]
        public bool IsLeaf { get { return FNodes.Count == 0; } }

        [Browsable(false)]
        public bool HasChild { get { return FNodes.Count > 0; } }

        /// <summary>
        /// Deep copy: the children are cloned too, so the copy shares no node with the source.
        /// </summary>
        public object Clone()
        {
            Node r = new Node();
            r.Name = Name;
            r.Text = Text;
            r.Nodes.CopyFrom(Nodes);
            return r;
        }
    }
}
