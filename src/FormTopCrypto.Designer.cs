namespace DrareMex
{
    partial class FormTopCrypto
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbPerGainer0;
        private System.Windows.Forms.Label lbPerGainer1;
        private System.Windows.Forms.Label lbPerGainer2;
        private System.Windows.Forms.Label lbPerGainer3;
        private System.Windows.Forms.Label lbPerGainer4;
        private System.Windows.Forms.Label lbSymbolGainer0;
        private System.Windows.Forms.Label lbSymbolGainer1;
        private System.Windows.Forms.Label lbSymbolGainer2;
        private System.Windows.Forms.Label lbSymbolGainer3;
        private System.Windows.Forms.Label lbSymbolGainer4;
        private System.Windows.Forms.Label lbSymbolGainer5;
        private System.Windows.Forms.Label lbPerGainer5;
        private System.Windows.Forms.Label lbSymbolGainer6;
        private System.Windows.Forms.Label lbPerGainer6;
        private System.Windows.Forms.Label lbSymbolLoser6;
        private System.Windows.Forms.Label lbPerLoser6;
        private System.Windows.Forms.Label lbSymbolLoser5;
        private System.Windows.Forms.Label lbPerLoser5;
        private System.Windows.Forms.Label lbSymbolLoser0;
        private System.Windows.Forms.Label lbSymbolLoser1;
        private System.Windows.Forms.Label lbSymbolLoser2;
        private System.Windows.Forms.Label lbSymbolLoser3;
        private System.Windows.Forms.Label lbSymbolLoser4;
        private System.Windows.Forms.Label lbPerLoser0;
        private System.Windows.Forms.Label lbPerLoser1;
        private System.Windows.Forms.Label lbPerLoser2;
        private System.Windows.Forms.Label lbPerLoser3;
        private System.Windows.Forms.Label lbPerLoser4;
        private System.Windows.Forms.Label lbSignalLoser6;
        private System.Windows.Forms.Label lbSignalLoser5;
        private System.Windows.Forms.Label lbSignalLoser0;
        private System.Windows.Forms.Label lbSignalLoser1;
        private System.Windows.Forms.Label lbSignalLoser2;
        private System.Windows.Forms.Label lbSignalLoser3;
        private System.Windows.Forms.Label lbSignalLoser4;
        private System.Windows.Forms.Label lbSignalGainer6;
        private System.Windows.Forms.Label lbSignalGainer5;
        private System.Windows.Forms.Label lbSignalGainer0;
        private System.Windows.Forms.Label lbSignalGainer1;
        private System.Windows.Forms.Label lbSignalGainer2;
        private System.Windows.Forms.Label lbSignalGainer3;
        private System.Windows.Forms.Label lbSignalGainer4;
        private System.Windows.Forms.Label labelHightLight;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbSignalGainer9;
        private System.Windows.Forms.Label lbSignalGainer8;
        private System.Windows.Forms.Label lbSignalGainer7;
        private System.Windows.Forms.Label lbSymbolGainer9;
        private System.Windows.Forms.Label lbPerGainer9;
        private System.Windows.Forms.Label lbSymbolGainer8;
        private System.Windows.Forms.Label lbPerGainer8;
        private System.Windows.Forms.Label lbSymbolGainer7;
        private System.Windows.Forms.Label lbPerGainer7;
        private System.Windows.Forms.Label lbSignalLoser9;
        private System.Windows.Forms.Label lbSignalLoser8;
        private System.Windows.Forms.Label lbSignalLoser7;
        private System.Windows.Forms.Label lbSymbolLoser9;
        private System.Windows.Forms.Label lbPerLoser9;
        private System.Windows.Forms.Label lbSymbolLoser8;
        private System.Windows.Forms.Label lbPerLoser8;
        private System.Windows.Forms.Label lbSymbolLoser7;
        private System.Windows.Forms.Label lbPerLoser7;
        private System.Windows.Forms.Label lbSignalGainer10;
        private System.Windows.Forms.Label lbSymbolGainer10;
        private System.Windows.Forms.Label lbPerGainer10;
        private System.Windows.Forms.Label lbSignalLoser10;
        private System.Windows.Forms.Label lbSymbolLoser10;
        private System.Windows.Forms.Label lbPerLoser10;
        private System.Windows.Forms.Label lbSignalLoser11;
        private System.Windows.Forms.Label lbSymbolLoser11;
        private System.Windows.Forms.Label lbPerLoser11;
        private System.Windows.Forms.Label lbSignalGainer11;
        private System.Windows.Forms.Label lbSymbolGainer11;
        private System.Windows.Forms.Label lbPerGainer11;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Designer generated code

        private void InitializeComponent()
        {
            this.lbPerGainer0 = new System.Windows.Forms.Label();
            this.lbPerGainer1 = new System.Windows.Forms.Label();
            this.lbPerGainer2 = new System.Windows.Forms.Label();
            this.lbPerGainer3 = new System.Windows.Forms.Label();
            this.lbPerGainer4 = new System.Windows.Forms.Label();
            this.lbSymbolGainer0 = new System.Windows.Forms.Label();
            this.lbSymbolGainer1 = new System.Windows.Forms.Label();
            this.lbSymbolGainer2 = new System.Windows.Forms.Label();
            this.lbSymbolGainer3 = new System.Windows.Forms.Label();
            this.lbSymbolGainer4 = new System.Windows.Forms.Label();
            this.lbSymbolGainer5 = new System.Windows.Forms.Label();
            this.lbPerGainer5 = new System.Windows.Forms.Label();
            this.lbSymbolGainer6 = new System.Windows.Forms.Label();
            this.lbPerGainer6 = new System.Windows.Forms.Label();
            this.lbSymbolLoser6 = new System.Windows.Forms.Label();
            this.lbPerLoser6 = new System.Windows.Forms.Label();
            this.lbSymbolLoser5 = new System.Windows.Forms.Label();
            this.lbPerLoser5 = new System.Windows.Forms.Label();
            this.lbSymbolLoser0 = new System.Windows.Forms.Label();
            this.lbSymbolLoser1 = new System.Windows.Forms.Label();
            this.lbSymbolLoser2 = new System.Windows.Forms.Label();
            this.lbSymbolLoser3 = new System.Windows.Forms.Label();
            this.lbSymbolLoser4 = new System.Windows.Forms.Label();
            this.lbPerLoser0 = new System.Windows.Forms.Label();
            this.lbPerLoser1 = new System.Windows.Forms.Label();
            this.lbPerLoser2 = new System.Windows.Forms.Label();
            this.lbPerLoser3 = new System.Windows.Forms.Label();
            this.lbPerLoser4 = new System.Windows.Forms.Label();
            this.lbSignalLoser6 = new System.Windows.Forms.Label();
            this.lbSignalLoser5 = new System.Windows.Forms.Label();
            this.lbSignalLoser0 = new System.Windows.Forms.Label();
            this.lbSignalLoser1 = new System.Windows.Forms.Label();
            this.lbSignalLoser2 = new System.Windows.Forms.Label();
            this.lbSignalLoser3 = new System.Windows.Forms.Label();
            this.lbSignalLoser4 = new System.Windows.Forms.Label();
            this.lbSignalGainer6 = new System.Windows.Forms.Label();
            this.lbSignalGainer5 = new System.Windows.Forms.Label();
            this.lbSignalGainer0 = new System.Windows.Forms.Label();
            this.lbSignalGainer1 = new System.Windows.Forms.Label();
            this.lbSignalGainer2 = new System.Windows.Forms.Label();
            this.lbSignalGainer3 = new System.Windows.Forms.Label();
            this.lbSignalGainer4 = new System.Windows.Forms.Label();
            this.labelHightLight = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbSignalGainer9 = new System.Windows.Forms.Label();
            this.lbSignalGainer8 = new System.Windows.Forms.Label();
            this.lbSignalGainer7 = new System.Windows.Forms.Label();
            this.lbSymbolGainer9 = new System.Windows.Forms.Label();
            this.lbPerGainer9 = new System.Windows.Forms.Label();
            this.lbSymbolGainer8 = new System.Windows.Forms.Label();
            this.lbPerGainer8 = new System.Windows.Forms.Label();
            this.lbSymbolGainer7 = new System.Windows.Forms.Label();
            this.lbPerGainer7 = new System.Windows.Forms.Label();
            this.lbSignalLoser9 = new System.Windows.Forms.Label();
            this.lbSignalLoser8 = new System.Windows.Forms.Label();
            this.lbSignalLoser7 = new System.Windows.Forms.Label();
            this.lbSymbolLoser9 = new System.Windows.Forms.Label();
            this.lbPerLoser9 = new System.Windows.Forms.Label();
            this.lbSymbolLoser8 = new System.Windows.Forms.Label();
            this.lbPerLoser8 = new System.Windows.Forms.Label();
            this.lbSymbolLoser7 = new System.Windows.Forms.Label();
            this.lbPerLoser7 = new System.Windows.Forms.Label();
            this.lbSignalGainer10 = new System.Windows.Forms.Label();
            this.lbSymbolGainer10 = new System.Windows.Forms.Label();
            this.lbPerGainer10 = new System.Windows.Forms.Label();
            this.lbSignalLoser10 = new System.Windows.Forms.Label();
            this.lbSymbolLoser10 = new System.Windows.Forms.Label();
            this.lbPerLoser10 = new System.Windows.Forms.Label();
            this.lbSignalLoser11 = new System.Windows.Forms.Label();
            this.lbSymbolLoser11 = new System.Windows.Forms.Label();
            this.lbPerLoser11 = new System.Windows.Forms.Label();
            this.lbSignalGainer11 = new System.Windows.Forms.Label();
            this.lbSymbolGainer11 = new System.Windows.Forms.Label();
            this.lbPerGainer11 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbPerGainer0
            // 
            this.lbPerGainer0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbPerGainer0.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbPerGainer0.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbPerGainer0.Location = new System.Drawing.Point(126, 31);
            this.lbPerGainer0.Name = "lbPerGainer0";
            this.lbPerGainer0.Size = new System.Drawing.Size(67, 15);
            this.lbPerGainer0.TabIndex = 517;
            this.lbPerGainer0.Text = "%";
            this.lbPerGainer0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPerGainer0.Click += new System.EventHandler(this.lbPerGainer0_Click);
            // 
            // lbPerGainer1
            // 
            this.lbPerGainer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbPerGainer1.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbPerGainer1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbPerGainer1.Location = new System.Drawing.Point(126, 47);
            this.lbPerGainer1.Name = "lbPerGainer1";
            this.lbPerGainer1.Size = new System.Drawing.Size(67, 15);
            this.lbPerGainer1.TabIndex = 518;
            this.lbPerGainer1.Text = "%";
            this.lbPerGainer1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPerGainer1.Click += new System.EventHandler(this.lbPerGainer1_Click);
            // 
            // lbPerGainer2
            // 
            this.lbPerGainer2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbPerGainer2.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbPerGainer2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbPerGainer2.Location = new System.Drawing.Point(126, 63);
            this.lbPerGainer2.Name = "lbPerGainer2";
            this.lbPerGainer2.Size = new System.Drawing.Size(67, 15);
            this.lbPerGainer2.TabIndex = 519;
            this.lbPerGainer2.Text = "%";
            this.lbPerGainer2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPerGainer2.Click += new System.EventHandler(this.lbPerGainer2_Click);
            // 
            // lbPerGainer3
            // 
            this.lbPerGainer3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbPerGainer3.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbPerGainer3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbPerGainer3.Location = new System.Drawing.Point(126, 79);
            this.lbPerGainer3.Name = "lbPerGainer3";
            this.lbPerGainer3.Size = new System.Drawing.Size(67, 15);
            this.lbPerGainer3.TabIndex = 520;
            this.lbPerGainer3.Text = "%";
            this.lbPerGainer3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPerGainer3.Click += new System.EventHandler(this.lbPerGainer3_Click);
            // 
            // lbPerGainer4
            // 
            this.lbPerGainer4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbPerGainer4.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbPerGainer4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbPerGainer4.Location = new System.Drawing.Point(126, 95);
            this.lbPerGainer4.Name = "lbPerGainer4";
            this.lbPerGainer4.Size = new System.Drawing.Size(67, 15);
            this.lbPerGainer4.TabIndex = 521;
            this.lbPerGainer4.Text = "%";
            this.lbPerGainer4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPerGainer4.Click += new System.EventHandler(this.lbPerGainer4_Click);
            // 
            // lbSymbolGainer0
            // 
            this.lbSymbolGainer0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbSymbolGainer0.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSymbolGainer0.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbSymbolGainer0.Location = new System.Drawing.Point(26, 31);
            this.lbSymbolGainer0.Name = "lbSymbolGainer0";
            this.lbSymbolGainer0.Size = new System.Drawing.Size(100, 15);
            this.lbSymbolGainer0.TabIndex = 522;
            this.lbSymbolGainer0.Text = "-";
            this.lbSymbolGainer0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSymbolGainer0.Click += new System.EventHandler(this.lbSymbolGainer0_Click);
            // 
            // lbSymbolGainer1
            // 
            this.lbSymbolGainer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbSymbolGainer1.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSymbolGainer1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbSymbolGainer1.Location = new System.Drawing.Point(26, 47);
            this.lbSymbolGainer1.Name = "lbSymbolGainer1";
            this.lbSymbolGainer1.Size = new System.Drawing.Size(100, 15);
            this.lbSymbolGainer1.TabIndex = 523;
            this.lbSymbolGainer1.Text = "-";
            this.lbSymbolGainer1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSymbolGainer1.Click += new System.EventHandler(this.lbSymbolGainer1_Click);
            // 
            // lbSymbolGainer2
            // 
            this.lbSymbolGainer2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbSymbolGainer2.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSymbolGainer2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbSymbolGainer2.Location = new System.Drawing.Point(26, 63);
            this.lbSymbolGainer2.Name = "lbSymbolGainer2";
            this.lbSymbolGainer2.Size = new System.Drawing.Size(100, 15);
            this.lbSymbolGainer2.TabIndex = 524;
            this.lbSymbolGainer2.Text = "-";
            this.lbSymbolGainer2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSymbolGainer2.Click += new System.EventHandler(this.lbSymbolGainer2_Click);
            // 
            // lbSymbolGainer3
            // 
            this.lbSymbolGainer3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbSymbolGainer3.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSymbolGainer3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbSymbolGainer3.Location = new System.Drawing.Point(26, 79);
            this.lbSymbolGainer3.Name = "lbSymbolGainer3";
            this.lbSymbolGainer3.Size = new System.Drawing.Size(100, 15);
            this.lbSymbolGainer3.TabIndex = 525;
            this.lbSymbolGainer3.Text = "-";
            this.lbSymbolGainer3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSymbolGainer3.Click += new System.EventHandler(this.lbSymbolGainer3_Click);
            // 
            // lbSymbolGainer4
            // 
            this.lbSymbolGainer4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbSymbolGainer4.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSymbolGainer4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbSymbolGainer4.Location = new System.Drawing.Point(26, 95);
            this.lbSymbolGainer4.Name = "lbSymbolGainer4";
            this.lbSymbolGainer4.Size = new System.Drawing.Size(100, 15);
            this.lbSymbolGainer4.TabIndex = 526;
            this.lbSymbolGainer4.Text = "-";
            this.lbSymbolGainer4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSymbolGainer4.Click += new System.EventHandler(this.lbSymbolGainer4_Click);
            // 
            // lbSymbolGainer5
            // 
            this.lbSymbolGainer5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbSymbolGainer5.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSymbolGainer5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbSymbolGainer5.Location = new System.Drawing.Point(26, 111);
            this.lbSymbolGainer5.Name = "lbSymbolGainer5";
            this.lbSymbolGainer5.Size = new System.Drawing.Size(100, 15);
            this.lbSymbolGainer5.TabIndex = 528;
            this.lbSymbolGainer5.Text = "-";
            this.lbSymbolGainer5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSymbolGainer5.Click += new System.EventHandler(this.lbSymbolGainer5_Click);
            // 
            // lbPerGainer5
            // 
            this.lbPerGainer5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbPerGainer5.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbPerGainer5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbPerGainer5.Location = new System.Drawing.Point(126, 111);
            this.lbPerGainer5.Name = "lbPerGainer5";
            this.lbPerGainer5.Size = new System.Drawing.Size(67, 15);
            this.lbPerGainer5.TabIndex = 527;
            this.lbPerGainer5.Text = "%";
            this.lbPerGainer5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPerGainer5.Click += new System.EventHandler(this.lbPerGainer5_Click);
            // 
            // lbSymbolGainer6
            // 
            this.lbSymbolGainer6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbSymbolGainer6.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSymbolGainer6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbSymbolGainer6.Location = new System.Drawing.Point(26, 127);
            this.lbSymbolGainer6.Name = "lbSymbolGainer6";
            this.lbSymbolGainer6.Size = new System.Drawing.Size(100, 15);
            this.lbSymbolGainer6.TabIndex = 530;
            this.lbSymbolGainer6.Text = "-";
            this.lbSymbolGainer6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSymbolGainer6.Click += new System.EventHandler(this.lbSymbolGainer6_Click);
            // 
            // lbPerGainer6
            // 
            this.lbPerGainer6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbPerGainer6.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbPerGainer6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbPerGainer6.Location = new System.Drawing.Point(126, 127);
            this.lbPerGainer6.Name = "lbPerGainer6";
            this.lbPerGainer6.Size = new System.Drawing.Size(67, 15);
            this.lbPerGainer6.TabIndex = 529;
            this.lbPerGainer6.Text = "%";
            this.lbPerGainer6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPerGainer6.Click += new System.EventHandler(this.lbPerGainer6_Click);
            // 
            // lbSymbolLoser6
            // 
            this.lbSymbolLoser6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbSymbolLoser6.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSymbolLoser6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(54)))), ((int)(((byte)(69)))));
            this.lbSymbolLoser6.Location = new System.Drawing.Point(26, 336);
            this.lbSymbolLoser6.Name = "lbSymbolLoser6";
            this.lbSymbolLoser6.Size = new System.Drawing.Size(100, 15);
            this.lbSymbolLoser6.TabIndex = 544;
            this.lbSymbolLoser6.Text = "-";
            this.lbSymbolLoser6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSymbolLoser6.Click += new System.EventHandler(this.lbSymbolLoser6_Click);
            // 
            // lbPerLoser6
            // 
            this.lbPerLoser6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbPerLoser6.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbPerLoser6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(54)))), ((int)(((byte)(69)))));
            this.lbPerLoser6.Location = new System.Drawing.Point(126, 336);
            this.lbPerLoser6.Name = "lbPerLoser6";
            this.lbPerLoser6.Size = new System.Drawing.Size(67, 15);
            this.lbPerLoser6.TabIndex = 543;
            this.lbPerLoser6.Text = "%";
            this.lbPerLoser6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPerLoser6.Click += new System.EventHandler(this.lbPerLoser6_Click);
            // 
            // lbSymbolLoser5
            // 
            this.lbSymbolLoser5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbSymbolLoser5.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSymbolLoser5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(54)))), ((int)(((byte)(69)))));
            this.lbSymbolLoser5.Location = new System.Drawing.Point(26, 320);
            this.lbSymbolLoser5.Name = "lbSymbolLoser5";
            this.lbSymbolLoser5.Size = new System.Drawing.Size(100, 15);
            this.lbSymbolLoser5.TabIndex = 542;
            this.lbSymbolLoser5.Text = "-";
            this.lbSymbolLoser5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSymbolLoser5.Click += new System.EventHandler(this.lbSymbolLoser5_Click);
            // 
            // lbPerLoser5
            // 
            this.lbPerLoser5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbPerLoser5.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbPerLoser5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(54)))), ((int)(((byte)(69)))));
            this.lbPerLoser5.Location = new System.Drawing.Point(126, 320);
            this.lbPerLoser5.Name = "lbPerLoser5";
            this.lbPerLoser5.Size = new System.Drawing.Size(67, 15);
            this.lbPerLoser5.TabIndex = 541;
            this.lbPerLoser5.Text = "%";
            this.lbPerLoser5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPerLoser5.Click += new System.EventHandler(this.lbPerLoser5_Click);
            // 
            // lbSymbolLoser0
            // 
            this.lbSymbolLoser0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbSymbolLoser0.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSymbolLoser0.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(54)))), ((int)(((byte)(69)))));
            this.lbSymbolLoser0.Location = new System.Drawing.Point(26, 240);
            this.lbSymbolLoser0.Name = "lbSymbolLoser0";
            this.lbSymbolLoser0.Size = new System.Drawing.Size(100, 15);
            this.lbSymbolLoser0.TabIndex = 536;
            this.lbSymbolLoser0.Text = "-";
            this.lbSymbolLoser0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSymbolLoser0.Click += new System.EventHandler(this.lbSymbolLoser0_Click);
            // 
            // lbSymbolLoser1
            // 
            this.lbSymbolLoser1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbSymbolLoser1.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSymbolLoser1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(54)))), ((int)(((byte)(69)))));
            this.lbSymbolLoser1.Location = new System.Drawing.Point(26, 256);
            this.lbSymbolLoser1.Name = "lbSymbolLoser1";
            this.lbSymbolLoser1.Size = new System.Drawing.Size(100, 15);
            this.lbSymbolLoser1.TabIndex = 537;
            this.lbSymbolLoser1.Text = "-";
            this.lbSymbolLoser1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSymbolLoser1.Click += new System.EventHandler(this.lbSymbolLoser1_Click);
            // 
            // lbSymbolLoser2
            // 
            this.lbSymbolLoser2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbSymbolLoser2.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSymbolLoser2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(54)))), ((int)(((byte)(69)))));
            this.lbSymbolLoser2.Location = new System.Drawing.Point(26, 272);
            this.lbSymbolLoser2.Name = "lbSymbolLoser2";
            this.lbSymbolLoser2.Size = new System.Drawing.Size(100, 15);
            this.lbSymbolLoser2.TabIndex = 538;
            this.lbSymbolLoser2.Text = "-";
            this.lbSymbolLoser2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSymbolLoser2.Click += new System.EventHandler(this.lbSymbolLoser2_Click);
            // 
            // lbSymbolLoser3
            // 
            this.lbSymbolLoser3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbSymbolLoser3.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSymbolLoser3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(54)))), ((int)(((byte)(69)))));
            this.lbSymbolLoser3.Location = new System.Drawing.Point(26, 288);
            this.lbSymbolLoser3.Name = "lbSymbolLoser3";
            this.lbSymbolLoser3.Size = new System.Drawing.Size(100, 15);
            this.lbSymbolLoser3.TabIndex = 539;
            this.lbSymbolLoser3.Text = "-";
            this.lbSymbolLoser3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSymbolLoser3.Click += new System.EventHandler(this.lbSymbolLoser3_Click);
            // 
            // lbSymbolLoser4
            // 
            this.lbSymbolLoser4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbSymbolLoser4.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSymbolLoser4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(54)))), ((int)(((byte)(69)))));
            this.lbSymbolLoser4.Location = new System.Drawing.Point(26, 304);
            this.lbSymbolLoser4.Name = "lbSymbolLoser4";
            this.lbSymbolLoser4.Size = new System.Drawing.Size(100, 15);
            this.lbSymbolLoser4.TabIndex = 540;
            this.lbSymbolLoser4.Text = "-";
            this.lbSymbolLoser4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSymbolLoser4.Click += new System.EventHandler(this.lbSymbolLoser4_Click);
            // 
            // lbPerLoser0
            // 
            this.lbPerLoser0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbPerLoser0.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbPerLoser0.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(54)))), ((int)(((byte)(69)))));
            this.lbPerLoser0.Location = new System.Drawing.Point(126, 240);
            this.lbPerLoser0.Name = "lbPerLoser0";
            this.lbPerLoser0.Size = new System.Drawing.Size(67, 15);
            this.lbPerLoser0.TabIndex = 531;
            this.lbPerLoser0.Text = "%";
            this.lbPerLoser0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPerLoser0.Click += new System.EventHandler(this.lbPerLoser0_Click);
            // 
            // lbPerLoser1
            // 
            this.lbPerLoser1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbPerLoser1.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbPerLoser1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(54)))), ((int)(((byte)(69)))));
            this.lbPerLoser1.Location = new System.Drawing.Point(126, 256);
            this.lbPerLoser1.Name = "lbPerLoser1";
            this.lbPerLoser1.Size = new System.Drawing.Size(67, 15);
            this.lbPerLoser1.TabIndex = 532;
            this.lbPerLoser1.Text = "%";
            this.lbPerLoser1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPerLoser1.Click += new System.EventHandler(this.lbPerLoser1_Click);
            // 
            // lbPerLoser2
            // 
            this.lbPerLoser2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbPerLoser2.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbPerLoser2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(54)))), ((int)(((byte)(69)))));
            this.lbPerLoser2.Location = new System.Drawing.Point(126, 272);
            this.lbPerLoser2.Name = "lbPerLoser2";
            this.lbPerLoser2.Size = new System.Drawing.Size(67, 15);
            this.lbPerLoser2.TabIndex = 533;
            this.lbPerLoser2.Text = "%";
            this.lbPerLoser2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPerLoser2.Click += new System.EventHandler(this.lbPerLoser2_Click);
            // 
            // lbPerLoser3
            // 
            this.lbPerLoser3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbPerLoser3.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbPerLoser3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(54)))), ((int)(((byte)(69)))));
            this.lbPerLoser3.Location = new System.Drawing.Point(126, 288);
            this.lbPerLoser3.Name = "lbPerLoser3";
            this.lbPerLoser3.Size = new System.Drawing.Size(67, 15);
            this.lbPerLoser3.TabIndex = 534;
            this.lbPerLoser3.Text = "%";
            this.lbPerLoser3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPerLoser3.Click += new System.EventHandler(this.lbPerLoser3_Click);
            // 
            // lbPerLoser4
            // 
            this.lbPerLoser4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbPerLoser4.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbPerLoser4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(54)))), ((int)(((byte)(69)))));
            this.lbPerLoser4.Location = new System.Drawing.Point(126, 304);
            this.lbPerLoser4.Name = "lbPerLoser4";
            this.lbPerLoser4.Size = new System.Drawing.Size(67, 15);
            this.lbPerLoser4.TabIndex = 535;
            this.lbPerLoser4.Text = "%";
            this.lbPerLoser4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPerLoser4.Click += new System.EventHandler(this.lbPerLoser4_Click);
            // 
            // lbSignalLoser6
            // 
            this.lbSignalLoser6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lbSignalLoser6.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSignalLoser6.ForeColor = System.Drawing.Color.White;
            this.lbSignalLoser6.Location = new System.Drawing.Point(3, 336);
            this.lbSignalLoser6.Name = "lbSignalLoser6";
            this.lbSignalLoser6.Size = new System.Drawing.Size(23, 15);
            this.lbSignalLoser6.TabIndex = 558;
            this.lbSignalLoser6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSignalLoser5
            // 
            this.lbSignalLoser5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lbSignalLoser5.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSignalLoser5.ForeColor = System.Drawing.Color.White;
            this.lbSignalLoser5.Location = new System.Drawing.Point(3, 320);
            this.lbSignalLoser5.Name = "lbSignalLoser5";
            this.lbSignalLoser5.Size = new System.Drawing.Size(23, 15);
            this.lbSignalLoser5.TabIndex = 557;
            this.lbSignalLoser5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSignalLoser0
            // 
            this.lbSignalLoser0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lbSignalLoser0.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSignalLoser0.ForeColor = System.Drawing.Color.White;
            this.lbSignalLoser0.Location = new System.Drawing.Point(3, 240);
            this.lbSignalLoser0.Name = "lbSignalLoser0";
            this.lbSignalLoser0.Size = new System.Drawing.Size(23, 15);
            this.lbSignalLoser0.TabIndex = 552;
            this.lbSignalLoser0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSignalLoser1
            // 
            this.lbSignalLoser1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lbSignalLoser1.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSignalLoser1.ForeColor = System.Drawing.Color.White;
            this.lbSignalLoser1.Location = new System.Drawing.Point(3, 256);
            this.lbSignalLoser1.Name = "lbSignalLoser1";
            this.lbSignalLoser1.Size = new System.Drawing.Size(23, 15);
            this.lbSignalLoser1.TabIndex = 553;
            this.lbSignalLoser1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSignalLoser2
            // 
            this.lbSignalLoser2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lbSignalLoser2.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSignalLoser2.ForeColor = System.Drawing.Color.White;
            this.lbSignalLoser2.Location = new System.Drawing.Point(3, 272);
            this.lbSignalLoser2.Name = "lbSignalLoser2";
            this.lbSignalLoser2.Size = new System.Drawing.Size(23, 15);
            this.lbSignalLoser2.TabIndex = 554;
            this.lbSignalLoser2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSignalLoser3
            // 
            this.lbSignalLoser3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lbSignalLoser3.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSignalLoser3.ForeColor = System.Drawing.Color.White;
            this.lbSignalLoser3.Location = new System.Drawing.Point(3, 288);
            this.lbSignalLoser3.Name = "lbSignalLoser3";
            this.lbSignalLoser3.Size = new System.Drawing.Size(23, 15);
            this.lbSignalLoser3.TabIndex = 555;
            this.lbSignalLoser3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSignalLoser4
            // 
            this.lbSignalLoser4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lbSignalLoser4.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSignalLoser4.ForeColor = System.Drawing.Color.White;
            this.lbSignalLoser4.Location = new System.Drawing.Point(3, 304);
            this.lbSignalLoser4.Name = "lbSignalLoser4";
            this.lbSignalLoser4.Size = new System.Drawing.Size(23, 15);
            this.lbSignalLoser4.TabIndex = 556;
            this.lbSignalLoser4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSignalGainer6
            // 
            this.lbSignalGainer6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lbSignalGainer6.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSignalGainer6.ForeColor = System.Drawing.Color.White;
            this.lbSignalGainer6.Location = new System.Drawing.Point(3, 127);
            this.lbSignalGainer6.Name = "lbSignalGainer6";
            this.lbSignalGainer6.Size = new System.Drawing.Size(23, 15);
            this.lbSignalGainer6.TabIndex = 551;
            this.lbSignalGainer6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSignalGainer5
            // 
            this.lbSignalGainer5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lbSignalGainer5.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSignalGainer5.ForeColor = System.Drawing.Color.White;
            this.lbSignalGainer5.Location = new System.Drawing.Point(3, 111);
            this.lbSignalGainer5.Name = "lbSignalGainer5";
            this.lbSignalGainer5.Size = new System.Drawing.Size(23, 15);
            this.lbSignalGainer5.TabIndex = 550;
            this.lbSignalGainer5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSignalGainer0
            // 
            this.lbSignalGainer0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lbSignalGainer0.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSignalGainer0.ForeColor = System.Drawing.Color.Gold;
            this.lbSignalGainer0.Location = new System.Drawing.Point(3, 31);
            this.lbSignalGainer0.Name = "lbSignalGainer0";
            this.lbSignalGainer0.Size = new System.Drawing.Size(23, 15);
            this.lbSignalGainer0.TabIndex = 545;
            this.lbSignalGainer0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSignalGainer1
            // 
            this.lbSignalGainer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lbSignalGainer1.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSignalGainer1.ForeColor = System.Drawing.Color.White;
            this.lbSignalGainer1.Location = new System.Drawing.Point(3, 47);
            this.lbSignalGainer1.Name = "lbSignalGainer1";
            this.lbSignalGainer1.Size = new System.Drawing.Size(23, 15);
            this.lbSignalGainer1.TabIndex = 546;
            this.lbSignalGainer1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSignalGainer2
            // 
            this.lbSignalGainer2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lbSignalGainer2.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSignalGainer2.ForeColor = System.Drawing.Color.White;
            this.lbSignalGainer2.Location = new System.Drawing.Point(3, 63);
            this.lbSignalGainer2.Name = "lbSignalGainer2";
            this.lbSignalGainer2.Size = new System.Drawing.Size(23, 15);
            this.lbSignalGainer2.TabIndex = 547;
            this.lbSignalGainer2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSignalGainer3
            // 
            this.lbSignalGainer3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lbSignalGainer3.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSignalGainer3.ForeColor = System.Drawing.Color.White;
            this.lbSignalGainer3.Location = new System.Drawing.Point(3, 79);
            this.lbSignalGainer3.Name = "lbSignalGainer3";
            this.lbSignalGainer3.Size = new System.Drawing.Size(23, 15);
            this.lbSignalGainer3.TabIndex = 548;
            this.lbSignalGainer3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSignalGainer4
            // 
            this.lbSignalGainer4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lbSignalGainer4.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSignalGainer4.ForeColor = System.Drawing.Color.White;
            this.lbSignalGainer4.Location = new System.Drawing.Point(3, 95);
            this.lbSignalGainer4.Name = "lbSignalGainer4";
            this.lbSignalGainer4.Size = new System.Drawing.Size(23, 15);
            this.lbSignalGainer4.TabIndex = 549;
            this.lbSignalGainer4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelHightLight
            // 
            this.labelHightLight.BackColor = System.Drawing.Color.Aqua;
            this.labelHightLight.ForeColor = System.Drawing.Color.Black;
            this.labelHightLight.Location = new System.Drawing.Point(184, 16);
            this.labelHightLight.Name = "labelHightLight";
            this.labelHightLight.Size = new System.Drawing.Size(4, 4);
            this.labelHightLight.TabIndex = 559;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Black;
            this.label1.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.Orange;
            this.label1.Location = new System.Drawing.Point(0, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(197, 12);
            this.label1.TabIndex = 560;
            this.label1.Text = "──── TOP CRYPTO ────";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Black;
            this.label3.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.Color.Aqua;
            this.label3.Location = new System.Drawing.Point(74, 226);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 14);
            this.label3.TabIndex = 562;
            this.label3.Text = "LOSER";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Black;
            this.label2.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.Aqua;
            this.label2.Location = new System.Drawing.Point(74, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 14);
            this.label2.TabIndex = 561;
            this.label2.Text = "GAINER";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbSignalGainer9
            // 
            this.lbSignalGainer9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lbSignalGainer9.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSignalGainer9.ForeColor = System.Drawing.Color.White;
            this.lbSignalGainer9.Location = new System.Drawing.Point(3, 175);
            this.lbSignalGainer9.Name = "lbSignalGainer9";
            this.lbSignalGainer9.Size = new System.Drawing.Size(23, 15);
            this.lbSignalGainer9.TabIndex = 589;
            this.lbSignalGainer9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSignalGainer8
            // 
            this.lbSignalGainer8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lbSignalGainer8.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSignalGainer8.ForeColor = System.Drawing.Color.White;
            this.lbSignalGainer8.Location = new System.Drawing.Point(3, 159);
            this.lbSignalGainer8.Name = "lbSignalGainer8";
            this.lbSignalGainer8.Size = new System.Drawing.Size(23, 15);
            this.lbSignalGainer8.TabIndex = 588;
            this.lbSignalGainer8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSignalGainer7
            // 
            this.lbSignalGainer7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lbSignalGainer7.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSignalGainer7.ForeColor = System.Drawing.Color.White;
            this.lbSignalGainer7.Location = new System.Drawing.Point(3, 143);
            this.lbSignalGainer7.Name = "lbSignalGainer7";
            this.lbSignalGainer7.Size = new System.Drawing.Size(23, 15);
            this.lbSignalGainer7.TabIndex = 587;
            this.lbSignalGainer7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSymbolGainer9
            // 
            this.lbSymbolGainer9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbSymbolGainer9.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSymbolGainer9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbSymbolGainer9.Location = new System.Drawing.Point(26, 175);
            this.lbSymbolGainer9.Name = "lbSymbolGainer9";
            this.lbSymbolGainer9.Size = new System.Drawing.Size(100, 15);
            this.lbSymbolGainer9.TabIndex = 586;
            this.lbSymbolGainer9.Text = "-";
            this.lbSymbolGainer9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSymbolGainer9.Click += new System.EventHandler(this.lbSymbolGainer9_Click);
            // 
            // lbPerGainer9
            // 
            this.lbPerGainer9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbPerGainer9.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbPerGainer9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbPerGainer9.Location = new System.Drawing.Point(126, 175);
            this.lbPerGainer9.Name = "lbPerGainer9";
            this.lbPerGainer9.Size = new System.Drawing.Size(67, 15);
            this.lbPerGainer9.TabIndex = 585;
            this.lbPerGainer9.Text = "%";
            this.lbPerGainer9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPerGainer9.Click += new System.EventHandler(this.lbPerGainer9_Click);
            // 
            // lbSymbolGainer8
            // 
            this.lbSymbolGainer8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbSymbolGainer8.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSymbolGainer8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbSymbolGainer8.Location = new System.Drawing.Point(26, 159);
            this.lbSymbolGainer8.Name = "lbSymbolGainer8";
            this.lbSymbolGainer8.Size = new System.Drawing.Size(100, 15);
            this.lbSymbolGainer8.TabIndex = 584;
            this.lbSymbolGainer8.Text = "-";
            this.lbSymbolGainer8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSymbolGainer8.Click += new System.EventHandler(this.lbSymbolGainer8_Click);
            // 
            // lbPerGainer8
            // 
            this.lbPerGainer8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbPerGainer8.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbPerGainer8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbPerGainer8.Location = new System.Drawing.Point(126, 159);
            this.lbPerGainer8.Name = "lbPerGainer8";
            this.lbPerGainer8.Size = new System.Drawing.Size(67, 15);
            this.lbPerGainer8.TabIndex = 583;
            this.lbPerGainer8.Text = "%";
            this.lbPerGainer8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPerGainer8.Click += new System.EventHandler(this.lbPerGainer8_Click);
            // 
            // lbSymbolGainer7
            // 
            this.lbSymbolGainer7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbSymbolGainer7.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSymbolGainer7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbSymbolGainer7.Location = new System.Drawing.Point(26, 143);
            this.lbSymbolGainer7.Name = "lbSymbolGainer7";
            this.lbSymbolGainer7.Size = new System.Drawing.Size(100, 15);
            this.lbSymbolGainer7.TabIndex = 582;
            this.lbSymbolGainer7.Text = "-";
            this.lbSymbolGainer7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSymbolGainer7.Click += new System.EventHandler(this.lbSymbolGainer7_Click);
            // 
            // lbPerGainer7
            // 
            this.lbPerGainer7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbPerGainer7.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbPerGainer7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbPerGainer7.Location = new System.Drawing.Point(126, 143);
            this.lbPerGainer7.Name = "lbPerGainer7";
            this.lbPerGainer7.Size = new System.Drawing.Size(67, 15);
            this.lbPerGainer7.TabIndex = 581;
            this.lbPerGainer7.Text = "%";
            this.lbPerGainer7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPerGainer7.Click += new System.EventHandler(this.lbPerGainer7_Click);
            // 
            // lbSignalLoser9
            // 
            this.lbSignalLoser9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lbSignalLoser9.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSignalLoser9.ForeColor = System.Drawing.Color.White;
            this.lbSignalLoser9.Location = new System.Drawing.Point(3, 384);
            this.lbSignalLoser9.Name = "lbSignalLoser9";
            this.lbSignalLoser9.Size = new System.Drawing.Size(23, 15);
            this.lbSignalLoser9.TabIndex = 598;
            this.lbSignalLoser9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSignalLoser8
            // 
            this.lbSignalLoser8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lbSignalLoser8.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSignalLoser8.ForeColor = System.Drawing.Color.White;
            this.lbSignalLoser8.Location = new System.Drawing.Point(3, 368);
            this.lbSignalLoser8.Name = "lbSignalLoser8";
            this.lbSignalLoser8.Size = new System.Drawing.Size(23, 15);
            this.lbSignalLoser8.TabIndex = 597;
            this.lbSignalLoser8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSignalLoser7
            // 
            this.lbSignalLoser7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lbSignalLoser7.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSignalLoser7.ForeColor = System.Drawing.Color.White;
            this.lbSignalLoser7.Location = new System.Drawing.Point(3, 352);
            this.lbSignalLoser7.Name = "lbSignalLoser7";
            this.lbSignalLoser7.Size = new System.Drawing.Size(23, 15);
            this.lbSignalLoser7.TabIndex = 596;
            this.lbSignalLoser7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSymbolLoser9
            // 
            this.lbSymbolLoser9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbSymbolLoser9.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSymbolLoser9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(54)))), ((int)(((byte)(69)))));
            this.lbSymbolLoser9.Location = new System.Drawing.Point(26, 384);
            this.lbSymbolLoser9.Name = "lbSymbolLoser9";
            this.lbSymbolLoser9.Size = new System.Drawing.Size(100, 15);
            this.lbSymbolLoser9.TabIndex = 595;
            this.lbSymbolLoser9.Text = "-";
            this.lbSymbolLoser9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSymbolLoser9.Click += new System.EventHandler(this.lbSymbolLoser9_Click);
            // 
            // lbPerLoser9
            // 
            this.lbPerLoser9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbPerLoser9.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbPerLoser9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(54)))), ((int)(((byte)(69)))));
            this.lbPerLoser9.Location = new System.Drawing.Point(126, 384);
            this.lbPerLoser9.Name = "lbPerLoser9";
            this.lbPerLoser9.Size = new System.Drawing.Size(67, 15);
            this.lbPerLoser9.TabIndex = 594;
            this.lbPerLoser9.Text = "%";
            this.lbPerLoser9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPerLoser9.Click += new System.EventHandler(this.lbPerLoser9_Click);
            // 
            // lbSymbolLoser8
            // 
            this.lbSymbolLoser8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbSymbolLoser8.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSymbolLoser8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(54)))), ((int)(((byte)(69)))));
            this.lbSymbolLoser8.Location = new System.Drawing.Point(26, 368);
            this.lbSymbolLoser8.Name = "lbSymbolLoser8";
            this.lbSymbolLoser8.Size = new System.Drawing.Size(100, 15);
            this.lbSymbolLoser8.TabIndex = 593;
            this.lbSymbolLoser8.Text = "-";
            this.lbSymbolLoser8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSymbolLoser8.Click += new System.EventHandler(this.lbSymbolLoser8_Click);
            // 
            // lbPerLoser8
            // 
            this.lbPerLoser8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbPerLoser8.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbPerLoser8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(54)))), ((int)(((byte)(69)))));
            this.lbPerLoser8.Location = new System.Drawing.Point(126, 368);
            this.lbPerLoser8.Name = "lbPerLoser8";
            this.lbPerLoser8.Size = new System.Drawing.Size(67, 15);
            this.lbPerLoser8.TabIndex = 592;
            this.lbPerLoser8.Text = "%";
            this.lbPerLoser8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPerLoser8.Click += new System.EventHandler(this.lbPerLoser8_Click);
            // 
            // lbSymbolLoser7
            // 
            this.lbSymbolLoser7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbSymbolLoser7.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSymbolLoser7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(54)))), ((int)(((byte)(69)))));
            this.lbSymbolLoser7.Location = new System.Drawing.Point(26, 352);
            this.lbSymbolLoser7.Name = "lbSymbolLoser7";
            this.lbSymbolLoser7.Size = new System.Drawing.Size(100, 15);
            this.lbSymbolLoser7.TabIndex = 591;
            this.lbSymbolLoser7.Text = "-";
            this.lbSymbolLoser7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSymbolLoser7.Click += new System.EventHandler(this.lbSymbolLoser7_Click);
            // 
            // lbPerLoser7
            // 
            this.lbPerLoser7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbPerLoser7.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbPerLoser7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(54)))), ((int)(((byte)(69)))));
            this.lbPerLoser7.Location = new System.Drawing.Point(126, 352);
            this.lbPerLoser7.Name = "lbPerLoser7";
            this.lbPerLoser7.Size = new System.Drawing.Size(67, 15);
            this.lbPerLoser7.TabIndex = 590;
            this.lbPerLoser7.Text = "%";
            this.lbPerLoser7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPerLoser7.Click += new System.EventHandler(this.lbPerLoser7_Click);
            // 
            // lbSignalGainer10
            // 
            this.lbSignalGainer10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lbSignalGainer10.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSignalGainer10.ForeColor = System.Drawing.Color.White;
            this.lbSignalGainer10.Location = new System.Drawing.Point(3, 191);
            this.lbSignalGainer10.Name = "lbSignalGainer10";
            this.lbSignalGainer10.Size = new System.Drawing.Size(23, 15);
            this.lbSignalGainer10.TabIndex = 601;
            this.lbSignalGainer10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSymbolGainer10
            // 
            this.lbSymbolGainer10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbSymbolGainer10.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSymbolGainer10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbSymbolGainer10.Location = new System.Drawing.Point(26, 191);
            this.lbSymbolGainer10.Name = "lbSymbolGainer10";
            this.lbSymbolGainer10.Size = new System.Drawing.Size(100, 15);
            this.lbSymbolGainer10.TabIndex = 600;
            this.lbSymbolGainer10.Text = "-";
            this.lbSymbolGainer10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSymbolGainer10.Click += new System.EventHandler(this.lbSymbolGainer10_Click);
            // 
            // lbPerGainer10
            // 
            this.lbPerGainer10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbPerGainer10.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbPerGainer10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbPerGainer10.Location = new System.Drawing.Point(126, 191);
            this.lbPerGainer10.Name = "lbPerGainer10";
            this.lbPerGainer10.Size = new System.Drawing.Size(67, 15);
            this.lbPerGainer10.TabIndex = 599;
            this.lbPerGainer10.Text = "%";
            this.lbPerGainer10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPerGainer10.Click += new System.EventHandler(this.lbPerGainer10_Click);
            // 
            // lbSignalLoser10
            // 
            this.lbSignalLoser10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lbSignalLoser10.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSignalLoser10.ForeColor = System.Drawing.Color.White;
            this.lbSignalLoser10.Location = new System.Drawing.Point(3, 400);
            this.lbSignalLoser10.Name = "lbSignalLoser10";
            this.lbSignalLoser10.Size = new System.Drawing.Size(23, 15);
            this.lbSignalLoser10.TabIndex = 604;
            this.lbSignalLoser10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSymbolLoser10
            // 
            this.lbSymbolLoser10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbSymbolLoser10.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSymbolLoser10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(54)))), ((int)(((byte)(69)))));
            this.lbSymbolLoser10.Location = new System.Drawing.Point(26, 400);
            this.lbSymbolLoser10.Name = "lbSymbolLoser10";
            this.lbSymbolLoser10.Size = new System.Drawing.Size(100, 15);
            this.lbSymbolLoser10.TabIndex = 603;
            this.lbSymbolLoser10.Text = "-";
            this.lbSymbolLoser10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSymbolLoser10.Click += new System.EventHandler(this.lbSymbolLoser10_Click);
            // 
            // lbPerLoser10
            // 
            this.lbPerLoser10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbPerLoser10.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbPerLoser10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(54)))), ((int)(((byte)(69)))));
            this.lbPerLoser10.Location = new System.Drawing.Point(126, 400);
            this.lbPerLoser10.Name = "lbPerLoser10";
            this.lbPerLoser10.Size = new System.Drawing.Size(67, 15);
            this.lbPerLoser10.TabIndex = 602;
            this.lbPerLoser10.Text = "%";
            this.lbPerLoser10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPerLoser10.Click += new System.EventHandler(this.lbPerLoser10_Click);
            // 
            // lbSignalLoser11
            // 
            this.lbSignalLoser11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lbSignalLoser11.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSignalLoser11.ForeColor = System.Drawing.Color.White;
            this.lbSignalLoser11.Location = new System.Drawing.Point(3, 416);
            this.lbSignalLoser11.Name = "lbSignalLoser11";
            this.lbSignalLoser11.Size = new System.Drawing.Size(23, 15);
            this.lbSignalLoser11.TabIndex = 607;
            this.lbSignalLoser11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSymbolLoser11
            // 
            this.lbSymbolLoser11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbSymbolLoser11.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSymbolLoser11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(54)))), ((int)(((byte)(69)))));
            this.lbSymbolLoser11.Location = new System.Drawing.Point(26, 416);
            this.lbSymbolLoser11.Name = "lbSymbolLoser11";
            this.lbSymbolLoser11.Size = new System.Drawing.Size(100, 15);
            this.lbSymbolLoser11.TabIndex = 606;
            this.lbSymbolLoser11.Text = "-";
            this.lbSymbolLoser11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSymbolLoser11.Click += new System.EventHandler(this.lbSymbolLoser11_Click);
            // 
            // lbPerLoser11
            // 
            this.lbPerLoser11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbPerLoser11.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbPerLoser11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(54)))), ((int)(((byte)(69)))));
            this.lbPerLoser11.Location = new System.Drawing.Point(126, 416);
            this.lbPerLoser11.Name = "lbPerLoser11";
            this.lbPerLoser11.Size = new System.Drawing.Size(67, 15);
            this.lbPerLoser11.TabIndex = 605;
            this.lbPerLoser11.Text = "%";
            this.lbPerLoser11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPerLoser11.Click += new System.EventHandler(this.lbPerLoser11_Click);
            // 
            // lbSignalGainer11
            // 
            this.lbSignalGainer11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lbSignalGainer11.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSignalGainer11.ForeColor = System.Drawing.Color.White;
            this.lbSignalGainer11.Location = new System.Drawing.Point(3, 207);
            this.lbSignalGainer11.Name = "lbSignalGainer11";
            this.lbSignalGainer11.Size = new System.Drawing.Size(23, 15);
            this.lbSignalGainer11.TabIndex = 610;
            this.lbSignalGainer11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSymbolGainer11
            // 
            this.lbSymbolGainer11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbSymbolGainer11.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbSymbolGainer11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbSymbolGainer11.Location = new System.Drawing.Point(26, 207);
            this.lbSymbolGainer11.Name = "lbSymbolGainer11";
            this.lbSymbolGainer11.Size = new System.Drawing.Size(100, 15);
            this.lbSymbolGainer11.TabIndex = 609;
            this.lbSymbolGainer11.Text = "-";
            this.lbSymbolGainer11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSymbolGainer11.Click += new System.EventHandler(this.lbSymbolGainer11_Click);
            // 
            // lbPerGainer11
            // 
            this.lbPerGainer11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbPerGainer11.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbPerGainer11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(153)))), ((int)(((byte)(129)))));
            this.lbPerGainer11.Location = new System.Drawing.Point(126, 207);
            this.lbPerGainer11.Name = "lbPerGainer11";
            this.lbPerGainer11.Size = new System.Drawing.Size(67, 15);
            this.lbPerGainer11.TabIndex = 608;
            this.lbPerGainer11.Text = "%";
            this.lbPerGainer11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPerGainer11.Click += new System.EventHandler(this.lbPerGainer11_Click);
            // 
            // FormTopCrypto
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(195, 432);
            this.ControlBox = false;
            this.Controls.Add(this.lbSignalGainer11);
            this.Controls.Add(this.lbSymbolGainer11);
            this.Controls.Add(this.lbPerGainer11);
            this.Controls.Add(this.lbSignalLoser11);
            this.Controls.Add(this.lbSymbolLoser11);
            this.Controls.Add(this.lbPerLoser11);
            this.Controls.Add(this.lbSignalLoser10);
            this.Controls.Add(this.lbSymbolLoser10);
            this.Controls.Add(this.lbPerLoser10);
            this.Controls.Add(this.lbSignalGainer10);
            this.Controls.Add(this.lbSymbolGainer10);
            this.Controls.Add(this.lbPerGainer10);
            this.Controls.Add(this.lbSignalLoser9);
            this.Controls.Add(this.lbSignalLoser8);
            this.Controls.Add(this.lbSignalLoser7);
            this.Controls.Add(this.lbSymbolLoser9);
            this.Controls.Add(this.lbPerLoser9);
            this.Controls.Add(this.lbSymbolLoser8);
            this.Controls.Add(this.lbPerLoser8);
            this.Controls.Add(this.lbSymbolLoser7);
            this.Controls.Add(this.lbPerLoser7);
            this.Controls.Add(this.lbSignalGainer9);
            this.Controls.Add(this.lbSignalGainer8);
            this.Controls.Add(this.lbSignalGainer7);
            this.Controls.Add(this.lbSymbolGainer9);
            this.Controls.Add(this.lbPerGainer9);
            this.Controls.Add(this.lbSymbolGainer8);
            this.Controls.Add(this.lbPerGainer8);
            this.Controls.Add(this.lbSymbolGainer7);
            this.Controls.Add(this.lbPerGainer7);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelHightLight);
            this.Controls.Add(this.lbSignalLoser6);
            this.Controls.Add(this.lbSignalLoser5);
            this.Controls.Add(this.lbSignalLoser0);
            this.Controls.Add(this.lbSignalLoser1);
            this.Controls.Add(this.lbSignalLoser2);
            this.Controls.Add(this.lbSignalLoser3);
            this.Controls.Add(this.lbSignalLoser4);
            this.Controls.Add(this.lbSignalGainer6);
            this.Controls.Add(this.lbSignalGainer5);
            this.Controls.Add(this.lbSignalGainer0);
            this.Controls.Add(this.lbSignalGainer1);
            this.Controls.Add(this.lbSignalGainer2);
            this.Controls.Add(this.lbSignalGainer3);
            this.Controls.Add(this.lbSignalGainer4);
            this.Controls.Add(this.lbSymbolLoser6);
            this.Controls.Add(this.lbPerLoser6);
            this.Controls.Add(this.lbSymbolLoser5);
            this.Controls.Add(this.lbPerLoser5);
            this.Controls.Add(this.lbSymbolLoser0);
            this.Controls.Add(this.lbSymbolLoser1);
            this.Controls.Add(this.lbSymbolLoser2);
            this.Controls.Add(this.lbSymbolLoser3);
            this.Controls.Add(this.lbSymbolLoser4);
            this.Controls.Add(this.lbPerLoser0);
            this.Controls.Add(this.lbPerLoser1);
            this.Controls.Add(this.lbPerLoser2);
            this.Controls.Add(this.lbPerLoser3);
            this.Controls.Add(this.lbPerLoser4);
            this.Controls.Add(this.lbSymbolGainer6);
            this.Controls.Add(this.lbPerGainer6);
            this.Controls.Add(this.lbSymbolGainer5);
            this.Controls.Add(this.lbPerGainer5);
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
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTopCrypto";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
