using System;
using System.Collections;
using System.Linq;
using BP_Selroro.Graph;

namespace BP_Selroro.GraphDijkstra
{
    /// <summary>
    /// trieda implementujuca IDijkstraGraph
    /// </summary>
    class DijkstraGraph : IDijkstraGraph
    {
        /// <summary>
        /// The root point, and the start of every route computed over this graph.
        /// </summary>
        private INode firstNode;
        /// <summary>
        /// Holds every point reachable from the root, each exactly once, with the root first.
        /// </summary>
        private ArrayList nodes;
        /// <summary>
        /// Ids of points already collected. Points are told apart by id, so duplicate ids count as
        /// one point.
        /// </summary>
        private ArrayList visited;

        /// <summary>
        /// konstruktor grafu pre Dijkstra algoritmus
        /// </summary>
        /// <param name="firstNode">prvy Node</param>
        public DijkstraGraph(INode firstNode)
        {
            this.firstNode = firstNode;
            nodes = new ArrayList();
            visited = new ArrayList();
            // Collection runs in the constructor, so links added later are not picked up.
            this.discoverGraph();
        }

        /// <summary>
        /// metoda na preverzu do hlbky daneho grafu a kopirovania jeho Nodov do pola nodes
        /// </summary>
        private void discoverGraph()
        {
            // A null root leaves the list empty.
            if (firstNode != null)
            {
                nodes.Add(this.getFirstNode());
                visited.Add(this.getFirstNode().getId());//pridanie do poctu navstivenych
                foreach (IEdge edge in firstNode.getOutgoingEdges()) //navstivenie consekventnych nodov tohto nodu
                {
                    if (!visited.Contains(edge.getNode().getId()))
                    {
                        this.dfs(edge.getNode());
                    }
                }
            }
        }

        /// <summary>
        /// metoda na preverzu do hlbky daneho grafu a kopirovania jeho Nodov do pola nodes
        /// </summary>
        /// <param name="node"> aktualny objekt</param>
        private void dfs(INode node)
        {
            visited.Add(node.getId());
            nodes.Add(node);
            foreach (IEdge edge in node.getOutgoingEdges())
            {
                if (!visited.Contains(edge.getNode().getId()))
                {
                    this.dfs(edge.getNode());
                }
            }
        }

        /// <summary>
        /// nacitanie korenoveho elementu
        /// </summary>
        /// <returns>koren</returns>
        public INode getFirstNode()
        {
            return firstNode;
        }

        /// <summary>
        /// nacitanie kopirovaneho pola nodov
        /// </summary>
        /// <returns></returns>
        public ArrayList getNodes()
        {
            return nodes;
        }
    }
}
