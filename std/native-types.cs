using System.Runtime.InteropServices;

namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    public struct NativeString
    {
        public static unsafe void CopyFrom(NativeString* target, NativeString* source)
        {
            Module1.ehc(target, source);
        }

        public static unsafe void Destroy(NativeString* target)
        {
            Module1.ehd(target);
        }
    }

    internal struct NativeRef
    {
        public static unsafe void CopyFrom(NativeRef* target, NativeRef* source)
        {
            Module1.dzx(target, source);
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 28)]
    internal struct NativeBlock
    {
        public static unsafe void CopyFrom(NativeBlock* target, NativeBlock* source)
        {
            Module1.eif(target, source);
        }

        public static unsafe void Destroy(NativeBlock* target)
        {
            Module1.eig(target);
        }
    }

    internal struct NativeHandle
    {
        public static unsafe void CopyFrom(NativeHandle* target, NativeHandle* source)
        {
            Module1.ehl(target, source);
        }
    }
}
