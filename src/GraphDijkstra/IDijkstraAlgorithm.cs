/*
 * Shortest paths from the first node; call start before getPath.
 */
using System.Collections;

namespace BP_Selroro.GraphDijkstra
{
    interface IDijkstraAlgorithm
    {
        void start();
        System.Collections.ArrayList getPath(INode target);
    }
}
