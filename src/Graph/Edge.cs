using System;

namespace BP_Selroro.Graph
{
    /// <summary>
    /// A link to a target point with a cost. It holds either a resolved node or a raw id, which is
    /// resolved later.
    /// </summary>
    class Edge : IEdge
    {
        private INode node;
        /// <summary>
        /// The cost is at most 65535, and path sums built from it must also fit in 16 bits.
        /// </summary>
        private UInt16 cost;
        private UInt16 idNode;

        /// <summary>
        /// over-konstruktor - naplni data o Nodu a Costu
        /// </summary>
        /// <param name="node">Node</param>
        /// <param name="cost">cislo urcujuce cenu</param>
        public Edge(INode node, UInt16 cost)
        {
            this.node = node;
            this.cost = cost;
            this.idNode = UInt16.MaxValue;
        }

        /// <summary>
        /// over-konstruktor - naplni data o Idcku z dat a Costu
        /// </summary>
        /// <param name="idNode">id toho, kde to je napojovane</param>
        /// <param name="cost">cislo urcujuce cenu</param>
        public Edge(UInt16 idNode, UInt16 cost)
        {
            this.idNode = idNode;
            this.cost = cost;
        }

        /// <summary>
        /// nacitanie ceny hrany
        /// </summary>
        /// <returns>cena hrany</returns>
        public UInt16 getCost()
        {
            return cost;
        }

        /// <summary>
        /// nacitanie nasledujuceho nodu
        /// </summary>
        /// <returns>nasledujuci Node</returns>
        public INode getNode()
        {
            return node;
        }

        /// <summary>
        /// naplnenie policka node, ak je zadane platne, teda ak node nie je Null
        /// v tom pripade zmaze jeho data o ID
        /// </summary>
        /// <param name="node">node kam to ukazuje</param>
        /// <returns>true, ak je platne zadanie</returns>
        public bool setNode(INode node)
        {
            // A null node leaves both the node and the id unchanged.
            if (node != null)
            {
                this.node = node;
                // 65535 marks the id as resolved, so later resolution passes skip this link.
                this.idNode = UInt16.MaxValue;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// nacitanie Idcka hrany
        /// </summary>
        /// <returns>id hrany</returns>
        public UInt16 getID()
        {
            return idNode;
        }

        /// <summary>
        /// komparator, ktory skontroluje, ci obe hrany obsahuju rovnake udaye
        /// </summary>
        /// <param name="obj">referencia na objekt, s ktorym chceme porovnat hranu</param>
        /// <returns>true pri zhode, false pri nezhode</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            IEdge that = obj as IEdge;
            if (that != null)
            {
                if (this.GetHashCode() == that.GetHashCode())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// generacia kodu hrany
        /// </summary>
        /// <returns>hashcode hrany</returns>
        public override int GetHashCode()
        {
            int hash = 7;
            // Only the target node feeds the hash, which gives the same result for parallel links
            // of different cost.
            hash = (59 * hash) + this.node.GetHashCode();
            return hash;
        }
    }
}
