/*
 * ブロック線図の設定ダイアログ。呼出し元の設定のコピーを BlockDiagramSettingTabControl で編集し、
 * 設定ファイルを開く／上書き保存／名前を付けて保存（BlockSetInfoAcs）、選択中タブの名前の変更ができる。
 * OK で閉じると SetInfo（コピー）を呼出し元が取り込む。
 */
using System;
using System.IO;
using System.Windows.Forms;
using BlockDiagramDef;
using VGX_LOADER.Properties;

namespace VGX_LOADER
{
    /// <summary>
    /// ブロック線図設定ダイアログ
    /// </summary>
    public partial class Dialog_BlockDiagramSetting : Form
    {
        /// <summary>
        /// Shared with the caller, not copied, so Kisyu changes made while reading a file affect
        /// the caller too; openFile puts the selection back when it rejects a file.
        /// </summary>
        private BlockMonitorInfo m_oMonitorInfo;
        /// <summary>編集中の設定（呼出し元のコピー）</summary>
        private BlockSetInfo m_oSetInfo = null;

        public Dialog_BlockDiagramSetting(BlockMonitorInfo oMonitorInfo, BlockSetInfo oSetInfo, int nSelectedTab)
        {
            InitializeComponent();

            m_oMonitorInfo = oMonitorInfo;
            // m_oSetInfo is still null, so createClone makes a new object. Edits in this dialog do
            // not touch the caller's settings until the caller takes SetInfo.
            oSetInfo.createClone(ref m_oSetInfo);

            openFileDialog.Filter = Resources.BlockDiagram_Filter_SetInfo;
            openFileDialog.InitialDirectory = BlockDiagramPath.DataFolderPath;
            saveFileDialog.Filter = Resources.BlockDiagram_Filter_SetInfo;
            saveFileDialog.InitialDirectory = BlockDiagramPath.DataFolderPath;

            createTabs();
            // An out-of-range index from the caller is ignored, and the default selection is kept.
            if (0 <= nSelectedTab && nSelectedTab < tabControl.TabCount)
            {
                tabControl.SelectedIndex = nSelectedTab;
            }
            textBox_TabName.Text = tabControl.SelectedTab == null ? string.Empty : tabControl.SelectedTab.Text;
        }

        /// <summary>編集した設定</summary>
        public BlockSetInfo SetInfo
        {
            get { return m_oSetInfo; }
        }

        /// <summary>選択中のタブ</summary>
        public int SelectedTabIndex
        {
            get { return tabControl.SelectedIndex; }
        }

        /// <summary>
        /// 設定ファイルを開く（他の画面で使用中のファイル、機種の違うファイルは開かない）
        /// </summary>
        public bool openFile(string strFilePath)
        {
            if (BlockDiagramGlobal.checkSetInfoFileIsUsed(m_oSetInfo.MDIFormNo, strFilePath, FileOperation.Load))
            {
                return false;
            }

            // Saved before reading, because reading a file calls selectKisyu on the shared monitor
            // info and changes this selection.
            byte byKisyu = m_oMonitorInfo.SelectedKisyu;
            byte byGeneration = m_oMonitorInfo.SelectedGeneration;
            BlockSetInfo oRead = new BlockSetInfo(m_oSetInfo.MDIFormNo, m_oMonitorInfo);
            if (!BlockSetInfoAcs.load(oRead, strFilePath, false))
            {
                return false;
            }
            // A file for another Kisyu or generation is rejected. The selection is put back, and
            // the settings being edited are left untouched.
            if (m_oMonitorInfo.SelectedKisyu != byKisyu || m_oMonitorInfo.SelectedGeneration != byGeneration)
            {
                m_oMonitorInfo.selectKisyu(byKisyu, byGeneration);
                Common.dispWarning(Resources.WarnMsg_BlockDiagram_Read_DifferenceKisyu);
                return false;
            }

            int nTab = tabControl.SelectedIndex;
            // m_oSetInfo is not null here, so the read settings are copied into the dialog's
            // existing object.
            oRead.createClone(ref m_oSetInfo);
            createTabs();
            // The previous tab is kept, clamped to the new tab count; for example, tab 4 with a
            // 3-tab file selects index 2.
            tabControl.SelectedIndex = Math.Max(0, Math.Min(nTab, tabControl.TabCount - 1));
            textBox_TabName.Text = tabControl.SelectedTab == null ? string.Empty : tabControl.SelectedTab.Text;
            return true;
        }

        /// <summary>
        /// 設定ファイルに保存（既定の設定ファイル、他の画面で使用中のファイルには保存しない）
        /// </summary>
        public bool saveFile(string strFilePath)
        {
            // If saveAndValidate returns false, nothing is written.
            if (!tabControl.saveAndValidate())
            {
                return false;
            }
            if (BlockDiagramPath.isEqual(strFilePath, m_oMonitorInfo.DefaultBlock1XmlFilePath))
            {
                Common.dispWarning(Resources.WarnMsg_BlockDiagram_DefaultFile_Save);
                return false;
            }
            if (BlockDiagramGlobal.checkSetInfoFileIsUsed(m_oSetInfo.MDIFormNo, strFilePath, FileOperation.Save))
            {
                return false;
            }
            // On success BlockSetInfoAcs.save resets the dirty state, and the title is refreshed
            // because the file name may have changed.
            if (!BlockSetInfoAcs.save(m_oSetInfo, strFilePath))
            {
                return false;
            }
            updateTitle();
            return true;
        }

        /// <summary>名前を付けて保存（既にあるファイルは上書きを確認する）</summary>
        private bool saveFileAs()
        {
            if (saveFileDialog.ShowDialog(this) != DialogResult.OK)
            {
                return false;
            }
            // The overwrite question is asked here because the designer turns off the save
            // dialog's OverwritePrompt.
            if (File.Exists(saveFileDialog.FileName)
                && Common.dispInfoOKCancel(Resources.InfoMsg_BlockDiagram_Overwrite_Confirm) != DialogResult.OK)
            {
                return false;
            }
            return saveFile(saveFileDialog.FileName);
        }

        private void createTabs()
        {
            tabControl.createTabs(m_oMonitorInfo, m_oSetInfo);
            // 表示したタブ名（未設定は既定の名前）を設定に持たせ、変更の有無の基準にする
            for (int nTab = 0; nTab < tabControl.TabCount; nTab++)
            {
                // The shown names, including default names for empty ones, are written into the
                // settings before resetDirty. This way a default name does not count as a change.
                m_oSetInfo[nTab].TabName = tabControl.TabPages[nTab].Text;
            }
            m_oSetInfo.resetDirty(false);
            updateTitle();
        }

        private void updateTitle()
        {
            // FileName falls back to the default file name while no path is held.
            Text = string.Format(Resources.BlockDiagram_SettingFormTitle, m_oSetInfo.FileName);
        }

        private void button_Open_Click(object sender, EventArgs e)
        {
            // 変更があれば保存してから開く
            if (!tabControl.saveAndValidate())
            {
                return;
            }
            // The open is abandoned if the user cancels the prompt or the save fails; save runs
            // only when the user answered OK.
            if (m_oSetInfo.IsDirty
                && (Common.dispInfoOKCancel(Resources.InfoMsg_BlockDiagram_SaveChange) != DialogResult.OK || !save()))
            {
                return;
            }
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                openFile(openFileDialog.FileName);
            }
        }

        private void button_Save_Click(object sender, EventArgs e)
        {
            save();
        }

        /// <summary>上書き保存（既定の設定ファイルは名前を付けて保存）</summary>
        private bool save()
        {
            // A set with no path also lands here if its default file name resolves to the default
            // Kisyu file path, which forces Save As.
            if (BlockDiagramPath.isEqual(m_oSetInfo.FilePath, m_oMonitorInfo.DefaultBlock1XmlFilePath))
            {
                Common.dispWarning(Resources.WarnMsg_BlockDiagram_DefaultFile_Save);
                return saveFileAs();
            }
            return saveFile(m_oSetInfo.FilePath);
        }

        private void button_SaveAs_Click(object sender, EventArgs e)
        {
            saveFileAs();
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // 保存していない変更があれば確認する
            if (!tabControl.saveAndValidate())
            {
                return;
            }
            // After the user confirms, the dialog closes with changes that exist in SetInfo but
            // not in any file.
            if (m_oSetInfo.IsDirty && Common.dispInfoOKCancel(Resources.InfoMsg_BlockDiagram_NotSave) != DialogResult.OK)
            {
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Setting the text box fires TextChanged, which writes the same text back to the
            // selected tab, so nothing changes.
            textBox_TabName.Text = tabControl.SelectedTab == null ? string.Empty : tabControl.SelectedTab.Text;
        }

        private void textBox_TabName_TextChanged(object sender, EventArgs e)
        {
            // 選択中タブの名前を変更
            if (tabControl.SelectedTab != null)
            {
                // Only the tab page's text changes here, not the settings object.
                tabControl.SelectedTab.Text = textBox_TabName.Text;
            }
        }
    }
}
