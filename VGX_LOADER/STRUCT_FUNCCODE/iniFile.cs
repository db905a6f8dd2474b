/*
 * Defines a one-byte-packed record pairing an integer with fixed-size text for native interop.
 */
namespace VGX_LOADER.STRUCT_FUNCCODE
{
    using System.Runtime.InteropServices;
    using VGX_LOADER;
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct iniFile
    {
        public int Ini_Num;
        /// <summary>
        /// Occupies 500 characters inline; longer strings are cut to leave room for the terminating
        /// null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 500)]
        public string Ini_String;
    }

    
}
