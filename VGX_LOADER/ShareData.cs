/*
 * Data shared between windows. SubData.MsgList is the message list that MessageListForm shows:
 * a table of messages and the flag that tells whether the view may stay where the user left it
 * (unlock) or follows the newest message. LoadFormLocationSetting puts a window at its saved size
 * and position, kept in WindowSize as "<name>_size" and "<name>_StatePos" like MainForm's.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using VGX_LOADER.FormSource.MainForm.SettingFile;

namespace VGX_LOADER
{
    internal static class ShareData
    {
        internal static class SubData
        {
            public static readonly MessageList MsgList = new MessageList();
        }

        internal class MessageList
        {
            public readonly DataTable MsgData = new DataTable("MsgList");
            public bool unlock;

            public MessageList()
            {
                MsgData.Columns.Add("Message", typeof(string));
            }

            public void Clear()
            {
                MsgData.Clear();
            }
        }

        /// <summary>
        /// 保存されたウィンドウのサイズと位置を読み込む。name に保存先が無いときは
        /// SettingsPropertyNotFoundException を投げる。
        /// </summary>
        public static void LoadFormLocationSetting(Form form, string name)
        {
            Size size = (Size)WindowSize.Default[name + "_size"];
            Point pos = (Point)WindowSize.Default[name + "_StatePos"];
            form.StartPosition = FormStartPosition.Manual;
            form.Size = size;
            form.Location = pos;
        }
    }
}
