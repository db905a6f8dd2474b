/*
 * Generic bound grid for lists of BlockSetItem types. initialize binds a BindingSource whose List
 * must be a BlockSetItemList of the item type; getDataList recovers that list, and members that
 * work on rows index it by row index. Registering a monitor item updates the item and refreshes
 * its row through the BindingSource. Clicking a header whose column uses programmatic sorting
 * clears the other glyphs, sorts the list itself through a comparer kept for the grid's lifetime,
 * shows that comparer's order on the header, and rebinds all rows. When the source or list is of
 * another type, getDataList returns null, and the members that check it do nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VGX_LOADER
{
    /// <summary>
    /// ブロック設定値セットを表示用DataGridViewクラス
    /// </summary>
    public class BlockSetDataGridView<TSetItem> : BlockDiagramDataGridView
        where TSetItem : BlockSetItem
    {
        #region アクセサ
        /// <summary>
        /// 1行以上選択されていて選択の中に有効な行があるかどうか
        /// </summary>
        public bool IsRegistedRowSelected
        {
            get
            {
                // ブロック設定値セットリストから各モニタ情報を取得
                if ( getDataList() != null )
                {
                    // Visits rows in SelectedRows order and stops at the first registered item;
                    // without a list the result is false.
                    foreach ( DataGridViewRow oRow in SelectedRows )
                    {
                        TSetItem oSetItem = getDataList()[oRow.Index];

                        // 有効値であれば
                        if ( oSetItem.IsRegisted )
                        {
                            return true;
                        }
                    }
                }	

                return false;
            }
        }
        /// <summary>
        /// 有効行数
        /// </summary>
        public int RegistedRowCount
        {
            get
            {
                // Counts registered items over all rows; the count is 0 when there is no list.
                int nRet = 0;

                // ブロック設定値セットリストがあれば
                if ( getDataList() != null )
                {
                    // ブロック設定値セットリストから各モニタ条件情報を取得
                    foreach ( DataGridViewRow oRow in Rows )
                    {
                        TSetItem oSetItem = getDataList()[oRow.Index];

                        // 有効値であれば
                        if ( oSetItem.IsRegisted )
                        {
                            nRet++;
                        }
                    }
                }

                return nRet;
            }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="oMonitorInfo"></param>
        /// <param name="oDataSource"></param>
        /// <param name="oRegistMenu"></param>
        public virtual void initialize( BlockMonitorInfo oMonitorInfo, BindingSource oDataSource, BlockSetMenuStrip<TSetItem> oRegistMenu )
        {
            // 各プロパティの初期化
            initialize();

            // 各設定値を一覧に表示するためのリストを設定
            DataSource = oDataSource;

            // Only rows present right after binding get the menu; this method does not give one to
            // rows created later.
            foreach ( DataGridViewRow oRow in Rows )
            {
                // マウスコンテキストメニューを設定
                oRow.ContextMenuStrip = oRegistMenu;
            }
        }
        /// <summary>
        /// モニタ情報を登録する
        /// </summary>
        /// <param name="oMonitorItem"></param>
        /// <param name="eDigitalLogic"></param>
        public void registMonitorItem( BlockMonitorItem oMonitorItem, BlockDiagramDef.DigitalLogic eDigitalLogic )
        {
            // Applies the same monitor item and logic to each selected row, refreshing one row at
            // a time.
            foreach ( DataGridViewRow oRow in SelectedRows )
            {
                // モニタ情報を設定
                registMonitorItem( oRow.Index, oMonitorItem, eDigitalLogic );
            }
        }
        /// <summary>
        /// モニタ情報を登録する
        /// </summary>
        /// <param name="nRowIndex"></param>
        /// <param name="oMonitorItem"></param>
        /// <param name="eDigitalLogic"></param>
        public void registMonitorItem( int nRowIndex, BlockMonitorItem oMonitorItem, BlockDiagramDef.DigitalLogic eDigitalLogic )
        {	
            // ブロック設定値セットリストがあれば
            if ( getDataList() != null )
            {
                TSetItem oSetItem = getDataList()[nRowIndex];

                // 各種情報を更新
                oSetItem.selectItem( oMonitorItem );
                // The item is selected and its logic set, then ResetItem redraws that row with the
                // new values; nothing happens when there is no list.
                oSetItem.DigitalLogic = eDigitalLogic;

                // 行を更新する
                refreshRow( nRowIndex );
            }
        }
        /// <summary>
        /// DataSouceプロパティをBindingSource型にキャストして返します。
        /// </summary>
        /// <returns></returns>
        public BindingSource getDataSource()
        {
            // Null when DataSource is not a BindingSource.
            return DataSource as BindingSource;
        }
        /// <summary>
        /// BindingSourceクラスのlistプロパティを、各リスト型にキャストして返します。
        /// </summary>
        /// <returns></returns>
        public BlockSetItemList<TSetItem> getDataList()
        {
            // BindingSourceからリストを取得
            if ( getDataSource() != null )
            {
                // Also null when the BindingSource list is not a BlockSetItemList of this item
                // type.
                return getDataSource().List as BlockSetItemList<TSetItem>;
            }
            return null;
        }
        /// <summary>
        /// 全行を更新するメソッド
        /// </summary>
        public virtual void refreshAllRows()
        {
            // データソースの変更で行を更新する
            if ( getDataSource() != null )
            {
                // false means the schema is unchanged, so the columns stay and only the values are
                // reread.
                getDataSource().ResetBindings( false );
            }
        }
        /// <summary>
        /// 指定行を更新するメソッド
        /// </summary>
        /// <param name="nRowIndex"></param>
        public virtual void refreshRow( int nRowIndex )
        {
            // データソースの変更で行を更新する
            if ( getDataSource() != null )
            {
                // Raises a change for one item, so only that row redraws.
                getDataSource().ResetItem( nRowIndex );
            }
        }
        /// <summary>
        /// クリア
        /// </summary>
        public void clear()
        {
            // The list is cleared and adjustList runs on it before the rows are rebound, so the
            // grid shows the adjusted list.
            if ( getDataList() != null )
            {
                // リストをクリア
                getDataList().clear();

                // リストの整頓
                getDataList().adjustList();

                // 全行を更新する
                refreshAllRows();
            }
        }
        /// <summary>
        /// カラムヘッダの並べ替え方向表示をクリアします。
        /// </summary>
        public void resetColumnHeaderSortGlyphDirection()
        {
            // Only programmatic sort columns are reset; other sort modes are left to manage their
            // own glyph.
            foreach ( DataGridViewColumn oColumn in Columns )
            {
                // ソートモードがProgrammaticであれば
                if ( oColumn.SortMode == DataGridViewColumnSortMode.Programmatic )
                {
                    // カラムヘッダの並べ替え方向表示をNoneに
                    oColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
                }
            }
        }
        #endregion

        #region ローカルメソッド
        /// <summary>
        /// 各プロパティの初期化
        /// </summary>
        protected override void initializeProperty()
        {
            // 親クラスにも実行する
            base.initializeProperty();

            // プロパティの初期化
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;	// フルロウ選択モード
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// カラムヘッダがマウスにクリックされた時に発生するイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnColumnHeaderMouseClick( DataGridViewCellMouseEventArgs e )
        {
            // ヘッダ部が選択された場合の並び順設定

            // 選択された列を取得
            DataGridViewColumn oSelectedColumn = Columns[e.ColumnIndex];
            // 選択された列のソート設定がProgrammaticであれば
            if ( oSelectedColumn.SortMode == DataGridViewColumnSortMode.Programmatic )
            {
                // カラムヘッダの並べ替え方向表示をクリア
                resetColumnHeaderSortGlyphDirection();

                // 選択された列のプロパティ名からリストを並べ替える
                m_oCompare.sort( getDataList(), oSelectedColumn.DataPropertyName );

                // 列のソートシンボルを降順・昇順に合わせて表示
                oSelectedColumn.HeaderCell.SortGlyphDirection = m_oCompare.SortOrder;

                // 行の全更新
                refreshAllRows();
            }

            // 親クラスにも実行する
            base.OnColumnHeaderMouseClick( e );
        }
        #endregion

        #region メンバ変数
        /// <summary>
        /// DataGridView用ソートクラス
        /// </summary>
        private BlockSetItemCompare<TSetItem> m_oCompare = new BlockSetItemCompare<TSetItem>();
        #endregion
    }
}
