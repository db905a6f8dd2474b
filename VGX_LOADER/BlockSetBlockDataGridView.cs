/*
 * Grid for block set items that guards the Threshold column. Editing a threshold cell is refused
 * when the row's item reports that its threshold is not editable. A committed value is checked by
 * BlockDiagramInputChecker against the item's selected monitor item. Rows map to list items by
 * index through getDataList.
 */
using System.Windows.Forms;

namespace VGX_LOADER
{
    /// <summary>
    /// ブロック情報設定値セットを表示用DataGridViewクラス
    /// </summary>
    public class BlockSetBlockDataGridView : BlockSetDataGridView<BlockSetBlockItem>
    {
        #region 定数
        /// <summary>
        /// 取得値、分岐条件停止データの上限値
        /// </summary>
        private const string COLUMN_THRESHOLD = "Threshold";
        #endregion

        #region メソッド
        /// <summary>
        /// 取得値、分岐条件停止データの有効チェック
        /// </summary>
        /// <param name="strThreshold"></param>
        /// <param name="oSetItem"></param>
        /// <returns></returns>
        private bool checkThreshold( string strThreshold, BlockSetItem oSetItem )
        {
            // Starts as rejected, so a checker result not listed below also blocks the commit,
            // with no warning shown. Rows whose item is not registered accept any text without a
            // check.
            bool bRet = false;

            // 有効値であれば
            if ( oSetItem.IsRegisted )
            {
                // 入力値をチェック
                BlockDiagramInputChecker oChecker = new BlockDiagramInputChecker( strThreshold, oSetItem.SelectedItem );

                // チェック結果により分岐
                switch ( oChecker.Result )
                {
                    // A value with no error and an empty value are both accepted.
                    case BlockDiagramInputChecker.CheckResult.NoError:
                    case BlockDiagramInputChecker.CheckResult.Null:
                        // チェックした値が有効値であれば
                        bRet = true;
                        break;

                    // A value that is not a number or is out of range shows a warning and is
                    // rejected.
                    case BlockDiagramInputChecker.CheckResult.NotNumber:
                    case BlockDiagramInputChecker.CheckResult.RangeOver:
                        // 範囲外であれば

                        // 設定不可のメッセージを表示
                        Common.dispWarning( Properties.Resources.WarnMsg_OutOfRangeFuncCodeValue );
                        break;

                    default:
                        break;
                }
            }
            else
            {
                // 有効値でなければ
                bRet = true;
            }

            return bRet;
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BlockSetBlockDataGridView()
            : base()
        {
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// 編集開始時に発生するイベントです。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnCellBeginEdit( DataGridViewCellCancelEventArgs e )
        {
            // The row index is used directly as the list index, which relies on the bound rows
            // following list order one to one.
            switch ( Columns[e.ColumnIndex].DataPropertyName )
            {
                case COLUMN_THRESHOLD:
                    // 編集の可不可
                    e.Cancel = !getDataList()[e.RowIndex].IsThresholdEditable;
                    break;
                default:
                    break;
            }

            //  親クラスにも実行する
            base.OnCellBeginEdit( e );
        }
        /// <summary>
        /// ユーザーがセルの編集内容をコミットする前に、セルの値を検証するのに発生します。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnCellValidating( DataGridViewCellValidatingEventArgs e )
        {
            switch ( Columns[e.ColumnIndex].DataPropertyName )
            {
                // FormattedValue is the text the user entered; setting e.Cancel keeps the editor
                // open until a valid value is entered or the edit is cancelled.
                case COLUMN_THRESHOLD:
                    // 有効値チェック
                    e.Cancel = !checkThreshold( e.FormattedValue.ToString(), getDataList()[e.RowIndex] );
                    break;
            }

            // 親クラスにも実行する
            base.OnCellValidating( e );
        }
        #endregion
    }
}
