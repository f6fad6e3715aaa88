using System;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AlbeRo.Tests;

/// <summary>
/// Input built in the low heap, as the module's callers hand it over.
/// </summary>
internal static unsafe class LowHeapInput
{
    /// <summary>A zeroed block of n bytes.</summary>
    internal static byte* Block(int n)
    {
        byte* p = (byte*)Module1.@new((uint)n);
        new Span<byte>(p, n).Clear();
        return p;
    }

    internal static char* Bstr(string s)
    {
        fixed (char* c = s)
        {
            return Module1.SysAllocStringLen(c, (uint)s.Length);
        }
    }

    /// <summary>
    /// A tree object {head, size 3}: a root with a left and a right child, each node nodeSize bytes,
    /// fill called on each node to build its value.
    /// </summary>
    internal static byte* Tree(int nodeSize, Action<IntPtr> fill = null)
    {
        byte* head = Block(nodeSize);
        byte* root = Block(nodeSize);
        byte* left = Block(nodeSize);
        byte* right = Block(nodeSize);
        *(head + 13) = 1;
        *(int*)head = (int)left;
        *(int*)(head + 4) = (int)root;
        *(int*)(head + 8) = (int)right;
        Link(root, head, left, right);
        Link(left, root, head, head);
        Link(right, root, head, head);
        foreach (IntPtr node in new[] { (IntPtr)root, (IntPtr)left, (IntPtr)right })
        {
            fill?.Invoke(node);
        }
        byte* tree = Block(8);
        *(int*)tree = (int)head;
        *(int*)(tree + 4) = 3;
        return tree;
    }

    /// <summary>
    /// Fills a node whose value is a GUID and a set: the set at node+32 is empty, its 20-byte head
    /// linked to itself.
    /// </summary>
    internal static void EmptySet(IntPtr node)
    {
        byte* head = Block(20);
        head[13] = 1;
        Link(head, head, head, head);
        *(int*)((byte*)node + 32) = (int)head;
    }

    private static void Link(byte* node, byte* parent, byte* left, byte* right)
    {
        *(int*)node = (int)left;
        *(int*)(node + 4) = (int)parent;
        *(int*)(node + 8) = (int)right;
    }
}
