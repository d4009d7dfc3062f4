using System;
using System.Collections;
using System.Collections.Generic;

namespace P.StatReport.Data
{
    public class NodeCollection : CollectionBase
    {
        public NodeCollection()
        {
        }

        public Node this[int index]
        {
            get
            {
                return (Node)List[index];
            }
        }

        public int Add(Node value)
        {
            return List.Add(value);
        }

        public void Insert(int index, Node value)
        {
            List.Insert(index, value);
        }

        public void Remove(Node value)
        {
            List.Remove(value);
        }

        /// <summary>
        /// Appends a deep copy of every node of ASource; the nodes already here stay.
        /// </summary>
        public void CopyFrom(NodeCollection ASource)
        {
            foreach (Node node in ASource)
                Add(node.Clone() as Node);
        }

        /// <summary>
        /// Searches the whole tree depth first and returns the first node of that name, or null.
        /// </summary>
        public Node FindNodeByName(string AName)
        {
            foreach (Node node in GetAllChildNodes())
            {
                if (node.Name == AName)
                    return node;
            }
            return null;
        }

        /// <summary>
        /// Every node of the tree in depth-first order, each parent before its children, so the
        /// leaves come in column order.
        /// </summary>
        public IEnumerable<Node> GetAllChildNodes()
        {
            foreach (Node node in List)
            {
                yield return node;
                foreach (Node child in node.Nodes.GetAllChildNodes())
                    yield return child;
            }
        }
    }
}
