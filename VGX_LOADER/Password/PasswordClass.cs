/*
 * Decodes two password fields from a byte array at a read position held by the caller: a one-byte
 * header giving the length and pattern, and a two-byte mask of 16 flags. Decode advances the
 * position past the bytes it read. PassHeader.Read gets a copy of the position, so the caller's
 * position stays unchanged.
 */
namespace VGX_LOADER.Password
{
    public class PassWildcardMask : PassParameter
    {
        // Number of Mask
        private bool[] m_abMask = new bool[16];

        /*******************/
        /* Parse           */
        /*******************/
        public override void Decode(byte[] abyData, ref int nReadPos)
        {
            //===== Decoding =====
            m_abMask.Initialize();
            // The word is read big-endian and bit i goes to mask[i]. For example, bytes 0x80,0x01
            // give 0x8001, so only mask[0] and mask[15] are true.
            int nWord = (abyData[nReadPos] << 8) + abyData[nReadPos + 1];
            for (int i = 0; i < m_abMask.Length; i++)
            {
                m_abMask[i] = ((nWord >> i) & 0x1) == 1;
            }
            nReadPos += 2;
        }
        
        /*******************/
        /* ReadOnlyProperty */
        /*******************/
        public bool this[int nPos]
        {
            // Valid positions are 0 to 15; any other index throws IndexOutOfRangeException.
            get { return m_abMask[nPos]; }
        }

    }

    public class PassHeader : PassParameter
    {
        public enum Sort
        {
            Pattern_00,
            Pattern_01,
            Pattern_10,
            Pattern_11
        }

        // Number of Password
        private int m_nPasswordLen = 0;

        // Pattern for Registration
        private Sort m_eSortPattern = Sort.Pattern_00;

        /**************/
        /* Properties */
        /**************/
        public int PasswordLen
        {
            get {
                return m_nPasswordLen;
            }
        }

        public Sort SortPattern
        {
            get
            {
                return m_eSortPattern;
            }
        }

        /*******************/
        /* Parse           */
        /*******************/
        public override void Decode(byte[] abyData, ref int nReadPos)
        {
            //===== Decoding =====
            m_nPasswordLen = (abyData[nReadPos] & 0x0F);
            // The low nibble is the length, bits 4–5 are the pattern and the top two bits are
            // ignored. For example, 0x2A gives length 10 and Pattern_10.
            m_eSortPattern = (Sort)((abyData[nReadPos] >> 4) & 0x03);
            nReadPos += 1;
        }
        
        public static PassHeader Read(byte[] abyData, int nReadPos)
        {
            PassHeader oPassHeader = new PassHeader();
            oPassHeader.Decode(abyData, ref nReadPos);
            return oPassHeader;
        }
        
    }
}
