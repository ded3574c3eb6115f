/*
 * A graph vertex identified by id and screen coordinates, holding its outgoing edges and a
 * changeable distance. Distance starts at UInt16.MaxValue, and CompareTo orders nodes by it, which
 * NodeComparer and the priority queue use for ordering. Equality and hashing combine coordinates
 * and id, so two nodes with the same id but different coordinates are distinct.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace BP_Selroro.GraphN
{
    class Node : INode
    {
        private ArrayList outgoingEdges = new ArrayList();
        private Point coords;
        /// <summary>
        /// UInt16.MaxValue stands for a distance not yet reached.
        /// </summary>
        private ushort distance = UInt16.MaxValue;
        private UInt16 id;
        private bool visited;

        public Node(UInt16 id, Point coords)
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

        /// <summary>
        /// Returns the live list, so changes made by a caller change this node's edges.
        /// </summary>
        public ArrayList getOutgoingEdges()
        {
            return this.outgoingEdges;
        }

        public void setVisited(bool visited)
        {
            this.visited = visited;
        }

        public int CompareTo(INode other)
        {
            return this.distance.CompareTo(other.getDistance());
        }

        public override string ToString()
        {
           
            // pouze ID pro jednoduchost
            return this.id.ToString();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            INode node = obj as INode;

            if (node == null)
            {
                return false;
            }

            // Equal coordinates and id make equal nodes.
            if (this.coords == node.getCoords() && this.id == node.getId())
            {
                return true;
            }

            return false;
        }

        public override int GetHashCode()
        {
            int hash = 7;

            hash = 73 * hash + this.coords.GetHashCode();
            // The multiply may overflow and wrap, which is harmless for hashing.
            hash = 73 * hash + this.id;

            return hash;
        }

        public void setDistance(ushort distance)
        {
            this.distance = distance;
        }

        /// <summary>
        /// Resets the distance of every neighbour reached by an outgoing edge, but not this node's
        /// own distance.
        /// </summary>
        public void resetDistance()
        {
            foreach (IEdge edge in outgoingEdges)
            {
                edge.getNode().setDistance(UInt16.MaxValue);
            }
        }

        /// <summary>
        /// A null collection is ignored, and edges are appended, so repeated calls pile up
        /// duplicates.
        /// </summary>
        public void setOutgoingEdge(ICollection edges)
        {
            if (edges != null)
            {
                this.outgoingEdges.AddRange(edges);
            }
        }
        public IEnumerator GetEnumerator()
        {
            return this.outgoingEdges.GetEnumerator();
        }
    }
    
}
