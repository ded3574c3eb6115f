/*
 * Represents a graph vertex with an id, a point position, a visited flag, a distance and a list of
 * outgoing edges. The distance starts at ushort.MaxValue and is read and written from outside
 * through getDistance and setDistance. CompareTo orders nodes by distance alone, while Equals and
 * GetHashCode use the id and coords.
 */
using System;
using System.Collections;
using System.Drawing;

namespace BP_Selroro.Graph
{
    class Node : INode, IComparable<INode>, IEnumerable
    {
        private Point coords;
        private ushort id;
        private bool visited;
        private ushort distance = ushort.MaxValue;
        /// <summary>
        /// The same list is returned by getOutgoingEdges and enumerated by GetEnumerator, so
        /// callers see and can change it; resetDistance casts its items to IEdge.
        /// </summary>
        private ArrayList outgoingEdges = new ArrayList();

        public Node(ushort id, Point coords)
        {
            this.coords = coords;
            this.id = id;
            this.visited = false;
        }
        public Point getCoords()
        {
            return this.coords;
        }

        public ushort getDistance()
        {
            return this.distance;
        }

        public ushort getId()
        {
            return this.id;
        }

        public ArrayList getOutgoingEdges()
        {
            return this.outgoingEdges;
        }

        public void setVisited(bool visited)
        {
            this.visited = visited;
        }

        /// <summary>
        /// Only distance is compared, so two different nodes with equal distance give 0; for
        /// example, distances 5 and 9 give a negative result.
        /// </summary>
        public int CompareTo(INode other)
        {
            return this.distance.CompareTo(other.getDistance());
        }

        public override string ToString()
        {
            return this.id.ToString();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Any INode implementation can be equal to a Node, not only another Node.
            var other = obj as INode;
            if (other != null)
            {
                // Equal coords and id make equal nodes.
                if (this.coords == other.getCoords() && this.id == other.getId())
                {
                    return true;
                }
            }
            return false;
        }

        public override int GetHashCode()
        {
            int hash = 7;
            // The hash mixes the same two fields that Equals tests, so equal nodes get equal
            // hashes.
            hash = 73 * hash + this.coords.GetHashCode();
            hash = 73 * hash + this.id;
            return hash;
        }

        public void setDistance(ushort distance)
        {
            this.distance = distance;
        }

        /// <summary>
        /// Sets the distance of each outgoing edge's target node back to ushort.MaxValue; this
        /// node's own distance is not changed.
        /// </summary>
        public void resetDistance()
        {
            foreach (IEdge edge in this.outgoingEdges)
            {
                edge.getNode().setDistance(ushort.MaxValue);
            }
        }

        /// <summary>
        /// Edges are appended to the existing list, not replacing it, and duplicates are kept; a
        /// null collection is ignored.
        /// </summary>
        public void setOutgoingEdge(ICollection edges)
        {
            if (edges != null)
                this.outgoingEdges.AddRange(edges);
        }

        public IEnumerator GetEnumerator()
        {
            return this.outgoingEdges.GetEnumerator();
        }
    }
}
