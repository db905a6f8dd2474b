/*
 * Flags shared by the function-code window's communication worker threads and the progress dialogs
 * (InfoDialog_CommRead / InfoDialog_CommWrite). The worker works with Flg = 0, then sets 2 and waits
 * while it stays 2; the dialog closes on 2 and sets Flg to 1, which lets the worker end. If the dialog
 * set 3 (cancel) first, the worker sets 0 and ends at once. NCancelFlg holds the job's result code.
 */
namespace VGX_LOADER.Class
{
    /// <summary>
    /// 通信スレッドと通信ダイアログの間で共有するフラグ
    /// </summary>
    public class Singleton
    {
        private static readonly Singleton instance = new Singleton();

        // 別スレッドから書き換えられるため volatile
        private volatile int flg;
        private volatile bool startFlg;
        private volatile int nCancelFlg;

        private Singleton()
        {
        }

        /// <summary>唯一のインスタンス</summary>
        public static Singleton Instance
        {
            get { return instance; }
        }

        /// <summary>通信状態 (-1 初期化, 0 処理中, 2 終了待ち, 3 キャンセル要求)</summary>
        public int Flg
        {
            get { return flg; }
            set { flg = value; }
        }

        /// <summary>通信開始フラグ</summary>
        public bool StartFlg
        {
            get { return startFlg; }
            set { startFlg = value; }
        }

        /// <summary>通信結果 (0 正常, 35 ユーザキャンセル, 36 通信異常 ...)</summary>
        public int NCancelFlg
        {
            get { return nCancelFlg; }
            set { nCancelFlg = value; }
        }
    }
}
