using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DrareMex
{
    public partial class FormOrderBook : Form
    {
        public static FormOrderBook pMain = null;

        public static int nScaleModeIndex = 0;

        public static List<Label> ListPrice = new List<Label>();
        public static List<Label> ListPer = new List<Label>();
        public static List<Label> ListVolume = new List<Label>();

        public string strOrderbookSymbolName = "BTCUSDT";
        public static double[] fAsksTotalBTC = new double[10];
        public static double[] fBidsTotalBTC = new double[10];

        public static Bitmap cOrderBookHistogramBitmap = null;

        public BitgetFuturesMergeMarketDepthHttpClient _BitgetFuturesMergeMarketDepthHttpClient = new BitgetFuturesMergeMarketDepthHttpClient();

        public FormOrderBook()
        {
            pMain = this;

            InitializeComponent();

            cOrderBookHistogramBitmap = new Bitmap(207, 97);
            g = Graphics.FromImage(cOrderBookHistogramBitmap);

            InitUiList();

            comboBoxScale.SelectedIndex = nScaleModeIndex;
        }

        public void InitUiList()
        {
            ListPrice.Add(lbListPrice0);
            ListPrice.Add(lbListPrice1);
            ListPrice.Add(lbListPrice2);
            ListPrice.Add(lbListPrice3);
            ListPrice.Add(lbListPrice4);
            ListPrice.Add(lbListPrice5);
            ListPrice.Add(lbListPrice6);
            ListPrice.Add(lbListPrice7);
            ListPrice.Add(lbListPrice8);
            ListPrice.Add(lbListPrice9);
            ListPrice.Add(lbListPrice10);
            ListPrice.Add(lbListPrice11);
            ListPrice.Add(lbListPrice12);
            ListPrice.Add(lbListPrice13);
            ListPrice.Add(lbListPrice14);
            ListPrice.Add(lbListPrice15);
            ListPrice.Add(lbListPrice16);
            ListPrice.Add(lbListPrice17);
            ListPrice.Add(lbListPrice18);
            ListPrice.Add(lbListPrice19);

            ListPer.Add(lbListPer0);
            ListPer.Add(lbListPer1);
            ListPer.Add(lbListPer2);
            ListPer.Add(lbListPer3);
            ListPer.Add(lbListPer4);
            ListPer.Add(lbListPer5);
            ListPer.Add(lbListPer6);
            ListPer.Add(lbListPer7);
            ListPer.Add(lbListPer8);
            ListPer.Add(lbListPer9);
            ListPer.Add(lbListPer10);
            ListPer.Add(lbListPer11);
            ListPer.Add(lbListPer12);
            ListPer.Add(lbListPer13);
            ListPer.Add(lbListPer14);
            ListPer.Add(lbListPer15);
            ListPer.Add(lbListPer16);
            ListPer.Add(lbListPer17);
            ListPer.Add(lbListPer18);
            ListPer.Add(lbListPer19);

            ListVolume.Add(lbListVolume0);
            ListVolume.Add(lbListVolume1);
            ListVolume.Add(lbListVolume2);
            ListVolume.Add(lbListVolume3);
            ListVolume.Add(lbListVolume4);
            ListVolume.Add(lbListVolume5);
            ListVolume.Add(lbListVolume6);
            ListVolume.Add(lbListVolume7);
            ListVolume.Add(lbListVolume8);
            ListVolume.Add(lbListVolume9);
            ListVolume.Add(lbListVolume10);
            ListVolume.Add(lbListVolume11);
            ListVolume.Add(lbListVolume12);
            ListVolume.Add(lbListVolume13);
            ListVolume.Add(lbListVolume14);
            ListVolume.Add(lbListVolume15);
            ListVolume.Add(lbListVolume16);
            ListVolume.Add(lbListVolume17);
            ListVolume.Add(lbListVolume18);
            ListVolume.Add(lbListVolume19);
        }

        public async Task StartTaskOrderbook()
        {
            Task taskOrderbook = TaskOrderbook();

            await Task.WhenAny(new Task[]
            {
                    taskOrderbook
            });
        }

        private async Task TaskOrderbook()
        {
            string strMarketName = "BTCUSDT";
            int nScaleIndex = 0;

            DateTime dtRecvTimeOld = DateTime.Now;
            DateTime dtRecvTimeNow = DateTime.Now;
            string strTactTime = "ms";
            int nRecvLoopCnt = 0;

            while (FormMain.pMain.bIsLicense)
            {
                try
                {
                    int nSymbolCnt = FormSymbolList.nAllSymbolListCnt;
                    if (nSymbolCnt <= 0)
                    {
                        await Task.Delay(500);
                        continue;
                    }

                    strMarketName = FormChartMain.pMain.strSymbolBuffer;
                    nScaleIndex = nScaleModeIndex;

                    var rv = JsonSerializer.Deserialize<BitgetFuturesMergeMarketDepthResponse>(await _BitgetFuturesMergeMarketDepthHttpClient.GetBitgetFuturesMergeMarketDepthAsync(strMarketName, nScaleIndex));

                    string pr = "";
                    string vo = "";
                    string vo2 = "";
                    string per = "";

                    int nPriceDotMaxCount = 0;

                    string[] strDotList;
                    double fMergeBufferPrice = 0;
                    int nFindIndex = -1;

                    double fOrderbookSymbolOpen = 0;

                    double fbi = 0;
                    double fas = 0;

                    double fbiFull = 0;
                    double fasFull = 0;

                    int ncountFull = 0;

                    if (rv.Msg == "success")
                    {
                        lbOrderbookSymbolName.Text = strMarketName;

                        int aCnt = rv.Data.Asks.Count();
                        int bCnt = rv.Data.Bids.Count();

                        ncountFull = aCnt;

                        for (int n = 0; n < aCnt; n++)
                        {
                            fasFull += rv.Data.Asks[n][1];
                        }
                        for (int n = 0; n < bCnt; n++)
                        {
                            fbiFull += rv.Data.Bids[n][1];
                        }

                        if (aCnt > 10)
                        {
                            aCnt = 10;
                        }
                        if (bCnt > 10)
                        {
                            bCnt = 10;
                        }

                        for (int n = 0; n < nSymbolCnt; n++)
                        {
                            if (FormSymbolList.TickerInfoSymbolNameOriginal[n] == strMarketName)
                            {
                                nFindIndex = n;
                                fOrderbookSymbolOpen = FormSymbolList.TickerInfoOpen[n];
                                break;
                            }
                        }
                        if (nFindIndex < 0)
                        {
                            await Task.Delay(500);
                            continue;
                        }

                        for (int n = 0; n < aCnt; n++)
                        {
                            pr = rv.Data.Asks[n][0].ToString("F10");
                            pr = pr.TrimEnd('0');

                            vo = rv.Data.Asks[n][1].ToString();

                            strDotList = pr.Split('.');
                            if (strDotList.Count() >= 2)
                            {
                                if (nPriceDotMaxCount < strDotList[1].Length)
                                {
                                    nPriceDotMaxCount = strDotList[1].Length;
                                }
                            }
                        }
                        for (int n = 0; n < bCnt; n++)
                        {
                            pr = rv.Data.Bids[n][0].ToString("F10");
                            pr = pr.TrimEnd('0');

                            vo = rv.Data.Bids[n][1].ToString();

                            strDotList = pr.Split('.');
                            if (strDotList.Count() >= 2)
                            {
                                if (nPriceDotMaxCount < strDotList[1].Length)
                                {
                                    nPriceDotMaxCount = strDotList[1].Length;
                                }
                            }
                        }

                        lbScale.Text = rv.Data.scale;

                        for (int n = 0; n < 10; n++)
                        {
                            fAsksTotalBTC[n] = 0;
                            fBidsTotalBTC[n] = 0;
                        }

                        for (int n = 0; n < aCnt; n++)
                        {
                            pr = _Object.doubleToDot(rv.Data.Asks[n][0], nPriceDotMaxCount);

                            fMergeBufferPrice = ((rv.Data.Asks[n][0] / fOrderbookSymbolOpen) - 1) * 100;
                            per = string.Format("{0:#,0.000}%", fMergeBufferPrice);

                            fas += rv.Data.Asks[n][1];

                            fAsksTotalBTC[n] = fas;
                            vo = _Object.OrderBookVolumeToString(fas);

                            ListPrice[9-n].Text = pr;
                            ListPer[9-n].Text = per;
                            ListVolume[9-n].Text = vo;
                        }
                        for (int n = aCnt; n < 10; n++)
                        {
                            ListPrice[9 - n].Text = "";
                            ListPer[9 - n].Text = "";
                            ListVolume[9 - n].Text = "";
                        }

                        for (int n = 0; n < bCnt; n++)
                        {
                            pr = _Object.doubleToDot(rv.Data.Bids[n][0], nPriceDotMaxCount);

                            fMergeBufferPrice = ((rv.Data.Bids[n][0] / fOrderbookSymbolOpen) - 1) * 100;
                            per = string.Format("{0:#,0.000}%", fMergeBufferPrice);

                            fbi += rv.Data.Bids[n][1];

                            fBidsTotalBTC[n] = fbi;
                            vo = _Object.OrderBookVolumeToString(fbi);

                            ListPrice[10+n].Text = pr;
                            ListPer[10 + n].Text = per;
                            ListVolume[10 + n].Text = vo;
                        }
                        for (int n = (10+bCnt); n < 20; n++)
                        {
                            ListPrice[n].Text = "";
                            ListPer[n].Text = "";
                            ListVolume[n].Text = "";
                        }
                    }
                    else
                    {
                        for (int n = 0; n < 10; n++)
                        {
                            ListPrice[9 - n].Text = "";
                            ListPer[9 - n].Text = "";
                            ListVolume[9 - n].Text = "";
                        }
                        for (int n = 10; n < 20; n++)
                        {
                            ListPrice[n].Text = "";
                            ListPer[n].Text = "";
                            ListVolume[n].Text = "";
                        }
                    }

                    g.FillRectangle(Brushes.Snow, 0, 0, cOrderBookHistogramBitmap.Width, cOrderBookHistogramBitmap.Height);

                    int perBid = 0;
                    int perAsksk = 0;

                    perBid = (int)(100f * (fbi / (fbi + fas)));
                    perAsksk = (100 - perBid);

                    g.DrawString("B", _Font.FontOrderbookInfo, _Brush.BrushCandleChartUp, 10, 8);
                    g.DrawString(string.Format("{0}%",perBid), _Font.FontOrderbookInfo, _Brush.BrushCandleChartUp, 10, 23);

                    g.DrawString("S", _Font.FontOrderbookInfo, _Brush.BrushCandleChartDown, 185, 8);
                    g.DrawString(string.Format("{0}%", perAsksk), _Font.FontOrderbookInfo, _Brush.BrushCandleChartDown, 168, 23);

                    g.FillRectangle(_Brush.BrushCandleChartDown, 28, 13, 150, 5);

                    int avgBid = (int)(150 * (perBid / 100f));

                    g.FillRectangle(_Brush.BrushCandleChartUp, 28, 13, avgBid, 5);

                    g.FillRectangle(Brushes.White, 28 + avgBid - 2, 13, 4, 5);

                    if (perBid >= 50)
                    {
                        g.DrawString("▼", _Font.FontCandleChartCCIWaveSignal, _Brush.BrushCandleChartUp, 28 + avgBid - 8, 0);
                    }
                    else
                    {
                        g.DrawString("▼", _Font.FontCandleChartCCIWaveSignal, _Brush.BrushCandleChartDown, 28 + avgBid - 8, 0);
                    }

                    int perBidFull = 0;
                    int perAsksFull = 0;

                    perBidFull = (int)(100f * (fbiFull / (fbiFull + fasFull)));
                    perAsksFull = (100 - perBidFull);

                    g.DrawString("B", _Font.FontOrderbookInfo, _Brush.BrushCandleChartUp, 10, 55);
                    g.DrawString(string.Format("{0}%", perBidFull), _Font.FontOrderbookInfo, _Brush.BrushCandleChartUp, 10, 70);

                    g.DrawString("S", _Font.FontOrderbookInfo, _Brush.BrushCandleChartDown, 185, 55);
                    g.DrawString(string.Format("{0}%", perAsksFull), _Font.FontOrderbookInfo, _Brush.BrushCandleChartDown, 168, 70);

                    g.FillRectangle(_Brush.BrushCandleChartDown, 28, 60, 150, 5);

                    int avgBidFull = (int)(150 * (perBidFull / 100f));

                    g.FillRectangle(_Brush.BrushCandleChartUp, 28, 60, avgBidFull, 5);

                    g.FillRectangle(Brushes.White, 28 + avgBidFull - 2, 60, 4, 5);

                    if (perBidFull >= 50)
                    {
                        g.DrawString("▼", _Font.FontCandleChartCCIWaveSignal, _Brush.BrushCandleChartUp, 28 + avgBidFull - 8, 47);
                    }
                    else
                    {
                        g.DrawString("▼", _Font.FontCandleChartCCIWaveSignal, _Brush.BrushCandleChartDown, 28 + avgBidFull - 8, 47);
                    }

                    vo2 = _Object.OrderBookVolumeToString(fbiFull);
                    g.DrawString(vo2 ?? "", _Font.FontCandleChartDate, Brushes.Black, 10, 85);

                    vo2 = _Object.OrderBookVolumeToString(fasFull);
                    g.DrawString(vo2 ?? "", _Font.FontCandleChartDate, Brushes.Black, 150, 85);

                    g.DrawString(string.Format("FULL RANGE(x{0})",ncountFull), _Font.FontCandleChartCCIWaveSignal, Brushes.Black, 50, 37);

                    pictureBoxOrderBookHistgram.Image = cOrderBookHistogramBitmap;
                    pictureBoxOrderBookHistgram.Update();

                    dtRecvTimeNow = DateTime.Now;
                    strTactTime = (dtRecvTimeNow - dtRecvTimeOld).TotalMilliseconds.ToString("0.00") + "ms";
                    lbTactTime.Text = strTactTime;
                    dtRecvTimeOld = dtRecvTimeNow;

                    nRecvLoopCnt++;
                    switch (nRecvLoopCnt)
                    {
                        case 1:
                            lbServerRecvStatus.Text = "*";
                            break;
                        case 2:
                            lbServerRecvStatus.Text = "**";
                            break;
                        case 3:
                            lbServerRecvStatus.Text = "***";
                            break;
                        case 4:
                            lbServerRecvStatus.Text = "****";
                            break;
                        case 5:
                            lbServerRecvStatus.Text = "*****";
                            break;
                    }
                    if (nRecvLoopCnt >= 5)
                    {
                        nRecvLoopCnt = 0;
                    }

                    await Task.Delay(200);
                }
                catch (Exception ex)
                {
                    string strErrText = ex.Message;

                    await Task.Delay(1000);
                }
            }
        }

        private void comboBoxScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            nScaleModeIndex = comboBoxScale.SelectedIndex;
        }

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
            this.lbListVolume19 = new System.Windows.Forms.Label();
            this.lbListPer19 = new System.Windows.Forms.Label();
            this.lbListPrice19 = new System.Windows.Forms.Label();
            this.lbListVolume18 = new System.Windows.Forms.Label();
            this.lbListPer18 = new System.Windows.Forms.Label();
            this.lbListPrice18 = new System.Windows.Forms.Label();
            this.lbListPrice0 = new System.Windows.Forms.Label();
            this.lbListPer0 = new System.Windows.Forms.Label();
            this.lbListVolume17 = new System.Windows.Forms.Label();
            this.lbListVolume0 = new System.Windows.Forms.Label();
            this.lbListPer17 = new System.Windows.Forms.Label();
            this.lbListPrice17 = new System.Windows.Forms.Label();
            this.lbListPrice1 = new System.Windows.Forms.Label();
            this.lbListPer1 = new System.Windows.Forms.Label();
            this.lbListVolume16 = new System.Windows.Forms.Label();
            this.lbListVolume1 = new System.Windows.Forms.Label();
            this.lbListPer16 = new System.Windows.Forms.Label();
            this.lbListPrice16 = new System.Windows.Forms.Label();
            this.label128 = new System.Windows.Forms.Label();
            this.label127 = new System.Windows.Forms.Label();
            this.lbListVolume15 = new System.Windows.Forms.Label();
            this.label125 = new System.Windows.Forms.Label();
            this.lbListPer15 = new System.Windows.Forms.Label();
            this.lbListPrice15 = new System.Windows.Forms.Label();
            this.lbListPrice2 = new System.Windows.Forms.Label();
            this.lbListPer2 = new System.Windows.Forms.Label();
            this.lbListVolume14 = new System.Windows.Forms.Label();
            this.lbListVolume2 = new System.Windows.Forms.Label();
            this.lbListPer14 = new System.Windows.Forms.Label();
            this.lbListPrice14 = new System.Windows.Forms.Label();
            this.lbListPrice3 = new System.Windows.Forms.Label();
            this.lbListPer3 = new System.Windows.Forms.Label();
            this.lbListVolume13 = new System.Windows.Forms.Label();
            this.lbListVolume3 = new System.Windows.Forms.Label();
            this.lbListPer13 = new System.Windows.Forms.Label();
            this.lbListPrice13 = new System.Windows.Forms.Label();
            this.lbListPrice4 = new System.Windows.Forms.Label();
            this.lbListPer4 = new System.Windows.Forms.Label();
            this.lbListVolume12 = new System.Windows.Forms.Label();
            this.lbListVolume4 = new System.Windows.Forms.Label();
            this.lbListPer12 = new System.Windows.Forms.Label();
            this.lbListPrice12 = new System.Windows.Forms.Label();
            this.lbListPrice5 = new System.Windows.Forms.Label();
            this.lbListPer5 = new System.Windows.Forms.Label();
            this.lbListVolume11 = new System.Windows.Forms.Label();
            this.lbListVolume5 = new System.Windows.Forms.Label();
            this.lbListPer11 = new System.Windows.Forms.Label();
            this.lbListPrice11 = new System.Windows.Forms.Label();
            this.lbListPrice6 = new System.Windows.Forms.Label();
            this.lbListPer6 = new System.Windows.Forms.Label();
            this.lbListVolume10 = new System.Windows.Forms.Label();
            this.lbListVolume6 = new System.Windows.Forms.Label();
            this.lbListPer10 = new System.Windows.Forms.Label();
            this.lbListPrice10 = new System.Windows.Forms.Label();
            this.lbListPrice7 = new System.Windows.Forms.Label();
            this.lbListPer7 = new System.Windows.Forms.Label();
            this.lbListVolume9 = new System.Windows.Forms.Label();
            this.lbListVolume7 = new System.Windows.Forms.Label();
            this.lbListPer9 = new System.Windows.Forms.Label();
            this.lbListPrice9 = new System.Windows.Forms.Label();
            this.lbListPrice8 = new System.Windows.Forms.Label();
            this.lbListPer8 = new System.Windows.Forms.Label();
            this.lbListVolume8 = new System.Windows.Forms.Label();
            this.lbOrderbookSymbolName = new System.Windows.Forms.Label();
            this.comboBoxScale = new System.Windows.Forms.ComboBox();
            this.lbTactTime = new System.Windows.Forms.Label();
            this.lbServerRecvStatus = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBoxOrderBookHistgram = new System.Windows.Forms.PictureBox();
            this.lbScale = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOrderBookHistgram)).BeginInit();
            this.SuspendLayout();
            // 
            // lbListVolume19
            // 
            this.lbListVolume19.BackColor = System.Drawing.Color.White;
            this.lbListVolume19.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListVolume19.ForeColor = System.Drawing.Color.Black;
            this.lbListVolume19.Location = new System.Drawing.Point(148, 368);
            this.lbListVolume19.Name = "lbListVolume19";
            this.lbListVolume19.Size = new System.Drawing.Size(61, 15);
            this.lbListVolume19.TabIndex = 439;
            this.lbListVolume19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListPer19
            // 
            this.lbListPer19.BackColor = System.Drawing.Color.White;
            this.lbListPer19.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPer19.ForeColor = System.Drawing.Color.FromArgb(8, 150, 126);
            this.lbListPer19.Location = new System.Drawing.Point(81, 368);
            this.lbListPer19.Name = "lbListPer19";
            this.lbListPer19.Size = new System.Drawing.Size(67, 15);
            this.lbListPer19.TabIndex = 438;
            this.lbListPer19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListPrice19
            // 
            this.lbListPrice19.BackColor = System.Drawing.Color.White;
            this.lbListPrice19.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPrice19.ForeColor = System.Drawing.Color.FromArgb(8, 150, 126);
            this.lbListPrice19.Location = new System.Drawing.Point(2, 368);
            this.lbListPrice19.Name = "lbListPrice19";
            this.lbListPrice19.Size = new System.Drawing.Size(79, 15);
            this.lbListPrice19.TabIndex = 437;
            this.lbListPrice19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListVolume18
            // 
            this.lbListVolume18.BackColor = System.Drawing.Color.White;
            this.lbListVolume18.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListVolume18.ForeColor = System.Drawing.Color.Black;
            this.lbListVolume18.Location = new System.Drawing.Point(148, 353);
            this.lbListVolume18.Name = "lbListVolume18";
            this.lbListVolume18.Size = new System.Drawing.Size(61, 15);
            this.lbListVolume18.TabIndex = 436;
            this.lbListVolume18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListPer18
            // 
            this.lbListPer18.BackColor = System.Drawing.Color.White;
            this.lbListPer18.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPer18.ForeColor = System.Drawing.Color.FromArgb(8, 150, 126);
            this.lbListPer18.Location = new System.Drawing.Point(81, 353);
            this.lbListPer18.Name = "lbListPer18";
            this.lbListPer18.Size = new System.Drawing.Size(67, 15);
            this.lbListPer18.TabIndex = 435;
            this.lbListPer18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListPrice18
            // 
            this.lbListPrice18.BackColor = System.Drawing.Color.White;
            this.lbListPrice18.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPrice18.ForeColor = System.Drawing.Color.FromArgb(8, 150, 126);
            this.lbListPrice18.Location = new System.Drawing.Point(2, 353);
            this.lbListPrice18.Name = "lbListPrice18";
            this.lbListPrice18.Size = new System.Drawing.Size(79, 15);
            this.lbListPrice18.TabIndex = 434;
            this.lbListPrice18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListPrice0
            // 
            this.lbListPrice0.BackColor = System.Drawing.Color.White;
            this.lbListPrice0.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPrice0.ForeColor = System.Drawing.Color.FromArgb(242, 54, 69);
            this.lbListPrice0.Location = new System.Drawing.Point(2, 81);
            this.lbListPrice0.Name = "lbListPrice0";
            this.lbListPrice0.Size = new System.Drawing.Size(79, 15);
            this.lbListPrice0.TabIndex = 377;
            this.lbListPrice0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListPer0
            // 
            this.lbListPer0.BackColor = System.Drawing.Color.White;
            this.lbListPer0.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPer0.ForeColor = System.Drawing.Color.FromArgb(242, 54, 69);
            this.lbListPer0.Location = new System.Drawing.Point(81, 81);
            this.lbListPer0.Name = "lbListPer0";
            this.lbListPer0.Size = new System.Drawing.Size(67, 15);
            this.lbListPer0.TabIndex = 378;
            this.lbListPer0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListVolume17
            // 
            this.lbListVolume17.BackColor = System.Drawing.Color.White;
            this.lbListVolume17.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListVolume17.ForeColor = System.Drawing.Color.Black;
            this.lbListVolume17.Location = new System.Drawing.Point(148, 338);
            this.lbListVolume17.Name = "lbListVolume17";
            this.lbListVolume17.Size = new System.Drawing.Size(61, 15);
            this.lbListVolume17.TabIndex = 433;
            this.lbListVolume17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListVolume0
            // 
            this.lbListVolume0.BackColor = System.Drawing.Color.White;
            this.lbListVolume0.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListVolume0.ForeColor = System.Drawing.Color.Black;
            this.lbListVolume0.Location = new System.Drawing.Point(148, 81);
            this.lbListVolume0.Name = "lbListVolume0";
            this.lbListVolume0.Size = new System.Drawing.Size(61, 15);
            this.lbListVolume0.TabIndex = 379;
            this.lbListVolume0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListPer17
            // 
            this.lbListPer17.BackColor = System.Drawing.Color.White;
            this.lbListPer17.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPer17.ForeColor = System.Drawing.Color.FromArgb(8, 150, 126);
            this.lbListPer17.Location = new System.Drawing.Point(81, 338);
            this.lbListPer17.Name = "lbListPer17";
            this.lbListPer17.Size = new System.Drawing.Size(67, 15);
            this.lbListPer17.TabIndex = 432;
            this.lbListPer17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListPrice17
            // 
            this.lbListPrice17.BackColor = System.Drawing.Color.White;
            this.lbListPrice17.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPrice17.ForeColor = System.Drawing.Color.FromArgb(8, 150, 126);
            this.lbListPrice17.Location = new System.Drawing.Point(2, 338);
            this.lbListPrice17.Name = "lbListPrice17";
            this.lbListPrice17.Size = new System.Drawing.Size(79, 15);
            this.lbListPrice17.TabIndex = 431;
            this.lbListPrice17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListPrice1
            // 
            this.lbListPrice1.BackColor = System.Drawing.Color.White;
            this.lbListPrice1.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPrice1.ForeColor = System.Drawing.Color.FromArgb(242, 54, 69);
            this.lbListPrice1.Location = new System.Drawing.Point(2, 96);
            this.lbListPrice1.Name = "lbListPrice1";
            this.lbListPrice1.Size = new System.Drawing.Size(79, 15);
            this.lbListPrice1.TabIndex = 380;
            this.lbListPrice1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListPer1
            // 
            this.lbListPer1.BackColor = System.Drawing.Color.White;
            this.lbListPer1.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPer1.ForeColor = System.Drawing.Color.FromArgb(242, 54, 69);
            this.lbListPer1.Location = new System.Drawing.Point(81, 96);
            this.lbListPer1.Name = "lbListPer1";
            this.lbListPer1.Size = new System.Drawing.Size(67, 15);
            this.lbListPer1.TabIndex = 381;
            this.lbListPer1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListVolume16
            // 
            this.lbListVolume16.BackColor = System.Drawing.Color.White;
            this.lbListVolume16.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListVolume16.ForeColor = System.Drawing.Color.Black;
            this.lbListVolume16.Location = new System.Drawing.Point(148, 323);
            this.lbListVolume16.Name = "lbListVolume16";
            this.lbListVolume16.Size = new System.Drawing.Size(61, 15);
            this.lbListVolume16.TabIndex = 430;
            this.lbListVolume16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListVolume1
            // 
            this.lbListVolume1.BackColor = System.Drawing.Color.White;
            this.lbListVolume1.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListVolume1.ForeColor = System.Drawing.Color.Black;
            this.lbListVolume1.Location = new System.Drawing.Point(148, 96);
            this.lbListVolume1.Name = "lbListVolume1";
            this.lbListVolume1.Size = new System.Drawing.Size(61, 15);
            this.lbListVolume1.TabIndex = 382;
            this.lbListVolume1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListPer16
            // 
            this.lbListPer16.BackColor = System.Drawing.Color.White;
            this.lbListPer16.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPer16.ForeColor = System.Drawing.Color.FromArgb(8, 150, 126);
            this.lbListPer16.Location = new System.Drawing.Point(81, 323);
            this.lbListPer16.Name = "lbListPer16";
            this.lbListPer16.Size = new System.Drawing.Size(67, 15);
            this.lbListPer16.TabIndex = 429;
            this.lbListPer16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListPrice16
            // 
            this.lbListPrice16.BackColor = System.Drawing.Color.White;
            this.lbListPrice16.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPrice16.ForeColor = System.Drawing.Color.FromArgb(8, 150, 126);
            this.lbListPrice16.Location = new System.Drawing.Point(2, 323);
            this.lbListPrice16.Name = "lbListPrice16";
            this.lbListPrice16.Size = new System.Drawing.Size(79, 15);
            this.lbListPrice16.TabIndex = 428;
            this.lbListPrice16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label128
            // 
            this.label128.BackColor = System.Drawing.Color.Black;
            this.label128.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label128.ForeColor = System.Drawing.Color.Gold;
            this.label128.Location = new System.Drawing.Point(2, 65);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(79, 15);
            this.label128.TabIndex = 383;
            this.label128.Text = "가격(Price)";
            this.label128.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label127
            // 
            this.label127.BackColor = System.Drawing.Color.Black;
            this.label127.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label127.ForeColor = System.Drawing.Color.Gold;
            this.label127.Location = new System.Drawing.Point(81, 65);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(67, 15);
            this.label127.TabIndex = 384;
            this.label127.Text = "등락율(%)";
            this.label127.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbListVolume15
            // 
            this.lbListVolume15.BackColor = System.Drawing.Color.White;
            this.lbListVolume15.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListVolume15.ForeColor = System.Drawing.Color.Black;
            this.lbListVolume15.Location = new System.Drawing.Point(148, 308);
            this.lbListVolume15.Name = "lbListVolume15";
            this.lbListVolume15.Size = new System.Drawing.Size(61, 15);
            this.lbListVolume15.TabIndex = 427;
            this.lbListVolume15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label125
            // 
            this.label125.BackColor = System.Drawing.Color.Black;
            this.label125.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label125.ForeColor = System.Drawing.Color.Gold;
            this.label125.Location = new System.Drawing.Point(148, 65);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(61, 15);
            this.label125.TabIndex = 385;
            this.label125.Text = "잔량(BTC)";
            this.label125.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbListPer15
            // 
            this.lbListPer15.BackColor = System.Drawing.Color.White;
            this.lbListPer15.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPer15.ForeColor = System.Drawing.Color.FromArgb(8, 150, 126);
            this.lbListPer15.Location = new System.Drawing.Point(81, 308);
            this.lbListPer15.Name = "lbListPer15";
            this.lbListPer15.Size = new System.Drawing.Size(67, 15);
            this.lbListPer15.TabIndex = 426;
            this.lbListPer15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListPrice15
            // 
            this.lbListPrice15.BackColor = System.Drawing.Color.White;
            this.lbListPrice15.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPrice15.ForeColor = System.Drawing.Color.FromArgb(8, 150, 126);
            this.lbListPrice15.Location = new System.Drawing.Point(2, 308);
            this.lbListPrice15.Name = "lbListPrice15";
            this.lbListPrice15.Size = new System.Drawing.Size(79, 15);
            this.lbListPrice15.TabIndex = 425;
            this.lbListPrice15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListPrice2
            // 
            this.lbListPrice2.BackColor = System.Drawing.Color.White;
            this.lbListPrice2.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPrice2.ForeColor = System.Drawing.Color.FromArgb(242, 54, 69);
            this.lbListPrice2.Location = new System.Drawing.Point(2, 111);
            this.lbListPrice2.Name = "lbListPrice2";
            this.lbListPrice2.Size = new System.Drawing.Size(79, 15);
            this.lbListPrice2.TabIndex = 386;
            this.lbListPrice2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListPer2
            // 
            this.lbListPer2.BackColor = System.Drawing.Color.White;
            this.lbListPer2.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPer2.ForeColor = System.Drawing.Color.FromArgb(242, 54, 69);
            this.lbListPer2.Location = new System.Drawing.Point(81, 111);
            this.lbListPer2.Name = "lbListPer2";
            this.lbListPer2.Size = new System.Drawing.Size(67, 15);
            this.lbListPer2.TabIndex = 387;
            this.lbListPer2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListVolume14
            // 
            this.lbListVolume14.BackColor = System.Drawing.Color.White;
            this.lbListVolume14.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListVolume14.ForeColor = System.Drawing.Color.Black;
            this.lbListVolume14.Location = new System.Drawing.Point(148, 293);
            this.lbListVolume14.Name = "lbListVolume14";
            this.lbListVolume14.Size = new System.Drawing.Size(61, 15);
            this.lbListVolume14.TabIndex = 424;
            this.lbListVolume14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListVolume2
            // 
            this.lbListVolume2.BackColor = System.Drawing.Color.White;
            this.lbListVolume2.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListVolume2.ForeColor = System.Drawing.Color.Black;
            this.lbListVolume2.Location = new System.Drawing.Point(148, 111);
            this.lbListVolume2.Name = "lbListVolume2";
            this.lbListVolume2.Size = new System.Drawing.Size(61, 15);
            this.lbListVolume2.TabIndex = 388;
            this.lbListVolume2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListPer14
            // 
            this.lbListPer14.BackColor = System.Drawing.Color.White;
            this.lbListPer14.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPer14.ForeColor = System.Drawing.Color.FromArgb(8, 150, 126);
            this.lbListPer14.Location = new System.Drawing.Point(81, 293);
            this.lbListPer14.Name = "lbListPer14";
            this.lbListPer14.Size = new System.Drawing.Size(67, 15);
            this.lbListPer14.TabIndex = 423;
            this.lbListPer14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListPrice14
            // 
            this.lbListPrice14.BackColor = System.Drawing.Color.White;
            this.lbListPrice14.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPrice14.ForeColor = System.Drawing.Color.FromArgb(8, 150, 126);
            this.lbListPrice14.Location = new System.Drawing.Point(2, 293);
            this.lbListPrice14.Name = "lbListPrice14";
            this.lbListPrice14.Size = new System.Drawing.Size(79, 15);
            this.lbListPrice14.TabIndex = 422;
            this.lbListPrice14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListPrice3
            // 
            this.lbListPrice3.BackColor = System.Drawing.Color.White;
            this.lbListPrice3.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPrice3.ForeColor = System.Drawing.Color.FromArgb(242, 54, 69);
            this.lbListPrice3.Location = new System.Drawing.Point(2, 126);
            this.lbListPrice3.Name = "lbListPrice3";
            this.lbListPrice3.Size = new System.Drawing.Size(79, 15);
            this.lbListPrice3.TabIndex = 389;
            this.lbListPrice3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListPer3
            // 
            this.lbListPer3.BackColor = System.Drawing.Color.White;
            this.lbListPer3.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPer3.ForeColor = System.Drawing.Color.FromArgb(242, 54, 69);
            this.lbListPer3.Location = new System.Drawing.Point(81, 126);
            this.lbListPer3.Name = "lbListPer3";
            this.lbListPer3.Size = new System.Drawing.Size(67, 15);
            this.lbListPer3.TabIndex = 390;
            this.lbListPer3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListVolume13
            // 
            this.lbListVolume13.BackColor = System.Drawing.Color.White;
            this.lbListVolume13.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListVolume13.ForeColor = System.Drawing.Color.Black;
            this.lbListVolume13.Location = new System.Drawing.Point(148, 278);
            this.lbListVolume13.Name = "lbListVolume13";
            this.lbListVolume13.Size = new System.Drawing.Size(61, 15);
            this.lbListVolume13.TabIndex = 421;
            this.lbListVolume13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListVolume3
            // 
            this.lbListVolume3.BackColor = System.Drawing.Color.White;
            this.lbListVolume3.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListVolume3.ForeColor = System.Drawing.Color.Black;
            this.lbListVolume3.Location = new System.Drawing.Point(148, 126);
            this.lbListVolume3.Name = "lbListVolume3";
            this.lbListVolume3.Size = new System.Drawing.Size(61, 15);
            this.lbListVolume3.TabIndex = 391;
            this.lbListVolume3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListPer13
            // 
            this.lbListPer13.BackColor = System.Drawing.Color.White;
            this.lbListPer13.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPer13.ForeColor = System.Drawing.Color.FromArgb(8, 150, 126);
            this.lbListPer13.Location = new System.Drawing.Point(81, 278);
            this.lbListPer13.Name = "lbListPer13";
            this.lbListPer13.Size = new System.Drawing.Size(67, 15);
            this.lbListPer13.TabIndex = 420;
            this.lbListPer13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListPrice13
            // 
            this.lbListPrice13.BackColor = System.Drawing.Color.White;
            this.lbListPrice13.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPrice13.ForeColor = System.Drawing.Color.FromArgb(8, 150, 126);
            this.lbListPrice13.Location = new System.Drawing.Point(2, 278);
            this.lbListPrice13.Name = "lbListPrice13";
            this.lbListPrice13.Size = new System.Drawing.Size(79, 15);
            this.lbListPrice13.TabIndex = 419;
            this.lbListPrice13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListPrice4
            // 
            this.lbListPrice4.BackColor = System.Drawing.Color.White;
            this.lbListPrice4.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPrice4.ForeColor = System.Drawing.Color.FromArgb(242, 54, 69);
            this.lbListPrice4.Location = new System.Drawing.Point(2, 141);
            this.lbListPrice4.Name = "lbListPrice4";
            this.lbListPrice4.Size = new System.Drawing.Size(79, 15);
            this.lbListPrice4.TabIndex = 392;
            this.lbListPrice4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListPer4
            // 
            this.lbListPer4.BackColor = System.Drawing.Color.White;
            this.lbListPer4.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPer4.ForeColor = System.Drawing.Color.FromArgb(242, 54, 69);
            this.lbListPer4.Location = new System.Drawing.Point(81, 141);
            this.lbListPer4.Name = "lbListPer4";
            this.lbListPer4.Size = new System.Drawing.Size(67, 15);
            this.lbListPer4.TabIndex = 393;
            this.lbListPer4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListVolume12
            // 
            this.lbListVolume12.BackColor = System.Drawing.Color.White;
            this.lbListVolume12.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListVolume12.ForeColor = System.Drawing.Color.Black;
            this.lbListVolume12.Location = new System.Drawing.Point(148, 263);
            this.lbListVolume12.Name = "lbListVolume12";
            this.lbListVolume12.Size = new System.Drawing.Size(61, 15);
            this.lbListVolume12.TabIndex = 418;
            this.lbListVolume12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListVolume4
            // 
            this.lbListVolume4.BackColor = System.Drawing.Color.White;
            this.lbListVolume4.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListVolume4.ForeColor = System.Drawing.Color.Black;
            this.lbListVolume4.Location = new System.Drawing.Point(148, 141);
            this.lbListVolume4.Name = "lbListVolume4";
            this.lbListVolume4.Size = new System.Drawing.Size(61, 15);
            this.lbListVolume4.TabIndex = 394;
            this.lbListVolume4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListPer12
            // 
            this.lbListPer12.BackColor = System.Drawing.Color.White;
            this.lbListPer12.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPer12.ForeColor = System.Drawing.Color.FromArgb(8, 150, 126);
            this.lbListPer12.Location = new System.Drawing.Point(81, 263);
            this.lbListPer12.Name = "lbListPer12";
            this.lbListPer12.Size = new System.Drawing.Size(67, 15);
            this.lbListPer12.TabIndex = 417;
            this.lbListPer12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListPrice12
            // 
            this.lbListPrice12.BackColor = System.Drawing.Color.White;
            this.lbListPrice12.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPrice12.ForeColor = System.Drawing.Color.FromArgb(8, 150, 126);
            this.lbListPrice12.Location = new System.Drawing.Point(2, 263);
            this.lbListPrice12.Name = "lbListPrice12";
            this.lbListPrice12.Size = new System.Drawing.Size(79, 15);
            this.lbListPrice12.TabIndex = 416;
            this.lbListPrice12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListPrice5
            // 
            this.lbListPrice5.BackColor = System.Drawing.Color.White;
            this.lbListPrice5.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPrice5.ForeColor = System.Drawing.Color.FromArgb(242, 54, 69);
            this.lbListPrice5.Location = new System.Drawing.Point(2, 156);
            this.lbListPrice5.Name = "lbListPrice5";
            this.lbListPrice5.Size = new System.Drawing.Size(79, 15);
            this.lbListPrice5.TabIndex = 395;
            this.lbListPrice5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListPer5
            // 
            this.lbListPer5.BackColor = System.Drawing.Color.White;
            this.lbListPer5.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPer5.ForeColor = System.Drawing.Color.FromArgb(242, 54, 69);
            this.lbListPer5.Location = new System.Drawing.Point(81, 156);
            this.lbListPer5.Name = "lbListPer5";
            this.lbListPer5.Size = new System.Drawing.Size(67, 15);
            this.lbListPer5.TabIndex = 396;
            this.lbListPer5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListVolume11
            // 
            this.lbListVolume11.BackColor = System.Drawing.Color.White;
            this.lbListVolume11.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListVolume11.ForeColor = System.Drawing.Color.Black;
            this.lbListVolume11.Location = new System.Drawing.Point(148, 248);
            this.lbListVolume11.Name = "lbListVolume11";
            this.lbListVolume11.Size = new System.Drawing.Size(61, 15);
            this.lbListVolume11.TabIndex = 415;
            this.lbListVolume11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListVolume5
            // 
            this.lbListVolume5.BackColor = System.Drawing.Color.White;
            this.lbListVolume5.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListVolume5.ForeColor = System.Drawing.Color.Black;
            this.lbListVolume5.Location = new System.Drawing.Point(148, 156);
            this.lbListVolume5.Name = "lbListVolume5";
            this.lbListVolume5.Size = new System.Drawing.Size(61, 15);
            this.lbListVolume5.TabIndex = 397;
            this.lbListVolume5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListPer11
            // 
            this.lbListPer11.BackColor = System.Drawing.Color.White;
            this.lbListPer11.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPer11.ForeColor = System.Drawing.Color.FromArgb(8, 150, 126);
            this.lbListPer11.Location = new System.Drawing.Point(81, 248);
            this.lbListPer11.Name = "lbListPer11";
            this.lbListPer11.Size = new System.Drawing.Size(67, 15);
            this.lbListPer11.TabIndex = 414;
            this.lbListPer11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListPrice11
            // 
            this.lbListPrice11.BackColor = System.Drawing.Color.White;
            this.lbListPrice11.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPrice11.ForeColor = System.Drawing.Color.FromArgb(8, 150, 126);
            this.lbListPrice11.Location = new System.Drawing.Point(2, 248);
            this.lbListPrice11.Name = "lbListPrice11";
            this.lbListPrice11.Size = new System.Drawing.Size(79, 15);
            this.lbListPrice11.TabIndex = 413;
            this.lbListPrice11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListPrice6
            // 
            this.lbListPrice6.BackColor = System.Drawing.Color.White;
            this.lbListPrice6.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPrice6.ForeColor = System.Drawing.Color.FromArgb(242, 54, 69);
            this.lbListPrice6.Location = new System.Drawing.Point(2, 171);
            this.lbListPrice6.Name = "lbListPrice6";
            this.lbListPrice6.Size = new System.Drawing.Size(79, 15);
            this.lbListPrice6.TabIndex = 398;
            this.lbListPrice6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListPer6
            // 
            this.lbListPer6.BackColor = System.Drawing.Color.White;
            this.lbListPer6.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPer6.ForeColor = System.Drawing.Color.FromArgb(242, 54, 69);
            this.lbListPer6.Location = new System.Drawing.Point(81, 171);
            this.lbListPer6.Name = "lbListPer6";
            this.lbListPer6.Size = new System.Drawing.Size(67, 15);
            this.lbListPer6.TabIndex = 399;
            this.lbListPer6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListVolume10
            // 
            this.lbListVolume10.BackColor = System.Drawing.Color.White;
            this.lbListVolume10.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListVolume10.ForeColor = System.Drawing.Color.Black;
            this.lbListVolume10.Location = new System.Drawing.Point(148, 233);
            this.lbListVolume10.Name = "lbListVolume10";
            this.lbListVolume10.Size = new System.Drawing.Size(61, 15);
            this.lbListVolume10.TabIndex = 412;
            this.lbListVolume10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListVolume6
            // 
            this.lbListVolume6.BackColor = System.Drawing.Color.White;
            this.lbListVolume6.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListVolume6.ForeColor = System.Drawing.Color.Black;
            this.lbListVolume6.Location = new System.Drawing.Point(148, 171);
            this.lbListVolume6.Name = "lbListVolume6";
            this.lbListVolume6.Size = new System.Drawing.Size(61, 15);
            this.lbListVolume6.TabIndex = 400;
            this.lbListVolume6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListPer10
            // 
            this.lbListPer10.BackColor = System.Drawing.Color.White;
            this.lbListPer10.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPer10.ForeColor = System.Drawing.Color.FromArgb(8, 150, 126);
            this.lbListPer10.Location = new System.Drawing.Point(81, 233);
            this.lbListPer10.Name = "lbListPer10";
            this.lbListPer10.Size = new System.Drawing.Size(67, 15);
            this.lbListPer10.TabIndex = 411;
            this.lbListPer10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListPrice10
            // 
            this.lbListPrice10.BackColor = System.Drawing.Color.White;
            this.lbListPrice10.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPrice10.ForeColor = System.Drawing.Color.FromArgb(8, 150, 126);
            this.lbListPrice10.Location = new System.Drawing.Point(2, 233);
            this.lbListPrice10.Name = "lbListPrice10";
            this.lbListPrice10.Size = new System.Drawing.Size(79, 15);
            this.lbListPrice10.TabIndex = 410;
            this.lbListPrice10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListPrice7
            // 
            this.lbListPrice7.BackColor = System.Drawing.Color.White;
            this.lbListPrice7.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPrice7.ForeColor = System.Drawing.Color.FromArgb(242, 54, 69);
            this.lbListPrice7.Location = new System.Drawing.Point(2, 186);
            this.lbListPrice7.Name = "lbListPrice7";
            this.lbListPrice7.Size = new System.Drawing.Size(79, 15);
            this.lbListPrice7.TabIndex = 401;
            this.lbListPrice7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListPer7
            // 
            this.lbListPer7.BackColor = System.Drawing.Color.White;
            this.lbListPer7.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPer7.ForeColor = System.Drawing.Color.FromArgb(242, 54, 69);
            this.lbListPer7.Location = new System.Drawing.Point(81, 186);
            this.lbListPer7.Name = "lbListPer7";
            this.lbListPer7.Size = new System.Drawing.Size(67, 15);
            this.lbListPer7.TabIndex = 402;
            this.lbListPer7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListVolume9
            // 
            this.lbListVolume9.BackColor = System.Drawing.Color.White;
            this.lbListVolume9.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListVolume9.ForeColor = System.Drawing.Color.Black;
            this.lbListVolume9.Location = new System.Drawing.Point(148, 216);
            this.lbListVolume9.Name = "lbListVolume9";
            this.lbListVolume9.Size = new System.Drawing.Size(61, 15);
            this.lbListVolume9.TabIndex = 409;
            this.lbListVolume9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListVolume7
            // 
            this.lbListVolume7.BackColor = System.Drawing.Color.White;
            this.lbListVolume7.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListVolume7.ForeColor = System.Drawing.Color.Black;
            this.lbListVolume7.Location = new System.Drawing.Point(148, 186);
            this.lbListVolume7.Name = "lbListVolume7";
            this.lbListVolume7.Size = new System.Drawing.Size(61, 15);
            this.lbListVolume7.TabIndex = 403;
            this.lbListVolume7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListPer9
            // 
            this.lbListPer9.BackColor = System.Drawing.Color.White;
            this.lbListPer9.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPer9.ForeColor = System.Drawing.Color.FromArgb(242, 54, 69);
            this.lbListPer9.Location = new System.Drawing.Point(81, 216);
            this.lbListPer9.Name = "lbListPer9";
            this.lbListPer9.Size = new System.Drawing.Size(67, 15);
            this.lbListPer9.TabIndex = 408;
            this.lbListPer9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListPrice9
            // 
            this.lbListPrice9.BackColor = System.Drawing.Color.White;
            this.lbListPrice9.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPrice9.ForeColor = System.Drawing.Color.FromArgb(242, 54, 69);
            this.lbListPrice9.Location = new System.Drawing.Point(2, 216);
            this.lbListPrice9.Name = "lbListPrice9";
            this.lbListPrice9.Size = new System.Drawing.Size(79, 15);
            this.lbListPrice9.TabIndex = 407;
            this.lbListPrice9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListPrice8
            // 
            this.lbListPrice8.BackColor = System.Drawing.Color.White;
            this.lbListPrice8.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPrice8.ForeColor = System.Drawing.Color.FromArgb(242, 54, 69);
            this.lbListPrice8.Location = new System.Drawing.Point(2, 201);
            this.lbListPrice8.Name = "lbListPrice8";
            this.lbListPrice8.Size = new System.Drawing.Size(79, 15);
            this.lbListPrice8.TabIndex = 404;
            this.lbListPrice8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListPer8
            // 
            this.lbListPer8.BackColor = System.Drawing.Color.White;
            this.lbListPer8.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListPer8.ForeColor = System.Drawing.Color.FromArgb(242, 54, 69);
            this.lbListPer8.Location = new System.Drawing.Point(81, 201);
            this.lbListPer8.Name = "lbListPer8";
            this.lbListPer8.Size = new System.Drawing.Size(67, 15);
            this.lbListPer8.TabIndex = 405;
            this.lbListPer8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbListVolume8
            // 
            this.lbListVolume8.BackColor = System.Drawing.Color.White;
            this.lbListVolume8.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbListVolume8.ForeColor = System.Drawing.Color.Black;
            this.lbListVolume8.Location = new System.Drawing.Point(148, 201);
            this.lbListVolume8.Name = "lbListVolume8";
            this.lbListVolume8.Size = new System.Drawing.Size(61, 15);
            this.lbListVolume8.TabIndex = 406;
            this.lbListVolume8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbOrderbookSymbolName
            // 
            this.lbOrderbookSymbolName.BackColor = System.Drawing.Color.Black;
            this.lbOrderbookSymbolName.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold);
            this.lbOrderbookSymbolName.ForeColor = System.Drawing.Color.White;
            this.lbOrderbookSymbolName.Location = new System.Drawing.Point(2, 28);
            this.lbOrderbookSymbolName.Name = "lbOrderbookSymbolName";
            this.lbOrderbookSymbolName.Size = new System.Drawing.Size(136, 20);
            this.lbOrderbookSymbolName.TabIndex = 440;
            this.lbOrderbookSymbolName.Text = "-";
            this.lbOrderbookSymbolName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // comboBoxScale
            // 
            this.comboBoxScale.BackColor = System.Drawing.Color.White;
            this.comboBoxScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxScale.ForeColor = System.Drawing.Color.Black;
            this.comboBoxScale.FormattingEnabled = true;
            this.comboBoxScale.Items.AddRange(new object[] {
            "x1",
            "x10",
            "x100",
            "x1000"});
            this.comboBoxScale.Location = new System.Drawing.Point(143, 28);
            this.comboBoxScale.Name = "comboBoxScale";
            this.comboBoxScale.Size = new System.Drawing.Size(66, 20);
            this.comboBoxScale.TabIndex = 441;
            this.comboBoxScale.SelectedIndexChanged += new System.EventHandler(this.comboBoxScale_SelectedIndexChanged);
            // 
            // lbTactTime
            // 
            this.lbTactTime.BackColor = System.Drawing.Color.Transparent;
            this.lbTactTime.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbTactTime.ForeColor = System.Drawing.Color.Cyan;
            this.lbTactTime.Location = new System.Drawing.Point(142, 6);
            this.lbTactTime.Name = "lbTactTime";
            this.lbTactTime.Size = new System.Drawing.Size(67, 10);
            this.lbTactTime.TabIndex = 510;
            this.lbTactTime.Text = "10000.00ms";
            this.lbTactTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbServerRecvStatus
            // 
            this.lbServerRecvStatus.BackColor = System.Drawing.Color.Transparent;
            this.lbServerRecvStatus.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbServerRecvStatus.ForeColor = System.Drawing.Color.Cyan;
            this.lbServerRecvStatus.Location = new System.Drawing.Point(101, 6);
            this.lbServerRecvStatus.Name = "lbServerRecvStatus";
            this.lbServerRecvStatus.Size = new System.Drawing.Size(35, 10);
            this.lbServerRecvStatus.TabIndex = 509;
            this.lbServerRecvStatus.Text = "*****";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.Orange;
            this.label1.Location = new System.Drawing.Point(5, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 15);
            this.label1.TabIndex = 508;
            this.label1.Text = "오더북";
            // 
            // pictureBoxOrderBookHistgram
            // 
            this.pictureBoxOrderBookHistgram.BackColor = System.Drawing.Color.Black;
            this.pictureBoxOrderBookHistgram.Location = new System.Drawing.Point(2, 382);
            this.pictureBoxOrderBookHistgram.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxOrderBookHistgram.Name = "pictureBoxOrderBookHistgram";
            this.pictureBoxOrderBookHistgram.Size = new System.Drawing.Size(207, 97);
            this.pictureBoxOrderBookHistgram.TabIndex = 511;
            this.pictureBoxOrderBookHistgram.TabStop = false;
            // 
            // lbScale
            // 
            this.lbScale.BackColor = System.Drawing.Color.DimGray;
            this.lbScale.ForeColor = System.Drawing.Color.White;
            this.lbScale.Location = new System.Drawing.Point(113, 50);
            this.lbScale.Name = "lbScale";
            this.lbScale.Size = new System.Drawing.Size(98, 15);
            this.lbScale.TabIndex = 513;
            this.lbScale.Text = "0.1";
            this.lbScale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.DimGray;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(62, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 15);
            this.label2.TabIndex = 512;
            this.label2.Text = "SCALE :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Aqua;
            this.label3.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(0, 231);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(210, 2);
            this.label3.TabIndex = 514;
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FormOrderBook
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::DrareMex.Properties.Resources.TradingOrderBookBack;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(211, 479);
            this.ControlBox = false;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbScale);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pictureBoxOrderBookHistgram);
            this.Controls.Add(this.lbTactTime);
            this.Controls.Add(this.lbServerRecvStatus);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxScale);
            this.Controls.Add(this.lbOrderbookSymbolName);
            this.Controls.Add(this.lbListVolume19);
            this.Controls.Add(this.lbListPer19);
            this.Controls.Add(this.lbListPrice19);
            this.Controls.Add(this.lbListVolume18);
            this.Controls.Add(this.lbListPer18);
            this.Controls.Add(this.lbListPrice18);
            this.Controls.Add(this.lbListPrice0);
            this.Controls.Add(this.lbListPer0);
            this.Controls.Add(this.lbListVolume17);
            this.Controls.Add(this.lbListVolume0);
            this.Controls.Add(this.lbListPer17);
            this.Controls.Add(this.lbListPrice17);
            this.Controls.Add(this.lbListPrice1);
            this.Controls.Add(this.lbListPer1);
            this.Controls.Add(this.lbListVolume16);
            this.Controls.Add(this.lbListVolume1);
            this.Controls.Add(this.lbListPer16);
            this.Controls.Add(this.lbListPrice16);
            this.Controls.Add(this.label128);
            this.Controls.Add(this.label127);
            this.Controls.Add(this.lbListVolume15);
            this.Controls.Add(this.label125);
            this.Controls.Add(this.lbListPer15);
            this.Controls.Add(this.lbListPrice15);
            this.Controls.Add(this.lbListPrice2);
            this.Controls.Add(this.lbListPer2);
            this.Controls.Add(this.lbListVolume14);
            this.Controls.Add(this.lbListVolume2);
            this.Controls.Add(this.lbListPer14);
            this.Controls.Add(this.lbListPrice14);
            this.Controls.Add(this.lbListPrice3);
            this.Controls.Add(this.lbListPer3);
            this.Controls.Add(this.lbListVolume13);
            this.Controls.Add(this.lbListVolume3);
            this.Controls.Add(this.lbListPer13);
            this.Controls.Add(this.lbListPrice13);
            this.Controls.Add(this.lbListPrice4);
            this.Controls.Add(this.lbListPer4);
            this.Controls.Add(this.lbListVolume12);
            this.Controls.Add(this.lbListVolume4);
            this.Controls.Add(this.lbListPer12);
            this.Controls.Add(this.lbListPrice12);
            this.Controls.Add(this.lbListPrice5);
            this.Controls.Add(this.lbListPer5);
            this.Controls.Add(this.lbListVolume11);
            this.Controls.Add(this.lbListVolume5);
            this.Controls.Add(this.lbListPer11);
            this.Controls.Add(this.lbListPrice11);
            this.Controls.Add(this.lbListPrice6);
            this.Controls.Add(this.lbListPer6);
            this.Controls.Add(this.lbListVolume10);
            this.Controls.Add(this.lbListVolume6);
            this.Controls.Add(this.lbListPer10);
            this.Controls.Add(this.lbListPrice10);
            this.Controls.Add(this.lbListPrice7);
            this.Controls.Add(this.lbListPer7);
            this.Controls.Add(this.lbListVolume9);
            this.Controls.Add(this.lbListVolume7);
            this.Controls.Add(this.lbListPer9);
            this.Controls.Add(this.lbListPrice9);
            this.Controls.Add(this.lbListPrice8);
            this.Controls.Add(this.lbListPer8);
            this.Controls.Add(this.lbListVolume8);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOrderBook";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FormOrderBook";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOrderBookHistgram)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lbListVolume19;
        private System.Windows.Forms.Label lbListPer19;
        private System.Windows.Forms.Label lbListPrice19;
        private System.Windows.Forms.Label lbListVolume18;
        private System.Windows.Forms.Label lbListPer18;
        private System.Windows.Forms.Label lbListPrice18;
        private System.Windows.Forms.Label lbListPrice0;
        private System.Windows.Forms.Label lbListPer0;
        private System.Windows.Forms.Label lbListVolume17;
        private System.Windows.Forms.Label lbListVolume0;
        private System.Windows.Forms.Label lbListPer17;
        private System.Windows.Forms.Label lbListPrice17;
        private System.Windows.Forms.Label lbListPrice1;
        private System.Windows.Forms.Label lbListPer1;
        private System.Windows.Forms.Label lbListVolume16;
        private System.Windows.Forms.Label lbListVolume1;
        private System.Windows.Forms.Label lbListPer16;
        private System.Windows.Forms.Label lbListPrice16;
        private System.Windows.Forms.Label label128;
        private System.Windows.Forms.Label label127;
        private System.Windows.Forms.Label lbListVolume15;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.Label lbListPer15;
        private System.Windows.Forms.Label lbListPrice15;
        private System.Windows.Forms.Label lbListPrice2;
        private System.Windows.Forms.Label lbListPer2;
        private System.Windows.Forms.Label lbListVolume14;
        private System.Windows.Forms.Label lbListVolume2;
        private System.Windows.Forms.Label lbListPer14;
        private System.Windows.Forms.Label lbListPrice14;
        private System.Windows.Forms.Label lbListPrice3;
        private System.Windows.Forms.Label lbListPer3;
        private System.Windows.Forms.Label lbListVolume13;
        private System.Windows.Forms.Label lbListVolume3;
        private System.Windows.Forms.Label lbListPer13;
        private System.Windows.Forms.Label lbListPrice13;
        private System.Windows.Forms.Label lbListPrice4;
        private System.Windows.Forms.Label lbListPer4;
        private System.Windows.Forms.Label lbListVolume12;
        private System.Windows.Forms.Label lbListVolume4;
        private System.Windows.Forms.Label lbListPer12;
        private System.Windows.Forms.Label lbListPrice12;
        private System.Windows.Forms.Label lbListPrice5;
        private System.Windows.Forms.Label lbListPer5;
        private System.Windows.Forms.Label lbListVolume11;
        private System.Windows.Forms.Label lbListVolume5;
        private System.Windows.Forms.Label lbListPer11;
        private System.Windows.Forms.Label lbListPrice11;
        private System.Windows.Forms.Label lbListPrice6;
        private System.Windows.Forms.Label lbListPer6;
        private System.Windows.Forms.Label lbListVolume10;
        private System.Windows.Forms.Label lbListVolume6;
        private System.Windows.Forms.Label lbListPer10;
        private System.Windows.Forms.Label lbListPrice10;
        private System.Windows.Forms.Label lbListPrice7;
        private System.Windows.Forms.Label lbListPer7;
        private System.Windows.Forms.Label lbListVolume9;
        private System.Windows.Forms.Label lbListVolume7;
        private System.Windows.Forms.Label lbListPer9;
        private System.Windows.Forms.Label lbListPrice9;
        private System.Windows.Forms.Label lbListPrice8;
        private System.Windows.Forms.Label lbListPer8;
        private System.Windows.Forms.Label lbListVolume8;
        public System.Windows.Forms.Label lbOrderbookSymbolName;
        private System.Windows.Forms.ComboBox comboBoxScale;
        public System.Windows.Forms.Label lbTactTime;
        public System.Windows.Forms.Label lbServerRecvStatus;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.PictureBox pictureBoxOrderBookHistgram;
        public System.Windows.Forms.Label lbScale;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
    }
}
