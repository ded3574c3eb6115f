using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BP_Selroro.Graph;

namespace BP_Selroro.GraphDijkstra
{
    /// <summary>
    /// Trieda obsahujuca Logiku Dijkstrovho algoritmu
    /// </summary>
    class DijkstraAlgorithm : IDijkstraAlgorithm
    {
        private IDijkstraGraph graph;
        private IPriorityQueue queue;
        private Dictionary<INode, INode> predecessors;

        /// <summary>
        /// konstruktor Dijkstrovho algoritmu
        /// </summary>
        /// <param name="graph">samotny graf</param>
        public DijkstraAlgorithm(IDijkstraGraph graph)
        {
            if (graph != null)
            {
                this.graph = graph;
                // The start must have distance 0 before queueing, so it is dequeued first. Other
                // points keep whatever distance they already hold.
                this.graph.getFirstNode().setDistance(0);
                // The queue orders points by NodeComparer, so the one with the lowest distance
                // comes out first.
                queue = new PriorityQueue(new NodeComparer());//nevyhodne, ale preferujem efektivne dialo
                queue.add(graph.getNodes());
                predecessors = new Dictionary<INode, INode>();
            }
        }

        /// <summary>
        /// start dijkstrovho algoritmu
        /// </summary>
        public void start()
        {
            while (!queue.isEmpty())//prejdenie celej priority queue
            {
                //vybratie Nodu s najlepsou cenou
                INode current = (INode)queue.remove();

                //prechadzanie celeho outoing listu tohto Nodu
                //v tejto sekcii sa robi samotny algoritmus
                foreach (IEdge edge in current.getOutgoingEdges())
                {
                    //naplnenie premennych
                    INode next = edge.getNode(); //nasledujuci Node
                    // The sum is checked. A total above 65535 makes Convert throw
                    // OverflowException.
                    UInt16 dist = Convert.ToUInt16(edge.getCost() + current.getDistance()); //prepocitany cost

                    //ak je lepsia uloha
                    if (dist < next.getDistance())
                    {
                        //zapisanie danych prepocitanych cien
                        next.setDistance(dist);
                        // The point is already queued, so its position is updated and it is not
                        // added a second time.
                        queue.update(next);
                        //pridanie Nodu rodica tohto Nodu, pre neskorsie spatne vyhodnotenie
                        if (predecessors.ContainsKey(next))
                        {
                            predecessors.Remove(next);
                            predecessors.Add(next, current);
                        }
                        else
                        {
                            predecessors.Add(next, current);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// nacitanie hladanej cesty v takom poradi, ako bola najdena
        /// </summary>
        /// <param name="target">jeden urceny bod</param>
        /// <returns>retazec nodov</returns>
        public ArrayList getPath(INode target)
        {
            ArrayList route = new ArrayList();
            INode next = target;

            route.Add(next);//pridanie do zoznamu zadany target
            try//nacitanie hladanej cesty, nemusi dostat cestu (nie je vybrane ani jedno node = NULL)
            {
            // The walk stops when it reaches the root, so the root is added once, after the loop.
            while (predecessors[next] != graph.getFirstNode())//hladanie rodica pre jeden urcity INode
            {
                next = predecessors[next];
                route.Add(next);
            }
            route.Add(graph.getFirstNode());//finalne skoncenie v uvodnom bode
            route.Reverse(); //obratenie retazca

            return route; //finalne navratenie retazca
            }
            catch (Exception)
            {
                return null;
            }
           
        }
    }
}
