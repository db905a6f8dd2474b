/*
 * Describes one connected entry as integer and byte fields plus a fixed name buffer.
 */
using System.Runtime.InteropServices;

namespace VGX_LOADER.STRUCT
{
    struct stConnectedSet
    {
        public int bCheck;
        public int nID; //Member Key
        public int nDPID;
        public byte bIntelliFlg;
        public int nState;
        /// <summary>
        /// The name is marshaled inline as exactly 65 signed bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 65)]
        public sbyte[] szName;
    }
}
