// Stand-ins for the Win32 calls (file attributes, mutexes, last error) and the compiler's COM
// support helper _com_issue_error, built on .NET.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace AlbeRo;

internal partial class Module1
{
    /// <summary>Mutex handles are small numbers from 1 up, each naming a .NET Mutex; handles created
    /// under one name share one mutex.</summary>
    private static readonly Dictionary<nint, Mutex> mutexHandles = new();

    [ThreadStatic]
    private static uint lastError;

    /// <summary>
    /// On a missing path this returns INVALID_FILE_ATTRIBUTES without setting lastError, whereas
    /// Win32 also sets the thread's last error.
    /// </summary>
    internal static unsafe uint GetFileAttributesW(char* path)
    {
        string p = new string(path);
        if (!File.Exists(p) && !Directory.Exists(p))
        {
            return 0xFFFFFFFF;
        }
        return (uint)File.GetAttributes(p);
    }

    internal static unsafe void* CreateMutexW(void* attributes, bool initialOwner, char* name)
    {
        lock (mutexHandles)
        {
            nint handle = mutexHandles.Count + 1;
            mutexHandles.Add(handle, name == null ? new Mutex(initialOwner) : new Mutex(initialOwner, new string(name)));
            return (void*)handle;
        }
    }

    private static unsafe Mutex FindMutex(void* handle)
    {
        lock (mutexHandles)
        {
            mutexHandles.TryGetValue((nint)handle, out Mutex mutex);
            return mutex;
        }
    }

    internal static unsafe uint WaitWithMessageLoop(void* handle, uint timeout)
    {
        Mutex mutex = FindMutex(handle);
        if (mutex == null)
        {
            lastError = 6;
            return 0xFFFFFFFF;
        }
        try
        {
            return mutex.WaitOne(timeout == 0xFFFFFFFF ? Timeout.Infinite : (int)timeout) ? 0u : 0x102u;
        }
        catch (AbandonedMutexException)
        {
            return 0x80;
        }
    }

    internal static unsafe int ReleaseMutex(void* handle)
    {
        Mutex mutex = FindMutex(handle);
        if (mutex == null)
        {
            lastError = 6;
            return 0;
        }
        try
        {
            mutex.ReleaseMutex();
            return 1;
        }
        catch (ApplicationException)
        {
            lastError = 288;
            return 0;
        }
    }

    internal static uint GetLastError()
    {
        return lastError;
    }

    /// <summary>
    /// Throws a COMException carrying hr, whereas the compiler's helper throws a _com_error.
    /// </summary>
    internal static void _com_issue_error(int hr)
    {
        throw new COMException(null, hr);
    }
}
