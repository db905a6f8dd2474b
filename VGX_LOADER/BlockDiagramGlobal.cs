/*
 * Tracks the open block diagram monitor forms by scanning the application's open forms each time a
 * list is needed. It also shares two pieces of static state across them: a rolling monitor-screen
 * number counter and a private string that serves as an in-process clipboard for setting tabs.
 * getOpenFormList is the common source, and the other-form lookup, the in-use file check, the
 * monitoring checks and stopAllMonitor all filter or walk its result, so they reflect the forms
 * open at the moment of each call. New screen numbers come from getNextMDIFormNo, which skips any
 * number whose default settings file name an open form already holds. Copy and paste pass tab
 * contents through the XML string kept in the clipboard field.
 */
using System;
using System.Collections.Generic;

namespace VGX_LOADER
{
    /// <summary>
    /// シーケンスブロック線図機能のグローバルユーティリティクラス
    /// </summary>
    /// 
    /// <remarks>
    /// 任意クラスで保持する必要のないパラメータやメソッドを提供します
    /// </remarks>
    public static class BlockDiagramGlobal
    {
        #region メンバー

        /// <summary>
        /// 監視画面番号
        /// </summary>
        private static int m_nMDIFormNo = 0;

        /// <summary>
        /// クリップボードデータ
        /// </summary>
        private static string m_strClipboard = string.Empty;

        #endregion

        #region プロパティ

        /// <summary>
        /// 開いているシーケンスブロック線図監視画面の数を取得するプロパティ
        /// </summary>
        /// 
        /// <returns>
        /// シーケンスブロック線図監視画面の数
        /// </returns>
        /// 
        /// <remarks>
        /// 開いているシーケンスブロック線図監視画面の数を取得するプロパティです
        /// </remarks>
        public static int OpenFormCount
        {
            // Counts distinct screen numbers rather than forms, because getOpenFormList keys by
            // MDIFormNo and two open forms with the same number count once.
            get
            {
                return getOpenFormList().Count;
            }
        }

        /// <summary>
        /// クリップボードの値の有無を判定するプロパティ
        /// </summary>
        /// 
        /// <returns>
        /// <para>true：なし</para>
        /// <para>false：あり</para>
        /// </returns>
        /// 
        /// <remarks>
        /// クリップボードの値の有無を判定するプロパティです
        /// </remarks>
        public static bool IsClipboardEmpty
        {
            get
            {
                // Refers only to the text that copyToClipboard keeps in m_strClipboard, not the
                // system clipboard; it is true until the first copy, because the field starts
                // empty.
                return string.IsNullOrEmpty(m_strClipboard);
            }
        }

        #endregion

        #region public関数

        /// <summary>
        /// 次のシーケンスブロック線図の監視画面番号を取得する
        /// </summary>
        /// 
        /// <returns>
        /// 次のシーケンスブロック線図の監視画面番号
        /// </returns>
        /// 
        /// <remarks>
        /// 次のシーケンスブロック線図の監視画面番号を取得します
        /// </remarks>
        public static int getNextMDIFormNo()
        {
            // The counter is pre-incremented before each test, so the value last handed out is not
            // returned again directly. The loop keeps advancing while an open form's
            // SetInfoFileName equals the default file name for the candidate number. Example: with
            // the counter at 3 and open forms using the default names for 4 and 5, it tests 4,
            // then 5, then returns 6.
            while (isUsedFileName(++m_nMDIFormNo)) {
                // Once the counter reaches UInt16.MaxValue (65535) on a number that is in use, it
                // is set back to 1, and the loop's next increment tests 2.
                if (m_nMDIFormNo >= UInt16.MaxValue) {
                    m_nMDIFormNo = 1;
                }
            }

            return m_nMDIFormNo;
        }

        /// <summary>
        /// カルチャ毎のシーケンスブロック線図監視画面を取得する
        /// </summary>
        /// 
        /// <returns>
        /// シーケンスブロック線図監視のリストクラスのインスタンス
        /// </returns>
        /// 
        /// <remarks>
        /// カルチャ毎のシーケンスブロック線図監視画面を取得します
        /// </remarks>
        public static Dictionary<int, BlockDiagramForm> getOpenFormList()
        {
            // A new dictionary is built on every call, so callers may remove entries (as
            // getOpenOtherFormList does) without touching any shared state.
            Dictionary<int, BlockDiagramForm> mapRet = new Dictionary<int, BlockDiagramForm>();

            BlockDiagramForm oBlockForm = null;

            foreach (System.Windows.Forms.Form oForm in System.Windows.Forms.Application.OpenForms) {
                oBlockForm = oForm as BlockDiagramForm;
                if (oBlockForm != null) {
                    // Indexer assignment is used rather than Add, so if two open forms share an
                    // MDIFormNo, the one later in Application.OpenForms replaces the earlier one
                    // instead of throwing.
                    mapRet[oBlockForm.MDIFormNo] = oBlockForm;
                }
            }

            return mapRet;
        }

        /// <summary>
        /// カルチャ毎のシーケンスブロック線図監視画面を取得する
        /// </summary>
        /// 
        /// <returns>
        /// シーケンスブロック線図監視のリストクラスのインスタンス
        /// </returns>
        /// 
        /// <remarks>
        /// カルチャ毎のシーケンスブロック線図監視画面を取得します
        /// </remarks>
        public static Dictionary<int, BlockDiagramForm> getOpenOtherFormList(int nMyMDIFormNo)
        {
            Dictionary<int, BlockDiagramForm> mapRet = getOpenFormList();
            // When no open form has this number, Remove leaves the map unchanged, and the result
            // is the full list.
            mapRet.Remove(nMyMDIFormNo);
            return mapRet;
        }

        /// <summary>
        /// カルチャ毎，使用中ファイルの画面情報ファイルに使用されている他画面を取得する
        /// </summary>
        /// 
        /// <param name="nMDIFormNo">
        ///  使用ファイルが含まれている画面を除外するための使用している画面番号
        /// </param>
        /// <param name="strSetInfoFilePath">
        ///  使用ファイルの設定ファイルのパス
        /// </param>
        /// 
        /// <returns>
        /// シーケンスブロック線図監視のインスタンス
        /// </returns>
        /// 
        /// <remarks>
        /// カルチャ毎，使用中ファイルの画面情報ファイルに使用されている他画面を取得します
        /// </remarks>
        public static BlockDiagramForm getOtherFormWithSetInfoFileUsed(int nMDIFormNo, string strSetInfoFilePath)
        {
            foreach (BlockDiagramForm oForm in getOpenOtherFormList(nMDIFormNo).Values) {
                // Full paths are compared with BlockDiagramPath.isEqual, and the first match in
                // dictionary enumeration order is returned; null means no other open form uses the
                // path.
                if (BlockDiagramPath.isEqual(oForm.SetInfoFilePath, strSetInfoFilePath)) {
                    return oForm;
                }
            }

            return null;
        }

        /// <summary>
        /// カルチャ毎，使用中ファイルの画面情報ファイルに使用されているかの判定をする
        /// </summary>
        /// 
        /// <param name="nMDIFormNo">
        ///  使用ファイルが含まれている画面を除外するための使用している画面番号
        /// </param>
        /// <param name="strFilePath">
        ///  使用ファイルのパス
        /// </param>
        /// <param name="eFileOperation">
        /// ファイル操作を判定するenum
        /// <para>load,save</para>
        /// </param>
        /// 
        /// <returns>
        /// true：他画面で使用している
        /// false：他画面で使用していない
        /// </returns>
        /// 
        /// <remarks>
        /// カルチャ毎，使用中ファイルの画面情報ファイルに使用されているかの判定をします
        /// ファイル名ではなく、フォルダまでのパスを含めた文字列で比較しています
        /// </remarks>
        public static bool checkSetInfoFileIsUsed(int nMDIFormNo,
                                                  string strFilePath,
                                                  BlockDiagramDef.FileOperation eFileOperation)
        {
            string strFileName = System.IO.Path.GetFileName(strFilePath);

            // The caller's own form is excluded by its number, so a screen that reloads or resaves
            // its own settings file is not reported.
            BlockDiagramForm oForm = getOtherFormWithSetInfoFileUsed(nMDIFormNo, strFilePath);
            if (oForm != null) {

                //メッセージボックス出力
                switch (eFileOperation) {
                    // Only Save and Load show a warning, each formatted with the full path. For
                    // any other operation, the method still returns true below when another form
                    // holds the file, but shows no message.
                    case BlockDiagramDef.FileOperation.Save:
                        Common.dispWarning(string.Format(VGX_LOADER.Properties.Resources.WarnMsg_BlockDiagram_UsedFile_Save, strFilePath));
                        break;
                    case BlockDiagramDef.FileOperation.Load:
                        Common.dispWarning(string.Format(VGX_LOADER.Properties.Resources.WarnMsg_BlockDiagram_UsedFile_Load, strFilePath));
                        break;
                    default:
                        break;
                }

            }

            return oForm != null;
        }

        /// <summary>
        /// カルチャ毎，監視開始判定をする
        /// </summary>
        /// 
        /// <returns>
        /// true：監視中である
        /// false：監視中で無い
        /// </returns>
        /// 
        /// <remarks>
        /// カルチャ毎，監視開始判定をします
        /// </remarks>
        public static bool checkMonitoringFormIsExists()
        {
            // The loop stops at the first form found monitoring, so at most one warning is shown
            // however many forms are monitoring.
            foreach (BlockDiagramForm oForm in getOpenFormList().Values) {
                if (oForm.IsMonitoring) {
                    Common.dispWarning(VGX_LOADER.Properties.Resources.WarnMsg_BlockDiagram_RunningEnd);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// カルチャ毎，全シーケンスブロック線図監視画面の監視終了処理を呼び出す関数
        /// </summary>
        /// 
        /// <remarks>
        /// カルチャ毎，全シーケンスブロック線図監視画面の監視終了処理を呼び出します
        /// </remarks>
        /// 
        public static void stopAllMonitor()
        {
            foreach (BlockDiagramForm oForm in getOpenFormList().Values) {
                // Forms that are not monitoring are skipped, so stopMonitor is called only on
                // active ones.
                if (oForm.IsMonitoring) {
                    oForm.stopMonitor();
                }
            }
        }

        /// <summary>
        /// 搭載画面設定タブのコピー
        /// </summary>
        /// 
        /// <param name="oSetTab">対象搭載画面設定タブ</param>
        /// 
        /// <remarks>
        /// 搭載画面設定タブのコピーを行います
        /// </remarks>
        public static void copyToClipboard(BlockSetTab oSetTab)
        {
            // Stores the tab's serialized XML as text and replaces any earlier copy; the tab
            // object itself is not kept, so later edits to it do not change what is pasted.
            m_strClipboard = oSetTab.writeXml().OuterXml;
        }

        /// <summary>
        /// 搭載画面設定タブのペースト
        /// </summary>
        /// 
        /// <param name="oSetTab">対象搭載画面設定タブ</param>
        /// 
        /// <remarks>
        /// 搭載画面設定タブのペーストを行います
        /// </remarks>
        public static void pasteFromClipboard(BlockSetTab oSetTab)
        {
            // The target's name is saved before readXml and written back after it, so pasting
            // replaces the tab's contents but leaves the target tab's name as it was.
            string strTabName = oSetTab.TabName;
            oSetTab.readXml(m_strClipboard);
            oSetTab.TabName = strTabName;
            oSetTab.resetDirty(false);
        }
        #endregion

        #region private関数

        /// <summary>
        /// 使用しているシーケンスブロック線図監視用ファイルの名称か判定する
        /// </summary>
        ///
        /// <param name="nMDIFormNo">
        /// 監視画面番号
        /// </param>
        /// 
        /// <returns>
        /// status
        /// true：ファイル名が使用されている
        /// false：ファイル名が使用されていない
        /// </returns>
        /// 
        /// <remarks>
        /// 使用しているシーケンスブロック線図監視用ファイルの名称か判定します
        /// </remarks>
        private static bool isUsedFileName(int nMDIFormNo)
        {
            foreach (BlockDiagramForm oForm in getOpenFormList().Values) {
                // Uses plain string equality, so the match is case-sensitive, and only each form's
                // current file name is compared, not its folder path.
                if (oForm.SetInfoFileName == BlockSetInfo.getDefaultFileName(nMDIFormNo)) {
                    return true;
                }
            }

            return false;
        }

        #endregion
    }
}
