/*
 * Shows a password prompt whose text box masks input. Both buttons only close the form; whether
 * the user confirmed comes from the DialogResult each button carries, and GetPassword returns the
 * typed text.
 */
using System;
using System.Windows.Forms;

///////////////////////////////////////////////////////////////////////////////
///　[機　能]  パスワード入力ダイアログクラス
///
///　[説　明]  パスワード入力ダイアログの処理を行う
///―――――――――――――――――――――――――――――――――――――――――――――――――――――――――――――――――
namespace VGX_Dialog
{
    /// <summary>
    /// パスワード入力ダイアログクラス
    /// </summary>
    public partial class Dialog_PasswordInput : Form
    {
        #region イベント
        /// <summary>
        /// OKボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_OK_Click(object sender, EventArgs e)
        {
            // Only closes the form. The OK outcome comes from this button's DialogResult, so
            // callers should check ShowDialog's result before using GetPassword.
            this.Close();
        }

        /// <summary>
        /// キャンセルボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region プロパティ定義

        /// <summary>
        /// パスワード入力テキストボックスの取得
        /// </summary>
        public string GetPassword
        {
            // Returns the typed text whichever button closed the dialog, including Cancel.
            get { return textBox_Password.Text; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Dialog_PasswordInput()
        {
            InitializeComponent();

            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            // Only the display is masked; Text still holds the real characters.
            this.textBox_Password.PasswordChar = '*';
            // Gives the password box focus so typing can start at once.
            this.textBox_Password.Select();
        }

        #endregion
    }
}
