/*
 * Contract for weighted edges whose target can be supplied later by id.
 */
using System;

namespace BP_Selroro.GraphN
{
    interface IEdge
    {

        UInt16 getCost();

        INode getNode();

        bool setNode(INode node);

        UInt16 getID();

    }
}
