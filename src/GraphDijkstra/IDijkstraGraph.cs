/*
 * Start node plus every node reached from it by depth-first search.
 */
using System.Collections;

namespace BP_Selroro.GraphDijkstra
{
    interface IDijkstraGraph
    {
        INode getFirstNode();
        ArrayList getNodes();
    }
}
