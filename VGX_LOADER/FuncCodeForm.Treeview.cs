/*
 * Drives the tree-based filters over the parameter grid. Selecting a node calls treeView_Upload,
 * which picks a filter by the node's level and name, restores the previously selected cell,
 * scrolls to the row the filter reports and repaints the highlight. The group and communication
 * subtrees are built from the initials of displayable parameter codes. The five user-set nodes map
 * to the single bits 1, 2, 4, 8 and 16, both for filtering and for sending a set to the drive.
 * Right-click menus offer renaming, sending user sets and clearing errors.
 */
namespace VGX_LOADER
{
    using System.Collections;
    using System.Windows.Forms;
    using VGX_LOADER.Class;
    using VGX_LOADER.FormSource.MainForm;
    using VGX_LOADER.Properties;

    /// <summary>
    /// FuncCodeForm.Treeview.cs
    /// </summary>
    public partial class FuncCodeForm : Form
    {
        /// <summary>
        /// Callback for AfterSelect
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">Not used</param>
        private void LET_treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Column 5 is shown only while the error node is selected.
            if (this.isErrorNode(this.LET_treeView_FuncCode.SelectedNode.Name))
            {
                this.LET_dataGridView.Columns[5].Visible = true;
            }
            else
            {
                this.LET_dataGridView.Columns[5].Visible = false;
            }

            // Changing Default Cursor to WaitCursor while refreshing
            Cursor.Current = Cursors.WaitCursor;

            // Refreshing
            this.treeView_Upload();

            // Cursor to Default
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// treeView_Upload
        /// </summary>
        /// <remarks>This method have to be public for FindFuncCode</remarks>
        public void treeView_Upload()
        {
            // The current cell is remembered so it can be selected again once the filter has
            // changed which rows are visible.
            if (this.LET_dataGridView.CurrentCell != null)
            {
                this.latestSelectedCell = this.LET_dataGridView.CurrentCell;
            }
            else
            {
                this.latestSelectedCell = null;
            }

            // Suspend Layout
            API.SuspendUpdate(this.LET_treeView_FuncCode);
            // Drawing of both the tree and the grid is suspended while rows are hidden and shown,
            // and resumed at the end of the method.
            API.SuspendUpdate(this.LET_dataGridView);

            // codeNum stays -1 until a filter returns a row index, and it ends as 0 when no filter
            // supplied one.
            this.codeNum = -1;

            // 選択ノードの取得
            TreeNode root = this.LET_treeView_FuncCode.SelectedNode;
            if (root == null)
            {
                API.ResumeUpdate(this.LET_treeView_FuncCode);
                API.ResumeUpdate(this.LET_dataGridView);
                return;
            }

            {
                // The comparison columns are switched off before any filter runs.
                this.LET_DataGridView_CompChangeColumns(false);

                // All
                int nodelevel = root.Level;
                // Level 0 is the root (all codes), level 1 a category node and level 2 a child of
                // a category; deeper levels fall back to the full list.
                switch (nodelevel)
                {
                    // LEVEL 0のノードが選ばれているか
                    case 0:
                        this.codeNum = this.FilterAllList();        // すべて
                        break;

                    // LEVEL 1のノードが選ばれているか
                    case 1:
                        // Category nodes are matched by Name, and a name not listed runs no
                        // filter, leaving codeNum at -1 and row visibility as it was.
                        switch (root.Name)
                        {
                            case "GroupNode":
                                this.codeNum = this.FilterGroupList();
                                break;

                            case "ShipmentNode":
                                this.codeNum = this.FilterChangeValue();
                                break;

                            case "EditNode":
                                this.codeNum = this.FilterEditValue();
                                break;

                            case "InvErrNode":
                                this.codeNum = this.FilterInvErrValue();
                                break;

                            case "UserNode":
                                this.codeNum = this.FilterUserDefinition();
                                break;

                            case "CommunicationNode":
                                this.codeNum = this.FilterCommunicationList();
                                break;

                            case "ComparisonNode":
                                this.codeNum = this.FilterComparison();
                                break;

                            case "RetrievalNode":
                                this.codeNum = this.FilterRetrieval();
                                break;
                        }

                        break;

                    // LET_AddSecretNode builds child node names as the initial plus "Code", so
                    // removing "Code" recovers the initial that the group or communication filter
                    // matches. FilterAllInvisible runs before these two filters only.
                    case 2:

                        // LEVEL 2のノードが選ばれているか
                        string strCheck = root.Name.Replace("Code", string.Empty);

                        switch (root.Parent.Name)
                        {
                            case "GroupNode":
                                this.FilterAllInvisible();
                                this.codeNum = this.FilterFunctionGroupCode(strCheck);
                                break;

                            case "CommunicationNode":
                                this.FilterAllInvisible();
                                this.codeNum = this.FilterFunctionCommCode(strCheck);
                                break;

                            // User set nodes pass their own bit: User1 gives 1, User2 2, User3 4,
                            // User4 8 and User5 16.
                            case "UserNode":
                                switch (root.Name)
                                {
                                    case "User1":
                                        this.codeNum = this.FilterUserDefinitionNo(1);
                                        break;

                                    case "User2":
                                        this.codeNum = this.FilterUserDefinitionNo(2);
                                        break;

                                    case "User3":
                                        this.codeNum = this.FilterUserDefinitionNo(4);
                                        break;

                                    case "User4":
                                        this.codeNum = this.FilterUserDefinitionNo(8);
                                        break;

                                    case "User5":
                                        this.codeNum = this.FilterUserDefinitionNo(16);
                                        break;
                                }

                                break;
                        }

                        break;

                    default:
                        this.LET_DataGridView_CompChangeColumns(false);
                        this.codeNum = this.FilterAllList();
                        break;
                }
            }

            // 再度選択
            if (this.latestSelectedCell != null && this.latestSelectedCell.Visible)
            {
                // The earlier cell is selected again only if it is still visible after filtering,
                // because the grid rejects a hidden cell as CurrentCell.
                this.LET_dataGridView.CurrentCell = this.latestSelectedCell;
            }

            if (this.codeNum != -1)
            {
                // The grid scrolls so the reported row comes first on screen, but only when that
                // row is visible.
                if (this.LET_dataGridView.Rows[this.codeNum].Visible)
                {
                    this.LET_dataGridView.FirstDisplayedScrollingRowIndex = this.codeNum;
                }
            }
            else
            {
                this.codeNum = 0;
            }

            // ツリービューの背景色再描画
            this.repaintTreeNodeColor(this.LET_treeView_FuncCode.Nodes);

            // 選択項目の設定無し取得
            this.SelectPrm_SetValue(string.Empty, string.Empty);

            // Resume Layout
            API.ResumeUpdate(this.LET_treeView_FuncCode);
            API.ResumeUpdate(this.LET_dataGridView);
        }

        /// <summary>
        ///  メニュー画面のツリー表記の作成(分類別)を行います。
        /// </summary>
        private void LET_MakeTree_GroupNode()
        {
            // データ件数のクリア
            this.RootNode.Nodes[0].Nodes.Clear();

            // Group child nodes take the codes whose communication flag is 0 or 3.
            this.LET_AddSecretNode(0, 0, 3);
        }

        /// <summary>
        /// 通信パラメータツリーの作製
        /// </summary>
        private void LET_MakeTree_CommNode()
        {
            // データ件数のクリア
            this.RootNode.Nodes[5].Nodes.Clear();

            // Communication child nodes take the codes whose communication flag is 1 or 8.
            this.LET_AddSecretNode(5, 1, 8);
        }

        /// <summary>
        /// 形態毎に、Treeにノードを追加
        /// nodeNoにTreeのNoをもらう
        /// </summary>
        /// <param name="nodeNo">親ノードNo</param>
        /// <param name="communicationCodeflg1">通信パラメータ:指定値(1)</param>
        /// <param name="communicationCodeflg2">通信パラメータ:指定値(2)</param>
        private void LET_AddSecretNode(int nodeNo, byte communicationCodeflg1, byte communicationCodeflg2)
        {
            // aList holds the initials already added, so each initial gets exactly one node, in
            // first-seen order.
            ArrayList aList = new ArrayList();
            string tmpInitial = string.Empty;
            // Model 1 is handled like 0. Afterwards, 2 admits only initials that isVG5Node
            // accepts, 0 admits only the others, and any other value adds no nodes.
            var getFlg = (int)this.funcCodeCollection.getVGModel(FuncCodeForm.CODE_VG_MODE);

            if (getFlg == 1)
            {
                getFlg = 0;         // VG7
            }

            foreach (WrapFuncCode data in this.funcCodeCollection.getFuncCodes())
            {
                tmpInitial = data.getInitial();

                if (this.IsDispSecret(data) == true)
                {
                    bool check = aList.Contains(tmpInitial);
                    if (check)
                    {
                        continue;
                    }

                    // ワークエリアに同じ番号ないかを確認
                    if (data.getCommunicationFlg() == communicationCodeflg1 || data.getCommunicationFlg() == communicationCodeflg2)
                    {
                        if ((getFlg == 2 && this.isVG5Node(tmpInitial)) || (getFlg == 0 && !this.isVG5Node(tmpInitial)))
                        {
                            // ワークエリアに追加
                            aList.Add(tmpInitial);

                            // ノードを宣言して設定
                            var node = new TreeNode();
                            node.Text = tmpInitial + Resources.Str_Code;
                            node.Name = tmpInitial + "Code";

                            // メニュー用ツリーに追加
                            this.RootNode.Nodes[nodeNo].Nodes.Add(node);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 特定ノードをアクティブにする
        /// </summary>
        /// <param name="tmpStr">ノード名</param>
        private void LET_ChangeSelectTree(string tmpStr)
        {
            // Selects the top-level category whose Name equals tmpStr. With no match the selection
            // stays as it was, and the grid is refreshed either way.
            for (int i = 0; i < this.RootNode.Nodes.Count; i++)
            {
                if (this.RootNode.Nodes[i].Name == tmpStr)
                {
                    this.LET_treeView_FuncCode.SelectedNode = this.RootNode.Nodes[i];
                }
            }

            this.LET_treeView_FuncCode.Focus();
            this.treeView_Upload();
        }

        /// <summary>
        /// Callback for MouseClick
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">Sender information</param>
        private void LET_treeView_FuncCode_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A left click only sets the rename permission and column 5's visibility; the filter
            // refresh comes from AfterSelect.
            if (e.Button == MouseButtons.Left)
            {
                if (this.isUserDefinedNode(e.Node.Name))
                {
                    this.LET_treeView_FuncCode.LabelEdit = true;
                }
                else
                {
                    this.LET_treeView_FuncCode.LabelEdit = false;
                }

                if (this.isErrorNode(e.Node.Name))
                {
                    this.LET_dataGridView.Columns[5].Visible = true;
                }
                else
                {
                    this.LET_dataGridView.Columns[5].Visible = false;
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                // A right click does not select a node by itself, so the node is selected here
                // before a menu is shown. For user nodes LabelEdit is switched on so that the
                // rename menu entry's BeginEdit works.
                this.LET_treeView_FuncCode.SelectedNode = e.Node;
                if (this.isUserDefinedNode(e.Node.Name))
                {
                    this.LET_treeView_FuncCode.LabelEdit = true;
                    this.LET_TreeView_MenuStrip.Show(Control.MousePosition);
                }
                else if (this.isErrorNode(e.Node.Name))
                {
                    this.LET_TreeView_MenuStrip_Err.Show(Control.MousePosition);
                }
                else
                {
                    this.LET_treeView_FuncCode.LabelEdit = false;
                }
            }
        }

        /// <summary>
        /// NameChange_MToolStripMenuItem_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NameChange_MToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // BeginEdit needs LabelEdit on, which the right-click handler sets for user nodes
            // before this menu appears.
            if (this.LET_treeView_FuncCode.SelectedNode != null)
            {
                this.LET_treeView_FuncCode.SelectedNode.BeginEdit();
            }
        }

        /// <summary>
        /// ユーザー定義ファンクションを本体に書込む
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendUserDef_MToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Only a level-2 node under UserNode yields a nonzero bit; any other selection sends
            // nothing.
            TreeNode root = this.LET_treeView_FuncCode.SelectedNode;

            if (root == null)
            {
                return;
            }

            int userNo = 0;

            int nodelevel = root.Level;
            if (nodelevel == 2)
            {
                switch (root.Parent.Name)
                {
                    case "UserNode":
                        switch (root.Name)
                        {
                            case "User1":
                                userNo = 0x01;
                                break;

                            case "User2":
                                userNo = 0x02;
                                break;

                            case "User3":
                                userNo = 0x04;
                                break;

                            case "User4":
                                userNo = 0x08;
                                break;

                            case "User5":
                                userNo = 0x10;
                                break;
                        }

                        break;
                }
            }

            if (userNo != 0)
            {
                // The set's bit and the node's displayed name are passed to
                // WriteUserDefToInverter.
                this.WriteUserDefToInverter(userNo, root.Text);
            }
        }

        /// <summary>
        /// エラー層の全件削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ErrClear_ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // After the errors are cleared in the collection, font colours are recomputed for rows
            // up to the collection's code count, and rows past it are left as they are.
            this.funcCodeCollection.clearError();

            var gridCount = this.funcCodeCollection.getSizeAllFuncCode();
            foreach (DataGridViewRow row in this.LET_dataGridView.Rows)
            {
                if (gridCount <= row.Index)
                {
                    break;
                }

                this.DataGridView_FontColorChange(row.Index);
            }
        }

        /// <summary>
        /// ツリービューの背景色を設定
        /// </summary>
        /// <param name="nodes"></param>
        private void repaintTreeNodeColor(TreeNodeCollection nodes)
        {
            // Walks the whole tree recursively, giving the selected node Silver and every other
            // node White.
            foreach (TreeNode node in nodes)
            {
                node.BackColor = node == this.LET_treeView_FuncCode.SelectedNode ? System.Drawing.Color.Silver : System.Drawing.Color.White;
                this.repaintTreeNodeColor(node.Nodes);
            }
        }

        /// <summary>
        /// 指定したノードがユーザー定義ファンクションノードか
        /// </summary>
        /// <param name="nodeName">ノード名</param>
        /// <returns>true : ユーザー定義ファンクションノード。
        ///          false: ユーザー定義ファンクションノードではない。</returns>
        private bool isUserDefinedNode(string nodeName)
        {
            switch (nodeName)
            {
                case "User1":
                case "User2":
                case "User3":
                case "User4":
                case "User5":
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// 指定したノードがエラー表示ノードか
        /// </summary>
        /// <param name="nodeName">ノード名</param>
        /// <returns>true : エラー表示ノード
        /// false: エラー表示ノードではない。</returns>
        private bool isErrorNode(string nodeName)
        {
            if (nodeName == "InvErrNode")
            {
                return true;
            }

            return false;
        }
    }
}
