using System;
using System.Collections;
using System.Collections.Generic;

namespace BP_Selroro.GraphDijkstra
{
    class Graph : IGraph
    {
        private ArrayList nodes;
        private double scale;
        private string copyright;

        public Graph()
        {
            nodes = new ArrayList();
            scale = 1;
        }


        public Graph(double scale)
        {
            nodes = new ArrayList();
            this.scale = scale;
        }

        public void setNodes(ICollection nodesColl)
        {
            this.nodes.AddRange(nodesColl);
        }

        public void clear()
        {
            this.nodes.Clear();
        }

        public bool isEmpty()
        {
            if (this.nodes.Count == 0)
            {
                return true;
            }
            return false;
        }

        public int size()
        {
            return this.nodes.Count;
        }

        public IEnumerator GetEnumerator()
        {
            return this.nodes.GetEnumerator();
        }

        /// <summary>
        /// For each edge whose id is not UInt16.MaxValue (the marker for an edge already linked),
        /// this scans all nodes, takes the first one with that id and links it. setNode then resets
        /// the edge id to MaxValue, so a second call skips those edges. Returns false only if
        /// setNode rejects the node; an id with no matching node leaves the edge unlinked without
        /// error.
        /// </summary>
        public bool setNodesFromID()
        {
            foreach (INode nodeInNodes in this.nodes)
            {
                if (nodeInNodes.getOutgoingEdges().Count > 0)
                {
                    foreach (GraphN.IEdge edgeInNode in nodeInNodes.getOutgoingEdges())
                    {
                        if (edgeInNode.getID() != System.UInt16.MaxValue)
                        {
                            foreach (INode node in nodes)
                            {
                                if (node.getId() == edgeInNode.getID())
                                {
                                    if (!edgeInNode.setNode(node))
                                    {
                                        return false;
                                    }
                                    break;
                                }
                            }

                        }

                    }
                }
            }

            return true;
        }

        public void setInfo(double scale, string copyright)
        {
            this.scale = scale;
            this.copyright = copyright;
        }

        public double getScale()
        {
            return this.scale;
        }

        public string getCopyright()
        {
            return this.copyright;
        }

    }
}
