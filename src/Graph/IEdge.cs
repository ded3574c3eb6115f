/*
 * Weighted edge pointing at a node, or at a node ID.
 */
using System;

namespace BP_Selroro.Graph
{
    interface IEdge
    {
        UInt16 getCost();
        INode getNode();
        bool setNode(INode node);
        UInt16 getID();
    }
}
