// Stand-in for the C runtime string and memory functions (C locale) and for the OLE Automation
// BSTR functions (VarBstrCmp compares by the current culture); BSTR blocks come from the low heap
// (LowHeap.cs).
using System;
using System.Globalization;

namespace AlbeRo;

internal partial class Module1
{
    internal static unsafe int memcmp(void* a, void* b, uint n)
    {
        byte* x = (byte*)a;
        byte* y = (byte*)b;
        for (uint i = 0; i < n; i++)
        {
            if (x[i] != y[i])
            {
                return x[i] - y[i];
            }
        }
        return 0;
    }

    internal static unsafe void* memmove(void* dest, void* src, uint n)
    {
        Buffer.MemoryCopy(src, dest, n, n);
        return dest;
    }

    internal static unsafe uint wcslen(char* s)
    {
        uint n = 0;
        while (s[n] != '\0')
        {
            n++;
        }
        return n;
    }

    internal static int tolower(int c)
    {
        return c >= 'A' && c <= 'Z' ? c + ('a' - 'A') : c;
    }

    internal static unsafe int _wcsicmp(char* a, char* b)
    {
        for (int i = 0; ; i++)
        {
            int x = tolower(a[i]);
            int y = tolower(b[i]);
            if (x != y || x == 0)
            {
                return x - y;
            }
        }
    }

    /// <summary>The block is a 4-byte byte length, the units, then a NUL; the BSTR points past the length.</summary>
    internal static unsafe char* SysAllocStringLen(char* src, uint len)
    {
        uint bytes = len * 2;
        byte* block = (byte*)@new(4 + bytes + 2);
        *(uint*)block = bytes;
        char* s = (char*)(block + 4);
        if (src != null)
        {
            memmove(s, src, bytes);
        }
        else
        {
            new Span<byte>(s, (int)bytes).Clear();
        }
        s[len] = '\0';
        return s;
    }

    internal static unsafe char* SysAllocString(char* src)
    {
        return src == null ? null : SysAllocStringLen(src, wcslen(src));
    }

    internal static unsafe uint SysStringLen(uint bstr)
    {
        return SysStringLen((char*)bstr);
    }

    internal static unsafe uint SysStringLen(char* bstr)
    {
        return bstr == null ? 0u : *(uint*)((byte*)bstr - 4) / 2;
    }

    internal static unsafe void SysFreeString(uint bstr)
    {
        SysFreeString((char*)bstr);
    }

    internal static unsafe void SysFreeString(char* bstr)
    {
        if (bstr != null)
        {
            delete((byte*)bstr - 4, 0);
        }
    }

    /// <summary>Linguistic, case-sensitive compare by the current culture over the stored lengths (a null
    /// BSTR is empty); returns VARCMP_LT 0, VARCMP_EQ 1 or VARCMP_GT 2.</summary>
    internal static unsafe int VarBstrCmp(char* left, char* right, uint lcid, uint flags)
    {
        var l = new ReadOnlySpan<char>(left, (int)SysStringLen(left));
        var r = new ReadOnlySpan<char>(right, (int)SysStringLen(right));
        int c = CultureInfo.CurrentCulture.CompareInfo.Compare(l, r, CompareOptions.None);
        return c < 0 ? 0 : c == 0 ? 1 : 2;
    }
}
