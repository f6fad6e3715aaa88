// Stand-in for the C runtime heap behind operator new and operator delete: the code keeps
// pointers in 32-bit fields, so every block is served from one region mapped below 2 GB.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace AlbeRo;

internal partial class Module1
{
    private const int HeapHeaderSize = 8;
    private const ulong HeapRegionSize = 256u << 20;

    private static readonly object heapLock = new();
    private static nint heapBase;
    private static ulong heapUsed;

    /// <summary>Head of a free list per size class; a free block keeps the next one in its first 4 bytes.</summary>
    private static readonly Dictionary<uint, int> heapFreeLists = new();

    /// <summary>Blocks handed out by @new and not yet given back to delete.</summary>
    internal static int HeapBlocksInUse { get; private set; }

    [DllImport("libc", SetLastError = true)]
    private static extern nint mmap(nint addr, nuint length, int prot, int flags, int fd, nint offset);

    private static void MapHeapRegion()
    {
        // PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS; the address is only a hint.
        nint p = mmap(0x10000000, (nuint)HeapRegionSize, 3, 0x22, -1, 0);
        if (p == -1)
        {
            throw new OutOfMemoryException($"mmap failed, errno {Marshal.GetLastPInvokeError()}");
        }
        if ((ulong)p + HeapRegionSize > 0x80000000u)
        {
            throw new OutOfMemoryException($"mmap placed the heap at 0x{p:X}, not below 2 GB");
        }
        heapBase = p;
    }

    internal static unsafe void* @new(uint size)
    {
        // Size class: the size rounded up to 8, at least 8 so a free block can hold its link.
        uint sizeClass = size <= 8 ? 8u : (uint)(((ulong)size + 7) & ~7ul);
        lock (heapLock)
        {
            if (heapBase == 0)
            {
                MapHeapRegion();
            }
            byte* block;
            if (heapFreeLists.TryGetValue(sizeClass, out int head) && head != 0)
            {
                block = (byte*)head;
                heapFreeLists[sizeClass] = *(int*)block;
            }
            else
            {
                ulong needed = HeapHeaderSize + (ulong)sizeClass;
                if (heapUsed + needed > HeapRegionSize)
                {
                    throw new OutOfMemoryException();
                }
                block = (byte*)heapBase + heapUsed + HeapHeaderSize;
                heapUsed += needed;
                *(uint*)(block - HeapHeaderSize) = sizeClass;
            }
            HeapBlocksInUse++;
            return block;
        }
    }

    internal static unsafe void delete(void* p, uint size)
    {
        if (p == null)
        {
            return;
        }
        lock (heapLock)
        {
            uint sizeClass = *(uint*)((byte*)p - HeapHeaderSize);
            heapFreeLists.TryGetValue(sizeClass, out int head);
            *(int*)p = head;
            heapFreeLists[sizeClass] = (int)p;
            HeapBlocksInUse--;
        }
    }
}
