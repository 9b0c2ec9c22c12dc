/*
 * A fixed-size, always-on-top popup that lets the user pick which indicator fills one bottom chart
 * slot of the main chart window. The caller sets nMenuIndex to choose the slot. Each button's
 * click handler writes its MainBottomChartMode value into FormChartMain.pMain.eBottomChartMode at
 * that index and then closes the form. The constructor publishes the instance through the static
 * pMain and applies the theme after the designer layout is built.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrareMex;

namespace DrareMex
{

    public class PopupMainChartSubGraphMenu : Form
    {
        /// <summary>
        /// Refers to the most recently constructed popup, because each new instance overwrites it
        /// in its constructor.
        /// </summary>
        public static PopupMainChartSubGraphMenu pMain;
        /// <summary>
        /// Slot in eBottomChartMode that a click overwrites. It defaults to 0, so set it before the
        /// user can click. It must lie within the collection's bounds, or the indexer throws inside
        /// the click handler.
        /// </summary>
        public int nMenuIndex = 0;
        private System.ComponentModel.IContainer components;
        public Label lbSubGraphMenuTitle;

        public PopupMainChartSubGraphMenu()
        {
            PopupMainChartSubGraphMenu.pMain = this;

            //
            // Windows Form 디자이너 지원에 필요합니다.
            //
            InitializeComponent();

            // Runs after InitializeComponent, so the designer-created controls already exist on
            // the form when the theme is applied.
            DrareMex._UITheme.SetTheme(this, true);
        }

        private System.Windows.Forms.Button btnVolume;
        private System.Windows.Forms.Button btnMACD;
        private System.Windows.Forms.Button btnOBV;
        private System.Windows.Forms.Button btnADX;
        private System.Windows.Forms.Button btnRSI;
        private System.Windows.Forms.Button btnCCI;
        private System.Windows.Forms.Button btnMFI;
        /// <summary>
        /// MACD, OBV, ADX, MFI and Stochastic Slow are created disabled and hidden, at x positions
        /// beyond the 220-pixel client width, so only Volume, CCI, RSI, CCI + RSI and META SCORE
        /// can be clicked.
        /// </summary>
        private System.Windows.Forms.Button btnStochasticSlow;

        private void btnVolume_Click(object sender, EventArgs e)
        {
            // Writes straight into the main form's state, so FormChartMain.pMain must be assigned
            // before any button here is clicked.
            FormChartMain.pMain.eBottomChartMode[nMenuIndex] = MainBottomChartMode.Volume;
            this.Close();
        }

        private void btnCCI_Click(object sender, EventArgs e)
        {
            FormChartMain.pMain.eBottomChartMode[nMenuIndex] = MainBottomChartMode.CCI;
            this.Close();
        }

        private void btnStochasticSlow_Click(object sender, EventArgs e)
        {
            FormChartMain.pMain.eBottomChartMode[nMenuIndex] = MainBottomChartMode.StochasticSlow;
            this.Close();
        }

        private void btnMACD_Click(object sender, EventArgs e)
        {
            FormChartMain.pMain.eBottomChartMode[nMenuIndex] = MainBottomChartMode.MACD;
            this.Close();
        }

        private void btnRSI_Click(object sender, EventArgs e)
        {
            FormChartMain.pMain.eBottomChartMode[nMenuIndex] = MainBottomChartMode.RSI;
            this.Close();
        }

        private void btnMFI_Click(object sender, EventArgs e)
        {
            FormChartMain.pMain.eBottomChartMode[nMenuIndex] = MainBottomChartMode.MFI;
            this.Close();
        }

        private void btnOBV_Click(object sender, EventArgs e)
        {
            FormChartMain.pMain.eBottomChartMode[nMenuIndex] = MainBottomChartMode.OBV;
            this.Close();
        }

        private void btnADX_Click(object sender, EventArgs e)
        {
            FormChartMain.pMain.eBottomChartMode[nMenuIndex] = MainBottomChartMode.ADX;
            this.Close();
        }

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When called from a finalizer (disposing false), only the base class cleanup runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드
        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PopupMainChartSubGraphMenu));
            this.lbSubGraphMenuTitle = new System.Windows.Forms.Label();
            this.btnVolume = new System.Windows.Forms.Button();
            this.btnMACD = new System.Windows.Forms.Button();
            this.btnOBV = new System.Windows.Forms.Button();
            this.btnADX = new System.Windows.Forms.Button();
            this.btnRSI = new System.Windows.Forms.Button();
            this.btnCCI = new System.Windows.Forms.Button();
            this.btnMETA_SCORE = new System.Windows.Forms.Button();
            this.btnMFI = new System.Windows.Forms.Button();
            this.btnStochasticSlow = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCCI2RSI = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbSubGraphMenuTitle
            // 
            this.lbSubGraphMenuTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(81)))), ((int)(((byte)(165)))));
            this.lbSubGraphMenuTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbSubGraphMenuTitle.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.lbSubGraphMenuTitle.ForeColor = System.Drawing.Color.White;
            this.lbSubGraphMenuTitle.Location = new System.Drawing.Point(0, 0);
            this.lbSubGraphMenuTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lbSubGraphMenuTitle.Name = "lbSubGraphMenuTitle";
            this.lbSubGraphMenuTitle.Size = new System.Drawing.Size(220, 23);
            this.lbSubGraphMenuTitle.TabIndex = 84;
            this.lbSubGraphMenuTitle.Text = "일반 보조지표 선택";
            this.lbSubGraphMenuTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnVolume
            // 
            this.btnVolume.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnVolume.BackColor = System.Drawing.Color.SteelBlue;
            this.btnVolume.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnVolume.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVolume.ForeColor = System.Drawing.Color.White;
            this.btnVolume.Location = new System.Drawing.Point(17, 38);
            this.btnVolume.Margin = new System.Windows.Forms.Padding(0);
            this.btnVolume.Name = "btnVolume";
            this.btnVolume.Size = new System.Drawing.Size(183, 33);
            this.btnVolume.TabIndex = 87;
            this.btnVolume.Text = "거래량";
            this.btnVolume.UseVisualStyleBackColor = false;
            this.btnVolume.Click += new System.EventHandler(this.btnVolume_Click);
            // 
            // btnMACD
            // 
            this.btnMACD.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnMACD.BackColor = System.Drawing.Color.SteelBlue;
            this.btnMACD.Enabled = false;
            this.btnMACD.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnMACD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMACD.ForeColor = System.Drawing.Color.White;
            this.btnMACD.Location = new System.Drawing.Point(688, 85);
            this.btnMACD.Margin = new System.Windows.Forms.Padding(0);
            this.btnMACD.Name = "btnMACD";
            this.btnMACD.Size = new System.Drawing.Size(183, 33);
            this.btnMACD.TabIndex = 88;
            this.btnMACD.Text = "MACD";
            this.btnMACD.UseVisualStyleBackColor = false;
            this.btnMACD.Visible = false;
            this.btnMACD.Click += new System.EventHandler(this.btnMACD_Click);
            // 
            // btnOBV
            // 
            this.btnOBV.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnOBV.BackColor = System.Drawing.Color.SteelBlue;
            this.btnOBV.Enabled = false;
            this.btnOBV.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnOBV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOBV.ForeColor = System.Drawing.Color.White;
            this.btnOBV.Location = new System.Drawing.Point(688, 130);
            this.btnOBV.Margin = new System.Windows.Forms.Padding(0);
            this.btnOBV.Name = "btnOBV";
            this.btnOBV.Size = new System.Drawing.Size(183, 33);
            this.btnOBV.TabIndex = 89;
            this.btnOBV.Text = "OBV";
            this.btnOBV.UseVisualStyleBackColor = false;
            this.btnOBV.Visible = false;
            this.btnOBV.Click += new System.EventHandler(this.btnOBV_Click);
            // 
            // btnADX
            // 
            this.btnADX.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnADX.BackColor = System.Drawing.Color.SteelBlue;
            this.btnADX.Enabled = false;
            this.btnADX.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnADX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnADX.ForeColor = System.Drawing.Color.White;
            this.btnADX.Location = new System.Drawing.Point(892, 130);
            this.btnADX.Margin = new System.Windows.Forms.Padding(0);
            this.btnADX.Name = "btnADX";
            this.btnADX.Size = new System.Drawing.Size(183, 33);
            this.btnADX.TabIndex = 92;
            this.btnADX.Text = "ADX";
            this.btnADX.UseVisualStyleBackColor = false;
            this.btnADX.Visible = false;
            this.btnADX.Click += new System.EventHandler(this.btnADX_Click);
            // 
            // btnRSI
            // 
            this.btnRSI.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnRSI.BackColor = System.Drawing.Color.SteelBlue;
            this.btnRSI.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnRSI.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRSI.ForeColor = System.Drawing.Color.White;
            this.btnRSI.Location = new System.Drawing.Point(17, 130);
            this.btnRSI.Margin = new System.Windows.Forms.Padding(0);
            this.btnRSI.Name = "btnRSI";
            this.btnRSI.Size = new System.Drawing.Size(183, 33);
            this.btnRSI.TabIndex = 91;
            this.btnRSI.Text = "RSI";
            this.btnRSI.UseVisualStyleBackColor = false;
            this.btnRSI.Click += new System.EventHandler(this.btnRSI_Click);
            // 
            // btnCCI
            // 
            this.btnCCI.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCCI.BackColor = System.Drawing.Color.SteelBlue;
            this.btnCCI.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnCCI.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCCI.ForeColor = System.Drawing.Color.White;
            this.btnCCI.Location = new System.Drawing.Point(17, 84);
            this.btnCCI.Margin = new System.Windows.Forms.Padding(0);
            this.btnCCI.Name = "btnCCI";
            this.btnCCI.Size = new System.Drawing.Size(183, 33);
            this.btnCCI.TabIndex = 90;
            this.btnCCI.Text = "CCI";
            this.btnCCI.UseVisualStyleBackColor = false;
            this.btnCCI.Click += new System.EventHandler(this.btnCCI_Click);
            // 
            // btnMETA_SCORE
            // 
            this.btnMETA_SCORE.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnMETA_SCORE.BackColor = System.Drawing.Color.SteelBlue;
            this.btnMETA_SCORE.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnMETA_SCORE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMETA_SCORE.ForeColor = System.Drawing.Color.White;
            this.btnMETA_SCORE.Location = new System.Drawing.Point(17, 270);
            this.btnMETA_SCORE.Margin = new System.Windows.Forms.Padding(0);
            this.btnMETA_SCORE.Name = "btnMETA_SCORE";
            this.btnMETA_SCORE.Size = new System.Drawing.Size(183, 33);
            this.btnMETA_SCORE.TabIndex = 95;
            this.btnMETA_SCORE.Text = "META SCORE";
            this.btnMETA_SCORE.UseVisualStyleBackColor = false;
            this.btnMETA_SCORE.Click += new System.EventHandler(this.btnMETASCORE_Click);
            // 
            // btnMFI
            // 
            this.btnMFI.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnMFI.BackColor = System.Drawing.Color.SteelBlue;
            this.btnMFI.Enabled = false;
            this.btnMFI.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnMFI.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMFI.ForeColor = System.Drawing.Color.White;
            this.btnMFI.Location = new System.Drawing.Point(1096, 85);
            this.btnMFI.Margin = new System.Windows.Forms.Padding(0);
            this.btnMFI.Name = "btnMFI";
            this.btnMFI.Size = new System.Drawing.Size(183, 33);
            this.btnMFI.TabIndex = 94;
            this.btnMFI.Text = "MFI";
            this.btnMFI.UseVisualStyleBackColor = false;
            this.btnMFI.Visible = false;
            this.btnMFI.Click += new System.EventHandler(this.btnMFI_Click);
            // 
            // btnStochasticSlow
            // 
            this.btnStochasticSlow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnStochasticSlow.BackColor = System.Drawing.Color.SteelBlue;
            this.btnStochasticSlow.Enabled = false;
            this.btnStochasticSlow.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnStochasticSlow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStochasticSlow.ForeColor = System.Drawing.Color.White;
            this.btnStochasticSlow.Location = new System.Drawing.Point(1096, 38);
            this.btnStochasticSlow.Margin = new System.Windows.Forms.Padding(0);
            this.btnStochasticSlow.Name = "btnStochasticSlow";
            this.btnStochasticSlow.Size = new System.Drawing.Size(183, 33);
            this.btnStochasticSlow.TabIndex = 93;
            this.btnStochasticSlow.Text = "Stochastic Slow";
            this.btnStochasticSlow.UseVisualStyleBackColor = false;
            this.btnStochasticSlow.Visible = false;
            this.btnStochasticSlow.Click += new System.EventHandler(this.btnStochasticSlow_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.MediumVioletRed;
            this.label1.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 183);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(220, 23);
            this.label1.TabIndex = 96;
            this.label1.Text = "특수 보조지표 선택";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCCI2RSI
            // 
            this.btnCCI2RSI.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCCI2RSI.BackColor = System.Drawing.Color.SteelBlue;
            this.btnCCI2RSI.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnCCI2RSI.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCCI2RSI.ForeColor = System.Drawing.Color.White;
            this.btnCCI2RSI.Location = new System.Drawing.Point(17, 224);
            this.btnCCI2RSI.Margin = new System.Windows.Forms.Padding(0);
            this.btnCCI2RSI.Name = "btnCCI2RSI";
            this.btnCCI2RSI.Size = new System.Drawing.Size(183, 33);
            this.btnCCI2RSI.TabIndex = 97;
            this.btnCCI2RSI.Text = "CCI + RSI";
            this.btnCCI2RSI.UseVisualStyleBackColor = false;
            this.btnCCI2RSI.Click += new System.EventHandler(this.btnCCI2RSI_Click);
            // 
            // PopupMainChartSubGraphMenu
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(220, 321);
            this.Controls.Add(this.btnCCI2RSI);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnMETA_SCORE);
            this.Controls.Add(this.btnMFI);
            this.Controls.Add(this.btnStochasticSlow);
            this.Controls.Add(this.btnADX);
            this.Controls.Add(this.btnRSI);
            this.Controls.Add(this.btnCCI);
            this.Controls.Add(this.btnOBV);
            this.Controls.Add(this.btnMACD);
            this.Controls.Add(this.btnVolume);
            this.Controls.Add(this.lbSubGraphMenuTitle);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 129);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PopupMainChartSubGraphMenu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "1 보조지표 선택";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Handlers for the second button group under label1 follow the same write-then-close
        /// pattern.
        /// </summary>
        private void btnCCI2RSI_Click(object sender, EventArgs e)
        {
            FormChartMain.pMain.eBottomChartMode[nMenuIndex] = MainBottomChartMode.CCI2RSI;
            this.Close();
        }
        private void btnMETASCORE_Click(object sender, EventArgs e)
        {
            FormChartMain.pMain.eBottomChartMode[nMenuIndex] = MainBottomChartMode.META_SCORE;
            this.Close();
        }
        public Label label1;
        private Button btnCCI2RSI;
        public Button btnMETA_SCORE;
    }
}
