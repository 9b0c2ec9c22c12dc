/*
 * Lets the user switch the main price chart's parabolic SAR and SuperTrend overlays and the signal
 * blink effect on or off, and edit the numbers those overlays use. Each handler writes straight
 * into fields of the FormChartMain.pMain instance, and the three check boxes also save their state
 * through FormMain.pMain.ini under the "SETTING" section. Every handler that changes a drawing
 * parameter or overlay flag also sets fVolumeOld to 0. Both chart and main forms must already
 * exist before any control here is used, because no handler checks pMain for null.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace DrareMex
{
    public class PopupMainChartTool : Form
    {
        #region Singleton
        /// <summary>
        /// Static handle to this popup, reassigned by each constructor call, so it refers to the
        /// most recently built instance.
        /// </summary>
        public static PopupMainChartTool pMain = null;

        public PopupMainChartTool()
        {
            // Assigned before InitializeComponent, so pMain is already set while the controls are
            // being created.
            pMain = this;
            InitializeComponent();
            _UITheme.SetTheme(this, true);
        }
        #endregion Singleton

        // Main 가격 차트 파라볼릭 체크 이벤트
        private void chkPSAR_CheckedChanged(object sender, EventArgs e)
        {
            // The designer sets Checked to true before attaching this handler, so building the
            // form neither fires it nor writes the ini; only a later toggle does.
            if (chkPSAR.Checked)
            {
                FormChartMain.pMain.bMainDrawPasr = true;
                FormChartMain.pMain.fVolumeOld = 0;
                FormMain.pMain.ini.WriteInt("SETTING", "MainDrawPasr", 1);
            }
            else
            {
                FormChartMain.pMain.bMainDrawPasr = false;
                FormChartMain.pMain.fVolumeOld = 0;
                FormMain.pMain.ini.WriteInt("SETTING", "MainDrawPasr", 0);
            }
        }

        // Main 가격 차트 슈퍼트랜드 체크 이벤트
        private void chkSuperTrend_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSuperTrend.Checked)
            {
                FormChartMain.pMain.bMainDrawSuperTrend = true;
                FormChartMain.pMain.fVolumeOld = 0;
                FormMain.pMain.ini.WriteInt("SETTING", "MainDrawSuperTrend", 1);
            }
            else
            {
                FormChartMain.pMain.bMainDrawSuperTrend = false;
                FormChartMain.pMain.fVolumeOld = 0;
                FormMain.pMain.ini.WriteInt("SETTING", "MainDrawSuperTrend", 0);
            }
        }

        // PSAR 적용 버튼
        private void btnPsarApply_Click(object sender, EventArgs e)
        {
            // Validation order is: Acc parses, Max parses, both above zero, Acc not above Max; the
            // first failure shows its message in lbPsarMessage and stops without touching the
            // chart.
            double acc = 0, max = 0;

            string accS = tbPsarAfAcc.Text;
            string maxS = tbPsarAfMax.Text;


            if (double.TryParse(accS, out acc))
            {
                if (double.TryParse(maxS, out max))
                {
                    if (acc <= 0 || max <= 0)
                    {
                        lbPsarMessage.Text = "음수 입력 불가.";
                        lbPsarMessage.Visible = true;
                        return;
                    }

                    // This comparison uses the values as typed, before the rounding further down.
                    if (acc > max)
                    {
                        lbPsarMessage.Text = "Acc는 Max보다 작은값 입력.";
                        lbPsarMessage.Visible = true;
                        return;
                    }

                    lbPsarMessage.Text = "";
                    lbPsarMessage.Visible = false;

                    // Formatting then parsing rounds Acc to two decimals and Max to one, e.g.
                    // 0.0234 becomes 0.02 and 0.27 becomes 0.3; both calls use the current
                    // culture, so the text parses back.
                    if (double.TryParse(acc.ToString("F2"), out acc) &&
                        double.TryParse(max.ToString("F1"), out max))
                    {
                        // The text boxes are rewritten with the rounded text, so they show exactly
                        // what was handed to the chart.
                        tbPsarAfAcc.Text = acc.ToString("F2");
                        tbPsarAfMax.Text = max.ToString("F1");

                        // The values go only to FormChartMain; unlike the check boxes, this
                        // handler writes nothing to the ini.
                        FormChartMain.pMain.PsarAcc = acc;
                        FormChartMain.pMain.PsarMax = max;
                        FormChartMain.pMain.fVolumeOld = 0;
                    }
                    else
                    {
                        lbPsarMessage.Text = "데이터 이상 감지.";
                        lbPsarMessage.Visible = true;
                    }
                }
                else
                {
                    lbPsarMessage.Text = "AF Max 설정이상.";
                    lbPsarMessage.Visible = true;
                    return;
                }
            }
            else
            {
                lbPsarMessage.Text = "AF Acc 설정이상.";
                lbPsarMessage.Visible = true;
                return;
            }
        }

        // SuperTrend 적용 버튼
        private void btnSuperTrendApply_Click(object sender, EventArgs e)
        {
            // Follows the same path as the PSAR apply handler, except that there is no ordering
            // check between the two inputs.
            double atrLength = 0, multiplier = 0;

            string atrS = tbSuperTrendAtrLength.Text;
            string multiplierS = tbSuperTrendMultiplier.Text;


            if (double.TryParse(atrS, out atrLength))
            {
                if (double.TryParse(multiplierS, out multiplier))
                {
                    if (atrLength <= 0 || multiplier <= 0)
                    {
                        lbSuperTrendMessage.Text = "음수 입력 불가.";
                        lbSuperTrendMessage.Visible = true;
                        return;
                    }

                    lbSuperTrendMessage.Text = "";
                    lbSuperTrendMessage.Visible = false;

                    // ATR Length is rounded to a whole number and Multiplier to one decimal, e.g.
                    // 14.6 becomes 15 and 2.34 becomes 2.3, before both are stored.
                    if (double.TryParse(atrLength.ToString("F0"), out atrLength) &&
                        double.TryParse(multiplier.ToString("F1"), out multiplier))
                    {
                        tbSuperTrendAtrLength.Text = atrLength.ToString("F0");
                        tbSuperTrendMultiplier.Text = multiplier.ToString("F1");

                        FormChartMain.pMain.ATRPeriod = atrLength;
                        FormChartMain.pMain.Multiplier = multiplier;
                        FormChartMain.pMain.fVolumeOld = 0;
                    }
                    else
                    {
                        lbSuperTrendMessage.Text = "데이터 이상 감지.";
                        lbSuperTrendMessage.Visible = true;
                    }
                }
                else
                {
                    lbSuperTrendMessage.Text = "Multiplier 설정이상.";
                    lbSuperTrendMessage.Visible = true;
                    return;
                }
            }
            else
            {
                lbSuperTrendMessage.Text = "ATR Length 설정이상.";
                lbSuperTrendMessage.Visible = true;
                return;
            }
        }

        // PSAR 기본값 버튼
        private void btnPsarDefault_Click(object sender, EventArgs e)
        {
            // Default text uses the same two-decimal and one-decimal formats that the apply
            // handler writes back.
            tbPsarAfAcc.Text = "0.02";
            tbPsarAfMax.Text = "0.2";

            FormChartMain.pMain.PsarAcc = 0.02;
            FormChartMain.pMain.PsarMax = 0.2;
            FormChartMain.pMain.fVolumeOld = 0;

            lbPsarMessage.Text = "";
            lbPsarMessage.Visible = false;
        }

        // SuperTrend 기본값 버튼
        private void btnSuperTrendDefault_Click(object sender, EventArgs e)
        {
            // ATRPeriod and Multiplier are assigned from literals here, skipping the parse and
            // validation step.
            tbSuperTrendAtrLength.Text = "10";
            tbSuperTrendMultiplier.Text = "2.0";

            FormChartMain.pMain.ATRPeriod = 10;
            FormChartMain.pMain.Multiplier = 2.0;
            FormChartMain.pMain.fVolumeOld = 0;

            lbSuperTrendMessage.Text = "";
            lbSuperTrendMessage.Visible = false;
        }

        // 시그널 깜박임 체크 이벤트
        private void chkSignalBlink_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike the two overlay boxes, this handler does not reset fVolumeOld.
            if (chkSignalBlink.Checked)
            {
                FormChartMain.pMain.bUseSignalBlink = true;
                FormMain.pMain.ini.WriteInt("SETTING", "UseSignalBlink", 1);
            }
            else
            {
                FormChartMain.pMain.bUseSignalBlink = false;
                FormMain.pMain.ini.WriteInt("SETTING", "UseSignalBlink", 0);
            }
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

        #region 메인차트 보조지표 : InitializeComponent
        /// <summary>
        /// Container for designer-made components; Dispose releases it only when disposing is true
        /// and it is non-null.
        /// </summary>
        private IContainer components = null;
        private Button btnCCI2RSI;
        public Label label1;
        private Button btnRSI;
        private Button btnCCI;
        private Button btnVolume;
        public Label lbSubGraphMenuTitle;
        public CheckBox chkPSAR;
        public CheckBox chkSuperTrend;
        private Label label2;
        private Label label3;
        private Label label4;
        private Button btnPsarApply;
        private Label label5;
        private Label label6;
        private Label label7;
        private Button btnSuperTrendApply;
        public TextBox tbPsarAfAcc;
        public TextBox tbPsarAfMax;
        public TextBox tbSuperTrendMultiplier;
        public TextBox tbSuperTrendAtrLength;
        public Label lbPsarMessage;
        public Label lbSuperTrendMessage;
        private Button btnSuperTrendDefault;
        private Button btnPsarDefault;
        public Label label8;
        /// <summary>
        /// The four buttons btnVolume, btnCCI, btnRSI and btnCCI2RSI are created hidden at x 930,
        /// outside the 234-wide client area, and have no Click handlers attached.
        /// </summary>
        public CheckBox chkSignalBlink;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PopupMainChartTool));
            this.btnCCI2RSI = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnRSI = new System.Windows.Forms.Button();
            this.btnCCI = new System.Windows.Forms.Button();
            this.btnVolume = new System.Windows.Forms.Button();
            this.lbSubGraphMenuTitle = new System.Windows.Forms.Label();
            this.chkPSAR = new System.Windows.Forms.CheckBox();
            this.chkSuperTrend = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnPsarApply = new System.Windows.Forms.Button();
            this.tbPsarAfAcc = new System.Windows.Forms.TextBox();
            this.tbPsarAfMax = new System.Windows.Forms.TextBox();
            this.tbSuperTrendMultiplier = new System.Windows.Forms.TextBox();
            this.tbSuperTrendAtrLength = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnSuperTrendApply = new System.Windows.Forms.Button();
            this.lbPsarMessage = new System.Windows.Forms.Label();
            this.lbSuperTrendMessage = new System.Windows.Forms.Label();
            this.btnSuperTrendDefault = new System.Windows.Forms.Button();
            this.btnPsarDefault = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.chkSignalBlink = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnCCI2RSI
            // 
            this.btnCCI2RSI.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCCI2RSI.BackColor = System.Drawing.Color.SteelBlue;
            this.btnCCI2RSI.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnCCI2RSI.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCCI2RSI.ForeColor = System.Drawing.Color.White;
            this.btnCCI2RSI.Location = new System.Drawing.Point(930, 613);
            this.btnCCI2RSI.Margin = new System.Windows.Forms.Padding(0);
            this.btnCCI2RSI.Name = "btnCCI2RSI";
            this.btnCCI2RSI.Size = new System.Drawing.Size(183, 33);
            this.btnCCI2RSI.TabIndex = 103;
            this.btnCCI2RSI.Text = "CCI + RSI";
            this.btnCCI2RSI.UseVisualStyleBackColor = false;
            this.btnCCI2RSI.Visible = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.MediumVioletRed;
            this.label1.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 206);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(240, 23);
            this.label1.TabIndex = 102;
            this.label1.Text = "보조지표 설정";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnRSI
            // 
            this.btnRSI.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnRSI.BackColor = System.Drawing.Color.SteelBlue;
            this.btnRSI.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnRSI.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRSI.ForeColor = System.Drawing.Color.White;
            this.btnRSI.Location = new System.Drawing.Point(930, 519);
            this.btnRSI.Margin = new System.Windows.Forms.Padding(0);
            this.btnRSI.Name = "btnRSI";
            this.btnRSI.Size = new System.Drawing.Size(183, 33);
            this.btnRSI.TabIndex = 101;
            this.btnRSI.Text = "RSI";
            this.btnRSI.UseVisualStyleBackColor = false;
            this.btnRSI.Visible = false;
            // 
            // btnCCI
            // 
            this.btnCCI.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCCI.BackColor = System.Drawing.Color.SteelBlue;
            this.btnCCI.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnCCI.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCCI.ForeColor = System.Drawing.Color.White;
            this.btnCCI.Location = new System.Drawing.Point(930, 473);
            this.btnCCI.Margin = new System.Windows.Forms.Padding(0);
            this.btnCCI.Name = "btnCCI";
            this.btnCCI.Size = new System.Drawing.Size(183, 33);
            this.btnCCI.TabIndex = 100;
            this.btnCCI.Text = "슈퍼트렌드";
            this.btnCCI.UseVisualStyleBackColor = false;
            this.btnCCI.Visible = false;
            // 
            // btnVolume
            // 
            this.btnVolume.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnVolume.BackColor = System.Drawing.Color.SteelBlue;
            this.btnVolume.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnVolume.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVolume.ForeColor = System.Drawing.Color.White;
            this.btnVolume.Location = new System.Drawing.Point(930, 427);
            this.btnVolume.Margin = new System.Windows.Forms.Padding(0);
            this.btnVolume.Name = "btnVolume";
            this.btnVolume.Size = new System.Drawing.Size(183, 33);
            this.btnVolume.TabIndex = 99;
            this.btnVolume.Text = "파라볼릭";
            this.btnVolume.UseVisualStyleBackColor = false;
            this.btnVolume.Visible = false;
            // 
            // lbSubGraphMenuTitle
            // 
            this.lbSubGraphMenuTitle.BackColor = System.Drawing.Color.FromArgb(0, 81, 165);
            this.lbSubGraphMenuTitle.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.lbSubGraphMenuTitle.ForeColor = System.Drawing.Color.White;
            this.lbSubGraphMenuTitle.Location = new System.Drawing.Point(0, 78);
            this.lbSubGraphMenuTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lbSubGraphMenuTitle.Name = "lbSubGraphMenuTitle";
            this.lbSubGraphMenuTitle.Size = new System.Drawing.Size(240, 23);
            this.lbSubGraphMenuTitle.TabIndex = 98;
            this.lbSubGraphMenuTitle.Text = "추가 보조지표 선택";
            this.lbSubGraphMenuTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkPSAR
            // 
            this.chkPSAR.BackColor = System.Drawing.Color.SteelBlue;
            this.chkPSAR.Checked = true;
            this.chkPSAR.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPSAR.ForeColor = System.Drawing.Color.White;
            this.chkPSAR.Location = new System.Drawing.Point(17, 121);
            this.chkPSAR.Name = "chkPSAR";
            this.chkPSAR.Size = new System.Drawing.Size(168, 25);
            this.chkPSAR.TabIndex = 104;
            this.chkPSAR.Text = "파라볼릭";
            this.chkPSAR.UseVisualStyleBackColor = false;
            this.chkPSAR.CheckedChanged += new System.EventHandler(this.chkPSAR_CheckedChanged);
            // 
            // chkSuperTrend
            // 
            this.chkSuperTrend.BackColor = System.Drawing.Color.SteelBlue;
            this.chkSuperTrend.Checked = true;
            this.chkSuperTrend.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSuperTrend.ForeColor = System.Drawing.Color.White;
            this.chkSuperTrend.Location = new System.Drawing.Point(17, 152);
            this.chkSuperTrend.Name = "chkSuperTrend";
            this.chkSuperTrend.Size = new System.Drawing.Size(168, 25);
            this.chkSuperTrend.TabIndex = 105;
            this.chkSuperTrend.Text = "슈퍼트렌드";
            this.chkSuperTrend.UseVisualStyleBackColor = false;
            this.chkSuperTrend.CheckedChanged += new System.EventHandler(this.chkSuperTrend_CheckedChanged);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Gray;
            this.label2.Font = new System.Drawing.Font("맑은 고딕", 10F);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(0, 246);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(211, 19);
            this.label2.TabIndex = 106;
            this.label2.Text = "파라볼릭";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(6, 276);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 16);
            this.label3.TabIndex = 107;
            this.label3.Text = "AF Acc :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(6, 309);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 16);
            this.label4.TabIndex = 108;
            this.label4.Text = "AF Max :";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnPsarApply
            // 
            this.btnPsarApply.Location = new System.Drawing.Point(135, 341);
            this.btnPsarApply.Name = "btnPsarApply";
            this.btnPsarApply.Size = new System.Drawing.Size(75, 23);
            this.btnPsarApply.TabIndex = 109;
            this.btnPsarApply.Text = "적용";
            this.btnPsarApply.UseVisualStyleBackColor = true;
            this.btnPsarApply.Click += new System.EventHandler(this.btnPsarApply_Click);
            // 
            // tbPsarAfAcc
            // 
            this.tbPsarAfAcc.Location = new System.Drawing.Point(91, 274);
            this.tbPsarAfAcc.Name = "tbPsarAfAcc";
            this.tbPsarAfAcc.Size = new System.Drawing.Size(120, 23);
            this.tbPsarAfAcc.TabIndex = 110;
            // 
            // tbPsarAfMax
            // 
            this.tbPsarAfMax.Location = new System.Drawing.Point(91, 307);
            this.tbPsarAfMax.Name = "tbPsarAfMax";
            this.tbPsarAfMax.Size = new System.Drawing.Size(120, 23);
            this.tbPsarAfMax.TabIndex = 111;
            // 
            // tbSuperTrendMultiplier
            // 
            this.tbSuperTrendMultiplier.Location = new System.Drawing.Point(91, 462);
            this.tbSuperTrendMultiplier.Name = "tbSuperTrendMultiplier";
            this.tbSuperTrendMultiplier.Size = new System.Drawing.Size(120, 23);
            this.tbSuperTrendMultiplier.TabIndex = 116;
            // 
            // tbSuperTrendAtrLength
            // 
            this.tbSuperTrendAtrLength.Location = new System.Drawing.Point(91, 429);
            this.tbSuperTrendAtrLength.Name = "tbSuperTrendAtrLength";
            this.tbSuperTrendAtrLength.Size = new System.Drawing.Size(120, 23);
            this.tbSuperTrendAtrLength.TabIndex = 115;
            // 
            // label5
            // 
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(6, 464);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(79, 16);
            this.label5.TabIndex = 114;
            this.label5.Text = "Multiplier :";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(6, 431);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(79, 16);
            this.label6.TabIndex = 113;
            this.label6.Text = "ATR Length :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Gray;
            this.label7.Font = new System.Drawing.Font("맑은 고딕", 10F);
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(0, 401);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(211, 19);
            this.label7.TabIndex = 112;
            this.label7.Text = "슈퍼트렌드";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSuperTrendApply
            // 
            this.btnSuperTrendApply.Location = new System.Drawing.Point(135, 496);
            this.btnSuperTrendApply.Name = "btnSuperTrendApply";
            this.btnSuperTrendApply.Size = new System.Drawing.Size(75, 23);
            this.btnSuperTrendApply.TabIndex = 117;
            this.btnSuperTrendApply.Text = "적용";
            this.btnSuperTrendApply.UseVisualStyleBackColor = true;
            this.btnSuperTrendApply.Click += new System.EventHandler(this.btnSuperTrendApply_Click);
            // 
            // lbPsarMessage
            // 
            this.lbPsarMessage.BackColor = System.Drawing.Color.Red;
            this.lbPsarMessage.ForeColor = System.Drawing.Color.White;
            this.lbPsarMessage.Location = new System.Drawing.Point(5, 367);
            this.lbPsarMessage.Name = "lbPsarMessage";
            this.lbPsarMessage.Size = new System.Drawing.Size(220, 17);
            this.lbPsarMessage.TabIndex = 118;
            this.lbPsarMessage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lbPsarMessage.Visible = false;
            // 
            // lbSuperTrendMessage
            // 
            this.lbSuperTrendMessage.BackColor = System.Drawing.Color.Red;
            this.lbSuperTrendMessage.ForeColor = System.Drawing.Color.White;
            this.lbSuperTrendMessage.Location = new System.Drawing.Point(5, 522);
            this.lbSuperTrendMessage.Name = "lbSuperTrendMessage";
            this.lbSuperTrendMessage.Size = new System.Drawing.Size(220, 17);
            this.lbSuperTrendMessage.TabIndex = 119;
            this.lbSuperTrendMessage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lbSuperTrendMessage.Visible = false;
            // 
            // btnSuperTrendDefault
            // 
            this.btnSuperTrendDefault.Location = new System.Drawing.Point(24, 496);
            this.btnSuperTrendDefault.Name = "btnSuperTrendDefault";
            this.btnSuperTrendDefault.Size = new System.Drawing.Size(75, 23);
            this.btnSuperTrendDefault.TabIndex = 121;
            this.btnSuperTrendDefault.Text = "기본값";
            this.btnSuperTrendDefault.UseVisualStyleBackColor = true;
            this.btnSuperTrendDefault.Click += new System.EventHandler(this.btnSuperTrendDefault_Click);
            // 
            // btnPsarDefault
            // 
            this.btnPsarDefault.Location = new System.Drawing.Point(24, 341);
            this.btnPsarDefault.Name = "btnPsarDefault";
            this.btnPsarDefault.Size = new System.Drawing.Size(75, 23);
            this.btnPsarDefault.TabIndex = 120;
            this.btnPsarDefault.Text = "기본값";
            this.btnPsarDefault.UseVisualStyleBackColor = true;
            this.btnPsarDefault.Click += new System.EventHandler(this.btnPsarDefault_Click);
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Gold;
            this.label8.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(0, 0);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(240, 23);
            this.label8.TabIndex = 122;
            this.label8.Text = "옵션 설정";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkSignalBlink
            // 
            this.chkSignalBlink.BackColor = System.Drawing.Color.RoyalBlue;
            this.chkSignalBlink.Checked = true;
            this.chkSignalBlink.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSignalBlink.ForeColor = System.Drawing.Color.White;
            this.chkSignalBlink.Location = new System.Drawing.Point(17, 33);
            this.chkSignalBlink.Name = "chkSignalBlink";
            this.chkSignalBlink.Size = new System.Drawing.Size(168, 25);
            this.chkSignalBlink.TabIndex = 123;
            this.chkSignalBlink.Text = "시그널 깜박임 효과";
            this.chkSignalBlink.UseVisualStyleBackColor = false;
            this.chkSignalBlink.CheckedChanged += new System.EventHandler(this.chkSignalBlink_CheckedChanged);
            // 
            // PopupMainChartTool
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(234, 544);
            this.Controls.Add(this.chkSignalBlink);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.btnSuperTrendDefault);
            this.Controls.Add(this.btnPsarDefault);
            this.Controls.Add(this.lbSuperTrendMessage);
            this.Controls.Add(this.lbPsarMessage);
            this.Controls.Add(this.btnSuperTrendApply);
            this.Controls.Add(this.tbSuperTrendMultiplier);
            this.Controls.Add(this.tbSuperTrendAtrLength);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbPsarAfMax);
            this.Controls.Add(this.tbPsarAfAcc);
            this.Controls.Add(this.btnPsarApply);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chkSuperTrend);
            this.Controls.Add(this.chkPSAR);
            this.Controls.Add(this.btnCCI2RSI);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnRSI);
            this.Controls.Add(this.btnCCI);
            this.Controls.Add(this.btnVolume);
            this.Controls.Add(this.lbSubGraphMenuTitle);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PopupMainChartTool";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "메인 차트 옵션";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
