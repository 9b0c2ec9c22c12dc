/*
 * Popup shown to a user whose PC is not registered, offering either to quit or to open the sign-up
 * form. Quitting closes FormMain.pMain and then exits the application. Sign-up hides this popup,
 * fills the registration form's key box with FormMain.pMain.strBitraderSerialID, starts its web
 * view and then shows it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DrareMex
{
    public class PopupQuestionNewAccount : Form
    {
        /// <summary>
        /// The registration form is constructed along with this popup, not when the button is
        /// pressed.
        /// </summary>
        FormRegNewAccount cFormRegNewAccount = new FormRegNewAccount();

        public PopupQuestionNewAccount()
        {
            InitializeComponent();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            //프로그램 종료
            FormMain.pMain.Close();
            // Application.Exit runs after FormMain.pMain.Close, so any forms still open are ended
            // as well.
            Application.Exit();
        }

        private void btnNewAccountPage_Click(object sender, EventArgs e)
        {
            this.Hide(); 
            // Copies this popup's own TopLevel value onto the registration form.
            cFormRegNewAccount.TopLevel = TopLevel;
            cFormRegNewAccount.TopMost = true;
            //회원가입에서는 비트레이더가 Keygen으로 작용함.
            FormRegNewAccount.pMain.tbKeygen.Text = FormMain.pMain.strBitraderSerialID;
            FormRegNewAccount.pMain.InitWebView();
            cFormRegNewAccount.Show();
        }

        #region Disposer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Disposer

        #region InitializeComponent
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private Button btnExit;
        private Button btnNewAccountPage;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PopupQuestionNewAccount));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnNewAccountPage = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Black;
            this.label1.Font = new System.Drawing.Font("맑은 고딕", 11F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(13, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(494, 54);
            this.label1.TabIndex = 0;
            this.label1.Text = "인증실패 : 아직 등록되지 않은 사용자 PC 입니다.\r\n드로잉 시그널은 가입회원의 인증된 PC에서만 사용이 가능합니다.";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Black;
            this.label2.Font = new System.Drawing.Font("맑은 고딕", 11F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.Aqua;
            this.label2.Location = new System.Drawing.Point(13, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(494, 34);
            this.label2.TabIndex = 1;
            this.label2.Text = "홈페이지의 회원가입을 통해 인증을 진행하시겠습니까?";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.RoyalBlue;
            this.btnExit.Font = new System.Drawing.Font("맑은 고딕", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnExit.ForeColor = System.Drawing.Color.White;
            this.btnExit.Location = new System.Drawing.Point(76, 127);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(132, 38);
            this.btnExit.TabIndex = 2;
            this.btnExit.Text = "프로그램 종료";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnNewAccountPage
            // 
            this.btnNewAccountPage.BackColor = System.Drawing.Color.RoyalBlue;
            this.btnNewAccountPage.Font = new System.Drawing.Font("맑은 고딕", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnNewAccountPage.ForeColor = System.Drawing.Color.White;
            this.btnNewAccountPage.Location = new System.Drawing.Point(304, 127);
            this.btnNewAccountPage.Name = "btnNewAccountPage";
            this.btnNewAccountPage.Size = new System.Drawing.Size(132, 38);
            this.btnNewAccountPage.TabIndex = 3;
            this.btnNewAccountPage.Text = "회원가입";
            this.btnNewAccountPage.UseVisualStyleBackColor = false;
            this.btnNewAccountPage.Click += new System.EventHandler(this.btnNewAccountPage_Click);
            // 
            // PopupQuestionNewAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(529, 192);
            this.Controls.Add(this.btnNewAccountPage);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PopupQuestionNewAccount";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "회원가입 등록 여부 확인";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
