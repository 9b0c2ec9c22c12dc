/*
 * Provides a small borderless menu form that switches the mini charts between two drawing modes
 * and restores their symbols. Each radio click writes a mode number into the static nChartMode,
 * which other code can read without a form reference, and zeroes fVolumeOld on charts 0 to 4 of
 * FormTrading.pMain. The symbol button writes a fixed symbol into strSymbolBuffer on each of those
 * charts. All three handlers need FormTrading.pMain to be set and its cFormMiniChart array to hold
 * at least five entries.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace DrareMex
{
    public class FormMiniChartMenu : System.Windows.Forms.Form
    {
        /// <summary>
        /// The constructor sets this, so it refers to the most recently built menu.
        /// </summary>
        public static FormMiniChartMenu pMain;
        /// <summary>
        /// Holds 0 after the candle radio is clicked and 1 after the Heikin-Ashi radio; as a static
        /// int it starts at 0, which matches the candle radio being checked at start.
        /// </summary>
        public static int nChartMode;
               
        private System.ComponentModel.IContainer components;
        private Label label1;
        public RadioButton radHeikinAshiMode;
        public RadioButton radCandleMode;
        public Button btnSymbolReset;         

        public FormMiniChartMenu()
        {
            pMain = this;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
              	
		private void radCandleMode_Click(object sender, EventArgs e)
		{
			nChartMode = 0;

            // The same five resets run after a switch to either mode.
            FormTrading.pMain.cFormMiniChart[0].fVolumeOld = 0;
            FormTrading.pMain.cFormMiniChart[1].fVolumeOld = 0;
            FormTrading.pMain.cFormMiniChart[2].fVolumeOld = 0;
            FormTrading.pMain.cFormMiniChart[3].fVolumeOld = 0;
            FormTrading.pMain.cFormMiniChart[4].fVolumeOld = 0;  
		}
		private void radHeikinAshiMode_Click(object sender, EventArgs e)
		{
			nChartMode = 1;  

            FormTrading.pMain.cFormMiniChart[0].fVolumeOld = 0;
            FormTrading.pMain.cFormMiniChart[1].fVolumeOld = 0;
            FormTrading.pMain.cFormMiniChart[2].fVolumeOld = 0;
            FormTrading.pMain.cFormMiniChart[3].fVolumeOld = 0;
            FormTrading.pMain.cFormMiniChart[4].fVolumeOld = 0;
		}	
		private void btnSymbolReset_Click(object sender, EventArgs e)
		{
            // The array index decides which chart gets each symbol; for example, chart 0 gets
            // BTCUSDT.
            FormTrading.pMain.cFormMiniChart[0].strSymbolBuffer = "BTCUSDT";
            FormTrading.pMain.cFormMiniChart[1].strSymbolBuffer = "ETHUSDT";
            FormTrading.pMain.cFormMiniChart[2].strSymbolBuffer = "SOLUSDT";
            FormTrading.pMain.cFormMiniChart[3].strSymbolBuffer = "XRPUSDT";
            FormTrading.pMain.cFormMiniChart[4].strSymbolBuffer = "DOGEUSDT";
		}	
	
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // base.Dispose also disposes the label, the radios and the button that were added to
            // Controls.
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.radHeikinAshiMode = new System.Windows.Forms.RadioButton();
            this.radCandleMode = new System.Windows.Forms.RadioButton();
            this.btnSymbolReset = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Black;
            this.label1.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.Aqua;
            this.label1.Location = new System.Drawing.Point(0, -2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.TabIndex = 245;
            this.label1.Text = "미니 차트 메뉴";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radHeikinAshiMode
            // 
            this.radHeikinAshiMode.BackColor = System.Drawing.Color.Gold;
            this.radHeikinAshiMode.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.radHeikinAshiMode.ForeColor = System.Drawing.Color.Black;
            this.radHeikinAshiMode.Location = new System.Drawing.Point(0, 36);
            this.radHeikinAshiMode.Name = "radHeikinAshiMode";
            this.radHeikinAshiMode.Size = new System.Drawing.Size(100, 17);
            this.radHeikinAshiMode.TabIndex = 389;
            this.radHeikinAshiMode.Text = "하이킨아시";
            this.radHeikinAshiMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radHeikinAshiMode.UseVisualStyleBackColor = false;
            this.radHeikinAshiMode.Click += new System.EventHandler(this.radHeikinAshiMode_Click);
            // 
            // radCandleMode
            // 
            this.radCandleMode.BackColor = System.Drawing.Color.Gold;
            this.radCandleMode.Checked = true;
            this.radCandleMode.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.radCandleMode.ForeColor = System.Drawing.Color.Black;
            this.radCandleMode.Location = new System.Drawing.Point(0, 19);
            this.radCandleMode.Name = "radCandleMode";
            this.radCandleMode.Size = new System.Drawing.Size(100, 17);
            this.radCandleMode.TabIndex = 388;
            this.radCandleMode.TabStop = true;
            this.radCandleMode.Text = "캔들";
            this.radCandleMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radCandleMode.UseVisualStyleBackColor = false;
            this.radCandleMode.Click += new System.EventHandler(this.radCandleMode_Click);
            // 
            // btnSymbolReset
            // 
            this.btnSymbolReset.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.btnSymbolReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSymbolReset.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnSymbolReset.ForeColor = System.Drawing.Color.White;
            this.btnSymbolReset.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSymbolReset.Location = new System.Drawing.Point(0, 54);
            this.btnSymbolReset.Name = "btnSymbolReset";
            this.btnSymbolReset.Size = new System.Drawing.Size(101, 21);
            this.btnSymbolReset.TabIndex = 395;
            this.btnSymbolReset.Text = "심볼리셋";
            this.btnSymbolReset.UseVisualStyleBackColor = false;
            this.btnSymbolReset.Click += new System.EventHandler(this.btnSymbolReset_Click);
            // 
            // FormMiniChartMenu
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(101, 75);
            this.ControlBox = false;
            this.Controls.Add(this.btnSymbolReset);
            this.Controls.Add(this.radHeikinAshiMode);
            this.Controls.Add(this.radCandleMode);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMiniChartMenu";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FormMiniChartMenu";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
