/*
 * Plain data record for undoing a function-code edit. It holds where the user clicked, the row,
 * and the row's previous value as text and as a number. The Tmp fields hold the same kind of
 * values while input is in progress. The constructor zeroes every value and clears every flag.
 */
namespace VGX_LOADER
{
    public class UndoFuncCodeRow
    {
        public  int ClickRow;       //クリック行
        public int ClickColumn;    //クリック列
        public int Row;             //行     
        public string stroldCodeVal;   //値
        public double droldCodeVal;   //値
        //　入力一時データ
        public int oldRowNoTmp;        //クリック行
        public string stroldCodeValTmp;   //値
        public double droldCodeValTmp;   //値
        public bool undoFlg;    // Undo処理フラグ
        public bool undoFlgTmp;    // Undo入力一時データ

        public bool undoinit; //Edit表示用

        /// <summary>
        /// Bit flags: 1 means the text changed, 2 means the format changed, and 3 means both did.
        /// </summary>
        public int noldChg_Flg;     /*bit0:文字列チェンジ,bit1:フォーマットチェンジ*/
        public byte byoldInvWriteflg;   // InvFの書き込みフラグ

        public UndoFuncCodeRow()
        {
            ClickRow = 0;
            ClickColumn = 0;
            Row= 0;
            stroldCodeVal="";
            droldCodeVal = 0;       //データコード値
           
            oldRowNoTmp = 0;
            stroldCodeValTmp="";
            droldCodeValTmp=0;

            undoFlg = false;    // Undo処理フラグ
            noldChg_Flg = 0;
            byoldInvWriteflg = 0;
            undoFlgTmp = false;    // Undo入力一時データ
            undoinit = false;
        }
    }
}
