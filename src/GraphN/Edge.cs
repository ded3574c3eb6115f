/*
 * A directed weighted edge to a target node, created either with the node itself or with only the
 * node's id, which setNode resolves later. An id of UInt16.MaxValue marks an edge whose node is
 * already set.
 */
using System;

namespace BP_Selroro.GraphN
{
    class Edge:IEdge
    {
       
        private INode node;
        private UInt16 cost;
        private UInt16 idNode;

        public Edge(INode node, UInt16 cost)
        {
            this.node = node;
            this.cost = cost;
            this.idNode = UInt16.MaxValue;
        }

        /// <summary>
        /// The node stays null until setNode is called, so getNode returns null in the meantime.
        /// </summary>
        public Edge(UInt16 idNode, UInt16 cost)
        {
            this.idNode = idNode;
            this.cost = cost;
        }

        public UInt16 getCost()
        {
            return this.cost;
        }

        public INode getNode() {
            return this.node;
        }

        public bool setNode(INode node)
        {
            if (node != null)
            {
                this.node = node;
                this.idNode = UInt16.MaxValue;
                return true;
            }
            return false;
        }

        public UInt16 getID()
        {
            return this.idNode;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            IEdge edge = obj as IEdge;

            if (edge == null)
            {
                return false;
            }

            // Equality compares only hashes built from the target node, so two edges to the same
            // node with different costs count as equal.
            if (this.GetHashCode() == edge.GetHashCode())
            {
                return true;
            }
            return false;
        }

        public override int GetHashCode()
        {
            int hash = 7;

            // Calls into node, so this throws NullReferenceException while node is still null.
            hash = 59 * hash + this.node.GetHashCode();

            return hash;
        }
    }
}
