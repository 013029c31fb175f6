using System;
using System.Drawing;
using System.Windows.Forms;

namespace CR_CAM_IF
{
	public partial class FormMain : ZenneLin.MioForm
	{
        private void InitializeComponentImagesAndCounters()
        {
            //
            // label42
            // 
            label42.AutoSize = true;
            label42.BackColor = Color.White;
            label42.Font = new Font("Franklin Gothic Medium", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            label42.ForeColor = Color.Black;
            label42.ImeMode = ImeMode.NoControl;
            label42.Location = new Point(34, 343);
            label42.Margin = new Padding(1, 1, 1, 1);
            label42.Name = "label42";
            label42.Size = new Size(218, 36);
            label42.TabIndex = 410;
            label42.Text = "データリスト送信";
            label42.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label43
            // 
            label43.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            label43.AutoSize = true;
            label43.BackColor = Color.FromArgb(128, 255, 128);
            label43.Font = new Font("Franklin Gothic Medium", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            label43.ForeColor = Color.Black;
            label43.ImeMode = ImeMode.NoControl;
            label43.Location = new Point(334, 1);
            label43.Margin = new Padding(1, 1, 1, 1);
            label43.Name = "label43";
            label43.Size = new Size(95, 36);
            label43.TabIndex = 72;
            label43.Text = "結果2";
            label43.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblPCName
            // 
            this.lblPCName.AutoEllipsis = true;
            this.lblPCName.BackColor = System.Drawing.Color.White;
            this.lblPCName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPCName.Font = new System.Drawing.Font("Franklin Gothic Medium", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblPCName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPCName.Location = new System.Drawing.Point(1718, 87);
            this.lblPCName.Name = "lblPCName";
            this.lblPCName.Size = new System.Drawing.Size(177, 20);
            this.lblPCName.TabIndex = 413;
            this.lblPCName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label93
            // 
            this.label93.AutoEllipsis = true;
            this.label93.Font = new System.Drawing.Font("Franklin Gothic Medium", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label93.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label93.Location = new System.Drawing.Point(1578, 86);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(141, 20);
            this.label93.TabIndex = 412;
            this.label93.Text = "PC Name(End 13 Degits)";
            this.label93.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblResult
            // 
            this.lblResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblResult.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblResult.Font = new System.Drawing.Font("Franklin Gothic Medium", 42F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblResult.ForeColor = System.Drawing.Color.Black;
            this.lblResult.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblResult.Location = new System.Drawing.Point(15, 906);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(212, 123);
            this.lblResult.TabIndex = 122;
            this.lblResult.Text = "OK";
            this.lblResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLineNumber
            // 
            this.lblLineNumber.AutoEllipsis = true;
            this.lblLineNumber.BackColor = System.Drawing.Color.White;
            this.lblLineNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLineNumber.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLineNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblLineNumber.Location = new System.Drawing.Point(1140, 34);
            this.lblLineNumber.Name = "lblLineNumber";
            this.lblLineNumber.Size = new System.Drawing.Size(90, 22);
            this.lblLineNumber.TabIndex = 444;
            this.lblLineNumber.Text = "123456789";
            this.lblLineNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label69
            // 
            this.label69.AutoEllipsis = true;
            this.label69.BackColor = System.Drawing.Color.Aquamarine;
            this.label69.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label69.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label69.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label69.Location = new System.Drawing.Point(1140, 12);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(90, 25);
            this.label69.TabIndex = 443;
            this.label69.Text = "Line Number";
            this.label69.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnlBarcode
            // 
            this.pnlBarcode.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlBarcode.Controls.Add(this.lblPromptBarcode);
            this.pnlBarcode.Controls.Add(this.label46);
            this.pnlBarcode.Controls.Add(this.txtBarcode);
            this.pnlBarcode.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlBarcode.Location = new System.Drawing.Point(771, 451);
            this.pnlBarcode.Name = "pnlBarcode";
            this.pnlBarcode.Size = new System.Drawing.Size(359, 111);
            this.pnlBarcode.TabIndex = 451;
            this.pnlBarcode.Visible = false;
            // 
            // lblPromptBarcode
            // 
            this.lblPromptBarcode.BackColor = System.Drawing.Color.White;
            this.lblPromptBarcode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPromptBarcode.Font = new System.Drawing.Font("Franklin Gothic Medium", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPromptBarcode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPromptBarcode.Location = new System.Drawing.Point(4, 10);
            this.lblPromptBarcode.Name = "lblPromptBarcode";
            this.lblPromptBarcode.Size = new System.Drawing.Size(351, 69);
            this.lblPromptBarcode.TabIndex = 412;
            this.lblPromptBarcode.Text = "Scan Barcode";
            this.lblPromptBarcode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPromptBarcode.Visible = false;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label46.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label46.Location = new System.Drawing.Point(11, 86);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(60, 16);
            this.label46.TabIndex = 414;
            this.label46.Text = "Barcode ：";
            // 
            // txtBarcode
            // 
            this.txtBarcode.Font = new System.Drawing.Font("Franklin Gothic Medium", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBarcode.Location = new System.Drawing.Point(73, 82);
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Size = new System.Drawing.Size(192, 21);
            this.txtBarcode.TabIndex = 413;
            this.txtBarcode.Visible = false;
            // 
            // pbChart_IN
            // 
            this.pbChart_IN.BackColor = Color.Silver;
            this.pbChart_IN.Dock = DockStyle.Fill;
            this.pbChart_IN.Location = new System.Drawing.Point(0, 0);
            this.pbChart_IN.Margin = new System.Windows.Forms.Padding(0);
            this.pbChart_IN.Name = "pbChart_IN";
            this.pbChart_IN.Size = new System.Drawing.Size(640, 480);
            this.pbChart_IN.TabIndex = 458;
            this.pbChart_IN.TabStop = false;
            // 
            // pbChart_OL
            // 
            this.pbChart_OL.BackColor = Color.Silver;
            this.pbChart_OL.Dock = DockStyle.Fill;
            this.pbChart_OL.Location = new System.Drawing.Point(0, 0);
            this.pbChart_OL.Margin = new System.Windows.Forms.Padding(0);
            this.pbChart_OL.Name = "pbChart_OL";
            this.pbChart_OL.Size = new System.Drawing.Size(640, 480);
            this.pbChart_OL.TabIndex = 459;
            this.pbChart_OL.TabStop = false;
            // 
            // pbChart_OR
            // 
            this.pbChart_OR.BackColor = Color.Silver;
            this.pbChart_OR.Dock = DockStyle.Fill;
            this.pbChart_OR.Location = new System.Drawing.Point(0, 0);
            this.pbChart_OR.Margin = new System.Windows.Forms.Padding(0);
            this.pbChart_OR.Name = "pbChart_OR";
            this.pbChart_OR.Size = new System.Drawing.Size(640, 480);
            this.pbChart_OR.TabIndex = 460;
            this.pbChart_OR.TabStop = false;
            // 
            // pbWhite_IN
            // 
            this.pbWhite_IN.BackColor = Color.Silver;
            this.pbWhite_IN.BorderStyle = BorderStyle.FixedSingle;
            this.pbWhite_IN.Dock = DockStyle.Fill;
            this.pbWhite_IN.Location = new System.Drawing.Point(0, 0);
            this.pbWhite_IN.Margin = new Padding(0);
            this.pbWhite_IN.Name = "pbWhite_IN";
            this.pbWhite_IN.Size = new System.Drawing.Size(320, 240);
            this.pbWhite_IN.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbWhite_IN.TabIndex = 461;
            this.pbWhite_IN.TabStop = false;
            // 
            // pbWhite_OL
            // 
            this.pbWhite_OL.BackColor = Color.Silver;
            this.pbWhite_OL.BorderStyle = BorderStyle.FixedSingle;
            this.pbWhite_OL.Location = new System.Drawing.Point(2, 0);
            this.pbWhite_OL.Margin = new Padding(0);
            this.pbWhite_OL.Name = "pbWhite_OL";
            this.pbWhite_OL.Size = new System.Drawing.Size(320, 240);
            this.pbWhite_OL.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbWhite_OL.TabIndex = 462;
            this.pbWhite_OL.TabStop = false;
            // 
            // pbWhite_OR
            // 
            this.pbWhite_OR.BackColor = Color.Silver;
            this.pbWhite_OR.BorderStyle = BorderStyle.FixedSingle;
            this.pbWhite_OR.Dock = DockStyle.Fill;
            this.pbWhite_OR.Location = new System.Drawing.Point(0, 0);
            this.pbWhite_OR.Margin = new Padding(0);
            this.pbWhite_OR.Name = "pbWhite_OR";
            this.pbWhite_OR.Size = new System.Drawing.Size(320, 240);
            this.pbWhite_OR.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbWhite_OR.TabIndex = 463;
            this.pbWhite_OR.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 640F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 640F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 640F));
            this.tableLayoutPanel2.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel3, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel4, 2, 0);
            this.tableLayoutPanel2.Location = new Point(0, 421);
            this.tableLayoutPanel2.Margin = new Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 480F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1915, 480);
            this.tableLayoutPanel2.TabIndex = 464;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.Brown;
            this.panel2.Controls.Add(this.panel11);
            this.panel2.Controls.Add(this.pbChart_IN);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Margin = new Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(640, 480);
            this.panel2.TabIndex = 461;
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.Color.Yellow;
            this.panel11.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel11.Location = new System.Drawing.Point(638, 0);
            this.panel11.Margin = new Padding(0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(2, 480);
            this.panel11.TabIndex = 460;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel12);
            this.panel3.Controls.Add(this.pbChart_OL);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(640, 0);
            this.panel3.Margin = new Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(640, 480);
            this.panel3.TabIndex = 462;
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.Color.Yellow;
            this.panel12.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel12.Location = new System.Drawing.Point(638, 0);
            this.panel12.Margin = new Padding(0);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(2, 480);
            this.panel12.TabIndex = 460;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.pbChart_OR);
            this.panel4.Dock = DockStyle.Fill;
            this.panel4.Location = new Point(1280, 0);
            this.panel4.Margin = new Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(640, 480);
            this.panel4.TabIndex = 463;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 320F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 324F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 320F));
            this.tableLayoutPanel3.Controls.Add(this.panel5, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.panel8, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.panel9, 2, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(930, 148);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 240F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(964, 240);
            this.tableLayoutPanel3.TabIndex = 465;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.pbWhite_IN);
            this.panel5.Dock = DockStyle.Fill;
            this.panel5.Location = new Point(0, 0);
            this.panel5.Margin = new Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(320, 240);
            this.panel5.TabIndex = 0;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.pbWhite_OL);
            this.panel8.Dock = DockStyle.Fill;
            this.panel8.Location = new Point(320, 0);
            this.panel8.Margin = new Padding(0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(324, 240);
            this.panel8.TabIndex = 0;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.pbWhite_OR);
            this.panel9.Dock = DockStyle.Fill;
            this.panel9.Location = new Point(644, 0);
            this.panel9.Margin = new Padding(0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(320, 240);
            this.panel9.TabIndex = 0;
            //
            // panel1
            // 
            this.panel1.BackColor = SystemColors.Control;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblTestCountCHECKNG);
            this.panel1.Controls.Add(this.lblTestCountCHECKOK);
            this.panel1.Controls.Add(this.lblTestCountERROR);
            this.panel1.Controls.Add(this.lblTestCountSTOP);
            this.panel1.Controls.Add(this.label48);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.lblTestCountNG);
            this.panel1.Controls.Add(this.lblTestCountHO);
            this.panel1.Controls.Add(this.lblTestCountOK);
            this.panel1.Controls.Add(this.lblTestCountTotal);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label52);
            this.panel1.Controls.Add(this.label94);
            this.panel1.Font = new Font("Franklin Gothic Medium", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            this.panel1.Location = new Point(1252, 11);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 45);
            this.panel1.TabIndex = 466;
            // 
            // lblTestCountCHECKNG
            // 
            this.lblTestCountCHECKNG.AutoEllipsis = true;
            this.lblTestCountCHECKNG.BackColor = Color.White;
            this.lblTestCountCHECKNG.BorderStyle = BorderStyle.FixedSingle;
            this.lblTestCountCHECKNG.Font = new Font("Franklin Gothic Medium", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            this.lblTestCountCHECKNG.ImeMode = ImeMode.NoControl;
            this.lblTestCountCHECKNG.Location = new Point(560, 21);
            this.lblTestCountCHECKNG.Name = "lblTestCountCHECKNG";
            this.lblTestCountCHECKNG.Size = new System.Drawing.Size(80, 22);
            this.lblTestCountCHECKNG.TabIndex = 25;
            this.lblTestCountCHECKNG.Text = "0";
            this.lblTestCountCHECKNG.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblTestCountCHECKOK
            // 
            this.lblTestCountCHECKOK.AutoEllipsis = true;
            this.lblTestCountCHECKOK.BackColor = Color.White;
            this.lblTestCountCHECKOK.BorderStyle = BorderStyle.FixedSingle;
            this.lblTestCountCHECKOK.Font = new Font("Franklin Gothic Medium", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            this.lblTestCountCHECKOK.ImeMode = ImeMode.NoControl;
            this.lblTestCountCHECKOK.Location = new Point(480, 21);
            this.lblTestCountCHECKOK.Name = "lblTestCountCHECKOK";
            this.lblTestCountCHECKOK.Size = new System.Drawing.Size(80, 22);
            this.lblTestCountCHECKOK.TabIndex = 25;
            this.lblTestCountCHECKOK.Text = "0";
            this.lblTestCountCHECKOK.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblTestCountERROR
            // 
            this.lblTestCountERROR.AutoEllipsis = true;
            this.lblTestCountERROR.BackColor = Color.White;
            this.lblTestCountERROR.BorderStyle = BorderStyle.FixedSingle;
            this.lblTestCountERROR.Font = new Font("Franklin Gothic Medium", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            this.lblTestCountERROR.ImeMode = ImeMode.NoControl;
            this.lblTestCountERROR.Location = new Point(400, 21);
            this.lblTestCountERROR.Name = "lblTestCountERROR";
            this.lblTestCountERROR.Size = new System.Drawing.Size(80, 22);
            this.lblTestCountERROR.TabIndex = 25;
            this.lblTestCountERROR.Text = "0";
            this.lblTestCountERROR.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblTestCountSTOP
            // 
            this.lblTestCountSTOP.AutoEllipsis = true;
            this.lblTestCountSTOP.BackColor = Color.White;
            this.lblTestCountSTOP.BorderStyle = BorderStyle.FixedSingle;
            this.lblTestCountSTOP.Font = new Font("Franklin Gothic Medium", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            this.lblTestCountSTOP.ImeMode = ImeMode.NoControl;
            this.lblTestCountSTOP.Location = new Point(320, 21);
            this.lblTestCountSTOP.Name = "lblTestCountSTOP";
            this.lblTestCountSTOP.Size = new System.Drawing.Size(80, 22);
            this.lblTestCountSTOP.TabIndex = 24;
            this.lblTestCountSTOP.Text = "0";
            this.lblTestCountSTOP.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label48
            // 
            this.label48.AutoEllipsis = true;
            this.label48.BackColor = Color.Red;
            this.label48.BorderStyle = BorderStyle.FixedSingle;
            this.label48.Font = new Font("Franklin Gothic Medium", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            this.label48.ImeMode = ImeMode.NoControl;
            this.label48.Location = new Point(560, 0);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(80, 22);
            this.label48.TabIndex = 25;
            this.label48.Text = "CHECK NG";
            this.label48.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoEllipsis = true;
            this.label3.BackColor = Color.LimeGreen;
            this.label3.BorderStyle = BorderStyle.FixedSingle;
            this.label3.Font = new Font("Franklin Gothic Medium", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            this.label3.ImeMode = ImeMode.NoControl;
            this.label3.Location = new Point(480, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 22);
            this.label3.TabIndex = 25;
            this.label3.Text = "CHECK OK";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            this.label4.BackColor = Color.Orange;
            this.label4.BorderStyle = BorderStyle.FixedSingle;
            this.label4.Font = new Font("Franklin Gothic Medium", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            this.label4.ImeMode = ImeMode.NoControl;
            this.label4.Location = new Point(400, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 22);
            this.label4.TabIndex = 25;
            this.label4.Text = "ERROR Count";
            this.label4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblTestCountNG
            // 
            this.lblTestCountNG.AutoEllipsis = true;
            this.lblTestCountNG.BackColor = Color.White;
            this.lblTestCountNG.BorderStyle = BorderStyle.FixedSingle;
            this.lblTestCountNG.Font = new Font("Franklin Gothic Medium", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            this.lblTestCountNG.ImeMode = ImeMode.NoControl;
            this.lblTestCountNG.Location = new Point(240, 21);
            this.lblTestCountNG.Name = "lblTestCountNG";
            this.lblTestCountNG.Size = new System.Drawing.Size(80, 22);
            this.lblTestCountNG.TabIndex = 23;
            this.lblTestCountNG.Text = "0";
            this.lblTestCountNG.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblTestCountHO
            // 
            this.lblTestCountHO.AutoEllipsis = true;
            this.lblTestCountHO.BackColor = Color.White;
            this.lblTestCountHO.BorderStyle = BorderStyle.FixedSingle;
            this.lblTestCountHO.Font = new Font("Franklin Gothic Medium", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            this.lblTestCountHO.ImeMode = ImeMode.NoControl;
            this.lblTestCountHO.Location = new Point(160, 21);
            this.lblTestCountHO.Name = "lblTestCountHO";
            this.lblTestCountHO.Size = new System.Drawing.Size(80, 22);
            this.lblTestCountHO.TabIndex = 22;
            this.lblTestCountHO.Text = "0";
            this.lblTestCountHO.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblTestCountOK
            // 
            this.lblTestCountOK.AutoEllipsis = true;
            this.lblTestCountOK.BackColor = Color.White;
            this.lblTestCountOK.BorderStyle = BorderStyle.FixedSingle;
            this.lblTestCountOK.Font = new Font("Franklin Gothic Medium", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            this.lblTestCountOK.ImeMode = ImeMode.NoControl;
            this.lblTestCountOK.Location = new Point(80, 21);
            this.lblTestCountOK.Name = "lblTestCountOK";
            this.lblTestCountOK.Size = new System.Drawing.Size(80, 22);
            this.lblTestCountOK.TabIndex = 22;
            this.lblTestCountOK.Text = "0";
            this.lblTestCountOK.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblTestCountTotal
            // 
            this.lblTestCountTotal.AutoEllipsis = true;
            this.lblTestCountTotal.BackColor = Color.White;
            this.lblTestCountTotal.BorderStyle = BorderStyle.FixedSingle;
            this.lblTestCountTotal.Font = new Font("Franklin Gothic Medium", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            this.lblTestCountTotal.ImeMode = ImeMode.NoControl;
            this.lblTestCountTotal.Location = new Point(0, 21);
            this.lblTestCountTotal.Name = "lblTestCountTotal";
            this.lblTestCountTotal.Size = new System.Drawing.Size(80, 22);
            this.lblTestCountTotal.TabIndex = 21;
            this.lblTestCountTotal.Text = "0";
            this.lblTestCountTotal.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.AutoEllipsis = true;
            this.label6.BackColor = Color.Yellow;
            this.label6.BorderStyle = BorderStyle.FixedSingle;
            this.label6.Font = new Font("Franklin Gothic Medium", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            this.label6.ImeMode = ImeMode.NoControl;
            this.label6.Location = new Point(320, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 22);
            this.label6.TabIndex = 20;
            this.label6.Text = "STOP Count";
            this.label6.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.BackColor = Color.LightBlue;
            this.label1.BorderStyle = BorderStyle.FixedSingle;
            this.label1.Font = new Font("Franklin Gothic Medium", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            this.label1.ImeMode = ImeMode.NoControl;
            this.label1.Location = new Point(160, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 22);
            this.label1.TabIndex = 18;
            this.label1.Text = "HO Count";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.AutoEllipsis = true;
            this.label5.BackColor = Color.Red;
            this.label5.BorderStyle = BorderStyle.FixedSingle;
            this.label5.Font = new Font("Franklin Gothic Medium", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            this.label5.ImeMode = ImeMode.NoControl;
            this.label5.Location = new Point(240, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 22);
            this.label5.TabIndex = 19;
            this.label5.Text = "NG Count";
            this.label5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label52
            // 
            this.label52.AutoEllipsis = true;
            this.label52.BackColor = Color.LimeGreen;
            this.label52.BorderStyle = BorderStyle.FixedSingle;
            this.label52.Font = new Font("Franklin Gothic Medium", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            this.label52.ImeMode = ImeMode.NoControl;
            this.label52.Location = new Point(80, 0);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(80, 22);
            this.label52.TabIndex = 18;
            this.label52.Text = "OK Count";
            this.label52.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label94
            // 
            this.label94.AutoEllipsis = true;
            this.label94.BackColor = Color.PaleTurquoise;
            this.label94.BorderStyle = BorderStyle.FixedSingle;
            this.label94.Font = new Font("Franklin Gothic Medium", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            this.label94.ImeMode = ImeMode.NoControl;
            this.label94.Location = new Point(0, 0);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(80, 22);
            this.label94.TabIndex = 17;
            this.label94.Text = "Test Count";
            this.label94.TextAlign = ContentAlignment.MiddleCenter;
            // 
            //tlpResultStatus
            // 
            this.tlpResultStatus.AutoScroll = true;
            this.tlpResultStatus.BackColor = Color.Black;
            this.tlpResultStatus.BackgroundImageLayout = ImageLayout.None;
            this.tlpResultStatus.ColumnCount = 14;
            this.tlpResultStatus.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 33F));
            this.tlpResultStatus.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.5F));
            this.tlpResultStatus.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6.25F));
            this.tlpResultStatus.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6.25F));
            this.tlpResultStatus.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.5F));
            this.tlpResultStatus.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6.25F));
            this.tlpResultStatus.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6.25F));
            this.tlpResultStatus.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.5F));
            this.tlpResultStatus.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6.25F));
            this.tlpResultStatus.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6.25F));
            this.tlpResultStatus.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6.25F));
            this.tlpResultStatus.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6.25F));
            this.tlpResultStatus.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6.25F));
            this.tlpResultStatus.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6.25F));
            this.tlpResultStatus.Controls.Add(this.label57, 0, 0);
            this.tlpResultStatus.Controls.Add(this.label59, 1, 0);
            this.tlpResultStatus.Controls.Add(this.label62, 0, 5);
            this.tlpResultStatus.Controls.Add(this.label63, 0, 3);
            this.tlpResultStatus.Controls.Add(this.label64, 0, 2);
            this.tlpResultStatus.Controls.Add(this.lblTitle_Result_CheckDUTConnection, 1, 3);
            this.tlpResultStatus.Controls.Add(this.lblResult_Result_CheckDUTConnection, 2, 3);
            this.tlpResultStatus.Controls.Add(this.lblResult_Result_ScanSerialNumber, 2, 2);
            this.tlpResultStatus.Controls.Add(this.lblTitle_Result_ScanSerialNumber, 1, 2);
            this.tlpResultStatus.Controls.Add(this.label71, 7, 0);
            this.tlpResultStatus.Controls.Add(this.lblCameraHeader_IN, 8, 1);
            this.tlpResultStatus.Controls.Add(this.lblCameraHeader_OL, 10, 1);
            this.tlpResultStatus.Controls.Add(this.lblCameraHeader_OR, 12, 1);
            this.tlpResultStatus.Controls.Add(this.lblTitle_Camera_DeleteTestImage, 7, 9);
            this.tlpResultStatus.Controls.Add(this.label74, 0, 4);
            this.tlpResultStatus.Controls.Add(this.lblResult_Camera_IN_DeleteTestImage, 8, 9);
            this.tlpResultStatus.Controls.Add(this.lblResult_Camera_OL_DeleteTestImage, 10, 9);
            this.tlpResultStatus.Controls.Add(this.lblResult_Camera_OR_DeleteTestImage, 12, 9);
            this.tlpResultStatus.Controls.Add(this.panel13, 7, 1);
            this.tlpResultStatus.Controls.Add(this.label61, 0, 6);
            this.tlpResultStatus.Controls.Add(this.label60, 0, 7);
            this.tlpResultStatus.Controls.Add(this.lblResult_Camera_OR_GetTestImageWHITE, 12, 2);
            this.tlpResultStatus.Controls.Add(this.lblResult_Camera_OL_GetTestImageWHITE, 10, 2);
            this.tlpResultStatus.Controls.Add(this.lblResult_Camera_IN_GetTestImageWHITE, 8, 2);
            this.tlpResultStatus.Controls.Add(this.lblTitle_Camera_GetTestImageWHITE, 7, 2);
            this.tlpResultStatus.Controls.Add(this.lblTitle_Camera_CheckColor, 7, 7);
            this.tlpResultStatus.Controls.Add(this.lblTitle_Camera_CheckResolution, 7, 6);
            this.tlpResultStatus.Controls.Add(this.lblTitle_Camera_CheckOpticalAxisGaps, 7, 5);
            this.tlpResultStatus.Controls.Add(this.lblResult_Camera_IN_CheckColor, 8, 7);
            this.tlpResultStatus.Controls.Add(this.lblResult_Camera_OL_CheckColor, 10, 7);
            this.tlpResultStatus.Controls.Add(this.lblResult_Camera_OR_CheckColor, 12, 7);
            this.tlpResultStatus.Controls.Add(this.lblResult_Camera_OR_CheckResolution, 12, 6);
            this.tlpResultStatus.Controls.Add(this.lblResult_InterFace_CheckHeadphoneR, 5, 4);
            this.tlpResultStatus.Controls.Add(this.lblTitle_InterFace_CheckHeadphoneR, 4, 4);
            this.tlpResultStatus.Controls.Add(this.lblResult_Camera_OL_CheckResolution, 10, 6);
            this.tlpResultStatus.Controls.Add(this.lblResult_Camera_IN_CheckResolution, 8, 6);
            this.tlpResultStatus.Controls.Add(this.lblResult_Camera_IN_CheckOpticalAxisGaps, 8, 5);
            this.tlpResultStatus.Controls.Add(this.lblResult_Camera_OL_CheckOpticalAxisGaps, 10, 5);
            this.tlpResultStatus.Controls.Add(this.lblResult_Camera_OR_CheckOpticalAxisGaps, 12, 5);
            this.tlpResultStatus.Controls.Add(this.lblResult_Camera_IN_GetTestImageCHART, 8, 3);
            this.tlpResultStatus.Controls.Add(this.lblResult_Camera_OL_GetTestImageCHART, 10, 3);
            this.tlpResultStatus.Controls.Add(this.lblResult_Camera_OR_GetTestImageCHART, 12, 3);
            this.tlpResultStatus.Controls.Add(this.lblTitle_Camera_GetTestImageCHART, 7, 3);
            this.tlpResultStatus.Controls.Add(this.lblTitle_Camera_CheckStain, 7, 4);
            this.tlpResultStatus.Controls.Add(this.lblResult_Camera_IN_CheckStain, 8, 4);
            this.tlpResultStatus.Controls.Add(this.lblResult_Camera_OL_CheckStain, 10, 4);
            this.tlpResultStatus.Controls.Add(this.lblResult_Camera_OR_CheckStain, 12, 4);
            this.tlpResultStatus.Controls.Add(this.label39, 0, 8);
            this.tlpResultStatus.Controls.Add(this.label8, 0, 9);
            this.tlpResultStatus.Controls.Add(this.lblTitle_Camera_CalibrateParallax, 7, 8);
            this.tlpResultStatus.Controls.Add(this.lblResult_Camera_CalibrateParallax, 12, 8);
            this.tlpResultStatus.Controls.Add(this.panel10, 8, 8);
            this.tlpResultStatus.Controls.Add(this.label9, 4, 0);
            this.tlpResultStatus.Controls.Add(this.lblTitle_Result_CheckIRNOPConnection, 1, 4);
            this.tlpResultStatus.Controls.Add(this.lblResult_Result_CheckIRNOPConnection, 2, 4);
            this.tlpResultStatus.Controls.Add(this.lblTitle_Result_WriteInspectionLogOKNG, 1, 9);
            this.tlpResultStatus.Controls.Add(this.lblResult_Result_WriteInspectionLogOKNG, 2, 9);
            this.tlpResultStatus.Controls.Add(this.lblTitle_Result_VisualInspect, 1, 8);
            this.tlpResultStatus.Controls.Add(this.lblResult_Result_VisualInspect, 2, 8);
            this.tlpResultStatus.Controls.Add(this.lblTitle_Result_WriteInspectionLogStart, 1, 7);
            this.tlpResultStatus.Controls.Add(this.lblResult_Result_WriteInspectionLogStart, 2, 7);
            this.tlpResultStatus.Controls.Add(this.lblTitle_Result_WriteSerialNumber, 1, 6);
            this.tlpResultStatus.Controls.Add(this.lblResult_Result_WriteSerialNumber, 2, 6);
            this.tlpResultStatus.Controls.Add(this.lblTitle_Result_GetModuleInfo, 1, 5);
            this.tlpResultStatus.Controls.Add(this.lblResult_Result_GetModuleInfo, 2, 5);
            this.tlpResultStatus.Controls.Add(this.lblTitle_InterFace_CheckBattery, 4, 2);
            this.tlpResultStatus.Controls.Add(this.lblResult_InterFace_CheckBattery, 5, 2);
            this.tlpResultStatus.Controls.Add(this.lblResult_InterFace_WaitHandling, 5, 3);
            this.tlpResultStatus.Controls.Add(this.lblTitle_InterFace_WaitHandling, 4, 3);
            this.tlpResultStatus.Controls.Add(this.lblTitle_InterFace_CheckMic, 4, 6);
            this.tlpResultStatus.Controls.Add(this.lblResult_InterFace_CheckMic, 5, 6);
            this.tlpResultStatus.Controls.Add(this.lblTitle_InterFace_CheckHeadphoneL, 4, 5);
            this.tlpResultStatus.Controls.Add(this.lblResult_InterFace_CheckHeadphoneL, 5, 5);
            this.tlpResultStatus.Controls.Add(this.lblTitle_InterFace_CheckFANG, 4, 9);
            this.tlpResultStatus.Controls.Add(this.lblResult_InterFace_CheckFANG, 5, 9);
            this.tlpResultStatus.Controls.Add(this.lblTitle_InterFace_CheckIR, 4, 8);
            this.tlpResultStatus.Controls.Add(this.lblResult_InterFace_CheckIR, 5, 8);
            this.tlpResultStatus.Controls.Add(this.lblTitle_InterFace_RegistryInspectionItems, 4, 7);
            this.tlpResultStatus.Controls.Add(this.lblResult_InterFace_RegistryInspectionItems, 5, 7);
            this.tlpResultStatus.Font = new Font("Franklin Gothic Medium", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            this.tlpResultStatus.Location = new System.Drawing.Point(0, 57);
            this.tlpResultStatus.Name = "tlpResultStatus";
            this.tlpResultStatus.RowCount = 10;
            this.tlpResultStatus.RowStyles.Add(new RowStyle(SizeType.Absolute, 15F));
            this.tlpResultStatus.RowStyles.Add(new RowStyle(SizeType.Absolute, 15F));
            this.tlpResultStatus.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            this.tlpResultStatus.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            this.tlpResultStatus.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            this.tlpResultStatus.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            this.tlpResultStatus.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            this.tlpResultStatus.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            this.tlpResultStatus.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            this.tlpResultStatus.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            this.tlpResultStatus.Size = new System.Drawing.Size(921, 331);
            this.tlpResultStatus.TabIndex = 467;
            // 
            // label57
            // 
            label57.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            label57.AutoSize = true;
            label57.BackColor = Color.FromArgb(255, 255, 128);
            label57.Font = new Font("Franklin Gothic Medium", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            label57.ForeColor = Color.Black;
            label57.ImeMode = ImeMode.NoControl;
            label57.Location = new Point(1, 1);
            label57.Margin = new Padding(1, 1, 1, 1);
            label57.Name = "label57";
            this.tlpResultStatus.SetRowSpan(label57, 2);
            label57.Size = new System.Drawing.Size(31, 28);
            label57.TabIndex = 70;
            label57.Text = "No.";
            label57.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label59
            // 
            label59.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            label59.AutoSize = true;
            label59.BackColor = Color.FromArgb(192, 255, 255);
            this.tlpResultStatus.SetColumnSpan(label59, 3);
            label59.Font = new Font("Franklin Gothic Medium", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            label59.ForeColor = Color.Black;
            label59.ImeMode = ImeMode.NoControl;
            label59.Location = new Point(34, 1);
            label59.Margin = new Padding(1, 1, 1, 1);
            label59.Name = "label59";
            this.tlpResultStatus.SetRowSpan(label59, 2);
            label59.Size = new System.Drawing.Size(219, 28);
            label59.TabIndex = 72;
            label59.Text = "Result";
            label59.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label62
            // 
            label62.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            label62.AutoSize = true;
            label62.BackColor = Color.White;
            label62.Font = new Font("Franklin Gothic Medium", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            label62.ForeColor = Color.Black;
            label62.ImeMode = ImeMode.NoControl;
            label62.Location = new Point(1, 142);
            label62.Margin = new Padding(1, 1, 1, 1);
            label62.Name = "label62";
            label62.Size = new System.Drawing.Size(31, 35);
            label62.TabIndex = 134;
            label62.Text = "4";
            label62.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label63
            // 
            label63.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            label63.AutoSize = true;
            label63.BackColor = Color.White;
            label63.Font = new Font("Franklin Gothic Medium", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            label63.ForeColor = Color.Black;
            label63.ImeMode = ImeMode.NoControl;
            label63.Location = new Point(1, 68);
            label63.Margin = new Padding(1, 1, 1, 1);
            label63.Name = "label63";
            label63.Size = new System.Drawing.Size(31, 35);
            label63.TabIndex = 102;
            label63.Text = "2";
            label63.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label64
            // 
            label64.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            label64.AutoSize = true;
            label64.BackColor = Color.White;
            label64.Font = new Font("Franklin Gothic Medium", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            label64.ForeColor = Color.Black;
            label64.ImeMode = ImeMode.NoControl;
            label64.Location = new Point(1, 31);
            label64.Margin = new Padding(1, 1, 1, 1);
            label64.Name = "label64";
            label64.Size = new System.Drawing.Size(31, 35);
            label64.TabIndex = 86;
            label64.Text = "1";
            label64.TextAlign = ContentAlignment.MiddleCenter;
            this.lblTitle_Result_CheckDUTConnection.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.lblTitle_Result_CheckDUTConnection.AutoSize = true;
            this.lblTitle_Result_CheckDUTConnection.BackColor = Color.White;
            this.lblTitle_Result_CheckDUTConnection.Font = new Font("Franklin Gothic Medium", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            this.lblTitle_Result_CheckDUTConnection.ForeColor = Color.Black;
            this.lblTitle_Result_CheckDUTConnection.ImeMode = ImeMode.NoControl;
            this.lblTitle_Result_CheckDUTConnection.Location = new Point(34, 68);
            this.lblTitle_Result_CheckDUTConnection.Margin = new Padding(1, 1, 1, 1);
            this.lblTitle_Result_CheckDUTConnection.Name = "lblTitle_Result_CheckDUTConnection";
            this.lblTitle_Result_CheckDUTConnection.Size = new System.Drawing.Size(109, 35);
            this.lblTitle_Result_CheckDUTConnection.TabIndex = 87;
            this.lblTitle_Result_CheckDUTConnection.Text = "Check \r\nDUT Connection";
            this.lblTitle_Result_CheckDUTConnection.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblResult_Result_CheckDUTConnection
            // 
            this.lblResult_Result_CheckDUTConnection.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.lblResult_Result_CheckDUTConnection.AutoSize = true;
            this.lblResult_Result_CheckDUTConnection.BackColor = Color.White;
            this.tlpResultStatus.SetColumnSpan(this.lblResult_Result_CheckDUTConnection, 2);
            this.lblResult_Result_CheckDUTConnection.Font = new Font("Franklin Gothic Medium", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            this.lblResult_Result_CheckDUTConnection.ForeColor = Color.Black;
            this.lblResult_Result_CheckDUTConnection.ImeMode = ImeMode.NoControl;
            this.lblResult_Result_CheckDUTConnection.Location = new Point(145, 68);
            this.lblResult_Result_CheckDUTConnection.Margin = new Padding(1, 1, 1, 1);
            this.lblResult_Result_CheckDUTConnection.Name = "lblResult_Result_CheckDUTConnection";
            this.lblResult_Result_CheckDUTConnection.Size = new System.Drawing.Size(108, 35);
            this.lblResult_Result_CheckDUTConnection.TabIndex = 87;
            this.lblResult_Result_CheckDUTConnection.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblResult_Result_ScanSerialNumber
            // 
            this.lblResult_Result_ScanSerialNumber.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.lblResult_Result_ScanSerialNumber.AutoSize = true;
            this.lblResult_Result_ScanSerialNumber.BackColor = Color.White;
            this.tlpResultStatus.SetColumnSpan(this.lblResult_Result_ScanSerialNumber, 2);
            this.lblResult_Result_ScanSerialNumber.Font = new Font("Franklin Gothic Medium", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            this.lblResult_Result_ScanSerialNumber.ForeColor = Color.Black;
            this.lblResult_Result_ScanSerialNumber.ImeMode = ImeMode.NoControl;
            this.lblResult_Result_ScanSerialNumber.Location = new Point(145, 31);
            this.lblResult_Result_ScanSerialNumber.Margin = new Padding(1, 1, 1, 1);
            this.lblResult_Result_ScanSerialNumber.Name = "lblResult_Result_ScanSerialNumber";
            this.lblResult_Result_ScanSerialNumber.Size = new System.Drawing.Size(108, 35);
            this.lblResult_Result_ScanSerialNumber.TabIndex = 87;
            this.lblResult_Result_ScanSerialNumber.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblTitle_Result_ScanSerialNumber
            // 
            this.lblTitle_Result_ScanSerialNumber.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.lblTitle_Result_ScanSerialNumber.AutoSize = true;
            this.lblTitle_Result_ScanSerialNumber.BackColor = Color.White;
            this.lblTitle_Result_ScanSerialNumber.Font = new Font("Franklin Gothic Medium", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            this.lblTitle_Result_ScanSerialNumber.ForeColor = Color.Black;
            this.lblTitle_Result_ScanSerialNumber.ImeMode = ImeMode.NoControl;
            this.lblTitle_Result_ScanSerialNumber.Location = new Point(34, 31);
            this.lblTitle_Result_ScanSerialNumber.Margin = new Padding(1, 1, 1, 1);
            this.lblTitle_Result_ScanSerialNumber.Name = "lblTitle_Result_ScanSerialNumber";
            this.lblTitle_Result_ScanSerialNumber.Size = new System.Drawing.Size(109, 35);
            this.lblTitle_Result_ScanSerialNumber.TabIndex = 87;
            this.lblTitle_Result_ScanSerialNumber.Text = "Scan \r\nSerial Number";
            this.lblTitle_Result_ScanSerialNumber.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label71
            // 
            label71.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            label71.AutoSize = true;
            label71.BackColor = Color.FromArgb(192, 255, 192);
            this.tlpResultStatus.SetColumnSpan(label71, 7);
            label71.Font = new Font("Franklin Gothic Medium", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            label71.ForeColor = Color.Black;
            label71.ImeMode = ImeMode.NoControl;
            label71.Location = new Point(476, 1);
            label71.Margin = new Padding(1, 1, 1, 1);
            label71.Name = "label71";
            label71.Size = new System.Drawing.Size(444, 13);
            label71.TabIndex = 72;
            label71.Text = "Camera";
            label71.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblCameraHeader_IN
            // 
            this.lblCameraHeader_IN.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.lblCameraHeader_IN.AutoSize = true;
            this.lblCameraHeader_IN.BackColor = Color.FromArgb(255, 255, 192);
            this.tlpResultStatus.SetColumnSpan(this.lblCameraHeader_IN, 2);
            this.lblCameraHeader_IN.Font = new Font("Franklin Gothic Medium", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            this.lblCameraHeader_IN.ForeColor = Color.Black;
            this.lblCameraHeader_IN.ImeMode = ImeMode.NoControl;
            this.lblCameraHeader_IN.Location = new Point(587, 16);
            this.lblCameraHeader_IN.Margin = new Padding(1, 1, 1, 1);
            this.lblCameraHeader_IN.Name = "lblCameraHeader_IN";
            this.lblCameraHeader_IN.Size = new System.Drawing.Size(108, 13);
            this.lblCameraHeader_IN.TabIndex = 72;
            this.lblCameraHeader_IN.Text = "IN";
            this.lblCameraHeader_IN.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblCameraHeader_OL
            // 
            this.lblCameraHeader_OL.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.lblCameraHeader_OL.AutoSize = true;
            this.lblCameraHeader_OL.BackColor = Color.FromArgb(255, 255, 192);
            this.tlpResultStatus.SetColumnSpan(this.lblCameraHeader_OL, 2);
            this.lblCameraHeader_OL.Font = new Font("Franklin Gothic Medium", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            this.lblCameraHeader_OL.ForeColor = Color.Black;
            this.lblCameraHeader_OL.ImeMode = ImeMode.NoControl;
            this.lblCameraHeader_OL.Location = new Point(697, 16);
            this.lblCameraHeader_OL.Margin = new Padding(1, 1, 1, 1);
            this.lblCameraHeader_OL.Name = "lblCameraHeader_OL";
            this.lblCameraHeader_OL.Size = new System.Drawing.Size(108, 13);
            this.lblCameraHeader_OL.TabIndex = 72;
            this.lblCameraHeader_OL.Text = "OUT (L)";
            this.lblCameraHeader_OL.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblCameraHeader_OR
            // 
            this.lblCameraHeader_OR.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.lblCameraHeader_OR.AutoSize = true;
            this.lblCameraHeader_OR.BackColor = Color.FromArgb(255, 255, 192);
            this.tlpResultStatus.SetColumnSpan(this.lblCameraHeader_OR, 2);
            this.lblCameraHeader_OR.Font = new Font("Franklin Gothic Medium", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            this.lblCameraHeader_OR.ForeColor = Color.Black;
            this.lblCameraHeader_OR.ImeMode = ImeMode.NoControl;
            this.lblCameraHeader_OR.Location = new Point(807, 16);
            this.lblCameraHeader_OR.Margin = new Padding(1, 1, 1, 1);
            this.lblCameraHeader_OR.Name = "lblCameraHeader_OR";
            this.lblCameraHeader_OR.Size = new System.Drawing.Size(113, 13);
            this.lblCameraHeader_OR.TabIndex = 72;
            this.lblCameraHeader_OR.Text = "OUT (R)";
            this.lblCameraHeader_OR.TextAlign = ContentAlignment.MiddleCenter;
            // 
            //lblTitle_Camera_DeleteTestImage
            // 
            this.lblTitle_Camera_DeleteTestImage.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.lblTitle_Camera_DeleteTestImage.AutoSize = true;
            this.lblTitle_Camera_DeleteTestImage.BackColor = Color.White;
            this.lblTitle_Camera_DeleteTestImage.Font = new Font("Franklin Gothic Medium", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            this.lblTitle_Camera_DeleteTestImage.ForeColor = Color.Black;
        }
    }
}
