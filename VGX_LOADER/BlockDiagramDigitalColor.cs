/*
 * Holds the ON, OFF and error colours of a digital monitor item. The indexer picks ON or OFF by a
 * bool, and each colour stays Color.Empty until it is set.
 */
using System.Drawing;

namespace VGX_LOADER
{
    /// <summary>
    /// ON／OFFと異常時の色の組
    /// </summary>
    public class BlockDiagramDigitalColor
    {
        private Color m_crOn = Color.Empty;
        private Color m_crOff = Color.Empty;
        private Color m_crError = Color.Empty;

        /// <summary>true:ON時の色、false:OFF時の色</summary>
        public Color this[bool bOn]
        {
            get { return bOn ? m_crOn : m_crOff; }
            set { if (bOn) m_crOn = value; else m_crOff = value; }
        }

        /// <summary>異常時の色</summary>
        public Color ErrorColor
        {
            get { return m_crError; }
            set { m_crError = value; }
        }
    }
}
