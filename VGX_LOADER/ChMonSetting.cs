/*
 * User control that shows one measurement channel: a name label over a background picture box, two
 * read-only value boxes with a legend label, and a combined value box with a unit label. The
 * properties hand the designer's controls to outside code so that it can set them.
 */
using System.Windows.Forms;
using VGX_LOADER.Properties;

namespace VGX_LOADER
{
    /// <summary>
    /// アナログチャンネルのユーザコントロールクラス
    /// </summary>
    /// <remarks>
    /// ch1～ch10の計測データが表示されるコントロール
    /// </remarks>
    public partial class ChMonSetting : UserControl
    {
        /// <summary>
        /// ch1～ch10の計測データが表示されるコントロール
        /// </summary>
        /// <remarks>
        /// ch1～ch10の計測データが表示されるコントロール
        /// </remarks>
        public ChMonSetting()
        {
            InitializeComponent();
        }

        #region プロパティ

        /// <summary>
        /// チャンネル名プロパティ
        /// </summary>
        public System.Windows.Forms.Label CHName
        {
            get
            {
                // Each property maps to the designer field named in its getter. LineName is the B
                // label and UnitName the AB label.
                return this.label_ANA_CH1_A;
            }

            set
            {
                // The setters only swap the field. The control already placed in Controls stays on
                // screen and the new one is not added, so changes meant for the screen go through
                // the control returned by the getter.
                this.label_ANA_CH1_A = value;
            }
        }


        /// <summary>
        /// チャンネル名の背景プロパティ
        /// </summary>
        public System.Windows.Forms.PictureBox CHPict
        {
            get
            {
                return this.pictureBox_C_ANA_CH1;
            }

            set
            {
                this.pictureBox_C_ANA_CH1 = value;
            }
        }


        /// <summary>
        /// 凡例の色プロパティ
        /// </summary>
        public System.Windows.Forms.Label LineName
        {
            get
            {
                return this.label_ANA_CH1_B;
            }

            set
            {
                this.label_ANA_CH1_B = value;
            }
        }


        /// <summary>
        /// 計測データの単位名プロパティ
        /// </summary>
        public System.Windows.Forms.Label UnitName
        {
            get
            {
                return this.label_ANA_CH1_AB;
            }

            set
            {
                this.label_ANA_CH1_AB = value;
            }
        }


        /// <summary>
        /// チャンネル1計測データプロパティ
        /// </summary>
        public System.Windows.Forms.TextBox GraphDataA
        {
            get
            {
                // The value boxes are read-only and skip tab focus, so they only display text that
                // code sets.
                return this.textBox_ANA_CH1_A;
            }

            set
            {
                this.textBox_ANA_CH1_A = value;
            }
        }


        /// <summary>
        /// チャンネル2計測データプロパティ
        /// </summary>
        public System.Windows.Forms.TextBox GraphDataB
        {
            get
            {
                return this.textBox_ANA_CH1_B;
            }

            set
            {
                this.textBox_ANA_CH1_B = value;
            }
        }


        /// <summary>
        /// チャンネル1、2計測データプロパティ
        /// </summary>
        public System.Windows.Forms.TextBox GraphDataAB
        {
            get
            {
                return this.textBox_ANA_CH1_AB;
            }

            set
            {
                this.textBox_ANA_CH1_AB = value;
            }
        }

        #endregion
    }
}
