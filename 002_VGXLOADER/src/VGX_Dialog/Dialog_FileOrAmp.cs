/*
 * Asks how function-code data is to be had: created new, read from a file, or read from the
 * target inverter (or keypad) chosen in the list of connected devices. ButtonState holds the
 * button pressed (Dialog_FileOrTouch.BUTTON_STATUS), -1 when the dialog was closed without one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VGX_Dialog
{
    public class Dialog_FileOrAmp : Form
    {
        /// <summary>読込み先: インバータかタッチパネル (キーパッド)</summary>
        public enum AmpOrTouch
        {
            Amp,
            Touch,
        }

        private ComboBox comboBox_INV_Target = new ComboBox();

        /// <summary>押されたボタン (Dialog_FileOrTouch.BUTTON_STATUS, 押されなければ -1)</summary>
        public int ButtonState = -1;

        /// <summary>選ばれた対象インバータ (接続チェックされた機器の中の位置)</summary>
        public int ComboBox_INV_Target_index
        {
            get { return comboBox_INV_Target.SelectedIndex; }
        }

        public Dialog_FileOrAmp(AmpOrTouch target)
        {
            bool isTouch = (target == AmpOrTouch.Touch);
            Label label = new Label { Location = new Point(12, 15), Size = new Size(130, 16) };
            label.Text = isTouch ? VGX_LOADER.Properties.Resources.Str_TPTargetNo : VGX_LOADER.Properties.Resources.Str_INVTargetNo;
            comboBox_INV_Target.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_INV_Target.Location = new Point(148, 12);
            comboBox_INV_Target.Size = new Size(180, 20);

            string[] texts = { "New", "Open file",
                isTouch ? VGX_LOADER.Properties.Resources.Str_TPReadbutton : VGX_LOADER.Properties.Resources.Str_INVReadbutton };
            for (int i = 0; i < texts.Length; i++)
            {
                Button button = new Button { Text = texts[i], Location = new Point(12, 44 + i * 30), Size = new Size(316, 24), Tag = i };
                button.Click += new EventHandler(button_Click);
                Controls.Add(button);
            }
            Button cancel = new Button { Text = "Cancel", Location = new Point(253, 138), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { label, comboBox_INV_Target, cancel });

            CancelButton = cancel;
            ClientSize = new Size(340, 173);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "Function code";
        }

        /// <summary>対象インバータの一覧を設定する (先頭を選ぶ)</summary>
        public void SetTargetInverterList(string[] list)
        {
            comboBox_INV_Target.Items.Clear();
            comboBox_INV_Target.Items.AddRange(list);
            if (list.Length > 0)
            {
                comboBox_INV_Target.SelectedIndex = 0;
            }
        }

        /// <summary>今の対象インバータ (一覧の位置) を選ぶ</summary>
        public void SetInvNum(int no)
        {
            if (no >= 0 && no < comboBox_INV_Target.Items.Count)
            {
                comboBox_INV_Target.SelectedIndex = no;
            }
        }

        private void button_Click(object sender, EventArgs e)
        {
            ButtonState = (int)((Button)sender).Tag;
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// タッチパネル接続時の作成・ファイル読込み・キーパッドからの読込みの選択
    /// </summary>
    public class Dialog_FileOrTouch : Dialog_FileOrAmp
    {
        /// <summary>押されたボタン</summary>
        public enum BUTTON_STATUS
        {
            CREATE = 0,
            READ = 1,
            ONLINE = 2,
        }

        public Dialog_FileOrTouch()
            : base(AmpOrTouch.Touch)
        {
        }
    }
}
