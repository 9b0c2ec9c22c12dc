/*
 * Holds the state of the main candle chart window, computes price overlays from candleList and
 * paints them into off-screen bitmaps. The constructor sizes one candle bitmap and three bottom
 * bitmaps from their picture boxes and keeps a Graphics object on each, so the Draw methods here
 * paint into those bitmaps rather than onto the controls. The Calc methods turn candleList into
 * per-candle lists (ATR, Supertrend, bands, PSAR, RSI, CCI) whose index matches the candle index.
 * The Draw methods walk the visible candles from nCandleStartIndex to nCandleLastIndex while a
 * parallel grid index picks the x pixel from nListCandleBodyPixelX or nListCandleLinePixelX, so
 * those indexes, fVisibleCount, the pixel lists and the chart bottom and height must be set before
 * any Draw method runs. The Supertrend and PSAR draws recompute their series first, while the RSI
 * and meta line back draws read cAI_RSI_Trading.AI_rsi_Bands and AiMetaLine as they stand, without
 * computing them.
 */
using Microsoft.Web.WebView2.WinForms;
using Microsoft.Web.WebView2.Core;
using System.Text.Json;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Management;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;

namespace DrareMex
{
    public partial class FormChartMain : Form
    {

        /// <summary>
        /// Win32 window message identifiers for the mouse wheel and mouse move messages.
        /// </summary>
        const int WM_MOUSEWHEEL = 0x020A;
        const int WM_MOUSEMOVE = 0x200;

        /// <summary>
        /// Picture box sizes read in the constructor and used there as the sizes of the candle
        /// bitmap and of all three bottom bitmaps.
        /// </summary>
        public int nCandlePictureBoxWidth;
        public int nCandlePictureBoxHeight;
        public int nBottomPictureBoxWidth;
        public int nBottomPictureBoxHeight;

        /// <summary>
        /// Vertical mapping shared by every overlay: a price p in the visible low-high range lands
        /// at nCandleChartBottomPixel minus (p - low) / range * nCandleChartHeight, so the visible
        /// low sits on the bottom pixel and the visible high sits nCandleChartHeight pixels above
        /// it.
        /// </summary>
        public int nCandleChartWidth;
        public int nCandleChartHeight;
        public int nCandleChartTopPixel;
        public int nCandleChartBottomPixel;

        public int nHScrollValue;
        public int nScrollbarMin;
        public int nScrollbarMax;
        public int nLastIndexOffset;

        /// <summary>
        /// Inclusive candleList indexes of the first and last visible candle; the draw loops stop
        /// at whichever of this range or the grid range ends first.
        /// </summary>
        public int nCandleStartIndex;
        public int nCandleLastIndex;

        /// <summary>
        /// Inclusive slot indexes into the pixel x lists, advanced in step with the candle index,
        /// so candle nCandleStartIndex + k is drawn at slot nChartGridStartIndex + k.
        /// </summary>
        public int nChartGridStartIndex;
        public int nChartGridLastIndex;

        public int nCandleCnt;                

        public DateTime dtCandlePrev = DateTime.MinValue;
        public DateTime dtCandleCurr = DateTime.MinValue;
        public DateTime dtCandleNext = DateTime.MinValue;                

        /// <summary>
        /// Static handle to the form instance, assigned as the first step of the constructor.
        /// </summary>
        public static FormChartMain pMain;
        // 0: 일반 캔들, 1: 하이킨아시 (FormSignalList 에서도 설정)
        public static int nChartMode = 0;
        /// <summary>
        /// Source candles for every Calc method; each computed list is indexed the same way, so
        /// entry i of Supertrend, Atr or PSAR belongs to candleList[i].
        /// </summary>
        public List<CandleData> candleList = new List<CandleData>();
        /// <summary>
        /// Off-screen target that g paints into, created at the candle picture box size.
        /// </summary>
        public Bitmap cCandleChartBitmap;
        /// <summary>
        /// Three bottom bitmaps, each paired with the Graphics at the same index in gBottomChart;
        /// all three are created at the first bottom picture box's size.
        /// </summary>
        public Bitmap[] cBottomChartBitmap = new Bitmap[3];
        // WPF 창 (dynamic: Mono 에서 WPF 타입 필드가 있으면 클래스 로드 불가)
        public dynamic wpfReport;

        public BitgetFuturesCandleHttpClient _BitgetFuturesCandleHttpClient = new BitgetFuturesCandleHttpClient();
        public string strSymbolBuffer = "BTCUSDT";
        public ChartType eChartTypeBuffer = ChartType.Min15;

        public bool bTaskReciveCandleDataRunning = false;
        public bool bTaskDrawChartStarted = false;
        public int nRecvLoopCnt = 0;

        public List<CandleData> candleList_Buffer = new List<CandleData>();
        public List<CandleData> candleList_Buffer_Meta = new List<CandleData>();

        public double fCandleBodyWidth = 3;
        public double fCandleBodyWidthBuffer = 3;
        public double fCandleGap = 1f;
        public double fCandleGapBuffer = 1f;
        /// <summary>
        /// Horizontal step per candle, starting as body width 3 plus gap 1 = 4; the Supertrend draw
        /// uses it to reach back from a candle's x to the previous candle's x.
        /// </summary>
        public double fCandleWidth = (3f) + 1f;  

        /// <summary>
        /// Number of candles taken from nCandleStartIndex to build each draw method's visible
        /// slice, whose highs and lows set the vertical price scale.
        /// </summary>
        public int fVisibleCount;

        /// <summary>
        /// Per-slot x pixels: body x is the left edge where RSI and meta shading start, line x is
        /// where PSAR dots are centred and Supertrend segments end.
        /// </summary>
        public List<int> nListCandleBodyPixelX = new List<int>();
        public List<int> nListCandleLinePixelX = new List<int>();
        public Graphics[] gBottomChart = new Graphics[3];
        /// <summary>
        /// Graphics bound to cCandleChartBitmap; every main overlay drawn in this class goes
        /// through it.
        /// </summary>
        public Graphics g;

        //마우스 위치
        public int nMouseX = -1;
        public int nMouseY = -1;

        // PSAR 설정 값
        public double PsarAcc = 0.02;  // 가속도
        public double PsarMax = 0.2;   // 최대 가속도


        // Supertrend
        public double ATRPeriod = 10.0;  // ATR 기간
        public double Multiplier = 2.0;        // 상하 밴드 승수


        // AI_RSI
        public int RSI_Period = 20;
        public List<double> fListRSI = new List<double>();

        // AI_CCI
        /////------------------------    

        public int CCI_Period = 20;
        public List<double> fListCCI = new List<double>();
        public List<double> fListCCI_M = new List<double>();
        public List<double> fListCCI_m = new List<double>();
        public List<int> fListCCI_WavePosition = new List<int>();
        public List<int> fListCCI_WaveNum = new List<int>();
        public List<double> fListCCI_WaveMax = new List<double>();
        public List<double> fListCCI_WaveMin = new List<double>();
        public List<double> fListCCI_Lower = new List<double>();
        public List<double> fListCCI_Upper = new List<double>();

        // CCI2RSI        
        public int CCI2RSI_CCI_Period = 10;        
        public int CCI2RSI_RSI_Period = 10;

        public int METASCORE2RSI_RSI_Period = 20;
        public List<double> fListCCI2RSI = new List<double>();
        public List<double> fListMetaScore2RSI = new List<double>();


        // AI_SMA
        /////------------------------    
        public List<double> fListSMA5 = new List<double>();
        public List<double> fListSMA10 = new List<double>();
        public List<double> fListSMA20 = new List<double>();
        public List<double> fListSMA30 = new List<double>();
        public List<double> fListSMA60 = new List<double>();

        //New        
        public double fAI_EnvelopeMaxPer = 0;
        public double fAI_EnvelopeMinPer = 0;
        public int nAI_SMA_AutoEnvelopePeriod = 10;
        public double nAI_EnvelopeUpCutValue = 70f;
        public double nAI_EnvelopeDownCutValue = 70f;
        public List<double> fAI_EnvelopeTableUp = new List<double>();
        public List<double> fAI_EnvelopeTableDown = new List<double>();
        public List<double> fAI_ListSMA = new List<double>();

        // CCI Wave            
        public int nAI_CCIWave_Period = 10;
        public List<int> fAI_CCIWaveSignal = new List<int>();
        public List<int> fAI_CCIWaveSignalTextYPixel = new List<int>();

        public bool bAI_DRAW_CCI = true;
        public bool bAI_DRAW_RSI = false;
        /// <summary>
        /// Three modes, the same count as the bottom bitmaps and Graphics objects created in the
        /// constructor.
        /// </summary>
        public MainBottomChartMode[] eBottomChartMode = { MainBottomChartMode.Volume, MainBottomChartMode.META_SCORE, MainBottomChartMode.RSI };

        public bool bMainDrawPasr = true;
        public bool bMainDrawSuperTrend = true;
        public bool bBlink300ms = true;
        public bool bDrawCross = true;
        public bool bDrawMetaLine = false;
        public bool bDrawATR = false;
        public bool bDrawSR = false;
        public bool bDrawMetaInfoWindow = false;
        public bool bDrawLHoleLine = false;
        public bool bDrawSpikeSignal = false;
        public bool bDrawSummaryMessage = false;

        public List<MetaPoint> AiMetaLine = new List<MetaPoint>();
        private VolumeProfileResult SRLine = new VolumeProfileResult();
        public bool bUseSignalBlink = true;

        public List<double> ListFinalScore = new List<double>();
        public int nGrade = 0;
        public double fScoreTop5 = 0;
        public double fScoreLow5 = 0;
        public double atrScale = 2.3;
        public List<ElholeSignal> LHoleSignals = new List<ElholeSignal>();
        public double fMousePer = 0;
        /// <summary>
        /// Starts as an empty M15 result with an empty signal list and a summary message saying
        /// there is not enough candle data, so its lists and text are non-null before any scan
        /// result replaces it.
        /// </summary>
        public SpikeEngineV8ScanResult SpikeEngineV8ScanResultSignal = new SpikeEngineV8ScanResult
        {
            Symbol = "",
            TimeframeKind = TimeframeKind.M15,
            Signals = new List<FuturesSpikeSignal>(),
            FullAnalysis = new FullSymbolAnalysis(),
            MarketSummaryMessage = "충분한 캔들 데이터가 없습니다."
        };

        private System.ComponentModel.IContainer components;
        private Label label1;
        public Label lbMainChartSymbolName;
        public Label lbMainChartSymbolVolume;
        public Label lbMainChartSymbolPrice;
        public Label lbMainChartSymbolPer;
        public Label lbMainChartSymbolPriceGap;
        public Label label3;
        public Label label4;
        public Label label5;
        public Label lbMainChartSymbolOpen;
        public Label lbMainChartSymbolLow;
        public Label lbMainChartSymbolHigh;
        public Label label9;
        public PictureBox PictureBoxCandleChart;
        private Button btnMainChartTool;
        public PictureBox pictureBoxBottomChart1;
        public PictureBox pictureBoxBottomChart2;
        public PictureBox pictureBoxBottomChart3;
        private Label labelPage;
        private Button btnSubGraph1;
        private Button btnSubGraph2;
        private Button btnSubGraph3;
        public Button btnChartTime1Min;
        public Button btnChartTime5Min;
        public Button btnChartTime3Min;
        public Button btnChartTime30Min;
        public Button btnChartTime15Min;
        public Button btnChartTime1Month;
        public Button btnChartTime1Week;
        public Button btnChartTime1Day;
        public Button btnChartTime1Hour;
        public Label lbTactTime;
        public Label lbServerRecvStatus;
        private Button btnGotoLastCandleIndex;
        public HScrollBar hScrollBarCandleChart;
        public RadioButton radAICCI;
        public RadioButton radAIRSI;
        public RadioButton radHeikinAshiMode;
        public RadioButton radCandleMode;
        private GroupBox groupBox1;
        public CheckBox chkCross;
        public CheckBox chkMetaLine;
        public CheckBox chkATR;
        private Panel panel2;
        public CheckBox chkMetaAIInfo;
        public CheckBox chkSR;
        public CheckBox chkLHole;
        public Label lbMarketSummary;
        public Label lbMarketSummaryTitle;
        public Button btnAIMarketReport;
        public RadioButton radAIOFF;
        public CheckBox chkSpikeSwing;
        public CheckBox chkSummaryMessage;
        public Panel panelAISignals;
        public Panel panelAIInfos;
        public Label label2;
        public Label lbCandleConfirmSec;
        public Label lbCandleConfirmUnion;
        public Label label8;

        /// <summary>
        /// Sets pMain before InitializeComponent and before any radio button is checked, so code
        /// reached from those steps through pMain already sees this instance; pMain.radCandleMode
        /// is this same form's control.
        /// </summary>
        public FormChartMain()
        {
            pMain = this;
            InitializeComponent();

            // Setting Checked raises CheckedChanged when the value changes, so these lines select
            // CCI as the AI mode and normal candles as the chart mode with their handlers running.
            radAICCI.Checked = true;
            pMain.radCandleMode.Checked = true;

            // Sizes are read only after InitializeComponent has created the controls; the bitmaps
            // below depend on them.
            nCandlePictureBoxWidth = PictureBoxCandleChart.Size.Width;
            nCandlePictureBoxHeight = PictureBoxCandleChart.Size.Height;
            nBottomPictureBoxWidth = pictureBoxBottomChart1.Size.Width;
            nBottomPictureBoxHeight = pictureBoxBottomChart1.Size.Height;

            cCandleChartBitmap = new Bitmap(nCandlePictureBoxWidth, nCandlePictureBoxHeight);
            g = Graphics.FromImage(cCandleChartBitmap);

            // The bound of 3 matches the sizes of cBottomChartBitmap and gBottomChart.
            for (int i = 0; i < 3; i++)
            {
                cBottomChartBitmap[i] = new Bitmap(nBottomPictureBoxWidth, nBottomPictureBoxHeight);
                gBottomChart[i] = Graphics.FromImage(cBottomChartBitmap[i]);
            }

            PictureBoxCandleChart.MouseWheel += PictureBoxCandleChart_MouseWheel;
            hScrollBarCandleChart.Scroll += HScrollBarCandleChart_Scroll;
        }


        // ///👉 CalcSuperTrend 호출
        // ///------------------------------------------------
        public List<double> Supertrend = new List<double>();
        public List<bool> Supertrend_isUpTrend = new List<bool>();
        public List<double> UpperBand = new List<double>();
        public List<double> LowerBand = new List<double>();
        public List<double> Atr = new List<double>();

        /// <summary>
        /// Builds a smoothed ATR, then upper and lower bands around the candle midpoint (high +
        /// low) / 2, and picks one of them as the Supertrend value for each candle. With fewer than
        /// two candles it returns at once and leaves the previous lists as they were.
        /// </summary>
        void CalcSuperTrend(double AtrPeriod, double Multiplier)
        {
            if (candleList == null || candleList.Count < 2)
                return;

            Supertrend.Clear();
            Supertrend_isUpTrend.Clear();
            UpperBand.Clear();
            LowerBand.Clear();
            Atr.Clear();

            int len = candleList.Count;
            //trueRange, price = hl2
            List<double> trueRange = new List<double>(new double[len]);

            // True range is the largest of high - low and the two gaps from the previous close;
            // e.g. previous close 100, high 104, low 101 gives max(3, 4, 1) = 4. The first candle
            // has no previous close, so only its high - low is used.
            for (int i = 0; i < len; i++)
            {
                if (i == 0)
                    trueRange[i] = candleList[i].High - candleList[i].Low;
                else
                {
                    double tr1 = candleList[i].High - candleList[i].Low;
                    double tr2 = Math.Abs(candleList[i].High - candleList[i - 1].Close);
                    double tr3 = Math.Abs(candleList[i].Low - candleList[i - 1].Close);

                    trueRange[i] = Math.Max(tr1, Math.Max(tr2, tr3));
                }

                // Before AtrPeriod is reached Atr[i] is the running mean of true ranges 0..i, e.g.
                // ranges 2 and 4 give 2, then (2*1 + 4) / 2 = 3. At i equal to AtrPeriod the
                // previous entry is set to the simple mean of the first AtrPeriod ranges, and from
                // then on Wilder smoothing applies: period 10, Atr 3 and range 13 give (3*9 + 13)
                // / 10 = 4.
                if (i == 0)
                    Atr.Add(trueRange[i]);
                else if (i < AtrPeriod)
                    Atr.Add((Atr[i - 1] * i + trueRange[i]) / (i + 1));
                else if (i == AtrPeriod)
                {
                    double tmpSMA = trueRange.Take((int)AtrPeriod).Average();
                    Atr[i - 1] = tmpSMA;
                    Atr.Add((Atr[i - 1] * (AtrPeriod - 1) + trueRange[i]) / AtrPeriod);
                }
                else
                    Atr.Add((Atr[i - 1] * (AtrPeriod - 1) + trueRange[i]) / AtrPeriod);
            }

            // The first candle seeds the state: a close at or above its open starts an uptrend
            // whose Supertrend is the lower band, otherwise the upper band; e.g. midpoint 100,
            // Atr[0] 2 and Multiplier 2 give bands 104 and 96.
            bool isUpTrend = candleList[0].Close >= candleList[0].Open;
            double basicUpperBand = (candleList[0].High + candleList[0].Low) / 2.0 + Multiplier * Atr[0];
            double basicLowerBand = (candleList[0].High + candleList[0].Low) / 2.0 - Multiplier * Atr[0];

            double prevUpperBand = basicUpperBand;
            double prevLowerBand = basicLowerBand;

            double prevSuperTrend = isUpTrend ? prevLowerBand : prevUpperBand;
            Supertrend.Add(prevSuperTrend);
            Supertrend_isUpTrend.Add(isUpTrend);
            UpperBand.Add(prevUpperBand);
            LowerBand.Add(prevLowerBand);

            for (int i = 1; i < len; i++)
            {
                double curr = (candleList[i].High + candleList[i].Low) / 2.0;
                double upperBand = curr + Multiplier * Atr[i];
                double lowerBand = curr - Multiplier * Atr[i];

                // The upper band may only move down unless the previous close ended above it, in
                // which case it resets to the raw band; e.g. a previous upper of 104 and a raw
                // band of 106 keep 104 while the previous close stayed at or below 104.
                double currUpperBand = (upperBand < prevUpperBand || candleList[i - 1].Close > prevUpperBand)
                    ? upperBand
                    : prevUpperBand;

                // Mirror rule: the lower band may only move up unless the previous close fell
                // below it.
                double currLowerBand = (lowerBand > prevLowerBand || candleList[i - 1].Close < prevLowerBand)
                    ? lowerBand
                    : prevLowerBand;

                double currSuperTrend;
                // A previous Supertrend equal to the previous upper band (within 1e-12) means the
                // prior candle was in a downtrend; it holds while the close stays at or below the
                // new upper band, and a close above it switches to the lower band and an uptrend.
                // The else branch runs the same test from the uptrend side against the lower band.
                if (Math.Abs(Supertrend[i - 1] - prevUpperBand) < 1e-12) // prevSuperTrend
                {
                    if (candleList[i].Close <= currUpperBand)
                    {
                        currSuperTrend = currUpperBand;
                        isUpTrend = false;
                    }
                    else
                    {
                        currSuperTrend = currLowerBand;
                        isUpTrend = true;
                    }
                }
                else
                {
                    if (candleList[i].Close >= currLowerBand)
                    {
                        currSuperTrend = currLowerBand;
                        isUpTrend = true;
                    }
                    else
                    {
                        currSuperTrend = currUpperBand;
                        isUpTrend = false;
                    }
                }

                Supertrend.Add(currSuperTrend);
                Supertrend_isUpTrend.Add(isUpTrend);
                UpperBand.Add(currUpperBand);
                LowerBand.Add(currLowerBand);

                // The previous bands advance only here, after the comparison above has used the
                // previous candle's upper band.
                prevUpperBand = currUpperBand;
                prevLowerBand = currLowerBand;
            }
        }

        ///👉 DrawSuperTrend 호출
        ///------------------------------------------------
        public void DrawMainSuperTrend()
        {
            CalcSuperTrend(ATRPeriod, Multiplier);

            // The vertical scale comes from the highs and lows of the visible slice only, so the
            // overlay rescales with the candles; a flat slice gets range 1 to avoid dividing by
            // zero.
            var _candleList = candleList.Skip(nCandleStartIndex).Take(fVisibleCount).ToList();
            if (_candleList.Count == 0) return;

            double _priceMax = _candleList.Max(c => c.High);
            double _priceMin = _candleList.Min(c => c.Low);
            double _priceRange = _priceMax - _priceMin;
            if (_priceRange == 0) _priceRange = 1;

            for (int i = nCandleStartIndex, nGridIndex = nChartGridStartIndex; i <= nCandleLastIndex && nGridIndex <= nChartGridLastIndex; i++, nGridIndex++)
            {

                // Index 0 has no previous value, and a segment is drawn only when the trend
                // matches the previous candle's, so each flip leaves one candle without a line and
                // up and down runs stay apart.
                if (i >= 1)
                {
                    if (Supertrend_isUpTrend[i])
                    {
                        if (Supertrend_isUpTrend[i - 1] == Supertrend_isUpTrend[i])
                        {
                            // E.g. bottom 274, height 252, visible low 100, range 20 and value 110
                            // give 274 - 10 / 20 * 252 = 148.
                            double currY = (nCandleChartBottomPixel - ((Supertrend[i] - _priceMin) / _priceRange * nCandleChartHeight));
                            double prevY = (nCandleChartBottomPixel - ((Supertrend[i - 1] - _priceMin) / _priceRange * nCandleChartHeight));
                            g.DrawLine(_Pen.AI_RSI_Divergence_Up, nListCandleLinePixelX[nGridIndex] - (int)fCandleWidth, (int)prevY, nListCandleLinePixelX[nGridIndex], (int)currY);

                        }
                    }
                    else
                    {
                        if (Supertrend_isUpTrend[i - 1] == Supertrend_isUpTrend[i])
                        {
                            double currY = nCandleChartBottomPixel - ((Supertrend[i] - _priceMin) / _priceRange * nCandleChartHeight);
                            double prevY = nCandleChartBottomPixel - ((Supertrend[i - 1] - _priceMin) / _priceRange * nCandleChartHeight);
                            g.DrawLine(_Pen.AI_RSI_Divergence_Down, nListCandleLinePixelX[nGridIndex] - (int)fCandleWidth, (int)prevY, nListCandleLinePixelX[nGridIndex], (int)currY);
                        }
                    }
                }                
            }
        }


        ///👉 DrawPasr 호출
        ///------------------------------------------------
        public void DrawMainPsar()
        {
            CalcPsar(PsarAcc, PsarMax);
            var _candleList = candleList.Skip(nCandleStartIndex).Take(fVisibleCount).ToList();
            if (_candleList.Count == 0) return;

            double _priceMax = _candleList.Max(c => c.High);
            double _priceMin = _candleList.Min(c => c.Low);
            double _priceRange = _priceMax - _priceMin;
            if (_priceRange == 0) _priceRange = 1;

            // 차트 그리기
            for (int i = nCandleStartIndex, nGridIndex = nChartGridStartIndex; i <= nCandleLastIndex && nGridIndex <= nChartGridLastIndex; i++, nGridIndex++)
            {
                // In an uptrend the dot's bottom edge sits on the PSAR level, in a downtrend its
                // top edge does.
                double psarY = nCandleChartBottomPixel - ((PSAR[i] - _priceMin) / _priceRange * nCandleChartHeight);

                // PSAR 점 그리기
                if (PSAR_isUpTrend[i])
                    g.FillRectangle(_Brush.BrushPsar, nListCandleLinePixelX[nGridIndex] - 1, (int)psarY - 3, 3, 3);
                else
                    g.FillRectangle(_Brush.BrushPsar, nListCandleLinePixelX[nGridIndex] - 1, (int)psarY, 3, 3);
            }
        }

        ///👉 AI_RSI 호출
        ///------------------------------------------------
        public AI_RSI_Trading cAI_RSI_Trading = new AI_RSI_Trading();
        public List<double> AI_rsi = new List<double>();
        public List<RsiZone> AI_rsi_zones = new List<RsiZone>();

        /// <summary>
        /// Does nothing when there are fewer candles than nPeriod, keeping AI_rsi and AI_rsi_zones
        /// from the last successful call; otherwise replaces both, with the zones built from the
        /// new RSI series.
        /// </summary>
        public void CalcAI_RSI(int nPeriod)
        {
            if (candleList.Count < nPeriod) return;

            AI_rsi = cAI_RSI_Trading.CalculateRSI(candleList, nPeriod);
            AI_rsi_zones = cAI_RSI_Trading.FindRsiZones(candleList, AI_rsi);
        }


        ///👉 DrawAI_RSI_Back 호출
        ///------------------------------------------------
        public void DrawAI_RSI_Back()
        {
            var _candleList = candleList.Skip(nCandleStartIndex).Take(fVisibleCount).ToList();
            if (_candleList.Count == 0) return;

            double _priceMax = _candleList.Max(c => c.High);
            double _priceMin = _candleList.Min(c => c.Low);
            double _priceRange = _priceMax - _priceMin;
            if (_priceRange == 0) _priceRange = 1;


            for (int i = nCandleStartIndex, nGridIndex = nChartGridStartIndex; i <= nCandleLastIndex && nGridIndex <= nChartGridLastIndex; i++, nGridIndex++)
            {
                // A band counts only when both of its prices are positive; bands marked IsHigh
                // take the down brush and pen, all others the up ones.
                if (cAI_RSI_Trading.AI_rsi_Bands[i].PriceMaxBand > 0 &&
                    cAI_RSI_Trading.AI_rsi_Bands[i].PriceMinBand > 0)
                {
                    // Higher prices map to smaller y, so the max band gives the top and (min y -
                    // max y) is the rectangle height; the two lines mark both band edges across
                    // the body width.
                    int convertYMaxPixPrice = (int)(nCandleChartBottomPixel - ((cAI_RSI_Trading.AI_rsi_Bands[i].PriceMaxBand - _priceMin) / _priceRange * nCandleChartHeight));
                    int convertYMinPixPrice = (int)(nCandleChartBottomPixel - ((cAI_RSI_Trading.AI_rsi_Bands[i].PriceMinBand - _priceMin) / _priceRange * nCandleChartHeight));

                    if (cAI_RSI_Trading.AI_rsi_Bands[i].IsHigh)
                    {
                        g.FillRectangle(_Brush.BrushAlphaAIRSIWaveDownBack, nListCandleBodyPixelX[nGridIndex], convertYMaxPixPrice, (int)fCandleBodyWidth, convertYMinPixPrice - convertYMaxPixPrice);
                        g.DrawLine(_Pen.AI_RSI_Divergence_Down, nListCandleBodyPixelX[nGridIndex], convertYMaxPixPrice, nListCandleBodyPixelX[nGridIndex] + (int)fCandleBodyWidth, convertYMaxPixPrice);
                        g.DrawLine(_Pen.AI_RSI_Divergence_Down, nListCandleBodyPixelX[nGridIndex], convertYMinPixPrice, nListCandleBodyPixelX[nGridIndex] + (int)fCandleBodyWidth, convertYMinPixPrice);                         
                    }
                    else
                    {
                        g.FillRectangle(_Brush.BrushAlphaAIRSIWaveUpBack, nListCandleBodyPixelX[nGridIndex], convertYMaxPixPrice, (int)fCandleBodyWidth, convertYMinPixPrice - convertYMaxPixPrice);
                        g.DrawLine(_Pen.AI_RSI_Divergence_Up, nListCandleBodyPixelX[nGridIndex], convertYMaxPixPrice, nListCandleBodyPixelX[nGridIndex] + (int)fCandleBodyWidth, convertYMaxPixPrice);
                        g.DrawLine(_Pen.AI_RSI_Divergence_Up, nListCandleBodyPixelX[nGridIndex], convertYMinPixPrice, nListCandleBodyPixelX[nGridIndex] + (int)fCandleBodyWidth, convertYMinPixPrice);
                    }
                }
            }
        }

        public List<double> PSAR = new List<double>();
        public List<bool> PSAR_isUpTrend = new List<bool>();

        /// <summary>
        /// Parabolic SAR over all candles, seeded from the first candle: an up candle starts with
        /// SAR at its low and the extreme point at its high, a down candle the reverse.
        /// </summary>
        private void CalcPsar(double fPsarStep, double fPsarMaxAcc)
        {
            if (candleList == null || candleList.Count < 2)
                return;

            PSAR.Clear();
            PSAR_isUpTrend.Clear();

            bool isUpTrend = candleList[0].Close >= candleList[0].Open;

            double accel = fPsarStep;
            double ep, sar;

            if (isUpTrend)
            {
                ep = candleList[0].High;
                sar = candleList[0].Low;
            }
            else
            {
                ep = candleList[0].Low;
                sar = candleList[0].High;
            }

            PSAR.Add(isUpTrend ? candleList[0].Low : candleList[0].High);
            PSAR_isUpTrend.Add(isUpTrend);

            for (int i = 1; i < candleList.Count; i++)
            {
                var curr = candleList[i];
                var prev = candleList[i - 1];

                // 기본 SAR 계산
                double psar = sar + accel * (ep - sar);

                // The SAR moves toward the extreme point by the acceleration share of the gap,
                // e.g. sar 90, ep 100, accel 0.02 gives 90.2. In an uptrend it is then capped at
                // the lower of the previous two lows, and in a downtrend raised to the higher of
                // the previous two highs; at i = 1 only the one previous candle is used.
                if (isUpTrend)
                {
                    double low1 = prev.Low;
                    double low2 = (i >= 2) ? candleList[i - 2].Low : low1;
                    psar = Math.Min(psar, Math.Min(low1, low2));
                }
                else
                {
                    double high1 = prev.High;
                    double high2 = (i >= 2) ? candleList[i - 2].High : high1;
                    psar = Math.Max(psar, Math.Max(high1, high2));
                }

                // A reversal happens when the SAR crosses into the current candle's range; the SAR
                // then jumps to the old extreme point, the extreme point restarts at the current
                // low or high, and acceleration resets to the step.
                bool reverse = isUpTrend && psar > curr.Low;
                bool reverseDown = !isUpTrend && psar < curr.High;

                if (reverse)
                {
                    isUpTrend = false;
                    psar = ep;
                    ep = curr.Low;
                    accel = fPsarStep;
                }
                else if (reverseDown)
                {
                    isUpTrend = true;
                    psar = ep;
                    ep = curr.High;
                    accel = fPsarStep;
                }
                else
                {
                    // Without a reversal, each new extreme adds one step to the acceleration,
                    // capped at fPsarMaxAcc: with 0.02 and 0.2 it reaches the cap after nine new
                    // extremes.
                    if (isUpTrend)
                    {
                        if (curr.High > ep)
                        {
                            ep = curr.High;
                            accel = Math.Min(fPsarMaxAcc, accel + fPsarStep);
                        }
                    }
                    else
                    {
                        if (curr.Low < ep)
                        {
                            ep = curr.Low;
                            accel = Math.Min(fPsarMaxAcc, accel + fPsarStep);
                        }
                    }
                }

                PSAR.Add(psar);
                PSAR_isUpTrend.Add(isUpTrend);

                // The stored value becomes the base for the next candle.
                sar = psar;
            }
        }


        ///👉 AI_CCI 호출
        ///------------------------------------------------
        public AI_CCI_Trading cAI_CCI_Trading = new AI_CCI_Trading();
        public List<double> AI_cci = new List<double>();
        public List<CciZone> AI_cci_zones = new List<CciZone>();

        /// <summary>
        /// Same pattern as CalcAI_RSI: skips when there are fewer candles than nPeriod, otherwise
        /// replaces AI_cci and AI_cci_zones from cAI_CCI_Trading.
        /// </summary>
        public void CalcAI_CCI(int nPeriod)
        {
            if (candleList.Count < nPeriod) return;

            AI_cci = cAI_CCI_Trading.CalculateCCI(candleList, nPeriod);
            AI_cci_zones = cAI_CCI_Trading.FindCciZones(candleList, AI_cci);
        }



        ///👉 DrawAI_MetaLine 호출
        ///------------------------------------------------
        public bool[] bAI_LHole_SignalDrawn = new bool[1];
        /// <summary>
        /// Shades a vertical band over each visible candle whose meta line entry is in Range mode.
        /// It draws nothing while nGrade is zero or negative, or when AiMetaLine does not hold
        /// exactly one entry per candle, since it indexes AiMetaLine by candle index.
        /// </summary>
        public void DrawAI_MetaLine_Back()
        {
            if (nGrade <= 0) return;

            if (AiMetaLine.Count != candleList.Count) return;

            var _candleList = candleList.Skip(nCandleStartIndex).Take(fVisibleCount).ToList();
            if (_candleList.Count == 0) return;

            int W = (int)fCandleBodyWidth;

            for (int i = nCandleStartIndex, nGridIndex = nChartGridStartIndex; i <= nCandleLastIndex && nGridIndex <= nChartGridLastIndex; i++, nGridIndex++)
            {
                // The band uses fixed pixel values, y 22 and height 252, and is one pixel wider
                // than the body width.
                if (AiMetaLine[i].MarketMode == MarketMode.Range)
                    g.FillRectangle(_Brush.BrushAlphaMarketModeRange, nListCandleBodyPixelX[nGridIndex], 22, W + 1, 252);
            }
        }

        public double fMousePriceCurrent = -1;
        public double fMousePriceStart = -1;
        public double fMousePriceLast = -1;

        public double fVolumeOld = 0;
        public bool bIsMousePerMoving = false;
        public int nMousePerSX = 0;
        public int nMousePerSY = 0;
    }
}
