using System;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;
using ZenneLin;

namespace CR_CAM_IF
{
    /// <summary>
    /// Name    : FormMain
    /// 機能    : FRカメラ検査ソフトウェアのメイン処理
    ///           外部インターフェース
    /// </summary>
    public partial class FormMain : MioForm
    {
        /// <summary>
        /// Runs after the controls exist; its closing ResumeLayout and EndInit calls make it last.
        /// </summary>
        private void InitializeComponentInterfaceRows()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.tlpResultStatus.SetColumnSpan(this.lblResult_Result_WriteInspectionLogStart, 2);
            this.lblResult_Result_WriteInspectionLogStart.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResult_Result_WriteInspectionLogStart.ForeColor = System.Drawing.Color.Black;
            this.lblResult_Result_WriteInspectionLogStart.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblResult_Result_WriteInspectionLogStart.Location = new System.Drawing.Point(145, 216);
            this.lblResult_Result_WriteInspectionLogStart.Margin = new System.Windows.Forms.Padding(1);
            this.lblResult_Result_WriteInspectionLogStart.Name = "lblResult_Result_WriteInspectionLogStart";
            this.lblResult_Result_WriteInspectionLogStart.Size = new System.Drawing.Size(108, 35);
            this.lblResult_Result_WriteInspectionLogStart.TabIndex = 87;
            this.lblResult_Result_WriteInspectionLogStart.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTitle_Result_WriteSerialNumber
            // 
            this.lblTitle_Result_WriteSerialNumber.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.lblTitle_Result_WriteSerialNumber.AutoSize = true;
            this.lblTitle_Result_WriteSerialNumber.BackColor = System.Drawing.Color.White;
            this.lblTitle_Result_WriteSerialNumber.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle_Result_WriteSerialNumber.ForeColor = System.Drawing.Color.Black;
            this.lblTitle_Result_WriteSerialNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTitle_Result_WriteSerialNumber.Location = new System.Drawing.Point(34, 179);
            this.lblTitle_Result_WriteSerialNumber.Margin = new System.Windows.Forms.Padding(1);
            this.lblTitle_Result_WriteSerialNumber.Name = "lblTitle_Result_WriteSerialNumber";
            this.lblTitle_Result_WriteSerialNumber.Size = new System.Drawing.Size(109, 35);
            this.lblTitle_Result_WriteSerialNumber.TabIndex = 119;
            this.lblTitle_Result_WriteSerialNumber.Text = "Write \r\nSerial Number";
            this.lblTitle_Result_WriteSerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblResult_Result_WriteSerialNumber
            // 
            this.lblResult_Result_WriteSerialNumber.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.lblResult_Result_WriteSerialNumber.AutoSize = true;
            this.lblResult_Result_WriteSerialNumber.BackColor = System.Drawing.Color.White;
            this.tlpResultStatus.SetColumnSpan(this.lblResult_Result_WriteSerialNumber, 2);
            this.lblResult_Result_WriteSerialNumber.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResult_Result_WriteSerialNumber.ForeColor = System.Drawing.Color.Black;
            this.lblResult_Result_WriteSerialNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblResult_Result_WriteSerialNumber.Location = new System.Drawing.Point(145, 179);
            this.lblResult_Result_WriteSerialNumber.Margin = new System.Windows.Forms.Padding(1);
            this.lblResult_Result_WriteSerialNumber.Name = "lblResult_Result_WriteSerialNumber";
            this.lblResult_Result_WriteSerialNumber.Size = new System.Drawing.Size(108, 35);
            this.lblResult_Result_WriteSerialNumber.TabIndex = 87;
            this.lblResult_Result_WriteSerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTitle_Result_GetModuleInfo
            // 
            this.lblTitle_Result_GetModuleInfo.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.lblTitle_Result_GetModuleInfo.AutoSize = true;
            this.lblTitle_Result_GetModuleInfo.BackColor = System.Drawing.Color.White;
            this.lblTitle_Result_GetModuleInfo.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle_Result_GetModuleInfo.ForeColor = System.Drawing.Color.Black;
            this.lblTitle_Result_GetModuleInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTitle_Result_GetModuleInfo.Location = new System.Drawing.Point(34, 142);
            this.lblTitle_Result_GetModuleInfo.Margin = new System.Windows.Forms.Padding(1);
            this.lblTitle_Result_GetModuleInfo.Name = "lblTitle_Result_GetModuleInfo";
            this.lblTitle_Result_GetModuleInfo.Size = new System.Drawing.Size(109, 35);
            this.lblTitle_Result_GetModuleInfo.TabIndex = 87;
            this.lblTitle_Result_GetModuleInfo.Text = "Get Module Info";
            this.lblTitle_Result_GetModuleInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblResult_Result_GetModuleInfo
            // 
            this.lblResult_Result_GetModuleInfo.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.lblResult_Result_GetModuleInfo.AutoSize = true;
            this.lblResult_Result_GetModuleInfo.BackColor = System.Drawing.Color.White;
            this.tlpResultStatus.SetColumnSpan(this.lblResult_Result_GetModuleInfo, 2);
            this.lblResult_Result_GetModuleInfo.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResult_Result_GetModuleInfo.ForeColor = System.Drawing.Color.Black;
            this.lblResult_Result_GetModuleInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblResult_Result_GetModuleInfo.Location = new System.Drawing.Point(145, 142);
            this.lblResult_Result_GetModuleInfo.Margin = new System.Windows.Forms.Padding(1);
            this.lblResult_Result_GetModuleInfo.Name = "lblResult_Result_GetModuleInfo";
            this.lblResult_Result_GetModuleInfo.Size = new System.Drawing.Size(108, 35);
            this.lblResult_Result_GetModuleInfo.TabIndex = 87;
            this.lblResult_Result_GetModuleInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTitle_InterFace_CheckBattery
            // 
            this.lblTitle_InterFace_CheckBattery.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.lblTitle_InterFace_CheckBattery.AutoSize = true;
            this.lblTitle_InterFace_CheckBattery.BackColor = System.Drawing.Color.White;
            this.lblTitle_InterFace_CheckBattery.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle_InterFace_CheckBattery.ForeColor = System.Drawing.Color.Black;
            this.lblTitle_InterFace_CheckBattery.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTitle_InterFace_CheckBattery.Location = new System.Drawing.Point(255, 31);
            this.lblTitle_InterFace_CheckBattery.Margin = new System.Windows.Forms.Padding(1);
            this.lblTitle_InterFace_CheckBattery.Name = "lblTitle_InterFace_CheckBattery";
            this.lblTitle_InterFace_CheckBattery.Size = new System.Drawing.Size(109, 35);
            this.lblTitle_InterFace_CheckBattery.TabIndex = 119;
            this.lblTitle_InterFace_CheckBattery.Text = "Check Battery";
            this.lblTitle_InterFace_CheckBattery.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblResult_InterFace_CheckBattery
            // 
            this.lblResult_InterFace_CheckBattery.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.lblResult_InterFace_CheckBattery.AutoSize = true;
            this.lblResult_InterFace_CheckBattery.BackColor = System.Drawing.Color.White;
            this.tlpResultStatus.SetColumnSpan(this.lblResult_InterFace_CheckBattery, 2);
            this.lblResult_InterFace_CheckBattery.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResult_InterFace_CheckBattery.ForeColor = System.Drawing.Color.Black;
            this.lblResult_InterFace_CheckBattery.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblResult_InterFace_CheckBattery.Location = new System.Drawing.Point(366, 31);
            this.lblResult_InterFace_CheckBattery.Margin = new System.Windows.Forms.Padding(1);
            this.lblResult_InterFace_CheckBattery.Name = "lblResult_InterFace_CheckBattery";
            this.lblResult_InterFace_CheckBattery.Size = new System.Drawing.Size(108, 35);
            this.lblResult_InterFace_CheckBattery.TabIndex = 87;
            this.lblResult_InterFace_CheckBattery.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblResult_InterFace_WaitHandling
            // 
            this.lblResult_InterFace_WaitHandling.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.lblResult_InterFace_WaitHandling.AutoSize = true;
            this.lblResult_InterFace_WaitHandling.BackColor = System.Drawing.Color.White;
            this.tlpResultStatus.SetColumnSpan(this.lblResult_InterFace_WaitHandling, 2);
            this.lblResult_InterFace_WaitHandling.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResult_InterFace_WaitHandling.ForeColor = System.Drawing.Color.Black;
            this.lblResult_InterFace_WaitHandling.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblResult_InterFace_WaitHandling.Location = new System.Drawing.Point(366, 68);
            this.lblResult_InterFace_WaitHandling.Margin = new System.Windows.Forms.Padding(1);
            this.lblResult_InterFace_WaitHandling.Name = "lblResult_InterFace_WaitHandling";
            this.lblResult_InterFace_WaitHandling.Size = new System.Drawing.Size(108, 35);
            this.lblResult_InterFace_WaitHandling.TabIndex = 87;
            this.lblResult_InterFace_WaitHandling.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTitle_InterFace_WaitHandling
            // 
            this.lblTitle_InterFace_WaitHandling.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.lblTitle_InterFace_WaitHandling.AutoSize = true;
            this.lblTitle_InterFace_WaitHandling.BackColor = System.Drawing.Color.White;
            this.lblTitle_InterFace_WaitHandling.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle_InterFace_WaitHandling.ForeColor = System.Drawing.Color.Black;
            this.lblTitle_InterFace_WaitHandling.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTitle_InterFace_WaitHandling.Location = new System.Drawing.Point(255, 68);
            this.lblTitle_InterFace_WaitHandling.Margin = new System.Windows.Forms.Padding(1);
            this.lblTitle_InterFace_WaitHandling.Name = "lblTitle_InterFace_WaitHandling";
            this.lblTitle_InterFace_WaitHandling.Size = new System.Drawing.Size(109, 35);
            this.lblTitle_InterFace_WaitHandling.TabIndex = 119;
            this.lblTitle_InterFace_WaitHandling.Text = "Wait Handling";
            this.lblTitle_InterFace_WaitHandling.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTitle_InterFace_CheckIR
            // 
            this.lblTitle_InterFace_CheckIR.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.lblTitle_InterFace_CheckIR.AutoSize = true;
            this.lblTitle_InterFace_CheckIR.BackColor = System.Drawing.Color.White;
            this.lblTitle_InterFace_CheckIR.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle_InterFace_CheckIR.ForeColor = System.Drawing.Color.Black;
            this.lblTitle_InterFace_CheckIR.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTitle_InterFace_CheckIR.Location = new System.Drawing.Point(255, 253);
            this.lblTitle_InterFace_CheckIR.Margin = new System.Windows.Forms.Padding(1);
            this.lblTitle_InterFace_CheckIR.Name = "lblTitle_InterFace_CheckIR";
            this.lblTitle_InterFace_CheckIR.Size = new System.Drawing.Size(109, 35);
            this.lblTitle_InterFace_CheckIR.TabIndex = 119;
            this.lblTitle_InterFace_CheckIR.Text = "Check IR";
            this.lblTitle_InterFace_CheckIR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblResult_InterFace_CheckIR
            // 
            this.lblResult_InterFace_CheckIR.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.lblResult_InterFace_CheckIR.AutoSize = true;
            this.lblResult_InterFace_CheckIR.BackColor = System.Drawing.Color.White;
            this.tlpResultStatus.SetColumnSpan(this.lblResult_InterFace_CheckIR, 2);
            this.lblResult_InterFace_CheckIR.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResult_InterFace_CheckIR.ForeColor = System.Drawing.Color.Black;
            this.lblResult_InterFace_CheckIR.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblResult_InterFace_CheckIR.Location = new System.Drawing.Point(366, 253);
            this.lblResult_InterFace_CheckIR.Margin = new System.Windows.Forms.Padding(1);
            this.lblResult_InterFace_CheckIR.Name = "lblResult_InterFace_CheckIR";
            this.lblResult_InterFace_CheckIR.Size = new System.Drawing.Size(108, 35);
            this.lblResult_InterFace_CheckIR.TabIndex = 87;
            this.lblResult_InterFace_CheckIR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTitle_InterFace_CheckMic
            // 
            this.lblTitle_InterFace_CheckMic.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.lblTitle_InterFace_CheckMic.AutoSize = true;
            this.lblTitle_InterFace_CheckMic.BackColor = System.Drawing.Color.White;
            this.lblTitle_InterFace_CheckMic.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle_InterFace_CheckMic.ForeColor = System.Drawing.Color.Black;
            this.lblTitle_InterFace_CheckMic.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTitle_InterFace_CheckMic.Location = new System.Drawing.Point(255, 179);
            this.lblTitle_InterFace_CheckMic.Margin = new System.Windows.Forms.Padding(1);
            this.lblTitle_InterFace_CheckMic.Name = "lblTitle_InterFace_CheckMic";
            this.lblTitle_InterFace_CheckMic.Size = new System.Drawing.Size(109, 35);
            this.lblTitle_InterFace_CheckMic.TabIndex = 119;
            this.lblTitle_InterFace_CheckMic.Text = "Check Mic";
            this.lblTitle_InterFace_CheckMic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblResult_InterFace_CheckMic
            // 
            this.lblResult_InterFace_CheckMic.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.lblResult_InterFace_CheckMic.AutoSize = true;
            this.lblResult_InterFace_CheckMic.BackColor = System.Drawing.Color.White;
            this.tlpResultStatus.SetColumnSpan(this.lblResult_InterFace_CheckMic, 2);
            this.lblResult_InterFace_CheckMic.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResult_InterFace_CheckMic.ForeColor = System.Drawing.Color.Black;
            this.lblResult_InterFace_CheckMic.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblResult_InterFace_CheckMic.Location = new System.Drawing.Point(366, 179);
            this.lblResult_InterFace_CheckMic.Margin = new System.Windows.Forms.Padding(1);
            this.lblResult_InterFace_CheckMic.Name = "lblResult_InterFace_CheckMic";
            this.lblResult_InterFace_CheckMic.Size = new System.Drawing.Size(108, 35);
            this.lblResult_InterFace_CheckMic.TabIndex = 87;
            this.lblResult_InterFace_CheckMic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTitle_InterFace_CheckHeadphoneL
            // 
            this.lblTitle_InterFace_CheckHeadphoneL.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.lblTitle_InterFace_CheckHeadphoneL.AutoSize = true;
            this.lblTitle_InterFace_CheckHeadphoneL.BackColor = System.Drawing.Color.White;
            this.lblTitle_InterFace_CheckHeadphoneL.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle_InterFace_CheckHeadphoneL.ForeColor = System.Drawing.Color.Black;
            this.lblTitle_InterFace_CheckHeadphoneL.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTitle_InterFace_CheckHeadphoneL.Location = new System.Drawing.Point(255, 142);
            this.lblTitle_InterFace_CheckHeadphoneL.Margin = new System.Windows.Forms.Padding(1);
            this.lblTitle_InterFace_CheckHeadphoneL.Name = "lblTitle_InterFace_CheckHeadphoneL";
            this.lblTitle_InterFace_CheckHeadphoneL.Size = new System.Drawing.Size(109, 35);
            this.lblTitle_InterFace_CheckHeadphoneL.TabIndex = 119;
            this.lblTitle_InterFace_CheckHeadphoneL.Text = "Check Headphone L";
            this.lblTitle_InterFace_CheckHeadphoneL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblResult_InterFace_CheckHeadphoneL
            // 
            this.lblResult_InterFace_CheckHeadphoneL.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.lblResult_InterFace_CheckHeadphoneL.AutoSize = true;
            this.lblResult_InterFace_CheckHeadphoneL.BackColor = System.Drawing.Color.White;
            this.tlpResultStatus.SetColumnSpan(this.lblResult_InterFace_CheckHeadphoneL, 2);
            this.lblResult_InterFace_CheckHeadphoneL.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResult_InterFace_CheckHeadphoneL.ForeColor = System.Drawing.Color.Black;
            this.lblResult_InterFace_CheckHeadphoneL.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblResult_InterFace_CheckHeadphoneL.Location = new System.Drawing.Point(366, 142);
            this.lblResult_InterFace_CheckHeadphoneL.Margin = new System.Windows.Forms.Padding(1);
            this.lblResult_InterFace_CheckHeadphoneL.Name = "lblResult_InterFace_CheckHeadphoneL";
            this.lblResult_InterFace_CheckHeadphoneL.Size = new System.Drawing.Size(108, 35);
            this.lblResult_InterFace_CheckHeadphoneL.TabIndex = 87;
            this.lblResult_InterFace_CheckHeadphoneL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTitle_InterFace_CheckFANG
            // 
            this.lblTitle_InterFace_CheckFANG.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.lblTitle_InterFace_CheckFANG.AutoSize = true;
            this.lblTitle_InterFace_CheckFANG.BackColor = System.Drawing.Color.White;
            this.lblTitle_InterFace_CheckFANG.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle_InterFace_CheckFANG.ForeColor = System.Drawing.Color.Black;
            this.lblTitle_InterFace_CheckFANG.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTitle_InterFace_CheckFANG.Location = new System.Drawing.Point(255, 290);
            this.lblTitle_InterFace_CheckFANG.Margin = new System.Windows.Forms.Padding(1);
            this.lblTitle_InterFace_CheckFANG.Name = "lblTitle_InterFace_CheckFANG";
            this.lblTitle_InterFace_CheckFANG.Size = new System.Drawing.Size(109, 40);
            this.lblTitle_InterFace_CheckFANG.TabIndex = 119;
            this.lblTitle_InterFace_CheckFANG.Text = "Check NFC";
            this.lblTitle_InterFace_CheckFANG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblResult_InterFace_CheckFANG
            // 
            this.lblResult_InterFace_CheckFANG.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.lblResult_InterFace_CheckFANG.AutoSize = true;
            this.lblResult_InterFace_CheckFANG.BackColor = System.Drawing.Color.White;
            this.tlpResultStatus.SetColumnSpan(this.lblResult_InterFace_CheckFANG, 2);
            this.lblResult_InterFace_CheckFANG.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResult_InterFace_CheckFANG.ForeColor = System.Drawing.Color.Black;
            this.lblResult_InterFace_CheckFANG.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblResult_InterFace_CheckFANG.Location = new System.Drawing.Point(366, 290);
            this.lblResult_InterFace_CheckFANG.Margin = new System.Windows.Forms.Padding(1);
            this.lblResult_InterFace_CheckFANG.Name = "lblResult_InterFace_CheckFANG";
            this.lblResult_InterFace_CheckFANG.Size = new System.Drawing.Size(108, 40);
            this.lblResult_InterFace_CheckFANG.TabIndex = 87;
            this.lblResult_InterFace_CheckFANG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNumber_WHITE_OR
            // 
            this.lblNumber_WHITE_OR.BackColor = System.Drawing.Color.ForestGreen;
            this.lblNumber_WHITE_OR.Font = new System.Drawing.Font("Franklin Gothic Medium", 20.25F);
            this.lblNumber_WHITE_OR.Location = new System.Drawing.Point(1574, 118);
            this.lblNumber_WHITE_OR.Margin = new System.Windows.Forms.Padding(0);
            this.lblNumber_WHITE_OR.Name = "lblNumber_WHITE_OR";
            this.lblNumber_WHITE_OR.Size = new System.Drawing.Size(220, 30);
            this.lblNumber_WHITE_OR.TabIndex = 459;
            this.lblNumber_WHITE_OR.Text = "WHITE OUT(R)";
            this.lblNumber_WHITE_OR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNumber_WHITE_OL
            // 
            this.lblNumber_WHITE_OL.BackColor = System.Drawing.Color.ForestGreen;
            this.lblNumber_WHITE_OL.Font = new System.Drawing.Font("Franklin Gothic Medium", 20.25F);
            this.lblNumber_WHITE_OL.Location = new System.Drawing.Point(1252, 118);
            this.lblNumber_WHITE_OL.Margin = new System.Windows.Forms.Padding(0);
            this.lblNumber_WHITE_OL.Name = "lblNumber_WHITE_OL";
            this.lblNumber_WHITE_OL.Size = new System.Drawing.Size(220, 30);
            this.lblNumber_WHITE_OL.TabIndex = 459;
            this.lblNumber_WHITE_OL.Text = "WHITE OUT(L)";
            this.lblNumber_WHITE_OL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNumber_WHITE_IN
            // 
            this.lblNumber_WHITE_IN.BackColor = System.Drawing.Color.ForestGreen;
            this.lblNumber_WHITE_IN.Font = new System.Drawing.Font("Franklin Gothic Medium", 20.25F);
            this.lblNumber_WHITE_IN.Location = new System.Drawing.Point(930, 118);
            this.lblNumber_WHITE_IN.Margin = new System.Windows.Forms.Padding(0);
            this.lblNumber_WHITE_IN.Name = "lblNumber_WHITE_IN";
            this.lblNumber_WHITE_IN.Size = new System.Drawing.Size(220, 30);
            this.lblNumber_WHITE_IN.TabIndex = 459;
            this.lblNumber_WHITE_IN.Text = "WHITE IN";
            this.lblNumber_WHITE_IN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNumber_CHART_OR
            // 
            this.lblNumber_CHART_OR.BackColor = System.Drawing.Color.ForestGreen;
            this.lblNumber_CHART_OR.Font = new System.Drawing.Font("Franklin Gothic Medium", 20.25F);
            this.lblNumber_CHART_OR.Location = new System.Drawing.Point(1280, 391);
            this.lblNumber_CHART_OR.Margin = new System.Windows.Forms.Padding(0);
            this.lblNumber_CHART_OR.Name = "lblNumber_CHART_OR";
            this.lblNumber_CHART_OR.Size = new System.Drawing.Size(220, 30);
            this.lblNumber_CHART_OR.TabIndex = 459;
            this.lblNumber_CHART_OR.Text = "CHART OUT(R)";
            this.lblNumber_CHART_OR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNumber_CHART_OL
            // 
            this.lblNumber_CHART_OL.BackColor = System.Drawing.Color.ForestGreen;
            this.lblNumber_CHART_OL.Font = new System.Drawing.Font("Franklin Gothic Medium", 20.25F);
            this.lblNumber_CHART_OL.Location = new System.Drawing.Point(639, 391);
            this.lblNumber_CHART_OL.Margin = new System.Windows.Forms.Padding(0);
            this.lblNumber_CHART_OL.Name = "lblNumber_CHART_OL";
            this.lblNumber_CHART_OL.Size = new System.Drawing.Size(220, 30);
            this.lblNumber_CHART_OL.TabIndex = 459;
            this.lblNumber_CHART_OL.Text = "CHART OUT(L)";
            this.lblNumber_CHART_OL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNumber_CHART_IN
            // 
            this.lblNumber_CHART_IN.BackColor = System.Drawing.Color.ForestGreen;
            this.lblNumber_CHART_IN.Font = new System.Drawing.Font("Franklin Gothic Medium", 20.25F);
            this.lblNumber_CHART_IN.Location = new System.Drawing.Point(1, 391);
            this.lblNumber_CHART_IN.Margin = new System.Windows.Forms.Padding(0);
            this.lblNumber_CHART_IN.Name = "lblNumber_CHART_IN";
            this.lblNumber_CHART_IN.Size = new System.Drawing.Size(220, 30);
            this.lblNumber_CHART_IN.TabIndex = 459;
            this.lblNumber_CHART_IN.Text = "CHART IN";
            this.lblNumber_CHART_IN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.AutoEllipsis = true;
            this.label7.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(964, 904);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 22);
            this.label7.TabIndex = 469;
            this.label7.Text = "Error Details";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNGCode
            // 
            this.lblNGCode.BackColor = System.Drawing.Color.LightSeaGreen;
            this.lblNGCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNGCode.Font = new System.Drawing.Font("Franklin Gothic Medium", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNGCode.Location = new System.Drawing.Point(963, 963);
            this.lblNGCode.Name = "lblNGCode";
            this.lblNGCode.Size = new System.Drawing.Size(402, 66);
            this.lblNGCode.TabIndex = 470;
            this.lblNGCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbError
            // 
            this.cmbError.Font = new System.Drawing.Font("Franklin Gothic Medium", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbError.FormattingEnabled = true;
            this.cmbError.IntegralHeight = false;
            this.cmbError.ItemHeight = 21;
            this.cmbError.Location = new System.Drawing.Point(963, 926);
            this.cmbError.Name = "cmbError";
            this.cmbError.Size = new System.Drawing.Size(706, 29);
            this.cmbError.TabIndex = 471;
            // 
            // lblTitle_InterFace_RegistryInspectionItems
            // 
            this.lblTitle_InterFace_RegistryInspectionItems.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.lblTitle_InterFace_RegistryInspectionItems.AutoSize = true;
            this.lblTitle_InterFace_RegistryInspectionItems.BackColor = System.Drawing.Color.White;
            this.lblTitle_InterFace_RegistryInspectionItems.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle_InterFace_RegistryInspectionItems.ForeColor = System.Drawing.Color.Black;
            this.lblTitle_InterFace_RegistryInspectionItems.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTitle_InterFace_RegistryInspectionItems.Location = new System.Drawing.Point(255, 216);
            this.lblTitle_InterFace_RegistryInspectionItems.Margin = new System.Windows.Forms.Padding(1);
            this.lblTitle_InterFace_RegistryInspectionItems.Name = "lblTitle_InterFace_RegistryInspectionItems";
            this.lblTitle_InterFace_RegistryInspectionItems.Size = new System.Drawing.Size(109, 35);
            this.lblTitle_InterFace_RegistryInspectionItems.TabIndex = 119;
            this.lblTitle_InterFace_RegistryInspectionItems.Text = "Registry \r\nInspection Items";
            this.lblTitle_InterFace_RegistryInspectionItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblResult_InterFace_RegistryInspectionItems
            // 
            this.lblResult_InterFace_RegistryInspectionItems.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.lblResult_InterFace_RegistryInspectionItems.AutoSize = true;
            this.lblResult_InterFace_RegistryInspectionItems.BackColor = System.Drawing.Color.White;
            this.tlpResultStatus.SetColumnSpan(this.lblResult_InterFace_RegistryInspectionItems, 2);
            this.lblResult_InterFace_RegistryInspectionItems.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResult_InterFace_RegistryInspectionItems.ForeColor = System.Drawing.Color.Black;
            this.lblResult_InterFace_RegistryInspectionItems.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblResult_InterFace_RegistryInspectionItems.Location = new System.Drawing.Point(366, 216);
            this.lblResult_InterFace_RegistryInspectionItems.Margin = new System.Windows.Forms.Padding(1);
            this.lblResult_InterFace_RegistryInspectionItems.Name = "lblResult_InterFace_RegistryInspectionItems";
            this.lblResult_InterFace_RegistryInspectionItems.Size = new System.Drawing.Size(108, 35);
            this.lblResult_InterFace_RegistryInspectionItems.TabIndex = 87;
            this.lblResult_InterFace_RegistryInspectionItems.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1912, 1053);
            this.Controls.Add(this.cmbError);
            this.Controls.Add(this.lblNGCode);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lblNumber_CHART_OR);
            this.Controls.Add(this.lblNumber_WHITE_OR);
            this.Controls.Add(this.lblNumber_CHART_OL);
            this.Controls.Add(this.lblNumber_CHART_IN);
            this.Controls.Add(this.lblNumber_WHITE_OL);
            this.Controls.Add(this.lblNumber_WHITE_IN);
            this.Controls.Add(this.pnlBarcode);
            this.Controls.Add(this.tlpResultStatus);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tableLayoutPanel3);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.btnStartTest);
            this.Controls.Add(this.lblLineNumber);
            this.Controls.Add(this.label69);
            this.Controls.Add(this.lblPCName);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.panelMesure);
            this.Controls.Add(this.pnlTestButton);
            this.Controls.Add(this.btnAbout);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.btnFile);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblTestMode);
            this.Controls.Add(this.lblTestModeCaption);
            this.Controls.Add(this.btnDebug);
            this.Controls.Add(this.pnlMessage);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.lblSerialNo);
            this.Controls.Add(this.label93);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximumSize = new System.Drawing.Size(1920, 1080);
            this.MinimumSize = new System.Drawing.Size(1918, 1050);
            this.Name = "FormMain";
            this.Text = "FRカメラ検査ソフトウェア";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.ClientSizeChanged += new System.EventHandler(this.FormMain_ClientSizeChanged);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormMain_KeyPress);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.pnlMessage.ResumeLayout(false);
            this.pnlTestButton.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.pnlBarcode.ResumeLayout(false);
            this.pnlBarcode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbChart_IN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbChart_OL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbChart_OR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWhite_IN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWhite_OL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWhite_OR)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tlpResultStatus.ResumeLayout(false);
            this.tlpResultStatus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
