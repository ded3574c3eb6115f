/*
 * Exposes one animation step that returns a bool.
 */
namespace BP_Selroro.GraphDijkstra
{
    interface ITimerDDA
    {
        bool animate();
    }
}
