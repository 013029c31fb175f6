namespace CR_CAM_IF
{
    public partial class FormMain : ZenneLin.MioForm
    {
        #region メソッド
        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent ()
        {
            panelMesure = new System.Windows.Forms.Panel();
            btnAbout = new System.Windows.Forms.Button();
            lblSerialNo = new System.Windows.Forms.Label();
            label27 = new System.Windows.Forms.Label();
            btnSetting = new System.Windows.Forms.Button();
            btnFile = new System.Windows.Forms.Button();
            lblCRCSequence = new System.Windows.Forms.Label();
            groupBox1 = new System.Windows.Forms.GroupBox();
            lblCRCParameter = new System.Windows.Forms.Label();
            lblCRCGroup = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            label19 = new System.Windows.Forms.Label();
            lblGroupFile = new System.Windows.Forms.Label();
            lblSequenceFile = new System.Windows.Forms.Label();
            lblParameterFile = new System.Windows.Forms.Label();
            lblTestMode = new System.Windows.Forms.Label();
            lblTestModeCaption = new System.Windows.Forms.Label();
            btnDebug = new System.Windows.Forms.Button();
            btnTestStop = new System.Windows.Forms.Button();
            btnStartTest = new System.Windows.Forms.Button();
            lblProcessTime = new System.Windows.Forms.Label();
            label38 = new System.Windows.Forms.Label();
            pnlMessage = new System.Windows.Forms.Panel();
            rtbLogDetails = new System.Windows.Forms.RichTextBox();
            label37 = new System.Windows.Forms.Label();
            pnlTestButton = new System.Windows.Forms.Panel();
            panel6 = new System.Windows.Forms.Panel();
            panel7 = new System.Windows.Forms.Panel();
            label17 = new System.Windows.Forms.Label();
            textBox3 = new System.Windows.Forms.TextBox();
            label20 = new System.Windows.Forms.Label();
            lblName_18 = new System.Windows.Forms.Label();
            label21 = new System.Windows.Forms.Label();
            label22 = new System.Windows.Forms.Label();
            label23 = new System.Windows.Forms.Label();
            lblNo_7 = new System.Windows.Forms.Label();
            label24 = new System.Windows.Forms.Label();
            label25 = new System.Windows.Forms.Label();
            lblNo_8 = new System.Windows.Forms.Label();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            lblNo_6 = new System.Windows.Forms.Label();
            label26 = new System.Windows.Forms.Label();
            label28 = new System.Windows.Forms.Label();
            label29 = new System.Windows.Forms.Label();
            label30 = new System.Windows.Forms.Label();
            label31 = new System.Windows.Forms.Label();
            label32 = new System.Windows.Forms.Label();
            label33 = new System.Windows.Forms.Label();
            label34 = new System.Windows.Forms.Label();
            label35 = new System.Windows.Forms.Label();
            label36 = new System.Windows.Forms.Label();
            label41 = new System.Windows.Forms.Label();
            label42 = new System.Windows.Forms.Label();
            label43 = new System.Windows.Forms.Label();
            lblPCName = new System.Windows.Forms.Label();
            label93 = new System.Windows.Forms.Label();
            lblResult = new System.Windows.Forms.Label();
            lblLineNumber = new System.Windows.Forms.Label();
            label69 = new System.Windows.Forms.Label();
            pnlBarcode = new System.Windows.Forms.Panel();
            lblPromptBarcode = new System.Windows.Forms.Label();
            label46 = new System.Windows.Forms.Label();
            txtBarcode = new System.Windows.Forms.TextBox();
            pbChart_IN = new System.Windows.Forms.PictureBox();
            pbChart_OL = new System.Windows.Forms.PictureBox();
            pbChart_OR = new System.Windows.Forms.PictureBox();
            pbWhite_IN = new System.Windows.Forms.PictureBox();
            pbWhite_OL = new System.Windows.Forms.PictureBox();
            pbWhite_OR = new System.Windows.Forms.PictureBox();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            panel2 = new System.Windows.Forms.Panel();
            panel11 = new System.Windows.Forms.Panel();
            panel3 = new System.Windows.Forms.Panel();
            panel12 = new System.Windows.Forms.Panel();
            panel4 = new System.Windows.Forms.Panel();
            tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            panel5 = new System.Windows.Forms.Panel();
            panel8 = new System.Windows.Forms.Panel();
            panel9 = new System.Windows.Forms.Panel();
            panel1 = new System.Windows.Forms.Panel();
            lblTestCountCHECKNG = new System.Windows.Forms.Label();
            lblTestCountCHECKOK = new System.Windows.Forms.Label();
            lblTestCountERROR = new System.Windows.Forms.Label();
            lblTestCountSTOP = new System.Windows.Forms.Label();
            label48 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            lblTestCountNG = new System.Windows.Forms.Label();
            lblTestCountHO = new System.Windows.Forms.Label();
            lblTestCountOK = new System.Windows.Forms.Label();
            lblTestCountTotal = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label52 = new System.Windows.Forms.Label();
            label94 = new System.Windows.Forms.Label();
            tlpResultStatus = new System.Windows.Forms.TableLayoutPanel();
            label57 = new System.Windows.Forms.Label();
            label59 = new System.Windows.Forms.Label();
            label62 = new System.Windows.Forms.Label();
            label63 = new System.Windows.Forms.Label();
            label64 = new System.Windows.Forms.Label();
            lblTitle_Result_CheckDUTConnection = new System.Windows.Forms.Label();
            lblResult_Result_CheckDUTConnection = new System.Windows.Forms.Label();
            lblResult_Result_ScanSerialNumber = new System.Windows.Forms.Label();
            lblTitle_Result_ScanSerialNumber = new System.Windows.Forms.Label();
            label71 = new System.Windows.Forms.Label();
            lblCameraHeader_IN = new System.Windows.Forms.Label();
            lblCameraHeader_OL = new System.Windows.Forms.Label();
            lblCameraHeader_OR = new System.Windows.Forms.Label();
            lblTitle_Camera_DeleteTestImage = new System.Windows.Forms.Label();
            label74 = new System.Windows.Forms.Label();
            lblResult_Camera_IN_DeleteTestImage = new System.Windows.Forms.Label();
            lblResult_Camera_OL_DeleteTestImage = new System.Windows.Forms.Label();
            lblResult_Camera_OR_DeleteTestImage = new System.Windows.Forms.Label();
            panel13 = new System.Windows.Forms.Panel();
            label61 = new System.Windows.Forms.Label();
            label60 = new System.Windows.Forms.Label();
            lblResult_Camera_OR_GetTestImageWHITE = new System.Windows.Forms.Label();
            lblResult_Camera_OL_GetTestImageWHITE = new System.Windows.Forms.Label();
            lblResult_Camera_IN_GetTestImageWHITE = new System.Windows.Forms.Label();
            lblTitle_Camera_GetTestImageWHITE = new System.Windows.Forms.Label();
            lblTitle_Camera_CheckColor = new System.Windows.Forms.Label();
            lblTitle_Camera_CheckResolution = new System.Windows.Forms.Label();
            lblTitle_Camera_CheckOpticalAxisGaps = new System.Windows.Forms.Label();
            lblResult_Camera_IN_CheckColor = new System.Windows.Forms.Label();
            lblResult_Camera_OL_CheckColor = new System.Windows.Forms.Label();
            lblResult_Camera_OR_CheckColor = new System.Windows.Forms.Label();
            lblResult_Camera_OR_CheckResolution = new System.Windows.Forms.Label();
            lblResult_InterFace_CheckHeadphoneR = new System.Windows.Forms.Label();
            lblTitle_InterFace_CheckHeadphoneR = new System.Windows.Forms.Label();
            lblResult_Camera_OL_CheckResolution = new System.Windows.Forms.Label();
            lblResult_Camera_IN_CheckResolution = new System.Windows.Forms.Label();
            lblResult_Camera_IN_CheckOpticalAxisGaps = new System.Windows.Forms.Label();
            lblResult_Camera_OL_CheckOpticalAxisGaps = new System.Windows.Forms.Label();
            lblResult_Camera_OR_CheckOpticalAxisGaps = new System.Windows.Forms.Label();
            lblResult_Camera_IN_GetTestImageCHART = new System.Windows.Forms.Label();
            lblResult_Camera_OL_GetTestImageCHART = new System.Windows.Forms.Label();
            lblResult_Camera_OR_GetTestImageCHART = new System.Windows.Forms.Label();
            lblTitle_Camera_GetTestImageCHART = new System.Windows.Forms.Label();
            lblTitle_Camera_CheckStain = new System.Windows.Forms.Label();
            lblResult_Camera_IN_CheckStain = new System.Windows.Forms.Label();
            lblResult_Camera_OL_CheckStain = new System.Windows.Forms.Label();
            lblResult_Camera_OR_CheckStain = new System.Windows.Forms.Label();
            label39 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            lblTitle_Camera_CalibrateParallax = new System.Windows.Forms.Label();
            lblResult_Camera_CalibrateParallax = new System.Windows.Forms.Label();
            panel10 = new System.Windows.Forms.Panel();
            label9 = new System.Windows.Forms.Label();
            lblTitle_Result_CheckIRNOPConnection = new System.Windows.Forms.Label();
            lblResult_Result_CheckIRNOPConnection = new System.Windows.Forms.Label();
            lblTitle_Result_WriteInspectionLogOKNG = new System.Windows.Forms.Label();
            lblResult_Result_WriteInspectionLogOKNG = new System.Windows.Forms.Label();
            lblTitle_Result_VisualInspect = new System.Windows.Forms.Label();
            lblResult_Result_VisualInspect = new System.Windows.Forms.Label();
            lblTitle_Result_WriteInspectionLogStart = new System.Windows.Forms.Label();
            lblResult_Result_WriteInspectionLogStart = new System.Windows.Forms.Label();
            lblTitle_Result_WriteSerialNumber = new System.Windows.Forms.Label();
            lblResult_Result_WriteSerialNumber = new System.Windows.Forms.Label();
            lblTitle_Result_GetModuleInfo = new System.Windows.Forms.Label();
            lblResult_Result_GetModuleInfo = new System.Windows.Forms.Label();
            lblTitle_InterFace_CheckBattery = new System.Windows.Forms.Label();
            lblResult_InterFace_CheckBattery = new System.Windows.Forms.Label();
            lblResult_InterFace_WaitHandling = new System.Windows.Forms.Label();
            lblTitle_InterFace_WaitHandling = new System.Windows.Forms.Label();
            lblTitle_InterFace_CheckIR = new System.Windows.Forms.Label();
            lblResult_InterFace_CheckIR = new System.Windows.Forms.Label();
            lblTitle_InterFace_CheckMic = new System.Windows.Forms.Label();
            lblResult_InterFace_CheckMic = new System.Windows.Forms.Label();
            lblTitle_InterFace_CheckHeadphoneL = new System.Windows.Forms.Label();
            lblResult_InterFace_CheckHeadphoneL = new System.Windows.Forms.Label();
            lblTitle_InterFace_CheckFANG = new System.Windows.Forms.Label();
            lblResult_InterFace_CheckFANG = new System.Windows.Forms.Label();
            lblNumber_WHITE_OR = new System.Windows.Forms.Label();
            lblNumber_WHITE_OL = new System.Windows.Forms.Label();
            lblNumber_WHITE_IN = new System.Windows.Forms.Label();
            lblNumber_CHART_OR = new System.Windows.Forms.Label();
            lblNumber_CHART_OL = new System.Windows.Forms.Label();
            lblNumber_CHART_IN = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            lblNGCode = new System.Windows.Forms.Label();
            cmbError = new System.Windows.Forms.ComboBox();
            lblTitle_InterFace_RegistryInspectionItems = new System.Windows.Forms.Label();
            lblResult_InterFace_RegistryInspectionItems = new System.Windows.Forms.Label();
            groupBox1.SuspendLayout();
            pnlMessage.SuspendLayout();
            pnlTestButton.SuspendLayout();
            panel6.SuspendLayout();
            panel7.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            pnlBarcode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbChart_IN).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbChart_OL).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbChart_OR).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbWhite_IN).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbWhite_OL).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbWhite_OR).BeginInit();
            tableLayoutPanel2.SuspendLayout();
            panel2.SuspendLayout();
            panel3.SuspendLayout();
            panel4.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            panel5.SuspendLayout();
            panel8.SuspendLayout();
            panel9.SuspendLayout();
            panel1.SuspendLayout();
            tlpResultStatus.SuspendLayout();
            SuspendLayout();
            // 
            // panelMesure
            // 
            panelMesure.BackColor = System.Drawing.Color.Red;
            panelMesure.Dock = System.Windows.Forms.DockStyle.Top;
            panelMesure.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            panelMesure.Location = new System.Drawing.Point(0, 0);
            panelMesure.Name = "panelMesure";
            panelMesure.Size = new System.Drawing.Size(1912, 10);
            panelMesure.TabIndex = 124;
            panelMesure.Visible = false;
            // 
            // btnAbout
            // 
            btnAbout.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnAbout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            btnAbout.Location = new System.Drawing.Point(282, 12);
            btnAbout.Name = "btnAbout";
            btnAbout.Size = new System.Drawing.Size(94, 34);
            btnAbout.TabIndex = 4;
            btnAbout.Text = "Version";
            btnAbout.UseVisualStyleBackColor = true;
            btnAbout.Click += btnAbout_Click;
            // 
            // lblSerialNo
            // 
            lblSerialNo.AutoEllipsis = true;
            lblSerialNo.BackColor = System.Drawing.Color.White;
            lblSerialNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblSerialNo.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblSerialNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblSerialNo.Location = new System.Drawing.Point(1718, 68);
            lblSerialNo.Name = "lblSerialNo";
            lblSerialNo.Size = new System.Drawing.Size(177, 20);
            lblSerialNo.TabIndex = 94;
            lblSerialNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label27
            // 
            label27.AutoEllipsis = true;
            label27.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label27.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label27.Location = new System.Drawing.Point(1636, 68);
            label27.Name = "label27";
            label27.Size = new System.Drawing.Size(82, 23);
            label27.TabIndex = 92;
            label27.Text = "Serial Number";
            label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSetting
            // 
            btnSetting.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnSetting.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            btnSetting.Location = new System.Drawing.Point(94, 12);
            btnSetting.Name = "btnSetting";
            btnSetting.Size = new System.Drawing.Size(94, 34);
            btnSetting.TabIndex = 2;
            btnSetting.Text = "Setting";
            btnSetting.UseVisualStyleBackColor = true;
            btnSetting.Click += btnSetting_Click;
            // 
            // btnFile
            // 
            btnFile.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnFile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            btnFile.Location = new System.Drawing.Point(0, 12);
            btnFile.Name = "btnFile";
            btnFile.Size = new System.Drawing.Size(94, 34);
            btnFile.TabIndex = 1;
            btnFile.Text = "File";
            btnFile.UseVisualStyleBackColor = true;
            btnFile.Click += btnFile_Click;
            // 
            // lblCRCSequence
            // 
            lblCRCSequence.AutoEllipsis = true;
            lblCRCSequence.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            lblCRCSequence.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblCRCSequence.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblCRCSequence.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblCRCSequence.Location = new System.Drawing.Point(266, 30);
            lblCRCSequence.Name = "lblCRCSequence";
            lblCRCSequence.Size = new System.Drawing.Size(48, 20);
            lblCRCSequence.TabIndex = 83;
            lblCRCSequence.Text = "0123";
            lblCRCSequence.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            groupBox1.BackColor = System.Drawing.Color.Transparent;
            groupBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            groupBox1.Controls.Add(lblCRCParameter);
            groupBox1.Controls.Add(lblCRCSequence);
            groupBox1.Controls.Add(lblCRCGroup);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(label18);
            groupBox1.Controls.Add(label19);
            groupBox1.Controls.Add(lblGroupFile);
            groupBox1.Controls.Add(lblSequenceFile);
            groupBox1.Controls.Add(lblParameterFile);
            groupBox1.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            groupBox1.Location = new System.Drawing.Point(438, 0);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(481, 56);
            groupBox1.TabIndex = 128;
            groupBox1.TabStop = false;
            groupBox1.Text = "Setting File";
            // 
            // lblCRCParameter
            // 
            lblCRCParameter.AutoEllipsis = true;
            lblCRCParameter.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            lblCRCParameter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblCRCParameter.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblCRCParameter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblCRCParameter.Location = new System.Drawing.Point(425, 30);
            lblCRCParameter.Name = "lblCRCParameter";
            lblCRCParameter.Size = new System.Drawing.Size(46, 20);
            lblCRCParameter.TabIndex = 84;
            lblCRCParameter.Text = "0123";
            lblCRCParameter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCRCGroup
            // 
            lblCRCGroup.AutoEllipsis = true;
            lblCRCGroup.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            lblCRCGroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblCRCGroup.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblCRCGroup.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblCRCGroup.Location = new System.Drawing.Point(111, 30);
            lblCRCGroup.Name = "lblCRCGroup";
            lblCRCGroup.Size = new System.Drawing.Size(46, 20);
            lblCRCGroup.TabIndex = 81;
            lblCRCGroup.Text = "0123";
            lblCRCGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            label2.AutoEllipsis = true;
            label2.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label2.Location = new System.Drawing.Point(8, 14);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(83, 16);
            label2.TabIndex = 77;
            label2.Text = "Group";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            label18.AutoEllipsis = true;
            label18.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label18.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label18.Location = new System.Drawing.Point(322, 12);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(83, 18);
            label18.TabIndex = 24;
            label18.Text = "Parameter";
            label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label19
            // 
            label19.AutoEllipsis = true;
            label19.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label19.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label19.Location = new System.Drawing.Point(163, 12);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(83, 18);
            label19.TabIndex = 23;
            label19.Text = "Sequence";
            label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblGroupFile
            // 
            lblGroupFile.AutoEllipsis = true;
            lblGroupFile.BackColor = System.Drawing.Color.White;
            lblGroupFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblGroupFile.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblGroupFile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblGroupFile.Location = new System.Drawing.Point(12, 30);
            lblGroupFile.Name = "lblGroupFile";
            lblGroupFile.Size = new System.Drawing.Size(100, 20);
            lblGroupFile.TabIndex = 73;
            lblGroupFile.Text = "lblGroupFile";
            lblGroupFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSequenceFile
            // 
            lblSequenceFile.AutoEllipsis = true;
            lblSequenceFile.BackColor = System.Drawing.Color.White;
            lblSequenceFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblSequenceFile.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblSequenceFile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblSequenceFile.Location = new System.Drawing.Point(167, 30);
            lblSequenceFile.Name = "lblSequenceFile";
            lblSequenceFile.Size = new System.Drawing.Size(100, 20);
            lblSequenceFile.TabIndex = 27;
            lblSequenceFile.Text = "lblSequenceFile";
            lblSequenceFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblParameterFile
            // 
            lblParameterFile.AutoEllipsis = true;
            lblParameterFile.BackColor = System.Drawing.Color.White;
            lblParameterFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblParameterFile.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblParameterFile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblParameterFile.Location = new System.Drawing.Point(326, 30);
            lblParameterFile.Name = "lblParameterFile";
            lblParameterFile.Size = new System.Drawing.Size(100, 20);
            lblParameterFile.TabIndex = 28;
            lblParameterFile.Text = "lblParameterFile";
            lblParameterFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTestMode
            // 
            lblTestMode.AutoEllipsis = true;
            lblTestMode.BackColor = System.Drawing.Color.White;
            lblTestMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblTestMode.Font = new System.Drawing.Font("Franklin Gothic Medium", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblTestMode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblTestMode.Location = new System.Drawing.Point(981, 10);
            lblTestMode.Name = "lblTestMode";
            lblTestMode.Size = new System.Drawing.Size(133, 46);
            lblTestMode.TabIndex = 85;
            lblTestMode.Text = "QC";
            lblTestMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTestModeCaption
            // 
            lblTestModeCaption.AutoEllipsis = true;
            lblTestModeCaption.BackColor = System.Drawing.Color.Aquamarine;
            lblTestModeCaption.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblTestModeCaption.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblTestModeCaption.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblTestModeCaption.Location = new System.Drawing.Point(929, 10);
            lblTestModeCaption.Name = "lblTestModeCaption";
            lblTestModeCaption.Size = new System.Drawing.Size(53, 46);
            lblTestModeCaption.TabIndex = 84;
            lblTestModeCaption.Text = "Test Mode";
            lblTestModeCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnDebug
            // 
            btnDebug.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnDebug.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            btnDebug.Location = new System.Drawing.Point(188, 12);
            btnDebug.Name = "btnDebug";
            btnDebug.Size = new System.Drawing.Size(94, 34);
            btnDebug.TabIndex = 3;
            btnDebug.Text = "Debug";
            btnDebug.UseVisualStyleBackColor = true;
            btnDebug.Click += btnDebug_Click;
            // 
            // btnTestStop
            // 
            btnTestStop.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            btnTestStop.Enabled = false;
            btnTestStop.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnTestStop.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            btnTestStop.Location = new System.Drawing.Point(186, 3);
            btnTestStop.Name = "btnTestStop";
            btnTestStop.Size = new System.Drawing.Size(102, 34);
            btnTestStop.TabIndex = 1;
            btnTestStop.Text = "Canceling Test";
            btnTestStop.UseVisualStyleBackColor = false;
            btnTestStop.Click += btnTestStop_Click;
            // 
            // btnStartTest
            // 
            btnStartTest.Font = new System.Drawing.Font("Franklin Gothic Medium", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnStartTest.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            btnStartTest.Location = new System.Drawing.Point(1675, 921);
            btnStartTest.Name = "btnStartTest";
            btnStartTest.Size = new System.Drawing.Size(225, 108);
            btnStartTest.TabIndex = 0;
            btnStartTest.Text = "Start Test";
            btnStartTest.UseVisualStyleBackColor = true;
            btnStartTest.Click += btnStartTest_Click;
            // 
            // lblProcessTime
            // 
            lblProcessTime.AutoEllipsis = true;
            lblProcessTime.BackColor = System.Drawing.SystemColors.Control;
            lblProcessTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblProcessTime.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblProcessTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblProcessTime.Location = new System.Drawing.Point(69, 10);
            lblProcessTime.Name = "lblProcessTime";
            lblProcessTime.Size = new System.Drawing.Size(102, 23);
            lblProcessTime.TabIndex = 111;
            lblProcessTime.Text = "00:00:00.000";
            lblProcessTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label38
            // 
            label38.AutoEllipsis = true;
            label38.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label38.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label38.Location = new System.Drawing.Point(6, 11);
            label38.Name = "label38";
            label38.Size = new System.Drawing.Size(57, 23);
            label38.TabIndex = 110;
            label38.Text = "Test Time";
            label38.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlMessage
            // 
            pnlMessage.BackColor = System.Drawing.SystemColors.Control;
            pnlMessage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            pnlMessage.Controls.Add(rtbLogDetails);
            pnlMessage.Controls.Add(label37);
            pnlMessage.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            pnlMessage.Location = new System.Drawing.Point(234, 906);
            pnlMessage.Name = "pnlMessage";
            pnlMessage.Size = new System.Drawing.Size(724, 123);
            pnlMessage.TabIndex = 131;
            // 
            // rtbLogDetails
            // 
            rtbLogDetails.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            rtbLogDetails.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            rtbLogDetails.Location = new System.Drawing.Point(50, 3);
            rtbLogDetails.Name = "rtbLogDetails";
            rtbLogDetails.ReadOnly = true;
            rtbLogDetails.Size = new System.Drawing.Size(659, 116);
            rtbLogDetails.TabIndex = 110;
            rtbLogDetails.Text = "";
            // 
            // label37
            // 
            label37.AutoEllipsis = true;
            label37.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label37.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label37.Location = new System.Drawing.Point(7, 3);
            label37.Name = "label37";
            label37.Size = new System.Drawing.Size(46, START_MENU_SHORT_HEIGHT);
            label37.TabIndex = 109;
            label37.Text = "Log \r\nDetails";
            // 
            // pnlTestButton
            // 
            pnlTestButton.AutoSize = true;
            pnlTestButton.BackColor = System.Drawing.SystemColors.Control;
            pnlTestButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            pnlTestButton.Controls.Add(btnTestStop);
            pnlTestButton.Controls.Add(label38);
            pnlTestButton.Controls.Add(lblProcessTime);
            pnlTestButton.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            pnlTestButton.Location = new System.Drawing.Point(1377, 988);
            pnlTestButton.Name = "pnlTestButton";
            pnlTestButton.Size = new System.Drawing.Size(292, 41);
            pnlTestButton.TabIndex = 0;
            // 
            // panel6
            // 
            panel6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panel6.BackColor = System.Drawing.SystemColors.Control;
            panel6.Controls.Add(panel7);
            panel6.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            panel6.Location = new System.Drawing.Point(431, 1);
            panel6.Margin = new System.Windows.Forms.Padding(1);
            panel6.Name = "panel6";
            panel6.Padding = new System.Windows.Forms.Padding(1);
            tableLayoutPanel1.SetRowSpan(panel6, 10);
            panel6.Size = new System.Drawing.Size(542, 378);
            panel6.TabIndex = 413;
            // 
            // panel7
            // 
            panel7.Controls.Add(label17);
            panel7.Controls.Add(textBox3);
            panel7.Controls.Add(label20);
            panel7.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            panel7.Location = new System.Drawing.Point(57, 51);
            panel7.Name = "panel7";
            panel7.Size = new System.Drawing.Size(359, 111);
            panel7.TabIndex = 414;
            panel7.Visible = false;
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label17.Location = new System.Drawing.Point(11, 86);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(77, 16);
            label17.TabIndex = 414;
            label17.Text = "バーコード ：";
            // 
            // textBox3
            // 
            textBox3.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBox3.Location = new System.Drawing.Point(73, 82);
            textBox3.Name = "textBox3";
            textBox3.Size = new System.Drawing.Size(192, 21);
            textBox3.TabIndex = 413;
            textBox3.Visible = false;
            // 
            // label20
            // 
            label20.BackColor = System.Drawing.Color.White;
            label20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label20.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label20.Location = new System.Drawing.Point(4, 10);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(351, 69);
            label20.TabIndex = 412;
            label20.Text = "バーコードを読み込んで下さい。";
            label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            label20.Visible = false;
            // 
            // lblName_18
            // 
            lblName_18.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblName_18.AutoSize = true;
            lblName_18.BackColor = System.Drawing.Color.White;
            lblName_18.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblName_18.ForeColor = System.Drawing.Color.Black;
            lblName_18.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblName_18.Location = new System.Drawing.Point(34, 229);
            lblName_18.Margin = new System.Windows.Forms.Padding(1);
            lblName_18.Name = "lblName_18";
            lblName_18.Size = new System.Drawing.Size(218, 36);
            lblName_18.TabIndex = 314;
            lblName_18.Text = "署名要求・署名済みデータ取得";
            lblName_18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label21
            // 
            label21.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label21.AutoSize = true;
            label21.BackColor = System.Drawing.Color.White;
            label21.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label21.ForeColor = System.Drawing.Color.Black;
            label21.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label21.Location = new System.Drawing.Point(1, 115);
            label21.Margin = new System.Windows.Forms.Padding(1);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(31, 36);
            label21.TabIndex = 118;
            label21.Text = "3";
            label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label22
            // 
            label22.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label22.AutoSize = true;
            label22.BackColor = System.Drawing.Color.White;
            label22.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label22.ForeColor = System.Drawing.Color.Black;
            label22.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label22.Location = new System.Drawing.Point(34, 191);
            label22.Margin = new System.Windows.Forms.Padding(1);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(218, 36);
            label22.TabIndex = 215;
            label22.Text = "対象データ要求";
            label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label23
            // 
            label23.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label23.AutoSize = true;
            label23.BackColor = System.Drawing.Color.White;
            label23.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label23.ForeColor = System.Drawing.Color.Black;
            label23.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label23.Location = new System.Drawing.Point(1, 229);
            label23.Margin = new System.Windows.Forms.Padding(1);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(31, 36);
            label23.TabIndex = 166;
            label23.Text = "6";
            label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNo_7
            // 
            lblNo_7.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblNo_7.AutoSize = true;
            lblNo_7.BackColor = System.Drawing.Color.White;
            lblNo_7.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblNo_7.ForeColor = System.Drawing.Color.Black;
            lblNo_7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblNo_7.Location = new System.Drawing.Point(1, 305);
            lblNo_7.Margin = new System.Windows.Forms.Padding(1);
            lblNo_7.Name = "lblNo_7";
            lblNo_7.Size = new System.Drawing.Size(31, 36);
            lblNo_7.TabIndex = 198;
            lblNo_7.Text = "8";
            lblNo_7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label24
            // 
            label24.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label24.AutoSize = true;
            label24.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            label24.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label24.ForeColor = System.Drawing.Color.Black;
            label24.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label24.Location = new System.Drawing.Point(1, 1);
            label24.Margin = new System.Windows.Forms.Padding(1);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(31, 36);
            label24.TabIndex = 70;
            label24.Text = "No.";
            label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label25
            // 
            label25.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label25.AutoSize = true;
            label25.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            label25.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label25.ForeColor = System.Drawing.Color.Black;
            label25.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label25.Location = new System.Drawing.Point(34, 1);
            label25.Margin = new System.Windows.Forms.Padding(1);
            label25.Name = "label25";
            label25.Size = new System.Drawing.Size(218, 36);
            label25.TabIndex = 71;
            label25.Text = "通信項目";
            label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNo_8
            // 
            lblNo_8.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblNo_8.AutoSize = true;
            lblNo_8.BackColor = System.Drawing.Color.White;
            lblNo_8.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblNo_8.ForeColor = System.Drawing.Color.Black;
            lblNo_8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblNo_8.Location = new System.Drawing.Point(1, 343);
            lblNo_8.Margin = new System.Windows.Forms.Padding(1);
            lblNo_8.Name = "lblNo_8";
            lblNo_8.Size = new System.Drawing.Size(31, 36);
            lblNo_8.TabIndex = 214;
            lblNo_8.Text = "9";
            lblNo_8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.BackColor = System.Drawing.Color.Black;
            tableLayoutPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            tableLayoutPanel1.ColumnCount = 5;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 97F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 544F));
            tableLayoutPanel1.Controls.Add(lblNo_8, 0, 9);
            tableLayoutPanel1.Controls.Add(lblNo_7, 0, 8);
            tableLayoutPanel1.Controls.Add(lblNo_6, 0, 7);
            tableLayoutPanel1.Controls.Add(label23, 0, 6);
            tableLayoutPanel1.Controls.Add(label26, 0, 5);
            tableLayoutPanel1.Controls.Add(label28, 0, 4);
            tableLayoutPanel1.Controls.Add(label21, 0, 3);
            tableLayoutPanel1.Controls.Add(label29, 0, 2);
            tableLayoutPanel1.Controls.Add(label30, 1, 1);
            tableLayoutPanel1.Controls.Add(label31, 0, 1);
            tableLayoutPanel1.Controls.Add(label32, 2, 0);
            tableLayoutPanel1.Controls.Add(label25, 1, 0);
            tableLayoutPanel1.Controls.Add(label24, 0, 0);
            tableLayoutPanel1.Controls.Add(label33, 1, 2);
            tableLayoutPanel1.Controls.Add(label34, 1, 3);
            tableLayoutPanel1.Controls.Add(label35, 1, 4);
            tableLayoutPanel1.Controls.Add(label22, 1, 5);
            tableLayoutPanel1.Controls.Add(lblName_18, 1, 6);
            tableLayoutPanel1.Controls.Add(label36, 1, 7);
            tableLayoutPanel1.Controls.Add(label41, 1, 8);
            tableLayoutPanel1.Controls.Add(label42, 1, 9);
            tableLayoutPanel1.Controls.Add(label43, 3, 0);
            tableLayoutPanel1.Controls.Add(panel6, 4, 0);
            tableLayoutPanel1.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            tableLayoutPanel1.Location = new System.Drawing.Point(12, 146);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 10;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            tableLayoutPanel1.Size = new System.Drawing.Size(974, 380);
            tableLayoutPanel1.TabIndex = 126;
            // 
            // lblNo_6
            // 
            lblNo_6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblNo_6.AutoSize = true;
            lblNo_6.BackColor = System.Drawing.Color.White;
            lblNo_6.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblNo_6.ForeColor = System.Drawing.Color.Black;
            lblNo_6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblNo_6.Location = new System.Drawing.Point(1, 267);
            lblNo_6.Margin = new System.Windows.Forms.Padding(1);
            lblNo_6.Name = "lblNo_6";
            lblNo_6.Size = new System.Drawing.Size(31, 36);
            lblNo_6.TabIndex = 182;
            lblNo_6.Text = "7";
            lblNo_6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label26
            // 
            label26.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label26.AutoSize = true;
            label26.BackColor = System.Drawing.Color.White;
            label26.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label26.ForeColor = System.Drawing.Color.Black;
            label26.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label26.Location = new System.Drawing.Point(1, 191);
            label26.Margin = new System.Windows.Forms.Padding(1);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(31, 36);
            label26.TabIndex = 150;
            label26.Text = "5";
            label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label28
            // 
            label28.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label28.AutoSize = true;
            label28.BackColor = System.Drawing.Color.White;
            label28.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label28.ForeColor = System.Drawing.Color.Black;
            label28.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label28.Location = new System.Drawing.Point(1, 153);
            label28.Margin = new System.Windows.Forms.Padding(1);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(31, 36);
            label28.TabIndex = 134;
            label28.Text = "4";
            label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label29
            // 
            label29.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label29.AutoSize = true;
            label29.BackColor = System.Drawing.Color.White;
            label29.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label29.ForeColor = System.Drawing.Color.Black;
            label29.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label29.Location = new System.Drawing.Point(1, 77);
            label29.Margin = new System.Windows.Forms.Padding(1);
            label29.Name = "label29";
            label29.Size = new System.Drawing.Size(31, 36);
            label29.TabIndex = 102;
            label29.Text = "2";
            label29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label30
            // 
            label30.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label30.AutoSize = true;
            label30.BackColor = System.Drawing.Color.White;
            label30.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label30.ForeColor = System.Drawing.Color.Black;
            label30.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label30.Location = new System.Drawing.Point(34, 39);
            label30.Margin = new System.Windows.Forms.Padding(1);
            label30.Name = "label30";
            label30.Size = new System.Drawing.Size(218, 36);
            label30.TabIndex = 87;
            label30.Text = "バーコード読み込み";
            label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label31
            // 
            label31.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label31.AutoSize = true;
            label31.BackColor = System.Drawing.Color.White;
            label31.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label31.ForeColor = System.Drawing.Color.Black;
            label31.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label31.Location = new System.Drawing.Point(1, 39);
            label31.Margin = new System.Windows.Forms.Padding(1);
            label31.Name = "label31";
            label31.Size = new System.Drawing.Size(31, 36);
            label31.TabIndex = 86;
            label31.Text = "1";
            label31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label32
            // 
            label32.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label32.AutoSize = true;
            label32.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            label32.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label32.ForeColor = System.Drawing.Color.Black;
            label32.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label32.Location = new System.Drawing.Point(254, 1);
            label32.Margin = new System.Windows.Forms.Padding(1);
            label32.Name = "label32";
            label32.Size = new System.Drawing.Size(78, 36);
            label32.TabIndex = 72;
            label32.Text = "結果1";
            label32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label33
            // 
            label33.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label33.AutoSize = true;
            label33.BackColor = System.Drawing.Color.White;
            label33.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label33.ForeColor = System.Drawing.Color.Black;
            label33.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label33.Location = new System.Drawing.Point(34, 77);
            label33.Margin = new System.Windows.Forms.Padding(1);
            label33.Name = "label33";
            label33.Size = new System.Drawing.Size(218, 36);
            label33.TabIndex = 119;
            label33.Text = "TCPコネクション接続待ち";
            label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label34
            // 
            label34.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label34.AutoSize = true;
            label34.BackColor = System.Drawing.Color.White;
            label34.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label34.ForeColor = System.Drawing.Color.Black;
            label34.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label34.Location = new System.Drawing.Point(34, 115);
            label34.Margin = new System.Windows.Forms.Padding(1);
            label34.Name = "label34";
            label34.Size = new System.Drawing.Size(218, 36);
            label34.TabIndex = 103;
            label34.Text = "TCPコネクションCTR接続確認";
            label34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label35
            // 
            label35.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label35.AutoSize = true;
            label35.BackColor = System.Drawing.Color.White;
            label35.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label35.ForeColor = System.Drawing.Color.Black;
            label35.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label35.Location = new System.Drawing.Point(34, 153);
            label35.Margin = new System.Windows.Forms.Padding(1);
            label35.Name = "label35";
            label35.Size = new System.Drawing.Size(218, 36);
            label35.TabIndex = 298;
            label35.Text = "シリアル番号書き込み";
            label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label36
            // 
            label36.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label36.AutoSize = true;
            label36.BackColor = System.Drawing.Color.White;
            label36.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label36.ForeColor = System.Drawing.Color.Black;
            label36.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label36.Location = new System.Drawing.Point(34, 267);
            label36.Margin = new System.Windows.Forms.Padding(1);
            label36.Name = "label36";
            label36.Size = new System.Drawing.Size(218, 36);
            label36.TabIndex = 408;
            label36.Text = "署名済みデータ書き込み";
            label36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label41
            // 
            label41.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label41.AutoSize = true;
            label41.BackColor = System.Drawing.Color.White;
            label41.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label41.ForeColor = System.Drawing.Color.Black;
            label41.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label41.Location = new System.Drawing.Point(34, 305);
            label41.Margin = new System.Windows.Forms.Padding(1);
            label41.Name = "label41";
            label41.Size = new System.Drawing.Size(218, 36);
            label41.TabIndex = 409;
            label41.Text = "署名済みデータ検証";
            label41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label42
            // 
            label42.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            InitializeComponentImagesAndCounters();
            InitializeComponentCameraRows();
            InitializeComponentInterfaceRows();
        }
        #endregion
    }
}
