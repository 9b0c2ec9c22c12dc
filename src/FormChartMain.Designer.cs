namespace DrareMex
{
    partial class FormChartMain
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormChartMain));
            label1 = new System.Windows.Forms.Label();
            lbMainChartSymbolName = new System.Windows.Forms.Label();
            lbMainChartSymbolVolume = new System.Windows.Forms.Label();
            lbMainChartSymbolPrice = new System.Windows.Forms.Label();
            lbMainChartSymbolPer = new System.Windows.Forms.Label();
            lbMainChartSymbolPriceGap = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            lbMainChartSymbolOpen = new System.Windows.Forms.Label();
            lbMainChartSymbolLow = new System.Windows.Forms.Label();
            lbMainChartSymbolHigh = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            btnChartTime1Min = new System.Windows.Forms.Button();
            btnChartTime5Min = new System.Windows.Forms.Button();
            btnChartTime3Min = new System.Windows.Forms.Button();
            btnChartTime30Min = new System.Windows.Forms.Button();
            btnChartTime15Min = new System.Windows.Forms.Button();
            btnChartTime1Month = new System.Windows.Forms.Button();
            btnChartTime1Week = new System.Windows.Forms.Button();
            btnChartTime1Day = new System.Windows.Forms.Button();
            btnChartTime1Hour = new System.Windows.Forms.Button();
            PictureBoxCandleChart = new System.Windows.Forms.PictureBox();
            btnMainChartTool = new System.Windows.Forms.Button();
            pictureBoxBottomChart1 = new System.Windows.Forms.PictureBox();
            pictureBoxBottomChart2 = new System.Windows.Forms.PictureBox();
            pictureBoxBottomChart3 = new System.Windows.Forms.PictureBox();
            labelPage = new System.Windows.Forms.Label();
            hScrollBarCandleChart = new System.Windows.Forms.HScrollBar();
            btnSubGraph1 = new System.Windows.Forms.Button();
            btnSubGraph2 = new System.Windows.Forms.Button();
            btnSubGraph3 = new System.Windows.Forms.Button();
            lbTactTime = new System.Windows.Forms.Label();
            lbServerRecvStatus = new System.Windows.Forms.Label();
            btnGotoLastCandleIndex = new System.Windows.Forms.Button();
            radAICCI = new System.Windows.Forms.RadioButton();
            radAIRSI = new System.Windows.Forms.RadioButton();
            radHeikinAshiMode = new System.Windows.Forms.RadioButton();
            radCandleMode = new System.Windows.Forms.RadioButton();
            groupBox1 = new System.Windows.Forms.GroupBox();
            chkCross = new System.Windows.Forms.CheckBox();
            chkMetaLine = new System.Windows.Forms.CheckBox();
            panelAISignals = new System.Windows.Forms.Panel();
            chkSpikeSwing = new System.Windows.Forms.CheckBox();
            chkLHole = new System.Windows.Forms.CheckBox();
            chkATR = new System.Windows.Forms.CheckBox();
            chkSR = new System.Windows.Forms.CheckBox();
            panel2 = new System.Windows.Forms.Panel();
            radAIOFF = new System.Windows.Forms.RadioButton();
            panelAIInfos = new System.Windows.Forms.Panel();
            chkSummaryMessage = new System.Windows.Forms.CheckBox();
            chkMetaAIInfo = new System.Windows.Forms.CheckBox();
            lbMarketSummary = new System.Windows.Forms.Label();
            lbMarketSummaryTitle = new System.Windows.Forms.Label();
            btnAIMarketReport = new System.Windows.Forms.Button();
            label2 = new System.Windows.Forms.Label();
            lbCandleConfirmSec = new System.Windows.Forms.Label();
            lbCandleConfirmUnion = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)PictureBoxCandleChart).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxBottomChart1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxBottomChart2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxBottomChart3).BeginInit();
            groupBox1.SuspendLayout();
            panelAISignals.SuspendLayout();
            panel2.SuspendLayout();
            panelAIInfos.SuspendLayout();
            SuspendLayout();
            // 
            // label1
            // 
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            label1.ForeColor = System.Drawing.Color.Orange;
            label1.Location = new System.Drawing.Point(5, 6);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(66, 15);
            label1.TabIndex = 244;
            label1.Text = "메인 차트";
            // 
            // lbMainChartSymbolName
            // 
            lbMainChartSymbolName.Font = new System.Drawing.Font("Times New Roman", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            lbMainChartSymbolName.ForeColor = System.Drawing.Color.White;
            lbMainChartSymbolName.Location = new System.Drawing.Point(15, 30);
            lbMainChartSymbolName.Name = "lbMainChartSymbolName";
            lbMainChartSymbolName.Size = new System.Drawing.Size(192, 23);
            lbMainChartSymbolName.TabIndex = 245;
            lbMainChartSymbolName.Text = "-";
            lbMainChartSymbolName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbMainChartSymbolVolume
            // 
            lbMainChartSymbolVolume.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            lbMainChartSymbolVolume.ForeColor = System.Drawing.Color.White;
            lbMainChartSymbolVolume.Location = new System.Drawing.Point(907, 33);
            lbMainChartSymbolVolume.Name = "lbMainChartSymbolVolume";
            lbMainChartSymbolVolume.Size = new System.Drawing.Size(83, 18);
            lbMainChartSymbolVolume.TabIndex = 248;
            lbMainChartSymbolVolume.Text = "0";
            lbMainChartSymbolVolume.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbMainChartSymbolPrice
            // 
            lbMainChartSymbolPrice.Font = new System.Drawing.Font("Times New Roman", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            lbMainChartSymbolPrice.ForeColor = System.Drawing.Color.White;
            lbMainChartSymbolPrice.Location = new System.Drawing.Point(15, 53);
            lbMainChartSymbolPrice.Name = "lbMainChartSymbolPrice";
            lbMainChartSymbolPrice.Size = new System.Drawing.Size(127, 24);
            lbMainChartSymbolPrice.TabIndex = 247;
            lbMainChartSymbolPrice.Text = "-";
            lbMainChartSymbolPrice.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbMainChartSymbolPer
            // 
            lbMainChartSymbolPer.Font = new System.Drawing.Font("Times New Roman", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            lbMainChartSymbolPer.ForeColor = System.Drawing.Color.White;
            lbMainChartSymbolPer.Location = new System.Drawing.Point(206, 31);
            lbMainChartSymbolPer.Name = "lbMainChartSymbolPer";
            lbMainChartSymbolPer.Size = new System.Drawing.Size(121, 20);
            lbMainChartSymbolPer.TabIndex = 246;
            lbMainChartSymbolPer.Text = "-";
            lbMainChartSymbolPer.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbMainChartSymbolPriceGap
            // 
            lbMainChartSymbolPriceGap.Font = new System.Drawing.Font("Times New Roman", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            lbMainChartSymbolPriceGap.ForeColor = System.Drawing.Color.White;
            lbMainChartSymbolPriceGap.Location = new System.Drawing.Point(191, 54);
            lbMainChartSymbolPriceGap.Name = "lbMainChartSymbolPriceGap";
            lbMainChartSymbolPriceGap.Size = new System.Drawing.Size(136, 21);
            lbMainChartSymbolPriceGap.TabIndex = 249;
            lbMainChartSymbolPriceGap.Text = "-";
            lbMainChartSymbolPriceGap.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label3
            // 
            label3.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            label3.ForeColor = System.Drawing.Color.Cyan;
            label3.Location = new System.Drawing.Point(339, 33);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(74, 18);
            label3.TabIndex = 250;
            label3.Text = "24H HIGH";
            label3.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label4
            // 
            label4.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            label4.ForeColor = System.Drawing.Color.Cyan;
            label4.Location = new System.Drawing.Point(505, 33);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(72, 18);
            label4.TabIndex = 251;
            label4.Text = "24H LOW";
            label4.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label5
            // 
            label5.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            label5.ForeColor = System.Drawing.Color.Cyan;
            label5.Location = new System.Drawing.Point(671, 33);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(74, 18);
            label5.TabIndex = 252;
            label5.Text = "24H OPEN";
            label5.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbMainChartSymbolOpen
            // 
            lbMainChartSymbolOpen.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            lbMainChartSymbolOpen.ForeColor = System.Drawing.Color.White;
            lbMainChartSymbolOpen.Location = new System.Drawing.Point(744, 33);
            lbMainChartSymbolOpen.Name = "lbMainChartSymbolOpen";
            lbMainChartSymbolOpen.Size = new System.Drawing.Size(90, 18);
            lbMainChartSymbolOpen.TabIndex = 255;
            lbMainChartSymbolOpen.Text = "0";
            lbMainChartSymbolOpen.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbMainChartSymbolLow
            // 
            lbMainChartSymbolLow.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            lbMainChartSymbolLow.ForeColor = System.Drawing.Color.White;
            lbMainChartSymbolLow.Location = new System.Drawing.Point(578, 33);
            lbMainChartSymbolLow.Name = "lbMainChartSymbolLow";
            lbMainChartSymbolLow.Size = new System.Drawing.Size(90, 18);
            lbMainChartSymbolLow.TabIndex = 254;
            lbMainChartSymbolLow.Text = "0";
            lbMainChartSymbolLow.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbMainChartSymbolHigh
            // 
            lbMainChartSymbolHigh.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            lbMainChartSymbolHigh.ForeColor = System.Drawing.Color.White;
            lbMainChartSymbolHigh.Location = new System.Drawing.Point(412, 33);
            lbMainChartSymbolHigh.Name = "lbMainChartSymbolHigh";
            lbMainChartSymbolHigh.Size = new System.Drawing.Size(90, 18);
            lbMainChartSymbolHigh.TabIndex = 253;
            lbMainChartSymbolHigh.Text = "0";
            lbMainChartSymbolHigh.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label9
            // 
            label9.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            label9.ForeColor = System.Drawing.Color.Cyan;
            label9.Location = new System.Drawing.Point(837, 33);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(69, 18);
            label9.TabIndex = 256;
            label9.Text = "VOLUME";
            label9.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // btnChartTime1Min
            // 
            btnChartTime1Min.BackColor = System.Drawing.Color.DimGray;
            btnChartTime1Min.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnChartTime1Min.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 129);
            btnChartTime1Min.ForeColor = System.Drawing.Color.White;
            btnChartTime1Min.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnChartTime1Min.Location = new System.Drawing.Point(344, 57);
            btnChartTime1Min.Name = "btnChartTime1Min";
            btnChartTime1Min.Size = new System.Drawing.Size(40, 21);
            btnChartTime1Min.TabIndex = 257;
            btnChartTime1Min.Text = "1분";
            btnChartTime1Min.UseVisualStyleBackColor = false;
            btnChartTime1Min.Click += btnChartTime1Min_Click;
            // 
            // btnChartTime5Min
            // 
            btnChartTime5Min.BackColor = System.Drawing.Color.DimGray;
            btnChartTime5Min.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnChartTime5Min.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 129);
            btnChartTime5Min.ForeColor = System.Drawing.Color.White;
            btnChartTime5Min.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnChartTime5Min.Location = new System.Drawing.Point(438, 57);
            btnChartTime5Min.Name = "btnChartTime5Min";
            btnChartTime5Min.Size = new System.Drawing.Size(40, 21);
            btnChartTime5Min.TabIndex = 258;
            btnChartTime5Min.Text = "5분";
            btnChartTime5Min.UseVisualStyleBackColor = false;
            btnChartTime5Min.Click += btnChartTime5Min_Click;
            // 
            // btnChartTime3Min
            // 
            btnChartTime3Min.BackColor = System.Drawing.Color.DimGray;
            btnChartTime3Min.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnChartTime3Min.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 129);
            btnChartTime3Min.ForeColor = System.Drawing.Color.White;
            btnChartTime3Min.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnChartTime3Min.Location = new System.Drawing.Point(391, 57);
            btnChartTime3Min.Name = "btnChartTime3Min";
            btnChartTime3Min.Size = new System.Drawing.Size(40, 21);
            btnChartTime3Min.TabIndex = 259;
            btnChartTime3Min.Text = "3분";
            btnChartTime3Min.UseVisualStyleBackColor = false;
            btnChartTime3Min.Click += btnChartTime3Min_Click;
            // 
            // btnChartTime30Min
            // 
            btnChartTime30Min.BackColor = System.Drawing.Color.DimGray;
            btnChartTime30Min.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnChartTime30Min.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 129);
            btnChartTime30Min.ForeColor = System.Drawing.Color.White;
            btnChartTime30Min.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnChartTime30Min.Location = new System.Drawing.Point(532, 57);
            btnChartTime30Min.Name = "btnChartTime30Min";
            btnChartTime30Min.Size = new System.Drawing.Size(40, 21);
            btnChartTime30Min.TabIndex = 260;
            btnChartTime30Min.Text = "30분";
            btnChartTime30Min.UseVisualStyleBackColor = false;
            btnChartTime30Min.Click += btnChartTime30Min_Click;
            // 
            // btnChartTime15Min
            // 
            btnChartTime15Min.BackColor = System.Drawing.Color.DeepSkyBlue;
            btnChartTime15Min.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnChartTime15Min.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 129);
            btnChartTime15Min.ForeColor = System.Drawing.Color.White;
            btnChartTime15Min.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnChartTime15Min.Location = new System.Drawing.Point(485, 57);
            btnChartTime15Min.Name = "btnChartTime15Min";
            btnChartTime15Min.Size = new System.Drawing.Size(40, 21);
            btnChartTime15Min.TabIndex = 261;
            btnChartTime15Min.Text = "15분";
            btnChartTime15Min.UseVisualStyleBackColor = false;
            btnChartTime15Min.Click += btnChartTime15Min_Click;
            // 
            // btnChartTime1Month
            // 
            btnChartTime1Month.BackColor = System.Drawing.Color.Black;
            btnChartTime1Month.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnChartTime1Month.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 129);
            btnChartTime1Month.ForeColor = System.Drawing.Color.White;
            btnChartTime1Month.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnChartTime1Month.Location = new System.Drawing.Point(720, 57);
            btnChartTime1Month.Name = "btnChartTime1Month";
            btnChartTime1Month.Size = new System.Drawing.Size(40, 21);
            btnChartTime1Month.TabIndex = 264;
            btnChartTime1Month.Text = "1월";
            btnChartTime1Month.UseVisualStyleBackColor = false;
            btnChartTime1Month.Click += btnChartTime1Month_Click;
            // 
            // btnChartTime1Week
            // 
            btnChartTime1Week.BackColor = System.Drawing.Color.Black;
            btnChartTime1Week.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnChartTime1Week.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 129);
            btnChartTime1Week.ForeColor = System.Drawing.Color.White;
            btnChartTime1Week.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnChartTime1Week.Location = new System.Drawing.Point(673, 57);
            btnChartTime1Week.Name = "btnChartTime1Week";
            btnChartTime1Week.Size = new System.Drawing.Size(40, 21);
            btnChartTime1Week.TabIndex = 265;
            btnChartTime1Week.Text = "1주";
            btnChartTime1Week.UseVisualStyleBackColor = false;
            btnChartTime1Week.Click += btnChartTime1Week_Click;
            // 
            // btnChartTime1Day
            // 
            btnChartTime1Day.BackColor = System.Drawing.Color.Black;
            btnChartTime1Day.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnChartTime1Day.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 129);
            btnChartTime1Day.ForeColor = System.Drawing.Color.White;
            btnChartTime1Day.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnChartTime1Day.Location = new System.Drawing.Point(626, 57);
            btnChartTime1Day.Name = "btnChartTime1Day";
            btnChartTime1Day.Size = new System.Drawing.Size(40, 21);
            btnChartTime1Day.TabIndex = 262;
            btnChartTime1Day.Text = "1일";
            btnChartTime1Day.UseVisualStyleBackColor = false;
            btnChartTime1Day.Click += btnChartTime1Day_Click;
            // 
            // btnChartTime1Hour
            // 
            btnChartTime1Hour.BackColor = System.Drawing.Color.DimGray;
            btnChartTime1Hour.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnChartTime1Hour.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 129);
            btnChartTime1Hour.ForeColor = System.Drawing.Color.White;
            btnChartTime1Hour.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnChartTime1Hour.Location = new System.Drawing.Point(579, 57);
            btnChartTime1Hour.Name = "btnChartTime1Hour";
            btnChartTime1Hour.Size = new System.Drawing.Size(40, 21);
            btnChartTime1Hour.TabIndex = 263;
            btnChartTime1Hour.Text = "1시";
            btnChartTime1Hour.UseVisualStyleBackColor = false;
            btnChartTime1Hour.Click += btnChartTime1Hour_Click;
            // 
            // PictureBoxCandleChart
            // 
            PictureBoxCandleChart.BackColor = System.Drawing.Color.White;
            PictureBoxCandleChart.Cursor = System.Windows.Forms.Cursors.Default;
            PictureBoxCandleChart.Location = new System.Drawing.Point(55, 104);
            PictureBoxCandleChart.Margin = new System.Windows.Forms.Padding(0);
            PictureBoxCandleChart.Name = "PictureBoxCandleChart";
            PictureBoxCandleChart.Size = new System.Drawing.Size(940, 295);
            PictureBoxCandleChart.TabIndex = 266;
            PictureBoxCandleChart.TabStop = false;
            PictureBoxCandleChart.MouseDown += PictureBoxCandleChart_MouseDown;
            PictureBoxCandleChart.MouseLeave += PictureBoxCandleChart_MouseLeave;
            PictureBoxCandleChart.MouseMove += PictureBoxCandleChart_MouseMove;
            PictureBoxCandleChart.MouseUp += PictureBoxCandleChart_MouseUp;
            // 
            // btnMainChartTool
            // 
            btnMainChartTool.BackColor = System.Drawing.Color.SteelBlue;
            btnMainChartTool.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnMainChartTool.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 129);
            btnMainChartTool.ForeColor = System.Drawing.Color.White;
            btnMainChartTool.Image = global::DrareMex.Properties.Resources.setting2;
            btnMainChartTool.Location = new System.Drawing.Point(13, 234);
            btnMainChartTool.Name = "btnMainChartTool";
            btnMainChartTool.Size = new System.Drawing.Size(35, 35);
            btnMainChartTool.TabIndex = 267;
            btnMainChartTool.UseVisualStyleBackColor = false;
            btnMainChartTool.Click += btnMainChartTool_Click;
            // 
            // pictureBoxBottomChart1
            // 
            pictureBoxBottomChart1.BackColor = System.Drawing.Color.White;
            pictureBoxBottomChart1.Location = new System.Drawing.Point(55, 400);
            pictureBoxBottomChart1.Name = "pictureBoxBottomChart1";
            pictureBoxBottomChart1.Size = new System.Drawing.Size(940, 70);
            pictureBoxBottomChart1.TabIndex = 268;
            pictureBoxBottomChart1.TabStop = false;
            pictureBoxBottomChart1.MouseLeave += pictureBoxBottomChart1_MouseLeave;
            pictureBoxBottomChart1.MouseMove += pictureBoxBottomChart1_MouseMove;
            // 
            // pictureBoxBottomChart2
            // 
            pictureBoxBottomChart2.BackColor = System.Drawing.Color.White;
            pictureBoxBottomChart2.Location = new System.Drawing.Point(55, 471);
            pictureBoxBottomChart2.Name = "pictureBoxBottomChart2";
            pictureBoxBottomChart2.Size = new System.Drawing.Size(940, 70);
            pictureBoxBottomChart2.TabIndex = 269;
            pictureBoxBottomChart2.TabStop = false;
            pictureBoxBottomChart2.MouseLeave += pictureBoxBottomChart2_MouseLeave;
            pictureBoxBottomChart2.MouseMove += pictureBoxBottomChart2_MouseMove;
            // 
            // pictureBoxBottomChart3
            // 
            pictureBoxBottomChart3.BackColor = System.Drawing.Color.White;
            pictureBoxBottomChart3.Location = new System.Drawing.Point(55, 542);
            pictureBoxBottomChart3.Name = "pictureBoxBottomChart3";
            pictureBoxBottomChart3.Size = new System.Drawing.Size(940, 70);
            pictureBoxBottomChart3.TabIndex = 270;
            pictureBoxBottomChart3.TabStop = false;
            pictureBoxBottomChart3.MouseLeave += pictureBoxBottomChart3_MouseLeave;
            pictureBoxBottomChart3.MouseMove += pictureBoxBottomChart3_MouseMove;
            // 
            // labelPage
            // 
            labelPage.BackColor = System.Drawing.Color.Black;
            labelPage.Font = new System.Drawing.Font("굴림체", 9F);
            labelPage.ForeColor = System.Drawing.Color.Cyan;
            labelPage.Location = new System.Drawing.Point(10, 587);
            labelPage.Name = "labelPage";
            labelPage.Size = new System.Drawing.Size(40, 25);
            labelPage.TabIndex = 271;
            labelPage.Text = "0000\r\n/0000";
            labelPage.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // hScrollBarCandleChart
            // 
            hScrollBarCandleChart.Location = new System.Drawing.Point(815, 86);
            hScrollBarCandleChart.Name = "hScrollBarCandleChart";
            hScrollBarCandleChart.Size = new System.Drawing.Size(150, 15);
            hScrollBarCandleChart.TabIndex = 272;
            // 
            // btnSubGraph1
            // 
            btnSubGraph1.BackColor = System.Drawing.Color.SteelBlue;
            btnSubGraph1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnSubGraph1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSubGraph1.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 129);
            btnSubGraph1.ForeColor = System.Drawing.Color.White;
            btnSubGraph1.Image = (System.Drawing.Image)resources.GetObject("btnSubGraph1.Image");
            btnSubGraph1.Location = new System.Drawing.Point(13, 401);
            btnSubGraph1.Name = "btnSubGraph1";
            btnSubGraph1.Size = new System.Drawing.Size(35, 35);
            btnSubGraph1.TabIndex = 273;
            btnSubGraph1.UseVisualStyleBackColor = false;
            btnSubGraph1.Click += btnSubGraph1_Click;
            // 
            // btnSubGraph2
            // 
            btnSubGraph2.BackColor = System.Drawing.Color.SteelBlue;
            btnSubGraph2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnSubGraph2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSubGraph2.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 129);
            btnSubGraph2.ForeColor = System.Drawing.Color.White;
            btnSubGraph2.Image = (System.Drawing.Image)resources.GetObject("btnSubGraph2.Image");
            btnSubGraph2.Location = new System.Drawing.Point(13, 472);
            btnSubGraph2.Name = "btnSubGraph2";
            btnSubGraph2.Size = new System.Drawing.Size(35, 35);
            btnSubGraph2.TabIndex = 274;
            btnSubGraph2.UseVisualStyleBackColor = false;
            btnSubGraph2.Click += btnSubGraph2_Click;
            // 
            // btnSubGraph3
            // 
            btnSubGraph3.BackColor = System.Drawing.Color.SteelBlue;
            btnSubGraph3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnSubGraph3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSubGraph3.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 129);
            btnSubGraph3.ForeColor = System.Drawing.Color.White;
            btnSubGraph3.Image = (System.Drawing.Image)resources.GetObject("btnSubGraph3.Image");
            btnSubGraph3.Location = new System.Drawing.Point(13, 543);
            btnSubGraph3.Name = "btnSubGraph3";
            btnSubGraph3.Size = new System.Drawing.Size(35, 35);
            btnSubGraph3.TabIndex = 275;
            btnSubGraph3.UseVisualStyleBackColor = false;
            btnSubGraph3.Click += btnSubGraph3_Click;
            // 
            // lbTactTime
            // 
            lbTactTime.BackColor = System.Drawing.Color.Transparent;
            lbTactTime.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 129);
            lbTactTime.ForeColor = System.Drawing.Color.Cyan;
            lbTactTime.Location = new System.Drawing.Point(155, 6);
            lbTactTime.Name = "lbTactTime";
            lbTactTime.Size = new System.Drawing.Size(65, 10);
            lbTactTime.TabIndex = 382;
            lbTactTime.Text = "ms";
            lbTactTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbServerRecvStatus
            // 
            lbServerRecvStatus.BackColor = System.Drawing.Color.Transparent;
            lbServerRecvStatus.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 129);
            lbServerRecvStatus.ForeColor = System.Drawing.Color.Cyan;
            lbServerRecvStatus.Location = new System.Drawing.Point(81, 6);
            lbServerRecvStatus.Name = "lbServerRecvStatus";
            lbServerRecvStatus.Size = new System.Drawing.Size(67, 10);
            lbServerRecvStatus.TabIndex = 381;
            lbServerRecvStatus.Text = "**********";
            // 
            // btnGotoLastCandleIndex
            // 
            btnGotoLastCandleIndex.BackColor = System.Drawing.Color.SteelBlue;
            btnGotoLastCandleIndex.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnGotoLastCandleIndex.Font = new System.Drawing.Font("Arial Narrow", 8F);
            btnGotoLastCandleIndex.ForeColor = System.Drawing.Color.White;
            btnGotoLastCandleIndex.Image = global::DrareMex.Properties.Resources.GoGo;
            btnGotoLastCandleIndex.Location = new System.Drawing.Point(968, 84);
            btnGotoLastCandleIndex.Margin = new System.Windows.Forms.Padding(0);
            btnGotoLastCandleIndex.Name = "btnGotoLastCandleIndex";
            btnGotoLastCandleIndex.Size = new System.Drawing.Size(27, 18);
            btnGotoLastCandleIndex.TabIndex = 383;
            btnGotoLastCandleIndex.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            btnGotoLastCandleIndex.UseVisualStyleBackColor = false;
            btnGotoLastCandleIndex.Click += btnGotoLastCandleIndex_Click;
            // 
            // radAICCI
            // 
            radAICCI.BackColor = System.Drawing.Color.Cyan;
            radAICCI.Checked = true;
            radAICCI.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            radAICCI.ForeColor = System.Drawing.Color.Black;
            radAICCI.Location = new System.Drawing.Point(5, 0);
            radAICCI.Name = "radAICCI";
            radAICCI.Size = new System.Drawing.Size(132, 17);
            radAICCI.TabIndex = 384;
            radAICCI.TabStop = true;
            radAICCI.Text = "AI 가격 파동 (F1)";
            radAICCI.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            radAICCI.UseVisualStyleBackColor = false;
            radAICCI.Click += radAICCI_Click;
            // 
            // radAIRSI
            // 
            radAIRSI.BackColor = System.Drawing.Color.Cyan;
            radAIRSI.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            radAIRSI.ForeColor = System.Drawing.Color.Black;
            radAIRSI.Location = new System.Drawing.Point(139, 0);
            radAIRSI.Name = "radAIRSI";
            radAIRSI.Size = new System.Drawing.Size(145, 17);
            radAIRSI.TabIndex = 385;
            radAIRSI.Text = "AI 모멘텀 파동 (F2)";
            radAIRSI.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            radAIRSI.UseVisualStyleBackColor = false;
            radAIRSI.Click += radAIRSI_Click;
            // 
            // radHeikinAshiMode
            // 
            radHeikinAshiMode.BackColor = System.Drawing.Color.Gold;
            radHeikinAshiMode.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            radHeikinAshiMode.ForeColor = System.Drawing.Color.Black;
            radHeikinAshiMode.Location = new System.Drawing.Point(87, 9);
            radHeikinAshiMode.Name = "radHeikinAshiMode";
            radHeikinAshiMode.Size = new System.Drawing.Size(124, 17);
            radHeikinAshiMode.TabIndex = 389;
            radHeikinAshiMode.Text = "하이킨아시(F12)";
            radHeikinAshiMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            radHeikinAshiMode.UseVisualStyleBackColor = false;
            radHeikinAshiMode.Click += radHeikinAshiMode_Click;
            // 
            // radCandleMode
            // 
            radCandleMode.BackColor = System.Drawing.Color.Gold;
            radCandleMode.Checked = true;
            radCandleMode.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            radCandleMode.ForeColor = System.Drawing.Color.Black;
            radCandleMode.Location = new System.Drawing.Point(2, 9);
            radCandleMode.Name = "radCandleMode";
            radCandleMode.Size = new System.Drawing.Size(85, 17);
            radCandleMode.TabIndex = 388;
            radCandleMode.TabStop = true;
            radCandleMode.Text = "캔들(F11)";
            radCandleMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            radCandleMode.UseVisualStyleBackColor = false;
            radCandleMode.Click += radCandleMode_Click;
            // 
            // groupBox1
            // 
            groupBox1.BackColor = System.Drawing.Color.Transparent;
            groupBox1.Controls.Add(radCandleMode);
            groupBox1.Controls.Add(radHeikinAshiMode);
            groupBox1.ForeColor = System.Drawing.Color.Cyan;
            groupBox1.Location = new System.Drawing.Point(782, 50);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(213, 29);
            groupBox1.TabIndex = 390;
            groupBox1.TabStop = false;
            // 
            // chkCross
            // 
            chkCross.Appearance = System.Windows.Forms.Appearance.Button;
            chkCross.Checked = true;
            chkCross.CheckState = System.Windows.Forms.CheckState.Checked;
            chkCross.Image = global::DrareMex.Properties.Resources.ChartInspCross_O;
            chkCross.Location = new System.Drawing.Point(15, 294);
            chkCross.Margin = new System.Windows.Forms.Padding(0);
            chkCross.Name = "chkCross";
            chkCross.Size = new System.Drawing.Size(30, 30);
            chkCross.TabIndex = 391;
            chkCross.UseVisualStyleBackColor = true;
            chkCross.CheckedChanged += chkCross_CheckedChanged;
            // 
            // chkMetaLine
            // 
            chkMetaLine.BackColor = System.Drawing.Color.DeepPink;
            chkMetaLine.Enabled = false;
            chkMetaLine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            chkMetaLine.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            chkMetaLine.ForeColor = System.Drawing.Color.White;
            chkMetaLine.Location = new System.Drawing.Point(5, -1);
            chkMetaLine.Name = "chkMetaLine";
            chkMetaLine.Size = new System.Drawing.Size(80, 18);
            chkMetaLine.TabIndex = 392;
            chkMetaLine.Text = "메타 라인";
            chkMetaLine.UseVisualStyleBackColor = false;
            chkMetaLine.Visible = false;
            chkMetaLine.CheckedChanged += chkMetaLine_CheckedChanged;
            // 
            // panelAISignals
            // 
            panelAISignals.BackColor = System.Drawing.Color.DeepPink;
            panelAISignals.Controls.Add(chkSpikeSwing);
            panelAISignals.Controls.Add(chkLHole);
            panelAISignals.Controls.Add(chkATR);
            panelAISignals.Controls.Add(chkSR);
            panelAISignals.Controls.Add(chkMetaLine);
            panelAISignals.Location = new System.Drawing.Point(349, 85);
            panelAISignals.Margin = new System.Windows.Forms.Padding(0);
            panelAISignals.Name = "panelAISignals";
            panelAISignals.Size = new System.Drawing.Size(305, 17);
            panelAISignals.TabIndex = 393;
            panelAISignals.Visible = false;
            // 
            // chkSpikeSwing
            // 
            chkSpikeSwing.BackColor = System.Drawing.Color.DeepPink;
            chkSpikeSwing.Enabled = false;
            chkSpikeSwing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            chkSpikeSwing.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            chkSpikeSwing.ForeColor = System.Drawing.Color.White;
            chkSpikeSwing.Location = new System.Drawing.Point(253, -1);
            chkSpikeSwing.Name = "chkSpikeSwing";
            chkSpikeSwing.Size = new System.Drawing.Size(50, 18);
            chkSpikeSwing.TabIndex = 395;
            chkSpikeSwing.Text = "스윙";
            chkSpikeSwing.UseVisualStyleBackColor = false;
            chkSpikeSwing.Visible = false;
            chkSpikeSwing.CheckedChanged += chkSpikeSwing_CheckedChanged;
            // 
            // chkLHole
            // 
            chkLHole.BackColor = System.Drawing.Color.DeepPink;
            chkLHole.Enabled = false;
            chkLHole.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            chkLHole.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            chkLHole.ForeColor = System.Drawing.Color.White;
            chkLHole.Location = new System.Drawing.Point(200, -1);
            chkLHole.Name = "chkLHole";
            chkLHole.Size = new System.Drawing.Size(50, 18);
            chkLHole.TabIndex = 394;
            chkLHole.Text = "엘홀";
            chkLHole.UseVisualStyleBackColor = false;
            chkLHole.Visible = false;
            chkLHole.CheckedChanged += chkLHole_CheckedChanged;
            // 
            // chkATR
            // 
            chkATR.BackColor = System.Drawing.Color.DeepPink;
            chkATR.Enabled = false;
            chkATR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            chkATR.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            chkATR.ForeColor = System.Drawing.Color.White;
            chkATR.Location = new System.Drawing.Point(90, -1);
            chkATR.Name = "chkATR";
            chkATR.Size = new System.Drawing.Size(50, 18);
            chkATR.TabIndex = 393;
            chkATR.Text = "ATR";
            chkATR.UseVisualStyleBackColor = false;
            chkATR.Visible = false;
            chkATR.CheckedChanged += chkATR_CheckedChanged;
            // 
            // chkSR
            // 
            chkSR.BackColor = System.Drawing.Color.DeepPink;
            chkSR.Enabled = false;
            chkSR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            chkSR.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            chkSR.ForeColor = System.Drawing.Color.White;
            chkSR.Location = new System.Drawing.Point(145, -1);
            chkSR.Name = "chkSR";
            chkSR.Size = new System.Drawing.Size(50, 18);
            chkSR.TabIndex = 392;
            chkSR.Text = "S/R";
            chkSR.UseVisualStyleBackColor = false;
            chkSR.Visible = false;
            chkSR.CheckedChanged += chkSR_CheckedChanged;
            // 
            // panel2
            // 
            panel2.BackColor = System.Drawing.Color.Cyan;
            panel2.Controls.Add(radAIOFF);
            panel2.Controls.Add(radAICCI);
            panel2.Controls.Add(radAIRSI);
            panel2.Location = new System.Drawing.Point(9, 85);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(337, 17);
            panel2.TabIndex = 394;
            // 
            // radAIOFF
            // 
            radAIOFF.BackColor = System.Drawing.Color.Cyan;
            radAIOFF.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            radAIOFF.ForeColor = System.Drawing.Color.Black;
            radAIOFF.Location = new System.Drawing.Point(286, 0);
            radAIOFF.Name = "radAIOFF";
            radAIOFF.Size = new System.Drawing.Size(49, 17);
            radAIOFF.TabIndex = 386;
            radAIOFF.Text = "OFF";
            radAIOFF.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            radAIOFF.UseVisualStyleBackColor = false;
            radAIOFF.Click += radAIOFF_Click;
            // 
            // panelAIInfos
            // 
            panelAIInfos.BackColor = System.Drawing.Color.Violet;
            panelAIInfos.Controls.Add(chkSummaryMessage);
            panelAIInfos.Controls.Add(chkMetaAIInfo);
            panelAIInfos.Location = new System.Drawing.Point(656, 85);
            panelAIInfos.Margin = new System.Windows.Forms.Padding(0);
            panelAIInfos.Name = "panelAIInfos";
            panelAIInfos.Size = new System.Drawing.Size(157, 17);
            panelAIInfos.TabIndex = 395;
            panelAIInfos.Visible = false;
            // 
            // chkSummaryMessage
            // 
            chkSummaryMessage.BackColor = System.Drawing.Color.Violet;
            chkSummaryMessage.Enabled = false;
            chkSummaryMessage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            chkSummaryMessage.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            chkSummaryMessage.ForeColor = System.Drawing.Color.White;
            chkSummaryMessage.Location = new System.Drawing.Point(84, -1);
            chkSummaryMessage.Name = "chkSummaryMessage";
            chkSummaryMessage.Size = new System.Drawing.Size(74, 18);
            chkSummaryMessage.TabIndex = 394;
            chkSummaryMessage.Text = "마켓정보";
            chkSummaryMessage.UseVisualStyleBackColor = false;
            chkSummaryMessage.Visible = false;
            chkSummaryMessage.CheckedChanged += chkSummaryMessage_CheckedChanged;
            // 
            // chkMetaAIInfo
            // 
            chkMetaAIInfo.BackColor = System.Drawing.Color.Violet;
            chkMetaAIInfo.Enabled = false;
            chkMetaAIInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            chkMetaAIInfo.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            chkMetaAIInfo.ForeColor = System.Drawing.Color.White;
            chkMetaAIInfo.Location = new System.Drawing.Point(5, -1);
            chkMetaAIInfo.Name = "chkMetaAIInfo";
            chkMetaAIInfo.Size = new System.Drawing.Size(74, 18);
            chkMetaAIInfo.TabIndex = 393;
            chkMetaAIInfo.Text = "메타정보";
            chkMetaAIInfo.UseVisualStyleBackColor = false;
            chkMetaAIInfo.Visible = false;
            chkMetaAIInfo.CheckedChanged += chkMetaAIInfo_CheckedChanged;
            // 
            // lbMarketSummary
            // 
            lbMarketSummary.BackColor = System.Drawing.Color.RoyalBlue;
            lbMarketSummary.Font = new System.Drawing.Font("굴림체", 9F);
            lbMarketSummary.ForeColor = System.Drawing.Color.White;
            lbMarketSummary.Location = new System.Drawing.Point(311, 1);
            lbMarketSummary.Name = "lbMarketSummary";
            lbMarketSummary.Size = new System.Drawing.Size(612, 19);
            lbMarketSummary.TabIndex = 396;
            lbMarketSummary.Text = " MARKET SUMMARY";
            lbMarketSummary.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbMarketSummary.Visible = false;
            // 
            // lbMarketSummaryTitle
            // 
            lbMarketSummaryTitle.BackColor = System.Drawing.Color.Transparent;
            lbMarketSummaryTitle.Font = new System.Drawing.Font("굴림체", 9F);
            lbMarketSummaryTitle.ForeColor = System.Drawing.Color.WhiteSmoke;
            lbMarketSummaryTitle.Location = new System.Drawing.Point(237, 1);
            lbMarketSummaryTitle.Name = "lbMarketSummaryTitle";
            lbMarketSummaryTitle.Size = new System.Drawing.Size(74, 19);
            lbMarketSummaryTitle.TabIndex = 397;
            lbMarketSummaryTitle.Text = "마켓 분석 :";
            lbMarketSummaryTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lbMarketSummaryTitle.Visible = false;
            // 
            // btnAIMarketReport
            // 
            btnAIMarketReport.BackColor = System.Drawing.Color.DarkViolet;
            btnAIMarketReport.Enabled = false;
            btnAIMarketReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnAIMarketReport.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            btnAIMarketReport.ForeColor = System.Drawing.Color.White;
            btnAIMarketReport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnAIMarketReport.Location = new System.Drawing.Point(930, 1);
            btnAIMarketReport.Name = "btnAIMarketReport";
            btnAIMarketReport.Size = new System.Drawing.Size(68, 20);
            btnAIMarketReport.TabIndex = 398;
            btnAIMarketReport.Text = "AI레포트";
            btnAIMarketReport.UseVisualStyleBackColor = false;
            btnAIMarketReport.Visible = false;
            btnAIMarketReport.Click += btnAIMarketReport_Click;
            // 
            // label2
            // 
            label2.BackColor = System.Drawing.Color.Orange;
            label2.Font = new System.Drawing.Font("굴림체", 9F);
            label2.ForeColor = System.Drawing.Color.Black;
            label2.Location = new System.Drawing.Point(2, 104);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(53, 19);
            label2.TabIndex = 399;
            label2.Text = "캔들컨펌";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbCandleConfirmSec
            // 
            lbCandleConfirmSec.BackColor = System.Drawing.Color.Black;
            lbCandleConfirmSec.Font = new System.Drawing.Font("Times New Roman", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            lbCandleConfirmSec.ForeColor = System.Drawing.Color.Yellow;
            lbCandleConfirmSec.Location = new System.Drawing.Point(2, 140);
            lbCandleConfirmSec.Name = "lbCandleConfirmSec";
            lbCandleConfirmSec.Size = new System.Drawing.Size(53, 33);
            lbCandleConfirmSec.TabIndex = 400;
            lbCandleConfirmSec.Text = "-";
            lbCandleConfirmSec.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbCandleConfirmUnion
            // 
            lbCandleConfirmUnion.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            lbCandleConfirmUnion.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            lbCandleConfirmUnion.ForeColor = System.Drawing.Color.White;
            lbCandleConfirmUnion.Location = new System.Drawing.Point(2, 173);
            lbCandleConfirmUnion.Name = "lbCandleConfirmUnion";
            lbCandleConfirmUnion.Size = new System.Drawing.Size(53, 17);
            lbCandleConfirmUnion.TabIndex = 401;
            lbCandleConfirmUnion.Text = "Second";
            lbCandleConfirmUnion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            label8.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            label8.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            label8.ForeColor = System.Drawing.Color.White;
            label8.Location = new System.Drawing.Point(2, 123);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(53, 17);
            label8.TabIndex = 402;
            label8.Text = "TIME -";
            label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormChartMain
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.Black;
            BackgroundImage = global::DrareMex.Properties.Resources.TradingChartMainBack;
            BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            ClientSize = new System.Drawing.Size(1000, 620);
            ControlBox = false;
            Controls.Add(label8);
            Controls.Add(lbCandleConfirmUnion);
            Controls.Add(lbCandleConfirmSec);
            Controls.Add(label2);
            Controls.Add(btnAIMarketReport);
            Controls.Add(lbMarketSummary);
            Controls.Add(lbMarketSummaryTitle);
            Controls.Add(panelAIInfos);
            Controls.Add(panel2);
            Controls.Add(panelAISignals);
            Controls.Add(chkCross);
            Controls.Add(groupBox1);
            Controls.Add(btnGotoLastCandleIndex);
            Controls.Add(lbTactTime);
            Controls.Add(lbServerRecvStatus);
            Controls.Add(btnSubGraph3);
            Controls.Add(btnSubGraph2);
            Controls.Add(btnSubGraph1);
            Controls.Add(hScrollBarCandleChart);
            Controls.Add(labelPage);
            Controls.Add(pictureBoxBottomChart3);
            Controls.Add(pictureBoxBottomChart2);
            Controls.Add(pictureBoxBottomChart1);
            Controls.Add(btnMainChartTool);
            Controls.Add(PictureBoxCandleChart);
            Controls.Add(btnChartTime1Month);
            Controls.Add(btnChartTime1Week);
            Controls.Add(btnChartTime1Day);
            Controls.Add(btnChartTime1Hour);
            Controls.Add(btnChartTime30Min);
            Controls.Add(btnChartTime15Min);
            Controls.Add(btnChartTime1Min);
            Controls.Add(btnChartTime5Min);
            Controls.Add(btnChartTime3Min);
            Controls.Add(label9);
            Controls.Add(lbMainChartSymbolOpen);
            Controls.Add(lbMainChartSymbolLow);
            Controls.Add(lbMainChartSymbolHigh);
            Controls.Add(label5);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(lbMainChartSymbolPriceGap);
            Controls.Add(lbMainChartSymbolVolume);
            Controls.Add(lbMainChartSymbolPrice);
            Controls.Add(lbMainChartSymbolPer);
            Controls.Add(lbMainChartSymbolName);
            Controls.Add(label1);
            DoubleBuffered = true;
            Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 129);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormChartMain";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "FormChartMain";
            ((System.ComponentModel.ISupportInitialize)PictureBoxCandleChart).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxBottomChart1).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxBottomChart2).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxBottomChart3).EndInit();
            groupBox1.ResumeLayout(false);
            panelAISignals.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panelAIInfos.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
