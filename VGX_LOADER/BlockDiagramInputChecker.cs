/*
 * Checks one text entry from the block diagram editor against inclusive lower and upper limits.
 * Each constructor runs checkInputValue once and stores both the verdict and the parsed number, so
 * Result and Value only return those stored values. The second constructor takes its limits from a
 * BlockMonitorItem, converting them from decimal to double. The static checkInputValue can also be
 * called directly when no instance is needed.
 */
namespace VGX_LOADER
{
    /// <summary>
    /// ブロック図エディタの入力チェックを行うクラス
    /// </summary>
    public class BlockDiagramInputChecker
    {
        #region チェック結果

        /// <summary>
        /// Null means empty input, NotNumber means text that does not parse, and RangeOver means a
        /// number outside the limits.
        /// </summary>
        public enum CheckResult
        {
            NoError = 0,
            Null = 1,
            NotNumber = 2,
            RangeOver = 3
        }
        #endregion

        #region フィールド

        /// <summary>
        /// Holds the parsed number even when the result is RangeOver. It is 0 for Null and for
        /// NotNumber, because TryParse writes 0 when it fails.
        /// </summary>
        private double m_dValue;

        /// <summary>
        /// チェック結果
        /// </summary>
        private CheckResult m_eResult = CheckResult.NotNumber;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// ブロック図エディタの入力チェックを行うクラスのインスタンスを生成する
        /// </summary>
        /// <param name="strValue">入力値</param>
        /// <param name="dMinValue">設定可能なパラメータ下限値</param>
        /// <param name="dMaxValue">設定可能なパラメータ上限値</param>
        public BlockDiagramInputChecker(string strValue, double dMinValue, double dMaxValue)
        {
            // The field is passed as the out argument, so it is filled in the same call as the
            // result.
            this.m_eResult = BlockDiagramInputChecker.checkInputValue(strValue, dMinValue, dMaxValue, out this.m_dValue);
        }

        /// <summary>
        /// ブロック図エディタの入力チェックを行うクラスのインスタンスを生成する
        /// </summary>
        /// <param name="strValue">入力値</param>
        /// <param name="oMonitorItem">モニタアイテム</param>
        public BlockDiagramInputChecker(string strValue, BlockMonitorItem oMonitorItem)
            : this(strValue, decimal.ToDouble(oMonitorItem.MinValue), decimal.ToDouble(oMonitorItem.MaxValue))
        {
            
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// 入力チェック結果
        /// </summary>
        public CheckResult Result
        {
            get { return this.m_eResult; }
        }

        /// <summary>
        /// 入力値(数値型)
        /// </summary>
        public double Value
        {
            get { return this.m_dValue; }
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 入力値の妥当性を確認する
        /// </summary>
        /// <param name="strValue">入力値</param>
        /// <param name="dMinValue">パラメータ下限値</param>
        /// <param name="dMaxValue">パラメータ上限値</param>
        /// <param name="dValue">入力値(数値型)</param>
        /// <returns>チェック結果</returns>
        public static BlockDiagramInputChecker.CheckResult checkInputValue(string strValue, double dMinValue, double dMaxValue, out double dValue)
        {
            // Stays NotNumber only when the text is non-empty and TryParse fails, for example with
            // a whitespace-only string.
            BlockDiagramInputChecker.CheckResult eRet = CheckResult.NotNumber;

            dValue = 0;

            if (string.IsNullOrEmpty(strValue) == true)
            {
                eRet = CheckResult.Null;        // 未入力値はNULLとする
            }
            else if (double.TryParse(strValue, out dValue))
            {
                // Both limits are inclusive: with limits 0 and 100, "100" is NoError and "100.5"
                // is RangeOver.
                if ((dValue >= dMinValue)
                &&  (dValue <= dMaxValue))
                {
                    eRet = CheckResult.NoError; // 値域チェックOK
                }
                else
                {
                    eRet = CheckResult.RangeOver; // 値域チェックNG
                }
            }

            return eRet;
        }
        #endregion
    }
}
