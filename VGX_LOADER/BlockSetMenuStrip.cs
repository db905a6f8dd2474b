/*
 * Pairs a data value with an option so the pair can serve as a ToolStripMenuItem Tag, and reads
 * such tags back from a click sender. BlockSetMenuStripItemTag fixes the pair to a monitor item
 * and a digital logic, the same two values BlockSetDataGridView.registMonitorItem takes. A tag
 * built from a monitor item alone gets Positive logic.
 */
using System;
using System.Windows.Forms;

namespace VGX_LOADER
{
    /// <summary>
    /// マウスコンテキストメニュー用データの総称型クラス
    /// </summary>
    /// <typeparam name="TData"></typeparam>
    /// <typeparam name="TOption"></typeparam>
    public class BlockSetMenuStripTag<TData, TOption>
    {
        // 各メンバ変数
        private TData m_data = default(TData);
        /// <summary>
        /// Both values are set only in the constructor and exposed read-only.
        /// </summary>
        private TOption m_option = default(TOption);

        /// <summary>
        /// データ
        /// </summary>
        public TData Data
        {
            get { return m_data; }
        }
        /// <summary>
        /// オプション
        /// </summary>
        public TOption Option
        {
            get { return m_option; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BlockSetMenuStripTag( TData data, TOption option )
        {
            m_data = data;
            m_option = option;
        }

        /// <summary>
        /// MenuItemからタグを取得します。
        /// </summary>
        /// <typeparam name="TMenuStripTag"></typeparam>
        /// <param name="sender"></param>
        /// <returns></returns>
        public static TMenuStripTag getTagFromMenuItem<TMenuStripTag>( Object sender )
            where TMenuStripTag : BlockSetMenuStripTag<TData, TOption>
        {
            // Returns null, the default for this class type, when sender is not a
            // ToolStripMenuItem or its Tag is not of the requested tag type.
            TMenuStripTag oRet = default( TMenuStripTag );

            // ToolStripMenuItemであれば
            if ( sender as ToolStripMenuItem != null )
            {
                // タグを取得
                oRet = ((ToolStripMenuItem)sender).Tag as TMenuStripTag;
            }

            return oRet;
        }
    }

    /// <summary>
    /// 監視対象用のマウスコンテキストメニュー用アイテムタグクラス
    /// </summary>
    public class BlockSetMenuStripItemTag : BlockSetMenuStripTag<BlockMonitorItem, BlockDiagramDef.DigitalLogic>
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// 後ろの項目はデフォルト値を設定します。
        /// </summary>
        public BlockSetMenuStripItemTag( BlockMonitorItem oMonitorItem )
            : this( oMonitorItem, BlockDiagramDef.DigitalLogic.Positive )
        {
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BlockSetMenuStripItemTag( BlockMonitorItem oMonitorItem, BlockDiagramDef.DigitalLogic eDigitalLogic )
            : base( oMonitorItem, eDigitalLogic )
        {
        }
        #endregion

        #region 静的メソッド
        /// <summary>
        /// MenuItemからタグを取得します。
        /// </summary>
        /// <param name="sender"></param>
        /// <returns></returns>
        public static BlockSetMenuStripItemTag getTagFromMenuItem( Object sender )
        {
            // Fixes the type argument so that a click handler can read an item tag from its sender
            // in one call; the result is null on any mismatch.
            return getTagFromMenuItem<BlockSetMenuStripItemTag>( sender );
        }
        #endregion
    }
}
