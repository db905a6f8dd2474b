/*
 * Extends DataGridView with one-call setup and a column lookup by bound property name. initialize
 * first applies grid-wide settings through the virtual initializeProperty and then runs the
 * virtual initializeColumnProperty on each column. Derived grids can add settings at either level
 * by overriding one of these and calling base.
 */
using System.Windows.Forms;

namespace VGX_LOADER
{
    /// <summary>
    /// DataGridViewを拡張したスーパークラス
    /// </summary>
    public class BlockDiagramDataGridView : DataGridView
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BlockDiagramDataGridView()
            : base()
        {
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 各プロパティの初期化
        /// </summary>
        public void initialize()
        {
            initializeProperty();

            // Only columns already in Columns at this point get their header style set; columns
            // added later are left as they are.
            foreach (DataGridViewColumn oColumn in Columns)
            {
                initializeColumnProperty(oColumn);
            }
        }
        /// <summary>
        /// DataPropertyNameから、列オブジェクトを取得します。
        /// </summary>
        /// <param name="strDataPropertyName"></param>
        /// <returns></returns>
        public DataGridViewColumn findColumnByDataPropertyName(string strDataPropertyName)
        {
            foreach (DataGridViewColumn oColumn in Columns)
            {
                // Exact, case-sensitive string comparison; the first matching column wins, and
                // null is returned when no column matches.
                if (oColumn.DataPropertyName == strDataPropertyName)
                {
                    return oColumn;
                }
            }

            return null;
        }
        #endregion

        #region ローカルメソッド
        /// <summary>
        /// 各プロパティの初期化
        /// </summary>
        protected virtual void initializeProperty()
        {
            // プロパティの初期化
            AllowDrop = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            // With automatic generation off, binding a DataSource adds no columns, so the grid
            // shows only the columns defined beforehand.
            AutoGenerateColumns = false;
            MultiSelect = false;
            RowHeadersVisible = false;
            RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        }
        /// <summary>
        /// 列の各プロパティの初期化
        /// </summary>
        protected virtual void initializeColumnProperty( DataGridViewColumn oColumn )
        {
            // プロパティの初期化
            oColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }
        #endregion
    }
}
