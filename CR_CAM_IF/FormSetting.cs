/*
 * Lets the user view and change the application's settings: when the test counters are cleared,
 * the eight counters themselves, the NG and loop execution options, two COM ports, and the serial
 * flags and baud rate. The constructor fills the controls mostly from the live Program.clsMngApp
 * and creates a fresh ManageApplication, clsMngClone, to receive the edits. Save copies every
 * control into the clone, computes its CRC and writes it to the live settings' file path. It then
 * makes the clone the new Program.clsMngApp.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZenneLin;
using WeldaRa;

namespace CR_CAM_IF
{
    /// <summary>
    /// Settings dialog that edits a copy of the application settings and commits it on Save.
    /// </summary>
    public class FormSetting : MioForm
    {
        private const int PROGRESS_BAR_MAXIMUM_FOR_AP_INIT = 4;
        private IContainer components = null;
        private GroupBox groupBox1;
        private Button btnClear;
        private Panel panel8;
        private Label lblClearSettingCount5;
        private Label lblClearSettingCount4;
        private Label lblClearSettingCount3;
        private Label label11;
        private Label lblClearSettingCount1;
        private Label label29;
        private Label label30;
        private Label label31;
        private Label label32;
        private RadioButton rdoClear4;
        private RadioButton rdoClear3;
        private RadioButton rdoClear2;
        private RadioButton rdoClear1;
        private Button btnSaveFile;
        private Button btnCancel;
        /// <summary>
        /// Hidden and without a click handler; it only supplies the "Back" caption that Save copies
        /// onto btnCancel just before the form closes.
        /// </summary>
        private Button btnCancelBack;
        private GroupBox groupBox5;
        private Label label33;
        private CheckBox chkLoopSettingEnable;
        private TextBox txtLoopSettingCount;
        private GroupBox groupBox4;
        private CheckBox chkNGSettingEnable;
        private Label lblClearSettingCount7;
        private Label lblClearSettingCount6;
        private Label label19;
        private Label label17;
        private Label lblClearSettingCountHO;
        private Label label1;
        private Label lblClearSettingCount2;
        private GroupBox groupBox8;
        private ComboBox cmbComPortIRNOP;
        private Label label2;
        private GroupBox groupBox11;
        private RadioButton rbSerialOutputResult_OFF;
        private RadioButton rbSerialOutputResult_ON;
        private ComboBox cmbComPortSerial;
        private Label label25;
        private Label label26;
        private TextBox txtSerialBaudrate;
        private Label label24;
        private RadioButton rbSerialStartInspection_OFF;
        private RadioButton rbSerialStartInspection_ON;
        private Label label3;
        private Panel panel1;
        private Panel panel2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        
        /// <summary>
        /// Creates and lays out the controls and wires the five event handlers, so it must run
        /// before the constructor reads or sets any control. The four rdoClear buttons share
        /// groupBox1 and form one exclusive group. Each serial ON/OFF pair sits in its own panel,
        /// so choosing in one pair never clears the other. Designer defaults stand until the
        /// constructor overwrites them: loop count "1" with its box disabled, baud rate "19200",
        /// and both serial flags ON.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSetting));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.panel8 = new System.Windows.Forms.Panel();
            this.lblClearSettingCount7 = new System.Windows.Forms.Label();
            this.lblClearSettingCount6 = new System.Windows.Forms.Label();
            this.lblClearSettingCount5 = new System.Windows.Forms.Label();
            this.lblClearSettingCount4 = new System.Windows.Forms.Label();
            this.lblClearSettingCount3 = new System.Windows.Forms.Label();
            this.lblClearSettingCountHO = new System.Windows.Forms.Label();
            this.lblClearSettingCount2 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblClearSettingCount1 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.rdoClear4 = new System.Windows.Forms.RadioButton();
            this.rdoClear3 = new System.Windows.Forms.RadioButton();
            this.rdoClear2 = new System.Windows.Forms.RadioButton();
            this.rdoClear1 = new System.Windows.Forms.RadioButton();
            this.btnSaveFile = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnCancelBack = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label33 = new System.Windows.Forms.Label();
            this.chkLoopSettingEnable = new System.Windows.Forms.CheckBox();
            this.txtLoopSettingCount = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chkNGSettingEnable = new System.Windows.Forms.CheckBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.cmbComPortIRNOP = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.rbSerialStartInspection_OFF = new System.Windows.Forms.RadioButton();
            this.rbSerialOutputResult_OFF = new System.Windows.Forms.RadioButton();
            this.rbSerialStartInspection_ON = new System.Windows.Forms.RadioButton();
            this.rbSerialOutputResult_ON = new System.Windows.Forms.RadioButton();
            this.cmbComPortSerial = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.txtSerialBaudrate = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            this.panel8.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnClear);
            this.groupBox1.Controls.Add(this.panel8);
            this.groupBox1.Controls.Add(this.rdoClear4);
            this.groupBox1.Controls.Add(this.rdoClear3);
            this.groupBox1.Controls.Add(this.rdoClear2);
            this.groupBox1.Controls.Add(this.rdoClear1);
            this.groupBox1.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F);
            this.groupBox1.Location = new System.Drawing.Point(21, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(575, 183);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Clear set of test number";
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnClear.ForeColor = System.Drawing.Color.Black;
            this.btnClear.Location = new System.Drawing.Point(271, 61);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(93, 44);
            this.btnClear.TabIndex = 4;
            this.btnClear.Text = "Clear test number";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // panel8
            // 
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel8.Controls.Add(this.lblClearSettingCount7);
            this.panel8.Controls.Add(this.lblClearSettingCount6);
            this.panel8.Controls.Add(this.lblClearSettingCount5);
            this.panel8.Controls.Add(this.lblClearSettingCount4);
            this.panel8.Controls.Add(this.lblClearSettingCount3);
            this.panel8.Controls.Add(this.lblClearSettingCountHO);
            this.panel8.Controls.Add(this.lblClearSettingCount2);
            this.panel8.Controls.Add(this.label19);
            this.panel8.Controls.Add(this.label17);
            this.panel8.Controls.Add(this.label11);
            this.panel8.Controls.Add(this.lblClearSettingCount1);
            this.panel8.Controls.Add(this.label29);
            this.panel8.Controls.Add(this.label1);
            this.panel8.Controls.Add(this.label30);
            this.panel8.Controls.Add(this.label31);
            this.panel8.Controls.Add(this.label32);
            this.panel8.Location = new System.Drawing.Point(21, 124);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(529, 45);
            this.panel8.TabIndex = 52;
            // 
            // lblClearSettingCount7
            // 
            this.lblClearSettingCount7.AutoEllipsis = true;
            this.lblClearSettingCount7.BackColor = System.Drawing.Color.White;
            this.lblClearSettingCount7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblClearSettingCount7.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F);
            this.lblClearSettingCount7.Location = new System.Drawing.Point(461, 21);
            this.lblClearSettingCount7.Name = "lblClearSettingCount7";
            this.lblClearSettingCount7.Size = new System.Drawing.Size(66, 22);
            this.lblClearSettingCount7.TabIndex = 24;
            this.lblClearSettingCount7.Text = "9999";
            this.lblClearSettingCount7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblClearSettingCount6
            // 
            this.lblClearSettingCount6.AutoEllipsis = true;
            this.lblClearSettingCount6.BackColor = System.Drawing.Color.White;
            this.lblClearSettingCount6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblClearSettingCount6.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F);
            this.lblClearSettingCount6.Location = new System.Drawing.Point(395, 21);
            this.lblClearSettingCount6.Name = "lblClearSettingCount6";
            this.lblClearSettingCount6.Size = new System.Drawing.Size(66, 22);
            this.lblClearSettingCount6.TabIndex = 24;
            this.lblClearSettingCount6.Text = "9999";
            this.lblClearSettingCount6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblClearSettingCount5
            // 
            this.lblClearSettingCount5.AutoEllipsis = true;
            this.lblClearSettingCount5.BackColor = System.Drawing.Color.White;
            this.lblClearSettingCount5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblClearSettingCount5.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F);
            this.lblClearSettingCount5.Location = new System.Drawing.Point(329, 21);
            this.lblClearSettingCount5.Name = "lblClearSettingCount5";
            this.lblClearSettingCount5.Size = new System.Drawing.Size(66, 22);
            this.lblClearSettingCount5.TabIndex = 24;
            this.lblClearSettingCount5.Text = "9999";
            this.lblClearSettingCount5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblClearSettingCount4
            // 
            this.lblClearSettingCount4.AutoEllipsis = true;
            this.lblClearSettingCount4.BackColor = System.Drawing.Color.White;
            this.lblClearSettingCount4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblClearSettingCount4.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F);
            this.lblClearSettingCount4.Location = new System.Drawing.Point(263, 21);
            this.lblClearSettingCount4.Name = "lblClearSettingCount4";
            this.lblClearSettingCount4.Size = new System.Drawing.Size(66, 22);
            this.lblClearSettingCount4.TabIndex = 24;
            this.lblClearSettingCount4.Text = "9999";
            this.lblClearSettingCount4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblClearSettingCount3
            // 
            this.lblClearSettingCount3.AutoEllipsis = true;
            this.lblClearSettingCount3.BackColor = System.Drawing.Color.White;
            this.lblClearSettingCount3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblClearSettingCount3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F);
            this.lblClearSettingCount3.Location = new System.Drawing.Point(197, 21);
            this.lblClearSettingCount3.Name = "lblClearSettingCount3";
            this.lblClearSettingCount3.Size = new System.Drawing.Size(66, 22);
            this.lblClearSettingCount3.TabIndex = 23;
            this.lblClearSettingCount3.Text = "9999";
            this.lblClearSettingCount3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblClearSettingCountHO
            // 
            this.lblClearSettingCountHO.AutoEllipsis = true;
            this.lblClearSettingCountHO.BackColor = System.Drawing.Color.White;
            this.lblClearSettingCountHO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblClearSettingCountHO.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F);
            this.lblClearSettingCountHO.Location = new System.Drawing.Point(131, 21);
            this.lblClearSettingCountHO.Name = "lblClearSettingCountHO";
            this.lblClearSettingCountHO.Size = new System.Drawing.Size(66, 22);
            this.lblClearSettingCountHO.TabIndex = 22;
            this.lblClearSettingCountHO.Text = "9999";
            this.lblClearSettingCountHO.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblClearSettingCount2
            // 
            this.lblClearSettingCount2.AutoEllipsis = true;
            this.lblClearSettingCount2.BackColor = System.Drawing.Color.White;
            this.lblClearSettingCount2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblClearSettingCount2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F);
            this.lblClearSettingCount2.Location = new System.Drawing.Point(66, 21);
            this.lblClearSettingCount2.Name = "lblClearSettingCount2";
            this.lblClearSettingCount2.Size = new System.Drawing.Size(66, 22);
            this.lblClearSettingCount2.TabIndex = 22;
            this.lblClearSettingCount2.Text = "9999";
            this.lblClearSettingCount2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label19
            // 
            this.label19.AutoEllipsis = true;
            this.label19.BackColor = System.Drawing.Color.Red;
            this.label19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.Location = new System.Drawing.Point(461, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(66, 22);
            this.label19.TabIndex = 20;
            this.label19.Text = "CHECK NG";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label17
            // 
            this.label17.AutoEllipsis = true;
            this.label17.BackColor = System.Drawing.Color.LimeGreen;
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(395, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(66, 22);
            this.label17.TabIndex = 20;
            this.label17.Text = "CHECK OK";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.AutoEllipsis = true;
            this.label11.BackColor = System.Drawing.Color.Orange;
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(329, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(66, 22);
            this.label11.TabIndex = 20;
            this.label11.Text = "Error Count";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblClearSettingCount1
            // 
            this.lblClearSettingCount1.AutoEllipsis = true;
            this.lblClearSettingCount1.BackColor = System.Drawing.Color.White;
            this.lblClearSettingCount1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblClearSettingCount1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F);
            this.lblClearSettingCount1.Location = new System.Drawing.Point(0, 21);
            this.lblClearSettingCount1.Name = "lblClearSettingCount1";
            this.lblClearSettingCount1.Size = new System.Drawing.Size(66, 22);
            this.lblClearSettingCount1.TabIndex = 21;
            this.lblClearSettingCount1.Text = "9999";
            this.lblClearSettingCount1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label29
            // 
            this.label29.AutoEllipsis = true;
            this.label29.BackColor = System.Drawing.Color.Yellow;
            this.label29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label29.ForeColor = System.Drawing.Color.Black;
            this.label29.Location = new System.Drawing.Point(263, 0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(66, 22);
            this.label29.TabIndex = 20;
            this.label29.Text = "Stop Count";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.BackColor = System.Drawing.Color.LimeGreen;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(131, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 22);
            this.label1.TabIndex = 18;
            this.label1.Text = "HO Count";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label30
            // 
            this.label30.AutoEllipsis = true;
            this.label30.BackColor = System.Drawing.Color.Red;
            this.label30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label30.ForeColor = System.Drawing.Color.Black;
            this.label30.Location = new System.Drawing.Point(197, 0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(66, 22);
            this.label30.TabIndex = 19;
            this.label30.Text = "NG Count";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label31
            // 
            this.label31.AutoEllipsis = true;
            this.label31.BackColor = System.Drawing.Color.LimeGreen;
            this.label31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label31.ForeColor = System.Drawing.Color.Black;
            this.label31.Location = new System.Drawing.Point(66, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(66, 22);
            this.label31.TabIndex = 18;
            this.label31.Text = "OK Count";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label32
            // 
            this.label32.AutoEllipsis = true;
            this.label32.BackColor = System.Drawing.Color.PaleTurquoise;
            this.label32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label32.ForeColor = System.Drawing.Color.Black;
            this.label32.Location = new System.Drawing.Point(0, 0);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(66, 22);
            this.label32.TabIndex = 17;
            this.label32.Text = "Test Count";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rdoClear4
            // 
            this.rdoClear4.AutoSize = true;
            this.rdoClear4.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F);
            this.rdoClear4.ForeColor = System.Drawing.Color.Black;
            this.rdoClear4.Location = new System.Drawing.Point(13, 85);
            this.rdoClear4.Name = "rdoClear4";
            this.rdoClear4.Size = new System.Drawing.Size(249, 20);
            this.rdoClear4.TabIndex = 3;
            this.rdoClear4.TabStop = true;
            this.rdoClear4.Text = "Clear cleared when you press the test button.";
            this.rdoClear4.UseVisualStyleBackColor = true;
            this.rdoClear4.CheckedChanged += new System.EventHandler(this.rdoClear4_CheckedChanged);
            // 
            // rdoClear3
            // 
            this.rdoClear3.AutoSize = true;
            this.rdoClear3.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F);
            this.rdoClear3.ForeColor = System.Drawing.Color.Black;
            this.rdoClear3.Location = new System.Drawing.Point(13, 63);
            this.rdoClear3.Name = "rdoClear3";
            this.rdoClear3.Size = new System.Drawing.Size(136, 20);
            this.rdoClear3.TabIndex = 2;
            this.rdoClear3.TabStop = true;
            this.rdoClear3.Text = "Clear software startup";
            this.rdoClear3.UseVisualStyleBackColor = true;
            // 
            // rdoClear2
            // 
            this.rdoClear2.AutoSize = true;
            this.rdoClear2.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F);
            this.rdoClear2.ForeColor = System.Drawing.Color.Black;
            this.rdoClear2.Location = new System.Drawing.Point(13, 41);
            this.rdoClear2.Name = "rdoClear2";
            this.rdoClear2.Size = new System.Drawing.Size(240, 20);
            this.rdoClear2.TabIndex = 1;
            this.rdoClear2.TabStop = true;
            this.rdoClear2.Text = "Cleared when you change the sequence file";
            this.rdoClear2.UseVisualStyleBackColor = true;
            // 
            // rdoClear1
            // 
            this.rdoClear1.AutoSize = true;
            this.rdoClear1.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F);
            this.rdoClear1.ForeColor = System.Drawing.Color.Black;
            this.rdoClear1.Location = new System.Drawing.Point(13, 19);
            this.rdoClear1.Name = "rdoClear1";
            this.rdoClear1.Size = new System.Drawing.Size(73, 20);
            this.rdoClear1.TabIndex = 0;
            this.rdoClear1.TabStop = true;
            this.rdoClear1.Text = "Not Clear";
            this.rdoClear1.UseVisualStyleBackColor = true;
            // 
            // btnSaveFile
            // 
            this.btnSaveFile.BackColor = System.Drawing.Color.Gold;
            this.btnSaveFile.Font = new System.Drawing.Font("Franklin Gothic Medium", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveFile.ForeColor = System.Drawing.Color.Black;
            this.btnSaveFile.Location = new System.Drawing.Point(21, 361);
            this.btnSaveFile.Name = "btnSaveFile";
            this.btnSaveFile.Size = new System.Drawing.Size(125, 46);
            this.btnSaveFile.TabIndex = 6;
            this.btnSaveFile.Text = "Save";
            this.btnSaveFile.UseVisualStyleBackColor = false;
            this.btnSaveFile.Click += new System.EventHandler(this.btnSaveFile_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Tomato;
            this.btnCancel.Font = new System.Drawing.Font("Franklin Gothic Medium", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Location = new System.Drawing.Point(851, 361);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(145, 46);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnCancelBack
            // 
            this.btnCancelBack.BackColor = System.Drawing.Color.Tomato;
            this.btnCancelBack.Font = new System.Drawing.Font("Franklin Gothic Medium", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelBack.ForeColor = System.Drawing.Color.Black;
            this.btnCancelBack.Location = new System.Drawing.Point(747, 370);
            this.btnCancelBack.Name = "btnCancelBack";
            this.btnCancelBack.Size = new System.Drawing.Size(92, 37);
            this.btnCancelBack.TabIndex = 7;
            this.btnCancelBack.TabStop = false;
            this.btnCancelBack.Text = "Back";
            this.btnCancelBack.UseVisualStyleBackColor = false;
            this.btnCancelBack.Visible = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label33);
            this.groupBox5.Controls.Add(this.chkLoopSettingEnable);
            this.groupBox5.Controls.Add(this.txtLoopSettingCount);
            this.groupBox5.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F);
            this.groupBox5.Location = new System.Drawing.Point(612, 92);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(379, 57);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Loop Execution Setting";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(329, 24);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(36, 16);
            this.label33.TabIndex = 17;
            this.label33.Text = "Times";
            // 
            // chkLoopSettingEnable
            // 
            this.chkLoopSettingEnable.AutoSize = true;
            this.chkLoopSettingEnable.ForeColor = System.Drawing.Color.Black;
            this.chkLoopSettingEnable.Location = new System.Drawing.Point(6, 24);
            this.chkLoopSettingEnable.Name = "chkLoopSettingEnable";
            this.chkLoopSettingEnable.Size = new System.Drawing.Size(242, 20);
            this.chkLoopSettingEnable.TabIndex = 0;
            this.chkLoopSettingEnable.Text = "Loop executions (1 to 2147483647) Times";
            this.chkLoopSettingEnable.UseVisualStyleBackColor = true;
            this.chkLoopSettingEnable.CheckedChanged += new System.EventHandler(this.chkLoopSettingEnable_CheckedChanged);
            // 
            // txtLoopSettingCount
            // 
            this.txtLoopSettingCount.Enabled = false;
            this.txtLoopSettingCount.ForeColor = System.Drawing.Color.Black;
            this.txtLoopSettingCount.Location = new System.Drawing.Point(264, 21);
            this.txtLoopSettingCount.Name = "txtLoopSettingCount";
            this.txtLoopSettingCount.Size = new System.Drawing.Size(57, 21);
            this.txtLoopSettingCount.TabIndex = 1;
            this.txtLoopSettingCount.Text = "1";
            this.txtLoopSettingCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.chkNGSettingEnable);
            this.groupBox4.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F);
            this.groupBox4.ForeColor = System.Drawing.Color.Black;
            this.groupBox4.Location = new System.Drawing.Point(612, 20);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(379, 57);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "testNG Ongoing test setting";
            // 
            // chkNGSettingEnable
            // 
            this.chkNGSettingEnable.AutoSize = true;
            this.chkNGSettingEnable.Location = new System.Drawing.Point(6, 23);
            this.chkNGSettingEnable.Name = "chkNGSettingEnable";
            this.chkNGSettingEnable.Size = new System.Drawing.Size(119, 20);
            this.chkNGSettingEnable.TabIndex = 0;
            this.chkNGSettingEnable.Text = "NG Test at the end";
            this.chkNGSettingEnable.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.cmbComPortIRNOP);
            this.groupBox8.Controls.Add(this.label2);
            this.groupBox8.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F);
            this.groupBox8.Location = new System.Drawing.Point(612, 153);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(379, 71);
            this.groupBox8.TabIndex = 9;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "ComPort setting";
            // 
            // cmbComPortIRNOP
            // 
            this.cmbComPortIRNOP.FormattingEnabled = true;
            this.cmbComPortIRNOP.Location = new System.Drawing.Point(213, 30);
            this.cmbComPortIRNOP.Name = "cmbComPortIRNOP";
            this.cmbComPortIRNOP.Size = new System.Drawing.Size(121, 24);
            this.cmbComPortIRNOP.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(17, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "IRNOP ComPort";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.panel2);
            this.groupBox11.Controls.Add(this.panel1);
            this.groupBox11.Controls.Add(this.cmbComPortSerial);
            this.groupBox11.Controls.Add(this.label26);
            this.groupBox11.Controls.Add(this.txtSerialBaudrate);
            this.groupBox11.Controls.Add(this.label24);
            this.groupBox11.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F);
            this.groupBox11.Location = new System.Drawing.Point(612, 230);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(379, 125);
            this.groupBox11.TabIndex = 16;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Serial setting";
            // 
            // rbSerialStartInspection_OFF
            // 
            this.rbSerialStartInspection_OFF.AutoSize = true;
            this.rbSerialStartInspection_OFF.Location = new System.Drawing.Point(269, 2);
            this.rbSerialStartInspection_OFF.Name = "rbSerialStartInspection_OFF";
            this.rbSerialStartInspection_OFF.Size = new System.Drawing.Size(46, 20);
            this.rbSerialStartInspection_OFF.TabIndex = 2;
            this.rbSerialStartInspection_OFF.Text = "OFF";
            this.rbSerialStartInspection_OFF.UseVisualStyleBackColor = true;
            // 
            // rbSerialOutputResult_OFF
            // 
            this.rbSerialOutputResult_OFF.AutoSize = true;
            this.rbSerialOutputResult_OFF.Location = new System.Drawing.Point(269, 2);
            this.rbSerialOutputResult_OFF.Name = "rbSerialOutputResult_OFF";
            this.rbSerialOutputResult_OFF.Size = new System.Drawing.Size(46, 20);
            this.rbSerialOutputResult_OFF.TabIndex = 2;
            this.rbSerialOutputResult_OFF.Text = "OFF";
            this.rbSerialOutputResult_OFF.UseVisualStyleBackColor = true;
            // 
            // rbSerialStartInspection_ON
            // 
            this.rbSerialStartInspection_ON.AutoSize = true;
            this.rbSerialStartInspection_ON.Checked = true;
            this.rbSerialStartInspection_ON.Location = new System.Drawing.Point(210, 2);
            this.rbSerialStartInspection_ON.Name = "rbSerialStartInspection_ON";
            this.rbSerialStartInspection_ON.Size = new System.Drawing.Size(42, 20);
            this.rbSerialStartInspection_ON.TabIndex = 2;
            this.rbSerialStartInspection_ON.TabStop = true;
            this.rbSerialStartInspection_ON.Text = "ON";
            this.rbSerialStartInspection_ON.UseVisualStyleBackColor = true;
            // 
            // rbSerialOutputResult_ON
            // 
            this.rbSerialOutputResult_ON.AutoSize = true;
            this.rbSerialOutputResult_ON.Checked = true;
            this.rbSerialOutputResult_ON.Location = new System.Drawing.Point(210, 2);
            this.rbSerialOutputResult_ON.Name = "rbSerialOutputResult_ON";
            this.rbSerialOutputResult_ON.Size = new System.Drawing.Size(42, 20);
            this.rbSerialOutputResult_ON.TabIndex = 2;
            this.rbSerialOutputResult_ON.TabStop = true;
            this.rbSerialOutputResult_ON.Text = "ON";
            this.rbSerialOutputResult_ON.UseVisualStyleBackColor = true;
            // 
            // cmbComPortSerial
            // 
            this.cmbComPortSerial.FormattingEnabled = true;
            this.cmbComPortSerial.Location = new System.Drawing.Point(214, 20);
            this.cmbComPortSerial.Name = "cmbComPortSerial";
            this.cmbComPortSerial.Size = new System.Drawing.Size(121, 24);
            this.cmbComPortSerial.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(3, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(87, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "Start Inspection";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.ForeColor = System.Drawing.Color.Black;
            this.label25.Location = new System.Drawing.Point(3, 4);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(77, 16);
            this.label25.TabIndex = 0;
            this.label25.Text = "Output Result";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.ForeColor = System.Drawing.Color.Black;
            this.label26.Location = new System.Drawing.Point(11, 94);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(56, 16);
            this.label26.TabIndex = 0;
            this.label26.Text = "Baud rate";
            // 
            // txtSerialBaudrate
            // 
            this.txtSerialBaudrate.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F);
            this.txtSerialBaudrate.Location = new System.Drawing.Point(214, 92);
            this.txtSerialBaudrate.Name = "txtSerialBaudrate";
            this.txtSerialBaudrate.Size = new System.Drawing.Size(121, 21);
            this.txtSerialBaudrate.TabIndex = 5;
            this.txtSerialBaudrate.Text = "19200";
            this.txtSerialBaudrate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Location = new System.Drawing.Point(11, 23);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(83, 16);
            this.label24.TabIndex = 0;
            this.label24.Text = "Serial ComPort";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label25);
            this.panel1.Controls.Add(this.rbSerialOutputResult_ON);
            this.panel1.Controls.Add(this.rbSerialOutputResult_OFF);
            this.panel1.Location = new System.Drawing.Point(6, 46);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(359, 23);
            this.panel1.TabIndex = 6;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.rbSerialStartInspection_ON);
            this.panel2.Controls.Add(this.rbSerialStartInspection_OFF);
            this.panel2.Location = new System.Drawing.Point(6, 69);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(359, 23);
            this.panel2.TabIndex = 6;
            // 
            // FormSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 419);
            this.Controls.Add(this.groupBox11);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.btnCancelBack);
            this.Controls.Add(this.btnSaveFile);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormSetting";
            this.Text = "Setting                    CRC : ";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Created in the constructor and, after a successful Save, assigned to Program.clsMngApp,
        /// so from then on the form and the program hold the same instance.
        /// </summary>
        private ManageApplication clsMngClone;

        public FormSetting()
        {
            InitializeComponent();
            // Edits go into this separate ManageApplication and replace Program.clsMngApp only
            // after a successful save, so Cancel or closing the window leaves the running settings
            // untouched.
            clsMngClone = new ManageApplication(false, Program.clsSysLogger);
            // The designer caption is given to the clone only when it has no title yet; either
            // way, the window caption is then taken from the clone.
            if (!clsMngClone.application.isSetFormTitle())
            {
                clsMngClone.application.setFormTitle(Text);
            }
            Text = clsMngClone.application.getFormTitle();
            // Clear is enabled only while the "clear on start button" option is selected. The
            // switch and rdoClear4_CheckedChanged keep this in step.
            btnClear.Enabled = false;

            switch (Program.clsMngApp.application.ClearSetting)
            {
                case SettingApplicationCR_CAM_IF.CLEAR_SETTING.NOT_CLEAR:
                    rdoClear1.Checked = true;
                    break;

                case SettingApplicationCR_CAM_IF.CLEAR_SETTING.CLEAR_WHEN_CHANGE_SEQ_FILE:
                    rdoClear2.Checked = true;
                    break;

                case SettingApplicationCR_CAM_IF.CLEAR_SETTING.CLEAR_WHEN_STARTING_SOFTWARE:
                    rdoClear3.Checked = true;
                    break;

                // Checking rdoClear4 also raises rdoClear4_CheckedChanged, already wired by
                // InitializeComponent, which sets the same enabled state.
                case SettingApplicationCR_CAM_IF.CLEAR_SETTING.CLEAR_WHEN_START_BUTTON_PUSH:
                    rdoClear4.Checked = true;
                    btnClear.Enabled = true;
                    break;

                // An unknown stored clear mode is shown, and later saved, as NOT_CLEAR.
                default:
                    rdoClear1.Checked = true;
                    break;
            }
            // The counters are shown from the live settings, not the clone, and the save path
            // reads them back from these labels.
            lblClearSettingCount1.Text = Program.clsMngApp.application.ExecuteTestCount.TOTAL.ToString();
            lblClearSettingCount2.Text = Program.clsMngApp.application.ExecuteTestCount.OK.ToString();

            lblClearSettingCountHO.Text = Program.clsMngApp.application.ExecuteTestCount.HAND_OK.ToString();

            lblClearSettingCount3.Text = Program.clsMngApp.application.ExecuteTestCount.NG.ToString();
            lblClearSettingCount4.Text = Program.clsMngApp.application.ExecuteTestCount.STOP.ToString();
            lblClearSettingCount5.Text = Program.clsMngApp.application.ExecuteTestCount.ERROR.ToString();

            lblClearSettingCount6.Text = Program.clsMngApp.application.ExecuteTestCount.CHECKOK.ToString();
            lblClearSettingCount7.Text = Program.clsMngApp.application.ExecuteTestCount.CHECKNG.ToString();

            chkNGSettingEnable.Checked = Program.clsMngApp.application.NGSetting.get();

            // Checking the box raises chkLoopSettingEnable_CheckedChanged, which enables the count
            // box. When the stored flag is false, no event fires and the box stays disabled as the
            // designer left it.
            chkLoopSettingEnable.Checked = Program.clsMngApp.application.LoopSettingEnable.get();
            txtLoopSettingCount.Text = Program.clsMngApp.application.LoopSettingCount.get().ToString();

            // The line number is carried over so the clone matches the live settings on this
            // field.
            clsMngClone.LineNumber = Program.clsMngApp.LineNumber;

            // The list contains only the ports present now; the stored port name is passed in as
            // the current value.
            ZenneLin.MioUtility.settingValueInComboBox(cmbComPortIRNOP, System.IO.Ports.SerialPort.GetPortNames(), Program.clsMngApp.application.ComPortIRNOP.get());

            ZenneLin.MioUtility.settingValueInComboBox(cmbComPortSerial, System.IO.Ports.SerialPort.GetPortNames(), Program.clsMngApp.application.ComPortSerial.get());

            // The stored value 0 means ON and 1 means OFF. Any other value leaves the designer
            // default, ON, selected, and that is what gets saved next time.
            if ((Program.clsMngApp.application.SerialOutputResult.get() == Define.SERIALEXECUTE_ON)
            && (Program.clsMngApp.application.SerialOutputResult.get() != null))
            {
                this.rbSerialOutputResult_ON.Checked = true;
            }
            else if ((Program.clsMngApp.application.SerialOutputResult.get() == Define.SERIALEXECUTE_OFF)
            && (Program.clsMngApp.application.SerialOutputResult.get() != null))
            {
                this.rbSerialOutputResult_OFF.Checked = true;
            }

            // Same encoding as the result output flag: 0 is ON, 1 is OFF, and anything else falls
            // back to ON.
            if ((Program.clsMngApp.application.SerialStartInspection.get() == Define.SERIALEXECUTE_ON)
            && (Program.clsMngApp.application.SerialStartInspection.get() != null))
            {
                this.rbSerialStartInspection_ON.Checked = true;
            }
            else if ((Program.clsMngApp.application.SerialStartInspection.get() == Define.SERIALEXECUTE_OFF)
            && (Program.clsMngApp.application.SerialStartInspection.get() != null))
            {
                this.rbSerialStartInspection_OFF.Checked = true;
            }

            // The baud rate is read from the clone rather than from Program.clsMngApp, unlike the
            // other fields.
            txtSerialBaudrate.Text = clsMngClone.application.SerialBaudrate.get(19200).ToString();

            btnCancelBack.Visible = false;
        }
        #region Event Inspection

        /// <summary>
        /// Closes without touching Program.clsMngApp or the file; a counter reset done with Clear
        /// is lost together with the clone.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // CANCELボタン動作
            Close();
        }

        #endregion

        /// <summary>
        /// Zeroes the counters in the clone and on screen. Nothing is persisted until Save, and
        /// Cancel drops the reset.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            clsMngClone.application.ExecuteTestCount.TOTAL = 0;
            clsMngClone.application.ExecuteTestCount.OK = 0;
            clsMngClone.application.ExecuteTestCount.HAND_OK = 0;
            clsMngClone.application.ExecuteTestCount.NG = 0;
            clsMngClone.application.ExecuteTestCount.STOP = 0;
            clsMngClone.application.ExecuteTestCount.ERROR = 0;
            clsMngClone.application.ExecuteTestCount.CHECKOK = 0;
            clsMngClone.application.ExecuteTestCount.CHECKNG = 0;

            // The labels must be zeroed as well, because Save reads the counters back from the
            // label text. If only the clone were reset, a TOTAL shown as 120 would be parsed and
            // stored as 120 again.
            this.lblClearSettingCount1.Text = "0";
            this.lblClearSettingCount2.Text = "0";

            this.lblClearSettingCountHO.Text = "0";

            this.lblClearSettingCount3.Text = "0";
            this.lblClearSettingCount4.Text = "0";
            this.lblClearSettingCount5.Text = "0";

            this.lblClearSettingCount6.Text = "0";
            this.lblClearSettingCount7.Text = "0";
        }

        /// <summary>
        /// CheckedChanged fires both when this button is selected and when it loses selection to
        /// another mode, so Clear is enabled exactly while this mode is chosen. Disabling it does
        /// not undo a reset already made; the zeroed labels are still saved.
        /// </summary>
        private void rdoClear4_CheckedChanged(object sender, EventArgs e)
        {
            btnClear.Enabled = rdoClear4.Checked;
        }

        /// <summary>
        /// Only the enabled state changes. The text is kept and is still stored on Save even while
        /// looping is off.
        /// </summary>
        private void chkLoopSettingEnable_CheckedChanged(object sender, EventArgs e)
        {
            txtLoopSettingCount.Enabled = chkLoopSettingEnable.Checked;
        }

        /// <summary>
        /// Copies every control into the clone, computes the CRC, writes the file and only then
        /// swaps the clone in as the live settings. If loop validation fails, it returns before the
        /// write and the swap, so the file and Program.clsMngApp stay unchanged.
        /// </summary>
        private void btnSaveFile_Click(object sender, EventArgs e)
        {
            #region 変更なし
            // クリア設定
            if (this.rdoClear1.Checked)
            {
                // The constructor always checks one of the four buttons, and they exclude each
                // other, so exactly one branch here runs.
                clsMngClone.application.ClearSetting = SettingApplicationCR_CAM_IF.CLEAR_SETTING.NOT_CLEAR;
            }
            else if (this.rdoClear2.Checked)
            {
                clsMngClone.application.ClearSetting = SettingApplicationCR_CAM_IF.CLEAR_SETTING.CLEAR_WHEN_CHANGE_SEQ_FILE;
            }
            else if (this.rdoClear3.Checked)
            {
                clsMngClone.application.ClearSetting = SettingApplicationCR_CAM_IF.CLEAR_SETTING.CLEAR_WHEN_STARTING_SOFTWARE;
            }
            else if (this.rdoClear4.Checked)
            {
                clsMngClone.application.ClearSetting = SettingApplicationCR_CAM_IF.CLEAR_SETTING.CLEAR_WHEN_START_BUTTON_PUSH;
            }
            // クリアした場合
            clsMngClone.application.ExecuteTestCount.TOTAL = int.Parse(this.lblClearSettingCount1.Text);
            // Counters are taken from the label text: the values copied from the live settings
            // when the form opened, or zeros after Clear. Whatever the labels show when Save is
            // pressed is what gets written.
            clsMngClone.application.ExecuteTestCount.OK = int.Parse(this.lblClearSettingCount2.Text);

            clsMngClone.application.ExecuteTestCount.HAND_OK = int.Parse(this.lblClearSettingCountHO.Text);

            clsMngClone.application.ExecuteTestCount.NG = int.Parse(this.lblClearSettingCount3.Text);
            clsMngClone.application.ExecuteTestCount.STOP = int.Parse(this.lblClearSettingCount4.Text);
            clsMngClone.application.ExecuteTestCount.ERROR = int.Parse(this.lblClearSettingCount5.Text);

            clsMngClone.application.ExecuteTestCount.CHECKOK = int.Parse(this.lblClearSettingCount6.Text);
            clsMngClone.application.ExecuteTestCount.CHECKNG = int.Parse(this.lblClearSettingCount7.Text);



            // テスト結果確認
            clsMngClone.application.NGSetting.set(chkNGSettingEnable.Checked);

            // ループ設定
            clsMngClone.application.LoopSettingEnable.set(chkLoopSettingEnable.Checked);
            // The loop count is stored before it is checked. A rejected count therefore never
            // reaches the file, because the method returns before the write.
            clsMngClone.application.LoopSettingCount.set(txtLoopSettingCount.Text);

            if (chkLoopSettingEnable.Checked)
            {
                // Only a count the Start button can run (a whole number from 1) is accepted, and
                // only while looping is enabled. With looping off, any text is accepted.
                int loopCount;
                // Worked cases: "5" passes, and "0" parses but is below 1. "abc", an empty box and
                // "2147483648", which overflows int, all fail TryParse. Every rejection shows the
                // same message.
                if (!int.TryParse(txtLoopSettingCount.Text, out loopCount) || loopCount < 1)
                {
                    MessageBox.Show("Loop Count is Empty");
                    txtLoopSettingCount.Focus();
                    // Returning leaves the form open and the clone partly updated. Nothing is
                    // written, and the next Save sets every field again before writing.
                    return;
                }
            }

            // The combo box text is stored, not a selected list item, so a typed name or an empty
            // string is saved unchanged.
            clsMngClone.application.ComPortIRNOP.set(cmbComPortIRNOP.Text);

            clsMngClone.application.ComPortSerial.set(cmbComPortSerial.Text);

            // Writes the inverted encoding back: ON becomes 0 and OFF becomes 1.
            if (this.rbSerialOutputResult_ON.Checked)
            {
                clsMngClone.application.SerialOutputResult.set(Define.SERIALEXECUTE_ON);
            }
            else if (this.rbSerialOutputResult_OFF.Checked)
            {
                clsMngClone.application.SerialOutputResult.set(Define.SERIALEXECUTE_OFF);
            }

            if (this.rbSerialStartInspection_ON.Checked)
            {
                clsMngClone.application.SerialStartInspection.set(Define.SERIALEXECUTE_ON);
            }
            else if (this.rbSerialStartInspection_OFF.Checked)
            {
                clsMngClone.application.SerialStartInspection.set(Define.SERIALEXECUTE_OFF);
            }

            // The baud rate text is stored without a check here. The file below is written to the
            // path held by the old live settings, which is read before Program.clsMngApp is
            // replaced by the clone.
            clsMngClone.application.SerialBaudrate.set(txtSerialBaudrate.Text);

            // CRC
            clsMngClone.application.CRC = clsMngClone.application.calcCrc();

            // ファイル更新
            clsMngClone.write(Program.clsMngApp.settingApplicationFilePath, clsMngClone.application);

            // クローン→オリジナル
            Program.clsMngApp = clsMngClone;

            // ボタン表示修正
            this.btnCancel.Text = btnCancelBack.Text;
            // The clone's title is applied before closing, so it reflects the saved state.
            Text = clsMngClone.application.getFormTitle();
            // After the swap, any change made through clsMngClone would change the live settings
            // directly. The form closes here, so no further edits go through it.
            Close();
            #endregion
        }
    }
}
