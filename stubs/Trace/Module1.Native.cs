/*
 * Stand-in for the native-object helpers of the maker's C++/CLI assembly (part of its global class
 * Module1; the inverter part of Module1 is in stubs/Inverter). Those helpers copy, destroy and read
 * the native objects that std/native-types.cs wraps (std::string and others of fixed size).
 * Here the objects are plain blocks of memory: a copy copies the block, a destroy clears it, and a
 * native string keeps its text inline, NUL-terminated, within its 28 bytes.
 */
using std;

internal static unsafe partial class Module1
{
    // std::string のコピー
    internal static void CopyString(NativeString* target, NativeString* source)
    {
        *target = *source;
    }

    // std::string の破棄
    internal static void DestroyString(NativeString* target)
    {
        *target = default(NativeString);
    }

    // std::string::c_str
    internal static sbyte* StringChars(NativeString* str)
    {
        return (sbyte*)str;
    }

    // std::string::length
    internal static uint StringLength(NativeString* str)
    {
        sbyte* p = (sbyte*)str;
        uint len = 0;
        while (len < sizeof(NativeString) && p[len] != 0)
        {
            len++;
        }
        return len;
    }

    internal static void CopyRef(NativeRef* target, NativeRef* source)
    {
        *target = *source;
    }

    internal static void CopyBlock(NativeBlock* target, NativeBlock* source)
    {
        *target = *source;
    }

    internal static void DestroyBlock(NativeBlock* target)
    {
        *target = default(NativeBlock);
    }

    internal static void CopyHandle(NativeHandle* target, NativeHandle* source)
    {
        *target = *source;
    }
}
