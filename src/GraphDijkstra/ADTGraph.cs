using System.Collections;
using BP_Selroro.Graph;

namespace BP_Selroro.GraphDijkstra
{
    /// <summary>
    /// trieda ADTGraph, ktory spracuava Export a Import
    /// </summary>
    class ADTGraph : IADTGraph
    {
        /// <summary>
        /// Imported points. They hold their links but do not own the points the links target.
        /// </summary>
        private System.Collections.ArrayList nodes;
        private double scale;
        private string copyright;

        /// <summary>
        /// konstruktor pri externom Importe, nastavenie pola a natavenie ovlastnenie mapy
        /// </summary>
        public ADTGraph()
        {
            nodes = new ArrayList();
            // A scale of 1 is the default until setInfo is called.
            scale = 1;
        }

        /// <summary>
        /// konstruktor pri disku, kde mame zeritko
        /// </summary>
        /// <param name="scale">scale mapy</param>
        public ADTGraph(double scale)
        {
            nodes = new ArrayList();
            this.scale = scale;
        }

        /// <summary>
        /// nastavenie dat z pola na externe pole
        /// </summary>
        /// <param name="nodesColl">kolekcia prijatych dat</param>
        public void setNodes(ICollection nodesColl)
        {
            // Appends to the list and does not replace it, so call clear first when reloading.
            nodes.AddRange(nodesColl);
        }

        /// <summary>
        /// vyprazdnenie pola
        /// </summary>
        public void clear()
        {
            nodes.Clear();
        }

        /// <summary>
        /// test konca pola dat
        /// </summary>
        /// <returns>true ak je prazdne</returns>
        public bool isEmpty()
        {
            if (nodes.Count == 0)//ak sme prazdni
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// velkost pola
        /// </summary>
        /// <returns>velkost</returns>
        public int size()
        {
            return nodes.Count;
        }

        /// <summary>
        /// podpora pre enumerator a vytvaranie hran v importe
        /// </summary>
        /// <returns>enumerator</returns>
        public IEnumerator GetEnumerator()
        {
            return nodes.GetEnumerator();
        }

        /// <summary>
        /// nacitanie Nodov u pozadovanych ID, nova verzia
        /// </summary>
        /// <returns>true pri platnom zadani</returns>
        public bool setNodesFromID()
        {
            foreach (INode node in nodes)//z celeho zoznamu nodov
            {
                if (node.getOutgoingEdges().Count > 0)//ak list obsahuje nieco
                {
                    foreach (IEdge edge in node.getOutgoingEdges())//z celeho zoznamu hran
                    {
                        // A link already resolved (id 65535) is skipped, so running this again
                        // does nothing to it.
                        if (edge.getID() != ushort.MaxValue)//ak id nieje nedefinovane
                        {
                            foreach (INode node2 in nodes)
                            {
                                // The first point with a matching id wins. If no point matches,
                                // the link stays unresolved and the result is still true.
                                if (node2.getId() == edge.getID())//ak najdeme Id z edge v zozname nodov
                                {
                                    bool result = edge.setNode(node2);//tak najdeme Id ukazujuce na Node
                                    if (!result)//setuje data Nodu do hrany a zmaze Id, toto sa robi pri kazdom opakovani 
                                    {
                                        // Ends the pass early. Links after this one stay
                                        // unresolved.
                                        return false;
                                    }
                                    else
                                    {
                                        // Stops at the first match, so any later duplicate ids are
                                        // never used.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Nastavnie infa o dragom premennom: skupseli "COPYRIGHT" a "SCALE"
        /// </summary>
        /// <param name="scale"> velkost scalu</param>
        /// <param name="copyright"> data ohladom majitela</param>
        public void setInfo(double scale, string copyright)
        {
            this.scale = scale;
            this.copyright = copyright;
        }

        /// <summary>
        /// nacitanie infa o scale mapy
        /// </summary>
        /// <returns>info o scale</returns>
        public double getScale()
        {
            return scale;
        }

        /// <summary>
        /// nacitanie infa o majitelovi mapy
        /// </summary>
        /// <returns>info o majitelovi</returns>
        public string getCopyright()
        {
            return copyright;
        }
    }
}
