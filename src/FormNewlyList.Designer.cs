namespace DrareMex
{
    partial class FormNewlyList
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.label1 = new System.Windows.Forms.Label();
            this.lbSignalGainer0 = new System.Windows.Forms.Label();
            this.lbSignalGainer1 = new System.Windows.Forms.Label();
            this.lbSignalGainer2 = new System.Windows.Forms.Label();
            this.lbSignalGainer3 = new System.Windows.Forms.Label();
            this.lbSignalGainer4 = new System.Windows.Forms.Label();
            this.lbSymbolGainer0 = new System.Windows.Forms.Label();
            this.lbSymbolGainer1 = new System.Windows.Forms.Label();
            this.lbSymbolGainer2 = new System.Windows.Forms.Label();
            this.lbSymbolGainer3 = new System.Windows.Forms.Label();
            this.lbSymbolGainer4 = new System.Windows.Forms.Label();
            this.lbPerGainer0 = new System.Windows.Forms.Label();
            this.lbPerGainer1 = new System.Windows.Forms.Label();
            this.lbPerGainer2 = new System.Windows.Forms.Label();
            this.lbPerGainer3 = new System.Windows.Forms.Label();
            this.lbPerGainer4 = new System.Windows.Forms.Label();
            this.labelHightLight = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbSymbolGainer5 = new System.Windows.Forms.Label();
            this.lbSymbolGainer6 = new System.Windows.Forms.Label();
            this.lbSymbolGainer7 = new System.Windows.Forms.Label();
            this.lbSymbolGainer8 = new System.Windows.Forms.Label();
            this.lbSymbolGainer9 = new System.Windows.Forms.Label();
            this.lbPerGainer5 = new System.Windows.Forms.Label();
            this.lbPerGainer6 = new System.Windows.Forms.Label();
            this.lbPerGainer7 = new System.Windows.Forms.Label();
            this.lbPerGainer8 = new System.Windows.Forms.Label();
            this.lbPerGainer9 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.DeepPink;
            this.label1.Location = new System.Drawing.Point(0, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(197, 12);
            this.label1.TabIndex = 561;
            this.label1.Text = "──── NEWLY LIST ────";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lbSignalGainer0
            // 
            this.lbSignalGainer0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lbSignalGainer0.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSignalGainer0.ForeColor = System.Drawing.Color.Gold;
            this.lbSignalGainer0.Location = new System.Drawing.Point(3, 19);
            this.lbSignalGainer0.Name = "lbSignalGainer0";
            this.lbSignalGainer0.Size = new System.Drawing.Size(23, 15);
            this.lbSignalGainer0.TabIndex = 572;
            this.lbSignalGainer0.Text = "N";
            this.lbSignalGainer0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSignalGainer1
            // 
            this.lbSignalGainer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lbSignalGainer1.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSignalGainer1.ForeColor = System.Drawing.Color.Gold;
            this.lbSignalGainer1.Location = new System.Drawing.Point(3, 35);
            this.lbSignalGainer1.Name = "lbSignalGainer1";
            this.lbSignalGainer1.Size = new System.Drawing.Size(23, 15);
            this.lbSignalGainer1.TabIndex = 573;
            this.lbSignalGainer1.Text = "N";
            this.lbSignalGainer1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSignalGainer2
            // 
            this.lbSignalGainer2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lbSignalGainer2.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSignalGainer2.ForeColor = System.Drawing.Color.Gold;
            this.lbSignalGainer2.Location = new System.Drawing.Point(3, 51);
            this.lbSignalGainer2.Name = "lbSignalGainer2";
            this.lbSignalGainer2.Size = new System.Drawing.Size(23, 15);
            this.lbSignalGainer2.TabIndex = 574;
            this.lbSignalGainer2.Text = "N";
            this.lbSignalGainer2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSignalGainer3
            // 
            this.lbSignalGainer3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lbSignalGainer3.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSignalGainer3.ForeColor = System.Drawing.Color.Gold;
            this.lbSignalGainer3.Location = new System.Drawing.Point(3, 67);
            this.lbSignalGainer3.Name = "lbSignalGainer3";
            this.lbSignalGainer3.Size = new System.Drawing.Size(23, 15);
            this.lbSignalGainer3.TabIndex = 575;
            this.lbSignalGainer3.Text = "N";
            this.lbSignalGainer3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSignalGainer4
            // 
            this.lbSignalGainer4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lbSignalGainer4.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSignalGainer4.ForeColor = System.Drawing.Color.Gold;
            this.lbSignalGainer4.Location = new System.Drawing.Point(3, 83);
            this.lbSignalGainer4.Name = "lbSignalGainer4";
            this.lbSignalGainer4.Size = new System.Drawing.Size(23, 15);
            this.lbSignalGainer4.TabIndex = 576;
            this.lbSignalGainer4.Text = "N";
            this.lbSignalGainer4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSymbolGainer0
            // 
            this.lbSymbolGainer0.BackColor = System.Drawing.Color.Black;
            this.lbSymbolGainer0.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSymbolGainer0.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbSymbolGainer0.Location = new System.Drawing.Point(26, 19);
            this.lbSymbolGainer0.Name = "lbSymbolGainer0";
            this.lbSymbolGainer0.Size = new System.Drawing.Size(100, 15);
            this.lbSymbolGainer0.TabIndex = 567;
            this.lbSymbolGainer0.Text = "-";
            this.lbSymbolGainer0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSymbolGainer0.Click += new System.EventHandler(this.lbSymbolGainer0_Click);
            // 
            // lbSymbolGainer1
            // 
            this.lbSymbolGainer1.BackColor = System.Drawing.Color.Black;
            this.lbSymbolGainer1.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSymbolGainer1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbSymbolGainer1.Location = new System.Drawing.Point(26, 35);
            this.lbSymbolGainer1.Name = "lbSymbolGainer1";
            this.lbSymbolGainer1.Size = new System.Drawing.Size(100, 15);
            this.lbSymbolGainer1.TabIndex = 568;
            this.lbSymbolGainer1.Text = "-";
            this.lbSymbolGainer1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSymbolGainer1.Click += new System.EventHandler(this.lbSymbolGainer1_Click);
            // 
            // lbSymbolGainer2
            // 
            this.lbSymbolGainer2.BackColor = System.Drawing.Color.Black;
            this.lbSymbolGainer2.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSymbolGainer2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbSymbolGainer2.Location = new System.Drawing.Point(26, 51);
            this.lbSymbolGainer2.Name = "lbSymbolGainer2";
            this.lbSymbolGainer2.Size = new System.Drawing.Size(100, 15);
            this.lbSymbolGainer2.TabIndex = 569;
            this.lbSymbolGainer2.Text = "-";
            this.lbSymbolGainer2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSymbolGainer2.Click += new System.EventHandler(this.lbSymbolGainer2_Click);
            // 
            // lbSymbolGainer3
            // 
            this.lbSymbolGainer3.BackColor = System.Drawing.Color.Black;
            this.lbSymbolGainer3.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSymbolGainer3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbSymbolGainer3.Location = new System.Drawing.Point(26, 67);
            this.lbSymbolGainer3.Name = "lbSymbolGainer3";
            this.lbSymbolGainer3.Size = new System.Drawing.Size(100, 15);
            this.lbSymbolGainer3.TabIndex = 570;
            this.lbSymbolGainer3.Text = "-";
            this.lbSymbolGainer3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSymbolGainer3.Click += new System.EventHandler(this.lbSymbolGainer3_Click);
            // 
            // lbSymbolGainer4
            // 
            this.lbSymbolGainer4.BackColor = System.Drawing.Color.Black;
            this.lbSymbolGainer4.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSymbolGainer4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbSymbolGainer4.Location = new System.Drawing.Point(26, 83);
            this.lbSymbolGainer4.Name = "lbSymbolGainer4";
            this.lbSymbolGainer4.Size = new System.Drawing.Size(100, 15);
            this.lbSymbolGainer4.TabIndex = 571;
            this.lbSymbolGainer4.Text = "-";
            this.lbSymbolGainer4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSymbolGainer4.Click += new System.EventHandler(this.lbSymbolGainer4_Click);
            // 
            // lbPerGainer0
            // 
            this.lbPerGainer0.BackColor = System.Drawing.Color.Black;
            this.lbPerGainer0.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbPerGainer0.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbPerGainer0.Location = new System.Drawing.Point(126, 19);
            this.lbPerGainer0.Name = "lbPerGainer0";
            this.lbPerGainer0.Size = new System.Drawing.Size(67, 15);
            this.lbPerGainer0.TabIndex = 562;
            this.lbPerGainer0.Text = "%";
            this.lbPerGainer0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPerGainer0.Click += new System.EventHandler(this.lbPerGainer0_Click);
            // 
            // lbPerGainer1
            // 
            this.lbPerGainer1.BackColor = System.Drawing.Color.Black;
            this.lbPerGainer1.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbPerGainer1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbPerGainer1.Location = new System.Drawing.Point(126, 35);
            this.lbPerGainer1.Name = "lbPerGainer1";
            this.lbPerGainer1.Size = new System.Drawing.Size(67, 15);
            this.lbPerGainer1.TabIndex = 563;
            this.lbPerGainer1.Text = "%";
            this.lbPerGainer1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPerGainer1.Click += new System.EventHandler(this.lbPerGainer1_Click);
            // 
            // lbPerGainer2
            // 
            this.lbPerGainer2.BackColor = System.Drawing.Color.Black;
            this.lbPerGainer2.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbPerGainer2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbPerGainer2.Location = new System.Drawing.Point(126, 51);
            this.lbPerGainer2.Name = "lbPerGainer2";
            this.lbPerGainer2.Size = new System.Drawing.Size(67, 15);
            this.lbPerGainer2.TabIndex = 564;
            this.lbPerGainer2.Text = "%";
            this.lbPerGainer2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPerGainer2.Click += new System.EventHandler(this.lbPerGainer2_Click);
            // 
            // lbPerGainer3
            // 
            this.lbPerGainer3.BackColor = System.Drawing.Color.Black;
            this.lbPerGainer3.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbPerGainer3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbPerGainer3.Location = new System.Drawing.Point(126, 67);
            this.lbPerGainer3.Name = "lbPerGainer3";
            this.lbPerGainer3.Size = new System.Drawing.Size(67, 15);
            this.lbPerGainer3.TabIndex = 565;
            this.lbPerGainer3.Text = "%";
            this.lbPerGainer3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPerGainer3.Click += new System.EventHandler(this.lbPerGainer3_Click);
            // 
            // lbPerGainer4
            // 
            this.lbPerGainer4.BackColor = System.Drawing.Color.Black;
            this.lbPerGainer4.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbPerGainer4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbPerGainer4.Location = new System.Drawing.Point(126, 83);
            this.lbPerGainer4.Name = "lbPerGainer4";
            this.lbPerGainer4.Size = new System.Drawing.Size(67, 15);
            this.lbPerGainer4.TabIndex = 566;
            this.lbPerGainer4.Text = "%";
            this.lbPerGainer4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPerGainer4.Click += new System.EventHandler(this.lbPerGainer4_Click);
            // 
            // labelHightLight
            // 
            this.labelHightLight.BackColor = System.Drawing.Color.Aqua;
            this.labelHightLight.ForeColor = System.Drawing.Color.Black;
            this.labelHightLight.Location = new System.Drawing.Point(188, 1);
            this.labelHightLight.Name = "labelHightLight";
            this.labelHightLight.Size = new System.Drawing.Size(4, 4);
            this.labelHightLight.TabIndex = 577;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.label2.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label2.ForeColor = System.Drawing.Color.Gold;
            this.label2.Location = new System.Drawing.Point(3, 99);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 15);
            this.label2.TabIndex = 588;
            this.label2.Text = "N";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.label3.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label3.ForeColor = System.Drawing.Color.Gold;
            this.label3.Location = new System.Drawing.Point(3, 115);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(23, 15);
            this.label3.TabIndex = 589;
            this.label3.Text = "N";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.label4.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label4.ForeColor = System.Drawing.Color.Gold;
            this.label4.Location = new System.Drawing.Point(3, 131);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 15);
            this.label4.TabIndex = 590;
            this.label4.Text = "N";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.label5.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label5.ForeColor = System.Drawing.Color.Gold;
            this.label5.Location = new System.Drawing.Point(3, 147);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(23, 15);
            this.label5.TabIndex = 591;
            this.label5.Text = "N";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.label6.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label6.ForeColor = System.Drawing.Color.Gold;
            this.label6.Location = new System.Drawing.Point(3, 163);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(23, 15);
            this.label6.TabIndex = 592;
            this.label6.Text = "N";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSymbolGainer5
            // 
            this.lbSymbolGainer5.BackColor = System.Drawing.Color.Black;
            this.lbSymbolGainer5.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSymbolGainer5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbSymbolGainer5.Location = new System.Drawing.Point(26, 99);
            this.lbSymbolGainer5.Name = "lbSymbolGainer5";
            this.lbSymbolGainer5.Size = new System.Drawing.Size(100, 15);
            this.lbSymbolGainer5.TabIndex = 583;
            this.lbSymbolGainer5.Text = "-";
            this.lbSymbolGainer5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSymbolGainer5.Click += new System.EventHandler(this.lbSymbolGainer5_Click);
            // 
            // lbSymbolGainer6
            // 
            this.lbSymbolGainer6.BackColor = System.Drawing.Color.Black;
            this.lbSymbolGainer6.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSymbolGainer6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbSymbolGainer6.Location = new System.Drawing.Point(26, 115);
            this.lbSymbolGainer6.Name = "lbSymbolGainer6";
            this.lbSymbolGainer6.Size = new System.Drawing.Size(100, 15);
            this.lbSymbolGainer6.TabIndex = 584;
            this.lbSymbolGainer6.Text = "-";
            this.lbSymbolGainer6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSymbolGainer6.Click += new System.EventHandler(this.lbSymbolGainer6_Click);
            // 
            // lbSymbolGainer7
            // 
            this.lbSymbolGainer7.BackColor = System.Drawing.Color.Black;
            this.lbSymbolGainer7.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSymbolGainer7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbSymbolGainer7.Location = new System.Drawing.Point(26, 131);
            this.lbSymbolGainer7.Name = "lbSymbolGainer7";
            this.lbSymbolGainer7.Size = new System.Drawing.Size(100, 15);
            this.lbSymbolGainer7.TabIndex = 585;
            this.lbSymbolGainer7.Text = "-";
            this.lbSymbolGainer7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSymbolGainer7.Click += new System.EventHandler(this.lbSymbolGainer7_Click);
            // 
            // lbSymbolGainer8
            // 
            this.lbSymbolGainer8.BackColor = System.Drawing.Color.Black;
            this.lbSymbolGainer8.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSymbolGainer8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbSymbolGainer8.Location = new System.Drawing.Point(26, 147);
            this.lbSymbolGainer8.Name = "lbSymbolGainer8";
            this.lbSymbolGainer8.Size = new System.Drawing.Size(100, 15);
            this.lbSymbolGainer8.TabIndex = 586;
            this.lbSymbolGainer8.Text = "-";
            this.lbSymbolGainer8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSymbolGainer8.Click += new System.EventHandler(this.lbSymbolGainer8_Click);
            // 
            // lbSymbolGainer9
            // 
            this.lbSymbolGainer9.BackColor = System.Drawing.Color.Black;
            this.lbSymbolGainer9.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSymbolGainer9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbSymbolGainer9.Location = new System.Drawing.Point(26, 163);
            this.lbSymbolGainer9.Name = "lbSymbolGainer9";
            this.lbSymbolGainer9.Size = new System.Drawing.Size(100, 15);
            this.lbSymbolGainer9.TabIndex = 587;
            this.lbSymbolGainer9.Text = "-";
            this.lbSymbolGainer9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSymbolGainer9.Click += new System.EventHandler(this.lbSymbolGainer9_Click);
            // 
            // lbPerGainer5
            // 
            this.lbPerGainer5.BackColor = System.Drawing.Color.Black;
            this.lbPerGainer5.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbPerGainer5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbPerGainer5.Location = new System.Drawing.Point(126, 99);
            this.lbPerGainer5.Name = "lbPerGainer5";
            this.lbPerGainer5.Size = new System.Drawing.Size(67, 15);
            this.lbPerGainer5.TabIndex = 578;
            this.lbPerGainer5.Text = "%";
            this.lbPerGainer5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPerGainer5.Click += new System.EventHandler(this.lbPerGainer5_Click);
            // 
            // lbPerGainer6
            // 
            this.lbPerGainer6.BackColor = System.Drawing.Color.Black;
            this.lbPerGainer6.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbPerGainer6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbPerGainer6.Location = new System.Drawing.Point(126, 115);
            this.lbPerGainer6.Name = "lbPerGainer6";
            this.lbPerGainer6.Size = new System.Drawing.Size(67, 15);
            this.lbPerGainer6.TabIndex = 579;
            this.lbPerGainer6.Text = "%";
            this.lbPerGainer6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPerGainer6.Click += new System.EventHandler(this.lbPerGainer6_Click);
            // 
            // lbPerGainer7
            // 
            this.lbPerGainer7.BackColor = System.Drawing.Color.Black;
            this.lbPerGainer7.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbPerGainer7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbPerGainer7.Location = new System.Drawing.Point(126, 131);
            this.lbPerGainer7.Name = "lbPerGainer7";
            this.lbPerGainer7.Size = new System.Drawing.Size(67, 15);
            this.lbPerGainer7.TabIndex = 580;
            this.lbPerGainer7.Text = "%";
            this.lbPerGainer7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPerGainer7.Click += new System.EventHandler(this.lbPerGainer7_Click);
            // 
            // lbPerGainer8
            // 
            this.lbPerGainer8.BackColor = System.Drawing.Color.Black;
            this.lbPerGainer8.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbPerGainer8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbPerGainer8.Location = new System.Drawing.Point(126, 147);
            this.lbPerGainer8.Name = "lbPerGainer8";
            this.lbPerGainer8.Size = new System.Drawing.Size(67, 15);
            this.lbPerGainer8.TabIndex = 581;
            this.lbPerGainer8.Text = "%";
            this.lbPerGainer8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPerGainer8.Click += new System.EventHandler(this.lbPerGainer8_Click);
            // 
            // lbPerGainer9
            // 
            this.lbPerGainer9.BackColor = System.Drawing.Color.Black;
            this.lbPerGainer9.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbPerGainer9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbPerGainer9.Location = new System.Drawing.Point(126, 163);
            this.lbPerGainer9.Name = "lbPerGainer9";
            this.lbPerGainer9.Size = new System.Drawing.Size(67, 15);
            this.lbPerGainer9.TabIndex = 582;
            this.lbPerGainer9.Text = "%";
            this.lbPerGainer9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPerGainer9.Click += new System.EventHandler(this.lbPerGainer9_Click);
            // 
            // FormNewlyList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(195, 185);
            this.ControlBox = false;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lbSymbolGainer5);
            this.Controls.Add(this.lbSymbolGainer6);
            this.Controls.Add(this.lbSymbolGainer7);
            this.Controls.Add(this.lbSymbolGainer8);
            this.Controls.Add(this.lbSymbolGainer9);
            this.Controls.Add(this.lbPerGainer5);
            this.Controls.Add(this.lbPerGainer6);
            this.Controls.Add(this.lbPerGainer7);
            this.Controls.Add(this.lbPerGainer8);
            this.Controls.Add(this.lbPerGainer9);
            this.Controls.Add(this.labelHightLight);
            this.Controls.Add(this.lbSignalGainer0);
            this.Controls.Add(this.lbSignalGainer1);
            this.Controls.Add(this.lbSignalGainer2);
            this.Controls.Add(this.lbSignalGainer3);
            this.Controls.Add(this.lbSignalGainer4);
            this.Controls.Add(this.lbSymbolGainer0);
            this.Controls.Add(this.lbSymbolGainer1);
            this.Controls.Add(this.lbSymbolGainer2);
            this.Controls.Add(this.lbSymbolGainer3);
            this.Controls.Add(this.lbSymbolGainer4);
            this.Controls.Add(this.lbPerGainer0);
            this.Controls.Add(this.lbPerGainer1);
            this.Controls.Add(this.lbPerGainer2);
            this.Controls.Add(this.lbPerGainer3);
            this.Controls.Add(this.lbPerGainer4);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNewlyList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FormNewlyList";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbSignalGainer0;
        private System.Windows.Forms.Label lbSignalGainer1;
        private System.Windows.Forms.Label lbSignalGainer2;
        private System.Windows.Forms.Label lbSignalGainer3;
        private System.Windows.Forms.Label lbSignalGainer4;
        private System.Windows.Forms.Label lbSymbolGainer0;
        private System.Windows.Forms.Label lbSymbolGainer1;
        private System.Windows.Forms.Label lbSymbolGainer2;
        private System.Windows.Forms.Label lbSymbolGainer3;
        private System.Windows.Forms.Label lbSymbolGainer4;
        private System.Windows.Forms.Label lbPerGainer0;
        private System.Windows.Forms.Label lbPerGainer1;
        private System.Windows.Forms.Label lbPerGainer2;
        private System.Windows.Forms.Label lbPerGainer3;
        private System.Windows.Forms.Label lbPerGainer4;
        private System.Windows.Forms.Label labelHightLight;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbSymbolGainer5;
        private System.Windows.Forms.Label lbSymbolGainer6;
        private System.Windows.Forms.Label lbSymbolGainer7;
        private System.Windows.Forms.Label lbSymbolGainer8;
        private System.Windows.Forms.Label lbSymbolGainer9;
        private System.Windows.Forms.Label lbPerGainer5;
        private System.Windows.Forms.Label lbPerGainer6;
        private System.Windows.Forms.Label lbPerGainer7;
        private System.Windows.Forms.Label lbPerGainer8;
        private System.Windows.Forms.Label lbPerGainer9;

        public string[] strNewList = new string[10];
    }
}
