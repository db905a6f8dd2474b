/*
 * Lists the connected inverters and remembers the last committed selection, so a new pick can be
 * applied with changeTargetInverter or reverted with undoSelectedIndex. setInverterItems fills the
 * items, caches the checked connection list, preselects the current connection number and records
 * that selection as committed. The SelectedIndex override raises a flag while code sets the index,
 * so event handlers can tell those changes apart from user picks. getSelectedConnectInf maps the
 * selected index to a position in the cached list and reads the entry again by its ID.
 */
using System.Windows.Forms;

namespace VGX_LOADER
{
    /// <summary>
    /// 対象インバータコンボボックスクラス
    /// </summary>
    public class INVTargetComboBox : ComboBox
    {
        private CONNECTINF[] m_aoConnectInf;		// 結線情報配列

        /// <summary>
        /// -1 means nothing has been committed. Only setInverterItems and changeTargetInverter
        /// update it, so a user pick leaves it unchanged until it is committed, and
        /// IsSelectedIndexChanged reports the uncommitted choice.
        /// </summary>
        private int m_nLastSelectedIndex = -1;

        private bool m_bSelectedIndexChangedByProgram = false;

        /// <summary>プログラム内でSelectedIndexをセットしたかどうか</summary>
        public bool IsSelectedItemChangedByProgram
        {
            get { return m_bSelectedIndexChangedByProgram; }
        }

        /// <summary>アイテムが選択されているかどうか</summary>
        public bool IsSelected
        {
            get { return this.SelectedIndex != -1; }
        }

        public override int SelectedIndex
        {
            set
            {
                // The base setter raises SelectedIndexChanged while the flag is true, so handlers
                // see a change made by code. The finally block clears the flag even if the setter
                // throws, for example on an index out of range.
                m_bSelectedIndexChangedByProgram = true;
                try
                {
                    base.SelectedIndex = value;
                }
                finally
                {
                    m_bSelectedIndexChangedByProgram = false;
                }
            }
            get
            {
                return base.SelectedIndex;
            }
        }

        /// <summary>
        /// 直前に選択されたインデックス
        /// </summary>
        public int LastSelectedIndex
        {
            get
            {
                return this.m_nLastSelectedIndex;
            }
        }

        /// <summary>
        /// 直前と異なるインデックスが選択されているか
        /// </summary>
        public bool IsSelectedIndexChanged
        {
            get
            {
                return this.SelectedIndex != m_nLastSelectedIndex;
            }
        }

        /// <summary>
        /// コンボボックスのアイテムを設定する
        /// </summary>
        /// <returns>アイテム数 (設定時にエラーが起きた場合は-1)</returns>
        public int setInverterItems()
        {
            // Stays -1 only if clearing or listing fails before the count is read. If a later step
            // fails, the count is still returned.
            int nInvCount = -1;

            try
            {
                // 対象インバータ選択ボックス表示内容作成
                Items.Clear();
                string[] asInvInf = API.GetConnectionInverterList();
                Items.AddRange(asInvInf);
                nInvCount = this.Items.Count;

                // 結線情報を取得
                ConnectDoc oConnectDoc = new ConnectDoc();
                m_aoConnectInf = oConnectDoc.getConnectInfo().GetCheckedInvList();

                // 対象インバータ選択
                int nNo = -1;
                API.Loader_Func_ConnectionNo_Get(ref nNo);
                // The connection number is used directly as the item index. If it is out of range,
                // the setter throws and the catch ignores the error.
                this.SelectedIndex = nNo;
            }
            catch { }
            finally
            {
                // This runs in finally, so the committed index always matches what is shown, even
                // after a failure. As a result, IsSelectedIndexChanged is false right after
                // loading.
                this.m_nLastSelectedIndex = this.SelectedIndex;
            }

            return nInvCount;
        }


        /// <summary>
        /// 現在の対象インバータと通信できているかチェックする
        /// </summary>
        /// <returns>true: 通信できている, false: 通信できていない</returns>
        public bool checkInverterConnection()
        {
            bool bRtn = false;
            try
            {
                // 接続チェック
                byte byConnect = 0;
                int nResult = API.Loader_Func_Amp_Connect_Check(this.SelectedIndex, ref byConnect);
                // Returns true only when the call returns 0 and reports 1. Any exception leaves
                // the result false.
                bRtn = (nResult == 0 && byConnect == 1);
            }
            catch { }

            return bRtn;
        }

        /// <summary>
        /// 対象インバータを変更する
        /// </summary>
        /// <returns>true: 対象インバータ変更成功, false: 対象インバータ変更失敗</returns>
        public bool changeTargetInverter()
        {
            bool bRtn = false;
            try
            {
                // 対象インバータ変更
                API.ChangeTargetInverter(this.SelectedIndex);
                // The selection becomes committed only if the API call returns without throwing.
                this.m_nLastSelectedIndex = this.SelectedIndex;
                bRtn = true;
            }
            catch { }

            return bRtn;
        }

        /// <summary>
        /// 選択中のアイテムを直前に選択されていたアイテムに戻す
        /// </summary>
        /// <returns>戻した後の選択インデックス</returns>
        public int undoSelectedIndex()
        {
            // This goes through the override, so handlers see the change as one made by code.
            // Restoring -1 clears the selection.
            this.SelectedIndex = this.m_nLastSelectedIndex;
            return this.SelectedIndex;
        }

        /// <summary>
        /// 選択中の接続情報を取得する
        /// </summary>
        /// <returns>選択中のインバータの接続情報, 取得できなければnull</returns>
        public CONNECTINF getSelectedConnectInf()
        {
            CONNECTINF oInf = null;

            // Assumes the order of the cached array matches the order of the combo items. Returns
            // null if the list was never loaded or the index is out of range.
            if (m_aoConnectInf != null &&
                this.SelectedIndex >= 0 && this.SelectedIndex < m_aoConnectInf.Length)
            {
                // 選択中のインバータの接続情報を取得する
                ConnectDoc oConnectDoc = new ConnectDoc();
                oInf = oConnectDoc.getConnectInfo().getConnectInfo(m_aoConnectInf[SelectedIndex].nID);

                // 接続先が変わったインバータは取得しない
                if (oInf != null && oInf.nID != m_aoConnectInf[SelectedIndex].nID)
                {
                    oInf = null;
                }
            }

            return oInf;
        }

        /// <summary>
        /// 現在選択中の接続情報から、局番号である「接続先ID」を取得する
        /// </summary>
        /// <returns>局番号 (ISIB)</returns>
        public short getSelectedKyoku()
        {
            // Returns -1 when no connection information is available; otherwise returns the ID
            // narrowed to short.
            CONNECTINF oInf = this.getSelectedConnectInf();

            // 選択中のインバータの接続情報が取得できていたら、接続先IDを返す
            if (oInf != null) return (short)oInf.nID;

            // 取得できなければ -1 を返す
            return -1;
        }
    }
}
