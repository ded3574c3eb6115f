/*
 * Adapts INode.CompareTo to the non-generic IComparer that ArrayList.Sort expects, so nodes sort
 * by ascending distance. Any argument that is not an INode, including null, raises
 * ArgumentException.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace BP_Selroro.GraphN
{
    class NodeComparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            //skonci Argument exception pokud nejsou patrne nextnode
            INode value1;
            if (x is INode)
            {
                value1 = x as INode;
            }
            else
            {
                throw new System.ArgumentException("Objekt neni typu INode");
            }

            INode value2;

            if (y is INode)
            {
                value2 = y as INode;
            }
            else
            {
                throw new System.ArgumentException("Objekt neni typu INode");
            }

            // Equal distances return zero, and since ArrayList.Sort is unstable, tied nodes come
            // out in no fixed order.
            return value1.CompareTo(value2);
        }
    }
}
