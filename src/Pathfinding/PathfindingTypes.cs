/*
 * Declares the Pathfinding interfaces and enums used by graphs and path modifiers. They cover
 * funnel corridors and portals, navmesh node iteration and vertex lookup, modifier priority and
 * data flags, line casts against a graph, and graph updates with a threading choice. The file also
 * defines two node callback types, one returning a bool, and a pooling hook in Pathfinding.Util.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Pathfinding
{
    public enum ColliderType { Sphere = 0, Capsule = 1, Ray = 2 }

    public delegate void GraphNodeDelegate(GraphNode node);

    public delegate bool GraphNodeDelegateCancelable(GraphNode node);

    public interface IFunnelGraph
    {
        void BuildFunnelCorridor(List<GraphNode> path, int sIndex, int eIndex, List<Vector3> left, List<Vector3> right);
        void AddPortal(GraphNode n1, GraphNode n2, List<Vector3> left, List<Vector3> right);
    }

    public interface INavmesh
    {
        void GetNodes(GraphNodeDelegateCancelable del);
    }

    public interface INavmeshHolder
    {
        Int3 GetVertex(int i);
        int GetVertexArrayIndex(int index);
        void GetTileCoordinates(int tileIndex, out int x, out int z);
    }

    public interface IPathModifier
    {
        int Priority { get; set; }
        ModifierData input { get; }
        ModifierData output { get; }
        void ApplyOriginal(Path p);
        void Apply(Path p, ModifierData source);
        void PreProcess(Path p);
    }

    public interface IRaycastableGraph
    {
        bool Linecast(Vector3 start, Vector3 end);
        bool Linecast(Vector3 start, Vector3 end, GraphNode hint);
        bool Linecast(Vector3 start, Vector3 end, GraphNode hint, out GraphHitInfo hit);
        /// <summary>
        /// Each overload adds one parameter to the previous one: first a node hint, then a hit
        /// result out parameter, then a trace list.
        /// </summary>
        bool Linecast(Vector3 start, Vector3 end, GraphNode hint, out GraphHitInfo hit, List<GraphNode> trace);
    }

    public interface IUpdatableGraph
    {
        void UpdateArea(GraphUpdateObject o);
        void UpdateAreaInit(GraphUpdateObject o);
        GraphUpdateThreading CanUpdateAsync(GraphUpdateObject o);
    }

    /// <summary>
    /// The flags combine bitwise: Nodes = 3 is StrictNodePath | NodePath, Vector = 12 is
    /// StrictVectorPath | VectorPath, and All = -1 sets every bit.
    /// </summary>
    [System.Flags]
    public enum ModifierData
    {
        All = -1,
        StrictNodePath = 1,
        NodePath = 2,
        StrictVectorPath = 4,
        VectorPath = 8,
        Original = 16,
        None = 0,
        Nodes = 3,
        Vector = 12
    }

    public enum NumNeighbours { Four = 0, Eight = 1 }

    public enum RayDirection { Up = 0, Down = 1, Both = 2 }
}

namespace Pathfinding.Util
{
    public interface IAstarPooledObject
    {
        void OnEnterPool();
    }
}
