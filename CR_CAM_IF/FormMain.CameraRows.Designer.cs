using ZenneLin;
namespace CR_CAM_IF
{
    partial class FormMain {
        #region FormMain.CameraRows.Designer.cs Partial クラス宣言
        /// <summary>
        /// FormMainデザインサポートのコントロールを初期化
        /// </summary>
        private void InitializeComponentCameraRows() {
            lblTitle_Camera_DeleteTestImage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblTitle_Camera_DeleteTestImage.Location = new System.Drawing.Point(476, 290);
            lblTitle_Camera_DeleteTestImage.Margin = new System.Windows.Forms.Padding(1);
            lblTitle_Camera_DeleteTestImage.Name = "lblTitle_Camera_DeleteTestImage";
            lblTitle_Camera_DeleteTestImage.Size = new System.Drawing.Size(109, 40);
            lblTitle_Camera_DeleteTestImage.TabIndex = 298;
            lblTitle_Camera_DeleteTestImage.Text = "Delete Test Image";
            lblTitle_Camera_DeleteTestImage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label74
            // 
            label74.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            label74.AutoSize = true;
            label74.BackColor = System.Drawing.Color.White;
            label74.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label74.ForeColor = System.Drawing.Color.Black;
            label74.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label74.Location = new System.Drawing.Point(1, 105);
            label74.Margin = new System.Windows.Forms.Padding(1);
            label74.Name = "label74";
            label74.Size = new System.Drawing.Size(31, 35);
            label74.TabIndex = 118;
            label74.Text = "3";
            label74.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblResult_Camera_IN_DeleteTestImage
            // 
            lblResult_Camera_IN_DeleteTestImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblResult_Camera_IN_DeleteTestImage.AutoSize = true;
            lblResult_Camera_IN_DeleteTestImage.BackColor = System.Drawing.Color.White;
            tlpResultStatus.SetColumnSpan(lblResult_Camera_IN_DeleteTestImage, 2);
            lblResult_Camera_IN_DeleteTestImage.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblResult_Camera_IN_DeleteTestImage.ForeColor = System.Drawing.Color.Black;
            lblResult_Camera_IN_DeleteTestImage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblResult_Camera_IN_DeleteTestImage.Location = new System.Drawing.Point(587, 290);
            lblResult_Camera_IN_DeleteTestImage.Margin = new System.Windows.Forms.Padding(1);
            lblResult_Camera_IN_DeleteTestImage.Name = "lblResult_Camera_IN_DeleteTestImage";
            lblResult_Camera_IN_DeleteTestImage.Size = new System.Drawing.Size(108, 40);
            lblResult_Camera_IN_DeleteTestImage.TabIndex = 87;
            lblResult_Camera_IN_DeleteTestImage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblResult_Camera_OL_DeleteTestImage
            // 
            lblResult_Camera_OL_DeleteTestImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblResult_Camera_OL_DeleteTestImage.AutoSize = true;
            lblResult_Camera_OL_DeleteTestImage.BackColor = System.Drawing.Color.White;
            tlpResultStatus.SetColumnSpan(lblResult_Camera_OL_DeleteTestImage, 2);
            lblResult_Camera_OL_DeleteTestImage.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblResult_Camera_OL_DeleteTestImage.ForeColor = System.Drawing.Color.Black;
            lblResult_Camera_OL_DeleteTestImage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblResult_Camera_OL_DeleteTestImage.Location = new System.Drawing.Point(697, 290);
            lblResult_Camera_OL_DeleteTestImage.Margin = new System.Windows.Forms.Padding(1);
            lblResult_Camera_OL_DeleteTestImage.Name = "lblResult_Camera_OL_DeleteTestImage";
            lblResult_Camera_OL_DeleteTestImage.Size = new System.Drawing.Size(108, 40);
            lblResult_Camera_OL_DeleteTestImage.TabIndex = 87;
            lblResult_Camera_OL_DeleteTestImage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblResult_Camera_OR_DeleteTestImage
            // 
            lblResult_Camera_OR_DeleteTestImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblResult_Camera_OR_DeleteTestImage.AutoSize = true;
            lblResult_Camera_OR_DeleteTestImage.BackColor = System.Drawing.Color.White;
            tlpResultStatus.SetColumnSpan(lblResult_Camera_OR_DeleteTestImage, 2);
            lblResult_Camera_OR_DeleteTestImage.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblResult_Camera_OR_DeleteTestImage.ForeColor = System.Drawing.Color.Black;
            lblResult_Camera_OR_DeleteTestImage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblResult_Camera_OR_DeleteTestImage.Location = new System.Drawing.Point(807, 290);
            lblResult_Camera_OR_DeleteTestImage.Margin = new System.Windows.Forms.Padding(1);
            lblResult_Camera_OR_DeleteTestImage.Name = "lblResult_Camera_OR_DeleteTestImage";
            lblResult_Camera_OR_DeleteTestImage.Size = new System.Drawing.Size(113, 40);
            lblResult_Camera_OR_DeleteTestImage.TabIndex = 87;
            lblResult_Camera_OR_DeleteTestImage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel13
            // 
            panel13.BackColor = System.Drawing.Color.LightGray;
            panel13.Location = new System.Drawing.Point(476, 16);
            panel13.Margin = new System.Windows.Forms.Padding(1);
            panel13.Name = "panel13";
            panel13.Size = new System.Drawing.Size(109, 13);
            panel13.TabIndex = 299;
            // 
            // label61
            // 
            label61.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            label61.AutoSize = true;
            label61.BackColor = System.Drawing.Color.White;
            label61.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label61.ForeColor = System.Drawing.Color.Black;
            label61.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label61.Location = new System.Drawing.Point(1, 179);
            label61.Margin = new System.Windows.Forms.Padding(1);
            label61.Name = "label61";
            label61.Size = new System.Drawing.Size(31, 35);
            label61.TabIndex = 150;
            label61.Text = "5";
            label61.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label60
            // 
            label60.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            label60.AutoSize = true;
            label60.BackColor = System.Drawing.Color.White;
            label60.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label60.ForeColor = System.Drawing.Color.Black;
            label60.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label60.Location = new System.Drawing.Point(1, 216);
            label60.Margin = new System.Windows.Forms.Padding(1);
            label60.Name = "label60";
            label60.Size = new System.Drawing.Size(31, 35);
            label60.TabIndex = 166;
            label60.Text = "6";
            label60.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblResult_Camera_OR_GetTestImageWHITE
            // 
            lblResult_Camera_OR_GetTestImageWHITE.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblResult_Camera_OR_GetTestImageWHITE.AutoSize = true;
            lblResult_Camera_OR_GetTestImageWHITE.BackColor = System.Drawing.Color.White;
            tlpResultStatus.SetColumnSpan(lblResult_Camera_OR_GetTestImageWHITE, 2);
            lblResult_Camera_OR_GetTestImageWHITE.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblResult_Camera_OR_GetTestImageWHITE.ForeColor = System.Drawing.Color.Black;
            lblResult_Camera_OR_GetTestImageWHITE.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblResult_Camera_OR_GetTestImageWHITE.Location = new System.Drawing.Point(807, 31);
            lblResult_Camera_OR_GetTestImageWHITE.Margin = new System.Windows.Forms.Padding(1);
            lblResult_Camera_OR_GetTestImageWHITE.Name = "lblResult_Camera_OR_GetTestImageWHITE";
            lblResult_Camera_OR_GetTestImageWHITE.Size = new System.Drawing.Size(113, 35);
            lblResult_Camera_OR_GetTestImageWHITE.TabIndex = 87;
            lblResult_Camera_OR_GetTestImageWHITE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblResult_Camera_OL_GetTestImageWHITE
            // 
            lblResult_Camera_OL_GetTestImageWHITE.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblResult_Camera_OL_GetTestImageWHITE.AutoSize = true;
            lblResult_Camera_OL_GetTestImageWHITE.BackColor = System.Drawing.Color.White;
            tlpResultStatus.SetColumnSpan(lblResult_Camera_OL_GetTestImageWHITE, 2);
            lblResult_Camera_OL_GetTestImageWHITE.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblResult_Camera_OL_GetTestImageWHITE.ForeColor = System.Drawing.Color.Black;
            lblResult_Camera_OL_GetTestImageWHITE.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblResult_Camera_OL_GetTestImageWHITE.Location = new System.Drawing.Point(697, 31);
            lblResult_Camera_OL_GetTestImageWHITE.Margin = new System.Windows.Forms.Padding(1);
            lblResult_Camera_OL_GetTestImageWHITE.Name = "lblResult_Camera_OL_GetTestImageWHITE";
            lblResult_Camera_OL_GetTestImageWHITE.Size = new System.Drawing.Size(108, 35);
            lblResult_Camera_OL_GetTestImageWHITE.TabIndex = 87;
            lblResult_Camera_OL_GetTestImageWHITE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblResult_Camera_IN_GetTestImageWHITE
            // 
            lblResult_Camera_IN_GetTestImageWHITE.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblResult_Camera_IN_GetTestImageWHITE.AutoSize = true;
            lblResult_Camera_IN_GetTestImageWHITE.BackColor = System.Drawing.Color.White;
            tlpResultStatus.SetColumnSpan(lblResult_Camera_IN_GetTestImageWHITE, 2);
            lblResult_Camera_IN_GetTestImageWHITE.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblResult_Camera_IN_GetTestImageWHITE.ForeColor = System.Drawing.Color.Black;
            lblResult_Camera_IN_GetTestImageWHITE.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblResult_Camera_IN_GetTestImageWHITE.Location = new System.Drawing.Point(587, 31);
            lblResult_Camera_IN_GetTestImageWHITE.Margin = new System.Windows.Forms.Padding(1);
            lblResult_Camera_IN_GetTestImageWHITE.Name = "lblResult_Camera_IN_GetTestImageWHITE";
            lblResult_Camera_IN_GetTestImageWHITE.Size = new System.Drawing.Size(108, 35);
            lblResult_Camera_IN_GetTestImageWHITE.TabIndex = 87;
            lblResult_Camera_IN_GetTestImageWHITE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTitle_Camera_GetTestImageWHITE
            // 
            lblTitle_Camera_GetTestImageWHITE.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblTitle_Camera_GetTestImageWHITE.AutoSize = true;
            lblTitle_Camera_GetTestImageWHITE.BackColor = System.Drawing.Color.White;
            lblTitle_Camera_GetTestImageWHITE.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTitle_Camera_GetTestImageWHITE.ForeColor = System.Drawing.Color.Black;
            lblTitle_Camera_GetTestImageWHITE.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblTitle_Camera_GetTestImageWHITE.Location = new System.Drawing.Point(476, 31);
            lblTitle_Camera_GetTestImageWHITE.Margin = new System.Windows.Forms.Padding(1);
            lblTitle_Camera_GetTestImageWHITE.Name = "lblTitle_Camera_GetTestImageWHITE";
            lblTitle_Camera_GetTestImageWHITE.Size = new System.Drawing.Size(109, 35);
            lblTitle_Camera_GetTestImageWHITE.TabIndex = 298;
            lblTitle_Camera_GetTestImageWHITE.Text = "Get Test Image WHITE";
            lblTitle_Camera_GetTestImageWHITE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTitle_Camera_CheckColor
            // 
            lblTitle_Camera_CheckColor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblTitle_Camera_CheckColor.AutoSize = true;
            lblTitle_Camera_CheckColor.BackColor = System.Drawing.Color.White;
            lblTitle_Camera_CheckColor.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTitle_Camera_CheckColor.ForeColor = System.Drawing.Color.Black;
            lblTitle_Camera_CheckColor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblTitle_Camera_CheckColor.Location = new System.Drawing.Point(476, 216);
            lblTitle_Camera_CheckColor.Margin = new System.Windows.Forms.Padding(1);
            lblTitle_Camera_CheckColor.Name = "lblTitle_Camera_CheckColor";
            lblTitle_Camera_CheckColor.Size = new System.Drawing.Size(109, 35);
            lblTitle_Camera_CheckColor.TabIndex = 298;
            lblTitle_Camera_CheckColor.Text = "Check Color";
            lblTitle_Camera_CheckColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTitle_Camera_CheckResolution
            // 
            lblTitle_Camera_CheckResolution.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblTitle_Camera_CheckResolution.AutoSize = true;
            lblTitle_Camera_CheckResolution.BackColor = System.Drawing.Color.White;
            lblTitle_Camera_CheckResolution.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTitle_Camera_CheckResolution.ForeColor = System.Drawing.Color.Black;
            lblTitle_Camera_CheckResolution.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblTitle_Camera_CheckResolution.Location = new System.Drawing.Point(476, 179);
            lblTitle_Camera_CheckResolution.Margin = new System.Windows.Forms.Padding(1);
            lblTitle_Camera_CheckResolution.Name = "lblTitle_Camera_CheckResolution";
            lblTitle_Camera_CheckResolution.Size = new System.Drawing.Size(109, 35);
            lblTitle_Camera_CheckResolution.TabIndex = 298;
            lblTitle_Camera_CheckResolution.Text = "Check Resolution";
            lblTitle_Camera_CheckResolution.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTitle_Camera_CheckOpticalAxisGaps
            // 
            lblTitle_Camera_CheckOpticalAxisGaps.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblTitle_Camera_CheckOpticalAxisGaps.AutoSize = true;
            lblTitle_Camera_CheckOpticalAxisGaps.BackColor = System.Drawing.Color.White;
            lblTitle_Camera_CheckOpticalAxisGaps.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTitle_Camera_CheckOpticalAxisGaps.ForeColor = System.Drawing.Color.Black;
            lblTitle_Camera_CheckOpticalAxisGaps.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblTitle_Camera_CheckOpticalAxisGaps.Location = new System.Drawing.Point(476, 142);
            lblTitle_Camera_CheckOpticalAxisGaps.Margin = new System.Windows.Forms.Padding(1);
            lblTitle_Camera_CheckOpticalAxisGaps.Name = "lblTitle_Camera_CheckOpticalAxisGaps";
            lblTitle_Camera_CheckOpticalAxisGaps.Size = new System.Drawing.Size(109, 35);
            lblTitle_Camera_CheckOpticalAxisGaps.TabIndex = 298;
            lblTitle_Camera_CheckOpticalAxisGaps.Text = "Check Optical Axis Gaps";
            lblTitle_Camera_CheckOpticalAxisGaps.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblResult_Camera_IN_CheckColor
            // 
            lblResult_Camera_IN_CheckColor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblResult_Camera_IN_CheckColor.AutoSize = true;
            lblResult_Camera_IN_CheckColor.BackColor = System.Drawing.Color.White;
            tlpResultStatus.SetColumnSpan(lblResult_Camera_IN_CheckColor, 2);
            lblResult_Camera_IN_CheckColor.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblResult_Camera_IN_CheckColor.ForeColor = System.Drawing.Color.Black;
            lblResult_Camera_IN_CheckColor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblResult_Camera_IN_CheckColor.Location = new System.Drawing.Point(587, 216);
            lblResult_Camera_IN_CheckColor.Margin = new System.Windows.Forms.Padding(1);
            lblResult_Camera_IN_CheckColor.Name = "lblResult_Camera_IN_CheckColor";
            lblResult_Camera_IN_CheckColor.Size = new System.Drawing.Size(108, 35);
            lblResult_Camera_IN_CheckColor.TabIndex = 87;
            lblResult_Camera_IN_CheckColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblResult_Camera_OL_CheckColor
            // 
            lblResult_Camera_OL_CheckColor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblResult_Camera_OL_CheckColor.AutoSize = true;
            lblResult_Camera_OL_CheckColor.BackColor = System.Drawing.Color.White;
            tlpResultStatus.SetColumnSpan(lblResult_Camera_OL_CheckColor, 2);
            lblResult_Camera_OL_CheckColor.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblResult_Camera_OL_CheckColor.ForeColor = System.Drawing.Color.Black;
            lblResult_Camera_OL_CheckColor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblResult_Camera_OL_CheckColor.Location = new System.Drawing.Point(697, 216);
            lblResult_Camera_OL_CheckColor.Margin = new System.Windows.Forms.Padding(1);
            lblResult_Camera_OL_CheckColor.Name = "lblResult_Camera_OL_CheckColor";
            lblResult_Camera_OL_CheckColor.Size = new System.Drawing.Size(108, 35);
            lblResult_Camera_OL_CheckColor.TabIndex = 87;
            lblResult_Camera_OL_CheckColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblResult_Camera_OR_CheckColor
            // 
            lblResult_Camera_OR_CheckColor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblResult_Camera_OR_CheckColor.AutoSize = true;
            lblResult_Camera_OR_CheckColor.BackColor = System.Drawing.Color.White;
            tlpResultStatus.SetColumnSpan(lblResult_Camera_OR_CheckColor, 2);
            lblResult_Camera_OR_CheckColor.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblResult_Camera_OR_CheckColor.ForeColor = System.Drawing.Color.Black;
            lblResult_Camera_OR_CheckColor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblResult_Camera_OR_CheckColor.Location = new System.Drawing.Point(807, 216);
            lblResult_Camera_OR_CheckColor.Margin = new System.Windows.Forms.Padding(1);
            lblResult_Camera_OR_CheckColor.Name = "lblResult_Camera_OR_CheckColor";
            lblResult_Camera_OR_CheckColor.Size = new System.Drawing.Size(113, 35);
            lblResult_Camera_OR_CheckColor.TabIndex = 87;
            lblResult_Camera_OR_CheckColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblResult_Camera_OR_CheckResolution
            // 
            lblResult_Camera_OR_CheckResolution.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblResult_Camera_OR_CheckResolution.AutoSize = true;
            lblResult_Camera_OR_CheckResolution.BackColor = System.Drawing.Color.White;
            tlpResultStatus.SetColumnSpan(lblResult_Camera_OR_CheckResolution, 2);
            lblResult_Camera_OR_CheckResolution.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblResult_Camera_OR_CheckResolution.ForeColor = System.Drawing.Color.Black;
            lblResult_Camera_OR_CheckResolution.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblResult_Camera_OR_CheckResolution.Location = new System.Drawing.Point(807, 179);
            lblResult_Camera_OR_CheckResolution.Margin = new System.Windows.Forms.Padding(1);
            lblResult_Camera_OR_CheckResolution.Name = "lblResult_Camera_OR_CheckResolution";
            lblResult_Camera_OR_CheckResolution.Size = new System.Drawing.Size(113, 35);
            lblResult_Camera_OR_CheckResolution.TabIndex = 87;
            lblResult_Camera_OR_CheckResolution.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblResult_InterFace_CheckHeadphoneR
            // 
            lblResult_InterFace_CheckHeadphoneR.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblResult_InterFace_CheckHeadphoneR.AutoSize = true;
            lblResult_InterFace_CheckHeadphoneR.BackColor = System.Drawing.Color.White;
            tlpResultStatus.SetColumnSpan(lblResult_InterFace_CheckHeadphoneR, 2);
            lblResult_InterFace_CheckHeadphoneR.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblResult_InterFace_CheckHeadphoneR.ForeColor = System.Drawing.Color.Black;
            lblResult_InterFace_CheckHeadphoneR.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblResult_InterFace_CheckHeadphoneR.Location = new System.Drawing.Point(366, 105);
            lblResult_InterFace_CheckHeadphoneR.Margin = new System.Windows.Forms.Padding(1);
            lblResult_InterFace_CheckHeadphoneR.Name = "lblResult_InterFace_CheckHeadphoneR";
            lblResult_InterFace_CheckHeadphoneR.Size = new System.Drawing.Size(108, 35);
            lblResult_InterFace_CheckHeadphoneR.TabIndex = 87;
            lblResult_InterFace_CheckHeadphoneR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTitle_InterFace_CheckHeadphoneR
            // 
            lblTitle_InterFace_CheckHeadphoneR.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblTitle_InterFace_CheckHeadphoneR.AutoSize = true;
            lblTitle_InterFace_CheckHeadphoneR.BackColor = System.Drawing.Color.White;
            lblTitle_InterFace_CheckHeadphoneR.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTitle_InterFace_CheckHeadphoneR.ForeColor = System.Drawing.Color.Black;
            lblTitle_InterFace_CheckHeadphoneR.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblTitle_InterFace_CheckHeadphoneR.Location = new System.Drawing.Point(255, 105);
            lblTitle_InterFace_CheckHeadphoneR.Margin = new System.Windows.Forms.Padding(1);
            lblTitle_InterFace_CheckHeadphoneR.Name = "lblTitle_InterFace_CheckHeadphoneR";
            lblTitle_InterFace_CheckHeadphoneR.Size = new System.Drawing.Size(109, 35);
            lblTitle_InterFace_CheckHeadphoneR.TabIndex = 119;
            lblTitle_InterFace_CheckHeadphoneR.Text = "Check Headphone R";
            lblTitle_InterFace_CheckHeadphoneR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblResult_Camera_OL_CheckResolution
            // 
            lblResult_Camera_OL_CheckResolution.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblResult_Camera_OL_CheckResolution.AutoSize = true;
            lblResult_Camera_OL_CheckResolution.BackColor = System.Drawing.Color.White;
            tlpResultStatus.SetColumnSpan(lblResult_Camera_OL_CheckResolution, 2);
            lblResult_Camera_OL_CheckResolution.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblResult_Camera_OL_CheckResolution.ForeColor = System.Drawing.Color.Black;
            lblResult_Camera_OL_CheckResolution.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblResult_Camera_OL_CheckResolution.Location = new System.Drawing.Point(697, 179);
            lblResult_Camera_OL_CheckResolution.Margin = new System.Windows.Forms.Padding(1);
            lblResult_Camera_OL_CheckResolution.Name = "lblResult_Camera_OL_CheckResolution";
            lblResult_Camera_OL_CheckResolution.Size = new System.Drawing.Size(108, 35);
            lblResult_Camera_OL_CheckResolution.TabIndex = 87;
            lblResult_Camera_OL_CheckResolution.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblResult_Camera_IN_CheckResolution
            // 
            lblResult_Camera_IN_CheckResolution.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblResult_Camera_IN_CheckResolution.AutoSize = true;
            lblResult_Camera_IN_CheckResolution.BackColor = System.Drawing.Color.White;
            tlpResultStatus.SetColumnSpan(lblResult_Camera_IN_CheckResolution, 2);
            lblResult_Camera_IN_CheckResolution.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblResult_Camera_IN_CheckResolution.ForeColor = System.Drawing.Color.Black;
            lblResult_Camera_IN_CheckResolution.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblResult_Camera_IN_CheckResolution.Location = new System.Drawing.Point(587, 179);
            lblResult_Camera_IN_CheckResolution.Margin = new System.Windows.Forms.Padding(1);
            lblResult_Camera_IN_CheckResolution.Name = "lblResult_Camera_IN_CheckResolution";
            lblResult_Camera_IN_CheckResolution.Size = new System.Drawing.Size(108, 35);
            lblResult_Camera_IN_CheckResolution.TabIndex = 87;
            lblResult_Camera_IN_CheckResolution.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblResult_Camera_IN_CheckOpticalAxisGaps
            // 
            lblResult_Camera_IN_CheckOpticalAxisGaps.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblResult_Camera_IN_CheckOpticalAxisGaps.AutoSize = true;
            lblResult_Camera_IN_CheckOpticalAxisGaps.BackColor = System.Drawing.Color.White;
            tlpResultStatus.SetColumnSpan(lblResult_Camera_IN_CheckOpticalAxisGaps, 2);
            lblResult_Camera_IN_CheckOpticalAxisGaps.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblResult_Camera_IN_CheckOpticalAxisGaps.ForeColor = System.Drawing.Color.Black;
            lblResult_Camera_IN_CheckOpticalAxisGaps.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblResult_Camera_IN_CheckOpticalAxisGaps.Location = new System.Drawing.Point(587, 142);
            lblResult_Camera_IN_CheckOpticalAxisGaps.Margin = new System.Windows.Forms.Padding(1);
            lblResult_Camera_IN_CheckOpticalAxisGaps.Name = "lblResult_Camera_IN_CheckOpticalAxisGaps";
            lblResult_Camera_IN_CheckOpticalAxisGaps.Size = new System.Drawing.Size(108, 35);
            lblResult_Camera_IN_CheckOpticalAxisGaps.TabIndex = 87;
            lblResult_Camera_IN_CheckOpticalAxisGaps.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblResult_Camera_OL_CheckOpticalAxisGaps
            // 
            lblResult_Camera_OL_CheckOpticalAxisGaps.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblResult_Camera_OL_CheckOpticalAxisGaps.AutoSize = true;
            lblResult_Camera_OL_CheckOpticalAxisGaps.BackColor = System.Drawing.Color.White;
            tlpResultStatus.SetColumnSpan(lblResult_Camera_OL_CheckOpticalAxisGaps, 2);
            lblResult_Camera_OL_CheckOpticalAxisGaps.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblResult_Camera_OL_CheckOpticalAxisGaps.ForeColor = System.Drawing.Color.Black;
            lblResult_Camera_OL_CheckOpticalAxisGaps.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblResult_Camera_OL_CheckOpticalAxisGaps.Location = new System.Drawing.Point(697, 142);
            lblResult_Camera_OL_CheckOpticalAxisGaps.Margin = new System.Windows.Forms.Padding(1);
            lblResult_Camera_OL_CheckOpticalAxisGaps.Name = "lblResult_Camera_OL_CheckOpticalAxisGaps";
            lblResult_Camera_OL_CheckOpticalAxisGaps.Size = new System.Drawing.Size(108, 35);
            lblResult_Camera_OL_CheckOpticalAxisGaps.TabIndex = 87;
            lblResult_Camera_OL_CheckOpticalAxisGaps.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblResult_Camera_OR_CheckOpticalAxisGaps
            // 
            lblResult_Camera_OR_CheckOpticalAxisGaps.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblResult_Camera_OR_CheckOpticalAxisGaps.AutoSize = true;
            lblResult_Camera_OR_CheckOpticalAxisGaps.BackColor = System.Drawing.Color.White;
            tlpResultStatus.SetColumnSpan(lblResult_Camera_OR_CheckOpticalAxisGaps, 2);
            lblResult_Camera_OR_CheckOpticalAxisGaps.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblResult_Camera_OR_CheckOpticalAxisGaps.ForeColor = System.Drawing.Color.Black;
            lblResult_Camera_OR_CheckOpticalAxisGaps.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblResult_Camera_OR_CheckOpticalAxisGaps.Location = new System.Drawing.Point(807, 142);
            lblResult_Camera_OR_CheckOpticalAxisGaps.Margin = new System.Windows.Forms.Padding(1);
            lblResult_Camera_OR_CheckOpticalAxisGaps.Name = "lblResult_Camera_OR_CheckOpticalAxisGaps";
            lblResult_Camera_OR_CheckOpticalAxisGaps.Size = new System.Drawing.Size(113, 35);
            lblResult_Camera_OR_CheckOpticalAxisGaps.TabIndex = 87;
            lblResult_Camera_OR_CheckOpticalAxisGaps.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblResult_Camera_IN_GetTestImageCHART
            // 
            lblResult_Camera_IN_GetTestImageCHART.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblResult_Camera_IN_GetTestImageCHART.AutoSize = true;
            lblResult_Camera_IN_GetTestImageCHART.BackColor = System.Drawing.Color.White;
            tlpResultStatus.SetColumnSpan(lblResult_Camera_IN_GetTestImageCHART, 2);
            lblResult_Camera_IN_GetTestImageCHART.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblResult_Camera_IN_GetTestImageCHART.ForeColor = System.Drawing.Color.Black;
            lblResult_Camera_IN_GetTestImageCHART.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblResult_Camera_IN_GetTestImageCHART.Location = new System.Drawing.Point(587, 68);
            lblResult_Camera_IN_GetTestImageCHART.Margin = new System.Windows.Forms.Padding(1);
            lblResult_Camera_IN_GetTestImageCHART.Name = "lblResult_Camera_IN_GetTestImageCHART";
            lblResult_Camera_IN_GetTestImageCHART.Size = new System.Drawing.Size(108, 35);
            lblResult_Camera_IN_GetTestImageCHART.TabIndex = 87;
            lblResult_Camera_IN_GetTestImageCHART.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblResult_Camera_OL_GetTestImageCHART
            // 
            lblResult_Camera_OL_GetTestImageCHART.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblResult_Camera_OL_GetTestImageCHART.AutoSize = true;
            lblResult_Camera_OL_GetTestImageCHART.BackColor = System.Drawing.Color.White;
            tlpResultStatus.SetColumnSpan(lblResult_Camera_OL_GetTestImageCHART, 2);
            lblResult_Camera_OL_GetTestImageCHART.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblResult_Camera_OL_GetTestImageCHART.ForeColor = System.Drawing.Color.Black;
            lblResult_Camera_OL_GetTestImageCHART.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblResult_Camera_OL_GetTestImageCHART.Location = new System.Drawing.Point(697, 68);
            lblResult_Camera_OL_GetTestImageCHART.Margin = new System.Windows.Forms.Padding(1);
            lblResult_Camera_OL_GetTestImageCHART.Name = "lblResult_Camera_OL_GetTestImageCHART";
            lblResult_Camera_OL_GetTestImageCHART.Size = new System.Drawing.Size(108, 35);
            lblResult_Camera_OL_GetTestImageCHART.TabIndex = 87;
            lblResult_Camera_OL_GetTestImageCHART.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblResult_Camera_OR_GetTestImageCHART
            // 
            lblResult_Camera_OR_GetTestImageCHART.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblResult_Camera_OR_GetTestImageCHART.AutoSize = true;
            lblResult_Camera_OR_GetTestImageCHART.BackColor = System.Drawing.Color.White;
            tlpResultStatus.SetColumnSpan(lblResult_Camera_OR_GetTestImageCHART, 2);
            lblResult_Camera_OR_GetTestImageCHART.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblResult_Camera_OR_GetTestImageCHART.ForeColor = System.Drawing.Color.Black;
            lblResult_Camera_OR_GetTestImageCHART.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblResult_Camera_OR_GetTestImageCHART.Location = new System.Drawing.Point(807, 68);
            lblResult_Camera_OR_GetTestImageCHART.Margin = new System.Windows.Forms.Padding(1);
            lblResult_Camera_OR_GetTestImageCHART.Name = "lblResult_Camera_OR_GetTestImageCHART";
            lblResult_Camera_OR_GetTestImageCHART.Size = new System.Drawing.Size(113, 35);
            lblResult_Camera_OR_GetTestImageCHART.TabIndex = 87;
            lblResult_Camera_OR_GetTestImageCHART.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTitle_Camera_GetTestImageCHART
            // 
            lblTitle_Camera_GetTestImageCHART.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblTitle_Camera_GetTestImageCHART.AutoSize = true;
            lblTitle_Camera_GetTestImageCHART.BackColor = System.Drawing.Color.White;
            lblTitle_Camera_GetTestImageCHART.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTitle_Camera_GetTestImageCHART.ForeColor = System.Drawing.Color.Black;
            lblTitle_Camera_GetTestImageCHART.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblTitle_Camera_GetTestImageCHART.Location = new System.Drawing.Point(476, 68);
            lblTitle_Camera_GetTestImageCHART.Margin = new System.Windows.Forms.Padding(1);
            lblTitle_Camera_GetTestImageCHART.Name = "lblTitle_Camera_GetTestImageCHART";
            lblTitle_Camera_GetTestImageCHART.Size = new System.Drawing.Size(109, 35);
            lblTitle_Camera_GetTestImageCHART.TabIndex = 298;
            lblTitle_Camera_GetTestImageCHART.Text = "Get Test Image CHART";
            lblTitle_Camera_GetTestImageCHART.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTitle_Camera_CheckStain
            // 
            lblTitle_Camera_CheckStain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblTitle_Camera_CheckStain.AutoSize = true;
            lblTitle_Camera_CheckStain.BackColor = System.Drawing.Color.White;
            lblTitle_Camera_CheckStain.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTitle_Camera_CheckStain.ForeColor = System.Drawing.Color.Black;
            lblTitle_Camera_CheckStain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblTitle_Camera_CheckStain.Location = new System.Drawing.Point(476, 105);
            lblTitle_Camera_CheckStain.Margin = new System.Windows.Forms.Padding(1);
            lblTitle_Camera_CheckStain.Name = "lblTitle_Camera_CheckStain";
            lblTitle_Camera_CheckStain.Size = new System.Drawing.Size(109, 35);
            lblTitle_Camera_CheckStain.TabIndex = 298;
            lblTitle_Camera_CheckStain.Text = "Check Stain";
            lblTitle_Camera_CheckStain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblResult_Camera_IN_CheckStain
            // 
            lblResult_Camera_IN_CheckStain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblResult_Camera_IN_CheckStain.AutoSize = true;
            lblResult_Camera_IN_CheckStain.BackColor = System.Drawing.Color.White;
            tlpResultStatus.SetColumnSpan(lblResult_Camera_IN_CheckStain, 2);
            lblResult_Camera_IN_CheckStain.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblResult_Camera_IN_CheckStain.ForeColor = System.Drawing.Color.Black;
            lblResult_Camera_IN_CheckStain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblResult_Camera_IN_CheckStain.Location = new System.Drawing.Point(587, 105);
            lblResult_Camera_IN_CheckStain.Margin = new System.Windows.Forms.Padding(1);
            lblResult_Camera_IN_CheckStain.Name = "lblResult_Camera_IN_CheckStain";
            lblResult_Camera_IN_CheckStain.Size = new System.Drawing.Size(108, 35);
            lblResult_Camera_IN_CheckStain.TabIndex = 87;
            lblResult_Camera_IN_CheckStain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblResult_Camera_OL_CheckStain
            // 
            lblResult_Camera_OL_CheckStain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblResult_Camera_OL_CheckStain.AutoSize = true;
            lblResult_Camera_OL_CheckStain.BackColor = System.Drawing.Color.White;
            tlpResultStatus.SetColumnSpan(lblResult_Camera_OL_CheckStain, 2);
            lblResult_Camera_OL_CheckStain.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblResult_Camera_OL_CheckStain.ForeColor = System.Drawing.Color.Black;
            lblResult_Camera_OL_CheckStain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblResult_Camera_OL_CheckStain.Location = new System.Drawing.Point(697, 105);
            lblResult_Camera_OL_CheckStain.Margin = new System.Windows.Forms.Padding(1);
            lblResult_Camera_OL_CheckStain.Name = "lblResult_Camera_OL_CheckStain";
            lblResult_Camera_OL_CheckStain.Size = new System.Drawing.Size(108, 35);
            lblResult_Camera_OL_CheckStain.TabIndex = 87;
            lblResult_Camera_OL_CheckStain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblResult_Camera_OR_CheckStain
            // 
            lblResult_Camera_OR_CheckStain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblResult_Camera_OR_CheckStain.AutoSize = true;
            lblResult_Camera_OR_CheckStain.BackColor = System.Drawing.Color.White;
            tlpResultStatus.SetColumnSpan(lblResult_Camera_OR_CheckStain, 2);
            lblResult_Camera_OR_CheckStain.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblResult_Camera_OR_CheckStain.ForeColor = System.Drawing.Color.Black;
            lblResult_Camera_OR_CheckStain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblResult_Camera_OR_CheckStain.Location = new System.Drawing.Point(807, 105);
            lblResult_Camera_OR_CheckStain.Margin = new System.Windows.Forms.Padding(1);
            lblResult_Camera_OR_CheckStain.Name = "lblResult_Camera_OR_CheckStain";
            lblResult_Camera_OR_CheckStain.Size = new System.Drawing.Size(113, 35);
            lblResult_Camera_OR_CheckStain.TabIndex = 87;
            lblResult_Camera_OR_CheckStain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label39
            // 
            label39.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            label39.AutoSize = true;
            label39.BackColor = System.Drawing.Color.White;
            label39.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label39.ForeColor = System.Drawing.Color.Black;
            label39.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label39.Location = new System.Drawing.Point(1, 253);
            label39.Margin = new System.Windows.Forms.Padding(1);
            label39.Name = "label39";
            label39.Size = new System.Drawing.Size(31, 35);
            label39.TabIndex = 166;
            label39.Text = "7";
            label39.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            label8.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            label8.AutoSize = true;
            label8.BackColor = System.Drawing.Color.White;
            label8.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label8.ForeColor = System.Drawing.Color.Black;
            label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label8.Location = new System.Drawing.Point(1, 290);
            label8.Margin = new System.Windows.Forms.Padding(1);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(31, 40);
            label8.TabIndex = 166;
            label8.Text = "8";
            label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTitle_Camera_CalibrateParallax
            // 
            lblTitle_Camera_CalibrateParallax.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblTitle_Camera_CalibrateParallax.AutoSize = true;
            lblTitle_Camera_CalibrateParallax.BackColor = System.Drawing.Color.White;
            lblTitle_Camera_CalibrateParallax.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTitle_Camera_CalibrateParallax.ForeColor = System.Drawing.Color.Black;
            lblTitle_Camera_CalibrateParallax.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblTitle_Camera_CalibrateParallax.Location = new System.Drawing.Point(476, 253);
            lblTitle_Camera_CalibrateParallax.Margin = new System.Windows.Forms.Padding(1);
            lblTitle_Camera_CalibrateParallax.Name = "lblTitle_Camera_CalibrateParallax";
            lblTitle_Camera_CalibrateParallax.Size = new System.Drawing.Size(109, 35);
            lblTitle_Camera_CalibrateParallax.TabIndex = 298;
            lblTitle_Camera_CalibrateParallax.Text = "Calibrate Parallax";
            lblTitle_Camera_CalibrateParallax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblResult_Camera_CalibrateParallax
            // 
            lblResult_Camera_CalibrateParallax.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblResult_Camera_CalibrateParallax.AutoSize = true;
            lblResult_Camera_CalibrateParallax.BackColor = System.Drawing.Color.White;
            tlpResultStatus.SetColumnSpan(lblResult_Camera_CalibrateParallax, 2);
            lblResult_Camera_CalibrateParallax.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblResult_Camera_CalibrateParallax.ForeColor = System.Drawing.Color.Black;
            lblResult_Camera_CalibrateParallax.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblResult_Camera_CalibrateParallax.Location = new System.Drawing.Point(807, 253);
            lblResult_Camera_CalibrateParallax.Margin = new System.Windows.Forms.Padding(1);
            lblResult_Camera_CalibrateParallax.Name = "lblResult_Camera_CalibrateParallax";
            lblResult_Camera_CalibrateParallax.Size = new System.Drawing.Size(113, 35);
            lblResult_Camera_CalibrateParallax.TabIndex = 87;
            lblResult_Camera_CalibrateParallax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel10
            // 
            panel10.BackColor = System.Drawing.Color.LightGray;
            tlpResultStatus.SetColumnSpan(panel10, 4);
            panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            panel10.Location = new System.Drawing.Point(587, 253);
            panel10.Margin = new System.Windows.Forms.Padding(1);
            panel10.Name = "panel10";
            panel10.Size = new System.Drawing.Size(218, 35);
            panel10.TabIndex = 300;
            // 
            // label9
            // 
            label9.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            label9.AutoSize = true;
            label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            tlpResultStatus.SetColumnSpan(label9, 3);
            label9.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label9.ForeColor = System.Drawing.Color.Black;
            label9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label9.Location = new System.Drawing.Point(255, 1);
            label9.Margin = new System.Windows.Forms.Padding(1);
            label9.Name = "label9";
            tlpResultStatus.SetRowSpan(label9, 2);
            label9.Size = new System.Drawing.Size(219, 28);
            label9.TabIndex = 72;
            label9.Text = "InterFace";
            label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTitle_Result_CheckIRNOPConnection
            // 
            lblTitle_Result_CheckIRNOPConnection.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblTitle_Result_CheckIRNOPConnection.AutoSize = true;
            lblTitle_Result_CheckIRNOPConnection.BackColor = System.Drawing.Color.White;
            lblTitle_Result_CheckIRNOPConnection.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTitle_Result_CheckIRNOPConnection.ForeColor = System.Drawing.Color.Black;
            lblTitle_Result_CheckIRNOPConnection.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblTitle_Result_CheckIRNOPConnection.Location = new System.Drawing.Point(34, 105);
            lblTitle_Result_CheckIRNOPConnection.Margin = new System.Windows.Forms.Padding(1);
            lblTitle_Result_CheckIRNOPConnection.Name = "lblTitle_Result_CheckIRNOPConnection";
            lblTitle_Result_CheckIRNOPConnection.Size = new System.Drawing.Size(109, 35);
            lblTitle_Result_CheckIRNOPConnection.TabIndex = 87;
            lblTitle_Result_CheckIRNOPConnection.Text = "Check \r\nIRNOP Connection";
            lblTitle_Result_CheckIRNOPConnection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblResult_Result_CheckIRNOPConnection
            // 
            lblResult_Result_CheckIRNOPConnection.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblResult_Result_CheckIRNOPConnection.AutoSize = true;
            lblResult_Result_CheckIRNOPConnection.BackColor = System.Drawing.Color.White;
            tlpResultStatus.SetColumnSpan(lblResult_Result_CheckIRNOPConnection, 2);
            lblResult_Result_CheckIRNOPConnection.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblResult_Result_CheckIRNOPConnection.ForeColor = System.Drawing.Color.Black;
            lblResult_Result_CheckIRNOPConnection.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblResult_Result_CheckIRNOPConnection.Location = new System.Drawing.Point(145, 105);
            lblResult_Result_CheckIRNOPConnection.Margin = new System.Windows.Forms.Padding(1);
            lblResult_Result_CheckIRNOPConnection.Name = "lblResult_Result_CheckIRNOPConnection";
            lblResult_Result_CheckIRNOPConnection.Size = new System.Drawing.Size(108, 35);
            lblResult_Result_CheckIRNOPConnection.TabIndex = 87;
            lblResult_Result_CheckIRNOPConnection.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTitle_Result_WriteInspectionLogOKNG
            // 
            lblTitle_Result_WriteInspectionLogOKNG.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblTitle_Result_WriteInspectionLogOKNG.AutoSize = true;
            lblTitle_Result_WriteInspectionLogOKNG.BackColor = System.Drawing.Color.White;
            lblTitle_Result_WriteInspectionLogOKNG.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTitle_Result_WriteInspectionLogOKNG.ForeColor = System.Drawing.Color.Black;
            lblTitle_Result_WriteInspectionLogOKNG.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblTitle_Result_WriteInspectionLogOKNG.Location = new System.Drawing.Point(34, 290);
            lblTitle_Result_WriteInspectionLogOKNG.Margin = new System.Windows.Forms.Padding(1);
            lblTitle_Result_WriteInspectionLogOKNG.Name = "lblTitle_Result_WriteInspectionLogOKNG";
            lblTitle_Result_WriteInspectionLogOKNG.Size = new System.Drawing.Size(109, 40);
            lblTitle_Result_WriteInspectionLogOKNG.TabIndex = 103;
            lblTitle_Result_WriteInspectionLogOKNG.Text = "Write\r\nInspection Log OK/NG";
            lblTitle_Result_WriteInspectionLogOKNG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblResult_Result_WriteInspectionLogOKNG
            // 
            lblResult_Result_WriteInspectionLogOKNG.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblResult_Result_WriteInspectionLogOKNG.AutoSize = true;
            lblResult_Result_WriteInspectionLogOKNG.BackColor = System.Drawing.Color.White;
            tlpResultStatus.SetColumnSpan(lblResult_Result_WriteInspectionLogOKNG, 2);
            lblResult_Result_WriteInspectionLogOKNG.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblResult_Result_WriteInspectionLogOKNG.ForeColor = System.Drawing.Color.Black;
            lblResult_Result_WriteInspectionLogOKNG.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblResult_Result_WriteInspectionLogOKNG.Location = new System.Drawing.Point(145, 290);
            lblResult_Result_WriteInspectionLogOKNG.Margin = new System.Windows.Forms.Padding(1);
            lblResult_Result_WriteInspectionLogOKNG.Name = "lblResult_Result_WriteInspectionLogOKNG";
            lblResult_Result_WriteInspectionLogOKNG.Size = new System.Drawing.Size(108, 40);
            lblResult_Result_WriteInspectionLogOKNG.TabIndex = 87;
            lblResult_Result_WriteInspectionLogOKNG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTitle_Result_VisualInspect
            // 
            lblTitle_Result_VisualInspect.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblTitle_Result_VisualInspect.AutoSize = true;
            lblTitle_Result_VisualInspect.BackColor = System.Drawing.Color.White;
            lblTitle_Result_VisualInspect.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTitle_Result_VisualInspect.ForeColor = System.Drawing.Color.Black;
            lblTitle_Result_VisualInspect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblTitle_Result_VisualInspect.Location = new System.Drawing.Point(34, 253);
            lblTitle_Result_VisualInspect.Margin = new System.Windows.Forms.Padding(1);
            lblTitle_Result_VisualInspect.Name = "lblTitle_Result_VisualInspect";
            lblTitle_Result_VisualInspect.Size = new System.Drawing.Size(109, 35);
            lblTitle_Result_VisualInspect.TabIndex = 103;
            lblTitle_Result_VisualInspect.Text = "Visual Inspect";
            lblTitle_Result_VisualInspect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblResult_Result_VisualInspect
            // 
            lblResult_Result_VisualInspect.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblResult_Result_VisualInspect.AutoSize = true;
            lblResult_Result_VisualInspect.BackColor = System.Drawing.Color.White;
            tlpResultStatus.SetColumnSpan(lblResult_Result_VisualInspect, 2);
            lblResult_Result_VisualInspect.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblResult_Result_VisualInspect.ForeColor = System.Drawing.Color.Black;
            lblResult_Result_VisualInspect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblResult_Result_VisualInspect.Location = new System.Drawing.Point(145, 253);
            lblResult_Result_VisualInspect.Margin = new System.Windows.Forms.Padding(1);
            lblResult_Result_VisualInspect.Name = "lblResult_Result_VisualInspect";
            lblResult_Result_VisualInspect.Size = new System.Drawing.Size(108, 35);
            lblResult_Result_VisualInspect.TabIndex = 87;
            lblResult_Result_VisualInspect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTitle_Result_WriteInspectionLogStart
            // 
            lblTitle_Result_WriteInspectionLogStart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblTitle_Result_WriteInspectionLogStart.AutoSize = true;
            lblTitle_Result_WriteInspectionLogStart.BackColor = System.Drawing.Color.White;
            lblTitle_Result_WriteInspectionLogStart.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTitle_Result_WriteInspectionLogStart.ForeColor = System.Drawing.Color.Black;
            lblTitle_Result_WriteInspectionLogStart.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblTitle_Result_WriteInspectionLogStart.Location = new System.Drawing.Point(34, 216);
            lblTitle_Result_WriteInspectionLogStart.Margin = new System.Windows.Forms.Padding(1);
            lblTitle_Result_WriteInspectionLogStart.Name = "lblTitle_Result_WriteInspectionLogStart";
            lblTitle_Result_WriteInspectionLogStart.Size = new System.Drawing.Size(109, 35);
            lblTitle_Result_WriteInspectionLogStart.TabIndex = 119;
            lblTitle_Result_WriteInspectionLogStart.Text = "Write \r\nInspection Log Start";
            lblTitle_Result_WriteInspectionLogStart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblResult_Result_WriteInspectionLogStart
            // 
            lblResult_Result_WriteInspectionLogStart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblResult_Result_WriteInspectionLogStart.AutoSize = true;
            lblResult_Result_WriteInspectionLogStart.BackColor = System.Drawing.Color.White;
        }
        #endregion // FormMain.CameraRows.Designer.cs Partial クラス宣言
    }
}
