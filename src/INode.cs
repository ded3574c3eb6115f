/*
 * Graph vertex with coordinates, ID, outgoing edges and a changeable Dijkstra distance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace BP_Selroro
{
    interface INode : IComparable<INode>, IEnumerable
    {
        Point getCoords();
        /// <summary>
        /// Adding an edge cost goes through Convert.ToUInt16, which throws past 65535.
        /// </summary>
        UInt16 getDistance();
        void setDistance(UInt16 distance);
        UInt16 getId();
        ArrayList getOutgoingEdges();
        void setOutgoingEdge(ICollection edges);
        void setVisited(bool visited);
        void resetDistance();
    }
}
