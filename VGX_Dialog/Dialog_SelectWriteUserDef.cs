/*
 * Lets the user choose which of five user definitions to write and returns the choice as a bit
 * mask. The constructor captions the five check boxes from one comma-separated line. Each box's
 * CheckedChanged handler sets or clears its own bit in nSelectUserFlg and enables OK only while
 * the mask is nonzero. OK closes the dialog only if some box is checked, and the caller reads the
 * result through NSelectUserDef.
 */
using System;
using System.Windows.Forms;

namespace VGX_Dialog
{
    public partial class Dialog_SelectWriteUserDef : Form
    {
        /// <summary>
        /// Bit 0 (0x01) stands for user 1 up to bit 4 (0x10) for user 5, so choosing users 1 and 3
        /// gives 0x05.
        /// </summary>
        int nSelectUserFlg;

        public Dialog_SelectWriteUserDef( bool checkFlg, string line)
        {
            InitializeComponent();

            // リサイズを禁止する
            this.FormBorderStyle = FormBorderStyle.FixedSingle;

            checkBox_User1.Checked = checkFlg;

            // OK starts disabled unless the first box starts checked.
            button_OK.Enabled = checkFlg;

            nSelectUserFlg = checkFlg ? 0x01 : 0;

            // ハンドラ登録
            checkBox_User1.CheckedChanged += new EventHandler(checkBox_User1_CheckedChanged);
            checkBox_User2.CheckedChanged += new EventHandler(checkBox_User2_CheckedChanged);
            checkBox_User3.CheckedChanged += new EventHandler(checkBox_User3_CheckedChanged);
            checkBox_User4.CheckedChanged += new EventHandler(checkBox_User4_CheckedChanged);
            checkBox_User5.CheckedChanged += new EventHandler(checkBox_User5_CheckedChanged);

            // line must hold at least five comma-separated names, such as "A,B,C,D,E"; fewer
            // fields throw IndexOutOfRangeException, and fields after the fifth are ignored.
            string[] ss;
            ss = line.Split(',');

            UserName_1_Set = ss[0];
            UserName_2_Set = ss[1];
            UserName_3_Set = ss[2];
            UserName_4_Set = ss[3];
            UserName_5_Set = ss[4];
        }

        void checkBox_User1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_User1.Checked)
            {
                nSelectUserFlg |= 0x01;
            }
            else
            {
                // Masking with 0xFE clears only bit 0; for example 0x05 becomes 0x04, and OK stays
                // enabled because user 3 is still chosen.
                nSelectUserFlg &= 0xFE;
            }

            // OK follows the whole mask, not just this box: it is disabled only once no bit is
            // left set.
            if (nSelectUserFlg == 0)
            {
                button_OK.Enabled = false;
            }
            else
            {
                button_OK.Enabled = true;
            }
        }

        void checkBox_User2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_User2.Checked)
            {
                nSelectUserFlg |= 0x02;
            }
            else
            {
                // Users 2 to 5 follow the same pattern: 0xFD, 0xFB, 0xF7 and 0xEF each clear the
                // one bit that 0x02, 0x04, 0x08 and 0x10 set.
                nSelectUserFlg &= 0xFD;
            }

            if (nSelectUserFlg == 0)
            {
                button_OK.Enabled = false;
            }
            else
            {
                button_OK.Enabled = true;
            }
        }

        void checkBox_User3_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_User3.Checked)
            {
                nSelectUserFlg |= 0x04;
            }
            else
            {
                nSelectUserFlg &= 0xFB;
            }

            if (nSelectUserFlg == 0)
            {
                button_OK.Enabled = false;
            }
            else
            {
                button_OK.Enabled = true;
            }
        }

        void checkBox_User4_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_User4.Checked)
            {
                nSelectUserFlg |= 0x08;
            }
            else
            {
                nSelectUserFlg &= 0xF7;
            }

            if (nSelectUserFlg == 0)
            {
                button_OK.Enabled = false;
            }
            else
            {
                button_OK.Enabled = true;
            }
        }

        void checkBox_User5_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_User5.Checked)
            {
                nSelectUserFlg |= 0x10;
            }
            else
            {
                nSelectUserFlg &= 0xEF;
            }

            if (nSelectUserFlg == 0)
            {
                button_OK.Enabled = false;
            }
            else
            {
                button_OK.Enabled = true;
            }
        }

        public int NSelectUserDef
        {
            get
            {
                return nSelectUserFlg;
            }
            // Setting the mask changes neither the check boxes nor the OK button.
            set
            {
                nSelectUserFlg = value;
            }
        }

        /// <summary>
        /// Only sets the caption beside the box; the mask is unaffected.
        /// </summary>
        public string UserName_1_Set
        {
            set
            {
                string name = value;

                checkBox_User1.Text = name;
            }
        }

        public string UserName_2_Set
        {
            set
            {
                string name = value;

                checkBox_User2.Text = name;
            }
        }

        public string UserName_3_Set
        {
            set
            {
                string name = value;

                checkBox_User3.Text = name;
            }
        }

        public string UserName_4_Set
        {
            set
            {
                string name = value;

                checkBox_User4.Text = name;
            }
        }

        public string UserName_5_Set
        {
            set
            {
                string name = value;

                checkBox_User5.Text = name;
            }
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // 警告表示
            foreach (CheckBox oCheckBox in groupBox_UserSelect.Controls)
            {
                // Every control in the group box is cast to CheckBox, so any other control type
                // placed there throws InvalidCastException.
                if (oCheckBox.Checked)
                {
                    this.DialogResult = DialogResult.OK;
                    Close();
                    return;
                }
            }

            // The designer gives OK the DialogResult OK, which would close the dialog; resetting
            // it to None keeps the dialog open while the warning is shown.
            this.DialogResult = DialogResult.None;
            VGX_LOADER.Common.dispWarning( VGX_LOADER.Properties.Resources.WarnMsg_ProhibitNoSelectUserDefine );
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // The designer gives Cancel the DialogResult Cancel, so the caller sees Cancel after
            // this Close.
            Close();
        }
    }
}
