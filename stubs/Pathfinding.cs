// Stand-in for the pathfinding package's types, not the package: empty declarations that
// src/AstarGlobalTypes.cs and src/Pathfinding/PathfindingTypes.cs name; no job calls them.
namespace Pathfinding
{
    public class Path
    {
    }

    public class GraphNode
    {
    }

    public class NavGraph
    {
    }

    public struct Progress
    {
    }

    public struct Int3
    {
    }

    public struct GraphHitInfo
    {
    }

    public class GraphUpdateObject
    {
    }
}

public class AstarPath
{
}
