/*
 * Lets the user rename the five user-defined parameter sets in the tree, keeping the names in step
 * with the grid's context menu and funcCodeCollection. The names travel as one comma-joined
 * string. Init_LET_TreeView_UserNode splits it onto tree nodes User1 to User5 and menu items 2 to
 * 6, and after each rename Set_UserDefineName rebuilds it from the menu items. Init_LET_TreeView
 * must run once to attach the key, click and label-edit handlers.
 */
namespace VGX_LOADER
{
    using System;
    using System.Windows.Forms;
    using VGX_LOADER.Class;
    using VGX_LOADER.Properties;

    /// <summary>
    /// FuncCodeForm.Usernode.cs(n80)
    /// </summary>
    public partial class FuncCodeForm : Form
    {
        /// <summary>
        /// InittializeLET_TreeView
        /// </summary>
        private void Init_LET_TreeView()
        {
            // LET_TreeView
            this.LET_treeView_FuncCode.AfterLabelEdit += new NodeLabelEditEventHandler(this.LET_treeView_FuncCode_AfterLabelEdit);
            this.LET_treeView_FuncCode.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.LET_treeView_FuncCode_NodeMouseClick);
            this.LET_treeView_FuncCode.KeyDown += new KeyEventHandler(this.LET_treeView_FuncCode_KeyDown);
        }


        /// <summary>
        /// When Keys.F2 is pushed, UserNode is selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void LET_treeView_FuncCode_KeyDown(object sender, KeyEventArgs e)
        {

            // F2 starts an in-place rename only for User1 to User5. LabelEdit is switched on first
            // because the tree refuses BeginEdit while label editing is off.
            if (e.KeyCode != Keys.F2)
            {
                // Do nothing
                return;
            }

            if (this.LET_treeView_FuncCode.SelectedNode == null)
            {
                // Do nothing
                return;
            }

            if (this.isUserDefinedNode(this.LET_treeView_FuncCode.SelectedNode.Name))
            {
                this.LET_treeView_FuncCode.LabelEdit = true;
                this.LET_treeView_FuncCode.SelectedNode.BeginEdit();
            }
        }

        /// <summary>
        /// Initittialize User defined nodes
        /// </summary>
        private void Init_LET_TreeView_UserNode()
        {
            string[] userNames = this.funcCodeCollection.getUserDefineNames().Split(new char[] { ',' });
            // The names are applied only when the stored string splits into exactly five parts;
            // any other count keeps the current texts, so "A,B,C" changes nothing.
            if (userNames.Length == 5)
            {
                for (int i = 0; i < userNames.Length; i++)
                {
                    // Name i goes to child i of root child 4 and to menu item i + 2, the same
                    // pairing that the rename handler uses.
                    this.RootNode.Nodes[4].Nodes[i].Text = userNames[i];
                    this.LET_DataGridView_MenuStrip.Items[i + 2].Text = userNames[i];
                }
            }
        }

        /// <summary>
        /// Callback fot AfterLabelEdit
        /// name:空否のみチェック
        /// 文字数のチェック無し
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LET_treeView_FuncCode_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Only node names starting with 'U' are considered, and among those only User1 to
            // User5 accept a new label.
            char check = e.Node.Name.ToString()[0];

            // NULLの場合編集不可に戻す
            if (e.Label == null || e.Label == string.Empty)
            {
                // A null label (edit cancelled) or an empty one is refused, and the old text
                // stays.
                e.CancelEdit = true;
                return;
            }

            // Commas are refused because the five names are stored comma-joined, and a comma would
            // change the part count that Init_LET_TreeView_UserNode expects.
            if (e.Label.Contains(",") == true)
            {
                Common.dispWarning(Resources.WarnMsg_UserName);
                e.CancelEdit = true;
                return;
            }

            if (check == 'U')
            {
                // The node's Text is not yet updated while this event runs, so the new label is
                // written to the matching menu item, which Set_UserDefineName then reads.
                switch (e.Node.Name)
                {
                    case "UserNode":
                        e.CancelEdit = true;
                        break;
                    case "User1":
                        this.LET_DataGridView_MenuStrip.Items[2].Text = e.Label;
                        break;
                    case "User2":
                        this.LET_DataGridView_MenuStrip.Items[3].Text = e.Label;
                        break;
                    case "User3":
                        this.LET_DataGridView_MenuStrip.Items[4].Text = e.Label;
                        break;
                    case "User4":
                        this.LET_DataGridView_MenuStrip.Items[5].Text = e.Label;
                        break;
                    case "User5":
                        this.LET_DataGridView_MenuStrip.Items[6].Text = e.Label;
                        break;
                    default:
                        e.CancelEdit = true;
                        return;
                }

                this.Set_UserDefineName();
            }
            else
            {
                e.CancelEdit = true;
            }
        }

        /// <summary>
        /// UserName SET BY FuncCodeCollection
        /// </summary>
        private void Set_UserDefineName()
        {
            // Joins menu items 2 to 6 with commas, for example "A,B,C,D,E", and stores the result
            // in funcCodeCollection.
            string userName = this.LET_DataGridView_MenuStrip.Items[2].Text + ",";
            userName += this.LET_DataGridView_MenuStrip.Items[3].Text + ",";
            userName += this.LET_DataGridView_MenuStrip.Items[4].Text + ",";
            userName += this.LET_DataGridView_MenuStrip.Items[5].Text + ",";
            userName += this.LET_DataGridView_MenuStrip.Items[6].Text;
            this.funcCodeCollection.setUserDefineNames(userName);
        }
    }
}
