/*
 * Holds the condition monitor settings read from the monitoring settings file: the maximum number
 * of condition lines and the background and text colors for the active, inactive and error states.
 * Until readFromFile is called, MaxCount is 50 and both color objects are freshly constructed.
 * readFromFile then takes every value from the ConditionMonitor section, passing a fixed fallback
 * with each key.
 */
using System.Drawing;
namespace VGX_LOADER
{
    /// <summary>
    /// BlockMonitorConditionMonitorクラス
    /// </summary>
    /// 
    /// <remarks>
    /// 監視内容設定ファイルの値を保持するクラス
    /// </remarks>
    public class BlockMonitorConditionMonitor
    {
        #region 定数

        /// <summary>
        /// 監視内容．条件式モニタクラスにおける、監視内容設定ファイルの定数
        /// </summary>
        private class IniSection
        {
            /// <summary>
            /// 条件式モニター
            /// </summary>
            public const string CONDITIONMONITOR = "ConditionMonitor";
        }

        /// <summary>
        /// 監視内容．条件式モニタクラスにおける、監視内容設定ファイルの定数
        /// </summary>
        private class IniEntry
        {
            /// <summary>
            /// 最大条件行数
            /// </summary>
            public const string MAXCOUNT = "MaxCount";

            /// <summary>
            /// アクティブ色（背景色）
            /// </summary>
            public const string ACTIVECOLOR_BACK = "ActiveColor_Back";

            /// <summary>
            /// アクティブ色（文字色）
            /// </summary>
            public const string ACTIVECOLOR_TEXT = "ActiveColor_Text";

            /// <summary>
            /// ディアクティブ色（背景色）
            /// </summary>
            public const string DEACTIVECOLOR_BACK = "DeactiveColor_Back";

            /// <summary>
            /// ディアクティブ色（文字色）
            /// </summary>
            public const string DEACTIVECOLOR_TEXT = "DeactiveColor_Text";

            /// <summary>
            /// エラー時色（背景色）
            /// </summary>
            public const string ERRORCOLOR_BACK = "ErrorColor_Back";

            /// <summary>
            /// エラー時色（文字色）
            /// </summary>
            public const string ERRORCOLOR_TEXT = "ErrorColor_Text";
        }

        /// <summary>
        /// 監視内容．条件式モニタクラスにおける、デフォルト値の定数
        /// </summary>
        private class Default
        {
            /// <summary>
            /// 最大条件行数のデフォルト値
            /// </summary>
            public const int MAXCOUNT = 50;
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// 最大条件行数を取得するプロパティ
        /// </summary>
        /// 
        /// <returns>
        /// 最大条件行数
        /// </returns>
        /// 
        /// <remarks>
        /// 最大条件行数を取得するプロパティです
        /// </remarks>
        public int MaxCount 
        { 
            get 
            { 
                // Starts at Default.MAXCOUNT (50) and changes only in readFromFile.
                return this.m_nMaxCount; 
            } 
        }

        /// <summary>
        /// 背景色を取得するプロパティ
        /// </summary>
        /// 
        /// <returns>
        /// 背景色
        /// </returns>
        /// 
        /// <remarks>
        /// 背景色を取得するプロパティです
        /// </remarks>
        public BlockDiagramDigitalColor BackColor
        {
            get
            {
                // Indexed by state: true gives the active color and false the inactive one, while
                // the error color is held separately in ErrorColor.
                return this.m_oBackColor;
            }
        }

        /// <summary>
        /// 文字色を取得するプロパティ
        /// </summary>
        /// 
        /// <returns>
        /// 文字色
        /// </returns>
        /// 
        /// <remarks>
        /// 文字色を取得するプロパティです
        /// </remarks>
        public BlockDiagramDigitalColor TextColor
        {
            get 
            { 
                // Uses the same layout as BackColor, for the text instead of the background.
                return this.m_oTextColor;
            }
        }
        #endregion

        #region フィールド

        /// <summary>
        /// 最大条件行数
        /// </summary>
        private int m_nMaxCount = Default.MAXCOUNT;

        /// <summary>
        /// 文字色
        /// </summary>
        private BlockDiagramDigitalColor m_oTextColor = new BlockDiagramDigitalColor();

        /// <summary>
        /// 背景色
        /// </summary>
        private BlockDiagramDigitalColor m_oBackColor = new BlockDiagramDigitalColor();

        #endregion

        #region public関数

        /// <summary>
        ///  監視内容設定ファイルから指定の値を読み込む
        /// </summary>
        /// 
        /// <param name="oIniReader">読込用監視内容設定ファイルクラスのインスタンス</param>
        /// 
        /// <remarks>
        /// 監視内容設定ファイルから指定の値を読み込みます
        /// </remarks>
        internal void readFromFile(BlockDiagramInifile oIniReader)
        {
            // The value read is taken as is, with no range check here; 50 is passed as the
            // fallback, so a file without MaxCount leaves the count at 50.
            this.m_nMaxCount = oIniReader.GetIniInt(IniSection.CONDITIONMONITOR, IniEntry.MAXCOUNT, Default.MAXCOUNT);

            // Index true holds the active color and false the inactive one. The fallbacks give a
            // red background with white text when active, and a white background with black text
            // when inactive.
            this.m_oBackColor[true] = oIniReader.GetIniColor(IniSection.CONDITIONMONITOR, IniEntry.ACTIVECOLOR_BACK, Color.Red);
            this.m_oBackColor[false] = oIniReader.GetIniColor(IniSection.CONDITIONMONITOR, IniEntry.DEACTIVECOLOR_BACK, Color.White);
            this.m_oTextColor[true] = oIniReader.GetIniColor(IniSection.CONDITIONMONITOR, IniEntry.ACTIVECOLOR_TEXT, Color.White);
            this.m_oTextColor[false] = oIniReader.GetIniColor(IniSection.CONDITIONMONITOR, IniEntry.DEACTIVECOLOR_TEXT, Color.Black);

            // Error colors fall back to a silver background with black text; they are stored in
            // ErrorColor rather than under either state index.
            this.m_oBackColor.ErrorColor = oIniReader.GetIniColor(IniSection.CONDITIONMONITOR, IniEntry.ERRORCOLOR_BACK, Color.Silver);
            this.m_oTextColor.ErrorColor = oIniReader.GetIniColor(IniSection.CONDITIONMONITOR, IniEntry.ERRORCOLOR_TEXT, Color.Black);
        }

        #endregion
    }
}
