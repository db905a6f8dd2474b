/*
 * Shows monitor items as rows of a grid built on BlockDiagramDataGridView. setMonitorItems
 * rebuilds the rows from a list, skipping items that are not laid out, and adds the row that each
 * item's createControl returns. The overridden base hooks turn on cell tooltips and make every
 * column unsortable. Resizing stretches the first column to the control's width, and any selection
 * is cleared as soon as it happens, so the grid only displays values.
 */
using System;
using System.Windows.Forms;
using VGX_LOADER;

namespace VGX_LOADER
{
    /// <summary>
    /// モニタ表示対象アイテムをグリッド表示するコントロール
    /// </summary>
    public class BlockDiagramConditionMonitorGridView : BlockDiagramDataGridView
    {
        #region メソッド
        /// <summary>
        /// モニタ表示対象アイテムの指定を行います。
        /// </summary>
        /// <param name="oConditionItemList">モニタ表示対象アイテムのリスト</param>
        public void setMonitorItems(BlockSetConditionItemList oConditionItemList)
        {
            // 登録済みのコントロールを削除する
            this.Rows.Clear();

            // 登録対象アイテムを収集する
            foreach (BlockSetConditionItem oItem in oConditionItemList)
            {
                if (oItem.IsLayouted == false) continue; // 配置の必要がないアイテムは登録対象にしない

                // 登録
                this.Rows.Add(oItem.createControl());
            }
        }

        /// <summary>
        /// プロパティの初期化
        /// </summary>
        protected override void initializeProperty()
        {
            base.initializeProperty();

            this.ShowCellToolTips = true;
        }

        /// <summary>
        /// カラムのプロパティの初期化
        /// </summary>
        /// <param name="oColumn">対象カラム</param>
        protected override void initializeColumnProperty(DataGridViewColumn oColumn)
        {
            base.initializeColumnProperty(oColumn);

            // ソートは無効とする
            oColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        /// <summary>
        /// コントロールをリサイズした際のイベント処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSizeChanged(EventArgs e)
        {
            // リサイズに合わせて設定値表示カラムを広げる
            if (this.Columns.Count >= 1)
            {
                // The column is kept one pixel narrower than the control; for example, a 300-pixel
                // control gives a 299-pixel column.
                this.Columns[0].Width = this.Width - 1;  // 垂直スクロールバーが出ないようにする
            }
            // The column width is set before the base handler runs, so handlers of the SizeChanged
            // event already see the new width.
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// セルの選択状態が変更された際のイベント処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSelectionChanged(EventArgs e)
        {
            // Listeners to SelectionChanged are notified first, and then every cell is deselected.
            // As a result no cell stays highlighted.
            base.OnSelectionChanged(e);

            foreach (DataGridViewCell oCell in this.SelectedCells)
            {
                oCell.Selected = false;
            }
        }
        #endregion
    }
}
