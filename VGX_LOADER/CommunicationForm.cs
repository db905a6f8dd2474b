/*
 * Shows a modal dialog where the user picks a connection target (inverter, SX, E-SX1 or E-SX2) and
 * a port kind (RS485, USB or board), together with serial and retry settings, all read from and
 * saved through CommunicationAPI. The constructor reads the current type, that type's
 * CommunicationViewData and the connection-check flag, and Load pushes them into the controls.
 * Each target radio handler sets nType, reloads dataComm for that type and refreshes the controls.
 * changeConnectType rebuilds the baud list before the port handlers run, because what they enable
 * depends on the checked target. OK and the connection setup button both copy the controls back
 * into dataComm and save it; the setup button then reinitialises the loader connection and opens
 * ConnectionForm.
 */
using System;
using System.Windows.Forms;

using VGX_LOADER.FormSource.ConnectionForm;

namespace VGX_LOADER
{
	/// <summary>
	/// VGX-05ʐMݒʂ̈׵ײ߰̑ʐMݒ
	/// </summary>
	public class CommunicationForm : System.Windows.Forms.Form {
        #region \[ 萔錾 \]
        /// <summary>
        /// Target codes held in nType and passed to CommunicationAPI getSetting/setType; getType is
        /// expected to return one of them.
        /// </summary>
        private const int CONNECT_TO_INVERTER = 0;
        private const int CONNECT_TO_SX = 1;
        private const int CONNECT_TO_E_SX1 = 2;
        private const int CONNECT_TO_E_SX2 = 3;

        /// <summary>
        /// Port kinds stored in dataComm.nConnectType, one per port radio; PORT_ERROR is what
        /// getValueByRadio returns when none of the three radios is checked.
        /// </summary>
        private const int PORT_RS485		= 0;
		public  const int PORT_USB			= 1;
		public const int PORT_BOARD		= 2;
		private const int PORT_ERROR		= -1;
        #endregion

		#region \[ ̨޲̕\] - ݌v޻݂̗p
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.GroupBox Connection_groupBox;
		private System.Windows.Forms.Label SX_Label;
		private System.Windows.Forms.RadioButton MICREX_Radio;
		private System.Windows.Forms.RadioButton Inverter_Radio;
		private System.Windows.Forms.ComboBox SX_comboBox;
		private System.Windows.Forms.GroupBox Port_groupBox;

		private System.Windows.Forms.Label BaudratLabel;
		private System.Windows.Forms.Label Port_Label;
		private System.Windows.Forms.RadioButton RS485_Radio;
		private System.Windows.Forms.Label StopBit_Label;
		private System.Windows.Forms.Label Parity_Label;
		private System.Windows.Forms.Label Length_Label;
		private System.Windows.Forms.Label FlowLabel;
		private System.Windows.Forms.ComboBox Parity_comboBox;
		private System.Windows.Forms.ComboBox Length_comboBox;
		private System.Windows.Forms.ComboBox Flow_comboBox;
		private System.Windows.Forms.ComboBox Baudrate_comboBox;
		private System.Windows.Forms.ComboBox Port_comboBox;
		private System.Windows.Forms.Label Parameter_Label;
		private System.Windows.Forms.Label Type_Label;
		private System.Windows.Forms.RadioButton Board_Radio;
		private System.Windows.Forms.RadioButton USB_Radio;
		private System.Windows.Forms.TextBox Parameter_textBox;
		private System.Windows.Forms.ComboBox Type_comboBox;
		private System.Windows.Forms.ComboBox USB_comboBox;
		private System.Windows.Forms.ComboBox StopBit_comboBox;
		private System.Windows.Forms.GroupBox Condition_groupBox;
		private System.Windows.Forms.ComboBox TimeOut_comboBox;
		private System.Windows.Forms.ComboBox Retrying_comboBox;
		private System.Windows.Forms.Label TimeOut_Label;
		private System.Windows.Forms.Label Retrying_Label;
		/// <summary>
		/// Its state is mirrored into bCheck, which OK and the setup button write back through
		/// setCheck.
		/// </summary>
		private System.Windows.Forms.CheckBox ConnectedCheckcheckBox;
		private System.Windows.Forms.Button ConnectionSetup_button;
		private System.Windows.Forms.Button OK_button;
		private System.Windows.Forms.Button Cancel_button;
		private System.Windows.Forms.TextBox PortNo_textBox;
		private System.Windows.Forms.Label PortNo_Label;

        private System.Windows.Forms.ComboBox E_SX1_comboBox;
        private System.Windows.Forms.RadioButton E_SX1_Radio;
        private System.Windows.Forms.ComboBox E_SX2_comboBox;
        private System.Windows.Forms.RadioButton E_SX2_Radio;
        private System.Windows.Forms.Label E_SX2_Label;
        private System.Windows.Forms.Label E_SX1_Label;
        /// <summary>
        /// Holds the SX, E-SX1 and E-SX2 bus combo boxes, each filled with 255 resource strings, so
        /// valid indexes run from 0 to 254.
        /// </summary>
        private System.Windows.Forms.GroupBox ConnectionID_groupBox;

		/// <summary>
		/// ݸ۰ݍt۰޲t̏I
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is released only on the managed path; base.Dispose runs for
			// both values.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// ҂ͱȂ - WCANo.7קN4~͓ |쐬
		/// ̫͕ҏWĂɎ킸ɂ񂾂
		/// </summary>
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommunicationForm));
            this.Connection_groupBox = new System.Windows.Forms.GroupBox();
            this.E_SX2_Radio = new System.Windows.Forms.RadioButton();
            this.E_SX1_Radio = new System.Windows.Forms.RadioButton();
            this.MICREX_Radio = new System.Windows.Forms.RadioButton();
            this.Inverter_Radio = new System.Windows.Forms.RadioButton();
            this.E_SX2_Label = new System.Windows.Forms.Label();
            this.E_SX2_comboBox = new System.Windows.Forms.ComboBox();
            this.E_SX1_Label = new System.Windows.Forms.Label();
            this.E_SX1_comboBox = new System.Windows.Forms.ComboBox();
            this.SX_comboBox = new System.Windows.Forms.ComboBox();
            this.SX_Label = new System.Windows.Forms.Label();
            this.Port_groupBox = new System.Windows.Forms.GroupBox();
            this.PortNo_textBox = new System.Windows.Forms.TextBox();
            this.PortNo_Label = new System.Windows.Forms.Label();
            this.Parameter_textBox = new System.Windows.Forms.TextBox();
            this.Type_comboBox = new System.Windows.Forms.ComboBox();
            this.USB_comboBox = new System.Windows.Forms.ComboBox();
            this.StopBit_comboBox = new System.Windows.Forms.ComboBox();
            this.Parity_comboBox = new System.Windows.Forms.ComboBox();
            this.Length_comboBox = new System.Windows.Forms.ComboBox();
            this.Flow_comboBox = new System.Windows.Forms.ComboBox();
            this.Baudrate_comboBox = new System.Windows.Forms.ComboBox();
            this.Port_comboBox = new System.Windows.Forms.ComboBox();
            this.Parameter_Label = new System.Windows.Forms.Label();
            this.Type_Label = new System.Windows.Forms.Label();
            this.Board_Radio = new System.Windows.Forms.RadioButton();
            this.USB_Radio = new System.Windows.Forms.RadioButton();
            this.StopBit_Label = new System.Windows.Forms.Label();
            this.Parity_Label = new System.Windows.Forms.Label();
            this.Length_Label = new System.Windows.Forms.Label();
            this.FlowLabel = new System.Windows.Forms.Label();
            this.BaudratLabel = new System.Windows.Forms.Label();
            this.Port_Label = new System.Windows.Forms.Label();
            this.RS485_Radio = new System.Windows.Forms.RadioButton();
            this.Condition_groupBox = new System.Windows.Forms.GroupBox();
            this.TimeOut_comboBox = new System.Windows.Forms.ComboBox();
            this.Retrying_comboBox = new System.Windows.Forms.ComboBox();
            this.TimeOut_Label = new System.Windows.Forms.Label();
            this.Retrying_Label = new System.Windows.Forms.Label();
            this.ConnectedCheckcheckBox = new System.Windows.Forms.CheckBox();
            this.ConnectionSetup_button = new System.Windows.Forms.Button();
            this.OK_button = new System.Windows.Forms.Button();
            this.Cancel_button = new System.Windows.Forms.Button();
            this.ConnectionID_groupBox = new System.Windows.Forms.GroupBox();
            this.Connection_groupBox.SuspendLayout();
            this.Port_groupBox.SuspendLayout();
            this.Condition_groupBox.SuspendLayout();
            this.ConnectionID_groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // Connection_groupBox
            // 
            resources.ApplyResources(this.Connection_groupBox, "Connection_groupBox");
            this.Connection_groupBox.Controls.Add(this.E_SX2_Radio);
            this.Connection_groupBox.Controls.Add(this.E_SX1_Radio);
            this.Connection_groupBox.Controls.Add(this.MICREX_Radio);
            this.Connection_groupBox.Controls.Add(this.Inverter_Radio);
            this.Connection_groupBox.Name = "Connection_groupBox";
            this.Connection_groupBox.TabStop = false;
            // 
            // E_SX2_Radio
            // 
            resources.ApplyResources(this.E_SX2_Radio, "E_SX2_Radio");
            this.E_SX2_Radio.Name = "E_SX2_Radio";
            this.E_SX2_Radio.UseVisualStyleBackColor = true;
            this.E_SX2_Radio.CheckedChanged += new System.EventHandler(this.MICREX_E_SX2_Radio_CheckedChanged);
            // 
            // E_SX1_Radio
            // 
            resources.ApplyResources(this.E_SX1_Radio, "E_SX1_Radio");
            this.E_SX1_Radio.Name = "E_SX1_Radio";
            this.E_SX1_Radio.UseVisualStyleBackColor = true;
            this.E_SX1_Radio.CheckedChanged += new System.EventHandler(this.MICREX_E_SX1_Radio_CheckedChanged);
            // 
            // MICREX_Radio
            // 
            resources.ApplyResources(this.MICREX_Radio, "MICREX_Radio");
            this.MICREX_Radio.Name = "MICREX_Radio";
            this.MICREX_Radio.UseVisualStyleBackColor = true;
            this.MICREX_Radio.CheckedChanged += new System.EventHandler(this.MICREX_Radio_CheckedChanged);
            // 
            // Inverter_Radio
            // 
            resources.ApplyResources(this.Inverter_Radio, "Inverter_Radio");
            this.Inverter_Radio.Checked = true;
            this.Inverter_Radio.Name = "Inverter_Radio";
            this.Inverter_Radio.TabStop = true;
            this.Inverter_Radio.UseVisualStyleBackColor = true;
            this.Inverter_Radio.CheckedChanged += new System.EventHandler(this.Inverter_Radio_CheckedChanged);
            // 
            // E_SX2_Label
            // 
            resources.ApplyResources(this.E_SX2_Label, "E_SX2_Label");
            this.E_SX2_Label.Name = "E_SX2_Label";
            // 
            // E_SX2_comboBox
            // 
            resources.ApplyResources(this.E_SX2_comboBox, "E_SX2_comboBox");
            this.E_SX2_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.E_SX2_comboBox.FormattingEnabled = true;
            this.E_SX2_comboBox.Items.AddRange(new object[] {
            resources.GetString("E_SX2_comboBox.Items"),
            resources.GetString("E_SX2_comboBox.Items1"),
            resources.GetString("E_SX2_comboBox.Items2"),
            resources.GetString("E_SX2_comboBox.Items3"),
            resources.GetString("E_SX2_comboBox.Items4"),
            resources.GetString("E_SX2_comboBox.Items5"),
            resources.GetString("E_SX2_comboBox.Items6"),
            resources.GetString("E_SX2_comboBox.Items7"),
            resources.GetString("E_SX2_comboBox.Items8"),
            resources.GetString("E_SX2_comboBox.Items9"),
            resources.GetString("E_SX2_comboBox.Items10"),
            resources.GetString("E_SX2_comboBox.Items11"),
            resources.GetString("E_SX2_comboBox.Items12"),
            resources.GetString("E_SX2_comboBox.Items13"),
            resources.GetString("E_SX2_comboBox.Items14"),
            resources.GetString("E_SX2_comboBox.Items15"),
            resources.GetString("E_SX2_comboBox.Items16"),
            resources.GetString("E_SX2_comboBox.Items17"),
            resources.GetString("E_SX2_comboBox.Items18"),
            resources.GetString("E_SX2_comboBox.Items19"),
            resources.GetString("E_SX2_comboBox.Items20"),
            resources.GetString("E_SX2_comboBox.Items21"),
            resources.GetString("E_SX2_comboBox.Items22"),
            resources.GetString("E_SX2_comboBox.Items23"),
            resources.GetString("E_SX2_comboBox.Items24"),
            resources.GetString("E_SX2_comboBox.Items25"),
            resources.GetString("E_SX2_comboBox.Items26"),
            resources.GetString("E_SX2_comboBox.Items27"),
            resources.GetString("E_SX2_comboBox.Items28"),
            resources.GetString("E_SX2_comboBox.Items29"),
            resources.GetString("E_SX2_comboBox.Items30"),
            resources.GetString("E_SX2_comboBox.Items31"),
            resources.GetString("E_SX2_comboBox.Items32"),
            resources.GetString("E_SX2_comboBox.Items33"),
            resources.GetString("E_SX2_comboBox.Items34"),
            resources.GetString("E_SX2_comboBox.Items35"),
            resources.GetString("E_SX2_comboBox.Items36"),
            resources.GetString("E_SX2_comboBox.Items37"),
            resources.GetString("E_SX2_comboBox.Items38"),
            resources.GetString("E_SX2_comboBox.Items39"),
            resources.GetString("E_SX2_comboBox.Items40"),
            resources.GetString("E_SX2_comboBox.Items41"),
            resources.GetString("E_SX2_comboBox.Items42"),
            resources.GetString("E_SX2_comboBox.Items43"),
            resources.GetString("E_SX2_comboBox.Items44"),
            resources.GetString("E_SX2_comboBox.Items45"),
            resources.GetString("E_SX2_comboBox.Items46"),
            resources.GetString("E_SX2_comboBox.Items47"),
            resources.GetString("E_SX2_comboBox.Items48"),
            resources.GetString("E_SX2_comboBox.Items49"),
            resources.GetString("E_SX2_comboBox.Items50"),
            resources.GetString("E_SX2_comboBox.Items51"),
            resources.GetString("E_SX2_comboBox.Items52"),
            resources.GetString("E_SX2_comboBox.Items53"),
            resources.GetString("E_SX2_comboBox.Items54"),
            resources.GetString("E_SX2_comboBox.Items55"),
            resources.GetString("E_SX2_comboBox.Items56"),
            resources.GetString("E_SX2_comboBox.Items57"),
            resources.GetString("E_SX2_comboBox.Items58"),
            resources.GetString("E_SX2_comboBox.Items59"),
            resources.GetString("E_SX2_comboBox.Items60"),
            resources.GetString("E_SX2_comboBox.Items61"),
            resources.GetString("E_SX2_comboBox.Items62"),
            resources.GetString("E_SX2_comboBox.Items63"),
            resources.GetString("E_SX2_comboBox.Items64"),
            resources.GetString("E_SX2_comboBox.Items65"),
            resources.GetString("E_SX2_comboBox.Items66"),
            resources.GetString("E_SX2_comboBox.Items67"),
            resources.GetString("E_SX2_comboBox.Items68"),
            resources.GetString("E_SX2_comboBox.Items69"),
            resources.GetString("E_SX2_comboBox.Items70"),
            resources.GetString("E_SX2_comboBox.Items71"),
            resources.GetString("E_SX2_comboBox.Items72"),
            resources.GetString("E_SX2_comboBox.Items73"),
            resources.GetString("E_SX2_comboBox.Items74"),
            resources.GetString("E_SX2_comboBox.Items75"),
            resources.GetString("E_SX2_comboBox.Items76"),
            resources.GetString("E_SX2_comboBox.Items77"),
            resources.GetString("E_SX2_comboBox.Items78"),
            resources.GetString("E_SX2_comboBox.Items79"),
            resources.GetString("E_SX2_comboBox.Items80"),
            resources.GetString("E_SX2_comboBox.Items81"),
            resources.GetString("E_SX2_comboBox.Items82"),
            resources.GetString("E_SX2_comboBox.Items83"),
            resources.GetString("E_SX2_comboBox.Items84"),
            resources.GetString("E_SX2_comboBox.Items85"),
            resources.GetString("E_SX2_comboBox.Items86"),
            resources.GetString("E_SX2_comboBox.Items87"),
            resources.GetString("E_SX2_comboBox.Items88"),
            resources.GetString("E_SX2_comboBox.Items89"),
            resources.GetString("E_SX2_comboBox.Items90"),
            resources.GetString("E_SX2_comboBox.Items91"),
            resources.GetString("E_SX2_comboBox.Items92"),
            resources.GetString("E_SX2_comboBox.Items93"),
            resources.GetString("E_SX2_comboBox.Items94"),
            resources.GetString("E_SX2_comboBox.Items95"),
            resources.GetString("E_SX2_comboBox.Items96"),
            resources.GetString("E_SX2_comboBox.Items97"),
            resources.GetString("E_SX2_comboBox.Items98"),
            resources.GetString("E_SX2_comboBox.Items99"),
            resources.GetString("E_SX2_comboBox.Items100"),
            resources.GetString("E_SX2_comboBox.Items101"),
            resources.GetString("E_SX2_comboBox.Items102"),
            resources.GetString("E_SX2_comboBox.Items103"),
            resources.GetString("E_SX2_comboBox.Items104"),
            resources.GetString("E_SX2_comboBox.Items105"),
            resources.GetString("E_SX2_comboBox.Items106"),
            resources.GetString("E_SX2_comboBox.Items107"),
            resources.GetString("E_SX2_comboBox.Items108"),
            resources.GetString("E_SX2_comboBox.Items109"),
            resources.GetString("E_SX2_comboBox.Items110"),
            resources.GetString("E_SX2_comboBox.Items111"),
            resources.GetString("E_SX2_comboBox.Items112"),
            resources.GetString("E_SX2_comboBox.Items113"),
            resources.GetString("E_SX2_comboBox.Items114"),
            resources.GetString("E_SX2_comboBox.Items115"),
            resources.GetString("E_SX2_comboBox.Items116"),
            resources.GetString("E_SX2_comboBox.Items117"),
            resources.GetString("E_SX2_comboBox.Items118"),
            resources.GetString("E_SX2_comboBox.Items119"),
            resources.GetString("E_SX2_comboBox.Items120"),
            resources.GetString("E_SX2_comboBox.Items121"),
            resources.GetString("E_SX2_comboBox.Items122"),
            resources.GetString("E_SX2_comboBox.Items123"),
            resources.GetString("E_SX2_comboBox.Items124"),
            resources.GetString("E_SX2_comboBox.Items125"),
            resources.GetString("E_SX2_comboBox.Items126"),
            resources.GetString("E_SX2_comboBox.Items127"),
            resources.GetString("E_SX2_comboBox.Items128"),
            resources.GetString("E_SX2_comboBox.Items129"),
            resources.GetString("E_SX2_comboBox.Items130"),
            resources.GetString("E_SX2_comboBox.Items131"),
            resources.GetString("E_SX2_comboBox.Items132"),
            resources.GetString("E_SX2_comboBox.Items133"),
            resources.GetString("E_SX2_comboBox.Items134"),
            resources.GetString("E_SX2_comboBox.Items135"),
            resources.GetString("E_SX2_comboBox.Items136"),
            resources.GetString("E_SX2_comboBox.Items137"),
            resources.GetString("E_SX2_comboBox.Items138"),
            resources.GetString("E_SX2_comboBox.Items139"),
            resources.GetString("E_SX2_comboBox.Items140"),
            resources.GetString("E_SX2_comboBox.Items141"),
            resources.GetString("E_SX2_comboBox.Items142"),
            resources.GetString("E_SX2_comboBox.Items143"),
            resources.GetString("E_SX2_comboBox.Items144"),
            resources.GetString("E_SX2_comboBox.Items145"),
            resources.GetString("E_SX2_comboBox.Items146"),
            resources.GetString("E_SX2_comboBox.Items147"),
            resources.GetString("E_SX2_comboBox.Items148"),
            resources.GetString("E_SX2_comboBox.Items149"),
            resources.GetString("E_SX2_comboBox.Items150"),
            resources.GetString("E_SX2_comboBox.Items151"),
            resources.GetString("E_SX2_comboBox.Items152"),
            resources.GetString("E_SX2_comboBox.Items153"),
            resources.GetString("E_SX2_comboBox.Items154"),
            resources.GetString("E_SX2_comboBox.Items155"),
            resources.GetString("E_SX2_comboBox.Items156"),
            resources.GetString("E_SX2_comboBox.Items157"),
            resources.GetString("E_SX2_comboBox.Items158"),
            resources.GetString("E_SX2_comboBox.Items159"),
            resources.GetString("E_SX2_comboBox.Items160"),
            resources.GetString("E_SX2_comboBox.Items161"),
            resources.GetString("E_SX2_comboBox.Items162"),
            resources.GetString("E_SX2_comboBox.Items163"),
            resources.GetString("E_SX2_comboBox.Items164"),
            resources.GetString("E_SX2_comboBox.Items165"),
            resources.GetString("E_SX2_comboBox.Items166"),
            resources.GetString("E_SX2_comboBox.Items167"),
            resources.GetString("E_SX2_comboBox.Items168"),
            resources.GetString("E_SX2_comboBox.Items169"),
            resources.GetString("E_SX2_comboBox.Items170"),
            resources.GetString("E_SX2_comboBox.Items171"),
            resources.GetString("E_SX2_comboBox.Items172"),
            resources.GetString("E_SX2_comboBox.Items173"),
            resources.GetString("E_SX2_comboBox.Items174"),
            resources.GetString("E_SX2_comboBox.Items175"),
            resources.GetString("E_SX2_comboBox.Items176"),
            resources.GetString("E_SX2_comboBox.Items177"),
            resources.GetString("E_SX2_comboBox.Items178"),
            resources.GetString("E_SX2_comboBox.Items179"),
            resources.GetString("E_SX2_comboBox.Items180"),
            resources.GetString("E_SX2_comboBox.Items181"),
            resources.GetString("E_SX2_comboBox.Items182"),
            resources.GetString("E_SX2_comboBox.Items183"),
            resources.GetString("E_SX2_comboBox.Items184"),
            resources.GetString("E_SX2_comboBox.Items185"),
            resources.GetString("E_SX2_comboBox.Items186"),
            resources.GetString("E_SX2_comboBox.Items187"),
            resources.GetString("E_SX2_comboBox.Items188"),
            resources.GetString("E_SX2_comboBox.Items189"),
            resources.GetString("E_SX2_comboBox.Items190"),
            resources.GetString("E_SX2_comboBox.Items191"),
            resources.GetString("E_SX2_comboBox.Items192"),
            resources.GetString("E_SX2_comboBox.Items193"),
            resources.GetString("E_SX2_comboBox.Items194"),
            resources.GetString("E_SX2_comboBox.Items195"),
            resources.GetString("E_SX2_comboBox.Items196"),
            resources.GetString("E_SX2_comboBox.Items197"),
            resources.GetString("E_SX2_comboBox.Items198"),
            resources.GetString("E_SX2_comboBox.Items199"),
            resources.GetString("E_SX2_comboBox.Items200"),
            resources.GetString("E_SX2_comboBox.Items201"),
            resources.GetString("E_SX2_comboBox.Items202"),
            resources.GetString("E_SX2_comboBox.Items203"),
            resources.GetString("E_SX2_comboBox.Items204"),
            resources.GetString("E_SX2_comboBox.Items205"),
            resources.GetString("E_SX2_comboBox.Items206"),
            resources.GetString("E_SX2_comboBox.Items207"),
            resources.GetString("E_SX2_comboBox.Items208"),
            resources.GetString("E_SX2_comboBox.Items209"),
            resources.GetString("E_SX2_comboBox.Items210"),
            resources.GetString("E_SX2_comboBox.Items211"),
            resources.GetString("E_SX2_comboBox.Items212"),
            resources.GetString("E_SX2_comboBox.Items213"),
            resources.GetString("E_SX2_comboBox.Items214"),
            resources.GetString("E_SX2_comboBox.Items215"),
            resources.GetString("E_SX2_comboBox.Items216"),
            resources.GetString("E_SX2_comboBox.Items217"),
            resources.GetString("E_SX2_comboBox.Items218"),
            resources.GetString("E_SX2_comboBox.Items219"),
            resources.GetString("E_SX2_comboBox.Items220"),
            resources.GetString("E_SX2_comboBox.Items221"),
            resources.GetString("E_SX2_comboBox.Items222"),
            resources.GetString("E_SX2_comboBox.Items223"),
            resources.GetString("E_SX2_comboBox.Items224"),
            resources.GetString("E_SX2_comboBox.Items225"),
            resources.GetString("E_SX2_comboBox.Items226"),
            resources.GetString("E_SX2_comboBox.Items227"),
            resources.GetString("E_SX2_comboBox.Items228"),
            resources.GetString("E_SX2_comboBox.Items229"),
            resources.GetString("E_SX2_comboBox.Items230"),
            resources.GetString("E_SX2_comboBox.Items231"),
            resources.GetString("E_SX2_comboBox.Items232"),
            resources.GetString("E_SX2_comboBox.Items233"),
            resources.GetString("E_SX2_comboBox.Items234"),
            resources.GetString("E_SX2_comboBox.Items235"),
            resources.GetString("E_SX2_comboBox.Items236"),
            resources.GetString("E_SX2_comboBox.Items237"),
            resources.GetString("E_SX2_comboBox.Items238"),
            resources.GetString("E_SX2_comboBox.Items239"),
            resources.GetString("E_SX2_comboBox.Items240"),
            resources.GetString("E_SX2_comboBox.Items241"),
            resources.GetString("E_SX2_comboBox.Items242"),
            resources.GetString("E_SX2_comboBox.Items243"),
            resources.GetString("E_SX2_comboBox.Items244"),
            resources.GetString("E_SX2_comboBox.Items245"),
            resources.GetString("E_SX2_comboBox.Items246"),
            resources.GetString("E_SX2_comboBox.Items247"),
            resources.GetString("E_SX2_comboBox.Items248"),
            resources.GetString("E_SX2_comboBox.Items249"),
            resources.GetString("E_SX2_comboBox.Items250"),
            resources.GetString("E_SX2_comboBox.Items251"),
            resources.GetString("E_SX2_comboBox.Items252"),
            resources.GetString("E_SX2_comboBox.Items253"),
            resources.GetString("E_SX2_comboBox.Items254")});
            this.E_SX2_comboBox.Name = "E_SX2_comboBox";
            // 
            // E_SX1_Label
            // 
            resources.ApplyResources(this.E_SX1_Label, "E_SX1_Label");
            this.E_SX1_Label.Name = "E_SX1_Label";
            // 
            // E_SX1_comboBox
            // 
            resources.ApplyResources(this.E_SX1_comboBox, "E_SX1_comboBox");
            this.E_SX1_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.E_SX1_comboBox.FormattingEnabled = true;
            this.E_SX1_comboBox.Items.AddRange(new object[] {
            resources.GetString("E_SX1_comboBox.Items"),
            resources.GetString("E_SX1_comboBox.Items1"),
            resources.GetString("E_SX1_comboBox.Items2"),
            resources.GetString("E_SX1_comboBox.Items3"),
            resources.GetString("E_SX1_comboBox.Items4"),
            resources.GetString("E_SX1_comboBox.Items5"),
            resources.GetString("E_SX1_comboBox.Items6"),
            resources.GetString("E_SX1_comboBox.Items7"),
            resources.GetString("E_SX1_comboBox.Items8"),
            resources.GetString("E_SX1_comboBox.Items9"),
            resources.GetString("E_SX1_comboBox.Items10"),
            resources.GetString("E_SX1_comboBox.Items11"),
            resources.GetString("E_SX1_comboBox.Items12"),
            resources.GetString("E_SX1_comboBox.Items13"),
            resources.GetString("E_SX1_comboBox.Items14"),
            resources.GetString("E_SX1_comboBox.Items15"),
            resources.GetString("E_SX1_comboBox.Items16"),
            resources.GetString("E_SX1_comboBox.Items17"),
            resources.GetString("E_SX1_comboBox.Items18"),
            resources.GetString("E_SX1_comboBox.Items19"),
            resources.GetString("E_SX1_comboBox.Items20"),
            resources.GetString("E_SX1_comboBox.Items21"),
            resources.GetString("E_SX1_comboBox.Items22"),
            resources.GetString("E_SX1_comboBox.Items23"),
            resources.GetString("E_SX1_comboBox.Items24"),
            resources.GetString("E_SX1_comboBox.Items25"),
            resources.GetString("E_SX1_comboBox.Items26"),
            resources.GetString("E_SX1_comboBox.Items27"),
            resources.GetString("E_SX1_comboBox.Items28"),
            resources.GetString("E_SX1_comboBox.Items29"),
            resources.GetString("E_SX1_comboBox.Items30"),
            resources.GetString("E_SX1_comboBox.Items31"),
            resources.GetString("E_SX1_comboBox.Items32"),
            resources.GetString("E_SX1_comboBox.Items33"),
            resources.GetString("E_SX1_comboBox.Items34"),
            resources.GetString("E_SX1_comboBox.Items35"),
            resources.GetString("E_SX1_comboBox.Items36"),
            resources.GetString("E_SX1_comboBox.Items37"),
            resources.GetString("E_SX1_comboBox.Items38"),
            resources.GetString("E_SX1_comboBox.Items39"),
            resources.GetString("E_SX1_comboBox.Items40"),
            resources.GetString("E_SX1_comboBox.Items41"),
            resources.GetString("E_SX1_comboBox.Items42"),
            resources.GetString("E_SX1_comboBox.Items43"),
            resources.GetString("E_SX1_comboBox.Items44"),
            resources.GetString("E_SX1_comboBox.Items45"),
            resources.GetString("E_SX1_comboBox.Items46"),
            resources.GetString("E_SX1_comboBox.Items47"),
            resources.GetString("E_SX1_comboBox.Items48"),
            resources.GetString("E_SX1_comboBox.Items49"),
            resources.GetString("E_SX1_comboBox.Items50"),
            resources.GetString("E_SX1_comboBox.Items51"),
            resources.GetString("E_SX1_comboBox.Items52"),
            resources.GetString("E_SX1_comboBox.Items53"),
            resources.GetString("E_SX1_comboBox.Items54"),
            resources.GetString("E_SX1_comboBox.Items55"),
            resources.GetString("E_SX1_comboBox.Items56"),
            resources.GetString("E_SX1_comboBox.Items57"),
            resources.GetString("E_SX1_comboBox.Items58"),
            resources.GetString("E_SX1_comboBox.Items59"),
            resources.GetString("E_SX1_comboBox.Items60"),
            resources.GetString("E_SX1_comboBox.Items61"),
            resources.GetString("E_SX1_comboBox.Items62"),
            resources.GetString("E_SX1_comboBox.Items63"),
            resources.GetString("E_SX1_comboBox.Items64"),
            resources.GetString("E_SX1_comboBox.Items65"),
            resources.GetString("E_SX1_comboBox.Items66"),
            resources.GetString("E_SX1_comboBox.Items67"),
            resources.GetString("E_SX1_comboBox.Items68"),
            resources.GetString("E_SX1_comboBox.Items69"),
            resources.GetString("E_SX1_comboBox.Items70"),
            resources.GetString("E_SX1_comboBox.Items71"),
            resources.GetString("E_SX1_comboBox.Items72"),
            resources.GetString("E_SX1_comboBox.Items73"),
            resources.GetString("E_SX1_comboBox.Items74"),
            resources.GetString("E_SX1_comboBox.Items75"),
            resources.GetString("E_SX1_comboBox.Items76"),
            resources.GetString("E_SX1_comboBox.Items77"),
            resources.GetString("E_SX1_comboBox.Items78"),
            resources.GetString("E_SX1_comboBox.Items79"),
            resources.GetString("E_SX1_comboBox.Items80"),
            resources.GetString("E_SX1_comboBox.Items81"),
            resources.GetString("E_SX1_comboBox.Items82"),
            resources.GetString("E_SX1_comboBox.Items83"),
            resources.GetString("E_SX1_comboBox.Items84"),
            resources.GetString("E_SX1_comboBox.Items85"),
            resources.GetString("E_SX1_comboBox.Items86"),
            resources.GetString("E_SX1_comboBox.Items87"),
            resources.GetString("E_SX1_comboBox.Items88"),
            resources.GetString("E_SX1_comboBox.Items89"),
            resources.GetString("E_SX1_comboBox.Items90"),
            resources.GetString("E_SX1_comboBox.Items91"),
            resources.GetString("E_SX1_comboBox.Items92"),
            resources.GetString("E_SX1_comboBox.Items93"),
            resources.GetString("E_SX1_comboBox.Items94"),
            resources.GetString("E_SX1_comboBox.Items95"),
            resources.GetString("E_SX1_comboBox.Items96"),
            resources.GetString("E_SX1_comboBox.Items97"),
            resources.GetString("E_SX1_comboBox.Items98"),
            resources.GetString("E_SX1_comboBox.Items99"),
            resources.GetString("E_SX1_comboBox.Items100"),
            resources.GetString("E_SX1_comboBox.Items101"),
            resources.GetString("E_SX1_comboBox.Items102"),
            resources.GetString("E_SX1_comboBox.Items103"),
            resources.GetString("E_SX1_comboBox.Items104"),
            resources.GetString("E_SX1_comboBox.Items105"),
            resources.GetString("E_SX1_comboBox.Items106"),
            resources.GetString("E_SX1_comboBox.Items107"),
            resources.GetString("E_SX1_comboBox.Items108"),
            resources.GetString("E_SX1_comboBox.Items109"),
            resources.GetString("E_SX1_comboBox.Items110"),
            resources.GetString("E_SX1_comboBox.Items111"),
            resources.GetString("E_SX1_comboBox.Items112"),
            resources.GetString("E_SX1_comboBox.Items113"),
            resources.GetString("E_SX1_comboBox.Items114"),
            resources.GetString("E_SX1_comboBox.Items115"),
            resources.GetString("E_SX1_comboBox.Items116"),
            resources.GetString("E_SX1_comboBox.Items117"),
            resources.GetString("E_SX1_comboBox.Items118"),
            resources.GetString("E_SX1_comboBox.Items119"),
            resources.GetString("E_SX1_comboBox.Items120"),
            resources.GetString("E_SX1_comboBox.Items121"),
            resources.GetString("E_SX1_comboBox.Items122"),
            resources.GetString("E_SX1_comboBox.Items123"),
            resources.GetString("E_SX1_comboBox.Items124"),
            resources.GetString("E_SX1_comboBox.Items125"),
            resources.GetString("E_SX1_comboBox.Items126"),
            resources.GetString("E_SX1_comboBox.Items127"),
            resources.GetString("E_SX1_comboBox.Items128"),
            resources.GetString("E_SX1_comboBox.Items129"),
            resources.GetString("E_SX1_comboBox.Items130"),
            resources.GetString("E_SX1_comboBox.Items131"),
            resources.GetString("E_SX1_comboBox.Items132"),
            resources.GetString("E_SX1_comboBox.Items133"),
            resources.GetString("E_SX1_comboBox.Items134"),
            resources.GetString("E_SX1_comboBox.Items135"),
            resources.GetString("E_SX1_comboBox.Items136"),
            resources.GetString("E_SX1_comboBox.Items137"),
            resources.GetString("E_SX1_comboBox.Items138"),
            resources.GetString("E_SX1_comboBox.Items139"),
            resources.GetString("E_SX1_comboBox.Items140"),
            resources.GetString("E_SX1_comboBox.Items141"),
            resources.GetString("E_SX1_comboBox.Items142"),
            resources.GetString("E_SX1_comboBox.Items143"),
            resources.GetString("E_SX1_comboBox.Items144"),
            resources.GetString("E_SX1_comboBox.Items145"),
            resources.GetString("E_SX1_comboBox.Items146"),
            resources.GetString("E_SX1_comboBox.Items147"),
            resources.GetString("E_SX1_comboBox.Items148"),
            resources.GetString("E_SX1_comboBox.Items149"),
            resources.GetString("E_SX1_comboBox.Items150"),
            resources.GetString("E_SX1_comboBox.Items151"),
            resources.GetString("E_SX1_comboBox.Items152"),
            resources.GetString("E_SX1_comboBox.Items153"),
            resources.GetString("E_SX1_comboBox.Items154"),
            resources.GetString("E_SX1_comboBox.Items155"),
            resources.GetString("E_SX1_comboBox.Items156"),
            resources.GetString("E_SX1_comboBox.Items157"),
            resources.GetString("E_SX1_comboBox.Items158"),
            resources.GetString("E_SX1_comboBox.Items159"),
            resources.GetString("E_SX1_comboBox.Items160"),
            resources.GetString("E_SX1_comboBox.Items161"),
            resources.GetString("E_SX1_comboBox.Items162"),
            resources.GetString("E_SX1_comboBox.Items163"),
            resources.GetString("E_SX1_comboBox.Items164"),
            resources.GetString("E_SX1_comboBox.Items165"),
            resources.GetString("E_SX1_comboBox.Items166"),
            resources.GetString("E_SX1_comboBox.Items167"),
            resources.GetString("E_SX1_comboBox.Items168"),
            resources.GetString("E_SX1_comboBox.Items169"),
            resources.GetString("E_SX1_comboBox.Items170"),
            resources.GetString("E_SX1_comboBox.Items171"),
            resources.GetString("E_SX1_comboBox.Items172"),
            resources.GetString("E_SX1_comboBox.Items173"),
            resources.GetString("E_SX1_comboBox.Items174"),
            resources.GetString("E_SX1_comboBox.Items175"),
            resources.GetString("E_SX1_comboBox.Items176"),
            resources.GetString("E_SX1_comboBox.Items177"),
            resources.GetString("E_SX1_comboBox.Items178"),
            resources.GetString("E_SX1_comboBox.Items179"),
            resources.GetString("E_SX1_comboBox.Items180"),
            resources.GetString("E_SX1_comboBox.Items181"),
            resources.GetString("E_SX1_comboBox.Items182"),
            resources.GetString("E_SX1_comboBox.Items183"),
            resources.GetString("E_SX1_comboBox.Items184"),
            resources.GetString("E_SX1_comboBox.Items185"),
            resources.GetString("E_SX1_comboBox.Items186"),
            resources.GetString("E_SX1_comboBox.Items187"),
            resources.GetString("E_SX1_comboBox.Items188"),
            resources.GetString("E_SX1_comboBox.Items189"),
            resources.GetString("E_SX1_comboBox.Items190"),
            resources.GetString("E_SX1_comboBox.Items191"),
            resources.GetString("E_SX1_comboBox.Items192"),
            resources.GetString("E_SX1_comboBox.Items193"),
            resources.GetString("E_SX1_comboBox.Items194"),
            resources.GetString("E_SX1_comboBox.Items195"),
            resources.GetString("E_SX1_comboBox.Items196"),
            resources.GetString("E_SX1_comboBox.Items197"),
            resources.GetString("E_SX1_comboBox.Items198"),
            resources.GetString("E_SX1_comboBox.Items199"),
            resources.GetString("E_SX1_comboBox.Items200"),
            resources.GetString("E_SX1_comboBox.Items201"),
            resources.GetString("E_SX1_comboBox.Items202"),
            resources.GetString("E_SX1_comboBox.Items203"),
            resources.GetString("E_SX1_comboBox.Items204"),
            resources.GetString("E_SX1_comboBox.Items205"),
            resources.GetString("E_SX1_comboBox.Items206"),
            resources.GetString("E_SX1_comboBox.Items207"),
            resources.GetString("E_SX1_comboBox.Items208"),
            resources.GetString("E_SX1_comboBox.Items209"),
            resources.GetString("E_SX1_comboBox.Items210"),
            resources.GetString("E_SX1_comboBox.Items211"),
            resources.GetString("E_SX1_comboBox.Items212"),
            resources.GetString("E_SX1_comboBox.Items213"),
            resources.GetString("E_SX1_comboBox.Items214"),
            resources.GetString("E_SX1_comboBox.Items215"),
            resources.GetString("E_SX1_comboBox.Items216"),
            resources.GetString("E_SX1_comboBox.Items217"),
            resources.GetString("E_SX1_comboBox.Items218"),
            resources.GetString("E_SX1_comboBox.Items219"),
            resources.GetString("E_SX1_comboBox.Items220"),
            resources.GetString("E_SX1_comboBox.Items221"),
            resources.GetString("E_SX1_comboBox.Items222"),
            resources.GetString("E_SX1_comboBox.Items223"),
            resources.GetString("E_SX1_comboBox.Items224"),
            resources.GetString("E_SX1_comboBox.Items225"),
            resources.GetString("E_SX1_comboBox.Items226"),
            resources.GetString("E_SX1_comboBox.Items227"),
            resources.GetString("E_SX1_comboBox.Items228"),
            resources.GetString("E_SX1_comboBox.Items229"),
            resources.GetString("E_SX1_comboBox.Items230"),
            resources.GetString("E_SX1_comboBox.Items231"),
            resources.GetString("E_SX1_comboBox.Items232"),
            resources.GetString("E_SX1_comboBox.Items233"),
            resources.GetString("E_SX1_comboBox.Items234"),
            resources.GetString("E_SX1_comboBox.Items235"),
            resources.GetString("E_SX1_comboBox.Items236"),
            resources.GetString("E_SX1_comboBox.Items237"),
            resources.GetString("E_SX1_comboBox.Items238"),
            resources.GetString("E_SX1_comboBox.Items239"),
            resources.GetString("E_SX1_comboBox.Items240"),
            resources.GetString("E_SX1_comboBox.Items241"),
            resources.GetString("E_SX1_comboBox.Items242"),
            resources.GetString("E_SX1_comboBox.Items243"),
            resources.GetString("E_SX1_comboBox.Items244"),
            resources.GetString("E_SX1_comboBox.Items245"),
            resources.GetString("E_SX1_comboBox.Items246"),
            resources.GetString("E_SX1_comboBox.Items247"),
            resources.GetString("E_SX1_comboBox.Items248"),
            resources.GetString("E_SX1_comboBox.Items249"),
            resources.GetString("E_SX1_comboBox.Items250"),
            resources.GetString("E_SX1_comboBox.Items251"),
            resources.GetString("E_SX1_comboBox.Items252"),
            resources.GetString("E_SX1_comboBox.Items253"),
            resources.GetString("E_SX1_comboBox.Items254")});
            this.E_SX1_comboBox.Name = "E_SX1_comboBox";
            // 
            // SX_comboBox
            // 
            resources.ApplyResources(this.SX_comboBox, "SX_comboBox");
            this.SX_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SX_comboBox.FormattingEnabled = true;
            this.SX_comboBox.Items.AddRange(new object[] {
            resources.GetString("SX_comboBox.Items"),
            resources.GetString("SX_comboBox.Items1"),
            resources.GetString("SX_comboBox.Items2"),
            resources.GetString("SX_comboBox.Items3"),
            resources.GetString("SX_comboBox.Items4"),
            resources.GetString("SX_comboBox.Items5"),
            resources.GetString("SX_comboBox.Items6"),
            resources.GetString("SX_comboBox.Items7"),
            resources.GetString("SX_comboBox.Items8"),
            resources.GetString("SX_comboBox.Items9"),
            resources.GetString("SX_comboBox.Items10"),
            resources.GetString("SX_comboBox.Items11"),
            resources.GetString("SX_comboBox.Items12"),
            resources.GetString("SX_comboBox.Items13"),
            resources.GetString("SX_comboBox.Items14"),
            resources.GetString("SX_comboBox.Items15"),
            resources.GetString("SX_comboBox.Items16"),
            resources.GetString("SX_comboBox.Items17"),
            resources.GetString("SX_comboBox.Items18"),
            resources.GetString("SX_comboBox.Items19"),
            resources.GetString("SX_comboBox.Items20"),
            resources.GetString("SX_comboBox.Items21"),
            resources.GetString("SX_comboBox.Items22"),
            resources.GetString("SX_comboBox.Items23"),
            resources.GetString("SX_comboBox.Items24"),
            resources.GetString("SX_comboBox.Items25"),
            resources.GetString("SX_comboBox.Items26"),
            resources.GetString("SX_comboBox.Items27"),
            resources.GetString("SX_comboBox.Items28"),
            resources.GetString("SX_comboBox.Items29"),
            resources.GetString("SX_comboBox.Items30"),
            resources.GetString("SX_comboBox.Items31"),
            resources.GetString("SX_comboBox.Items32"),
            resources.GetString("SX_comboBox.Items33"),
            resources.GetString("SX_comboBox.Items34"),
            resources.GetString("SX_comboBox.Items35"),
            resources.GetString("SX_comboBox.Items36"),
            resources.GetString("SX_comboBox.Items37"),
            resources.GetString("SX_comboBox.Items38"),
            resources.GetString("SX_comboBox.Items39"),
            resources.GetString("SX_comboBox.Items40"),
            resources.GetString("SX_comboBox.Items41"),
            resources.GetString("SX_comboBox.Items42"),
            resources.GetString("SX_comboBox.Items43"),
            resources.GetString("SX_comboBox.Items44"),
            resources.GetString("SX_comboBox.Items45"),
            resources.GetString("SX_comboBox.Items46"),
            resources.GetString("SX_comboBox.Items47"),
            resources.GetString("SX_comboBox.Items48"),
            resources.GetString("SX_comboBox.Items49"),
            resources.GetString("SX_comboBox.Items50"),
            resources.GetString("SX_comboBox.Items51"),
            resources.GetString("SX_comboBox.Items52"),
            resources.GetString("SX_comboBox.Items53"),
            resources.GetString("SX_comboBox.Items54"),
            resources.GetString("SX_comboBox.Items55"),
            resources.GetString("SX_comboBox.Items56"),
            resources.GetString("SX_comboBox.Items57"),
            resources.GetString("SX_comboBox.Items58"),
            resources.GetString("SX_comboBox.Items59"),
            resources.GetString("SX_comboBox.Items60"),
            resources.GetString("SX_comboBox.Items61"),
            resources.GetString("SX_comboBox.Items62"),
            resources.GetString("SX_comboBox.Items63"),
            resources.GetString("SX_comboBox.Items64"),
            resources.GetString("SX_comboBox.Items65"),
            resources.GetString("SX_comboBox.Items66"),
            resources.GetString("SX_comboBox.Items67"),
            resources.GetString("SX_comboBox.Items68"),
            resources.GetString("SX_comboBox.Items69"),
            resources.GetString("SX_comboBox.Items70"),
            resources.GetString("SX_comboBox.Items71"),
            resources.GetString("SX_comboBox.Items72"),
            resources.GetString("SX_comboBox.Items73"),
            resources.GetString("SX_comboBox.Items74"),
            resources.GetString("SX_comboBox.Items75"),
            resources.GetString("SX_comboBox.Items76"),
            resources.GetString("SX_comboBox.Items77"),
            resources.GetString("SX_comboBox.Items78"),
            resources.GetString("SX_comboBox.Items79"),
            resources.GetString("SX_comboBox.Items80"),
            resources.GetString("SX_comboBox.Items81"),
            resources.GetString("SX_comboBox.Items82"),
            resources.GetString("SX_comboBox.Items83"),
            resources.GetString("SX_comboBox.Items84"),
            resources.GetString("SX_comboBox.Items85"),
            resources.GetString("SX_comboBox.Items86"),
            resources.GetString("SX_comboBox.Items87"),
            resources.GetString("SX_comboBox.Items88"),
            resources.GetString("SX_comboBox.Items89"),
            resources.GetString("SX_comboBox.Items90"),
            resources.GetString("SX_comboBox.Items91"),
            resources.GetString("SX_comboBox.Items92"),
            resources.GetString("SX_comboBox.Items93"),
            resources.GetString("SX_comboBox.Items94"),
            resources.GetString("SX_comboBox.Items95"),
            resources.GetString("SX_comboBox.Items96"),
            resources.GetString("SX_comboBox.Items97"),
            resources.GetString("SX_comboBox.Items98"),
            resources.GetString("SX_comboBox.Items99"),
            resources.GetString("SX_comboBox.Items100"),
            resources.GetString("SX_comboBox.Items101"),
            resources.GetString("SX_comboBox.Items102"),
            resources.GetString("SX_comboBox.Items103"),
            resources.GetString("SX_comboBox.Items104"),
            resources.GetString("SX_comboBox.Items105"),
            resources.GetString("SX_comboBox.Items106"),
            resources.GetString("SX_comboBox.Items107"),
            resources.GetString("SX_comboBox.Items108"),
            resources.GetString("SX_comboBox.Items109"),
            resources.GetString("SX_comboBox.Items110"),
            resources.GetString("SX_comboBox.Items111"),
            resources.GetString("SX_comboBox.Items112"),
            resources.GetString("SX_comboBox.Items113"),
            resources.GetString("SX_comboBox.Items114"),
            resources.GetString("SX_comboBox.Items115"),
            resources.GetString("SX_comboBox.Items116"),
            resources.GetString("SX_comboBox.Items117"),
            resources.GetString("SX_comboBox.Items118"),
            resources.GetString("SX_comboBox.Items119"),
            resources.GetString("SX_comboBox.Items120"),
            resources.GetString("SX_comboBox.Items121"),
            resources.GetString("SX_comboBox.Items122"),
            resources.GetString("SX_comboBox.Items123"),
            resources.GetString("SX_comboBox.Items124"),
            resources.GetString("SX_comboBox.Items125"),
            resources.GetString("SX_comboBox.Items126"),
            resources.GetString("SX_comboBox.Items127"),
            resources.GetString("SX_comboBox.Items128"),
            resources.GetString("SX_comboBox.Items129"),
            resources.GetString("SX_comboBox.Items130"),
            resources.GetString("SX_comboBox.Items131"),
            resources.GetString("SX_comboBox.Items132"),
            resources.GetString("SX_comboBox.Items133"),
            resources.GetString("SX_comboBox.Items134"),
            resources.GetString("SX_comboBox.Items135"),
            resources.GetString("SX_comboBox.Items136"),
            resources.GetString("SX_comboBox.Items137"),
            resources.GetString("SX_comboBox.Items138"),
            resources.GetString("SX_comboBox.Items139"),
            resources.GetString("SX_comboBox.Items140"),
            resources.GetString("SX_comboBox.Items141"),
            resources.GetString("SX_comboBox.Items142"),
            resources.GetString("SX_comboBox.Items143"),
            resources.GetString("SX_comboBox.Items144"),
            resources.GetString("SX_comboBox.Items145"),
            resources.GetString("SX_comboBox.Items146"),
            resources.GetString("SX_comboBox.Items147"),
            resources.GetString("SX_comboBox.Items148"),
            resources.GetString("SX_comboBox.Items149"),
            resources.GetString("SX_comboBox.Items150"),
            resources.GetString("SX_comboBox.Items151"),
            resources.GetString("SX_comboBox.Items152"),
            resources.GetString("SX_comboBox.Items153"),
            resources.GetString("SX_comboBox.Items154"),
            resources.GetString("SX_comboBox.Items155"),
            resources.GetString("SX_comboBox.Items156"),
            resources.GetString("SX_comboBox.Items157"),
            resources.GetString("SX_comboBox.Items158"),
            resources.GetString("SX_comboBox.Items159"),
            resources.GetString("SX_comboBox.Items160"),
            resources.GetString("SX_comboBox.Items161"),
            resources.GetString("SX_comboBox.Items162"),
            resources.GetString("SX_comboBox.Items163"),
            resources.GetString("SX_comboBox.Items164"),
            resources.GetString("SX_comboBox.Items165"),
            resources.GetString("SX_comboBox.Items166"),
            resources.GetString("SX_comboBox.Items167"),
            resources.GetString("SX_comboBox.Items168"),
            resources.GetString("SX_comboBox.Items169"),
            resources.GetString("SX_comboBox.Items170"),
            resources.GetString("SX_comboBox.Items171"),
            resources.GetString("SX_comboBox.Items172"),
            resources.GetString("SX_comboBox.Items173"),
            resources.GetString("SX_comboBox.Items174"),
            resources.GetString("SX_comboBox.Items175"),
            resources.GetString("SX_comboBox.Items176"),
            resources.GetString("SX_comboBox.Items177"),
            resources.GetString("SX_comboBox.Items178"),
            resources.GetString("SX_comboBox.Items179"),
            resources.GetString("SX_comboBox.Items180"),
            resources.GetString("SX_comboBox.Items181"),
            resources.GetString("SX_comboBox.Items182"),
            resources.GetString("SX_comboBox.Items183"),
            resources.GetString("SX_comboBox.Items184"),
            resources.GetString("SX_comboBox.Items185"),
            resources.GetString("SX_comboBox.Items186"),
            resources.GetString("SX_comboBox.Items187"),
            resources.GetString("SX_comboBox.Items188"),
            resources.GetString("SX_comboBox.Items189"),
            resources.GetString("SX_comboBox.Items190"),
            resources.GetString("SX_comboBox.Items191"),
            resources.GetString("SX_comboBox.Items192"),
            resources.GetString("SX_comboBox.Items193"),
            resources.GetString("SX_comboBox.Items194"),
            resources.GetString("SX_comboBox.Items195"),
            resources.GetString("SX_comboBox.Items196"),
            resources.GetString("SX_comboBox.Items197"),
            resources.GetString("SX_comboBox.Items198"),
            resources.GetString("SX_comboBox.Items199"),
            resources.GetString("SX_comboBox.Items200"),
            resources.GetString("SX_comboBox.Items201"),
            resources.GetString("SX_comboBox.Items202"),
            resources.GetString("SX_comboBox.Items203"),
            resources.GetString("SX_comboBox.Items204"),
            resources.GetString("SX_comboBox.Items205"),
            resources.GetString("SX_comboBox.Items206"),
            resources.GetString("SX_comboBox.Items207"),
            resources.GetString("SX_comboBox.Items208"),
            resources.GetString("SX_comboBox.Items209"),
            resources.GetString("SX_comboBox.Items210"),
            resources.GetString("SX_comboBox.Items211"),
            resources.GetString("SX_comboBox.Items212"),
            resources.GetString("SX_comboBox.Items213"),
            resources.GetString("SX_comboBox.Items214"),
            resources.GetString("SX_comboBox.Items215"),
            resources.GetString("SX_comboBox.Items216"),
            resources.GetString("SX_comboBox.Items217"),
            resources.GetString("SX_comboBox.Items218"),
            resources.GetString("SX_comboBox.Items219"),
            resources.GetString("SX_comboBox.Items220"),
            resources.GetString("SX_comboBox.Items221"),
            resources.GetString("SX_comboBox.Items222"),
            resources.GetString("SX_comboBox.Items223"),
            resources.GetString("SX_comboBox.Items224"),
            resources.GetString("SX_comboBox.Items225"),
            resources.GetString("SX_comboBox.Items226"),
            resources.GetString("SX_comboBox.Items227"),
            resources.GetString("SX_comboBox.Items228"),
            resources.GetString("SX_comboBox.Items229"),
            resources.GetString("SX_comboBox.Items230"),
            resources.GetString("SX_comboBox.Items231"),
            resources.GetString("SX_comboBox.Items232"),
            resources.GetString("SX_comboBox.Items233"),
            resources.GetString("SX_comboBox.Items234"),
            resources.GetString("SX_comboBox.Items235"),
            resources.GetString("SX_comboBox.Items236"),
            resources.GetString("SX_comboBox.Items237"),
            resources.GetString("SX_comboBox.Items238"),
            resources.GetString("SX_comboBox.Items239"),
            resources.GetString("SX_comboBox.Items240"),
            resources.GetString("SX_comboBox.Items241"),
            resources.GetString("SX_comboBox.Items242"),
            resources.GetString("SX_comboBox.Items243"),
            resources.GetString("SX_comboBox.Items244"),
            resources.GetString("SX_comboBox.Items245"),
            resources.GetString("SX_comboBox.Items246"),
            resources.GetString("SX_comboBox.Items247"),
            resources.GetString("SX_comboBox.Items248"),
            resources.GetString("SX_comboBox.Items249"),
            resources.GetString("SX_comboBox.Items250"),
            resources.GetString("SX_comboBox.Items251"),
            resources.GetString("SX_comboBox.Items252"),
            resources.GetString("SX_comboBox.Items253"),
            resources.GetString("SX_comboBox.Items254")});
            this.SX_comboBox.Name = "SX_comboBox";
            // 
            // SX_Label
            // 
            resources.ApplyResources(this.SX_Label, "SX_Label");
            this.SX_Label.Name = "SX_Label";
            // 
            // Port_groupBox
            // 
            resources.ApplyResources(this.Port_groupBox, "Port_groupBox");
            this.Port_groupBox.Controls.Add(this.PortNo_textBox);
            this.Port_groupBox.Controls.Add(this.PortNo_Label);
            this.Port_groupBox.Controls.Add(this.Parameter_textBox);
            this.Port_groupBox.Controls.Add(this.Type_comboBox);
            this.Port_groupBox.Controls.Add(this.USB_comboBox);
            this.Port_groupBox.Controls.Add(this.StopBit_comboBox);
            this.Port_groupBox.Controls.Add(this.Parity_comboBox);
            this.Port_groupBox.Controls.Add(this.Length_comboBox);
            this.Port_groupBox.Controls.Add(this.Flow_comboBox);
            this.Port_groupBox.Controls.Add(this.Baudrate_comboBox);
            this.Port_groupBox.Controls.Add(this.Port_comboBox);
            this.Port_groupBox.Controls.Add(this.Parameter_Label);
            this.Port_groupBox.Controls.Add(this.Type_Label);
            this.Port_groupBox.Controls.Add(this.Board_Radio);
            this.Port_groupBox.Controls.Add(this.USB_Radio);
            this.Port_groupBox.Controls.Add(this.StopBit_Label);
            this.Port_groupBox.Controls.Add(this.Parity_Label);
            this.Port_groupBox.Controls.Add(this.Length_Label);
            this.Port_groupBox.Controls.Add(this.FlowLabel);
            this.Port_groupBox.Controls.Add(this.BaudratLabel);
            this.Port_groupBox.Controls.Add(this.Port_Label);
            this.Port_groupBox.Controls.Add(this.RS485_Radio);
            this.Port_groupBox.Name = "Port_groupBox";
            this.Port_groupBox.TabStop = false;
            // 
            // PortNo_textBox
            // 
            resources.ApplyResources(this.PortNo_textBox, "PortNo_textBox");
            this.PortNo_textBox.Name = "PortNo_textBox";
            this.PortNo_textBox.Validated += new System.EventHandler(this.PortNo_textBox_Validated);
            this.PortNo_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PortNo_textBox_KeyPress);
            this.PortNo_textBox.Enter += new System.EventHandler(this.PortNo_textBox_Enter);
            // 
            // PortNo_Label
            // 
            resources.ApplyResources(this.PortNo_Label, "PortNo_Label");
            this.PortNo_Label.Name = "PortNo_Label";
            // 
            // Parameter_textBox
            // 
            resources.ApplyResources(this.Parameter_textBox, "Parameter_textBox");
            this.Parameter_textBox.Name = "Parameter_textBox";
            this.Parameter_textBox.Validated += new System.EventHandler(this.Parameter_textBox_Validated);
            this.Parameter_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Parameter_textBox_KeyPress);
            this.Parameter_textBox.Enter += new System.EventHandler(this.Parameter_textBox_Enter);
            // 
            // Type_comboBox
            // 
            resources.ApplyResources(this.Type_comboBox, "Type_comboBox");
            this.Type_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Type_comboBox.FormattingEnabled = true;
            this.Type_comboBox.Items.AddRange(new object[] {
            resources.GetString("Type_comboBox.Items")});
            this.Type_comboBox.Name = "Type_comboBox";
            // 
            // USB_comboBox
            // 
            resources.ApplyResources(this.USB_comboBox, "USB_comboBox");
            this.USB_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.USB_comboBox.FormattingEnabled = true;
            this.USB_comboBox.Items.AddRange(new object[] {
            resources.GetString("USB_comboBox.Items"),
            resources.GetString("USB_comboBox.Items1")});
            this.USB_comboBox.Name = "USB_comboBox";
            // 
            // StopBit_comboBox
            // 
            resources.ApplyResources(this.StopBit_comboBox, "StopBit_comboBox");
            this.StopBit_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StopBit_comboBox.FormattingEnabled = true;
            this.StopBit_comboBox.Items.AddRange(new object[] {
            resources.GetString("StopBit_comboBox.Items"),
            resources.GetString("StopBit_comboBox.Items1")});
            this.StopBit_comboBox.Name = "StopBit_comboBox";
            // 
            // Parity_comboBox
            // 
            resources.ApplyResources(this.Parity_comboBox, "Parity_comboBox");
            this.Parity_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Parity_comboBox.FormattingEnabled = true;
            this.Parity_comboBox.Items.AddRange(new object[] {
            resources.GetString("Parity_comboBox.Items"),
            resources.GetString("Parity_comboBox.Items1"),
            resources.GetString("Parity_comboBox.Items2")});
            this.Parity_comboBox.Name = "Parity_comboBox";
            // 
            // Length_comboBox
            // 
            resources.ApplyResources(this.Length_comboBox, "Length_comboBox");
            this.Length_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Length_comboBox.FormattingEnabled = true;
            this.Length_comboBox.Items.AddRange(new object[] {
            resources.GetString("Length_comboBox.Items"),
            resources.GetString("Length_comboBox.Items1")});
            this.Length_comboBox.Name = "Length_comboBox";
            // 
            // Flow_comboBox
            // 
            resources.ApplyResources(this.Flow_comboBox, "Flow_comboBox");
            this.Flow_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Flow_comboBox.FormattingEnabled = true;
            this.Flow_comboBox.Items.AddRange(new object[] {
            resources.GetString("Flow_comboBox.Items"),
            resources.GetString("Flow_comboBox.Items1")});
            this.Flow_comboBox.Name = "Flow_comboBox";
            // 
            // Baudrate_comboBox
            // 
            resources.ApplyResources(this.Baudrate_comboBox, "Baudrate_comboBox");
            this.Baudrate_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Baudrate_comboBox.FormattingEnabled = true;
            this.Baudrate_comboBox.Items.AddRange(new object[] {
            resources.GetString("Baudrate_comboBox.Items"),
            resources.GetString("Baudrate_comboBox.Items1"),
            resources.GetString("Baudrate_comboBox.Items2"),
            resources.GetString("Baudrate_comboBox.Items3"),
            resources.GetString("Baudrate_comboBox.Items4")});
            this.Baudrate_comboBox.Name = "Baudrate_comboBox";
            // 
            // Port_comboBox
            // 
            resources.ApplyResources(this.Port_comboBox, "Port_comboBox");
            this.Port_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Port_comboBox.FormattingEnabled = true;
            this.Port_comboBox.Items.AddRange(new object[] {
            resources.GetString("Port_comboBox.Items"),
            resources.GetString("Port_comboBox.Items1"),
            resources.GetString("Port_comboBox.Items2"),
            resources.GetString("Port_comboBox.Items3"),
            resources.GetString("Port_comboBox.Items4"),
            resources.GetString("Port_comboBox.Items5"),
            resources.GetString("Port_comboBox.Items6"),
            resources.GetString("Port_comboBox.Items7"),
            resources.GetString("Port_comboBox.Items8"),
            resources.GetString("Port_comboBox.Items9"),
            resources.GetString("Port_comboBox.Items10"),
            resources.GetString("Port_comboBox.Items11"),
            resources.GetString("Port_comboBox.Items12"),
            resources.GetString("Port_comboBox.Items13"),
            resources.GetString("Port_comboBox.Items14"),
            resources.GetString("Port_comboBox.Items15"),
            resources.GetString("Port_comboBox.Items16"),
            resources.GetString("Port_comboBox.Items17"),
            resources.GetString("Port_comboBox.Items18"),
            resources.GetString("Port_comboBox.Items19"),
            resources.GetString("Port_comboBox.Items20"),
            resources.GetString("Port_comboBox.Items21"),
            resources.GetString("Port_comboBox.Items22"),
            resources.GetString("Port_comboBox.Items23"),
            resources.GetString("Port_comboBox.Items24"),
            resources.GetString("Port_comboBox.Items25"),
            resources.GetString("Port_comboBox.Items26"),
            resources.GetString("Port_comboBox.Items27"),
            resources.GetString("Port_comboBox.Items28"),
            resources.GetString("Port_comboBox.Items29"),
            resources.GetString("Port_comboBox.Items30"),
            resources.GetString("Port_comboBox.Items31"),
            resources.GetString("Port_comboBox.Items32"),
            resources.GetString("Port_comboBox.Items33"),
            resources.GetString("Port_comboBox.Items34"),
            resources.GetString("Port_comboBox.Items35"),
            resources.GetString("Port_comboBox.Items36"),
            resources.GetString("Port_comboBox.Items37"),
            resources.GetString("Port_comboBox.Items38"),
            resources.GetString("Port_comboBox.Items39"),
            resources.GetString("Port_comboBox.Items40"),
            resources.GetString("Port_comboBox.Items41"),
            resources.GetString("Port_comboBox.Items42"),
            resources.GetString("Port_comboBox.Items43"),
            resources.GetString("Port_comboBox.Items44"),
            resources.GetString("Port_comboBox.Items45"),
            resources.GetString("Port_comboBox.Items46"),
            resources.GetString("Port_comboBox.Items47"),
            resources.GetString("Port_comboBox.Items48"),
            resources.GetString("Port_comboBox.Items49"),
            resources.GetString("Port_comboBox.Items50"),
            resources.GetString("Port_comboBox.Items51"),
            resources.GetString("Port_comboBox.Items52"),
            resources.GetString("Port_comboBox.Items53"),
            resources.GetString("Port_comboBox.Items54"),
            resources.GetString("Port_comboBox.Items55"),
            resources.GetString("Port_comboBox.Items56"),
            resources.GetString("Port_comboBox.Items57"),
            resources.GetString("Port_comboBox.Items58"),
            resources.GetString("Port_comboBox.Items59"),
            resources.GetString("Port_comboBox.Items60"),
            resources.GetString("Port_comboBox.Items61"),
            resources.GetString("Port_comboBox.Items62"),
            resources.GetString("Port_comboBox.Items63"),
            resources.GetString("Port_comboBox.Items64"),
            resources.GetString("Port_comboBox.Items65"),
            resources.GetString("Port_comboBox.Items66"),
            resources.GetString("Port_comboBox.Items67"),
            resources.GetString("Port_comboBox.Items68"),
            resources.GetString("Port_comboBox.Items69"),
            resources.GetString("Port_comboBox.Items70"),
            resources.GetString("Port_comboBox.Items71"),
            resources.GetString("Port_comboBox.Items72"),
            resources.GetString("Port_comboBox.Items73"),
            resources.GetString("Port_comboBox.Items74"),
            resources.GetString("Port_comboBox.Items75"),
            resources.GetString("Port_comboBox.Items76"),
            resources.GetString("Port_comboBox.Items77"),
            resources.GetString("Port_comboBox.Items78"),
            resources.GetString("Port_comboBox.Items79"),
            resources.GetString("Port_comboBox.Items80"),
            resources.GetString("Port_comboBox.Items81"),
            resources.GetString("Port_comboBox.Items82"),
            resources.GetString("Port_comboBox.Items83"),
            resources.GetString("Port_comboBox.Items84"),
            resources.GetString("Port_comboBox.Items85"),
            resources.GetString("Port_comboBox.Items86"),
            resources.GetString("Port_comboBox.Items87"),
            resources.GetString("Port_comboBox.Items88"),
            resources.GetString("Port_comboBox.Items89"),
            resources.GetString("Port_comboBox.Items90"),
            resources.GetString("Port_comboBox.Items91"),
            resources.GetString("Port_comboBox.Items92"),
            resources.GetString("Port_comboBox.Items93"),
            resources.GetString("Port_comboBox.Items94"),
            resources.GetString("Port_comboBox.Items95"),
            resources.GetString("Port_comboBox.Items96"),
            resources.GetString("Port_comboBox.Items97"),
            resources.GetString("Port_comboBox.Items98"),
            resources.GetString("Port_comboBox.Items99"),
            resources.GetString("Port_comboBox.Items100"),
            resources.GetString("Port_comboBox.Items101"),
            resources.GetString("Port_comboBox.Items102"),
            resources.GetString("Port_comboBox.Items103"),
            resources.GetString("Port_comboBox.Items104"),
            resources.GetString("Port_comboBox.Items105"),
            resources.GetString("Port_comboBox.Items106"),
            resources.GetString("Port_comboBox.Items107"),
            resources.GetString("Port_comboBox.Items108"),
            resources.GetString("Port_comboBox.Items109"),
            resources.GetString("Port_comboBox.Items110"),
            resources.GetString("Port_comboBox.Items111"),
            resources.GetString("Port_comboBox.Items112"),
            resources.GetString("Port_comboBox.Items113"),
            resources.GetString("Port_comboBox.Items114"),
            resources.GetString("Port_comboBox.Items115"),
            resources.GetString("Port_comboBox.Items116"),
            resources.GetString("Port_comboBox.Items117"),
            resources.GetString("Port_comboBox.Items118"),
            resources.GetString("Port_comboBox.Items119"),
            resources.GetString("Port_comboBox.Items120"),
            resources.GetString("Port_comboBox.Items121"),
            resources.GetString("Port_comboBox.Items122"),
            resources.GetString("Port_comboBox.Items123"),
            resources.GetString("Port_comboBox.Items124"),
            resources.GetString("Port_comboBox.Items125"),
            resources.GetString("Port_comboBox.Items126"),
            resources.GetString("Port_comboBox.Items127"),
            resources.GetString("Port_comboBox.Items128"),
            resources.GetString("Port_comboBox.Items129"),
            resources.GetString("Port_comboBox.Items130"),
            resources.GetString("Port_comboBox.Items131"),
            resources.GetString("Port_comboBox.Items132"),
            resources.GetString("Port_comboBox.Items133"),
            resources.GetString("Port_comboBox.Items134"),
            resources.GetString("Port_comboBox.Items135"),
            resources.GetString("Port_comboBox.Items136"),
            resources.GetString("Port_comboBox.Items137"),
            resources.GetString("Port_comboBox.Items138"),
            resources.GetString("Port_comboBox.Items139"),
            resources.GetString("Port_comboBox.Items140"),
            resources.GetString("Port_comboBox.Items141"),
            resources.GetString("Port_comboBox.Items142"),
            resources.GetString("Port_comboBox.Items143"),
            resources.GetString("Port_comboBox.Items144"),
            resources.GetString("Port_comboBox.Items145"),
            resources.GetString("Port_comboBox.Items146"),
            resources.GetString("Port_comboBox.Items147"),
            resources.GetString("Port_comboBox.Items148"),
            resources.GetString("Port_comboBox.Items149"),
            resources.GetString("Port_comboBox.Items150"),
            resources.GetString("Port_comboBox.Items151"),
            resources.GetString("Port_comboBox.Items152"),
            resources.GetString("Port_comboBox.Items153"),
            resources.GetString("Port_comboBox.Items154"),
            resources.GetString("Port_comboBox.Items155"),
            resources.GetString("Port_comboBox.Items156"),
            resources.GetString("Port_comboBox.Items157"),
            resources.GetString("Port_comboBox.Items158"),
            resources.GetString("Port_comboBox.Items159"),
            resources.GetString("Port_comboBox.Items160"),
            resources.GetString("Port_comboBox.Items161"),
            resources.GetString("Port_comboBox.Items162"),
            resources.GetString("Port_comboBox.Items163"),
            resources.GetString("Port_comboBox.Items164"),
            resources.GetString("Port_comboBox.Items165"),
            resources.GetString("Port_comboBox.Items166"),
            resources.GetString("Port_comboBox.Items167"),
            resources.GetString("Port_comboBox.Items168"),
            resources.GetString("Port_comboBox.Items169"),
            resources.GetString("Port_comboBox.Items170"),
            resources.GetString("Port_comboBox.Items171"),
            resources.GetString("Port_comboBox.Items172"),
            resources.GetString("Port_comboBox.Items173"),
            resources.GetString("Port_comboBox.Items174"),
            resources.GetString("Port_comboBox.Items175"),
            resources.GetString("Port_comboBox.Items176"),
            resources.GetString("Port_comboBox.Items177"),
            resources.GetString("Port_comboBox.Items178"),
            resources.GetString("Port_comboBox.Items179"),
            resources.GetString("Port_comboBox.Items180"),
            resources.GetString("Port_comboBox.Items181"),
            resources.GetString("Port_comboBox.Items182"),
            resources.GetString("Port_comboBox.Items183"),
            resources.GetString("Port_comboBox.Items184"),
            resources.GetString("Port_comboBox.Items185"),
            resources.GetString("Port_comboBox.Items186"),
            resources.GetString("Port_comboBox.Items187"),
            resources.GetString("Port_comboBox.Items188"),
            resources.GetString("Port_comboBox.Items189"),
            resources.GetString("Port_comboBox.Items190"),
            resources.GetString("Port_comboBox.Items191"),
            resources.GetString("Port_comboBox.Items192"),
            resources.GetString("Port_comboBox.Items193"),
            resources.GetString("Port_comboBox.Items194"),
            resources.GetString("Port_comboBox.Items195"),
            resources.GetString("Port_comboBox.Items196"),
            resources.GetString("Port_comboBox.Items197"),
            resources.GetString("Port_comboBox.Items198"),
            resources.GetString("Port_comboBox.Items199"),
            resources.GetString("Port_comboBox.Items200"),
            resources.GetString("Port_comboBox.Items201"),
            resources.GetString("Port_comboBox.Items202"),
            resources.GetString("Port_comboBox.Items203"),
            resources.GetString("Port_comboBox.Items204"),
            resources.GetString("Port_comboBox.Items205"),
            resources.GetString("Port_comboBox.Items206"),
            resources.GetString("Port_comboBox.Items207"),
            resources.GetString("Port_comboBox.Items208"),
            resources.GetString("Port_comboBox.Items209"),
            resources.GetString("Port_comboBox.Items210"),
            resources.GetString("Port_comboBox.Items211"),
            resources.GetString("Port_comboBox.Items212"),
            resources.GetString("Port_comboBox.Items213"),
            resources.GetString("Port_comboBox.Items214"),
            resources.GetString("Port_comboBox.Items215"),
            resources.GetString("Port_comboBox.Items216"),
            resources.GetString("Port_comboBox.Items217"),
            resources.GetString("Port_comboBox.Items218"),
            resources.GetString("Port_comboBox.Items219"),
            resources.GetString("Port_comboBox.Items220"),
            resources.GetString("Port_comboBox.Items221"),
            resources.GetString("Port_comboBox.Items222"),
            resources.GetString("Port_comboBox.Items223"),
            resources.GetString("Port_comboBox.Items224"),
            resources.GetString("Port_comboBox.Items225"),
            resources.GetString("Port_comboBox.Items226"),
            resources.GetString("Port_comboBox.Items227"),
            resources.GetString("Port_comboBox.Items228"),
            resources.GetString("Port_comboBox.Items229"),
            resources.GetString("Port_comboBox.Items230"),
            resources.GetString("Port_comboBox.Items231"),
            resources.GetString("Port_comboBox.Items232"),
            resources.GetString("Port_comboBox.Items233"),
            resources.GetString("Port_comboBox.Items234"),
            resources.GetString("Port_comboBox.Items235"),
            resources.GetString("Port_comboBox.Items236"),
            resources.GetString("Port_comboBox.Items237"),
            resources.GetString("Port_comboBox.Items238"),
            resources.GetString("Port_comboBox.Items239"),
            resources.GetString("Port_comboBox.Items240"),
            resources.GetString("Port_comboBox.Items241"),
            resources.GetString("Port_comboBox.Items242"),
            resources.GetString("Port_comboBox.Items243"),
            resources.GetString("Port_comboBox.Items244"),
            resources.GetString("Port_comboBox.Items245"),
            resources.GetString("Port_comboBox.Items246"),
            resources.GetString("Port_comboBox.Items247"),
            resources.GetString("Port_comboBox.Items248"),
            resources.GetString("Port_comboBox.Items249"),
            resources.GetString("Port_comboBox.Items250"),
            resources.GetString("Port_comboBox.Items251"),
            resources.GetString("Port_comboBox.Items252"),
            resources.GetString("Port_comboBox.Items253"),
            resources.GetString("Port_comboBox.Items254")});
            this.Port_comboBox.Name = "Port_comboBox";
            // 
            // Parameter_Label
            // 
            resources.ApplyResources(this.Parameter_Label, "Parameter_Label");
            this.Parameter_Label.Name = "Parameter_Label";
            // 
            // Type_Label
            // 
            resources.ApplyResources(this.Type_Label, "Type_Label");
            this.Type_Label.Name = "Type_Label";
            // 
            // Board_Radio
            // 
            resources.ApplyResources(this.Board_Radio, "Board_Radio");
            this.Board_Radio.Name = "Board_Radio";
            this.Board_Radio.UseVisualStyleBackColor = true;
            this.Board_Radio.CheckedChanged += new System.EventHandler(this.Board_Radio_CheckedChanged);
            // 
            // USB_Radio
            // 
            resources.ApplyResources(this.USB_Radio, "USB_Radio");
            this.USB_Radio.Name = "USB_Radio";
            this.USB_Radio.UseVisualStyleBackColor = true;
            this.USB_Radio.CheckedChanged += new System.EventHandler(this.USB_Radio_CheckedChanged);
            // 
            // StopBit_Label
            // 
            resources.ApplyResources(this.StopBit_Label, "StopBit_Label");
            this.StopBit_Label.Name = "StopBit_Label";
            // 
            // Parity_Label
            // 
            resources.ApplyResources(this.Parity_Label, "Parity_Label");
            this.Parity_Label.Name = "Parity_Label";
            // 
            // Length_Label
            // 
            resources.ApplyResources(this.Length_Label, "Length_Label");
            this.Length_Label.Name = "Length_Label";
            // 
            // FlowLabel
            // 
            resources.ApplyResources(this.FlowLabel, "FlowLabel");
            this.FlowLabel.Name = "FlowLabel";
            // 
            // BaudratLabel
            // 
            resources.ApplyResources(this.BaudratLabel, "BaudratLabel");
            this.BaudratLabel.Name = "BaudratLabel";
            // 
            // Port_Label
            // 
            resources.ApplyResources(this.Port_Label, "Port_Label");
            this.Port_Label.Name = "Port_Label";
            // 
            // RS485_Radio
            // 
            resources.ApplyResources(this.RS485_Radio, "RS485_Radio");
            this.RS485_Radio.Name = "RS485_Radio";
            this.RS485_Radio.UseVisualStyleBackColor = true;
            this.RS485_Radio.CheckedChanged += new System.EventHandler(this.RS485_Radio_CheckedChanged);
            // 
            // Condition_groupBox
            // 
            resources.ApplyResources(this.Condition_groupBox, "Condition_groupBox");
            this.Condition_groupBox.Controls.Add(this.TimeOut_comboBox);
            this.Condition_groupBox.Controls.Add(this.Retrying_comboBox);
            this.Condition_groupBox.Controls.Add(this.TimeOut_Label);
            this.Condition_groupBox.Controls.Add(this.Retrying_Label);
            this.Condition_groupBox.Name = "Condition_groupBox";
            this.Condition_groupBox.TabStop = false;
            // 
            // TimeOut_comboBox
            // 
            resources.ApplyResources(this.TimeOut_comboBox, "TimeOut_comboBox");
            this.TimeOut_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TimeOut_comboBox.FormattingEnabled = true;
            this.TimeOut_comboBox.Items.AddRange(new object[] {
            resources.GetString("TimeOut_comboBox.Items"),
            resources.GetString("TimeOut_comboBox.Items1"),
            resources.GetString("TimeOut_comboBox.Items2"),
            resources.GetString("TimeOut_comboBox.Items3"),
            resources.GetString("TimeOut_comboBox.Items4"),
            resources.GetString("TimeOut_comboBox.Items5"),
            resources.GetString("TimeOut_comboBox.Items6"),
            resources.GetString("TimeOut_comboBox.Items7"),
            resources.GetString("TimeOut_comboBox.Items8"),
            resources.GetString("TimeOut_comboBox.Items9"),
            resources.GetString("TimeOut_comboBox.Items10"),
            resources.GetString("TimeOut_comboBox.Items11"),
            resources.GetString("TimeOut_comboBox.Items12"),
            resources.GetString("TimeOut_comboBox.Items13"),
            resources.GetString("TimeOut_comboBox.Items14"),
            resources.GetString("TimeOut_comboBox.Items15"),
            resources.GetString("TimeOut_comboBox.Items16"),
            resources.GetString("TimeOut_comboBox.Items17"),
            resources.GetString("TimeOut_comboBox.Items18"),
            resources.GetString("TimeOut_comboBox.Items19"),
            resources.GetString("TimeOut_comboBox.Items20"),
            resources.GetString("TimeOut_comboBox.Items21"),
            resources.GetString("TimeOut_comboBox.Items22"),
            resources.GetString("TimeOut_comboBox.Items23"),
            resources.GetString("TimeOut_comboBox.Items24"),
            resources.GetString("TimeOut_comboBox.Items25"),
            resources.GetString("TimeOut_comboBox.Items26")});
            this.TimeOut_comboBox.Name = "TimeOut_comboBox";
            // 
            // Retrying_comboBox
            // 
            resources.ApplyResources(this.Retrying_comboBox, "Retrying_comboBox");
            this.Retrying_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Retrying_comboBox.FormattingEnabled = true;
            this.Retrying_comboBox.Items.AddRange(new object[] {
            resources.GetString("Retrying_comboBox.Items"),
            resources.GetString("Retrying_comboBox.Items1"),
            resources.GetString("Retrying_comboBox.Items2"),
            resources.GetString("Retrying_comboBox.Items3"),
            resources.GetString("Retrying_comboBox.Items4"),
            resources.GetString("Retrying_comboBox.Items5"),
            resources.GetString("Retrying_comboBox.Items6"),
            resources.GetString("Retrying_comboBox.Items7"),
            resources.GetString("Retrying_comboBox.Items8"),
            resources.GetString("Retrying_comboBox.Items9"),
            resources.GetString("Retrying_comboBox.Items10")});
            this.Retrying_comboBox.Name = "Retrying_comboBox";
            // 
            // TimeOut_Label
            // 
            resources.ApplyResources(this.TimeOut_Label, "TimeOut_Label");
            this.TimeOut_Label.Name = "TimeOut_Label";
            // 
            // Retrying_Label
            // 
            resources.ApplyResources(this.Retrying_Label, "Retrying_Label");
            this.Retrying_Label.Name = "Retrying_Label";
            // 
            // ConnectedCheckcheckBox
            // 
            resources.ApplyResources(this.ConnectedCheckcheckBox, "ConnectedCheckcheckBox");
            this.ConnectedCheckcheckBox.Name = "ConnectedCheckcheckBox";
            this.ConnectedCheckcheckBox.UseVisualStyleBackColor = true;
            this.ConnectedCheckcheckBox.CheckedChanged += new System.EventHandler(this.ConnectedCheckcheckBox_CheckedChanged);
            // 
            // ConnectionSetup_button
            // 
            resources.ApplyResources(this.ConnectionSetup_button, "ConnectionSetup_button");
            this.ConnectionSetup_button.Name = "ConnectionSetup_button";
            this.ConnectionSetup_button.UseVisualStyleBackColor = true;
            this.ConnectionSetup_button.Click += new System.EventHandler(this.ConnectionSetup_button_Click);
            // 
            // OK_button
            // 
            resources.ApplyResources(this.OK_button, "OK_button");
            this.OK_button.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK_button.Name = "OK_button";
            this.OK_button.UseVisualStyleBackColor = true;
            this.OK_button.Click += new System.EventHandler(this.OK_button_Click);
            // 
            // Cancel_button
            // 
            resources.ApplyResources(this.Cancel_button, "Cancel_button");
            this.Cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel_button.Name = "Cancel_button";
            this.Cancel_button.UseVisualStyleBackColor = true;
            // 
            // ConnectionID_groupBox
            // 
            resources.ApplyResources(this.ConnectionID_groupBox, "ConnectionID_groupBox");
            this.ConnectionID_groupBox.Controls.Add(this.E_SX2_Label);
            this.ConnectionID_groupBox.Controls.Add(this.E_SX2_comboBox);
            this.ConnectionID_groupBox.Controls.Add(this.E_SX1_Label);
            this.ConnectionID_groupBox.Controls.Add(this.E_SX1_comboBox);
            this.ConnectionID_groupBox.Controls.Add(this.SX_comboBox);
            this.ConnectionID_groupBox.Controls.Add(this.SX_Label);
            this.ConnectionID_groupBox.Name = "ConnectionID_groupBox";
            this.ConnectionID_groupBox.TabStop = false;
            // 
            // CommunicationForm
            // 
            this.AcceptButton = this.OK_button;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel_button;
            this.Controls.Add(this.ConnectionID_groupBox);
            this.Controls.Add(this.Cancel_button);
            this.Controls.Add(this.OK_button);
            this.Controls.Add(this.ConnectionSetup_button);
            this.Controls.Add(this.ConnectedCheckcheckBox);
            this.Controls.Add(this.Condition_groupBox);
            this.Controls.Add(this.Port_groupBox);
            this.Controls.Add(this.Connection_groupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommunicationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.CommunicationForm_Load);
            this.Connection_groupBox.ResumeLayout(false);
            this.Connection_groupBox.PerformLayout();
            this.Port_groupBox.ResumeLayout(false);
            this.Port_groupBox.PerformLayout();
            this.Condition_groupBox.ResumeLayout(false);
            this.Condition_groupBox.PerformLayout();
            this.ConnectionID_groupBox.ResumeLayout(false);
            this.ConnectionID_groupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Current target, one of the CONNECT_TO_* values; the target radio handlers overwrite it,
		/// and OK and the setup button save under it.
		/// </summary>
		private int nType;
		/// <summary>
		/// Copy of the constructor's isActive, passed on to ConnectionForm.
		/// </summary>
		private bool bActive	= true;
		/// <summary>
		/// Connection-check flag read from the API and kept in step with ConnectedCheckcheckBox.
		/// </summary>
		private bool bCheck;
		
		/// <summary>
		/// Settings of the current target. A target radio that becomes checked replaces this object
		/// and the control values, so unsaved edits are lost when the target changes.
		/// </summary>
		private CommunicationViewData dataComm;
		private CommunicationAPI DLL_API;
		/// <summary>
		/// Text of Parameter_textBox and PortNo_textBox captured when each box gains focus, used to
		/// restore a box that is left empty.
		/// </summary>
		private string Paramater	= "";
		private string PortNo		= "";

		/// <summary>
		/// ̫ݸݽ
		/// </summary>
		private CommunicationForm()
		{

		}

		/// <summary>
		/// ݽ
		/// </summary>
		public CommunicationForm( bool isActive )
		{
			// The controls must exist before their Enabled flags are set below.
			InitializeComponent();

			// With isActive false, the target and port groups and the check box are read-only; the
			// condition group and the buttons stay usable.
			Connection_groupBox.Enabled	= isActive;
			Port_groupBox.Enabled		= isActive;
			ConnectedCheckcheckBox.Enabled = isActive;
			bActive						= isActive;

			DLL_API = new CommunicationAPI();

			// The type is read first because getSetting takes it to choose which stored settings
			// to return.
			nType = DLL_API.getType();
			dataComm = DLL_API.getSetting( nType );
			bCheck = DLL_API.getCheck();
		}

		/// <summary>
		/// ̫ Der
		/// </summary>
		private void CommunicationForm_Load(object sender, System.EventArgs e)
        {
            // The designer already checks Inverter_Radio, so for nType 0 this assignment changes
            // nothing and raises no handler; for other types, each Checked change below raises a
            // handler that may reload dataComm.
            Inverter_Radio.Checked = (nType != CONNECT_TO_INVERTER) ? false : true;
            MICREX_Radio.Checked = (nType == CONNECT_TO_SX) ? true : false;
            // Each bus index must be -1 or within 0..254, or the assignment throws.
            SX_comboBox.SelectedIndex = dataComm.nSxBusNo;
            E_SX1_Radio.Checked = (nType == CONNECT_TO_E_SX1) ? true : false;
            E_SX1_comboBox.SelectedIndex = dataComm.nE_Sx1BusNo;
            E_SX2_Radio.Checked = (nType == CONNECT_TO_E_SX2) ? true : false;
            E_SX2_comboBox.SelectedIndex = dataComm.nE_Sx2BusNo;

            // Any nType outside 0..2 checks no target radio and falls through to the last branch.
            if (Inverter_Radio.Checked == true)
            {
                SX_comboBox.Enabled = false;
                E_SX1_comboBox.Enabled = false;
                E_SX2_comboBox.Enabled = false;
            }

            else if (MICREX_Radio.Checked == true)
            {
                SX_comboBox.Enabled = true;
                E_SX1_comboBox.Enabled = false;
                E_SX2_comboBox.Enabled = false;
            }
            else if(E_SX1_Radio.Checked == true)
            {
                // Both E-SX targets keep the SX bus box enabled alongside their own box.
                E_SX1_comboBox.Enabled = true;
                SX_comboBox.Enabled = true;
                E_SX2_comboBox.Enabled = false;
            }
            else
            {
                E_SX2_comboBox.Enabled = true;
                SX_comboBox.Enabled = true;
                E_SX1_comboBox.Enabled = false;
            }

			// Builds the baud list for the checked target and applies port enabling before the
			// port radio is chosen from dataComm.
			changeConnectType( sender, e );

			// Any other value leaves every port radio unchecked, since the designer checks none of
			// them.
			switch( dataComm.nConnectType )
			{
				case PORT_RS485:
					RS485_Radio.Checked = true;
					break;
				case PORT_USB:
					USB_Radio.Checked = true;
					break;
				case PORT_BOARD:
					Board_Radio.Checked = true;
					break;
				default:
					break;
			}

			// These run after the baud list was rebuilt, so nBoo must fit the current list; for
			// example, 6 is out of range for the five-item inverter list.
			Port_comboBox.SelectedIndex		= dataComm.nPort;
			Baudrate_comboBox.SelectedIndex	= dataComm.nBoo;
			Flow_comboBox.SelectedIndex		= dataComm.nDTR_RTS;
			Length_comboBox.SelectedIndex	= dataComm.nByteSize;
			Parity_comboBox.SelectedIndex	= dataComm.nParity;
			StopBit_comboBox.SelectedIndex	= dataComm.nStopBits;

			USB_comboBox.SelectedIndex		= dataComm.nUSBConTarget;
			Type_comboBox.SelectedIndex		= dataComm.nPortKind;

			Parameter_textBox.Text = dataComm.aszParameter;
			PortNo_textBox.Text = dataComm.aszPortNo;

			Retrying_comboBox.SelectedIndex	= dataComm.nRetry;
			TimeOut_comboBox.SelectedIndex	= dataComm.nTime_Out;

			// Setting the box raises its handler, which writes the same value back into bCheck.
			ConnectedCheckcheckBox.Checked = bCheck;
		}

		/// <summary>
		/// Rs485 USB FΫв㏉
		/// </summary>
		private void changeConnectType( object sender, System.EventArgs e )
		{
			// The baud list comes first. Each port handler tests only its own radio, so calling
			// all three disables the controls of every unchecked kind and sets nConnectType from
			// the checked one.
			Set_BaudRate();
			RS485_Radio_CheckedChanged( sender, e );
			USB_Radio_CheckedChanged( sender, e );
			Board_Radio_CheckedChanged( sender, e );
		}

		/// <summary>
		/// ΰ ݽ
		/// </summary>
		private void Inverter_Radio_CheckedChanged(object sender, System.EventArgs e)
        {
            // Unlike the SX-family handlers, this one does not change whether Board_Radio is
            // enabled.
            if (Inverter_Radio.Checked)
            {
                nType = CONNECT_TO_INVERTER;
                changeConnectType(sender, e);

                // The settings are fetched after changeConnectType, so the five-item inverter baud
                // list is already in place for the clamp below.
                dataComm = DLL_API.getSetting(nType);

                Port_comboBox.SelectedIndex = dataComm.nPort;

                // Clamps a stored index that does not fit the shorter list; for example, nBoo 7
                // with five items gives Count-1 = 4, which is below 7, so index 4 is chosen.
                if (Baudrate_comboBox.Items.Count - 1 >= dataComm.nBoo)
                {
                    Baudrate_comboBox.SelectedIndex = dataComm.nBoo;
                }
                else
                {
                    Baudrate_comboBox.SelectedIndex = Baudrate_comboBox.Items.Count - 1;
                }

                Flow_comboBox.SelectedIndex = dataComm.nDTR_RTS;
                Length_comboBox.SelectedIndex = dataComm.nByteSize;
                Parity_comboBox.SelectedIndex = dataComm.nParity;
                StopBit_comboBox.SelectedIndex = dataComm.nStopBits;
                USB_comboBox.SelectedIndex = dataComm.nUSBConTarget;
                Type_comboBox.SelectedIndex = dataComm.nPortKind;

                Parameter_textBox.Text = dataComm.aszParameter;
                PortNo_textBox.Text = dataComm.aszPortNo;

                SX_comboBox.Enabled = false;
            }
            else
            {
                // When the inverter is unchecked, the SX box stays enabled only if an E-SX radio
                // is checked.
                if (E_SX1_Radio.Checked || E_SX2_Radio.Checked)
                    SX_comboBox.Enabled = true;
                else
                    SX_comboBox.Enabled = false;
            }
        }

		/// <summary>
		/// ۰ ݽ
		/// </summary>
		private void MICREX_Radio_CheckedChanged(object sender, System.EventArgs e)
		{
			if( MICREX_Radio.Checked )
			{
				nType = CONNECT_TO_SX;
				SX_comboBox.Enabled = true;
                E_SX1_comboBox.Enabled = false;
                E_SX2_comboBox.Enabled = false;
				Board_Radio.Enabled = true;
				changeConnectType( sender, e );

				// changeConnectType leaves the USB box as it was for non-inverter targets, so it
				// is disabled here while USB is the port kind.
				if( USB_Radio.Checked )
				{
					USB_comboBox.Enabled = false;
				}

				dataComm = DLL_API.getSetting( nType );

				Port_comboBox.SelectedIndex		= dataComm.nPort;
				Baudrate_comboBox.SelectedIndex	= dataComm.nBoo;
				Flow_comboBox.SelectedIndex		= dataComm.nDTR_RTS;
				Length_comboBox.SelectedIndex	= dataComm.nByteSize;
				Parity_comboBox.SelectedIndex	= dataComm.nParity;
				StopBit_comboBox.SelectedIndex	= dataComm.nStopBits;
				USB_comboBox.SelectedIndex		= dataComm.nUSBConTarget;
				Type_comboBox.SelectedIndex		= dataComm.nPortKind;

				Parameter_textBox.Text	= dataComm.aszParameter;
				PortNo_textBox.Text		= dataComm.aszPortNo;
			}
			else
			{
				// Board is offered only while an SX-family target is checked; a checked Board
				// selection moves to RS485 before Board is disabled.
				if (E_SX1_Radio.Checked || E_SX2_Radio.Checked)
                    SX_comboBox.Enabled = true;
                else
                    SX_comboBox.Enabled = false;
                
                if( Board_Radio.Checked )
				{
					RS485_Radio.Checked = true;
				}

				Board_Radio.Enabled = false;
			}
        }

		/// <summary>
		/// RS485 OptionݽRS485
		///  칰
		/// </summary>
		private void RS485_Radio_CheckedChanged(object sender, System.EventArgs e)
		{
			// Port, baud and flow are editable with RS485 for any target; length, parity and stop
			// bits only for SX-family targets.
			if( RS485_Radio.Checked )
			{
				// Written straight into dataComm; GetUserData sets it again from the radios before
				// any save.
				dataComm.nConnectType = PORT_RS485;

				Port_comboBox.Enabled		= true;
				Baudrate_comboBox.Enabled	= true;
				Flow_comboBox.Enabled		= true;

				if( MICREX_Radio.Checked ||
                    E_SX1_Radio.Checked ||
                    E_SX2_Radio.Checked)
				{
					Length_comboBox.Enabled		= true;
					Parity_comboBox.Enabled		= true;
					StopBit_comboBox.Enabled	= true;
				}
				else
				{
					Length_comboBox.Enabled		= false;
					Parity_comboBox.Enabled		= false;
					StopBit_comboBox.Enabled	= false;
				}
			}
			else
			{
				Port_comboBox.Enabled		= false;
				Baudrate_comboBox.Enabled	= false;
				Flow_comboBox.Enabled		= false;
				Length_comboBox.Enabled		= false;
				Parity_comboBox.Enabled		= false;
				StopBit_comboBox.Enabled	= false;
			}
		}

		/// <summary>
		/// USB FBInverterݽUSB ݎ칰
		///  SXݽUSB_comboBox ptؕq킹₷ߕύX
		/// </summary>
		private void USB_Radio_CheckedChanged(object sender, System.EventArgs e)
		{
			if( USB_Radio.Checked )
			{
				dataComm.nConnectType = PORT_USB;

				// With the inverter the USB target box is disabled; for other targets this handler
				// leaves its state as it is.
				if( Inverter_Radio.Checked )
				{
					USB_comboBox.Enabled = false;
				}
			}
			else
			{
				USB_comboBox.Enabled = false;
			}
		}

		private void Board_Radio_CheckedChanged(object sender, System.EventArgs e)
		{
			// Type, parameter and port number are editable only while Board is the port kind.
			if( Board_Radio.Checked ) {
				dataComm.nConnectType = PORT_BOARD;

				Type_comboBox.Enabled = true;
				Parameter_textBox.Enabled = true;
				PortNo_textBox.Enabled = true;
			}
			else {
				Type_comboBox.Enabled = false;
				Parameter_textBox.Enabled = false;
				PortNo_textBox.Enabled = false;
			}
		}

		/// <summary>
		/// ʐMptݒ
		/// </summary>
		private void Set_BaudRate()
		{
			// Keeps the current selection so it can be restored after the list is rebuilt.
			int nBoo = Baudrate_comboBox.SelectedIndex;

			Baudrate_comboBox.Items.Clear();

			// The inverter gets the five resources from Str_Bps2400 through Str_Bps38400; the SX
			// family also gets Str_Bps57600, Str_Bps76800 and Str_Bps115200, eight in all.
			if( Inverter_Radio.Checked )
			{
				string		astrValue19200	= VGX_LOADER.Properties.Resources.Str_Bps2400;
				string		astrValue9600	= VGX_LOADER.Properties.Resources.Str_Bps4800;
				string		astrValue4800	= VGX_LOADER.Properties.Resources.Str_Bps9600;
				string		astrValue2400	= VGX_LOADER.Properties.Resources.Str_Bps19200;
				string		astrValue1200	= VGX_LOADER.Properties.Resources.Str_Bps38400;
				string[]	items			= { astrValue19200, astrValue9600, astrValue4800, astrValue2400, astrValue1200 };

				Baudrate_comboBox.Items.AddRange( items );
			}
			else if( MICREX_Radio.Checked ||
                E_SX1_Radio.Checked || 
                E_SX2_Radio.Checked)
			{
				string		astrValue19200	= VGX_LOADER.Properties.Resources.Str_Bps2400;
				string		astrValue9600	= VGX_LOADER.Properties.Resources.Str_Bps4800;
				string		astrValue4800	= VGX_LOADER.Properties.Resources.Str_Bps9600;
				string		astrValue2400	= VGX_LOADER.Properties.Resources.Str_Bps19200;
				string		astrValue1200	= VGX_LOADER.Properties.Resources.Str_Bps38400;
				string		astrValue600	= VGX_LOADER.Properties.Resources.Str_Bps57600;
				string		astrValue300	= VGX_LOADER.Properties.Resources.Str_Bps76800;
				string		astrValue150	= VGX_LOADER.Properties.Resources.Str_Bps115200;
				string[]	items			= { astrValue19200, astrValue9600, astrValue4800, astrValue2400,
										   		astrValue1200, astrValue600, astrValue300, astrValue150 };

				Baudrate_comboBox.Items.AddRange( items );
			}

			// Keeps the old index if it fits, otherwise picks the last item. For example, index 6
			// with five items selects 4, while index 2 stays 2. With no target checked the list is
			// empty and the index becomes -1.
			if( Baudrate_comboBox.Items.Count - 1 > nBoo ) {
				Baudrate_comboBox.SelectedIndex = nBoo;
			}
			else {
				Baudrate_comboBox.SelectedIndex = Baudrate_comboBox.Items.Count - 1;
			}
		}

		/// <summary>
		/// Tests the port radios in the order RS485, USB, Board.
		/// </summary>
		private int getValueByRadio()
		{
			if( RS485_Radio.Checked ) {
				return PORT_RS485;
			}
			else if( USB_Radio.Checked ) {
				return PORT_USB;
			}
			else if( Board_Radio.Checked ) {
				return PORT_BOARD;
			}

			return PORT_ERROR;
		}

		/// <summary>
		/// ݒ擾
		/// </summary>
		private void GetUserData()
		{
			// Every control is copied whether or not it is enabled, so disabled controls keep
			// their loaded values; a box with no selection gives -1.
			dataComm.nConnectType	= getValueByRadio();
			dataComm.nPort			= Port_comboBox.SelectedIndex;
			dataComm.nBoo			= Baudrate_comboBox.SelectedIndex;
			dataComm.nByteSize		= Length_comboBox.SelectedIndex;
			dataComm.nParity		= Parity_comboBox.SelectedIndex;
			dataComm.nStopBits		= StopBit_comboBox.SelectedIndex;
			dataComm.nDTR_RTS		= Flow_comboBox.SelectedIndex;
			dataComm.nUSBConTarget	= USB_comboBox.SelectedIndex;
			dataComm.nSxBusNo		= SX_comboBox.SelectedIndex;

            dataComm.nE_Sx1BusNo = E_SX1_comboBox.SelectedIndex;
            dataComm.nE_Sx2BusNo = E_SX2_comboBox.SelectedIndex;

			dataComm.aszParameter	= Parameter_textBox.Text;
			dataComm.aszPortNo		= PortNo_textBox.Text;
			dataComm.nPortKind		= Type_comboBox.SelectedIndex;
			dataComm.nRetry			= Retrying_comboBox.SelectedIndex;
			dataComm.nTime_Out		= TimeOut_comboBox.SelectedIndex;
		}

		/// <summary>
		/// {^NbNF̍X
		/// </summary>
		private void OK_button_Click(object sender, System.EventArgs e)
		{
			// setType must run before the save, because its return value picks the save path.
			int nSetType = DLL_API.setType( nType );

			GetUserData();

			// On 0, settings are saved under nType only. Otherwise they are saved twice, under
			// types 0 and 1: for nType 1 first 0 then 1, for any other nType first 1 then 0.
			if( nSetType == 0 ) {
				DLL_API.setSetting( nType, dataComm );
			}
			else {
				int nTypeData = ( nType == 1 ) ? 0 : 1;
				DLL_API.setSetting( nTypeData, dataComm );

				nTypeData = ( nType == 1 ) ? 1 : 0;
				DLL_API.setSetting( nTypeData, dataComm );
			}

			// The check flag is saved on both paths; the dialog then closes with the button's OK
			// result.
			DLL_API.setCheck( bCheck );

			this.Close();
		}

		/// <summary>
		/// ڑݒ{^NbNF̍X
		/// MICREXAInverter؂Čq솙ĂȂƂăG[
		/// </summary>
		private void ConnectionSetup_button_Click(object sender, System.EventArgs e)
		{
			// Saves exactly as OK does, so the connection form sees the current settings.
			int nSetType = DLL_API.setType( nType );

			GetUserData();

			if( nSetType == 0 ) {
				DLL_API.setSetting( nType, dataComm );
			}
			else {
				int nTypeData = ( nType == 1 ) ? 0 : 1;
				DLL_API.setSetting( nTypeData, dataComm );

				nTypeData = ( nType == 1 ) ? 1 : 0;
				DLL_API.setSetting( nTypeData, dataComm );
			}

			// A failed reinitialisation shows an error, but the check flag is still saved and the
			// connection form still opens.
			int nRet = API.Loader_Com_InitializeConnectInfo();
			if( nRet != (int)GRLOADER5.SIO.Error.ERR_NOERROR ) {
				Common.dispError( VGX_LOADER.Properties.Resources.WarnMsg_FileOpen );
			}
			
			DLL_API.setCheck( bCheck );

			// ConnectionForm receives whether dataComm reports a TP connection and the active
			// flag. It shares this form's owner, is shown modally and is disposed once it closes.
			VGX_LOADER.FormSource.ConnectionForm.ConnectionForm  settingForm	= new VGX_LOADER.FormSource.ConnectionForm.ConnectionForm( dataComm.IsTPConnect(), bActive );
			settingForm.StartPosition			= FormStartPosition.CenterParent;
			settingForm.Owner					= this.Owner;
			settingForm.ShowDialog();
			settingForm.Dispose();
		}

		/// <summary>
		/// ڑ`FbNF̉
		/// </summary>
		private void ConnectedCheckcheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			bCheck = ConnectedCheckcheckBox.Checked;
		}

		/// <summary>
		///  KeyPressϰײ߰ F0`9.ƂBackSpace
		/// </summary>
		private void Parameter_textBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Only digits, '.' and backspace (0x08) pass; any other key such as '-' or a letter is
			// swallowed. Pasted text does not go through KeyPress.
			if( (e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.' && e.KeyChar != 0x08 )
			{
				e.Handled = true;
			}
		}

		/// <summary>
		///  KeyPressϰײ߰ F0`9ƂBackSpace
		/// </summary>
		private void PortNo_textBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// As for the parameter box, but without '.'.
			if( (e.KeyChar< '0' || e.KeyChar > '9') && e.KeyChar != 0x08 )
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// p[^𖢓͂ŃtH[JXOg
		/// </summary>
		private void Parameter_textBox_Validated(object sender, System.EventArgs e)
		{
			// Only a completely empty box is caught: the user is warned and the text saved by the
			// Enter handler comes back.
			if( Parameter_textBox.Text == "" )
			{
				Common.dispWarning( VGX_LOADER.Properties.Resources.WarnMsg_NotParamater);
				Parameter_textBox.Text = Paramater;
			}
		}

		/// <summary>
		///  ݾ
		/// </summary>
		private void Parameter_textBox_Enter(object sender, System.EventArgs e)
		{
			// Captured on focus entry so Validated can restore it.
			Paramater = Parameter_textBox.Text;
		}

		/// <summary>
		///  ݾ
		/// </summary>
		private void PortNo_textBox_Enter(object sender, System.EventArgs e)
		{
			PortNo = PortNo_textBox.Text;
		}

		/// <summary>
		/// ߰ԍdͶدđ݂ōX
		/// </summary>
		private void PortNo_textBox_Validated(object sender, System.EventArgs e)
		{
			// Same rule as the parameter box, using the text captured by PortNo_textBox_Enter.
			if( PortNo_textBox.Text == "" )
			{
				Common.dispWarning( VGX_LOADER.Properties.Resources.WarnMsg_NotPortNo );
				PortNo_textBox.Text = PortNo;
			}
		}

        /// <summary>
        /// MICREX E-SX1選択ラジオ処理
        /// </summary>
        private void MICREX_E_SX1_Radio_CheckedChanged(object sender, System.EventArgs e)
        {
            // The SX box is disabled first and enabled again after the reload, so the net result
            // is that both the SX and E-SX1 boxes are enabled.
            if (E_SX1_Radio.Checked)
            {
                nType = CONNECT_TO_E_SX1;
                E_SX1_comboBox.Enabled = true;
                SX_comboBox.Enabled = false;
                E_SX2_comboBox.Enabled = false;
                Board_Radio.Enabled = true;
                changeConnectType(sender, e);

                if (USB_Radio.Checked)
                {
                    USB_comboBox.Enabled = false;
                }

                dataComm = DLL_API.getSetting(nType);

                Port_comboBox.SelectedIndex = dataComm.nPort;
                Baudrate_comboBox.SelectedIndex = dataComm.nBoo;
                Flow_comboBox.SelectedIndex = dataComm.nDTR_RTS;
                Length_comboBox.SelectedIndex = dataComm.nByteSize;
                Parity_comboBox.SelectedIndex = dataComm.nParity;
                StopBit_comboBox.SelectedIndex = dataComm.nStopBits;
                USB_comboBox.SelectedIndex = dataComm.nUSBConTarget;
                Type_comboBox.SelectedIndex = dataComm.nPortKind;

                Parameter_textBox.Text = dataComm.aszParameter;
                PortNo_textBox.Text = dataComm.aszPortNo;
                SX_comboBox.Enabled = true;
            }
            else
            {
                // Unchecking mirrors the SX handler: a checked Board selection falls back to RS485
                // and Board is disabled.
                E_SX1_comboBox.Enabled = false;
                if (Board_Radio.Checked)
                {
                    RS485_Radio.Checked = true;
                }
                Board_Radio.Enabled = false;
            }
        }
        /// <summary>
        /// MICREX E-SX2選択ラジオ処理
        /// </summary>
        private void MICREX_E_SX2_Radio_CheckedChanged(object sender, System.EventArgs e)
        {
            // Same steps as the E-SX1 handler, with the E-SX2 box and type code.
            if (E_SX2_Radio.Checked)
            {
                nType = CONNECT_TO_E_SX2;
                E_SX2_comboBox.Enabled = true;
                SX_comboBox.Enabled = false;
                E_SX1_comboBox.Enabled = false;
                Board_Radio.Enabled = true;
                changeConnectType(sender, e);

                if (USB_Radio.Checked)
                {
                    USB_comboBox.Enabled = false;
                }

                dataComm = DLL_API.getSetting(nType);

                Port_comboBox.SelectedIndex = dataComm.nPort;
                Baudrate_comboBox.SelectedIndex = dataComm.nBoo;
                Flow_comboBox.SelectedIndex = dataComm.nDTR_RTS;
                Length_comboBox.SelectedIndex = dataComm.nByteSize;
                Parity_comboBox.SelectedIndex = dataComm.nParity;
                StopBit_comboBox.SelectedIndex = dataComm.nStopBits;
                USB_comboBox.SelectedIndex = dataComm.nUSBConTarget;
                Type_comboBox.SelectedIndex = dataComm.nPortKind;

                Parameter_textBox.Text = dataComm.aszParameter;
                PortNo_textBox.Text = dataComm.aszPortNo;
                SX_comboBox.Enabled = true;
            }
            else
            {
                E_SX2_comboBox.Enabled = false;
                if (Board_Radio.Checked)
                {
                    RS485_Radio.Checked = true;
                }
                Board_Radio.Enabled = false;
            }
        }
    }
}
