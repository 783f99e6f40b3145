using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelteRio
{
    public partial class vwInfoGraf : UserControl
    {
        /// <summary>
        /// Holds disposable components the designer may add; it stays null when there are none.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Panel pnGeneralInfo;
        private Label lbGInfoTit;
        private Label lbGInfoVer;
        private Label lbCredito;

        private Panel pnAction;
        private Label lbATitle;

        private Panel pnAdmin;
        private Label lbAdTitle;

        private Panel pnClose;
        private Panel pnHide;
        private Panel pnLogin;
        private Panel pnTransaction;
        private Panel pnConfig;
        private Panel pnExRecharge;
        private Panel pnBarCode;
        private Panel pnRecCount;
        private Panel pnMessage;
        private Panel pnManageMsg;
        private Panel pnAccount;
        private Label lbPos;
        private Panel pnManageOp;
        private Panel pnImage;
        private Panel pnSupport;
        private Panel pnRefreshCredit;
        /// <summary>
        /// Disposes the designer components before the base control disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vwInfoGraf));
            this.pnGeneralInfo = new System.Windows.Forms.Panel();
            this.pnRefreshCredit = new System.Windows.Forms.Panel();
            this.lbPos = new System.Windows.Forms.Label();
            this.pnClose = new System.Windows.Forms.Panel();
            this.pnHide = new System.Windows.Forms.Panel();
            this.pnLogin = new System.Windows.Forms.Panel();
            this.lbCredito = new System.Windows.Forms.Label();
            this.lbGInfoVer = new System.Windows.Forms.Label();
            this.lbGInfoTit = new System.Windows.Forms.Label();
            this.pnAction = new System.Windows.Forms.Panel();
            this.pnTransaction = new System.Windows.Forms.Panel();
            this.pnConfig = new System.Windows.Forms.Panel();
            this.pnExRecharge = new System.Windows.Forms.Panel();
            this.pnBarCode = new System.Windows.Forms.Panel();
            this.pnRecCount = new System.Windows.Forms.Panel();
            this.pnMessage = new System.Windows.Forms.Panel();
            this.lbATitle = new System.Windows.Forms.Label();
            this.pnAdmin = new System.Windows.Forms.Panel();
            this.pnManageOp = new System.Windows.Forms.Panel();
            this.lbAdTitle = new System.Windows.Forms.Label();
            this.pnManageMsg = new System.Windows.Forms.Panel();
            this.pnAccount = new System.Windows.Forms.Panel();
            this.pnImage = new System.Windows.Forms.Panel();
            this.pnSupport = new System.Windows.Forms.Panel();
            this.pnGeneralInfo.SuspendLayout();
            this.pnAction.SuspendLayout();
            this.pnAdmin.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnGeneralInfo
            // 
            this.pnGeneralInfo.BackColor = System.Drawing.Color.CornflowerBlue;
            this.pnGeneralInfo.Controls.Add(this.pnRefreshCredit);
            this.pnGeneralInfo.Controls.Add(this.lbPos);
            this.pnGeneralInfo.Controls.Add(this.pnClose);
            this.pnGeneralInfo.Controls.Add(this.pnHide);
            this.pnGeneralInfo.Controls.Add(this.pnLogin);
            this.pnGeneralInfo.Controls.Add(this.lbCredito);
            this.pnGeneralInfo.Controls.Add(this.lbGInfoVer);
            this.pnGeneralInfo.Controls.Add(this.lbGInfoTit);
            this.pnGeneralInfo.Location = new System.Drawing.Point(0, 149);
            this.pnGeneralInfo.Name = "pnGeneralInfo";
            this.pnGeneralInfo.Size = new System.Drawing.Size(270, 170);
            this.pnGeneralInfo.TabIndex = 4;
            // 
            // pnRefreshCredit
            // 
            this.pnRefreshCredit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnRefreshCredit.BackgroundImage")));
            this.pnRefreshCredit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnRefreshCredit.Location = new System.Drawing.Point(4, 135);
            this.pnRefreshCredit.Name = "pnRefreshCredit";
            this.pnRefreshCredit.Size = new System.Drawing.Size(30, 30);
            this.pnRefreshCredit.TabIndex = 9;
            this.pnRefreshCredit.Visible = false;
            this.pnRefreshCredit.Click += new System.EventHandler(this.pnRefreshCredit_Click);
            // 
            // lbPos
            // 
            this.lbPos.AutoSize = true;
            this.lbPos.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbPos.Location = new System.Drawing.Point(26, 29);
            this.lbPos.Name = "lbPos";
            this.lbPos.Size = new System.Drawing.Size(77, 16);
            this.lbPos.TabIndex = 9;
            this.lbPos.Text = "USER/POS: ";
            this.lbPos.Visible = false;
            // 
            // pnClose
            // 
            this.pnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnClose.BackgroundImage")));
            this.pnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnClose.Location = new System.Drawing.Point(186, 53);
            this.pnClose.Name = "pnClose";
            this.pnClose.Size = new System.Drawing.Size(80, 80);
            this.pnClose.TabIndex = 8;
            this.pnClose.Click += new System.EventHandler(this.pnClose_Click);
            // 
            // pnHide
            // 
            this.pnHide.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnHide.BackgroundImage")));
            this.pnHide.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnHide.Location = new System.Drawing.Point(94, 53);
            this.pnHide.Name = "pnHide";
            this.pnHide.Size = new System.Drawing.Size(80, 80);
            this.pnHide.TabIndex = 8;
            this.pnHide.Click += new System.EventHandler(this.pnHide_Click);
            // 
            // pnLogin
            // 
            this.pnLogin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnLogin.BackgroundImage")));
            this.pnLogin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnLogin.Location = new System.Drawing.Point(3, 53);
            this.pnLogin.Name = "pnLogin";
            this.pnLogin.Size = new System.Drawing.Size(80, 80);
            this.pnLogin.TabIndex = 7;
            this.pnLogin.Click += new System.EventHandler(this.pnLogin_Click);
            // 
            // lbCredito
            // 
            this.lbCredito.AutoSize = true;
            this.lbCredito.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCredito.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbCredito.Location = new System.Drawing.Point(41, 142);
            this.lbCredito.Name = "lbCredito";
            this.lbCredito.Size = new System.Drawing.Size(0, 19);
            this.lbCredito.TabIndex = 6;
            // 
            // lbGInfoVer
            // 
            this.lbGInfoVer.AutoSize = true;
            this.lbGInfoVer.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbGInfoVer.Location = new System.Drawing.Point(201, 140);
            this.lbGInfoVer.Name = "lbGInfoVer";
            this.lbGInfoVer.Size = new System.Drawing.Size(27, 19);
            this.lbGInfoVer.TabIndex = 1;
            this.lbGInfoVer.Text = "v. ";
            this.lbGInfoVer.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbGInfoTit
            // 
            this.lbGInfoTit.AutoSize = true;
            this.lbGInfoTit.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbGInfoTit.Location = new System.Drawing.Point(3, 5);
            this.lbGInfoTit.Name = "lbGInfoTit";
            this.lbGInfoTit.Size = new System.Drawing.Size(96, 19);
            this.lbGInfoTit.TabIndex = 0;
            this.lbGInfoTit.Text = "Benvenuto";
            // 
            // pnAction
            // 
            this.pnAction.BackColor = System.Drawing.Color.Orange;
            this.pnAction.Controls.Add(this.pnTransaction);
            this.pnAction.Controls.Add(this.pnConfig);
            this.pnAction.Controls.Add(this.pnExRecharge);
            this.pnAction.Controls.Add(this.pnBarCode);
            this.pnAction.Controls.Add(this.pnRecCount);
            this.pnAction.Controls.Add(this.pnMessage);
            this.pnAction.Controls.Add(this.lbATitle);
            this.pnAction.Location = new System.Drawing.Point(1, 333);
            this.pnAction.Name = "pnAction";
            this.pnAction.Size = new System.Drawing.Size(270, 208);
            this.pnAction.TabIndex = 7;
            // 
            // pnTransaction
            // 
            this.pnTransaction.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnTransaction.BackgroundImage")));
            this.pnTransaction.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnTransaction.Location = new System.Drawing.Point(185, 118);
            this.pnTransaction.Name = "pnTransaction";
            this.pnTransaction.Size = new System.Drawing.Size(80, 80);
            this.pnTransaction.TabIndex = 13;
            this.pnTransaction.Click += new System.EventHandler(this.pnTransaction_Click);
            // 
            // pnConfig
            // 
            this.pnConfig.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnConfig.BackgroundImage")));
            this.pnConfig.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnConfig.Location = new System.Drawing.Point(185, 30);
            this.pnConfig.Name = "pnConfig";
            this.pnConfig.Size = new System.Drawing.Size(80, 80);
            this.pnConfig.TabIndex = 10;
            this.pnConfig.Click += new System.EventHandler(this.pnConfig_Click);
            // 
            // pnExRecharge
            // 
            this.pnExRecharge.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnExRecharge.BackgroundImage")));
            this.pnExRecharge.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnExRecharge.Location = new System.Drawing.Point(93, 118);
            this.pnExRecharge.Name = "pnExRecharge";
            this.pnExRecharge.Size = new System.Drawing.Size(80, 80);
            this.pnExRecharge.TabIndex = 12;
            this.pnExRecharge.Click += new System.EventHandler(this.pnExRecharge_Click);
            // 
            // pnBarCode
            // 
            this.pnBarCode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnBarCode.BackgroundImage")));
            this.pnBarCode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnBarCode.Location = new System.Drawing.Point(3, 118);
            this.pnBarCode.Name = "pnBarCode";
            this.pnBarCode.Size = new System.Drawing.Size(80, 80);
            this.pnBarCode.TabIndex = 11;
            this.pnBarCode.Click += new System.EventHandler(this.pnBarCode_Click);
            // 
            // pnRecCount
            // 
            this.pnRecCount.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnRecCount.BackgroundImage")));
            this.pnRecCount.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnRecCount.Location = new System.Drawing.Point(93, 30);
            this.pnRecCount.Name = "pnRecCount";
            this.pnRecCount.Size = new System.Drawing.Size(80, 80);
            this.pnRecCount.TabIndex = 9;
            this.pnRecCount.Click += new System.EventHandler(this.pnRecCount_Click);
            // 
            // pnMessage
            // 
            this.pnMessage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnMessage.BackgroundImage")));
            this.pnMessage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnMessage.Location = new System.Drawing.Point(3, 30);
            this.pnMessage.Name = "pnMessage";
            this.pnMessage.Size = new System.Drawing.Size(80, 80);
            this.pnMessage.TabIndex = 8;
            this.pnMessage.Click += new System.EventHandler(this.pnMessage_Click);
            // 
            // lbATitle
            // 
            this.lbATitle.AutoSize = true;
            this.lbATitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbATitle.Location = new System.Drawing.Point(3, 5);
            this.lbATitle.Name = "lbATitle";
            this.lbATitle.Size = new System.Drawing.Size(60, 19);
            this.lbATitle.TabIndex = 0;
            this.lbATitle.Text = "Azioni";
            // 
            // pnAdmin
            // 
            this.pnAdmin.BackColor = System.Drawing.Color.LightCoral;
            this.pnAdmin.Controls.Add(this.pnManageOp);
            this.pnAdmin.Controls.Add(this.lbAdTitle);
            this.pnAdmin.Controls.Add(this.pnManageMsg);
            this.pnAdmin.Controls.Add(this.pnAccount);
            this.pnAdmin.Location = new System.Drawing.Point(0, 557);
            this.pnAdmin.Name = "pnAdmin";
            this.pnAdmin.Size = new System.Drawing.Size(270, 120);
            this.pnAdmin.TabIndex = 7;
            // 
            // pnManageOp
            // 
            this.pnManageOp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnManageOp.BackgroundImage")));
            this.pnManageOp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnManageOp.Location = new System.Drawing.Point(186, 30);
            this.pnManageOp.Name = "pnManageOp";
            this.pnManageOp.Size = new System.Drawing.Size(80, 80);
            this.pnManageOp.TabIndex = 13;
            this.pnManageOp.Click += new System.EventHandler(this.pnManageOp_Click);
            // 
            // lbAdTitle
            // 
            this.lbAdTitle.AutoSize = true;
            this.lbAdTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAdTitle.Location = new System.Drawing.Point(3, 4);
            this.lbAdTitle.Name = "lbAdTitle";
            this.lbAdTitle.Size = new System.Drawing.Size(147, 19);
            this.lbAdTitle.TabIndex = 0;
            this.lbAdTitle.Text = "Amministrazione";
            // 
            // pnManageMsg
            // 
            this.pnManageMsg.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnManageMsg.BackgroundImage")));
            this.pnManageMsg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnManageMsg.Location = new System.Drawing.Point(94, 30);
            this.pnManageMsg.Name = "pnManageMsg";
            this.pnManageMsg.Size = new System.Drawing.Size(80, 80);
            this.pnManageMsg.TabIndex = 12;
            this.pnManageMsg.Click += new System.EventHandler(this.pnManageMsg_Click);
            // 
            // pnAccount
            // 
            this.pnAccount.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnAccount.BackgroundImage")));
            this.pnAccount.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnAccount.Location = new System.Drawing.Point(4, 30);
            this.pnAccount.Name = "pnAccount";
            this.pnAccount.Size = new System.Drawing.Size(80, 80);
            this.pnAccount.TabIndex = 11;
            this.pnAccount.Click += new System.EventHandler(this.pnAccount_Click);
            // 
            // pnImage
            // 
            this.pnImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnImage.BackgroundImage")));
            this.pnImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnImage.Location = new System.Drawing.Point(1, 0);
            this.pnImage.Name = "pnImage";
            this.pnImage.Size = new System.Drawing.Size(270, 140);
            this.pnImage.TabIndex = 0;
            // 
            // pnSupport
            // 
            this.pnSupport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnSupport.BackgroundImage")));
            this.pnSupport.Location = new System.Drawing.Point(0, 755);
            this.pnSupport.Name = "pnSupport";
            this.pnSupport.Size = new System.Drawing.Size(270, 62);
            this.pnSupport.TabIndex = 8;
            // 
            // vwInfoGraf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            this.Controls.Add(this.pnSupport);
            this.Controls.Add(this.pnAdmin);
            this.Controls.Add(this.pnAction);
            this.Controls.Add(this.pnGeneralInfo);
            this.Controls.Add(this.pnImage);
            this.Name = "vwInfoGraf";
            this.Size = new System.Drawing.Size(270, 874);
            this.pnGeneralInfo.ResumeLayout(false);
            this.pnGeneralInfo.PerformLayout();
            this.pnAction.ResumeLayout(false);
            this.pnAction.PerformLayout();
            this.pnAdmin.ResumeLayout(false);
            this.pnAdmin.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
