/*
 * Wraps INode.CompareTo in a non-generic IComparer so that an ArrayList of nodes can be sorted by
 * distance.
 */
using System.Collections;
using System;

namespace BP_Selroro.Graph {
    class NodeComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            INode node1, node2;
            // A null argument, or one that is not an INode, throws ArgumentException instead of
            // being ordered.
            if (x is INode)
                node1 = x as INode;
            else
                throw new ArgumentException("Objekt neni typu INode");
            if (y is INode)
                node2 = y as INode;
            else
                throw new ArgumentException("Objekt neni typu INode");
            return node1.CompareTo(node2);
        }
    }
}
