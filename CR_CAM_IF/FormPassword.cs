/*
 * A password prompt: the typed entry is checked against the SETTING_PASSWORD app setting, the
 * outcome is stored in IsPasswordOK and the form closes, so callers read IsPasswordOK after the
 * form is gone.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Configuration;

namespace CR_CAM_IF
{
    public class FormPassword : Form
    {
        IContainer components;
        #region Component Designer generated code

        TextBox txtPassword;
        Button btnPassword;
        GroupBox groupBox1;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPassword));
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnPassword = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtPassword
            // 
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.Name = "txtPassword";
            // 
            // btnPassword
            // 
            resources.ApplyResources(this.btnPassword, "btnPassword");
            this.btnPassword.Name = "btnPassword";
            this.btnPassword.UseVisualStyleBackColor = true;
            this.btnPassword.Click += new System.EventHandler(this.btnPassword_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtPassword);
            this.groupBox1.Controls.Add(this.btnPassword);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // FormPassword
            // 
            this.AcceptButton = this.btnPassword;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "FormPassword";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region 入出力パラメータ
        /// <summary>
        /// 外部からのIsCorrectPasswordを取得します。
        /// 取得する処理は、btnPassword_Clickイベントです。
        /// </summary>
        public bool IsPasswordOK
        {
            get;
            set;
        }
        #endregion

        #region コンストラクタ
        public FormPassword()
        {
            this.InitializeComponent();
            // Starts false, so a form closed without pressing the button reports a failed check.
            this.IsPasswordOK = false;
        }
        #endregion

        #region イベント
        /// <summary>
        /// Pressing Enter also lands here because btnPassword is the form's AcceptButton.
        /// </summary>
        private void btnPassword_Click(object sender, EventArgs e)
        {
            this.IsPasswordOK = this.IsCorrectPassword();
            this.Close();
        }
        #endregion

        #region メソッド
        bool IsCorrectPassword()
        {
            // Both sides are trimmed and then compared case-sensitively, so " abc " matches "abc"
            // but "ABC" does not.
            string strSETTING_PASSWORD = ConfigurationSettings.AppSettings["SETTING_PASSWORD"].Trim();
            if (strSETTING_PASSWORD == txtPassword.Text.Trim())
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
    }
}
