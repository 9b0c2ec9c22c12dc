namespace DrareMex
{
    partial class FormMarketTrade
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbMarketTradeSymbolName = new System.Windows.Forms.Label();
            this.lbListVolume19 = new System.Windows.Forms.Label();
            this.lbListTime19 = new System.Windows.Forms.Label();
            this.lbListPrice19 = new System.Windows.Forms.Label();
            this.lbListVolume18 = new System.Windows.Forms.Label();
            this.lbListTime18 = new System.Windows.Forms.Label();
            this.lbListPrice18 = new System.Windows.Forms.Label();
            this.lbListPrice0 = new System.Windows.Forms.Label();
            this.lbListTime0 = new System.Windows.Forms.Label();
            this.lbListVolume17 = new System.Windows.Forms.Label();
            this.lbListVolume0 = new System.Windows.Forms.Label();
            this.lbListTime17 = new System.Windows.Forms.Label();
            this.lbListPrice17 = new System.Windows.Forms.Label();
            this.lbListPrice1 = new System.Windows.Forms.Label();
            this.lbListTime1 = new System.Windows.Forms.Label();
            this.lbListVolume16 = new System.Windows.Forms.Label();
            this.lbListVolume1 = new System.Windows.Forms.Label();
            this.lbListTime16 = new System.Windows.Forms.Label();
            this.lbListPrice16 = new System.Windows.Forms.Label();
            this.label128 = new System.Windows.Forms.Label();
            this.label127 = new System.Windows.Forms.Label();
            this.lbListVolume15 = new System.Windows.Forms.Label();
            this.label125 = new System.Windows.Forms.Label();
            this.lbListTime15 = new System.Windows.Forms.Label();
            this.lbListPrice15 = new System.Windows.Forms.Label();
            this.lbListPrice2 = new System.Windows.Forms.Label();
            this.lbListTime2 = new System.Windows.Forms.Label();
            this.lbListVolume14 = new System.Windows.Forms.Label();
            this.lbListVolume2 = new System.Windows.Forms.Label();
            this.lbListTime14 = new System.Windows.Forms.Label();
            this.lbListPrice14 = new System.Windows.Forms.Label();
            this.lbListPrice3 = new System.Windows.Forms.Label();
            this.lbListTime3 = new System.Windows.Forms.Label();
            this.lbListVolume13 = new System.Windows.Forms.Label();
            this.lbListVolume3 = new System.Windows.Forms.Label();
            this.lbListTime13 = new System.Windows.Forms.Label();
            this.lbListPrice13 = new System.Windows.Forms.Label();
            this.lbListPrice4 = new System.Windows.Forms.Label();
            this.lbListTime4 = new System.Windows.Forms.Label();
            this.lbListVolume12 = new System.Windows.Forms.Label();
            this.lbListVolume4 = new System.Windows.Forms.Label();
            this.lbListTime12 = new System.Windows.Forms.Label();
            this.lbListPrice12 = new System.Windows.Forms.Label();
            this.lbListPrice5 = new System.Windows.Forms.Label();
            this.lbListTime5 = new System.Windows.Forms.Label();
            this.lbListVolume11 = new System.Windows.Forms.Label();
            this.lbListVolume5 = new System.Windows.Forms.Label();
            this.lbListTime11 = new System.Windows.Forms.Label();
            this.lbListPrice11 = new System.Windows.Forms.Label();
            this.lbListPrice6 = new System.Windows.Forms.Label();
            this.lbListTime6 = new System.Windows.Forms.Label();
            this.lbListVolume10 = new System.Windows.Forms.Label();
            this.lbListVolume6 = new System.Windows.Forms.Label();
            this.lbListTime10 = new System.Windows.Forms.Label();
            this.lbListPrice10 = new System.Windows.Forms.Label();
            this.lbListPrice7 = new System.Windows.Forms.Label();
            this.lbListTime7 = new System.Windows.Forms.Label();
            this.lbListVolume9 = new System.Windows.Forms.Label();
            this.lbListVolume7 = new System.Windows.Forms.Label();
            this.lbListTime9 = new System.Windows.Forms.Label();
            this.lbListPrice9 = new System.Windows.Forms.Label();
            this.lbListPrice8 = new System.Windows.Forms.Label();
            this.lbListTime8 = new System.Windows.Forms.Label();
            this.lbListVolume8 = new System.Windows.Forms.Label();
            this.lbTactTime = new System.Windows.Forms.Label();
            this.lbServerRecvStatus = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbVolumePower = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbMarketTradeSymbolName
            // 
            this.lbMarketTradeSymbolName.BackColor = System.Drawing.Color.Black;
            this.lbMarketTradeSymbolName.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold);
            this.lbMarketTradeSymbolName.ForeColor = System.Drawing.Color.White;
            this.lbMarketTradeSymbolName.Location = new System.Drawing.Point(2, 28);
            this.lbMarketTradeSymbolName.Name = "lbMarketTradeSymbolName";
            this.lbMarketTradeSymbolName.Size = new System.Drawing.Size(136, 20);
            this.lbMarketTradeSymbolName.TabIndex = 504;
            this.lbMarketTradeSymbolName.Text = "-";
            this.lbMarketTradeSymbolName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbListVolume19
            // 
            this.lbListVolume19.BackColor = System.Drawing.Color.Black;
            this.lbListVolume19.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListVolume19.ForeColor = System.Drawing.Color.White;
            this.lbListVolume19.Location = new System.Drawing.Point(519, 459);
            this.lbListVolume19.Name = "lbListVolume19";
            this.lbListVolume19.Size = new System.Drawing.Size(61, 15);
            this.lbListVolume19.TabIndex = 503;
            this.lbListVolume19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListVolume19.Visible = false;
            // 
            // lbListTime19
            // 
            this.lbListTime19.BackColor = System.Drawing.Color.Black;
            this.lbListTime19.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListTime19.ForeColor = System.Drawing.Color.Gray;
            this.lbListTime19.Location = new System.Drawing.Point(580, 459);
            this.lbListTime19.Name = "lbListTime19";
            this.lbListTime19.Size = new System.Drawing.Size(56, 15);
            this.lbListTime19.TabIndex = 502;
            this.lbListTime19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListTime19.Visible = false;
            // 
            // lbListPrice19
            // 
            this.lbListPrice19.BackColor = System.Drawing.Color.Black;
            this.lbListPrice19.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPrice19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbListPrice19.Location = new System.Drawing.Point(440, 459);
            this.lbListPrice19.Name = "lbListPrice19";
            this.lbListPrice19.Size = new System.Drawing.Size(79, 15);
            this.lbListPrice19.TabIndex = 501;
            this.lbListPrice19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListPrice19.Visible = false;
            // 
            // lbListVolume18
            // 
            this.lbListVolume18.BackColor = System.Drawing.Color.Black;
            this.lbListVolume18.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListVolume18.ForeColor = System.Drawing.Color.White;
            this.lbListVolume18.Location = new System.Drawing.Point(519, 444);
            this.lbListVolume18.Name = "lbListVolume18";
            this.lbListVolume18.Size = new System.Drawing.Size(61, 15);
            this.lbListVolume18.TabIndex = 500;
            this.lbListVolume18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListVolume18.Visible = false;
            // 
            // lbListTime18
            // 
            this.lbListTime18.BackColor = System.Drawing.Color.Black;
            this.lbListTime18.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListTime18.ForeColor = System.Drawing.Color.Gray;
            this.lbListTime18.Location = new System.Drawing.Point(580, 444);
            this.lbListTime18.Name = "lbListTime18";
            this.lbListTime18.Size = new System.Drawing.Size(56, 15);
            this.lbListTime18.TabIndex = 499;
            this.lbListTime18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListTime18.Visible = false;
            // 
            // lbListPrice18
            // 
            this.lbListPrice18.BackColor = System.Drawing.Color.Black;
            this.lbListPrice18.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPrice18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbListPrice18.Location = new System.Drawing.Point(440, 444);
            this.lbListPrice18.Name = "lbListPrice18";
            this.lbListPrice18.Size = new System.Drawing.Size(79, 15);
            this.lbListPrice18.TabIndex = 498;
            this.lbListPrice18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListPrice18.Visible = false;
            // 
            // lbListPrice0
            // 
            this.lbListPrice0.BackColor = System.Drawing.Color.Black;
            this.lbListPrice0.Font = new System.Drawing.Font("굴림체", 9F);
            this.lbListPrice0.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbListPrice0.Location = new System.Drawing.Point(0, 67);
            this.lbListPrice0.Name = "lbListPrice0";
            this.lbListPrice0.Size = new System.Drawing.Size(79, 15);
            this.lbListPrice0.TabIndex = 441;
            this.lbListPrice0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListTime0
            // 
            this.lbListTime0.BackColor = System.Drawing.Color.Black;
            this.lbListTime0.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListTime0.ForeColor = System.Drawing.Color.Gray;
            this.lbListTime0.Location = new System.Drawing.Point(140, 67);
            this.lbListTime0.Name = "lbListTime0";
            this.lbListTime0.Size = new System.Drawing.Size(56, 15);
            this.lbListTime0.TabIndex = 442;
            this.lbListTime0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListVolume17
            // 
            this.lbListVolume17.BackColor = System.Drawing.Color.Black;
            this.lbListVolume17.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListVolume17.ForeColor = System.Drawing.Color.White;
            this.lbListVolume17.Location = new System.Drawing.Point(519, 429);
            this.lbListVolume17.Name = "lbListVolume17";
            this.lbListVolume17.Size = new System.Drawing.Size(61, 15);
            this.lbListVolume17.TabIndex = 497;
            this.lbListVolume17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListVolume17.Visible = false;
            // 
            // lbListVolume0
            // 
            this.lbListVolume0.BackColor = System.Drawing.Color.Black;
            this.lbListVolume0.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListVolume0.ForeColor = System.Drawing.Color.White;
            this.lbListVolume0.Location = new System.Drawing.Point(79, 67);
            this.lbListVolume0.Name = "lbListVolume0";
            this.lbListVolume0.Size = new System.Drawing.Size(61, 15);
            this.lbListVolume0.TabIndex = 443;
            this.lbListVolume0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListTime17
            // 
            this.lbListTime17.BackColor = System.Drawing.Color.Black;
            this.lbListTime17.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListTime17.ForeColor = System.Drawing.Color.Gray;
            this.lbListTime17.Location = new System.Drawing.Point(580, 429);
            this.lbListTime17.Name = "lbListTime17";
            this.lbListTime17.Size = new System.Drawing.Size(56, 15);
            this.lbListTime17.TabIndex = 496;
            this.lbListTime17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListTime17.Visible = false;
            // 
            // lbListPrice17
            // 
            this.lbListPrice17.BackColor = System.Drawing.Color.Black;
            this.lbListPrice17.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPrice17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbListPrice17.Location = new System.Drawing.Point(440, 429);
            this.lbListPrice17.Name = "lbListPrice17";
            this.lbListPrice17.Size = new System.Drawing.Size(79, 15);
            this.lbListPrice17.TabIndex = 495;
            this.lbListPrice17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListPrice17.Visible = false;
            // 
            // lbListPrice1
            // 
            this.lbListPrice1.BackColor = System.Drawing.Color.Black;
            this.lbListPrice1.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPrice1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbListPrice1.Location = new System.Drawing.Point(0, 82);
            this.lbListPrice1.Name = "lbListPrice1";
            this.lbListPrice1.Size = new System.Drawing.Size(79, 15);
            this.lbListPrice1.TabIndex = 444;
            this.lbListPrice1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListTime1
            // 
            this.lbListTime1.BackColor = System.Drawing.Color.Black;
            this.lbListTime1.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListTime1.ForeColor = System.Drawing.Color.Gray;
            this.lbListTime1.Location = new System.Drawing.Point(140, 82);
            this.lbListTime1.Name = "lbListTime1";
            this.lbListTime1.Size = new System.Drawing.Size(56, 15);
            this.lbListTime1.TabIndex = 445;
            this.lbListTime1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListVolume16
            // 
            this.lbListVolume16.BackColor = System.Drawing.Color.Black;
            this.lbListVolume16.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListVolume16.ForeColor = System.Drawing.Color.White;
            this.lbListVolume16.Location = new System.Drawing.Point(519, 414);
            this.lbListVolume16.Name = "lbListVolume16";
            this.lbListVolume16.Size = new System.Drawing.Size(61, 15);
            this.lbListVolume16.TabIndex = 494;
            this.lbListVolume16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListVolume16.Visible = false;
            // 
            // lbListVolume1
            // 
            this.lbListVolume1.BackColor = System.Drawing.Color.Black;
            this.lbListVolume1.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListVolume1.ForeColor = System.Drawing.Color.White;
            this.lbListVolume1.Location = new System.Drawing.Point(79, 82);
            this.lbListVolume1.Name = "lbListVolume1";
            this.lbListVolume1.Size = new System.Drawing.Size(61, 15);
            this.lbListVolume1.TabIndex = 446;
            this.lbListVolume1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListTime16
            // 
            this.lbListTime16.BackColor = System.Drawing.Color.Black;
            this.lbListTime16.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListTime16.ForeColor = System.Drawing.Color.Gray;
            this.lbListTime16.Location = new System.Drawing.Point(580, 414);
            this.lbListTime16.Name = "lbListTime16";
            this.lbListTime16.Size = new System.Drawing.Size(56, 15);
            this.lbListTime16.TabIndex = 493;
            this.lbListTime16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListTime16.Visible = false;
            // 
            // lbListPrice16
            // 
            this.lbListPrice16.BackColor = System.Drawing.Color.Black;
            this.lbListPrice16.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPrice16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbListPrice16.Location = new System.Drawing.Point(440, 414);
            this.lbListPrice16.Name = "lbListPrice16";
            this.lbListPrice16.Size = new System.Drawing.Size(79, 15);
            this.lbListPrice16.TabIndex = 492;
            this.lbListPrice16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListPrice16.Visible = false;
            // 
            // label128
            // 
            this.label128.BackColor = System.Drawing.Color.Black;
            this.label128.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label128.ForeColor = System.Drawing.Color.Gold;
            this.label128.Location = new System.Drawing.Point(0, 51);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(79, 15);
            this.label128.TabIndex = 447;
            this.label128.Text = "가격(USDT)";
            this.label128.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label127
            // 
            this.label127.BackColor = System.Drawing.Color.Black;
            this.label127.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label127.ForeColor = System.Drawing.Color.Gold;
            this.label127.Location = new System.Drawing.Point(140, 51);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(56, 15);
            this.label127.TabIndex = 448;
            this.label127.Text = "시간";
            this.label127.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lbListVolume15
            // 
            this.lbListVolume15.BackColor = System.Drawing.Color.Black;
            this.lbListVolume15.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListVolume15.ForeColor = System.Drawing.Color.White;
            this.lbListVolume15.Location = new System.Drawing.Point(519, 399);
            this.lbListVolume15.Name = "lbListVolume15";
            this.lbListVolume15.Size = new System.Drawing.Size(61, 15);
            this.lbListVolume15.TabIndex = 491;
            this.lbListVolume15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListVolume15.Visible = false;
            // 
            // label125
            // 
            this.label125.BackColor = System.Drawing.Color.Black;
            this.label125.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label125.ForeColor = System.Drawing.Color.Gold;
            this.label125.Location = new System.Drawing.Point(79, 51);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(61, 15);
            this.label125.TabIndex = 449;
            this.label125.Text = "체결량";
            this.label125.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbListTime15
            // 
            this.lbListTime15.BackColor = System.Drawing.Color.Black;
            this.lbListTime15.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListTime15.ForeColor = System.Drawing.Color.Gray;
            this.lbListTime15.Location = new System.Drawing.Point(580, 399);
            this.lbListTime15.Name = "lbListTime15";
            this.lbListTime15.Size = new System.Drawing.Size(56, 15);
            this.lbListTime15.TabIndex = 490;
            this.lbListTime15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListTime15.Visible = false;
            // 
            // lbListPrice15
            // 
            this.lbListPrice15.BackColor = System.Drawing.Color.Black;
            this.lbListPrice15.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPrice15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbListPrice15.Location = new System.Drawing.Point(440, 399);
            this.lbListPrice15.Name = "lbListPrice15";
            this.lbListPrice15.Size = new System.Drawing.Size(79, 15);
            this.lbListPrice15.TabIndex = 489;
            this.lbListPrice15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListPrice15.Visible = false;
            // 
            // lbListPrice2
            // 
            this.lbListPrice2.BackColor = System.Drawing.Color.Black;
            this.lbListPrice2.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPrice2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbListPrice2.Location = new System.Drawing.Point(0, 97);
            this.lbListPrice2.Name = "lbListPrice2";
            this.lbListPrice2.Size = new System.Drawing.Size(79, 15);
            this.lbListPrice2.TabIndex = 450;
            this.lbListPrice2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListTime2
            // 
            this.lbListTime2.BackColor = System.Drawing.Color.Black;
            this.lbListTime2.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListTime2.ForeColor = System.Drawing.Color.Gray;
            this.lbListTime2.Location = new System.Drawing.Point(140, 97);
            this.lbListTime2.Name = "lbListTime2";
            this.lbListTime2.Size = new System.Drawing.Size(56, 15);
            this.lbListTime2.TabIndex = 451;
            this.lbListTime2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListVolume14
            // 
            this.lbListVolume14.BackColor = System.Drawing.Color.Black;
            this.lbListVolume14.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListVolume14.ForeColor = System.Drawing.Color.White;
            this.lbListVolume14.Location = new System.Drawing.Point(519, 384);
            this.lbListVolume14.Name = "lbListVolume14";
            this.lbListVolume14.Size = new System.Drawing.Size(61, 15);
            this.lbListVolume14.TabIndex = 488;
            this.lbListVolume14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListVolume14.Visible = false;
            // 
            // lbListVolume2
            // 
            this.lbListVolume2.BackColor = System.Drawing.Color.Black;
            this.lbListVolume2.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListVolume2.ForeColor = System.Drawing.Color.White;
            this.lbListVolume2.Location = new System.Drawing.Point(79, 97);
            this.lbListVolume2.Name = "lbListVolume2";
            this.lbListVolume2.Size = new System.Drawing.Size(61, 15);
            this.lbListVolume2.TabIndex = 452;
            this.lbListVolume2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListTime14
            // 
            this.lbListTime14.BackColor = System.Drawing.Color.Black;
            this.lbListTime14.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListTime14.ForeColor = System.Drawing.Color.Gray;
            this.lbListTime14.Location = new System.Drawing.Point(580, 384);
            this.lbListTime14.Name = "lbListTime14";
            this.lbListTime14.Size = new System.Drawing.Size(56, 15);
            this.lbListTime14.TabIndex = 487;
            this.lbListTime14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListTime14.Visible = false;
            // 
            // lbListPrice14
            // 
            this.lbListPrice14.BackColor = System.Drawing.Color.Black;
            this.lbListPrice14.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPrice14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbListPrice14.Location = new System.Drawing.Point(440, 384);
            this.lbListPrice14.Name = "lbListPrice14";
            this.lbListPrice14.Size = new System.Drawing.Size(79, 15);
            this.lbListPrice14.TabIndex = 486;
            this.lbListPrice14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListPrice14.Visible = false;
            // 
            // lbListPrice3
            // 
            this.lbListPrice3.BackColor = System.Drawing.Color.Black;
            this.lbListPrice3.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPrice3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbListPrice3.Location = new System.Drawing.Point(0, 112);
            this.lbListPrice3.Name = "lbListPrice3";
            this.lbListPrice3.Size = new System.Drawing.Size(79, 15);
            this.lbListPrice3.TabIndex = 453;
            this.lbListPrice3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListTime3
            // 
            this.lbListTime3.BackColor = System.Drawing.Color.Black;
            this.lbListTime3.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListTime3.ForeColor = System.Drawing.Color.Gray;
            this.lbListTime3.Location = new System.Drawing.Point(140, 112);
            this.lbListTime3.Name = "lbListTime3";
            this.lbListTime3.Size = new System.Drawing.Size(56, 15);
            this.lbListTime3.TabIndex = 454;
            this.lbListTime3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListVolume13
            // 
            this.lbListVolume13.BackColor = System.Drawing.Color.Black;
            this.lbListVolume13.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListVolume13.ForeColor = System.Drawing.Color.White;
            this.lbListVolume13.Location = new System.Drawing.Point(519, 369);
            this.lbListVolume13.Name = "lbListVolume13";
            this.lbListVolume13.Size = new System.Drawing.Size(61, 15);
            this.lbListVolume13.TabIndex = 485;
            this.lbListVolume13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListVolume13.Visible = false;
            // 
            // lbListVolume3
            // 
            this.lbListVolume3.BackColor = System.Drawing.Color.Black;
            this.lbListVolume3.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListVolume3.ForeColor = System.Drawing.Color.White;
            this.lbListVolume3.Location = new System.Drawing.Point(79, 112);
            this.lbListVolume3.Name = "lbListVolume3";
            this.lbListVolume3.Size = new System.Drawing.Size(61, 15);
            this.lbListVolume3.TabIndex = 455;
            this.lbListVolume3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListTime13
            // 
            this.lbListTime13.BackColor = System.Drawing.Color.Black;
            this.lbListTime13.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListTime13.ForeColor = System.Drawing.Color.Gray;
            this.lbListTime13.Location = new System.Drawing.Point(580, 369);
            this.lbListTime13.Name = "lbListTime13";
            this.lbListTime13.Size = new System.Drawing.Size(56, 15);
            this.lbListTime13.TabIndex = 484;
            this.lbListTime13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListTime13.Visible = false;
            // 
            // lbListPrice13
            // 
            this.lbListPrice13.BackColor = System.Drawing.Color.Black;
            this.lbListPrice13.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPrice13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbListPrice13.Location = new System.Drawing.Point(440, 369);
            this.lbListPrice13.Name = "lbListPrice13";
            this.lbListPrice13.Size = new System.Drawing.Size(79, 15);
            this.lbListPrice13.TabIndex = 483;
            this.lbListPrice13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListPrice13.Visible = false;
            // 
            // lbListPrice4
            // 
            this.lbListPrice4.BackColor = System.Drawing.Color.Black;
            this.lbListPrice4.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPrice4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbListPrice4.Location = new System.Drawing.Point(0, 127);
            this.lbListPrice4.Name = "lbListPrice4";
            this.lbListPrice4.Size = new System.Drawing.Size(79, 15);
            this.lbListPrice4.TabIndex = 456;
            this.lbListPrice4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListTime4
            // 
            this.lbListTime4.BackColor = System.Drawing.Color.Black;
            this.lbListTime4.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListTime4.ForeColor = System.Drawing.Color.Gray;
            this.lbListTime4.Location = new System.Drawing.Point(140, 127);
            this.lbListTime4.Name = "lbListTime4";
            this.lbListTime4.Size = new System.Drawing.Size(56, 15);
            this.lbListTime4.TabIndex = 457;
            this.lbListTime4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListVolume12
            // 
            this.lbListVolume12.BackColor = System.Drawing.Color.Black;
            this.lbListVolume12.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListVolume12.ForeColor = System.Drawing.Color.White;
            this.lbListVolume12.Location = new System.Drawing.Point(519, 354);
            this.lbListVolume12.Name = "lbListVolume12";
            this.lbListVolume12.Size = new System.Drawing.Size(61, 15);
            this.lbListVolume12.TabIndex = 482;
            this.lbListVolume12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListVolume12.Visible = false;
            // 
            // lbListVolume4
            // 
            this.lbListVolume4.BackColor = System.Drawing.Color.Black;
            this.lbListVolume4.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListVolume4.ForeColor = System.Drawing.Color.White;
            this.lbListVolume4.Location = new System.Drawing.Point(79, 127);
            this.lbListVolume4.Name = "lbListVolume4";
            this.lbListVolume4.Size = new System.Drawing.Size(61, 15);
            this.lbListVolume4.TabIndex = 458;
            this.lbListVolume4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListTime12
            // 
            this.lbListTime12.BackColor = System.Drawing.Color.Black;
            this.lbListTime12.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListTime12.ForeColor = System.Drawing.Color.Gray;
            this.lbListTime12.Location = new System.Drawing.Point(580, 354);
            this.lbListTime12.Name = "lbListTime12";
            this.lbListTime12.Size = new System.Drawing.Size(56, 15);
            this.lbListTime12.TabIndex = 481;
            this.lbListTime12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListTime12.Visible = false;
            // 
            // lbListPrice12
            // 
            this.lbListPrice12.BackColor = System.Drawing.Color.Black;
            this.lbListPrice12.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPrice12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbListPrice12.Location = new System.Drawing.Point(440, 354);
            this.lbListPrice12.Name = "lbListPrice12";
            this.lbListPrice12.Size = new System.Drawing.Size(79, 15);
            this.lbListPrice12.TabIndex = 480;
            this.lbListPrice12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListPrice12.Visible = false;
            // 
            // lbListPrice5
            // 
            this.lbListPrice5.BackColor = System.Drawing.Color.Black;
            this.lbListPrice5.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPrice5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbListPrice5.Location = new System.Drawing.Point(440, 249);
            this.lbListPrice5.Name = "lbListPrice5";
            this.lbListPrice5.Size = new System.Drawing.Size(79, 15);
            this.lbListPrice5.TabIndex = 459;
            this.lbListPrice5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListPrice5.Visible = false;
            // 
            // lbListTime5
            // 
            this.lbListTime5.BackColor = System.Drawing.Color.Black;
            this.lbListTime5.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListTime5.ForeColor = System.Drawing.Color.Gray;
            this.lbListTime5.Location = new System.Drawing.Point(580, 249);
            this.lbListTime5.Name = "lbListTime5";
            this.lbListTime5.Size = new System.Drawing.Size(56, 15);
            this.lbListTime5.TabIndex = 460;
            this.lbListTime5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListTime5.Visible = false;
            // 
            // lbListVolume11
            // 
            this.lbListVolume11.BackColor = System.Drawing.Color.Black;
            this.lbListVolume11.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListVolume11.ForeColor = System.Drawing.Color.White;
            this.lbListVolume11.Location = new System.Drawing.Point(519, 339);
            this.lbListVolume11.Name = "lbListVolume11";
            this.lbListVolume11.Size = new System.Drawing.Size(61, 15);
            this.lbListVolume11.TabIndex = 479;
            this.lbListVolume11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListVolume11.Visible = false;
            // 
            // lbListVolume5
            // 
            this.lbListVolume5.BackColor = System.Drawing.Color.Black;
            this.lbListVolume5.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListVolume5.ForeColor = System.Drawing.Color.White;
            this.lbListVolume5.Location = new System.Drawing.Point(519, 249);
            this.lbListVolume5.Name = "lbListVolume5";
            this.lbListVolume5.Size = new System.Drawing.Size(61, 15);
            this.lbListVolume5.TabIndex = 461;
            this.lbListVolume5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListVolume5.Visible = false;
            // 
            // lbListTime11
            // 
            this.lbListTime11.BackColor = System.Drawing.Color.Black;
            this.lbListTime11.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListTime11.ForeColor = System.Drawing.Color.Gray;
            this.lbListTime11.Location = new System.Drawing.Point(580, 339);
            this.lbListTime11.Name = "lbListTime11";
            this.lbListTime11.Size = new System.Drawing.Size(56, 15);
            this.lbListTime11.TabIndex = 478;
            this.lbListTime11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListTime11.Visible = false;
            // 
            // lbListPrice11
            // 
            this.lbListPrice11.BackColor = System.Drawing.Color.Black;
            this.lbListPrice11.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPrice11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbListPrice11.Location = new System.Drawing.Point(440, 339);
            this.lbListPrice11.Name = "lbListPrice11";
            this.lbListPrice11.Size = new System.Drawing.Size(79, 15);
            this.lbListPrice11.TabIndex = 477;
            this.lbListPrice11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListPrice11.Visible = false;
            // 
            // lbListPrice6
            // 
            this.lbListPrice6.BackColor = System.Drawing.Color.Black;
            this.lbListPrice6.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPrice6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbListPrice6.Location = new System.Drawing.Point(440, 264);
            this.lbListPrice6.Name = "lbListPrice6";
            this.lbListPrice6.Size = new System.Drawing.Size(79, 15);
            this.lbListPrice6.TabIndex = 462;
            this.lbListPrice6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListPrice6.Visible = false;
            // 
            // lbListTime6
            // 
            this.lbListTime6.BackColor = System.Drawing.Color.Black;
            this.lbListTime6.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListTime6.ForeColor = System.Drawing.Color.Gray;
            this.lbListTime6.Location = new System.Drawing.Point(580, 264);
            this.lbListTime6.Name = "lbListTime6";
            this.lbListTime6.Size = new System.Drawing.Size(56, 15);
            this.lbListTime6.TabIndex = 463;
            this.lbListTime6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListTime6.Visible = false;
            // 
            // lbListVolume10
            // 
            this.lbListVolume10.BackColor = System.Drawing.Color.Black;
            this.lbListVolume10.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListVolume10.ForeColor = System.Drawing.Color.White;
            this.lbListVolume10.Location = new System.Drawing.Point(519, 324);
            this.lbListVolume10.Name = "lbListVolume10";
            this.lbListVolume10.Size = new System.Drawing.Size(61, 15);
            this.lbListVolume10.TabIndex = 476;
            this.lbListVolume10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListVolume10.Visible = false;
            // 
            // lbListVolume6
            // 
            this.lbListVolume6.BackColor = System.Drawing.Color.Black;
            this.lbListVolume6.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListVolume6.ForeColor = System.Drawing.Color.White;
            this.lbListVolume6.Location = new System.Drawing.Point(519, 264);
            this.lbListVolume6.Name = "lbListVolume6";
            this.lbListVolume6.Size = new System.Drawing.Size(61, 15);
            this.lbListVolume6.TabIndex = 464;
            this.lbListVolume6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListVolume6.Visible = false;
            // 
            // lbListTime10
            // 
            this.lbListTime10.BackColor = System.Drawing.Color.Black;
            this.lbListTime10.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListTime10.ForeColor = System.Drawing.Color.Gray;
            this.lbListTime10.Location = new System.Drawing.Point(580, 324);
            this.lbListTime10.Name = "lbListTime10";
            this.lbListTime10.Size = new System.Drawing.Size(56, 15);
            this.lbListTime10.TabIndex = 475;
            this.lbListTime10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListTime10.Visible = false;
            // 
            // lbListPrice10
            // 
            this.lbListPrice10.BackColor = System.Drawing.Color.Black;
            this.lbListPrice10.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPrice10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbListPrice10.Location = new System.Drawing.Point(440, 324);
            this.lbListPrice10.Name = "lbListPrice10";
            this.lbListPrice10.Size = new System.Drawing.Size(79, 15);
            this.lbListPrice10.TabIndex = 474;
            this.lbListPrice10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListPrice10.Visible = false;
            // 
            // lbListPrice7
            // 
            this.lbListPrice7.BackColor = System.Drawing.Color.Black;
            this.lbListPrice7.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPrice7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbListPrice7.Location = new System.Drawing.Point(440, 279);
            this.lbListPrice7.Name = "lbListPrice7";
            this.lbListPrice7.Size = new System.Drawing.Size(79, 15);
            this.lbListPrice7.TabIndex = 465;
            this.lbListPrice7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListPrice7.Visible = false;
            // 
            // lbListTime7
            // 
            this.lbListTime7.BackColor = System.Drawing.Color.Black;
            this.lbListTime7.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListTime7.ForeColor = System.Drawing.Color.Gray;
            this.lbListTime7.Location = new System.Drawing.Point(580, 279);
            this.lbListTime7.Name = "lbListTime7";
            this.lbListTime7.Size = new System.Drawing.Size(56, 15);
            this.lbListTime7.TabIndex = 466;
            this.lbListTime7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListTime7.Visible = false;
            // 
            // lbListVolume9
            // 
            this.lbListVolume9.BackColor = System.Drawing.Color.Black;
            this.lbListVolume9.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListVolume9.ForeColor = System.Drawing.Color.White;
            this.lbListVolume9.Location = new System.Drawing.Point(519, 309);
            this.lbListVolume9.Name = "lbListVolume9";
            this.lbListVolume9.Size = new System.Drawing.Size(61, 15);
            this.lbListVolume9.TabIndex = 473;
            this.lbListVolume9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListVolume9.Visible = false;
            // 
            // lbListVolume7
            // 
            this.lbListVolume7.BackColor = System.Drawing.Color.Black;
            this.lbListVolume7.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListVolume7.ForeColor = System.Drawing.Color.White;
            this.lbListVolume7.Location = new System.Drawing.Point(519, 279);
            this.lbListVolume7.Name = "lbListVolume7";
            this.lbListVolume7.Size = new System.Drawing.Size(61, 15);
            this.lbListVolume7.TabIndex = 467;
            this.lbListVolume7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListVolume7.Visible = false;
            // 
            // lbListTime9
            // 
            this.lbListTime9.BackColor = System.Drawing.Color.Black;
            this.lbListTime9.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListTime9.ForeColor = System.Drawing.Color.Gray;
            this.lbListTime9.Location = new System.Drawing.Point(580, 309);
            this.lbListTime9.Name = "lbListTime9";
            this.lbListTime9.Size = new System.Drawing.Size(56, 15);
            this.lbListTime9.TabIndex = 472;
            this.lbListTime9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListTime9.Visible = false;
            // 
            // lbListPrice9
            // 
            this.lbListPrice9.BackColor = System.Drawing.Color.Black;
            this.lbListPrice9.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPrice9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbListPrice9.Location = new System.Drawing.Point(440, 309);
            this.lbListPrice9.Name = "lbListPrice9";
            this.lbListPrice9.Size = new System.Drawing.Size(79, 15);
            this.lbListPrice9.TabIndex = 471;
            this.lbListPrice9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListPrice9.Visible = false;
            // 
            // lbListPrice8
            // 
            this.lbListPrice8.BackColor = System.Drawing.Color.Black;
            this.lbListPrice8.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPrice8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbListPrice8.Location = new System.Drawing.Point(440, 294);
            this.lbListPrice8.Name = "lbListPrice8";
            this.lbListPrice8.Size = new System.Drawing.Size(79, 15);
            this.lbListPrice8.TabIndex = 468;
            this.lbListPrice8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListPrice8.Visible = false;
            // 
            // lbListTime8
            // 
            this.lbListTime8.BackColor = System.Drawing.Color.Black;
            this.lbListTime8.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListTime8.ForeColor = System.Drawing.Color.Gray;
            this.lbListTime8.Location = new System.Drawing.Point(580, 294);
            this.lbListTime8.Name = "lbListTime8";
            this.lbListTime8.Size = new System.Drawing.Size(56, 15);
            this.lbListTime8.TabIndex = 469;
            this.lbListTime8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListTime8.Visible = false;
            // 
            // lbListVolume8
            // 
            this.lbListVolume8.BackColor = System.Drawing.Color.Black;
            this.lbListVolume8.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListVolume8.ForeColor = System.Drawing.Color.White;
            this.lbListVolume8.Location = new System.Drawing.Point(519, 294);
            this.lbListVolume8.Name = "lbListVolume8";
            this.lbListVolume8.Size = new System.Drawing.Size(61, 15);
            this.lbListVolume8.TabIndex = 470;
            this.lbListVolume8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbListVolume8.Visible = false;
            // 
            // lbTactTime
            // 
            this.lbTactTime.BackColor = System.Drawing.Color.Transparent;
            this.lbTactTime.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbTactTime.ForeColor = System.Drawing.Color.Cyan;
            this.lbTactTime.Location = new System.Drawing.Point(131, 6);
            this.lbTactTime.Name = "lbTactTime";
            this.lbTactTime.Size = new System.Drawing.Size(67, 10);
            this.lbTactTime.TabIndex = 507;
            this.lbTactTime.Text = "10000.00ms";
            this.lbTactTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbServerRecvStatus
            // 
            this.lbServerRecvStatus.BackColor = System.Drawing.Color.Transparent;
            this.lbServerRecvStatus.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbServerRecvStatus.ForeColor = System.Drawing.Color.Cyan;
            this.lbServerRecvStatus.Location = new System.Drawing.Point(96, 6);
            this.lbServerRecvStatus.Name = "lbServerRecvStatus";
            this.lbServerRecvStatus.Size = new System.Drawing.Size(37, 10);
            this.lbServerRecvStatus.TabIndex = 506;
            this.lbServerRecvStatus.Text = "*****";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.Orange;
            this.label1.Location = new System.Drawing.Point(5, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 15);
            this.label1.TabIndex = 505;
            this.label1.Text = "마켓 트레이드";
            // 
            // lbVolumePower
            // 
            this.lbVolumePower.BackColor = System.Drawing.Color.Black;
            this.lbVolumePower.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbVolumePower.ForeColor = System.Drawing.Color.Cyan;
            this.lbVolumePower.Location = new System.Drawing.Point(135, 38);
            this.lbVolumePower.Name = "lbVolumePower";
            this.lbVolumePower.Size = new System.Drawing.Size(60, 11);
            this.lbVolumePower.TabIndex = 513;
            this.lbVolumePower.Text = "%";
            this.lbVolumePower.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Black;
            this.label3.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(135, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 12);
            this.label3.TabIndex = 514;
            this.label3.Text = "체결비율";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // FormMarketTrade
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Silver;
            this.BackgroundImage = global::DrareMex.Properties.Resources.TradingMarketTradeBack;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(211, 142);
            this.ControlBox = false;
            this.Controls.Add(this.lbVolumePower);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbTactTime);
            this.Controls.Add(this.lbServerRecvStatus);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbMarketTradeSymbolName);
            this.Controls.Add(this.lbListVolume19);
            this.Controls.Add(this.lbListTime19);
            this.Controls.Add(this.lbListPrice19);
            this.Controls.Add(this.lbListVolume18);
            this.Controls.Add(this.lbListTime18);
            this.Controls.Add(this.lbListPrice18);
            this.Controls.Add(this.lbListPrice0);
            this.Controls.Add(this.lbListTime0);
            this.Controls.Add(this.lbListVolume17);
            this.Controls.Add(this.lbListVolume0);
            this.Controls.Add(this.lbListTime17);
            this.Controls.Add(this.lbListPrice17);
            this.Controls.Add(this.lbListPrice1);
            this.Controls.Add(this.lbListTime1);
            this.Controls.Add(this.lbListVolume16);
            this.Controls.Add(this.lbListVolume1);
            this.Controls.Add(this.lbListTime16);
            this.Controls.Add(this.lbListPrice16);
            this.Controls.Add(this.label128);
            this.Controls.Add(this.label127);
            this.Controls.Add(this.lbListVolume15);
            this.Controls.Add(this.label125);
            this.Controls.Add(this.lbListTime15);
            this.Controls.Add(this.lbListPrice15);
            this.Controls.Add(this.lbListPrice2);
            this.Controls.Add(this.lbListTime2);
            this.Controls.Add(this.lbListVolume14);
            this.Controls.Add(this.lbListVolume2);
            this.Controls.Add(this.lbListTime14);
            this.Controls.Add(this.lbListPrice14);
            this.Controls.Add(this.lbListPrice3);
            this.Controls.Add(this.lbListTime3);
            this.Controls.Add(this.lbListVolume13);
            this.Controls.Add(this.lbListVolume3);
            this.Controls.Add(this.lbListTime13);
            this.Controls.Add(this.lbListPrice13);
            this.Controls.Add(this.lbListPrice4);
            this.Controls.Add(this.lbListTime4);
            this.Controls.Add(this.lbListVolume12);
            this.Controls.Add(this.lbListVolume4);
            this.Controls.Add(this.lbListTime12);
            this.Controls.Add(this.lbListPrice12);
            this.Controls.Add(this.lbListPrice5);
            this.Controls.Add(this.lbListTime5);
            this.Controls.Add(this.lbListVolume11);
            this.Controls.Add(this.lbListVolume5);
            this.Controls.Add(this.lbListTime11);
            this.Controls.Add(this.lbListPrice11);
            this.Controls.Add(this.lbListPrice6);
            this.Controls.Add(this.lbListTime6);
            this.Controls.Add(this.lbListVolume10);
            this.Controls.Add(this.lbListVolume6);
            this.Controls.Add(this.lbListTime10);
            this.Controls.Add(this.lbListPrice10);
            this.Controls.Add(this.lbListPrice7);
            this.Controls.Add(this.lbListTime7);
            this.Controls.Add(this.lbListVolume9);
            this.Controls.Add(this.lbListVolume7);
            this.Controls.Add(this.lbListTime9);
            this.Controls.Add(this.lbListPrice9);
            this.Controls.Add(this.lbListPrice8);
            this.Controls.Add(this.lbListTime8);
            this.Controls.Add(this.lbListVolume8);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMarketTrade";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FormMarketTrade";
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Label lbMarketTradeSymbolName;
        private System.Windows.Forms.Label lbListVolume19;
        private System.Windows.Forms.Label lbListTime19;
        private System.Windows.Forms.Label lbListPrice19;
        private System.Windows.Forms.Label lbListVolume18;
        private System.Windows.Forms.Label lbListTime18;
        private System.Windows.Forms.Label lbListPrice18;
        private System.Windows.Forms.Label lbListPrice0;
        private System.Windows.Forms.Label lbListTime0;
        private System.Windows.Forms.Label lbListVolume17;
        private System.Windows.Forms.Label lbListVolume0;
        private System.Windows.Forms.Label lbListTime17;
        private System.Windows.Forms.Label lbListPrice17;
        private System.Windows.Forms.Label lbListPrice1;
        private System.Windows.Forms.Label lbListTime1;
        private System.Windows.Forms.Label lbListVolume16;
        private System.Windows.Forms.Label lbListVolume1;
        private System.Windows.Forms.Label lbListTime16;
        private System.Windows.Forms.Label lbListPrice16;
        private System.Windows.Forms.Label label128;
        private System.Windows.Forms.Label label127;
        private System.Windows.Forms.Label lbListVolume15;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.Label lbListTime15;
        private System.Windows.Forms.Label lbListPrice15;
        private System.Windows.Forms.Label lbListPrice2;
        private System.Windows.Forms.Label lbListTime2;
        private System.Windows.Forms.Label lbListVolume14;
        private System.Windows.Forms.Label lbListVolume2;
        private System.Windows.Forms.Label lbListTime14;
        private System.Windows.Forms.Label lbListPrice14;
        private System.Windows.Forms.Label lbListPrice3;
        private System.Windows.Forms.Label lbListTime3;
        private System.Windows.Forms.Label lbListVolume13;
        private System.Windows.Forms.Label lbListVolume3;
        private System.Windows.Forms.Label lbListTime13;
        private System.Windows.Forms.Label lbListPrice13;
        private System.Windows.Forms.Label lbListPrice4;
        private System.Windows.Forms.Label lbListTime4;
        private System.Windows.Forms.Label lbListVolume12;
        private System.Windows.Forms.Label lbListVolume4;
        private System.Windows.Forms.Label lbListTime12;
        private System.Windows.Forms.Label lbListPrice12;
        private System.Windows.Forms.Label lbListPrice5;
        private System.Windows.Forms.Label lbListTime5;
        private System.Windows.Forms.Label lbListVolume11;
        private System.Windows.Forms.Label lbListVolume5;
        private System.Windows.Forms.Label lbListTime11;
        private System.Windows.Forms.Label lbListPrice11;
        private System.Windows.Forms.Label lbListPrice6;
        private System.Windows.Forms.Label lbListTime6;
        private System.Windows.Forms.Label lbListVolume10;
        private System.Windows.Forms.Label lbListVolume6;
        private System.Windows.Forms.Label lbListTime10;
        private System.Windows.Forms.Label lbListPrice10;
        private System.Windows.Forms.Label lbListPrice7;
        private System.Windows.Forms.Label lbListTime7;
        private System.Windows.Forms.Label lbListVolume9;
        private System.Windows.Forms.Label lbListVolume7;
        private System.Windows.Forms.Label lbListTime9;
        private System.Windows.Forms.Label lbListPrice9;
        private System.Windows.Forms.Label lbListPrice8;
        private System.Windows.Forms.Label lbListTime8;
        private System.Windows.Forms.Label lbListVolume8;
        public System.Windows.Forms.Label lbTactTime;
        public System.Windows.Forms.Label lbServerRecvStatus;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lbVolumePower;
        public System.Windows.Forms.Label label3;
    }
}
