/*
 * Starts the desktop program and holds the shared pieces its windows rely on. Main allows only one
 * running copy by creating a named mutex, then runs FormMain's message loop until the form closes.
 * Several small client classes each send one GET request to a market-data or exchange-rate
 * endpoint and hand back the response body as a string, leaving parsing to the caller. Each base
 * address can be replaced through an environment variable. Static holders keep the colours,
 * brushes, pens, fonts and a string format used for drawing, and _Object adds copy, number-format
 * and time helpers. The _Brush, _Pen, _Font and _StringFormat fields keep null or default values
 * until their Init methods are called, so these must run before any drawing code uses them.
 */
using System;

using System.Collections.Generic;


using System.Text.Json;

using System.Threading.Tasks;

using System.Windows.Forms;

using System.Drawing;

using System.Threading;




using System.Windows.Controls;

using System.Net.NetworkInformation;



namespace DrareMex

{
    static class Program

    {
        //한번 실행되면, 종료할 때 까지 True 됨.
        private static Mutex mutex;

        /// <summary>
        /// 해당 응용 프로그램의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // 실행여부 체크에 사용할 뮤텍스 생성, 초기 소유자는 True
            mutex = new System.Threading.Mutex(true, "DRAWING_SIGNAL2_BITRADER", out bool bNew);

            // bNew is false when a mutex with this name already exists, which means another copy
            // already created it. This check must stay before Application.Run so that a second
            // copy never opens a window.
            if (bNew == false)
            {
                // The second process shows the warning and returns at once. It never reaches
                // ReleaseMutex, which is correct because it does not own the mutex.
                System.Windows.Forms.MessageBox.Show("이미 프로그램이 실행 중입니다.", "중복 실행", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }

            // EnableVisualStyles and SetCompatibleTextRenderingDefault must run before the first
            // window is created. SetCompatibleTextRenderingDefault throws
            // InvalidOperationException once any window exists.
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            // Run blocks until FormMain closes. The release after it therefore happens on the same
            // thread that acquired the mutex, and Mutex requires this: releasing from another
            // thread throws ApplicationException.
            System.Windows.Forms.Application.Run(new FormMain());

            //실행 중인 프로세스 종류 시 뮤텍스 풀어줌
            mutex.ReleaseMutex();
        }
    }

    public class BitgetClients
    {
    }

    /// <summary>
    /// Fetches the exchange-rate text that the query string below asks for (it names USD and KRW)
    /// and returns the body without parsing it.
    /// </summary>
    public class NaverUSDInfoHttpClient
    {
        /// <summary>
        /// One HttpClient per object, created in the constructor and reused by every call on that
        /// object, so repeated calls share its connections.
        /// </summary>
        private readonly System.Net.Http.HttpClient _httpClient;
        /// <summary>
        /// Used only when the environment variable read in the constructor is not set.
        /// </summary>
        private const string BASE_URL = "https://m.search.naver.com/";

        public NaverUSDInfoHttpClient()
        {
            _httpClient = new System.Net.Http.HttpClient();
            // If DRAREMEX_NAVER_URL is set, its value replaces BASE_URL. A value that is not an
            // absolute URI makes the Uri constructor throw, and the object cannot be built.
            _httpClient.BaseAddress = new Uri(Environment.GetEnvironmentVariable("DRAREMEX_NAVER_URL") ?? BASE_URL);
        }

        public async Task<string> GetUSDInfoAsync()
        {
            var response = await _httpClient.GetAsync("/p/csearch/content/qapirender.nhn?key=calculator&pkid=141&q=환율&where=m&u1=keb&u6=standardUnit&u7=0&u3=USD&u4=KRW&u8=down&u2=1");
            // GetAsync throws only when the request itself fails. A non-success status still
            // reaches this line, and its error body is returned as ordinary text.
            return await response.Content.ReadAsStringAsync();
        }
    }

    /// <summary>
    /// Returns the raw JSON body of the market list request. The base address can be replaced by
    /// DRAREMEX_UPBIT_URL.
    /// </summary>
    public class UpbitSymbolListHttpClient
    {
        private readonly System.Net.Http.HttpClient _httpClient;
        private const string BASE_URL = "https://api.upbit.com";

        public UpbitSymbolListHttpClient()
        {
            _httpClient = new System.Net.Http.HttpClient();
            // Same override rule as the other clients: an unset variable falls back to BASE_URL,
            // and a value that is not an absolute URI throws here.
            _httpClient.BaseAddress = new Uri(Environment.GetEnvironmentVariable("DRAREMEX_UPBIT_URL") ?? BASE_URL);
        }

        public async Task<string> GetSymbolListAsync()
        {
            var response = await _httpClient.GetAsync("/v1/market/all?is_details=true");
            return await response.Content.ReadAsStringAsync();
        }
    }

    /// <summary>
    /// Asks for the tickers of every USDT-FUTURES symbol in a single request and returns the body
    /// unparsed.
    /// </summary>
    public class BitgetFuturesSymbolTickerHttpClient
    {
        private readonly System.Net.Http.HttpClient _httpClient;
        private const string BASE_URL = "https://api.bitget.com";

        public BitgetFuturesSymbolTickerHttpClient()
        {
            _httpClient = new System.Net.Http.HttpClient();
            // This client and the other Bitget clients all read DRAREMEX_BITGET_URL, so a single
            // override redirects every one of them together.
            _httpClient.BaseAddress = new Uri(Environment.GetEnvironmentVariable("DRAREMEX_BITGET_URL") ?? BASE_URL);
        }

        public async Task<string> GetFuturesAllTickersAsync()
        {
            var response = await _httpClient.GetAsync("/api/v2/mix/market/tickers?productType=USDT-FUTURES");
            return await response.Content.ReadAsStringAsync();
        }
    }

    /// <summary>
    /// Builds the candle request for one symbol and one chart interval. The caller parses the
    /// returned text.
    /// </summary>
    public class BitgetFuturesCandleHttpClient
    {
        private readonly System.Net.Http.HttpClient _httpClient;
        private const string BASE_URL = "https://api.bitget.com";

        public BitgetFuturesCandleHttpClient()
        {
            _httpClient = new System.Net.Http.HttpClient();
            _httpClient.BaseAddress = new Uri(Environment.GetEnvironmentVariable("DRAREMEX_BITGET_URL") ?? BASE_URL);
        }

        /// <summary>
        /// Converts the ChartType into the granularity text the endpoint expects. Minute values use
        /// a lowercase "m", while hour, day, week and month values use uppercase letters. Case
        /// matters here: Min1 maps to "1m" and Month1 maps to "1M".
        /// </summary>
        public async Task<string> GetFuturesCandlesAsync(string strSymbol, ChartType eChartType)
        {
            // If eChartType matches none of the cases below, this "15m" is what gets sent.
            string strBitgetTime = "15m";
            switch (eChartType)
            {
                case ChartType.Min1: strBitgetTime = "1m"; break;
                case ChartType.Min3: strBitgetTime = "3m"; break;
                case ChartType.Min5: strBitgetTime = "5m"; break;
                case ChartType.Min15: strBitgetTime = "15m"; break;
                case ChartType.Min30: strBitgetTime = "30m"; break;
                case ChartType.Hour1: strBitgetTime = "1H"; break;
                case ChartType.Hour4: strBitgetTime = "4H"; break;
                case ChartType.Hour6: strBitgetTime = "6H"; break;
                case ChartType.Hour12: strBitgetTime = "12H"; break;
                case ChartType.Day1: strBitgetTime = "1D"; break;
                case ChartType.Day3: strBitgetTime = "3D"; break;
                case ChartType.Week1: strBitgetTime = "1W"; break;
                case ChartType.Month1: strBitgetTime = "1M"; break;
            }

            // The symbol is joined into the query exactly as given, so callers must pass a plain
            // exchange symbol such as "BTCUSDT". limit=1000 requests up to 1000 candles in one
            // call.
            var response = await _httpClient.GetAsync("/api/v2/mix/market/candles?symbol=" + strSymbol + "&granularity=" + strBitgetTime
                                                        + "&limit=1000&productType=usdt-futures");
            return await response.Content.ReadAsStringAsync();
        }
    }

    /// <summary>
    /// [Serializable] is required so that _Object.ListDeepCopy can copy lists of this type.
    /// BinaryFormatter throws SerializationException for types without the attribute.
    /// </summary>
    [Serializable]
    public class CandleData
    {
        public string Symbol { get; set; }
        /// <summary>
        /// Records which chart interval the candle belongs to, using the same enum that
        /// GetFuturesCandlesAsync maps to a granularity.
        /// </summary>
        public ChartType CandleType { get; set; }

        public DateTime Time { get; set; }
        public double Open { get; set; }
        public double Close { get; set; }
        public double High { get; set; }

        public double Low { get; set; }
        public double Volume { get; set; }
        public double VolumeBase { get; set; }

        public double TurnoverQuote { get; set; }

        /// <summary>
        /// The mean of high, low and close, computed on every read and never stored. For example,
        /// High 110, Low 90 and Close 100 give (110 + 90 + 100) / 3 = 100.
        /// </summary>
        public double Typical
        {
            get
            {
                return (High + Low + Close) / 3;
            }
        }

        /// <summary>
        /// These are public fields, not properties. BinaryFormatter copies them, but
        /// System.Text.Json skips fields unless IncludeFields is set. Null means the value has not
        /// been filled in.
        /// </summary>
        public double? BuyVolume;
        public double? SellVolume;
        /// <summary>
        /// A null side counts as 0. Buy 5 with Sell null gives 5, and both null give 0, so a result
        /// of 0 cannot tell missing data apart from balanced volume.
        /// </summary>
        public double DeltaVolume { get { return BuyVolume.GetValueOrDefault() - SellVolume.GetValueOrDefault(); } }
    }

    /// <summary>
    /// Requests the merged order-book depth for one symbol at a chosen precision step and returns
    /// the body unparsed.
    /// </summary>
    public class BitgetFuturesMergeMarketDepthHttpClient
    {
        private readonly System.Net.Http.HttpClient _httpClient;
        private const string BASE_URL = "https://api.bitget.com";

        public BitgetFuturesMergeMarketDepthHttpClient()
        {
            _httpClient = new System.Net.Http.HttpClient();
            _httpClient.BaseAddress = new Uri(Environment.GetEnvironmentVariable("DRAREMEX_BITGET_URL") ?? BASE_URL);
        }

        /// <summary>
        /// nScaleMode 0 to 3 selects precision scale0 to scale3. Any other value, negative or
        /// larger than 3, falls to default and sends scale0, exactly like 0. For example,
        /// nScaleMode 7 requests scale0.
        /// </summary>
        public async Task<string> GetBitgetFuturesMergeMarketDepthAsync(string strSymbol, int nScaleMode)
        {
            switch (nScaleMode)
            {
                case 0:
                    {
                        var response = await _httpClient.GetAsync("/api/v2/mix/market/merge-depth"
                                                                 + "?productType=usdt-futures"
                                                                 + "&symbol=" + strSymbol
                                                                 + "&precision=scale0");

                        return await response.Content.ReadAsStringAsync();
                    }
                case 1:
                    {
                        var response = await _httpClient.GetAsync("/api/v2/mix/market/merge-depth"
                                                                 + "?productType=usdt-futures"
                                                                 + "&symbol=" + strSymbol
                                                                 + "&precision=scale1");

                        return await response.Content.ReadAsStringAsync();
                    }
                case 2:
                    {
                        var response = await _httpClient.GetAsync("/api/v2/mix/market/merge-depth"
                                                                 + "?productType=usdt-futures"
                                                                 + "&symbol=" + strSymbol
                                                                 + "&precision=scale2");

                        return await response.Content.ReadAsStringAsync();
                    }
                case 3:
                    {
                        var response = await _httpClient.GetAsync("/api/v2/mix/market/merge-depth"
                                                                 + "?productType=usdt-futures"
                                                                 + "&symbol=" + strSymbol
                                                                 + "&precision=scale3");

                        return await response.Content.ReadAsStringAsync();
                    }

                // Covers every value outside 0 to 3, so the method always sends a request and
                // never returns without one.
                default:
                    {
                        var response = await _httpClient.GetAsync("/api/v2/mix/market/merge-depth"
                                                                 + "?productType=usdt-futures"
                                                                 + "&symbol=" + strSymbol
                                                                 + "&precision=scale0");

                        return await response.Content.ReadAsStringAsync();
                    }
            }
        }
    }

    /// <summary>
    /// Requests the recent fills for one USDT-futures symbol. The symbol is joined into the query
    /// as given.
    /// </summary>
    public class BitgetFuturesMarketTradesHttpClient
    {
        private readonly System.Net.Http.HttpClient _httpClient;
        private const string BASE_URL = "https://api.bitget.com";

        public BitgetFuturesMarketTradesHttpClient()
        {
            _httpClient = new System.Net.Http.HttpClient();
            _httpClient.BaseAddress = new Uri(Environment.GetEnvironmentVariable("DRAREMEX_BITGET_URL") ?? BASE_URL);
        }

        public async Task<string> GetBitgetFuturesMarketTradesAsync(string strSymbol)
        {
            var response = await _httpClient.GetAsync("/api/v2/mix/market/fills?symbol=" + strSymbol + "&productType=usdt-futures");
            return await response.Content.ReadAsStringAsync();
        }
    }

    /// <summary>
    /// Colour values shared by the drawing code. They are static fields, not constants, so they can
    /// be changed at run time, but see the note on FontColorUp.
    /// </summary>
    public static class _Color
    {
        public static int ColorUpR = 8;
        public static int ColorUpG = 153;
        public static int ColorUpB = 129;

        public static int ColorDownR = 242;
        public static int ColorDownG = 54;
        public static int ColorDownB = 69;

        /// <summary>
        /// Static field initializers run in the order they appear in the source. The ColorUp and
        /// ColorDown integers must therefore stay above this line, or FontColorUp would be built
        /// from zeros. Color is a value type captured once, so changing ColorUpR later does not
        /// change FontColorUp.
        /// </summary>
        public static Color FontColorUp = Color.FromArgb(255, ColorUpR, ColorUpG, ColorUpB);

        public static Color FontColorDown = Color.FromArgb(255, ColorDownR, ColorDownG, ColorDownB);

        /// <summary>
        /// Four arguments to FromArgb put alpha first, so 255 here means fully opaque.
        /// </summary>
        public static Color FontColorNone = Color.FromArgb(255, 255, 255, 255);

        /// <summary>
        /// The candle colours are separate from the font colours. _Pen reads these fields directly,
        /// and InitBrush uses them for the candle brushes.
        /// </summary>
        public static Color CandleColorUp = Color.FromArgb(255, 1, 188, 141);
        public static Color CandleColorDown = Color.FromArgb(255, 241, 73, 63);

        public static Color OrderbookSellBack = Color.FromArgb(255, 254, 237, 236);
        public static Color OrderbookBuyBack = Color.FromArgb(255, 234, 247, 242);
    }

    /// <summary>
    /// Shared GDI+ brushes. Every field stays null until InitBrush runs, so drawing code that uses
    /// them earlier fails with NullReferenceException.
    /// </summary>
    public static class _Brush
    {
        public static Brush BrushCandleChartBack;

        public static Brush BrushCandleChartUp;
        public static Brush BrushCandleChartDown;
        public static Brush BrushCandleChartNone;

        public static Brush BrushCandleChartPriceGrid;
        public static Brush BrushCandleChartMouseDate;

        public static Brush BrushAlphaVolumeTitle;
        public static Brush BrushAlphaChartData;

        public static Brush BrushAlphaRSIUpBack;
        public static Brush BrushAlphaRSIDownBack;

        public static Brush BrushAlphaCCIUpBack;
        public static Brush BrushAlphaCCIDownBack;

        public static Brush BrushAlphaAICCIWaveUpBack;
        public static Brush BrushAlphaAICCIWaveDownBack;

        public static Brush BrushAlphaAICCIWaveUpBack_Dark;
        public static Brush BrushAlphaAICCIWaveDownBack_Dark;        

        public static Brush BrushAlphaAIRSIWaveUpBack;
        public static Brush BrushAlphaAIRSIWaveDownBack;

        public static Brush BrushVolumePowerUpBack;
        public static Brush BrushVolumePowerDownBack;
        public static Brush MousePer;

        
        public static Brush BrushWaterMark;
        public static Brush BrushWaterMarkTelegram;

        public static Brush BrushPsar;
        public static Brush BrushAlphaMarketModeRange;

        public static Brush AlphaMetaInfoBack;
        public static Brush AlphaMetaInfoWhite;
        public static Brush AlphaMetaInfoSkyBlue;
        public static Brush AlphaMetaInfoDeepPink;

        public static Brush BrushAlphaAIBoxBack;

        public static Brush BrushLHoleLongSignal;
        public static Brush BrushLHoleShortSignal;

        public static Brush BrushAlphaAISpikeSwingBack;

        public static Brush BrushAlphaSummaryMessage;
        public static Brush BrushAlphaSummaryMessageBack;

        /// <summary>
        /// Each call replaces every field with a new SolidBrush. Reading _Color here triggers its
        /// static initialisation first, so the candle colours are already set.
        /// </summary>
        public static void InitBrush()
        {
            // With three arguments, FromArgb sets alpha to 255, giving a fully opaque brush.
            BrushCandleChartBack = new SolidBrush(Color.FromArgb(255, 255, 255));

            // These brushes copy _Color's values at the moment InitBrush runs. A later change to
            // _Color reaches them only if InitBrush is called again.
            BrushCandleChartUp = new SolidBrush(_Color.CandleColorUp);
            BrushCandleChartDown = new SolidBrush(_Color.CandleColorDown);
            BrushCandleChartNone = new SolidBrush(_Color.FontColorNone);

            BrushCandleChartPriceGrid = new SolidBrush(Color.FromArgb(64, 64, 64));
            BrushCandleChartMouseDate = new SolidBrush(Color.FromArgb(19, 23, 34));
            BrushAlphaChartData = new SolidBrush(Color.FromArgb(150, 19, 23, 34));
            BrushAlphaVolumeTitle = new SolidBrush(Color.FromArgb(150, 255, 215, 0));

            // The alpha of 40 out of 255 makes these backgrounds about 16% opaque. The RGB numbers
            // are written out literally rather than read from _Color.CandleColorUp and
            // CandleColorDown, so changing those fields does not change the backgrounds below.
            BrushAlphaRSIUpBack = new SolidBrush(Color.FromArgb(40, 1, 188, 141));
            BrushAlphaRSIDownBack = new SolidBrush(Color.FromArgb(40, 241, 73, 63));

            BrushAlphaCCIUpBack = new SolidBrush(Color.FromArgb(40, 1, 188, 141));
            BrushAlphaCCIDownBack = new SolidBrush(Color.FromArgb(40, 241, 73, 63));

            BrushAlphaAICCIWaveUpBack = new SolidBrush(Color.FromArgb(40, 1, 188, 141));
            BrushAlphaAICCIWaveDownBack = new SolidBrush(Color.FromArgb(40, 241, 73, 63));

            // The _Dark variants repeat the same RGB with alpha 80, which is twice as opaque as
            // the plain ones.
            BrushAlphaAICCIWaveUpBack_Dark = new SolidBrush(Color.FromArgb(80, 1, 188, 141));
            BrushAlphaAICCIWaveDownBack_Dark = new SolidBrush(Color.FromArgb(80, 241, 73, 63));

            BrushAlphaAIRSIWaveUpBack = new SolidBrush(Color.FromArgb(40, 1, 188, 141));
            BrushAlphaAIRSIWaveDownBack = new SolidBrush(Color.FromArgb(40, 241, 73, 63));

            // The up and down alphas differ here (100 against 120), unlike the paired 40 and 80
            // values above.
            BrushVolumePowerUpBack = new SolidBrush(Color.FromArgb(100, 1, 188, 141));
            BrushVolumePowerDownBack = new SolidBrush(Color.FromArgb(120, 241, 73, 63));

            MousePer = new SolidBrush(Color.FromArgb(170, 255, 255, 255));

          
            
            // Alpha 80 and 50 keep these brushes faint, so whatever is drawn beneath them still
            // shows through.
            BrushWaterMark = new SolidBrush(Color.FromArgb(80, 0, 0, 0));
            BrushWaterMarkTelegram = new SolidBrush(Color.FromArgb(50, 255, 255, 255));
            
            BrushPsar = new SolidBrush(Color.FromArgb(120, 0, 0, 0));

            BrushAlphaMarketModeRange = new SolidBrush(Color.FromArgb(15, 0, 0, 0));

            // Alpha 180 gives a mostly opaque dark panel. The three opaque brushes after it are
            // meant to be drawn on top of that panel.
            AlphaMetaInfoBack = new SolidBrush(Color.FromArgb(180, 0, 0, 0));
            AlphaMetaInfoWhite = new SolidBrush(Color.FromArgb(255, 255, 255, 255));
            AlphaMetaInfoSkyBlue = new SolidBrush(Color.FromArgb(255, 0, 255, 255));
            AlphaMetaInfoDeepPink = new SolidBrush(Color.FromArgb(255, 255, 174, 201));

            // Alpha 60 over a pure blue channel gives a light translucent fill for a box area.
            BrushAlphaAIBoxBack = new SolidBrush(Color.FromArgb(60, 0, 0, 255));

            BrushLHoleLongSignal = new SolidBrush(Color.FromArgb(180, 0, 0, 255));
            BrushLHoleShortSignal = new SolidBrush(Color.FromArgb(180, 255, 0, 0));

            BrushAlphaAISpikeSwingBack = new SolidBrush(Color.FromArgb(30, 255, 255, 0));

            BrushAlphaSummaryMessage = new SolidBrush(Color.FromArgb(255, 11, 123, 207));
            // Alpha 200 behind the opaque text brush above lets the message stay readable over
            // chart content.
            BrushAlphaSummaryMessageBack = new SolidBrush(Color.FromArgb(200, 255, 255, 255));
        }
    }

    /// <summary>
    /// Shared GDI+ pens. Like _Brush, every field is null until InitPen runs.
    /// </summary>
    public static class _Pen
    {
        public static Pen PenCandleChartGridLight;
        public static Pen PenCandleChartGridDark;

        public static Pen PenCandleChartDateDash;

        public static Pen PenCandleChartLastPriceUpDash;
        public static Pen PenCandleChartLastPriceDownDash;

        public static Pen PenCandleCharMouseDash;

        public static Pen PenRSILine;
        public static Pen PenRSICenter;

        public static Pen PenCCILine;
        public static Pen PenCCICenter;

        public static Pen SMA5;
        public static Pen SMA10;
        public static Pen SMA20;
        public static Pen SMA30;
        public static Pen SMA60;

        public static Pen AI_RSI_Divergence_Up;
        public static Pen AI_RSI_Divergence_Down;

        public static Pen AI_CCI_Divergence_Up;
        public static Pen AI_CCI_Divergence_Down;
        public static Pen AI_CCI_PriceDot;

        public static Pen VolumePowerLine;
        public static Pen PenMousePerDash;

        public static Pen AI_META_ORG;
        public static Pen AI_META_L2;
        public static Pen AI_META_L1;
        public static Pen AI_META_S1;
        public static Pen AI_META_S2;
        public static Pen AI_META_NONE;

        public static Pen AI_META_ATR_UPPER;
        public static Pen AI_META_ATR_LOWER;

        public static Pen AI_SR_LINE_UP;
        public static Pen AI_SR_LINE_DOWN;

        public static Pen AI_LHOLE_SL;
        public static Pen AI_LHOLE_TP1;
        public static Pen AI_LHOLE_TP2;
        public static Pen AI_LHOLE_TP3;

        public static Pen AI_SPIKE_SWING_HIGH;
        public static Pen AI_SPIKE_SWING_LOW;
        /// <summary>
        /// Builds every pen and then sets its style. Each call replaces all the fields with new Pen
        /// objects.
        /// </summary>
        public static void InitPen()
        {
            PenCandleChartGridLight = new Pen(Color.FromArgb(245, 245, 245), 1);
            PenCandleChartGridDark = new Pen(Color.FromArgb(235, 235, 235), 1);

            PenCandleChartDateDash = new Pen(Color.FromArgb(245, 245, 245), 1);
            // DashStyle is set after construction because the Pen constructor takes only a colour
            // and a width.
            PenCandleChartDateDash.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

            // These pens take _Color.CandleColorUp and CandleColorDown directly, so the last-price
            // line matches the candle colours as they stood when InitPen ran.
            PenCandleChartLastPriceUpDash = new Pen(_Color.CandleColorUp, 2);
            PenCandleChartLastPriceUpDash.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            PenCandleChartLastPriceDownDash = new Pen(_Color.CandleColorDown, 2);
            PenCandleChartLastPriceDownDash.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

            // Alpha 90 keeps the mouse guide dash faint over the chart.
            PenCandleCharMouseDash = new Pen(Color.FromArgb(90, 64, 64, 64), 1);
            PenCandleCharMouseDash.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

            // Round caps and joins keep the 2-pixel polyline smooth where segments meet, instead
            // of leaving sharp mitred corners.
            PenRSILine = new Pen(Color.FromArgb(255, 81, 45, 168), 2); //보라색
            PenRSILine.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            PenRSILine.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            PenRSILine.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;

            // The centre line uses a dotted style so it stays visibly separate from the solid
            // indicator line drawn with PenRSILine.
            PenRSICenter = new Pen(Color.FromArgb(196,196,196), 2);
            PenRSICenter.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

            PenCCILine = new Pen(Color.FromArgb(255, 81, 45, 168), 2);
            PenCCILine.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            PenCCILine.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            PenCCILine.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;

            PenCCICenter = new Pen(Color.FromArgb(196, 196, 196), 2);
            PenCCICenter.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;



            // The five SMA pens are 1 pixel wide and fully opaque, each with its own RGB, so
            // overlapping averages stay distinguishable.
            SMA5 = new Pen(Color.FromArgb(245, 0, 87), 1);
            SMA10 = new Pen(Color.FromArgb(38, 198, 218), 1);
            SMA20 = new Pen(Color.FromArgb(67, 160, 71), 1);
            SMA30 = new Pen(Color.FromArgb(255, 109, 0), 1);
            SMA60 = new Pen(Color.FromArgb(156, 39, 176), 1);


            // Divergence pens read _Color's candle colours instead of literal numbers, so they
            // follow any change to those fields made before InitPen.
            AI_RSI_Divergence_Up = new Pen(_Color.CandleColorUp, 2);
            AI_RSI_Divergence_Up.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            AI_RSI_Divergence_Up.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            AI_RSI_Divergence_Up.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
            AI_RSI_Divergence_Down = new Pen(_Color.CandleColorDown, 2);
            AI_RSI_Divergence_Down.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            AI_RSI_Divergence_Down.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            AI_RSI_Divergence_Down.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;

            // The CCI divergence pens are 1 pixel wide, half the width of the RSI ones, and keep
            // the default square caps.
            AI_CCI_Divergence_Up = new Pen(_Color.CandleColorUp, 1);
            AI_CCI_Divergence_Down = new Pen(_Color.CandleColorDown, 1);
            AI_CCI_PriceDot = new Pen(Color.Yellow, 1);


            
            VolumePowerLine = new Pen(Color.FromArgb(255, 0, 255, 255), 1);
            PenMousePerDash = new Pen(Color.FromArgb(170, 0, 0, 255), 2);

            // Alpha 150 lets candles show through this 2-pixel line. Its round caps and joins
            // match the RSI and CCI lines.
            AI_META_ORG = new Pen(Color.FromArgb(150, 0, 0, 128), 2);
            AI_META_ORG.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            AI_META_ORG.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            AI_META_ORG.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;

            AI_META_L2 = new Pen(Color.FromArgb(255, 34, 171, 148), 2); //다크민트
            AI_META_L1 = new Pen(Color.FromArgb(255, 172, 229, 220), 2); //라이트민트
            AI_META_S1 = new Pen(Color.FromArgb(255, 252, 203, 205), 2);  //라이트로즈
            AI_META_S2 = new Pen(Color.FromArgb(255, 255, 82, 82), 2);  //다크로즈

            AI_META_NONE = new Pen(Color.FromArgb(255, 127, 127, 127), 2); //회색

            // The upper and lower ATR pens share width 2, alpha 120 and round styling, and differ
            // only in colour.
            AI_META_ATR_UPPER = new Pen(Color.FromArgb(120, 255, 20, 150), 2);
            AI_META_ATR_UPPER.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            AI_META_ATR_UPPER.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            AI_META_ATR_UPPER.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;

            AI_META_ATR_LOWER = new Pen(Color.FromArgb(120, 0, 0, 255), 2);
            AI_META_ATR_LOWER.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            AI_META_ATR_LOWER.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            AI_META_ATR_LOWER.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;

            // The dashed style and alpha 100 make these level lines lighter than the indicator
            // lines.
            AI_SR_LINE_UP = new Pen(Color.FromArgb(100, 255, 0, 0), 2);
            AI_SR_LINE_UP.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            AI_SR_LINE_DOWN = new Pen(Color.FromArgb(100, 0, 0, 255), 2);
            AI_SR_LINE_DOWN.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

            // The dotted stop and target pens share alpha 130 and width 2. The three TP pens have
            // identical settings.
            AI_LHOLE_SL = new Pen(Color.FromArgb(130, 255, 0, 0), 2);
            AI_LHOLE_SL.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            AI_LHOLE_TP1 = new Pen(Color.FromArgb(130, 0, 0, 255), 2);
            AI_LHOLE_TP1.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            AI_LHOLE_TP2 = new Pen(Color.FromArgb(130, 0, 0, 255), 2);
            AI_LHOLE_TP2.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            AI_LHOLE_TP3 = new Pen(Color.FromArgb(130, 0, 0, 255), 2);
            AI_LHOLE_TP3.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

            // These solid 2-pixel pens use the same alpha 130 as the LHOLE pens.
            AI_SPIKE_SWING_HIGH = new Pen(Color.FromArgb(130, 255, 0, 0), 2);
            AI_SPIKE_SWING_LOW = new Pen(Color.FromArgb(130, 0, 0, 255), 2);
        }
    }

    /// <summary>
    /// Shared fonts, each selected by family name. Sizes are in points, which is the Font
    /// constructor's default unit. Every field is null until InitFont runs.
    /// </summary>
    public static class _Font
    {
        public static Font FontCandleChartDate;
        public static Font FontCandleChartCandleInfo;
        public static Font FontCandleChartCCIWaveSignal;
        public static Font FontOrderbookInfo;

        public static Font FontWaterMark;
        public static Font FontWaterMarkTelegram;

        public static Font FontMarkEmoji;
        public static Font FontMarkEmoji_8;
        public static Font FontMarkEmoji_10;

        public static Font FontMetaChartInfo;
        public static Font FontMetaChartTitle;

        public static Font FontSpikeSignal;
        public static Font FontSummaryMessage;
        /// <summary>
        /// Each call creates new Font objects for all the fields.
        /// </summary>
        public static void InitFont()
        {
            FontCandleChartDate = new Font("돋움", 8, FontStyle.Regular);
            FontCandleChartCandleInfo = new Font("맑은고딕", 9, FontStyle.Bold);
            FontCandleChartCCIWaveSignal = new Font("Arial", 8, FontStyle.Bold);
            FontOrderbookInfo = new Font("맑은고딕", 10, FontStyle.Bold);

            FontWaterMark = new Font("Arial", 30, FontStyle.Bold);
            FontWaterMarkTelegram = new Font("Arial", 25, FontStyle.Bold);

            // The emoji font comes in three sizes (7, 8 and 10) so callers can choose one by field
            // name instead of building fonts while drawing.
            FontMarkEmoji = new Font("Segoe UI Emoji", 7, FontStyle.Regular);
            FontMarkEmoji_8 = new Font("Segoe UI Emoji", 8, FontStyle.Regular);
            FontMarkEmoji_10 = new Font("Segoe UI Emoji", 10, FontStyle.Regular);

            FontMetaChartInfo = new Font("돋움", 10, FontStyle.Regular);
            FontMetaChartTitle = new Font("맑은고딕", 11, FontStyle.Bold);

            FontSpikeSignal = new Font("돋움", 7, FontStyle.Regular);

            FontSummaryMessage = new Font("돋움", 8, FontStyle.Regular);
        }
    }

    /// <summary>
    /// Holds one StringFormat object shared by every caller.
    /// </summary>
    public static class _StringFormat
    {
        /// <summary>
        /// The object exists from type initialisation, but until InitStringFormat runs it keeps the
        /// default alignment, which is Near in both directions.
        /// </summary>
        public static StringFormat stringDateFormat = new StringFormat();
        /// <summary>
        /// Far aligns text to the right edge of the layout rectangle for left-to-right text, and
        /// LineAlignment Near aligns it to the top.
        /// </summary>
        public static void InitStringFormat()
        {
            stringDateFormat.Alignment = StringAlignment.Far;
            stringDateFormat.LineAlignment = StringAlignment.Near;
        }
    }
    public class _EnumDefine
    {
    }

    /// <summary>
    /// Copy, number-format and time helpers shared by every form.
    /// </summary>
    public static class _Object
    {
        /// <summary>
        /// Deep copy through binary serialization: the copy shares no object with the source, so
        /// callers may change it freely. T must be [Serializable].
        /// </summary>
        public static List<T> ListDeepCopy<T>(List<T> listSource)
        {
            // The using block disposes the stream once the copy has been read back.
            using (var ms = new System.IO.MemoryStream())
            {
                var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                formatter.Serialize(ms, listSource);
                // Rewinding is required. Without it, Deserialize would start at the end of the
                // stream, find nothing to read and throw.
                ms.Position = 0;
                // The cast succeeds because the stream holds exactly the List<T> graph written a
                // line earlier.
                return (List<T>)formatter.Deserialize(ms);
            }
        }

        // 천 단위 콤마와 소수점 nDigits 자리. 예: (67123.5, 2) -> "67,123.50"
        public static string doubleToDot(double fValue, int nDigits)
        {
            // "N" takes its group and decimal separators from the current culture. (67123.5, 2)
            // gives "67,123.50" under an English culture but "67.123,50" under one that uses a
            // comma for decimals.
            return fValue.ToString("N" + nDigits);
        }

        // 체결 금액(USDT): 1,234,567 -> "1.23M", 12,345 -> "12.35K"
        public static string MarketTradeVolumeToString(double fVolume)
        {
            // The thresholds are checked from largest to smallest, so the first match wins.
            // 1,500,000,000 gives "1.50B". Rounding happens after the check, so 999,999 gives
            // 999.999 and is printed "1000.00K". Negative amounts skip every branch, so -5000 is
            // printed "-5000.00".
            if (fVolume >= 1000000000) return (fVolume / 1000000000).ToString("0.00") + "B";
            if (fVolume >= 1000000) return (fVolume / 1000000).ToString("0.00") + "M";
            if (fVolume >= 1000) return (fVolume / 1000).ToString("0.00") + "K";
            return fVolume.ToString("0.00");
        }

        // 호가 누적 수량(코인): 12,345.6 -> "12.35K", 0.5 -> "0.500"
        public static string OrderBookVolumeToString(double fVolume)
        {
            // There is no billion tier here, so 2,500,000,000 is printed "2500.00M". Below 1000
            // the value keeps three decimals, unlike MarketTradeVolumeToString, which keeps two.
            if (fVolume >= 1000000) return (fVolume / 1000000).ToString("0.00") + "M";
            if (fVolume >= 1000) return (fVolume / 1000).ToString("0.00") + "K";
            return fVolume.ToString("0.000");
        }

        // Bitget 의 밀리초 타임스탬프를 로컬 시간으로
        public static DateTime UnixTimeStampToDateTime(long nUnixTimeStampMs)
        {
            // Counts milliseconds from the Unix epoch in UTC, then converts to the machine's local
            // time zone, so the same stamp shows different clock times on machines in different
            // zones. For example, 60000 is one minute after the epoch. A value that lands outside
            // DateTime's range makes AddMilliseconds throw ArgumentOutOfRangeException.
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(nUnixTimeStampMs).ToLocalTime();
        }

        public static string VolumeToKRW(double fVol)
        {
            // Only forwards the call. The formatting rules live in FormSignalList.VolumeToKRW.
            return FormSignalList.VolumeToKRW(fVol);
        }
    }

    /// <summary>
    /// Colours a popup form dark (true) or with the system colours (false).
    /// </summary>
    public static class _UITheme
    {
        /// <summary>
        /// Sets only the form's own colours. BackColor and ForeColor are ambient in Windows Forms,
        /// so child controls follow them unless a control has its own colour set.
        /// </summary>
        public static void SetTheme(Form form, bool bDark)
        {
            form.BackColor = bDark ? Color.FromArgb(30, 30, 30) : SystemColors.Control;
            form.ForeColor = bDark ? Color.White : SystemColors.ControlText;
        }
    }
}
