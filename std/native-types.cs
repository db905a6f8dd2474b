/*
 * Defines opaque native string, reference, block and handle structs. Their static helpers take raw
 * pointers and pass the copy and destroy work to Module1.
 */
using System.Runtime.InteropServices;

namespace std
{
    /// <summary>
    /// Only the size is fixed, at 28 bytes; the struct declares no fields, so its contents are
    /// reached only through the Module1 calls.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    public struct NativeString
    {
        public static unsafe void CopyFrom(NativeString* target, NativeString* source)
        {
            Module1.CopyString(target, source);
        }

        public static unsafe void Destroy(NativeString* target)
        {
            Module1.DestroyString(target);
        }
    }

    /// <summary>
    /// NativeRef and NativeHandle have a copy helper only and no Destroy helper here.
    /// </summary>
    internal struct NativeRef
    {
        public static unsafe void CopyFrom(NativeRef* target, NativeRef* source)
        {
            Module1.CopyRef(target, source);
        }
    }

    /// <summary>
    /// NativeBlock gets the same fixed 28-byte size as NativeString.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    internal struct NativeBlock
    {
        public static unsafe void CopyFrom(NativeBlock* target, NativeBlock* source)
        {
            Module1.CopyBlock(target, source);
        }

        public static unsafe void Destroy(NativeBlock* target)
        {
            Module1.DestroyBlock(target);
        }
    }

    internal struct NativeHandle
    {
        public static unsafe void CopyFrom(NativeHandle* target, NativeHandle* source)
        {
            Module1.CopyHandle(target, source);
        }
    }
}
