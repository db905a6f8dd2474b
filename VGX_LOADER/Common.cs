/*
 * Static helpers shared across the loader. They show modal message boxes with fixed captions and
 * icons, decode NUL-padded byte buffers to text, format numbers as hex, and put printed pages
 * (Mono, CUPS) in the same units as the preview.
 */
using System;
using System.Windows.Forms;
using VGX_LOADER.Properties;

namespace VGX_LOADER
{
    internal class Common
    {
        public static ConsoleStopWatch _watch = new ConsoleStopWatch();

        /// <summary>
        /// 接続状態 (通信ライブラリの ONL_INV_STATE_* と同じ値)
        /// </summary>
        public enum CONNECT_STATUS : int
        {
            CONNECT_DISABLE = 0,    // 不明・未登録
            CONNECT_ERROR = 1,      // 異常
            CONNECT_OK = 2,         // オンライン
            CONNECT_PROCESSING = 3, // オンライン (処理中)
        }


        #region
        public static void dispWarning(string warning) {
            MessageBox.Show(warning, Resources.Str_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        public static void dispError(string warning) {
            MessageBox.Show(warning, Resources.Str_Err, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion

        public static void dispInfoOK(string infomation) {
            MessageBox.Show(infomation, "FRENIC Loader", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult dispInfoOKCancel(string infomation) {
            return MessageBox.Show(infomation, "FRENIC Loader", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 開発用 : 例外を標準エラーへ出力する
        /// </summary>
        public static void ErrPrint(Exception ex) {
            Console.Error.WriteLine(ex.ToString());
        }

        /// <summary>
        /// Mono の CUPS 印刷 (PostScript) は文字だけを 1/100 インチでなくポイントで置く: ポイント単位を 0.72 倍して、
        /// 文字・罫線・画像をプレビューと同じ 1/100 インチに揃える (PrintPage の先頭で呼ぶ)
        /// </summary>
        public static void AlignPrintUnits(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            if (!((System.Drawing.Printing.PrintDocument)sender).PrintController.IsPreview)
            {
                e.Graphics.PageUnit = System.Drawing.GraphicsUnit.Point;
                e.Graphics.ScaleTransform(0.72f, 0.72f);
            }
        }

        public static String ToUnicode(byte[] str)
        {
            // Code page 932 is Shift_JIS. The text stops at the first NUL, so a padded buffer
            // yields only its leading string.
            string pastr = System.Text.Encoding.GetEncoding(932).GetString(str);
            int nEnd = pastr.IndexOf('\0');
            if (nEnd >= 0) {
                pastr = pastr.Substring(0, nEnd);
            }
            return pastr;
        }

        public static String ToHex(double value)
        {
            int nValue = 0;

            // The "0" format rounds the value to a whole number. A result outside int range fails
            // to parse and throws ArgumentException.
            if (!int.TryParse(value.ToString("0"), out nValue)) {
                throw new ArgumentException();
            }

            if (nValue < 0) {
                // Negative values keep only their low 16 bits, so -1 becomes 0xFFFF. Positive
                // values are not masked, so 70000 gives 0x11170.
                nValue = (ushort) nValue; // マイナス値用
            }

            string strHex = System.Convert.ToString(nValue, 16).ToUpper();
            return "0x" + strHex;           
        }
    }
}
