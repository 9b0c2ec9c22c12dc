namespace DrareMex
{
    partial class FormSignalList
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbTactTime = new System.Windows.Forms.Label();
            this.lbServerRecvStatus = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbScanningType = new System.Windows.Forms.Label();
            this.lbScanningSymbol = new System.Windows.Forms.Label();
            this.btnChartTime1Hour = new System.Windows.Forms.Button();
            this.btnChartTime30Min = new System.Windows.Forms.Button();
            this.btnChartTime15Min = new System.Windows.Forms.Button();
            this.btnChartTime5Min = new System.Windows.Forms.Button();
            this.radCandleMode = new System.Windows.Forms.RadioButton();
            this.radHeikinAshiMode = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnChartTimeAll = new System.Windows.Forms.Button();
            this.listViewSignalAll = new System.Windows.Forms.ListView();
            this.TIME = new System.Windows.Forms.ColumnHeader();
            this.SYMBOL = new System.Windows.Forms.ColumnHeader();
            this.VOLUME = new System.Windows.Forms.ColumnHeader();
            this.SIGN = new System.Windows.Forms.ColumnHeader();
            this.INTERVAL = new System.Windows.Forms.ColumnHeader();
            this.TYPE = new System.Windows.Forms.ColumnHeader();
            this.FULLNAME = new System.Windows.Forms.ColumnHeader();
            this.listViewSignal5M = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.listViewSignal15M = new System.Windows.Forms.ListView();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.listViewSignal30M = new System.Windows.Forms.ListView();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.listViewSignal60M = new System.Windows.Forms.ListView();
            this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader25 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader26 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader28 = new System.Windows.Forms.ColumnHeader();
            this.listViewSignalAll_Heikin = new System.Windows.Forms.ListView();
            this.columnHeader29 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader30 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader31 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader32 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader33 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader34 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader35 = new System.Windows.Forms.ColumnHeader();
            this.listViewSignal5M_Heikin = new System.Windows.Forms.ListView();
            this.columnHeader36 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader37 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader38 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader39 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader40 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader41 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader42 = new System.Windows.Forms.ColumnHeader();
            this.listViewSignal15M_Heikin = new System.Windows.Forms.ListView();
            this.columnHeader43 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader44 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader45 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader46 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader47 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader48 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader49 = new System.Windows.Forms.ColumnHeader();
            this.listViewSignal30M_Heikin = new System.Windows.Forms.ListView();
            this.columnHeader50 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader51 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader52 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader53 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader54 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader55 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader56 = new System.Windows.Forms.ColumnHeader();
            this.listViewSignal60M_Heikin = new System.Windows.Forms.ListView();
            this.columnHeader57 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader58 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader59 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader60 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader61 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader62 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader63 = new System.Windows.Forms.ColumnHeader();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbTactTime
            // 
            this.lbTactTime.BackColor = System.Drawing.Color.Transparent;
            this.lbTactTime.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 129);
            this.lbTactTime.ForeColor = System.Drawing.Color.Lime;
            this.lbTactTime.Location = new System.Drawing.Point(228, 6);
            this.lbTactTime.Name = "lbTactTime";
            this.lbTactTime.Size = new System.Drawing.Size(67, 10);
            this.lbTactTime.TabIndex = 510;
            this.lbTactTime.Text = "10000.00ms";
            this.lbTactTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbServerRecvStatus
            // 
            this.lbServerRecvStatus.BackColor = System.Drawing.Color.Transparent;
            this.lbServerRecvStatus.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 129);
            this.lbServerRecvStatus.ForeColor = System.Drawing.Color.Lime;
            this.lbServerRecvStatus.Location = new System.Drawing.Point(158, 6);
            this.lbServerRecvStatus.Name = "lbServerRecvStatus";
            this.lbServerRecvStatus.Size = new System.Drawing.Size(67, 10);
            this.lbServerRecvStatus.TabIndex = 509;
            this.lbServerRecvStatus.Text = "**********";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.Aqua;
            this.label1.Location = new System.Drawing.Point(1, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(155, 15);
            this.label1.TabIndex = 508;
            this.label1.Text = "HEAVEN && HELL AI DATA";
            // 
            // lbScanningType
            // 
            this.lbScanningType.BackColor = System.Drawing.Color.Transparent;
            this.lbScanningType.Font = new System.Drawing.Font("굴림체", 9F);
            this.lbScanningType.ForeColor = System.Drawing.Color.Yellow;
            this.lbScanningType.Location = new System.Drawing.Point(299, 6);
            this.lbScanningType.Name = "lbScanningType";
            this.lbScanningType.Size = new System.Drawing.Size(79, 12);
            this.lbScanningType.TabIndex = 794;
            this.lbScanningType.Text = "5M 스캔중..";
            this.lbScanningType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbScanningSymbol
            // 
            this.lbScanningSymbol.BackColor = System.Drawing.Color.Transparent;
            this.lbScanningSymbol.Font = new System.Drawing.Font("굴림체", 9F);
            this.lbScanningSymbol.ForeColor = System.Drawing.Color.Yellow;
            this.lbScanningSymbol.Location = new System.Drawing.Point(378, 6);
            this.lbScanningSymbol.Name = "lbScanningSymbol";
            this.lbScanningSymbol.Size = new System.Drawing.Size(99, 12);
            this.lbScanningSymbol.TabIndex = 795;
            this.lbScanningSymbol.Text = "BTC";
            // 
            // btnChartTime1Hour
            // 
            this.btnChartTime1Hour.BackColor = System.Drawing.Color.DimGray;
            this.btnChartTime1Hour.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChartTime1Hour.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 129);
            this.btnChartTime1Hour.ForeColor = System.Drawing.Color.White;
            this.btnChartTime1Hour.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnChartTime1Hour.Location = new System.Drawing.Point(155, 3);
            this.btnChartTime1Hour.Name = "btnChartTime1Hour";
            this.btnChartTime1Hour.Size = new System.Drawing.Size(40, 21);
            this.btnChartTime1Hour.TabIndex = 799;
            this.btnChartTime1Hour.Text = "1시";
            this.btnChartTime1Hour.UseVisualStyleBackColor = false;
            this.btnChartTime1Hour.Click += new System.EventHandler(this.btnChartTime1Hour_Click);
            // 
            // btnChartTime30Min
            // 
            this.btnChartTime30Min.BackColor = System.Drawing.Color.DimGray;
            this.btnChartTime30Min.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChartTime30Min.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 129);
            this.btnChartTime30Min.ForeColor = System.Drawing.Color.White;
            this.btnChartTime30Min.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnChartTime30Min.Location = new System.Drawing.Point(108, 3);
            this.btnChartTime30Min.Name = "btnChartTime30Min";
            this.btnChartTime30Min.Size = new System.Drawing.Size(40, 21);
            this.btnChartTime30Min.TabIndex = 797;
            this.btnChartTime30Min.Text = "30분";
            this.btnChartTime30Min.UseVisualStyleBackColor = false;
            this.btnChartTime30Min.Click += new System.EventHandler(this.btnChartTime30Min_Click);
            // 
            // btnChartTime15Min
            // 
            this.btnChartTime15Min.BackColor = System.Drawing.Color.DimGray;
            this.btnChartTime15Min.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChartTime15Min.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 129);
            this.btnChartTime15Min.ForeColor = System.Drawing.Color.White;
            this.btnChartTime15Min.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnChartTime15Min.Location = new System.Drawing.Point(61, 3);
            this.btnChartTime15Min.Name = "btnChartTime15Min";
            this.btnChartTime15Min.Size = new System.Drawing.Size(40, 21);
            this.btnChartTime15Min.TabIndex = 798;
            this.btnChartTime15Min.Text = "15분";
            this.btnChartTime15Min.UseVisualStyleBackColor = false;
            this.btnChartTime15Min.Click += new System.EventHandler(this.btnChartTime15Min_Click);
            // 
            // btnChartTime5Min
            // 
            this.btnChartTime5Min.BackColor = System.Drawing.Color.DimGray;
            this.btnChartTime5Min.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChartTime5Min.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 129);
            this.btnChartTime5Min.ForeColor = System.Drawing.Color.White;
            this.btnChartTime5Min.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnChartTime5Min.Location = new System.Drawing.Point(14, 3);
            this.btnChartTime5Min.Name = "btnChartTime5Min";
            this.btnChartTime5Min.Size = new System.Drawing.Size(40, 21);
            this.btnChartTime5Min.TabIndex = 796;
            this.btnChartTime5Min.Text = "5분";
            this.btnChartTime5Min.UseVisualStyleBackColor = false;
            this.btnChartTime5Min.Click += new System.EventHandler(this.btnChartTime5Min_Click);
            // 
            // radCandleMode
            // 
            this.radCandleMode.BackColor = System.Drawing.Color.Gold;
            this.radCandleMode.Checked = true;
            this.radCandleMode.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            this.radCandleMode.ForeColor = System.Drawing.Color.Black;
            this.radCandleMode.Location = new System.Drawing.Point(310, 5);
            this.radCandleMode.Name = "radCandleMode";
            this.radCandleMode.Size = new System.Drawing.Size(64, 17);
            this.radCandleMode.TabIndex = 388;
            this.radCandleMode.TabStop = true;
            this.radCandleMode.Text = "캔들";
            this.radCandleMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radCandleMode.UseVisualStyleBackColor = false;
            this.radCandleMode.Click += new System.EventHandler(this.radCandleMode_Click);
            // 
            // radHeikinAshiMode
            // 
            this.radHeikinAshiMode.BackColor = System.Drawing.Color.Gold;
            this.radHeikinAshiMode.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            this.radHeikinAshiMode.ForeColor = System.Drawing.Color.Black;
            this.radHeikinAshiMode.Location = new System.Drawing.Point(374, 5);
            this.radHeikinAshiMode.Name = "radHeikinAshiMode";
            this.radHeikinAshiMode.Size = new System.Drawing.Size(100, 17);
            this.radHeikinAshiMode.TabIndex = 389;
            this.radHeikinAshiMode.Text = "하이킨아시";
            this.radHeikinAshiMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radHeikinAshiMode.UseVisualStyleBackColor = false;
            this.radHeikinAshiMode.Click += new System.EventHandler(this.radHeikinAshiMode_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Controls.Add(this.btnChartTimeAll);
            this.panel1.Controls.Add(this.radCandleMode);
            this.panel1.Controls.Add(this.radHeikinAshiMode);
            this.panel1.Controls.Add(this.btnChartTime15Min);
            this.panel1.Controls.Add(this.btnChartTime5Min);
            this.panel1.Controls.Add(this.btnChartTime30Min);
            this.panel1.Controls.Add(this.btnChartTime1Hour);
            this.panel1.Location = new System.Drawing.Point(0, 21);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(481, 27);
            this.panel1.TabIndex = 801;
            // 
            // btnChartTimeAll
            // 
            this.btnChartTimeAll.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.btnChartTimeAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChartTimeAll.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 129);
            this.btnChartTimeAll.ForeColor = System.Drawing.Color.White;
            this.btnChartTimeAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnChartTimeAll.Location = new System.Drawing.Point(223, 3);
            this.btnChartTimeAll.Name = "btnChartTimeAll";
            this.btnChartTimeAll.Size = new System.Drawing.Size(40, 21);
            this.btnChartTimeAll.TabIndex = 800;
            this.btnChartTimeAll.Text = "전체";
            this.btnChartTimeAll.UseVisualStyleBackColor = false;
            this.btnChartTimeAll.Click += new System.EventHandler(this.btnChartTimeAll_Click);
            // 
            // listViewSignalAll
            // 
            this.listViewSignalAll.BackColor = System.Drawing.Color.Black;
            this.listViewSignalAll.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.FULLNAME,
            this.TIME,
            this.SYMBOL,
            this.SIGN,
            this.INTERVAL,
            this.VOLUME,
            this.TYPE});
            this.listViewSignalAll.ForeColor = System.Drawing.Color.Yellow;
            this.listViewSignalAll.FullRowSelect = true;
            this.listViewSignalAll.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewSignalAll.HideSelection = false;
            this.listViewSignalAll.Location = new System.Drawing.Point(5, 52);
            this.listViewSignalAll.MultiSelect = false;
            this.listViewSignalAll.Name = "listViewSignalAll";
            this.listViewSignalAll.Size = new System.Drawing.Size(470, 314);
            this.listViewSignalAll.TabIndex = 802;
            this.listViewSignalAll.UseCompatibleStateImageBehavior = false;
            this.listViewSignalAll.View = System.Windows.Forms.View.Details;
            this.listViewSignalAll.Click += new System.EventHandler(this.listViewSignalAll_Click);
            // 
            // TIME
            // 
            this.TIME.Text = "TIME";
            this.TIME.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TIME.Width = 70;
            // 
            // SYMBOL
            // 
            this.SYMBOL.Text = "SYMBOL";
            this.SYMBOL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SYMBOL.Width = 100;
            // 
            // VOLUME
            // 
            this.VOLUME.Text = "VOLUME";
            this.VOLUME.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.VOLUME.Width = 100;
            // 
            // SIGN
            // 
            this.SIGN.Text = "SIGN";
            this.SIGN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SIGN.Width = 50;
            // 
            // INTERVAL
            // 
            this.INTERVAL.Text = "INTERVAL";
            this.INTERVAL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TYPE
            // 
            this.TYPE.Text = "TYPE";
            this.TYPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // FULLNAME
            // 
            this.FULLNAME.Text = "FULLNAME";
            this.FULLNAME.Width = 0;
            // 
            // listViewSignal5M
            // 
            this.listViewSignal5M.BackColor = System.Drawing.Color.Black;
            this.listViewSignal5M.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.listViewSignal5M.ForeColor = System.Drawing.Color.Yellow;
            this.listViewSignal5M.FullRowSelect = true;
            this.listViewSignal5M.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewSignal5M.HideSelection = false;
            this.listViewSignal5M.Location = new System.Drawing.Point(5, 52);
            this.listViewSignal5M.MultiSelect = false;
            this.listViewSignal5M.Name = "listViewSignal5M";
            this.listViewSignal5M.Size = new System.Drawing.Size(470, 314);
            this.listViewSignal5M.TabIndex = 803;
            this.listViewSignal5M.UseCompatibleStateImageBehavior = false;
            this.listViewSignal5M.View = System.Windows.Forms.View.Details;
            this.listViewSignal5M.Click += new System.EventHandler(this.listViewSignal5M_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "FULLNAME";
            this.columnHeader1.Width = 0;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "TIME";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 70;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "SYMBOL";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader3.Width = 100;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "SIGN";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader4.Width = 50;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "INTERVAL";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "VOLUME";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader6.Width = 100;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "TYPE";
            this.columnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // listViewSignal15M
            // 
            this.listViewSignal15M.BackColor = System.Drawing.Color.Black;
            this.listViewSignal15M.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14});
            this.listViewSignal15M.ForeColor = System.Drawing.Color.Yellow;
            this.listViewSignal15M.FullRowSelect = true;
            this.listViewSignal15M.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewSignal15M.HideSelection = false;
            this.listViewSignal15M.Location = new System.Drawing.Point(5, 52);
            this.listViewSignal15M.MultiSelect = false;
            this.listViewSignal15M.Name = "listViewSignal15M";
            this.listViewSignal15M.Size = new System.Drawing.Size(470, 314);
            this.listViewSignal15M.TabIndex = 804;
            this.listViewSignal15M.UseCompatibleStateImageBehavior = false;
            this.listViewSignal15M.View = System.Windows.Forms.View.Details;
            this.listViewSignal15M.Click += new System.EventHandler(this.listViewSignal15M_Click);
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "FULLNAME";
            this.columnHeader8.Width = 0;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "TIME";
            this.columnHeader9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader9.Width = 70;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "SYMBOL";
            this.columnHeader10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader10.Width = 100;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "SIGN";
            this.columnHeader11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader11.Width = 50;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "INTERVAL";
            this.columnHeader12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "VOLUME";
            this.columnHeader13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader13.Width = 100;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "TYPE";
            this.columnHeader14.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // listViewSignal30M
            // 
            this.listViewSignal30M.BackColor = System.Drawing.Color.Black;
            this.listViewSignal30M.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader17,
            this.columnHeader18,
            this.columnHeader19,
            this.columnHeader20,
            this.columnHeader21});
            this.listViewSignal30M.ForeColor = System.Drawing.Color.Yellow;
            this.listViewSignal30M.FullRowSelect = true;
            this.listViewSignal30M.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewSignal30M.HideSelection = false;
            this.listViewSignal30M.Location = new System.Drawing.Point(5, 52);
            this.listViewSignal30M.MultiSelect = false;
            this.listViewSignal30M.Name = "listViewSignal30M";
            this.listViewSignal30M.Size = new System.Drawing.Size(470, 314);
            this.listViewSignal30M.TabIndex = 805;
            this.listViewSignal30M.UseCompatibleStateImageBehavior = false;
            this.listViewSignal30M.View = System.Windows.Forms.View.Details;
            this.listViewSignal30M.Click += new System.EventHandler(this.listViewSignal30M_Click);
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "FULLNAME";
            this.columnHeader15.Width = 0;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "TIME";
            this.columnHeader16.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader16.Width = 70;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "SYMBOL";
            this.columnHeader17.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader17.Width = 100;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "SIGN";
            this.columnHeader18.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader18.Width = 50;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "INTERVAL";
            this.columnHeader19.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "VOLUME";
            this.columnHeader20.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader20.Width = 100;
            // 
            // columnHeader21
            // 
            this.columnHeader21.Text = "TYPE";
            this.columnHeader21.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // listViewSignal60M
            // 
            this.listViewSignal60M.BackColor = System.Drawing.Color.Black;
            this.listViewSignal60M.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader22,
            this.columnHeader23,
            this.columnHeader24,
            this.columnHeader25,
            this.columnHeader26,
            this.columnHeader27,
            this.columnHeader28});
            this.listViewSignal60M.ForeColor = System.Drawing.Color.Yellow;
            this.listViewSignal60M.FullRowSelect = true;
            this.listViewSignal60M.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewSignal60M.HideSelection = false;
            this.listViewSignal60M.Location = new System.Drawing.Point(5, 52);
            this.listViewSignal60M.MultiSelect = false;
            this.listViewSignal60M.Name = "listViewSignal60M";
            this.listViewSignal60M.Size = new System.Drawing.Size(470, 314);
            this.listViewSignal60M.TabIndex = 806;
            this.listViewSignal60M.UseCompatibleStateImageBehavior = false;
            this.listViewSignal60M.View = System.Windows.Forms.View.Details;
            this.listViewSignal60M.Click += new System.EventHandler(this.listViewSignal60M_Click);
            // 
            // columnHeader22
            // 
            this.columnHeader22.Text = "FULLNAME";
            this.columnHeader22.Width = 0;
            // 
            // columnHeader23
            // 
            this.columnHeader23.Text = "TIME";
            this.columnHeader23.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader23.Width = 70;
            // 
            // columnHeader24
            // 
            this.columnHeader24.Text = "SYMBOL";
            this.columnHeader24.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader24.Width = 100;
            // 
            // columnHeader25
            // 
            this.columnHeader25.Text = "SIGN";
            this.columnHeader25.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader25.Width = 50;
            // 
            // columnHeader26
            // 
            this.columnHeader26.Text = "INTERVAL";
            this.columnHeader26.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader27
            // 
            this.columnHeader27.Text = "VOLUME";
            this.columnHeader27.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader27.Width = 100;
            // 
            // columnHeader28
            // 
            this.columnHeader28.Text = "TYPE";
            this.columnHeader28.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // listViewSignalAll_Heikin
            // 
            this.listViewSignalAll_Heikin.BackColor = System.Drawing.Color.Black;
            this.listViewSignalAll_Heikin.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader29,
            this.columnHeader30,
            this.columnHeader31,
            this.columnHeader32,
            this.columnHeader33,
            this.columnHeader34,
            this.columnHeader35});
            this.listViewSignalAll_Heikin.ForeColor = System.Drawing.Color.Yellow;
            this.listViewSignalAll_Heikin.FullRowSelect = true;
            this.listViewSignalAll_Heikin.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewSignalAll_Heikin.HideSelection = false;
            this.listViewSignalAll_Heikin.Location = new System.Drawing.Point(5, 52);
            this.listViewSignalAll_Heikin.MultiSelect = false;
            this.listViewSignalAll_Heikin.Name = "listViewSignalAll_Heikin";
            this.listViewSignalAll_Heikin.Size = new System.Drawing.Size(470, 314);
            this.listViewSignalAll_Heikin.TabIndex = 807;
            this.listViewSignalAll_Heikin.UseCompatibleStateImageBehavior = false;
            this.listViewSignalAll_Heikin.View = System.Windows.Forms.View.Details;
            this.listViewSignalAll_Heikin.Click += new System.EventHandler(this.listViewSignalAll_Heikin_Click);
            // 
            // columnHeader29
            // 
            this.columnHeader29.Text = "FULLNAME";
            this.columnHeader29.Width = 0;
            // 
            // columnHeader30
            // 
            this.columnHeader30.Text = "TIME";
            this.columnHeader30.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader30.Width = 70;
            // 
            // columnHeader31
            // 
            this.columnHeader31.Text = "SYMBOL";
            this.columnHeader31.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader31.Width = 100;
            // 
            // columnHeader32
            // 
            this.columnHeader32.Text = "SIGN";
            this.columnHeader32.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader32.Width = 50;
            // 
            // columnHeader33
            // 
            this.columnHeader33.Text = "INTERVAL";
            this.columnHeader33.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader34
            // 
            this.columnHeader34.Text = "VOLUME";
            this.columnHeader34.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader34.Width = 100;
            // 
            // columnHeader35
            // 
            this.columnHeader35.Text = "TYPE";
            this.columnHeader35.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // listViewSignal5M_Heikin
            // 
            this.listViewSignal5M_Heikin.BackColor = System.Drawing.Color.Black;
            this.listViewSignal5M_Heikin.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader36,
            this.columnHeader37,
            this.columnHeader38,
            this.columnHeader39,
            this.columnHeader40,
            this.columnHeader41,
            this.columnHeader42});
            this.listViewSignal5M_Heikin.ForeColor = System.Drawing.Color.Yellow;
            this.listViewSignal5M_Heikin.FullRowSelect = true;
            this.listViewSignal5M_Heikin.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewSignal5M_Heikin.HideSelection = false;
            this.listViewSignal5M_Heikin.Location = new System.Drawing.Point(5, 52);
            this.listViewSignal5M_Heikin.MultiSelect = false;
            this.listViewSignal5M_Heikin.Name = "listViewSignal5M_Heikin";
            this.listViewSignal5M_Heikin.Size = new System.Drawing.Size(470, 314);
            this.listViewSignal5M_Heikin.TabIndex = 808;
            this.listViewSignal5M_Heikin.UseCompatibleStateImageBehavior = false;
            this.listViewSignal5M_Heikin.View = System.Windows.Forms.View.Details;
            this.listViewSignal5M_Heikin.Click += new System.EventHandler(this.listViewSignal5M_Heikin_Click);
            // 
            // columnHeader36
            // 
            this.columnHeader36.Text = "FULLNAME";
            this.columnHeader36.Width = 0;
            // 
            // columnHeader37
            // 
            this.columnHeader37.Text = "TIME";
            this.columnHeader37.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader37.Width = 70;
            // 
            // columnHeader38
            // 
            this.columnHeader38.Text = "SYMBOL";
            this.columnHeader38.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader38.Width = 100;
            // 
            // columnHeader39
            // 
            this.columnHeader39.Text = "SIGN";
            this.columnHeader39.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader39.Width = 50;
            // 
            // columnHeader40
            // 
            this.columnHeader40.Text = "INTERVAL";
            this.columnHeader40.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader41
            // 
            this.columnHeader41.Text = "VOLUME";
            this.columnHeader41.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader41.Width = 100;
            // 
            // columnHeader42
            // 
            this.columnHeader42.Text = "TYPE";
            this.columnHeader42.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // listViewSignal15M_Heikin
            // 
            this.listViewSignal15M_Heikin.BackColor = System.Drawing.Color.Black;
            this.listViewSignal15M_Heikin.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader43,
            this.columnHeader44,
            this.columnHeader45,
            this.columnHeader46,
            this.columnHeader47,
            this.columnHeader48,
            this.columnHeader49});
            this.listViewSignal15M_Heikin.ForeColor = System.Drawing.Color.Yellow;
            this.listViewSignal15M_Heikin.FullRowSelect = true;
            this.listViewSignal15M_Heikin.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewSignal15M_Heikin.HideSelection = false;
            this.listViewSignal15M_Heikin.Location = new System.Drawing.Point(5, 52);
            this.listViewSignal15M_Heikin.MultiSelect = false;
            this.listViewSignal15M_Heikin.Name = "listViewSignal15M_Heikin";
            this.listViewSignal15M_Heikin.Size = new System.Drawing.Size(470, 314);
            this.listViewSignal15M_Heikin.TabIndex = 809;
            this.listViewSignal15M_Heikin.UseCompatibleStateImageBehavior = false;
            this.listViewSignal15M_Heikin.View = System.Windows.Forms.View.Details;
            this.listViewSignal15M_Heikin.Click += new System.EventHandler(this.listViewSignal15M_Heikin_Click);
            // 
            // columnHeader43
            // 
            this.columnHeader43.Text = "FULLNAME";
            this.columnHeader43.Width = 0;
            // 
            // columnHeader44
            // 
            this.columnHeader44.Text = "TIME";
            this.columnHeader44.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader44.Width = 70;
            // 
            // columnHeader45
            // 
            this.columnHeader45.Text = "SYMBOL";
            this.columnHeader45.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader45.Width = 100;
            // 
            // columnHeader46
            // 
            this.columnHeader46.Text = "SIGN";
            this.columnHeader46.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader46.Width = 50;
            // 
            // columnHeader47
            // 
            this.columnHeader47.Text = "INTERVAL";
            this.columnHeader47.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader48
            // 
            this.columnHeader48.Text = "VOLUME";
            this.columnHeader48.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader48.Width = 100;
            // 
            // columnHeader49
            // 
            this.columnHeader49.Text = "TYPE";
            this.columnHeader49.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // listViewSignal30M_Heikin
            // 
            this.listViewSignal30M_Heikin.BackColor = System.Drawing.Color.Black;
            this.listViewSignal30M_Heikin.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader50,
            this.columnHeader51,
            this.columnHeader52,
            this.columnHeader53,
            this.columnHeader54,
            this.columnHeader55,
            this.columnHeader56});
            this.listViewSignal30M_Heikin.ForeColor = System.Drawing.Color.Yellow;
            this.listViewSignal30M_Heikin.FullRowSelect = true;
            this.listViewSignal30M_Heikin.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewSignal30M_Heikin.HideSelection = false;
            this.listViewSignal30M_Heikin.Location = new System.Drawing.Point(5, 52);
            this.listViewSignal30M_Heikin.MultiSelect = false;
            this.listViewSignal30M_Heikin.Name = "listViewSignal30M_Heikin";
            this.listViewSignal30M_Heikin.Size = new System.Drawing.Size(470, 314);
            this.listViewSignal30M_Heikin.TabIndex = 810;
            this.listViewSignal30M_Heikin.UseCompatibleStateImageBehavior = false;
            this.listViewSignal30M_Heikin.View = System.Windows.Forms.View.Details;
            this.listViewSignal30M_Heikin.Click += new System.EventHandler(this.listViewSignal30M_Heikin_Click);
            // 
            // columnHeader50
            // 
            this.columnHeader50.Text = "FULLNAME";
            this.columnHeader50.Width = 0;
            // 
            // columnHeader51
            // 
            this.columnHeader51.Text = "TIME";
            this.columnHeader51.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader51.Width = 70;
            // 
            // columnHeader52
            // 
            this.columnHeader52.Text = "SYMBOL";
            this.columnHeader52.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader52.Width = 100;
            // 
            // columnHeader53
            // 
            this.columnHeader53.Text = "SIGN";
            this.columnHeader53.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader53.Width = 50;
            // 
            // columnHeader54
            // 
            this.columnHeader54.Text = "INTERVAL";
            this.columnHeader54.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader55
            // 
            this.columnHeader55.Text = "VOLUME";
            this.columnHeader55.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader55.Width = 100;
            // 
            // columnHeader56
            // 
            this.columnHeader56.Text = "TYPE";
            this.columnHeader56.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // listViewSignal60M_Heikin
            // 
            this.listViewSignal60M_Heikin.BackColor = System.Drawing.Color.Black;
            this.listViewSignal60M_Heikin.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader57,
            this.columnHeader58,
            this.columnHeader59,
            this.columnHeader60,
            this.columnHeader61,
            this.columnHeader62,
            this.columnHeader63});
            this.listViewSignal60M_Heikin.ForeColor = System.Drawing.Color.Yellow;
            this.listViewSignal60M_Heikin.FullRowSelect = true;
            this.listViewSignal60M_Heikin.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewSignal60M_Heikin.HideSelection = false;
            this.listViewSignal60M_Heikin.Location = new System.Drawing.Point(5, 52);
            this.listViewSignal60M_Heikin.MultiSelect = false;
            this.listViewSignal60M_Heikin.Name = "listViewSignal60M_Heikin";
            this.listViewSignal60M_Heikin.Size = new System.Drawing.Size(470, 314);
            this.listViewSignal60M_Heikin.TabIndex = 811;
            this.listViewSignal60M_Heikin.UseCompatibleStateImageBehavior = false;
            this.listViewSignal60M_Heikin.View = System.Windows.Forms.View.Details;
            this.listViewSignal60M_Heikin.Click += new System.EventHandler(this.listViewSignal60M_Heikin_Click);
            // 
            // columnHeader57
            // 
            this.columnHeader57.Text = "FULLNAME";
            this.columnHeader57.Width = 0;
            // 
            // columnHeader58
            // 
            this.columnHeader58.Text = "TIME";
            this.columnHeader58.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader58.Width = 70;
            // 
            // columnHeader59
            // 
            this.columnHeader59.Text = "SYMBOL";
            this.columnHeader59.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader59.Width = 100;
            // 
            // columnHeader60
            // 
            this.columnHeader60.Text = "SIGN";
            this.columnHeader60.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader60.Width = 50;
            // 
            // columnHeader61
            // 
            this.columnHeader61.Text = "INTERVAL";
            this.columnHeader61.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader62
            // 
            this.columnHeader62.Text = "VOLUME";
            this.columnHeader62.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader62.Width = 100;
            // 
            // columnHeader63
            // 
            this.columnHeader63.Text = "TYPE";
            this.columnHeader63.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // FormSignalList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::DrareMex.Properties.Resources.SignalListBack;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(481, 368);
            this.ControlBox = false;
            this.Controls.Add(this.listViewSignal60M_Heikin);
            this.Controls.Add(this.listViewSignal30M_Heikin);
            this.Controls.Add(this.listViewSignal15M_Heikin);
            this.Controls.Add(this.listViewSignal5M_Heikin);
            this.Controls.Add(this.listViewSignalAll_Heikin);
            this.Controls.Add(this.listViewSignal60M);
            this.Controls.Add(this.listViewSignal30M);
            this.Controls.Add(this.listViewSignal15M);
            this.Controls.Add(this.listViewSignal5M);
            this.Controls.Add(this.listViewSignalAll);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lbScanningSymbol);
            this.Controls.Add(this.lbScanningType);
            this.Controls.Add(this.lbTactTime);
            this.Controls.Add(this.lbServerRecvStatus);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 129);
            this.ForeColor = System.Drawing.Color.Silver;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSignalList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FormSignalList";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public System.Windows.Forms.Label lbTactTime;
        public System.Windows.Forms.Label lbServerRecvStatus;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lbScanningType;
        public System.Windows.Forms.Label lbScanningSymbol;
        public System.Windows.Forms.Button btnChartTime1Hour;
        public System.Windows.Forms.Button btnChartTime30Min;
        public System.Windows.Forms.Button btnChartTime15Min;
        public System.Windows.Forms.Button btnChartTime5Min;
        public System.Windows.Forms.RadioButton radCandleMode;
        public System.Windows.Forms.RadioButton radHeikinAshiMode;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.ListView listViewSignalAll;
        public System.Windows.Forms.ColumnHeader TIME;
        public System.Windows.Forms.ColumnHeader SYMBOL;
        public System.Windows.Forms.ColumnHeader VOLUME;
        public System.Windows.Forms.ColumnHeader SIGN;
        public System.Windows.Forms.ColumnHeader INTERVAL;
        public System.Windows.Forms.ColumnHeader TYPE;
        public System.Windows.Forms.Button btnChartTimeAll;
        private System.Windows.Forms.ColumnHeader FULLNAME;
        public System.Windows.Forms.ListView listViewSignal5M;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        public System.Windows.Forms.ColumnHeader columnHeader2;
        public System.Windows.Forms.ColumnHeader columnHeader3;
        public System.Windows.Forms.ColumnHeader columnHeader4;
        public System.Windows.Forms.ColumnHeader columnHeader5;
        public System.Windows.Forms.ColumnHeader columnHeader6;
        public System.Windows.Forms.ColumnHeader columnHeader7;
        public System.Windows.Forms.ListView listViewSignal15M;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        public System.Windows.Forms.ColumnHeader columnHeader9;
        public System.Windows.Forms.ColumnHeader columnHeader10;
        public System.Windows.Forms.ColumnHeader columnHeader11;
        public System.Windows.Forms.ColumnHeader columnHeader12;
        public System.Windows.Forms.ColumnHeader columnHeader13;
        public System.Windows.Forms.ColumnHeader columnHeader14;
        public System.Windows.Forms.ListView listViewSignal30M;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        public System.Windows.Forms.ColumnHeader columnHeader16;
        public System.Windows.Forms.ColumnHeader columnHeader17;
        public System.Windows.Forms.ColumnHeader columnHeader18;
        public System.Windows.Forms.ColumnHeader columnHeader19;
        public System.Windows.Forms.ColumnHeader columnHeader20;
        public System.Windows.Forms.ColumnHeader columnHeader21;
        public System.Windows.Forms.ListView listViewSignal60M;
        private System.Windows.Forms.ColumnHeader columnHeader22;
        public System.Windows.Forms.ColumnHeader columnHeader23;
        public System.Windows.Forms.ColumnHeader columnHeader24;
        public System.Windows.Forms.ColumnHeader columnHeader25;
        public System.Windows.Forms.ColumnHeader columnHeader26;
        public System.Windows.Forms.ColumnHeader columnHeader27;
        public System.Windows.Forms.ColumnHeader columnHeader28;
        public System.Windows.Forms.ListView listViewSignalAll_Heikin;
        private System.Windows.Forms.ColumnHeader columnHeader29;
        public System.Windows.Forms.ColumnHeader columnHeader30;
        public System.Windows.Forms.ColumnHeader columnHeader31;
        public System.Windows.Forms.ColumnHeader columnHeader32;
        public System.Windows.Forms.ColumnHeader columnHeader33;
        public System.Windows.Forms.ColumnHeader columnHeader34;
        public System.Windows.Forms.ColumnHeader columnHeader35;
        public System.Windows.Forms.ListView listViewSignal5M_Heikin;
        private System.Windows.Forms.ColumnHeader columnHeader36;
        public System.Windows.Forms.ColumnHeader columnHeader37;
        public System.Windows.Forms.ColumnHeader columnHeader38;
        public System.Windows.Forms.ColumnHeader columnHeader39;
        public System.Windows.Forms.ColumnHeader columnHeader40;
        public System.Windows.Forms.ColumnHeader columnHeader41;
        public System.Windows.Forms.ColumnHeader columnHeader42;
        public System.Windows.Forms.ListView listViewSignal15M_Heikin;
        private System.Windows.Forms.ColumnHeader columnHeader43;
        public System.Windows.Forms.ColumnHeader columnHeader44;
        public System.Windows.Forms.ColumnHeader columnHeader45;
        public System.Windows.Forms.ColumnHeader columnHeader46;
        public System.Windows.Forms.ColumnHeader columnHeader47;
        public System.Windows.Forms.ColumnHeader columnHeader48;
        public System.Windows.Forms.ColumnHeader columnHeader49;
        public System.Windows.Forms.ListView listViewSignal30M_Heikin;
        private System.Windows.Forms.ColumnHeader columnHeader50;
        public System.Windows.Forms.ColumnHeader columnHeader51;
        public System.Windows.Forms.ColumnHeader columnHeader52;
        public System.Windows.Forms.ColumnHeader columnHeader53;
        public System.Windows.Forms.ColumnHeader columnHeader54;
        public System.Windows.Forms.ColumnHeader columnHeader55;
        public System.Windows.Forms.ColumnHeader columnHeader56;
        public System.Windows.Forms.ListView listViewSignal60M_Heikin;
        private System.Windows.Forms.ColumnHeader columnHeader57;
        public System.Windows.Forms.ColumnHeader columnHeader58;
        public System.Windows.Forms.ColumnHeader columnHeader59;
        public System.Windows.Forms.ColumnHeader columnHeader60;
        public System.Windows.Forms.ColumnHeader columnHeader61;
        public System.Windows.Forms.ColumnHeader columnHeader62;
        public System.Windows.Forms.ColumnHeader columnHeader63;
    }
}
