/*
 * Runs a background scan that walks the futures symbols with the highest turnover, fetches candles
 * for one timeframe per pass, and lists CCI position flips in ten list views split by candle style
 * and timeframe. TaskSignalMonitor copies the symbol lists from FormSymbolList, sorts them by
 * quote volume and cuts them at a won turnover floor. For each kept symbol it runs the CCI check
 * on plain candles, then on Heikin-Ashi candles after ConvertToHeikinAshi rewrites the same list
 * in place. Each hit goes to the front of an All view and a per-timeframe view, while parallel
 * lists keep a five-minute window that blocks repeats. The button and radio handlers only choose
 * which view is visible, and clicking a row hands its symbol and interval to FormChartMain; the
 * static slot lists and CheckPrevMessageTime keep per-symbol state for bot messages.
 */
using DrareMex.Properties;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Drawing;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Windows.Forms;
using static DrareMex.FormChartMain;
using static DrareMex.FormSignalList;
using Telegram.Bot;
using static DrareMex.FormSymbolList;
using static DrareMex.FormMain;
using System.Linq;

namespace DrareMex
{
    public partial class FormSignalList : Form
    {
        /// <summary>
        /// Shared HTTP client for every candle request in the scan loop. Each symbol and timeframe
        /// pair costs one GetFuturesCandlesAsync call, which returns the response as a JSON string
        /// that the loop deserializes into FuturesCandleResponse itself.
        /// </summary>
        public BitgetFuturesCandleHttpClient _BitgetFuturesCandleHttpClient = new BitgetFuturesCandleHttpClient();

        /// <summary>
        /// Static switch for bot output, false at start. While it is false, SendTelegramBotMessage
        /// sends nothing and the slot bookkeeping at the end of each scan pass is skipped. Because
        /// it is static, it applies to every instance of the form.
        /// </summary>
        public static bool TelegramBotUse = false;

        /// <summary>
        /// Remembers the timeframe button pressed last, as 0 for All or 5, 15, 30 or 60 minutes.
        /// The two mode radio handlers switch on this value to re-run that button's handler, so
        /// changing the candle style keeps the timeframe the user picked.
        /// </summary>
        public int nTimeFrame = 0;

        /// <summary>
        /// Chat identifiers for the bot. Only the group identifier is passed to SendMessage in
        /// SendTelegramBotMessage.
        /// </summary>
        public string strChatID = "YOUR_CHAT_ID";
        public string strChatID_Group = "YOUR_GROUP_CHAT_ID";
        /// <summary>
        /// Bot client used by SendTelegramBotMessage. It is created together with the form, whether
        /// or not TelegramBotUse is ever turned on.
        /// </summary>
        public TelegramBotClient BotUser = new TelegramBotClient("0:YOUR_TELEGRAM_BOT_TOKEN");

        /// <summary>
        /// Static handle to the form, assigned in the constructor, so other forms reach this one
        /// through FormSignalList.pMain; with more than one instance it points at the one
        /// constructed last.
        /// </summary>
        public static FormSignalList pMain = null;

        /// <summary>
        /// True selects the plain-candle views and false the Heikin-Ashi views. Only the two radio
        /// handlers change it; the five timeframe handlers read it to decide which family of list
        /// views to show.
        /// </summary>
        public bool bIsCandleMode = true;

        // Signal
        public List<DateTime> SignalEventTimeAll = new List<DateTime>();
        /// <summary>
        /// With the time list above and the Org list below it forms one event log: index k in each
        /// of the three lists is the same signal, and the newest is at index 0 because every insert
        /// goes to the front. The three lists must always change together, since the purge loops
        /// remove the same index from each.
        /// </summary>
        public List<string> SignalEventSymbolNameAll = new List<string>();
        /// <summary>
        /// Holds the exchange symbol of each event, the same value that goes into the hidden first
        /// column of the list view rows and that the row click handlers pass to the chart form.
        /// </summary>
        public List<string> SignalEventSymbolOrgAll = new List<string>();

        /// <summary>
        /// Five-minute timeframe log in the same three-list layout. Its name list is the repeat
        /// check for 5M hits on plain candles, so a symbol that already has a 5M event inside the
        /// five-minute window gets no second row.
        /// </summary>
        public List<DateTime> SignalEventTime5M = new List<DateTime>();
        public List<string> SignalEventSymbolName5M = new List<string>();
        public List<string> SignalEventSymbolOrg5M = new List<string>();

        /// <summary>
        /// 15-minute log with the same layout and role as the 5M lists; it is purged and checked
        /// only during 15M passes.
        /// </summary>
        public List<DateTime> SignalEventTime15M = new List<DateTime>();
        public List<string> SignalEventSymbolName15M = new List<string>();
        public List<string> SignalEventSymbolOrg15M = new List<string>();

        /// <summary>
        /// 30-minute log, purged and checked only during 30M passes.
        /// </summary>
        public List<DateTime> SignalEventTime30M = new List<DateTime>();
        public List<string> SignalEventSymbolName30M = new List<string>();
        public List<string> SignalEventSymbolOrg30M = new List<string>();

        /// <summary>
        /// Hourly log, purged and checked only during passes that scan the one-hour timeframe,
        /// which the rows label "60M".
        /// </summary>
        public List<DateTime> SignalEventTime60M = new List<DateTime>();
        public List<string> SignalEventSymbolName60M = new List<string>();
        public List<string> SignalEventSymbolOrg60M = new List<string>();

        // Signal
        public List<DateTime> SignalEventTimeAll_Heikin = new List<DateTime>();
        /// <summary>
        /// Heikin-Ashi counterpart of the All log. It is written only by the second CCI pass, which
        /// runs on the converted candles, and purged with the plain All log on every pass.
        /// </summary>
        public List<string> SignalEventSymbolNameAll_Heikin = new List<string>();
        public List<string> SignalEventSymbolOrgAll_Heikin = new List<string>();

        /// <summary>
        /// Heikin-Ashi 5M log. It is kept apart from the plain 5M lists, so one symbol can be
        /// listed once in each candle style inside the same five-minute window.
        /// </summary>
        public List<DateTime> SignalEventTime5M_Heikin = new List<DateTime>();
        public List<string> SignalEventSymbolName5M_Heikin = new List<string>();
        public List<string> SignalEventSymbolOrg5M_Heikin = new List<string>();

        /// <summary>
        /// Heikin-Ashi 15M log, checked only by the Heikin pass of 15M scans.
        /// </summary>
        public List<DateTime> SignalEventTime15M_Heikin = new List<DateTime>();
        public List<string> SignalEventSymbolName15M_Heikin = new List<string>();
        public List<string> SignalEventSymbolOrg15M_Heikin = new List<string>();

        /// <summary>
        /// Heikin-Ashi 30M log, checked only by the Heikin pass of 30M scans.
        /// </summary>
        public List<DateTime> SignalEventTime30M_Heikin = new List<DateTime>();
        public List<string> SignalEventSymbolName30M_Heikin = new List<string>();
        public List<string> SignalEventSymbolOrg30M_Heikin = new List<string>();

        /// <summary>
        /// Heikin-Ashi hourly log, checked only by the Heikin pass of one-hour scans.
        /// </summary>
        public List<DateTime> SignalEventTime60M_Heikin = new List<DateTime>();
        public List<string> SignalEventSymbolName60M_Heikin = new List<string>();
        public List<string> SignalEventSymbolOrg60M_Heikin = new List<string>();


        /// <summary>
        /// Per-rank slots for the bot bookkeeping: index j stands for the symbol at rank j after
        /// the volume sort. All slot lists are filled with blanks or zeros once, when
        /// ListTelegramBotSignalNewWave30M is empty, and keep that length afterwards.
        /// </summary>
        public static List<string> ListTelegramBotSymbolName = new List<string>();
        /// <summary>
        /// Symbol held by each slot on the previous bookkeeping run; comparing it with the current
        /// symbol decides whether the _Old values still belong to the same symbol.
        /// </summary>
        public static List<string> ListTelegramBotSymbolName_Old = new List<string>();
        /// <summary>
        /// Current 30-minute values per slot. The bookkeeping block copies them into the matching
        /// _Old lists when the slot keeps its symbol, and zeroes the _Old values when the symbol
        /// changed.
        /// </summary>
        public static List<int> ListTelegramBotSignalNewWave30M = new List<int>();
        public static List<int> ListTelegramBotSignalSignal30M = new List<int>();
        public static List<int> ListTelegramBotSignalHeikinNewWave30M = new List<int>();
        public static List<int> ListTelegramBotSignalHeikinSignal30M = new List<int>();
        public static List<int> ListTelegramBotSignalHeikinInvert30M = new List<int>();

        /// <summary>
        /// Previous values of the 30-minute slot lists, updated only by the bookkeeping block at
        /// the end of a scan pass.
        /// </summary>
        public static List<int> ListTelegramBotSignalNewWave30M_Old = new List<int>();
        public static List<int> ListTelegramBotSignalSignal30M_Old = new List<int>();
        public static List<int> ListTelegramBotSignalHeikinNewWave30M_Old = new List<int>();
        public static List<int> ListTelegramBotSignalHeikinSignal30M_Old = new List<int>();
        public static List<int> ListTelegramBotSignalHeikinInvert30M_Old = new List<int>();

        /// <summary>
        /// 60-minute counterparts of the 30-minute slot lists, sized and handled the same way.
        /// </summary>
        public static List<int> ListTelegramBotSignalNewWave60M = new List<int>();
        public static List<int> ListTelegramBotSignalSignal60M = new List<int>();
        public static List<int> ListTelegramBotSignalHeikinNewWave60M = new List<int>();
        public static List<int> ListTelegramBotSignalHeikinSignal60M = new List<int>();
        public static List<int> ListTelegramBotSignalHeikinInvert60M = new List<int>();

        /// <summary>
        /// Previous 60-minute values, updated in the same step as the 30-minute _Old lists.
        /// </summary>
        public static List<int> ListTelegramBotSignalNewWave60M_Old = new List<int>();
        public static List<int> ListTelegramBotSignalSignal60M_Old = new List<int>();
        public static List<int> ListTelegramBotSignalHeikinNewWave60M_Old = new List<int>();
        public static List<int> ListTelegramBotSignalHeikinSignal60M_Old = new List<int>();
        public static List<int> ListTelegramBotSignalHeikinInvert60M_Old = new List<int>();


        /// <summary>
        /// Per-slot band values for both timeframes and both candle styles; each gets one zero
        /// entry per symbol when the slot lists are first filled.
        /// </summary>
        public static List<double> ListTelegramNewWaveBandUp30M = new List<double>();
        public static List<double> ListTelegramNewWaveBandUp60M = new List<double>();
        public static List<double> ListTelegramHeikinNewWaveBandUp30M = new List<double>();
        public static List<double> ListTelegramHeikinNewWaveBandUp60M = new List<double>();
        public static List<double> ListTelegramNewWaveBandDown30M = new List<double>();
        public static List<double> ListTelegramNewWaveBandDown60M = new List<double>();
        public static List<double> ListTelegramHeikinNewWaveBandDown30M = new List<double>();
        public static List<double> ListTelegramHeikinNewWaveBandDown60M = new List<double>();
        /// <summary>
        /// One cooldown record for CheckPrevMessageTime: the symbol name and the moment the method
        /// registered it.
        /// </summary>
        public struct TelegramSignalTimeStruct
        {
            public string strSymbolName;
            public DateTime dtSignalTime;
        }
        /// <summary>
        /// Upward cooldown lists, one per candle style and timeframe. An entry blocks the same
        /// symbol in that list for ten minutes from its registration time.
        /// </summary>
        public static List<TelegramSignalTimeStruct> ListTelegramSignalTime30M_Up = new List<TelegramSignalTimeStruct>();
        public static List<TelegramSignalTimeStruct> ListTelegramSignalTime60M_Up = new List<TelegramSignalTimeStruct>();
        public static List<TelegramSignalTimeStruct> ListTelegramHeikinSignalTime30M_Up = new List<TelegramSignalTimeStruct>();
        public static List<TelegramSignalTimeStruct> ListTelegramHeikinSignalTime60M_Up = new List<TelegramSignalTimeStruct>();

        /// <summary>
        /// Downward cooldown lists, chosen by CheckPrevMessageTime when the direction argument is
        /// -1.
        /// </summary>
        public static List<TelegramSignalTimeStruct> ListTelegramSignalTime30M_Down = new List<TelegramSignalTimeStruct>();
        public static List<TelegramSignalTimeStruct> ListTelegramSignalTime60M_Down = new List<TelegramSignalTimeStruct>();
        public static List<TelegramSignalTimeStruct> ListTelegramHeikinSignalTime30M_Down = new List<TelegramSignalTimeStruct>();
        public static List<TelegramSignalTimeStruct> ListTelegramHeikinSignalTime60M_Down = new List<TelegramSignalTimeStruct>();

        /// <summary>
        /// Stores the instance in pMain before building the controls, so pMain already refers to
        /// this form while InitializeComponent runs and any handler it wires up.
        /// </summary>
        public FormSignalList()
        {
            pMain = this;
            InitializeComponent();
        }
        /// <summary>
        /// Fire-and-forget post of a text to the group chat. Because it is async void, callers
        /// cannot await it or see a failure: an exception from SendMessage is caught and only its
        /// message kept in a local, so a failed send leaves no trace.
        /// </summary>
        public async void SendTelegramBotMessage(string strMessage)
        {
            if (TelegramBotUse == true)
            {
                try
                {
                    // Control returns to the caller at this await; the text is passed on as given.
                    await BotUser.SendMessage(strChatID_Group, strMessage);
                }
                catch (Exception ep)
                {
                    string sEpMessage = ep.Message;
                }
            }
        }
        /// <summary>
        /// Awaits the scan loop until it ends, which happens when FormMain's license flag turns
        /// false. Task.WhenAny completes with the finished task instead of rethrowing its
        /// exception, so a failure that escaped the loop would not surface to the caller of this
        /// method.
        /// </summary>
        public async Task StartTaskSignalMonitor()
        {
            // Start the monitoring task
            var TasSignalMonitor = TaskSignalMonitor();
            await Task.WhenAny(TasSignalMonitor);
        }




        /// <summary>
        /// 캔들 데이터 리스트를 하이킨 아시 방식으로 변환
        /// </summary>
        /// <param name="candles">일반 캔들 데이터 리스트</param>
        public void ConvertToHeikinAshi(List<CandleData> candles)
        {
            // Rewrites the caller's list in place, so the plain prices are gone once this returns;
            // an empty list is left untouched.
            if (candles.Count == 0)
                return;

            // 첫 번째 캔들에 대한 하이킨 아시 값 초기화
            double prevHaOpen = (candles[0].Open + candles[0].Close) / 2;
            // Seeds the recursion from the first candle: open becomes the mean of open and close,
            // close the mean of all four prices. For O=10, H=12, L=9, C=11 this gives open 10.5
            // and close 42 / 4 = 10.5.
            double prevHaClose = (candles[0].Open + candles[0].High + candles[0].Low + candles[0].Close) / 4;
            // The time, high and low assignments write back the values already there, so the first
            // candle keeps its raw high and low.
            candles[0].Time = candles[0].Time;
            candles[0].Open = prevHaOpen;
            candles[0].Close = prevHaClose;
            candles[0].High = candles[0].High;
            candles[0].Low = candles[0].Low;

            // Each candle depends on the previous Heikin-Ashi open and close carried in prevHaOpen
            // and prevHaClose, so the loop has to run forward from index 1.
            for (int i = 1; i < candles.Count; i++)
            {
                // CandleData is a class, since its members are assigned through the list indexer,
                // so currentCandle is the same object as candles[i]. Every value that needs the
                // raw prices is therefore computed before the writes below overwrite them.
                CandleData currentCandle = candles[i];

                // 하이킨 아시 종가 = (시가 + 고가 + 저가 + 종가) / 4
                double haClose = (currentCandle.Open + currentCandle.High + currentCandle.Low + currentCandle.Close) / 4;

                // 하이킨 아시 시가 = (이전 하이킨 아시 시가 + 이전 하이킨 아시 종가) / 2
                double haOpen = (prevHaOpen + prevHaClose) / 2;

                // 하이킨 아시 고가와 저가
                double haHigh = Math.Max(currentCandle.High, Math.Max(haOpen, haClose));
                // High and low are widened to include the new open and close. Continuing the
                // example, a second candle O=11, H=13, L=10, C=12 gets close 46 / 4 = 11.5, open
                // (10.5 + 10.5) / 2 = 10.5, high max(13, 10.5, 11.5) = 13 and low 10.
                double haLow = Math.Min(currentCandle.Low, Math.Min(haOpen, haClose));

                // 변환된 하이킨 아시 값으로 기존 캔들을 덮어씀
                candles[i].Time = currentCandle.Time;
                candles[i].Open = haOpen;
                candles[i].Close = haClose;
                candles[i].High = haHigh;
                candles[i].Low = haLow;

                // 이전 하이킨 아시 값 업데이트
                prevHaOpen = haOpen;
                // The converted values, not the raw ones, feed the next candle's open, which is
                // what chains the smoothing through the list.
                prevHaClose = haClose;
            }
        }

        /// <summary>
        /// One CCI helper reused for both passes and for every symbol. FindCciZones fills its
        /// AI_cci_LongShorts for the candles last passed in, so positions must be read right after
        /// each call, before the next symbol or pass replaces them.
        /// </summary>
        public AI_CCI_Trading cAI_CCI_Trading_Signal = new AI_CCI_Trading();
        /// <summary>
        /// Formats a won amount as trillion (조) and hundred-million (억) units and drops anything
        /// smaller. Worked example: 12,345,678,900,000 gives fVal 1,234,567,890, hundred-millions
        /// (1,234,567,890 / 10,000) % 10,000 = 3,456 and trillions 1,234,567,890 / 100,000,000 =
        /// 12, so the result is "12조 3456억".
        /// </summary>
        public static string VolumeToKRW(double fVol)
        {
            const long oneHundredMillion = 100000000; // 1억

            // 정수 단위로 소수점 처리
            long fVal = (long)(fVol / 10000);
            long diii = (long)(fVal) % 10000;
            // The modulo keeps each unit in 0 to 9,999. Any amount below 100,000,000 yields an
            // empty string because both parts are zero: 50,000,000 gives fVal 5,000, so both unit
            // counts are 0.
            long dijin = (long)(fVal / 10000) % 10000;  // 억 단위
            long dieo = (long)(fVal / oneHundredMillion) % 10000;  // 조 단위

            // 결과 문자열을 구성
            StringBuilder result = new StringBuilder();

            // 조 단위 처리
            if (dieo > 0)
            {
                // Each part carries a trailing space, and the final Trim removes the last one, so
                // "12조 3456억" and a lone "3456억" both end without a space.
                result.Append(string.Format("{0}조 ", dieo));
            }

            // 억 단위 처리
            if (dijin > 0)
            {
                result.Append(string.Format("{0}억 ", dijin));
            }

            // 문자열을 trim 해서 최종 반환
            return result.ToString().Trim();
        }



        /// <summary>
        /// Sorted copy of the exchange symbols for the current pass. It is a field, so the
        /// bookkeeping block after the scan reads the same ranking the scan used.
        /// </summary>
        private List<string> SymbolNameOrg = new List<string>();

        /// <summary>
        /// Endless scan. Each pass refreshes the symbol copy, ranks and trims it, purges expired
        /// events, visits every kept symbol for one timeframe and then moves on to the next
        /// timeframe. It writes labels and list views directly, so its continuations must run on
        /// the UI thread, as they do when StartTaskSignalMonitor is awaited from that thread.
        /// </summary>
        private async Task TaskSignalMonitor()
        {
            // Holds the exception caught for the current symbol, so the code after the try can
            // choose between the error delay and the normal pacing wait; it goes back to null
            // after the error branch.
            Exception ep = null;

            // Local to this call, so the first bookkeeping run after the method starts always
            // rebuilds the slots from the current ranking.
            bool bTelegramBotInitialized = false;

            List<string> SymbolNameDisp = new List<string>();
            List<double> QuoteVolume = new List<double>();
            List<string> QuoteVolumeKor = new List<string>();

            string strBufferOrgSymbol;
            string strBufferDispSymbol;
            double dBufferVolume;

            // Timeframe scanned in the current pass. It starts at 5 minutes and the rotation at
            // the end of each pass advances it.
            ChartType eChartTypeBuffer = ChartType.Min5;

            // Counts successful symbols from 1 to 10 to drive the star indicator label.
            int nRecvLoopCnt = 0;
            // Time of the previous successful symbol; the difference to the next one is shown as
            // the per-symbol cycle time.
            DateTime dtRecvTimeOld = System.DateTime.Now, dtRecvTimeTemp = System.DateTime.Now;
            string strRecvStatus2 = "ms";
            // Exchange rate read from FormMain, refreshed at the top of each pass.
            double fUSDToKRWTemp = FormMain.pMain.fUSDToKRW;
            // Checked only at the top of each pass, so when the license flag turns false the
            // current pass still finishes before the method returns.
            while (FormMain.pMain.bIsLicense == true)
            {
                try
                {
                    // Read once per pass, so the turnover floor and every row added in this pass
                    // use the same rate.
                    fUSDToKRWTemp = FormMain.pMain.fUSDToKRW;

                    // CCI period for both passes; it is also the minimum number of candles a
                    // symbol needs before its positions are checked.
                    int nAI_CCI_Period = 10;
                    // ToList copies each FormSymbolList list, so the sort below reorders only this
                    // pass's copies. The three copies are paired by index and must have equal
                    // length; otherwise the sort's indexing throws and the outer catch restarts
                    // the pass.
                    SymbolNameOrg = FormSymbolList.TickerInfoSymbolNameOriginal.ToList();
                    SymbolNameDisp = FormSymbolList.TickerInfoSymbolNameDisplay.ToList();
                    QuoteVolume = FormSymbolList.TickerInfoQuoteVolume.ToList();

                    int nSymbolCount = SymbolNameOrg.Count;
                    // With no symbols there is nothing to scan: wait half a second and read the
                    // lists again.
                    if (nSymbolCount <= 0)
                    {
                        await Task.Delay(500);
                        continue;
                    }
                    // First set to the full symbol count, so the slot lists below get one entry
                    // per symbol. After the turnover floor it is narrowed to the number of symbols
                    // the scan visits.
                    Account._USER_SIGNAL_COUNT_ = SymbolNameOrg.Count;

                    // Slot lists are filled only while empty, so they are sized by the symbol
                    // count of the first pass that gets here and keep that length afterwards.
                    if (ListTelegramBotSignalNewWave30M.Count <= 0)
                    {
                        for (int nSymbolIndex = 0; nSymbolIndex < Account._USER_SIGNAL_COUNT_; nSymbolIndex++)
                        {
                            ListTelegramBotSymbolName.Add("");
                            ListTelegramBotSymbolName_Old.Add("");
                            ListTelegramBotSignalNewWave30M.Add(0);
                            ListTelegramBotSignalSignal30M.Add(0);
                            ListTelegramBotSignalHeikinNewWave30M.Add(0);
                            ListTelegramBotSignalHeikinSignal30M.Add(0);
                            ListTelegramBotSignalHeikinInvert30M.Add(0);

                            ListTelegramBotSignalNewWave30M_Old.Add(0);
                            ListTelegramBotSignalSignal30M_Old.Add(0);
                            ListTelegramBotSignalHeikinNewWave30M_Old.Add(0);
                            ListTelegramBotSignalHeikinSignal30M_Old.Add(0);
                            ListTelegramBotSignalHeikinInvert30M_Old.Add(0);

                            ListTelegramBotSignalNewWave60M.Add(0);
                            ListTelegramBotSignalSignal60M.Add(0);
                            ListTelegramBotSignalHeikinNewWave60M.Add(0);
                            ListTelegramBotSignalHeikinSignal60M.Add(0);
                            ListTelegramBotSignalHeikinInvert60M.Add(0);

                            ListTelegramBotSignalNewWave60M_Old.Add(0);
                            ListTelegramBotSignalSignal60M_Old.Add(0);
                            ListTelegramBotSignalHeikinNewWave60M_Old.Add(0);
                            ListTelegramBotSignalHeikinSignal60M_Old.Add(0);
                            ListTelegramBotSignalHeikinInvert60M_Old.Add(0);

                            ListTelegramNewWaveBandUp30M.Add(0);
                            ListTelegramNewWaveBandUp60M.Add(0);
                            ListTelegramHeikinNewWaveBandUp30M.Add(0);
                            ListTelegramHeikinNewWaveBandUp60M.Add(0);
                            ListTelegramNewWaveBandDown30M.Add(0);
                            ListTelegramNewWaveBandDown60M.Add(0);
                            ListTelegramHeikinNewWaveBandDown30M.Add(0);
                            ListTelegramHeikinNewWaveBandDown60M.Add(0);
                        }
                    }

                    // The count was set to nSymbolCount just above, so this condition holds and
                    // the sort runs on each pass.
                    if (nSymbolCount >= Account._USER_SIGNAL_COUNT_)
                    {
                        // Exchange sort into descending quote volume, with O(n²) comparisons.
                        // Every swap moves the exchange name, display name and volume together,
                        // keeping the three lists aligned. Example: volumes [2, 9, 5] become [9,
                        // 2, 5] when i=0 meets j=1, then [9, 5, 2] when i=1 meets j=2.
                        for (int i = 0; i < nSymbolCount - 1; i++)
                        {
                            for (int j = i + 1; j < nSymbolCount; j++)
                            {
                                if (QuoteVolume[i] < QuoteVolume[j])
                                {
                                    strBufferOrgSymbol = SymbolNameOrg[i];
                                    SymbolNameOrg[i] = SymbolNameOrg[j];
                                    SymbolNameOrg[j] = strBufferOrgSymbol;

                                    strBufferDispSymbol = SymbolNameDisp[i];
                                    SymbolNameDisp[i] = SymbolNameDisp[j];
                                    SymbolNameDisp[j] = strBufferDispSymbol;

                                    dBufferVolume = QuoteVolume[i];
                                    QuoteVolume[i] = QuoteVolume[j];
                                    QuoteVolume[j] = dBufferVolume;
                                }
                            }
                        }
                    }
                    QuoteVolumeKor.Clear();
                    for (int i = 0; i < nSymbolCount; i++)
                    {
                        QuoteVolumeKor.Add(VolumeToKRW(fUSDToKRWTemp * QuoteVolume[i]));
                    }

                    // 거래대금을 기준으로 얼마 이하는 안 할 것인지..
                    double dSelVecalue = 3000000000; // 30억
                    // Finds the first rank whose won turnover is under the floor; since the list
                    // is sorted descending, every symbol after it is under the floor too. Example:
                    // won turnovers 9e9, 5e9 and 2e9 give nStopCount 2, so only the top two
                    // symbols are scanned. If none is under the floor the count stays
                    // nSymbolCount.
                    int nStopCount = nSymbolCount;
                    for (int i = 0; i < nSymbolCount; i++)
                    {
                        if (fUSDToKRWTemp * QuoteVolume[i] < dSelVecalue)
                        {
                            nStopCount = i;
                            break;
                        }
                    }
                    // If even the top symbol is under the floor, nothing is scanned and the pass
                    // waits half a second before starting over.
                    if (nStopCount < 1)
                    {
                        await Task.Delay(500);
                        continue;
                    }
                    // From here on the count is the number of top symbols the scan visits, not the
                    // total symbol count.
                    Account._USER_SIGNAL_COUNT_ = nStopCount;

                    {
                        // The All logs, plain and Heikin, are purged on every pass regardless of
                        // timeframe, dropping events older than five minutes.
                        int nListEventCount = SignalEventTimeAll.Count;
                        DateTime dtTimeToRemove = DateTime.Now.AddMinutes(-5);
                        for (int nEventTime = 0; nEventTime < nListEventCount; nEventTime++)
                        {
                            if (SignalEventTimeAll[nEventTime] < dtTimeToRemove)
                            {
                                // Removing the same index from all three lists keeps them aligned.
                                // The count and index step back so the element that shifted into
                                // this slot is checked next and the loop bound stays correct.
                                SignalEventTimeAll.RemoveAt(nEventTime);
                                SignalEventSymbolNameAll.RemoveAt(nEventTime);
                                SignalEventSymbolOrgAll.RemoveAt(nEventTime);
                                nListEventCount--;
                                nEventTime--;
                            }
                        }

                        int nListEventCount_Heikin = SignalEventTimeAll_Heikin.Count;
                        for (int nEventTime = 0; nEventTime < nListEventCount_Heikin; nEventTime++)
                        {
                            if (SignalEventTimeAll_Heikin[nEventTime] < dtTimeToRemove)
                            {
                                SignalEventTimeAll_Heikin.RemoveAt(nEventTime);
                                SignalEventSymbolNameAll_Heikin.RemoveAt(nEventTime);
                                SignalEventSymbolOrgAll_Heikin.RemoveAt(nEventTime);
                                nListEventCount_Heikin--;
                                nEventTime--;
                            }
                        }
                    }
                    // Sets the label and purges only the two logs of the timeframe about to be
                    // scanned; logs of other timeframes keep their old events until their own pass
                    // comes. The 3-minute case sets the label only.
                    if (eChartTypeBuffer == ChartType.Min3)
                    {
                        lbScanningType.Text = "3M 스캔중..";
                    }
                    else if (eChartTypeBuffer == ChartType.Min5)
                    {
                        lbScanningType.Text = "5M 스캔중..";

                        int nListEventCount = SignalEventTime5M.Count;
                        // The cutoff is five minutes for every timeframe, so even for 60M scans a
                        // symbol is blocked from a repeat row for five minutes only.
                        DateTime dtTimeToRemove = DateTime.Now.AddMinutes(-5);
                        for (int nEventTime = 0; nEventTime < nListEventCount; nEventTime++)
                        {
                            if (SignalEventTime5M[nEventTime] < dtTimeToRemove)
                            {
                                SignalEventTime5M.RemoveAt(nEventTime);
                                SignalEventSymbolName5M.RemoveAt(nEventTime);
                                SignalEventSymbolOrg5M.RemoveAt(nEventTime);
                                nListEventCount--;
                                nEventTime--;
                            }
                        }
                        int nListEventCount_Heikin = SignalEventTime5M_Heikin.Count;
                        for (int nEventTime = 0; nEventTime < nListEventCount_Heikin; nEventTime++)
                        {
                            if (SignalEventTime5M_Heikin[nEventTime] < dtTimeToRemove)
                            {
                                SignalEventTime5M_Heikin.RemoveAt(nEventTime);
                                SignalEventSymbolName5M_Heikin.RemoveAt(nEventTime);
                                SignalEventSymbolOrg5M_Heikin.RemoveAt(nEventTime);
                                nListEventCount_Heikin--;
                                nEventTime--;
                            }
                        }
                    }
                    else if (eChartTypeBuffer == ChartType.Min15)
                    {
                        lbScanningType.Text = "15M 스캔중..";

                        int nListEventCount = SignalEventTime15M.Count;
                        DateTime dtTimeToRemove = DateTime.Now.AddMinutes(-5);
                        for (int nEventTime = 0; nEventTime < nListEventCount; nEventTime++)
                        {
                            if (SignalEventTime15M[nEventTime] < dtTimeToRemove)
                            {
                                SignalEventTime15M.RemoveAt(nEventTime);
                                SignalEventSymbolName15M.RemoveAt(nEventTime);
                                SignalEventSymbolOrg15M.RemoveAt(nEventTime);
                                nListEventCount--;
                                nEventTime--;
                            }
                        }
                        int nListEventCount_Heikin = SignalEventTime15M_Heikin.Count;
                        for (int nEventTime = 0; nEventTime < nListEventCount_Heikin; nEventTime++)
                        {
                            if (SignalEventTime15M_Heikin[nEventTime] < dtTimeToRemove)
                            {
                                SignalEventTime15M_Heikin.RemoveAt(nEventTime);
                                SignalEventSymbolName15M_Heikin.RemoveAt(nEventTime);
                                SignalEventSymbolOrg15M_Heikin.RemoveAt(nEventTime);
                                nListEventCount_Heikin--;
                                nEventTime--;
                            }
                        }
                    }
                    else if (eChartTypeBuffer == ChartType.Min30)
                    {
                        lbScanningType.Text = "30M 스캔중..";

                        int nListEventCount = SignalEventTime30M.Count;
                        DateTime dtTimeToRemove = DateTime.Now.AddMinutes(-5);
                        for (int nEventTime = 0; nEventTime < nListEventCount; nEventTime++)
                        {
                            if (SignalEventTime30M[nEventTime] < dtTimeToRemove)
                            {
                                SignalEventTime30M.RemoveAt(nEventTime);
                                SignalEventSymbolName30M.RemoveAt(nEventTime);
                                SignalEventSymbolOrg30M.RemoveAt(nEventTime);
                                nListEventCount--;
                                nEventTime--;
                            }
                        }
                        int nListEventCount_Heikin = SignalEventTime30M_Heikin.Count;
                        for (int nEventTime = 0; nEventTime < nListEventCount_Heikin; nEventTime++)
                        {
                            if (SignalEventTime30M_Heikin[nEventTime] < dtTimeToRemove)
                            {
                                SignalEventTime30M_Heikin.RemoveAt(nEventTime);
                                SignalEventSymbolName30M_Heikin.RemoveAt(nEventTime);
                                SignalEventSymbolOrg30M_Heikin.RemoveAt(nEventTime);
                                nListEventCount_Heikin--;
                                nEventTime--;
                            }
                        }

                    }
                    else if (eChartTypeBuffer == ChartType.Hour1)
                    {
                        lbScanningType.Text = "60M 스캔중..";

                        int nListEventCount = SignalEventTime60M.Count;
                        DateTime dtTimeToRemove = DateTime.Now.AddMinutes(-5);
                        for (int nEventTime = 0; nEventTime < nListEventCount; nEventTime++)
                        {
                            if (SignalEventTime60M[nEventTime] < dtTimeToRemove)
                            {
                                SignalEventTime60M.RemoveAt(nEventTime);
                                SignalEventSymbolName60M.RemoveAt(nEventTime);
                                SignalEventSymbolOrg60M.RemoveAt(nEventTime);
                                nListEventCount--;
                                nEventTime--;
                            }
                        }
                        int nListEventCount_Heikin = SignalEventTime60M_Heikin.Count;
                        for (int nEventTime = 0; nEventTime < nListEventCount_Heikin; nEventTime++)
                        {
                            if (SignalEventTime60M_Heikin[nEventTime] < dtTimeToRemove)
                            {
                                SignalEventTime60M_Heikin.RemoveAt(nEventTime);
                                SignalEventSymbolName60M_Heikin.RemoveAt(nEventTime);
                                SignalEventSymbolOrg60M_Heikin.RemoveAt(nEventTime);
                                nListEventCount_Heikin--;
                                nEventTime--;
                            }
                        }
                    }

                    // Visits the ranked symbols from highest turnover down with one candle request
                    // each. Each iteration has its own try, so a bad response costs only that
                    // symbol and the pass carries on.
                    for (int i = 0; i < Account._USER_SIGNAL_COUNT_; i++)
                    {
                        // Start of this symbol's work, used by the pacing wait at the end of the
                        // iteration.
                        DateTime dtStartTime = DateTime.Now;
                        string strSymbol = SymbolNameOrg[i];
                        // Timeframe for this request, also stored in every CandleData built from
                        // the response.
                        ChartType eChartType = eChartTypeBuffer;
                        try
                        {
                            // A failed request or malformed JSON throws into the per-symbol catch
                            // below, which leads to the 300 ms error delay.
                            var response = await _BitgetFuturesCandleHttpClient.GetFuturesCandlesAsync(strSymbol, eChartType);
                            FuturesCandleResponse data = JsonSerializer.Deserialize<FuturesCandleResponse>(response);

                            string[][] result = data.Data;
                            // Only a response whose Msg is exactly "success" is processed. Any
                            // other message skips the symbol without an exception, so it goes
                            // straight to the pacing wait.
                            if (data.Msg == "success")
                            {
                                // Shows, by display name, which symbol is being checked.
                                lbScanningSymbol.Text = SymbolNameDisp[i];

                                // Parse targets: case1, case2 and case3 receive open, high and
                                // low, tpOpen receives the close column, tpClose the base volume
                                // and tvVol the quote volume.
                                double case1, case2, case3, tpOpen, tpClose, tvVol;      //38492.7 32537.3 35875 34326.2 678139891 23758010419
                                long tlTimeStamp;
                                // candle[]
                                // 0: timestamp: 1731207000000
                                // 1: Open: 79077.3
                                // 2: High: 79275.7
                                // 3: Low: 78337
                                // 4: Close: 78900.3
                                // 5: Volume: 678139891
                                // 6: QuoteVolume: 23758010419

                                List<CandleData> candles = new List<CandleData>();
                                // A null Data array makes Count throw, which the per-symbol catch
                                // turns into the error delay.
                                int nArrayCount = result.Count();
                                if (nArrayCount > 0)
                                {
                                    for (int j = 0; j < nArrayCount; j++)
                                    {
                                        // A row is kept only if all seven fields parse. Invariant
                                        // culture with thousands separators allowed reads
                                        // "79,077.3" as 79077.3. A failing row is dropped
                                        // silently, so the candle list can be shorter than the
                                        // response.
                                        if (double.TryParse(result[j][1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out case1)
                                            && double.TryParse(result[j][2], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out case2)
                                            && double.TryParse(result[j][3], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out case3)
                                            && double.TryParse(result[j][4], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tpOpen)
                                            && double.TryParse(result[j][5], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tpClose)
                                            && double.TryParse(result[j][6], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tvVol)
                                            && long.TryParse(result[j][0], out tlTimeStamp)
                                            )
                                        {
                                            // The timestamp in column 0 becomes the candle's open
                                            // time through _Object.UnixTimeStampToDateTime.
                                            DateTime openTime = _Object.UnixTimeStampToDateTime(tlTimeStamp);
                                            // Close comes from column 4 and Volume from column 6,
                                            // the quote volume, so the candle's Volume holds
                                            // turnover rather than base volume.
                                            candles.Add(new CandleData()
                                            {
                                                Symbol = strSymbol,
                                                CandleType = eChartType,
                                                Time = openTime,
                                                Open = case1,
                                                Close = tpOpen,
                                                High = case2,
                                                Low = case3,
                                                Volume = tvVol,
                                            });
                                        }
                                    }
                                }
                                else
                                {
                                    // An empty candle array skips the rest of this iteration,
                                    // including the timing labels and the pacing wait, so the next
                                    // symbol is requested at once.
                                    continue;
                                }

                                /////////////////////////////////////////////////////////////////////////////////////////////////////////////////

                                List<double> cci = new List<double>();
                                // 00
                                {
                                    cci.Clear();
                                    // First pass: CCI over the unconverted candles with period 10.
                                    cci = cAI_CCI_Trading_Signal.CalculateCCI(candles, nAI_CCI_Period);
                                }
                                {
                                    // Must run before positions are read, since it fills
                                    // AI_cci_LongShorts for these candles and this CCI list.
                                    cAI_CCI_Trading_Signal.FindCciZones(candles, cci);
                                    int lastCandle = cci.Count - 1;
                                    // A signal is a change of Position between the entries at
                                    // cci.Count - 2 and cci.Count - 1. The candle count test comes
                                    // first, so with fewer than ten candles the position list is
                                    // never indexed.
                                    if (candles.Count >= nAI_CCI_Period && cAI_CCI_Trading_Signal.AI_cci_LongShorts[lastCandle - 1].Position != cAI_CCI_Trading_Signal.AI_cci_LongShorts[lastCandle].Position)
                                    {
                                        // Position 1 means the last entry turned long and gives an
                                        // up row (▲, FontColorUp); -1 below gives a down row (▼,
                                        // FontColorDown). Any other value adds nothing.
                                        if (cAI_CCI_Trading_Signal.AI_cci_LongShorts[lastCandle].Position == 1)
                                        {
                                            /////////////////////
                                            // 롱 포지션
                                            /////////////////////
                                            if (eChartTypeBuffer == ChartType.Min3)
                                            {
                                            }
                                            else if (eChartTypeBuffer == ChartType.Min5)
                                            {
                                                // Repeat check against the 5M name log: a symbol
                                                // with any 5M event in the last five minutes is
                                                // skipped, whether that event was up or down.
                                                bool bDataExist = false;
                                                for (int j = 0; j < SignalEventSymbolName5M.Count; j++)
                                                {
                                                    if (SignalEventSymbolName5M[j] == SymbolNameDisp[i])
                                                    {
                                                        bDataExist = true;
                                                        break;
                                                    }
                                                }
                                                if (!bDataExist)
                                                {
                                                    // BeginUpdate and EndUpdate around the changes keep
                                                    // both views from repainting after each single
                                                    // change.
                                                    listViewSignalAll.BeginUpdate();
                                                    listViewSignal5M.BeginUpdate();

                                                    // Keeps each view at no more than 500 rows by
                                                    // dropping the bottom, oldest row before the new one
                                                    // goes on top. Rows are not removed when the event
                                                    // logs expire, so a view can show events older than
                                                    // five minutes.
                                                    if (listViewSignalAll.Items.Count >= 500) { listViewSignalAll.Items.RemoveAt(listViewSignalAll.Items.Count - 1); }
                                                    if (listViewSignal5M.Items.Count >= 500) { listViewSignal5M.Items.RemoveAt(listViewSignal5M.Items.Count - 1); }

                                                    // One timestamp is shared by the log entries and the
                                                    // row's TIME text so both agree.
                                                    DateTime dtInsertedTime = DateTime.Now;

                                                    SignalEventTimeAll.Insert(0, dtInsertedTime);
                                                    SignalEventSymbolNameAll.Insert(0, SymbolNameDisp[i]);
                                                    SignalEventSymbolOrgAll.Insert(0, strSymbol);
                                                    // Row values follow the column order FULLNAME, TIME,
                                                    // SYMBOL, SIGN, INTERVAL, VOLUME, TYPE. The exchange
                                                    // symbol sits in the zero-width FULLNAME column,
                                                    // where the click handlers read it, and the interval
                                                    // text at index 4 is what they switch on.
                                                    listViewSignalAll.Items.Insert(0, new ListViewItem(new string[] { strSymbol, dtInsertedTime.ToString("HH:mm:ss"), SymbolNameDisp[i], "▲", "5M", VolumeToKRW(fUSDToKRWTemp * QuoteVolume[i]), "캔들" }));
                                                    // The color is set on the row just inserted at index
                                                    // 0.
                                                    listViewSignalAll.Items[0].ForeColor = _Color.FontColorUp;

                                                    SignalEventTime5M.Insert(0, dtInsertedTime);
                                                    SignalEventSymbolName5M.Insert(0, SymbolNameDisp[i]);
                                                    SignalEventSymbolOrg5M.Insert(0, strSymbol);
                                                    // The per-timeframe view gets an identical row, so
                                                    // the hit shows both in the All view and in the 5M
                                                    // view.
                                                    listViewSignal5M.Items.Insert(0, new ListViewItem(new string[] { strSymbol, dtInsertedTime.ToString("HH:mm:ss"), SymbolNameDisp[i], "▲", "5M", VolumeToKRW(fUSDToKRWTemp * QuoteVolume[i]), "캔들" }));
                                                    listViewSignal5M.Items[0].ForeColor = _Color.FontColorUp;

                                                    listViewSignalAll.EndUpdate();
                                                    listViewSignal5M.EndUpdate();
                                                }
                                            }
                                            else if (eChartTypeBuffer == ChartType.Min15)
                                            {
                                                // Same steps as the 5M branch with the 15M log and
                                                // view; the interval text "15M" is what the row
                                                // click handlers map back to the chart's 15-minute
                                                // button.
                                                bool bDataExist = false;
                                                for (int j = 0; j < SignalEventSymbolName15M.Count; j++)
                                                {
                                                    if (SignalEventSymbolName15M[j] == SymbolNameDisp[i])
                                                    {
                                                        bDataExist = true;
                                                        break;
                                                    }
                                                }
                                                if (!bDataExist)
                                                {
                                                    listViewSignalAll.BeginUpdate();
                                                    listViewSignal15M.BeginUpdate();

                                                    if (listViewSignalAll.Items.Count >= 500) { listViewSignalAll.Items.RemoveAt(listViewSignalAll.Items.Count - 1); }
                                                    if (listViewSignal15M.Items.Count >= 500) { listViewSignal15M.Items.RemoveAt(listViewSignal15M.Items.Count - 1); }

                                                    DateTime dtInsertedTime = DateTime.Now;

                                                    SignalEventTimeAll.Insert(0, dtInsertedTime);
                                                    SignalEventSymbolNameAll.Insert(0, SymbolNameDisp[i]);
                                                    SignalEventSymbolOrgAll.Insert(0, strSymbol);
                                                    listViewSignalAll.Items.Insert(0, new ListViewItem(new string[] { strSymbol, dtInsertedTime.ToString("HH:mm:ss"), SymbolNameDisp[i], "▲", "15M", VolumeToKRW(fUSDToKRWTemp * QuoteVolume[i]), "캔들" }));
                                                    listViewSignalAll.Items[0].ForeColor = _Color.FontColorUp;

                                                    SignalEventTime15M.Insert(0, dtInsertedTime);
                                                    SignalEventSymbolName15M.Insert(0, SymbolNameDisp[i]);
                                                    SignalEventSymbolOrg15M.Insert(0, strSymbol);
                                                    listViewSignal15M.Items.Insert(0, new ListViewItem(new string[] { strSymbol, dtInsertedTime.ToString("HH:mm:ss"), SymbolNameDisp[i], "▲", "15M", VolumeToKRW(fUSDToKRWTemp * QuoteVolume[i]), "캔들" }));
                                                    listViewSignal15M.Items[0].ForeColor = _Color.FontColorUp;

                                                    listViewSignalAll.EndUpdate();
                                                    listViewSignal15M.EndUpdate();
                                                }
                                            }
                                            else if (eChartTypeBuffer == ChartType.Min30)
                                            {
                                                // Same steps with the 30M log and view, labelled
                                                // "30M".
                                                bool bDataExist = false;
                                                for (int j = 0; j < SignalEventSymbolName30M.Count; j++)
                                                {
                                                    if (SignalEventSymbolName30M[j] == SymbolNameDisp[i])
                                                    {
                                                        bDataExist = true;
                                                        break;
                                                    }
                                                }
                                                if (!bDataExist)
                                                {
                                                    listViewSignalAll.BeginUpdate();
                                                    listViewSignal30M.BeginUpdate();

                                                    if (listViewSignalAll.Items.Count >= 500) { listViewSignalAll.Items.RemoveAt(listViewSignalAll.Items.Count - 1); }
                                                    if (listViewSignal30M.Items.Count >= 500) { listViewSignal30M.Items.RemoveAt(listViewSignal30M.Items.Count - 1); }

                                                    DateTime dtInsertedTime = DateTime.Now;

                                                    SignalEventTimeAll.Insert(0, dtInsertedTime);
                                                    SignalEventSymbolNameAll.Insert(0, SymbolNameDisp[i]);
                                                    SignalEventSymbolOrgAll.Insert(0, strSymbol);
                                                    listViewSignalAll.Items.Insert(0, new ListViewItem(new string[] { strSymbol, dtInsertedTime.ToString("HH:mm:ss"), SymbolNameDisp[i], "▲", "30M", VolumeToKRW(fUSDToKRWTemp * QuoteVolume[i]), "캔들" }));
                                                    listViewSignalAll.Items[0].ForeColor = _Color.FontColorUp;

                                                    SignalEventTime30M.Insert(0, dtInsertedTime);
                                                    SignalEventSymbolName30M.Insert(0, SymbolNameDisp[i]);
                                                    SignalEventSymbolOrg30M.Insert(0, strSymbol);
                                                    listViewSignal30M.Items.Insert(0, new ListViewItem(new string[] { strSymbol, dtInsertedTime.ToString("HH:mm:ss"), SymbolNameDisp[i], "▲", "30M", VolumeToKRW(fUSDToKRWTemp * QuoteVolume[i]), "캔들" }));
                                                    listViewSignal30M.Items[0].ForeColor = _Color.FontColorUp;

                                                    listViewSignalAll.EndUpdate();
                                                    listViewSignal30M.EndUpdate();
                                                }
                                            }
                                            else if (eChartTypeBuffer == ChartType.Hour1)
                                            {
                                                // One-hour scans are labelled "60M", the text the
                                                // click handlers switch on to press the chart's
                                                // one-hour button.
                                                bool bDataExist = false;
                                                for (int j = 0; j < SignalEventSymbolName60M.Count; j++)
                                                {
                                                    if (SignalEventSymbolName60M[j] == SymbolNameDisp[i])
                                                    {
                                                        bDataExist = true;
                                                        break;
                                                    }
                                                }
                                                if (!bDataExist)
                                                {
                                                    listViewSignalAll.BeginUpdate();
                                                    listViewSignal60M.BeginUpdate();

                                                    if (listViewSignalAll.Items.Count >= 500) { listViewSignalAll.Items.RemoveAt(listViewSignalAll.Items.Count - 1); }
                                                    if (listViewSignal60M.Items.Count >= 500) { listViewSignal60M.Items.RemoveAt(listViewSignal60M.Items.Count - 1); }

                                                    DateTime dtInsertedTime = DateTime.Now;

                                                    SignalEventTimeAll.Insert(0, dtInsertedTime);
                                                    SignalEventSymbolNameAll.Insert(0, SymbolNameDisp[i]);
                                                    SignalEventSymbolOrgAll.Insert(0, strSymbol);
                                                    listViewSignalAll.Items.Insert(0, new ListViewItem(new string[] { strSymbol, dtInsertedTime.ToString("HH:mm:ss"), SymbolNameDisp[i], "▲", "60M", VolumeToKRW(fUSDToKRWTemp * QuoteVolume[i]), "캔들" }));
                                                    listViewSignalAll.Items[0].ForeColor = _Color.FontColorUp;

                                                    SignalEventTime60M.Insert(0, dtInsertedTime);
                                                    SignalEventSymbolName60M.Insert(0, SymbolNameDisp[i]);
                                                    SignalEventSymbolOrg60M.Insert(0, strSymbol);
                                                    listViewSignal60M.Items.Insert(0, new ListViewItem(new string[] { strSymbol, dtInsertedTime.ToString("HH:mm:ss"), SymbolNameDisp[i], "▲", "60M", VolumeToKRW(fUSDToKRWTemp * QuoteVolume[i]), "캔들" }));
                                                    listViewSignal60M.Items[0].ForeColor = _Color.FontColorUp;

                                                    listViewSignalAll.EndUpdate();
                                                    listViewSignal60M.EndUpdate();
                                                }
                                            }
                                        }
                                        else if (cAI_CCI_Trading_Signal.AI_cci_LongShorts[lastCandle].Position == -1)
                                        {
                                            /////////////////////
                                            // 숏 포지션
                                            /////////////////////
                                            if (eChartTypeBuffer == ChartType.Min3)
                                            {
                                            }
                                            else if (eChartTypeBuffer == ChartType.Min5)
                                            {
                                                // Down rows repeat the up steps with ▼ and
                                                // FontColorDown. They share the same 5M name log, so
                                                // an up and a down hit for one symbol cannot both be
                                                // listed within five minutes.
                                                bool bDataExist = false;
                                                for (int j = 0; j < SignalEventSymbolName5M.Count; j++)
                                                {
                                                    if (SignalEventSymbolName5M[j] == SymbolNameDisp[i])
                                                    {
                                                        bDataExist = true;
                                                        break;
                                                    }
                                                }
                                                if (!bDataExist)
                                                {
                                                    listViewSignalAll.BeginUpdate();
                                                    listViewSignal5M.BeginUpdate();

                                                    if (listViewSignalAll.Items.Count >= 500) { listViewSignalAll.Items.RemoveAt(listViewSignalAll.Items.Count - 1); }
                                                    if (listViewSignal5M.Items.Count >= 500) { listViewSignal5M.Items.RemoveAt(listViewSignal5M.Items.Count - 1); }

                                                    DateTime dtInsertedTime = DateTime.Now;

                                                    SignalEventTimeAll.Insert(0, dtInsertedTime);
                                                    SignalEventSymbolNameAll.Insert(0, SymbolNameDisp[i]);
                                                    SignalEventSymbolOrgAll.Insert(0, strSymbol);
                                                    listViewSignalAll.Items.Insert(0, new ListViewItem(new string[] { strSymbol, dtInsertedTime.ToString("HH:mm:ss"), SymbolNameDisp[i], "▼", "5M", VolumeToKRW(fUSDToKRWTemp * QuoteVolume[i]), "캔들" }));
                                                    listViewSignalAll.Items[0].ForeColor = _Color.FontColorDown;

                                                    SignalEventTime5M.Insert(0, dtInsertedTime);
                                                    SignalEventSymbolName5M.Insert(0, SymbolNameDisp[i]);
                                                    SignalEventSymbolOrg5M.Insert(0, strSymbol);
                                                    listViewSignal5M.Items.Insert(0, new ListViewItem(new string[] { strSymbol, dtInsertedTime.ToString("HH:mm:ss"), SymbolNameDisp[i], "▼", "5M", VolumeToKRW(fUSDToKRWTemp * QuoteVolume[i]), "캔들" }));
                                                    listViewSignal5M.Items[0].ForeColor = _Color.FontColorDown;

                                                    listViewSignalAll.EndUpdate();
                                                    listViewSignal5M.EndUpdate();
                                                }
                                            }
                                            else if (eChartTypeBuffer == ChartType.Min15)
                                            {
                                                // Down rows for 15M scans, checked against the same
                                                // 15M log as the up rows.
                                                bool bDataExist = false;
                                                for (int j = 0; j < SignalEventSymbolName15M.Count; j++)
                                                {
                                                    if (SignalEventSymbolName15M[j] == SymbolNameDisp[i])
                                                    {
                                                        bDataExist = true;
                                                        break;
                                                    }
                                                }
                                                if (!bDataExist)
                                                {
                                                    listViewSignalAll.BeginUpdate();
                                                    listViewSignal15M.BeginUpdate();

                                                    if (listViewSignalAll.Items.Count >= 500) { listViewSignalAll.Items.RemoveAt(listViewSignalAll.Items.Count - 1); }
                                                    if (listViewSignal15M.Items.Count >= 500) { listViewSignal15M.Items.RemoveAt(listViewSignal15M.Items.Count - 1); }

                                                    DateTime dtInsertedTime = DateTime.Now;

                                                    SignalEventTimeAll.Insert(0, dtInsertedTime);
                                                    SignalEventSymbolNameAll.Insert(0, SymbolNameDisp[i]);
                                                    SignalEventSymbolOrgAll.Insert(0, strSymbol);
                                                    listViewSignalAll.Items.Insert(0, new ListViewItem(new string[] { strSymbol, dtInsertedTime.ToString("HH:mm:ss"), SymbolNameDisp[i], "▼", "15M", VolumeToKRW(fUSDToKRWTemp * QuoteVolume[i]), "캔들" }));
                                                    listViewSignalAll.Items[0].ForeColor = _Color.FontColorDown;

                                                    SignalEventTime15M.Insert(0, dtInsertedTime);
                                                    SignalEventSymbolName15M.Insert(0, SymbolNameDisp[i]);
                                                    SignalEventSymbolOrg15M.Insert(0, strSymbol);
                                                    listViewSignal15M.Items.Insert(0, new ListViewItem(new string[] { strSymbol, dtInsertedTime.ToString("HH:mm:ss"), SymbolNameDisp[i], "▼", "15M", VolumeToKRW(fUSDToKRWTemp * QuoteVolume[i]), "캔들" }));
                                                    listViewSignal15M.Items[0].ForeColor = _Color.FontColorDown;

                                                    listViewSignalAll.EndUpdate();
                                                    listViewSignal15M.EndUpdate();
                                                }
                                            }
                                            else if (eChartTypeBuffer == ChartType.Min30)
                                            {
                                                // Down rows for 30M scans, checked against the same
                                                // 30M log as the up rows.
                                                bool bDataExist = false;
                                                for (int j = 0; j < SignalEventSymbolName30M.Count; j++)
                                                {
                                                    if (SignalEventSymbolName30M[j] == SymbolNameDisp[i])
                                                    {
                                                        bDataExist = true;
                                                        break;
                                                    }
                                                }
                                                if (!bDataExist)
                                                {
                                                    listViewSignalAll.BeginUpdate();
                                                    listViewSignal30M.BeginUpdate();

                                                    if (listViewSignalAll.Items.Count >= 500) { listViewSignalAll.Items.RemoveAt(listViewSignalAll.Items.Count - 1); }
                                                    if (listViewSignal30M.Items.Count >= 500) { listViewSignal30M.Items.RemoveAt(listViewSignal30M.Items.Count - 1); }

                                                    DateTime dtInsertedTime = DateTime.Now;

                                                    SignalEventTimeAll.Insert(0, dtInsertedTime);
                                                    SignalEventSymbolNameAll.Insert(0, SymbolNameDisp[i]);
                                                    SignalEventSymbolOrgAll.Insert(0, strSymbol);
                                                    listViewSignalAll.Items.Insert(0, new ListViewItem(new string[] { strSymbol, dtInsertedTime.ToString("HH:mm:ss"), SymbolNameDisp[i], "▼", "30M", VolumeToKRW(fUSDToKRWTemp * QuoteVolume[i]), "캔들" }));
                                                    listViewSignalAll.Items[0].ForeColor = _Color.FontColorDown;

                                                    SignalEventTime30M.Insert(0, dtInsertedTime);
                                                    SignalEventSymbolName30M.Insert(0, SymbolNameDisp[i]);
                                                    SignalEventSymbolOrg30M.Insert(0, strSymbol);
                                                    listViewSignal30M.Items.Insert(0, new ListViewItem(new string[] { strSymbol, dtInsertedTime.ToString("HH:mm:ss"), SymbolNameDisp[i], "▼", "30M", VolumeToKRW(fUSDToKRWTemp * QuoteVolume[i]), "캔들" }));
                                                    listViewSignal30M.Items[0].ForeColor = _Color.FontColorDown;

                                                    listViewSignalAll.EndUpdate();
                                                    listViewSignal30M.EndUpdate();
                                                }
                                            }
                                            else if (eChartTypeBuffer == ChartType.Hour1)
                                            {
                                                {
                                                    // Down rows for one-hour scans, checked against the
                                                    // same 60M log as the up rows.
                                                    bool bDataExist = false;
                                                    for (int j = 0; j < SignalEventSymbolName60M.Count; j++)
                                                    {
                                                        if (SignalEventSymbolName60M[j] == SymbolNameDisp[i])
                                                        {
                                                            bDataExist = true;
                                                            break;
                                                        }
                                                    }
                                                    if (!bDataExist)
                                                    {
                                                        listViewSignalAll.BeginUpdate();
                                                        listViewSignal60M.BeginUpdate();

                                                        if (listViewSignalAll.Items.Count >= 500) { listViewSignalAll.Items.RemoveAt(listViewSignalAll.Items.Count - 1); }
                                                        if (listViewSignal60M.Items.Count >= 500) { listViewSignal60M.Items.RemoveAt(listViewSignal60M.Items.Count - 1); }

                                                        DateTime dtInsertedTime = DateTime.Now;

                                                        SignalEventTimeAll.Insert(0, dtInsertedTime);
                                                        SignalEventSymbolNameAll.Insert(0, SymbolNameDisp[i]);
                                                        SignalEventSymbolOrgAll.Insert(0, strSymbol);
                                                        listViewSignalAll.Items.Insert(0, new ListViewItem(new string[] { strSymbol, dtInsertedTime.ToString("HH:mm:ss"), SymbolNameDisp[i], "▼", "60M", VolumeToKRW(fUSDToKRWTemp * QuoteVolume[i]), "캔들" }));
                                                        listViewSignalAll.Items[0].ForeColor = _Color.FontColorDown;

                                                        SignalEventTime60M.Insert(0, dtInsertedTime);
                                                        SignalEventSymbolName60M.Insert(0, SymbolNameDisp[i]);
                                                        SignalEventSymbolOrg60M.Insert(0, strSymbol);
                                                        listViewSignal60M.Items.Insert(0, new ListViewItem(new string[] { strSymbol, dtInsertedTime.ToString("HH:mm:ss"), SymbolNameDisp[i], "▼", "60M", VolumeToKRW(fUSDToKRWTemp * QuoteVolume[i]), "캔들" }));
                                                        listViewSignal60M.Items[0].ForeColor = _Color.FontColorDown;

                                                        listViewSignalAll.EndUpdate();
                                                        listViewSignal60M.EndUpdate();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }


                                //// Heikin
                                {
                                    // Second pass: the candle list is overwritten with Heikin-Ashi
                                    // values, which is why the plain check has to run first. The
                                    // next symbol builds a fresh list from its own response.
                                    ConvertToHeikinAshi(candles);
                                }
                                ///////////////////////////////////
                                {
                                    cci.Clear();
                                    // CCI is recomputed on the converted candles, and the
                                    // FindCciZones call below replaces the positions left by the
                                    // plain pass.
                                    cci = cAI_CCI_Trading_Signal.CalculateCCI(candles, nAI_CCI_Period);
                                }
                                {
                                    cAI_CCI_Trading_Signal.FindCciZones(candles, cci);
                                    int lastCandle = cci.Count - 1;
                                    // Same flip test as the plain pass; its hits go only to the
                                    // _Heikin logs and views, with "하이킨" in the type column.
                                    if (candles.Count >= nAI_CCI_Period && cAI_CCI_Trading_Signal.AI_cci_LongShorts[lastCandle - 1].Position != cAI_CCI_Trading_Signal.AI_cci_LongShorts[lastCandle].Position)
                                    {
                                        if (cAI_CCI_Trading_Signal.AI_cci_LongShorts[lastCandle].Position == 1)
                                        {
                                            /////////////////////
                                            // 롱 포지션
                                            /////////////////////
                                            if (eChartTypeBuffer == ChartType.Min3)
                                            {
                                            }
                                            else if (eChartTypeBuffer == ChartType.Min5)
                                            {
                                                // The repeat check uses the Heikin 5M log only,
                                                // independent of the plain 5M log.
                                                bool bDataExist = false;
                                                for (int j = 0; j < SignalEventSymbolName5M_Heikin.Count; j++)
                                                {
                                                    if (SignalEventSymbolName5M_Heikin[j] == SymbolNameDisp[i])
                                                    {
                                                        bDataExist = true;
                                                        break;
                                                    }
                                                }
                                                if (!bDataExist)
                                                {
                                                    listViewSignalAll_Heikin.BeginUpdate();
                                                    listViewSignal5M_Heikin.BeginUpdate();

                                                    // The Heikin views get the same 500-row cap.
                                                    if (listViewSignalAll_Heikin.Items.Count >= 500) { listViewSignalAll_Heikin.Items.RemoveAt(listViewSignalAll_Heikin.Items.Count - 1); }
                                                    if (listViewSignal5M_Heikin.Items.Count >= 500) { listViewSignal5M_Heikin.Items.RemoveAt(listViewSignal5M_Heikin.Items.Count - 1); }

                                                    DateTime dtInsertedTime = DateTime.Now;

                                                    SignalEventTimeAll_Heikin.Insert(0, dtInsertedTime);
                                                    SignalEventSymbolNameAll_Heikin.Insert(0, SymbolNameDisp[i]);
                                                    SignalEventSymbolOrgAll_Heikin.Insert(0, strSymbol);
                                                    listViewSignalAll_Heikin.Items.Insert(0, new ListViewItem(new string[] { strSymbol, dtInsertedTime.ToString("HH:mm:ss"), SymbolNameDisp[i], "▲", "5M", VolumeToKRW(fUSDToKRWTemp * QuoteVolume[i]), "하이킨" }));
                                                    listViewSignalAll_Heikin.Items[0].ForeColor = _Color.FontColorUp;

                                                    SignalEventTime5M_Heikin.Insert(0, dtInsertedTime);
                                                    SignalEventSymbolName5M_Heikin.Insert(0, SymbolNameDisp[i]);
                                                    SignalEventSymbolOrg5M_Heikin.Insert(0, strSymbol);
                                                    listViewSignal5M_Heikin.Items.Insert(0, new ListViewItem(new string[] { strSymbol, dtInsertedTime.ToString("HH:mm:ss"), SymbolNameDisp[i], "▲", "5M", VolumeToKRW(fUSDToKRWTemp * QuoteVolume[i]), "하이킨" }));
                                                    listViewSignal5M_Heikin.Items[0].ForeColor = _Color.FontColorUp;

                                                    listViewSignalAll_Heikin.EndUpdate();
                                                    listViewSignal5M_Heikin.EndUpdate();
                                                }
                                            }
                                            else if (eChartTypeBuffer == ChartType.Min15)
                                            {
                                                // Heikin 15M branch, checked against the Heikin 15M
                                                // log.
                                                bool bDataExist = false;
                                                for (int j = 0; j < SignalEventSymbolName15M_Heikin.Count; j++)
                                                {
                                                    if (SignalEventSymbolName15M_Heikin[j] == SymbolNameDisp[i])
                                                    {
                                                        bDataExist = true;
                                                        break;
                                                    }
                                                }
                                                if (!bDataExist)
                                                {
                                                    listViewSignalAll_Heikin.BeginUpdate();
                                                    listViewSignal15M_Heikin.BeginUpdate();

                                                    if (listViewSignalAll_Heikin.Items.Count >= 500) { listViewSignalAll_Heikin.Items.RemoveAt(listViewSignalAll_Heikin.Items.Count - 1); }
                                                    if (listViewSignal15M_Heikin.Items.Count >= 500) { listViewSignal15M_Heikin.Items.RemoveAt(listViewSignal15M_Heikin.Items.Count - 1); }

                                                    DateTime dtInsertedTime = DateTime.Now;

                                                    SignalEventTimeAll_Heikin.Insert(0, dtInsertedTime);
                                                    SignalEventSymbolNameAll_Heikin.Insert(0, SymbolNameDisp[i]);
                                                    SignalEventSymbolOrgAll_Heikin.Insert(0, strSymbol);
                                                    listViewSignalAll_Heikin.Items.Insert(0, new ListViewItem(new string[] { strSymbol, dtInsertedTime.ToString("HH:mm:ss"), SymbolNameDisp[i], "▲", "15M", VolumeToKRW(fUSDToKRWTemp * QuoteVolume[i]), "하이킨" }));
                                                    listViewSignalAll_Heikin.Items[0].ForeColor = _Color.FontColorUp;

                                                    SignalEventTime15M_Heikin.Insert(0, dtInsertedTime);
                                                    SignalEventSymbolName15M_Heikin.Insert(0, SymbolNameDisp[i]);
                                                    SignalEventSymbolOrg15M_Heikin.Insert(0, strSymbol);
                                                    listViewSignal15M_Heikin.Items.Insert(0, new ListViewItem(new string[] { strSymbol, dtInsertedTime.ToString("HH:mm:ss"), SymbolNameDisp[i], "▲", "15M", VolumeToKRW(fUSDToKRWTemp * QuoteVolume[i]), "하이킨" }));
                                                    listViewSignal15M_Heikin.Items[0].ForeColor = _Color.FontColorUp;

                                                    listViewSignalAll_Heikin.EndUpdate();
                                                    listViewSignal15M_Heikin.EndUpdate();
                                                }
                                            }
                                            else if (eChartTypeBuffer == ChartType.Min30)
                                            {
                                                // Heikin 30M branch, checked against the Heikin 30M
                                                // log.
                                                bool bDataExist = false;
                                                for (int j = 0; j < SignalEventSymbolName30M_Heikin.Count; j++)
                                                {
                                                    if (SignalEventSymbolName30M_Heikin[j] == SymbolNameDisp[i])
                                                    {
                                                        bDataExist = true;
                                                        break;
                                                    }
                                                }
                                                if (!bDataExist)
                                                {
                                                    listViewSignalAll_Heikin.BeginUpdate();
                                                    listViewSignal30M_Heikin.BeginUpdate();

                                                    if (listViewSignalAll_Heikin.Items.Count >= 500) { listViewSignalAll_Heikin.Items.RemoveAt(listViewSignalAll_Heikin.Items.Count - 1); }
                                                    if (listViewSignal30M_Heikin.Items.Count >= 500) { listViewSignal30M_Heikin.Items.RemoveAt(listViewSignal30M_Heikin.Items.Count - 1); }

                                                    DateTime dtInsertedTime = DateTime.Now;

                                                    SignalEventTimeAll_Heikin.Insert(0, dtInsertedTime);
                                                    SignalEventSymbolNameAll_Heikin.Insert(0, SymbolNameDisp[i]);
                                                    SignalEventSymbolOrgAll_Heikin.Insert(0, strSymbol);
                                                    listViewSignalAll_Heikin.Items.Insert(0, new ListViewItem(new string[] { strSymbol, dtInsertedTime.ToString("HH:mm:ss"), SymbolNameDisp[i], "▲", "30M", VolumeToKRW(fUSDToKRWTemp * QuoteVolume[i]), "하이킨" }));
                                                    listViewSignalAll_Heikin.Items[0].ForeColor = _Color.FontColorUp;

                                                    SignalEventTime30M_Heikin.Insert(0, dtInsertedTime);
                                                    SignalEventSymbolName30M_Heikin.Insert(0, SymbolNameDisp[i]);
                                                    SignalEventSymbolOrg30M_Heikin.Insert(0, strSymbol);
                                                    listViewSignal30M_Heikin.Items.Insert(0, new ListViewItem(new string[] { strSymbol, dtInsertedTime.ToString("HH:mm:ss"), SymbolNameDisp[i], "▲", "30M", VolumeToKRW(fUSDToKRWTemp * QuoteVolume[i]), "하이킨" }));
                                                    listViewSignal30M_Heikin.Items[0].ForeColor = _Color.FontColorUp;

                                                    listViewSignalAll_Heikin.EndUpdate();
                                                    listViewSignal30M_Heikin.EndUpdate();
                                                }
                                            }
                                            else if (eChartTypeBuffer == ChartType.Hour1)
                                            {
                                                // Heikin one-hour branch, labelled "60M" like the
                                                // plain rows.
                                                bool bDataExist = false;
                                                for (int j = 0; j < SignalEventSymbolName60M_Heikin.Count; j++)
                                                {
                                                    if (SignalEventSymbolName60M_Heikin[j] == SymbolNameDisp[i])
                                                    {
                                                        bDataExist = true;
                                                        break;
                                                    }
                                                }
                                                if (!bDataExist)
                                                {
                                                    listViewSignalAll_Heikin.BeginUpdate();
                                                    listViewSignal60M_Heikin.BeginUpdate();

                                                    if (listViewSignalAll_Heikin.Items.Count >= 500) { listViewSignalAll_Heikin.Items.RemoveAt(listViewSignalAll_Heikin.Items.Count - 1); }
                                                    if (listViewSignal60M_Heikin.Items.Count >= 500) { listViewSignal60M_Heikin.Items.RemoveAt(listViewSignal60M_Heikin.Items.Count - 1); }

                                                    DateTime dtInsertedTime = DateTime.Now;

                                                    SignalEventTimeAll_Heikin.Insert(0, dtInsertedTime);
                                                    SignalEventSymbolNameAll_Heikin.Insert(0, SymbolNameDisp[i]);
                                                    SignalEventSymbolOrgAll_Heikin.Insert(0, strSymbol);
                                                    listViewSignalAll_Heikin.Items.Insert(0, new ListViewItem(new string[] { strSymbol, dtInsertedTime.ToString("HH:mm:ss"), SymbolNameDisp[i], "▲", "60M", VolumeToKRW(fUSDToKRWTemp * QuoteVolume[i]), "하이킨" }));
                                                    listViewSignalAll_Heikin.Items[0].ForeColor = _Color.FontColorUp;

                                                    SignalEventTime60M_Heikin.Insert(0, dtInsertedTime);
                                                    SignalEventSymbolName60M_Heikin.Insert(0, SymbolNameDisp[i]);
                                                    SignalEventSymbolOrg60M_Heikin.Insert(0, strSymbol);
                                                    listViewSignal60M_Heikin.Items.Insert(0, new ListViewItem(new string[] { strSymbol, dtInsertedTime.ToString("HH:mm:ss"), SymbolNameDisp[i], "▲", "60M", VolumeToKRW(fUSDToKRWTemp * QuoteVolume[i]), "하이킨" }));
                                                    listViewSignal60M_Heikin.Items[0].ForeColor = _Color.FontColorUp;

                                                    listViewSignalAll_Heikin.EndUpdate();
                                                    listViewSignal60M_Heikin.EndUpdate();
                                                }
                                            }
                                        }
                                        else if (cAI_CCI_Trading_Signal.AI_cci_LongShorts[lastCandle].Position == -1)
                                        {
                                            /////////////////////
                                            // 숏 포지션
                                            /////////////////////
                                            if (eChartTypeBuffer == ChartType.Min3)
                                            {
                                            }
                                            else if (eChartTypeBuffer == ChartType.Min5)
                                            {
                                                // Heikin down rows, sharing the Heikin 5M log with
                                                // the Heikin up rows.
                                                bool bDataExist = false;
                                                for (int j = 0; j < SignalEventSymbolName5M_Heikin.Count; j++)
                                                {
                                                    if (SignalEventSymbolName5M_Heikin[j] == SymbolNameDisp[i])
                                                    {
                                                        bDataExist = true;
                                                        break;
                                                    }
                                                }
                                                if (!bDataExist)
                                                {
                                                    listViewSignalAll_Heikin.BeginUpdate();
                                                    listViewSignal5M_Heikin.BeginUpdate();

                                                    if (listViewSignalAll_Heikin.Items.Count >= 500) { listViewSignalAll_Heikin.Items.RemoveAt(listViewSignalAll_Heikin.Items.Count - 1); }
                                                    if (listViewSignal5M_Heikin.Items.Count >= 500) { listViewSignal5M_Heikin.Items.RemoveAt(listViewSignal5M_Heikin.Items.Count - 1); }

                                                    DateTime dtInsertedTime = DateTime.Now;

                                                    SignalEventTimeAll_Heikin.Insert(0, dtInsertedTime);
                                                    SignalEventSymbolNameAll_Heikin.Insert(0, SymbolNameDisp[i]);
                                                    SignalEventSymbolOrgAll_Heikin.Insert(0, strSymbol);
                                                    listViewSignalAll_Heikin.Items.Insert(0, new ListViewItem(new string[] { strSymbol, dtInsertedTime.ToString("HH:mm:ss"), SymbolNameDisp[i], "▼", "5M", VolumeToKRW(fUSDToKRWTemp * QuoteVolume[i]), "하이킨" }));
                                                    listViewSignalAll_Heikin.Items[0].ForeColor = _Color.FontColorDown;

                                                    SignalEventTime5M_Heikin.Insert(0, dtInsertedTime);
                                                    SignalEventSymbolName5M_Heikin.Insert(0, SymbolNameDisp[i]);
                                                    SignalEventSymbolOrg5M_Heikin.Insert(0, strSymbol);
                                                    listViewSignal5M_Heikin.Items.Insert(0, new ListViewItem(new string[] { strSymbol, dtInsertedTime.ToString("HH:mm:ss"), SymbolNameDisp[i], "▼", "5M", VolumeToKRW(fUSDToKRWTemp * QuoteVolume[i]), "하이킨" }));
                                                    listViewSignal5M_Heikin.Items[0].ForeColor = _Color.FontColorDown;

                                                    listViewSignalAll_Heikin.EndUpdate();
                                                    listViewSignal5M_Heikin.EndUpdate();
                                                }
                                            }
                                            else if (eChartTypeBuffer == ChartType.Min15)
                                            {
                                                // Heikin down rows for 15M scans.
                                                bool bDataExist = false;
                                                for (int j = 0; j < SignalEventSymbolName15M_Heikin.Count; j++)
                                                {
                                                    if (SignalEventSymbolName15M_Heikin[j] == SymbolNameDisp[i])
                                                    {
                                                        bDataExist = true;
                                                        break;
                                                    }
                                                }
                                                if (!bDataExist)
                                                {
                                                    listViewSignalAll_Heikin.BeginUpdate();
                                                    listViewSignal15M_Heikin.BeginUpdate();

                                                    if (listViewSignalAll_Heikin.Items.Count >= 500) { listViewSignalAll_Heikin.Items.RemoveAt(listViewSignalAll_Heikin.Items.Count - 1); }
                                                    if (listViewSignal15M_Heikin.Items.Count >= 500) { listViewSignal15M_Heikin.Items.RemoveAt(listViewSignal15M_Heikin.Items.Count - 1); }

                                                    DateTime dtInsertedTime = DateTime.Now;

                                                    SignalEventTimeAll_Heikin.Insert(0, dtInsertedTime);
                                                    SignalEventSymbolNameAll_Heikin.Insert(0, SymbolNameDisp[i]);
                                                    SignalEventSymbolOrgAll_Heikin.Insert(0, strSymbol);
                                                    listViewSignalAll_Heikin.Items.Insert(0, new ListViewItem(new string[] { strSymbol, dtInsertedTime.ToString("HH:mm:ss"), SymbolNameDisp[i], "▼", "15M", VolumeToKRW(fUSDToKRWTemp * QuoteVolume[i]), "하이킨" }));
                                                    listViewSignalAll_Heikin.Items[0].ForeColor = _Color.FontColorDown;

                                                    SignalEventTime15M_Heikin.Insert(0, dtInsertedTime);
                                                    SignalEventSymbolName15M_Heikin.Insert(0, SymbolNameDisp[i]);
                                                    SignalEventSymbolOrg15M_Heikin.Insert(0, strSymbol);
                                                    listViewSignal15M_Heikin.Items.Insert(0, new ListViewItem(new string[] { strSymbol, dtInsertedTime.ToString("HH:mm:ss"), SymbolNameDisp[i], "▼", "15M", VolumeToKRW(fUSDToKRWTemp * QuoteVolume[i]), "하이킨" }));
                                                    listViewSignal15M_Heikin.Items[0].ForeColor = _Color.FontColorDown;

                                                    listViewSignalAll_Heikin.EndUpdate();
                                                    listViewSignal15M_Heikin.EndUpdate();
                                                }
                                            }
                                            else if (eChartTypeBuffer == ChartType.Min30)
                                            {
                                                // Heikin down rows for 30M scans.
                                                bool bDataExist = false;
                                                for (int j = 0; j < SignalEventSymbolName30M_Heikin.Count; j++)
                                                {
                                                    if (SignalEventSymbolName30M_Heikin[j] == SymbolNameDisp[i])
                                                    {
                                                        bDataExist = true;
                                                        break;
                                                    }
                                                }
                                                if (!bDataExist)
                                                {
                                                    listViewSignalAll_Heikin.BeginUpdate();
                                                    listViewSignal30M_Heikin.BeginUpdate();

                                                    if (listViewSignalAll_Heikin.Items.Count >= 500) { listViewSignalAll_Heikin.Items.RemoveAt(listViewSignalAll_Heikin.Items.Count - 1); }
                                                    if (listViewSignal30M_Heikin.Items.Count >= 500) { listViewSignal30M_Heikin.Items.RemoveAt(listViewSignal30M_Heikin.Items.Count - 1); }

                                                    DateTime dtInsertedTime = DateTime.Now;

                                                    SignalEventTimeAll_Heikin.Insert(0, dtInsertedTime);
                                                    SignalEventSymbolNameAll_Heikin.Insert(0, SymbolNameDisp[i]);
                                                    SignalEventSymbolOrgAll_Heikin.Insert(0, strSymbol);
                                                    listViewSignalAll_Heikin.Items.Insert(0, new ListViewItem(new string[] { strSymbol, dtInsertedTime.ToString("HH:mm:ss"), SymbolNameDisp[i], "▼", "30M", VolumeToKRW(fUSDToKRWTemp * QuoteVolume[i]), "하이킨" }));
                                                    listViewSignalAll_Heikin.Items[0].ForeColor = _Color.FontColorDown;

                                                    SignalEventTime30M_Heikin.Insert(0, dtInsertedTime);
                                                    SignalEventSymbolName30M_Heikin.Insert(0, SymbolNameDisp[i]);
                                                    SignalEventSymbolOrg30M_Heikin.Insert(0, strSymbol);
                                                    listViewSignal30M_Heikin.Items.Insert(0, new ListViewItem(new string[] { strSymbol, dtInsertedTime.ToString("HH:mm:ss"), SymbolNameDisp[i], "▼", "30M", VolumeToKRW(fUSDToKRWTemp * QuoteVolume[i]), "하이킨" }));
                                                    listViewSignal30M_Heikin.Items[0].ForeColor = _Color.FontColorDown;

                                                    listViewSignalAll_Heikin.EndUpdate();
                                                    listViewSignal30M_Heikin.EndUpdate();
                                                }
                                            }
                                            else if (eChartTypeBuffer == ChartType.Hour1)
                                            {
                                                // Heikin down rows for one-hour scans.
                                                bool bDataExist = false;
                                                for (int j = 0; j < SignalEventSymbolName60M_Heikin.Count; j++)
                                                {
                                                    if (SignalEventSymbolName60M_Heikin[j] == SymbolNameDisp[i])
                                                    {
                                                        bDataExist = true;
                                                        break;
                                                    }
                                                }
                                                if (!bDataExist)
                                                {
                                                    listViewSignalAll_Heikin.BeginUpdate();
                                                    listViewSignal60M_Heikin.BeginUpdate();

                                                    if (listViewSignalAll_Heikin.Items.Count >= 500) { listViewSignalAll_Heikin.Items.RemoveAt(listViewSignalAll_Heikin.Items.Count - 1); }
                                                    if (listViewSignal60M_Heikin.Items.Count >= 500) { listViewSignal60M_Heikin.Items.RemoveAt(listViewSignal60M_Heikin.Items.Count - 1); }

                                                    DateTime dtInsertedTime = DateTime.Now;

                                                    SignalEventTimeAll_Heikin.Insert(0, dtInsertedTime);
                                                    SignalEventSymbolNameAll_Heikin.Insert(0, SymbolNameDisp[i]);
                                                    SignalEventSymbolOrgAll_Heikin.Insert(0, strSymbol);
                                                    listViewSignalAll_Heikin.Items.Insert(0, new ListViewItem(new string[] { strSymbol, dtInsertedTime.ToString("HH:mm:ss"), SymbolNameDisp[i], "▼", "60M", VolumeToKRW(fUSDToKRWTemp * QuoteVolume[i]), "하이킨" }));
                                                    listViewSignalAll_Heikin.Items[0].ForeColor = _Color.FontColorDown;

                                                    SignalEventTime60M_Heikin.Insert(0, dtInsertedTime);
                                                    SignalEventSymbolName60M_Heikin.Insert(0, SymbolNameDisp[i]);
                                                    SignalEventSymbolOrg60M_Heikin.Insert(0, strSymbol);
                                                    listViewSignal60M_Heikin.Items.Insert(0, new ListViewItem(new string[] { strSymbol, dtInsertedTime.ToString("HH:mm:ss"), SymbolNameDisp[i], "▼", "60M", VolumeToKRW(fUSDToKRWTemp * QuoteVolume[i]), "하이킨" }));
                                                    listViewSignal60M_Heikin.Items[0].ForeColor = _Color.FontColorDown;

                                                    listViewSignalAll_Heikin.EndUpdate();
                                                    listViewSignal60M_Heikin.EndUpdate();
                                                }
                                            }
                                        }
                                    }
                                }
                                // Only symbols that reach this point, with a "success" response
                                // and candles, update the cycle time, so it covers the fetch, both
                                // passes and the previous pacing wait. Example: successes at
                                // 12:00:00.000 and 12:00:00.135 show "135.00ms".
                                dtRecvTimeTemp = System.DateTime.Now;
                                strRecvStatus2 = (dtRecvTimeTemp - dtRecvTimeOld).TotalMilliseconds.ToString("0.00") + "ms";
                                lbTactTime.Text = strRecvStatus2;
                                dtRecvTimeOld = dtRecvTimeTemp;
                                // The star label grows from one to ten stars with each success;
                                // the counter then resets, so the next success shows one star
                                // again.
                                switch (++nRecvLoopCnt)
                                {
                                    case 1: lbServerRecvStatus.Text = "*"; break;
                                    case 2: lbServerRecvStatus.Text = "**"; break;
                                    case 3: lbServerRecvStatus.Text = "***"; break;
                                    case 4: lbServerRecvStatus.Text = "****"; break;
                                    case 5: lbServerRecvStatus.Text = "*****"; break;
                                    case 6: lbServerRecvStatus.Text = "******"; break;
                                    case 7: lbServerRecvStatus.Text = "*******"; break;
                                    case 8: lbServerRecvStatus.Text = "********"; break;
                                    case 9: lbServerRecvStatus.Text = "*********"; break;
                                    case 10: lbServerRecvStatus.Text = "**********"; break;
                                }
                                if (nRecvLoopCnt >= 10)
                                {
                                    nRecvLoopCnt = 0;
                                }
                            }
                        }
                        catch (Exception ep2)
                        {
                            // Kept for the check below; the loop goes on with the next symbol
                            // instead of abandoning the pass.
                            ep = ep2;
                        }

                        // Error path: log to the console, wait 300 ms, and clear the exception so
                        // the next symbol starts clean.
                        if (ep != null)
                        {
                            string sEpMessage = ep.Message;
                            Console.WriteLine($"Error in TaskSignalMonitor Json: {ep.Message}");
                            await Task.Delay(300);
                            ep = null;
                        }
                        else
                        {
                            // Pacing: poll every 10 ms, at most ten times, until 100 ms have
                            // passed since this symbol started. A symbol that took 40 ms waits
                            // about 60 ms more; one that took over 100 ms moves on at once.
                            int nLimit555 = 10;
                            for (int i5 = 0; i5 < nLimit555; i5++)
                            {
                                if ((System.DateTime.Now - dtStartTime).TotalMilliseconds > 100)
                                {
                                    break;
                                }
                                await Task.Delay(10);
                            }
                        }
                    }

                    // Advances the timeframe 5 → 15 → 30 → 60 minutes → back to 5; 3 minutes or
                    // any other value goes to 5. A full cycle therefore takes four passes over the
                    // symbol list.
                    if (eChartTypeBuffer == ChartType.Min3)
                    {
                        eChartTypeBuffer = ChartType.Min5;
                    }
                    else if (eChartTypeBuffer == ChartType.Min5)
                    {
                        eChartTypeBuffer = ChartType.Min15;
                    }
                    else if (eChartTypeBuffer == ChartType.Min15)
                    {
                        eChartTypeBuffer = ChartType.Min30;
                    }
                    else if (eChartTypeBuffer == ChartType.Min30)
                    {
                        eChartTypeBuffer = ChartType.Hour1;
                    }
                    else if (eChartTypeBuffer == ChartType.Hour1)
                    {
                        eChartTypeBuffer = ChartType.Min5;
                    }
                    else
                    {
                        eChartTypeBuffer = ChartType.Min5;
                    }

                    ////////////////////////////////////////////////////////
                    // 텔레그램
                    ////////////////////////////////////////////////////////
                    {
                        // Bookkeeping runs only with TelegramBotUse on and only when the timeframe
                        // selected for the next pass is Min3. It indexes slots 0 to 4, so it needs
                        // at least five ranked symbols and five entries in every slot list.
                        if (TelegramBotUse == true && eChartTypeBuffer == ChartType.Min3)
                        {
                            // First run copies the top five symbols into both name lists and
                            // zeroes the current and previous values.
                            if (bTelegramBotInitialized == false)
                            {
                                bTelegramBotInitialized = true;

                                // 리스트 배열의 초기화
                                for (int j = 0; j < 5; j++)
                                {
                                    ListTelegramBotSymbolName[j] = SymbolNameOrg[j];
                                    ListTelegramBotSymbolName_Old[j] = ListTelegramBotSymbolName[j];

                                    // 30분봉
                                    ListTelegramBotSignalNewWave30M[j] = 0;
                                    ListTelegramBotSignalSignal30M[j] = 0;
                                    ListTelegramBotSignalHeikinNewWave30M[j] = 0;
                                    ListTelegramBotSignalHeikinSignal30M[j] = 0;
                                    ListTelegramBotSignalHeikinInvert30M[j] = 0;

                                    ListTelegramBotSignalNewWave30M_Old[j] = ListTelegramBotSignalNewWave30M[j];
                                    ListTelegramBotSignalSignal30M_Old[j] = ListTelegramBotSignalSignal30M[j];
                                    ListTelegramBotSignalHeikinNewWave30M_Old[j] = ListTelegramBotSignalHeikinNewWave30M[j];
                                    ListTelegramBotSignalHeikinSignal30M_Old[j] = ListTelegramBotSignalHeikinSignal30M[j];
                                    ListTelegramBotSignalHeikinInvert30M_Old[j] = ListTelegramBotSignalHeikinInvert30M[j];

                                    // 60분봉
                                    ListTelegramBotSignalNewWave60M[j] = 0;
                                    ListTelegramBotSignalSignal60M[j] = 0;
                                    ListTelegramBotSignalHeikinNewWave60M[j] = 0;
                                    ListTelegramBotSignalHeikinSignal60M[j] = 0;
                                    ListTelegramBotSignalHeikinInvert60M[j] = 0;

                                    ListTelegramBotSignalNewWave60M_Old[j] = ListTelegramBotSignalNewWave60M[j];
                                    ListTelegramBotSignalSignal60M_Old[j] = ListTelegramBotSignalSignal60M[j];
                                    ListTelegramBotSignalHeikinNewWave60M_Old[j] = ListTelegramBotSignalHeikinNewWave60M[j];
                                    ListTelegramBotSignalHeikinSignal60M_Old[j] = ListTelegramBotSignalHeikinSignal60M[j];
                                    ListTelegramBotSignalHeikinInvert60M_Old[j] = ListTelegramBotSignalHeikinInvert60M[j];

                                }
                            }
                            else
                            {
                                // Later runs compare each of the top five slots with the symbol it
                                // held last time.
                                for (int j = 0; j < 5; j++)
                                {
                                    ListTelegramBotSymbolName[j] = SymbolNameOrg[j];
                                    // Same symbol in the slot: the current values become the
                                    // previous ones, so the next comparison is made against this
                                    // run.
                                    if (ListTelegramBotSymbolName[j] == ListTelegramBotSymbolName_Old[j]) // Symbol이 이전 것이 똑같을 경우
                                    {
                                        ListTelegramBotSymbolName_Old[j] = ListTelegramBotSymbolName[j];

                                        ListTelegramBotSignalNewWave30M_Old[j] = ListTelegramBotSignalNewWave30M[j];
                                        ListTelegramBotSignalSignal30M_Old[j] = ListTelegramBotSignalSignal30M[j];
                                        ListTelegramBotSignalHeikinNewWave30M_Old[j] = ListTelegramBotSignalHeikinNewWave30M[j];
                                        ListTelegramBotSignalHeikinSignal30M_Old[j] = ListTelegramBotSignalHeikinSignal30M[j];
                                        ListTelegramBotSignalHeikinInvert30M_Old[j] = ListTelegramBotSignalHeikinInvert30M[j];

                                        ListTelegramBotSignalNewWave60M_Old[j] = ListTelegramBotSignalNewWave60M[j];
                                        ListTelegramBotSignalSignal60M_Old[j] = ListTelegramBotSignalSignal60M[j];
                                        ListTelegramBotSignalHeikinNewWave60M_Old[j] = ListTelegramBotSignalHeikinNewWave60M[j];
                                        ListTelegramBotSignalHeikinSignal60M_Old[j] = ListTelegramBotSignalHeikinSignal60M[j];
                                        ListTelegramBotSignalHeikinInvert60M_Old[j] = ListTelegramBotSignalHeikinInvert60M[j];
                                    }
                                    else
                                    {
                                        // 이전 심볼 값을 바꾸는 기능 구현

                                        ListTelegramBotSymbolName_Old[j] = ListTelegramBotSymbolName[j];
                                        // The ranking moved a different symbol into this slot, so
                                        // the previous values are zeroed instead of being carried
                                        // over from the old symbol.
                                        ListTelegramBotSignalNewWave30M_Old[j] = 0;
                                        ListTelegramBotSignalSignal30M_Old[j] = 0;
                                        ListTelegramBotSignalHeikinNewWave30M_Old[j] = 0;
                                        ListTelegramBotSignalHeikinSignal30M_Old[j] = 0;
                                        ListTelegramBotSignalHeikinInvert30M_Old[j] = 0;

                                        ListTelegramBotSignalNewWave60M_Old[j] = 0;
                                        ListTelegramBotSignalSignal60M_Old[j] = 0;
                                        ListTelegramBotSignalHeikinNewWave60M_Old[j] = 0;
                                        ListTelegramBotSignalHeikinSignal60M_Old[j] = 0;
                                        ListTelegramBotSignalHeikinInvert60M_Old[j] = 0;
                                    }
                                }

                            }
                        }
                    }
                }
                catch (Exception ep1)
                {
                    // Any failure outside the per-symbol try, such as an index error from
                    // mismatched copies, is logged and the pass starts over after one second with
                    // whatever timeframe was current when it failed.
                    Console.WriteLine($"Error in TaskSignalMonitor: {ep1.Message}");
                    await Task.Delay(1000);
                    continue;
                }
            }
        }
        /// <summary>
        /// Ten-minute cooldown per symbol. It picks one of eight lists by candle style, timeframe
        /// (30 or 60) and direction (1 or -1), prunes entries older than ten minutes and returns
        /// false if the symbol is still listed; otherwise it records the symbol with the current
        /// time and returns true. Other timeframe or direction values return false and change
        /// nothing.
        /// </summary>
        public bool CheckPrevMessageTime(string _strTelegramSymbolName, int _nChartTime, int _nSignalDirection, bool _bIsCandleMode)
        {
            DateTime dtCurrentTime = System.DateTime.Now;
            DateTime dtRegistedTime = DateTime.MinValue;

            // 현재 시간을 기준으로 10분 이전를 구하자
            dtCurrentTime = dtCurrentTime.AddMinutes(-10);
            if (_bIsCandleMode)
            {
                // 시간 경과된 것은 List에서 제거
                if (_nChartTime == 30)
                {
                    if (_nSignalDirection == 1)
                    {
                        // 30분봉 위쪽 ( 신호등은 녹색 )
                        for (int i = 0; i < ListTelegramSignalTime30M_Up.Count; i++)
                        {
                            TelegramSignalTimeStruct _TelegramSignalTime = ListTelegramSignalTime30M_Up[i];
                            // Compared by Ticks; an entry exactly at the cutoff survives this run.
                            if (_TelegramSignalTime.dtSignalTime.Ticks < dtCurrentTime.Ticks)
                            {
                                ListTelegramSignalTime30M_Up.RemoveAt(i);  // 제거
                                // Stepping back keeps the next element, which shifted into index
                                // i, from being skipped.
                                i--; // 리스트에서 항목이 제거되었으므로 인덱스를 하나 감소시켜야 합니다.
                            }
                        }
                        // 이 시점에서 List<심볼명, 발생시간>에 등록된 데이터를 어이 비교 검사
                        bool bDataExist = false;
                        for (int i = 0; i < ListTelegramSignalTime30M_Up.Count; i++)
                        {
                            // Names match by exact, case-sensitive string equality.
                            if (ListTelegramSignalTime30M_Up[i].strSymbolName == _strTelegramSymbolName)
                            {
                                bDataExist = true;
                                break;
                            }
                        }
                        if (bDataExist)
                        {
                            // Symbol Name Data가 존재할 경우
                            return false;
                        }
                        else
                        {
                            // Symbol Name Data가 데이터가 없을 경우
                            TelegramSignalTimeStruct _TelegramSignalTime;
                            // The cooldown starts at the moment of this call, not at the time the
                            // signal itself occurred.
                            _TelegramSignalTime.strSymbolName = _strTelegramSymbolName;
                            _TelegramSignalTime.dtSignalTime = System.DateTime.Now;
                            ListTelegramSignalTime30M_Up.Add(_TelegramSignalTime);
                            return true;
                        }
                    }
                    else if (_nSignalDirection == -1)
                    {
                        // List에서 제거
                        for (int i = 0; i < ListTelegramSignalTime30M_Down.Count; i++)
                        {
                            // Down list pruned the same way as the up list.
                            TelegramSignalTimeStruct _TelegramSignalTime = ListTelegramSignalTime30M_Down[i];
                            if (_TelegramSignalTime.dtSignalTime.Ticks < dtCurrentTime.Ticks)
                            {
                                ListTelegramSignalTime30M_Down.RemoveAt(i);  // 제거
                                i--; // 리스트에서 항목이 제거되었으므로 인덱스를 하나 감소시켜야 합니다.
                            }
                        }

                        // 이 시점에서 List<심볼명, 발생시간>에 등록된 데이터를 어이 비교 검사
                        bool bDataExist = false;
                        for (int i = 0; i < ListTelegramSignalTime30M_Down.Count; i++)
                        {
                            if (ListTelegramSignalTime30M_Down[i].strSymbolName == _strTelegramSymbolName)
                            {
                                bDataExist = true;
                                break;
                            }
                        }
                        if (bDataExist)
                        {
                            // Symbol Name Data가 존재할 경우
                            return false;
                        }
                        else
                        {
                            // Symbol Name Data가 데이터가 없을 경우
                            TelegramSignalTimeStruct _TelegramSignalTime;
                            _TelegramSignalTime.strSymbolName = _strTelegramSymbolName;
                            _TelegramSignalTime.dtSignalTime = System.DateTime.Now;
                            ListTelegramSignalTime30M_Down.Add(_TelegramSignalTime);
                            return true;
                        }
                    }
                }
                else if (_nChartTime == 60)
                {
                    if (_nSignalDirection == 1)
                    {
                        // 60분봉 위쪽 ( 신호등은 녹색 )
                        // List에서 제거
                        for (int i = 0; i < ListTelegramSignalTime60M_Up.Count; i++)
                        {
                            // 60-minute up list pruned the same way as the 30-minute lists.
                            TelegramSignalTimeStruct _TelegramSignalTime = ListTelegramSignalTime60M_Up[i];
                            if (_TelegramSignalTime.dtSignalTime.Ticks < dtCurrentTime.Ticks)
                            {
                                ListTelegramSignalTime60M_Up.RemoveAt(i);  // 제거
                                i--; // 리스트에서 항목이 제거되었으므로 인덱스를 하나 감소시켜야 합니다.
                            }
                        }

                        // 이 시점에서 List<심볼명, 발생시간>에 등록된 데이터를 어이 비교 검사
                        bool bDataExist = false;
                        for (int i = 0; i < ListTelegramSignalTime60M_Up.Count; i++)
                        {
                            if (ListTelegramSignalTime60M_Up[i].strSymbolName == _strTelegramSymbolName)
                            {
                                bDataExist = true;
                                break;
                            }
                        }
                        if (bDataExist)
                        {
                            // Symbol Name Data가 존재할 경우
                            return false;
                        }
                        else
                        {
                            // Symbol Name Data가 데이터가 없을 경우
                            TelegramSignalTimeStruct _TelegramSignalTime;
                            _TelegramSignalTime.strSymbolName = _strTelegramSymbolName;
                            _TelegramSignalTime.dtSignalTime = System.DateTime.Now;
                            ListTelegramSignalTime60M_Up.Add(_TelegramSignalTime);
                            return true;
                        }
                    }
                    else if (_nSignalDirection == -1)
                    {
                        // List에서 제거
                        for (int i = 0; i < ListTelegramSignalTime60M_Down.Count; i++)
                        {
                            // 60-minute down list pruned the same way.
                            TelegramSignalTimeStruct _TelegramSignalTime = ListTelegramSignalTime60M_Down[i];
                            if (_TelegramSignalTime.dtSignalTime.Ticks < dtCurrentTime.Ticks)
                            {
                                ListTelegramSignalTime60M_Down.RemoveAt(i);  // 제거
                                i--; // 리스트에서 항목이 제거되었으므로 인덱스를 하나 감소시켜야 합니다.
                            }
                        }
                        // 이 시점에서 List<심볼명, 발생시간>에 등록된 데이터를 어이 비교 검사
                        bool bDataExist = false;
                        for (int i = 0; i < ListTelegramSignalTime60M_Down.Count; i++)
                        {
                            if (ListTelegramSignalTime60M_Down[i].strSymbolName == _strTelegramSymbolName)
                            {
                                bDataExist = true;
                                break;
                            }
                        }
                        if (bDataExist)
                        {
                            // Symbol Name Data가 존재할 경우
                            return false;
                        }
                        else
                        {
                            // Symbol Name Data가 데이터가 없을 경우
                            TelegramSignalTimeStruct _TelegramSignalTime;
                            _TelegramSignalTime.strSymbolName = _strTelegramSymbolName;
                            _TelegramSignalTime.dtSignalTime = System.DateTime.Now;
                            ListTelegramSignalTime60M_Down.Add(_TelegramSignalTime);
                            return true;
                        }
                    }
                }
            }
            else
            {
                // 시간 경과된 것은 List에서 제거
                if (_nChartTime == 30)
                {
                    if (_nSignalDirection == 1)
                    {
                        // Heikin-Ashi calls use their own lists, so a candle alert and a Heikin
                        // alert for the same symbol do not block each other.
                        for (int i = 0; i < ListTelegramHeikinSignalTime30M_Up.Count; i++)
                        {
                            TelegramSignalTimeStruct _TelegramSignalTime = ListTelegramHeikinSignalTime30M_Up[i];
                            if (_TelegramSignalTime.dtSignalTime.Ticks < dtCurrentTime.Ticks)
                            {
                                ListTelegramHeikinSignalTime30M_Up.RemoveAt(i);  // 제거
                                i--; // 리스트에서 항목이 제거되었으므로 인덱스를 하나 감소시켜야 합니다.
                            }
                        }
                        // 이 시점에서 List<심볼명, 발생시간>에 등록된 데이터를 어이 비교 검사
                        bool bDataExist = false;
                        for (int i = 0; i < ListTelegramHeikinSignalTime30M_Up.Count; i++)
                        {
                            if (ListTelegramHeikinSignalTime30M_Up[i].strSymbolName == _strTelegramSymbolName)
                            {
                                bDataExist = true;
                                break;
                            }
                        }
                        if (bDataExist)
                        {
                            // Symbol Name Data가 존재할 경우
                            return false;
                        }
                        else
                        {
                            // Symbol Name Data가 데이터가 없을 경우
                            TelegramSignalTimeStruct _TelegramSignalTime;
                            _TelegramSignalTime.strSymbolName = _strTelegramSymbolName;
                            _TelegramSignalTime.dtSignalTime = System.DateTime.Now;
                            ListTelegramHeikinSignalTime30M_Up.Add(_TelegramSignalTime);
                            return true;
                        }
                    }
                    else if (_nSignalDirection == -1)
                    {
                        // List에서 제거
                        for (int i = 0; i < ListTelegramHeikinSignalTime30M_Down.Count; i++)
                        {
                            // Heikin 30-minute down list, pruned and checked like the others.
                            TelegramSignalTimeStruct _TelegramSignalTime = ListTelegramHeikinSignalTime30M_Down[i];
                            if (_TelegramSignalTime.dtSignalTime.Ticks < dtCurrentTime.Ticks)
                            {
                                ListTelegramHeikinSignalTime30M_Down.RemoveAt(i);  // 제거
                                i--; // 리스트에서 항목이 제거되었으므로 인덱스를 하나 감소시켜야 합니다.
                            }
                        }

                        // 이 시점에서 List<심볼명, 발생시간>에 등록된 데이터를 어이 비교 검사
                        bool bDataExist = false;
                        for (int i = 0; i < ListTelegramHeikinSignalTime30M_Down.Count; i++)
                        {
                            if (ListTelegramHeikinSignalTime30M_Down[i].strSymbolName == _strTelegramSymbolName)
                            {
                                bDataExist = true;
                                break;
                            }
                        }
                        if (bDataExist)
                        {
                            // Symbol Name Data가 존재할 경우
                            return false;
                        }
                        else
                        {
                            // Symbol Name Data가 데이터가 없을 경우
                            TelegramSignalTimeStruct _TelegramSignalTime;
                            _TelegramSignalTime.strSymbolName = _strTelegramSymbolName;
                            _TelegramSignalTime.dtSignalTime = System.DateTime.Now;
                            ListTelegramHeikinSignalTime30M_Down.Add(_TelegramSignalTime);
                            return true;
                        }
                    }
                }
                else if (_nChartTime == 60)
                {
                    if (_nSignalDirection == 1)
                    {
                        // List에서 제거
                        for (int i = 0; i < ListTelegramHeikinSignalTime60M_Up.Count; i++)
                        {
                            // Heikin 60-minute up list, pruned and checked like the others.
                            TelegramSignalTimeStruct _TelegramSignalTime = ListTelegramHeikinSignalTime60M_Up[i];
                            if (_TelegramSignalTime.dtSignalTime.Ticks < dtCurrentTime.Ticks)
                            {
                                ListTelegramHeikinSignalTime60M_Up.RemoveAt(i);  // 제거
                                i--; // 리스트에서 항목이 제거되었으므로 인덱스를 하나 감소시켜야 합니다.
                            }
                        }

                        // 이 시점에서 List<심볼명, 발생시간>에 등록된 데이터를 어이 비교 검사
                        bool bDataExist = false;
                        for (int i = 0; i < ListTelegramHeikinSignalTime60M_Up.Count; i++)
                        {
                            if (ListTelegramHeikinSignalTime60M_Up[i].strSymbolName == _strTelegramSymbolName)
                            {
                                bDataExist = true;
                                break;
                            }
                        }
                        if (bDataExist)
                        {
                            // Symbol Name Data가 존재할 경우
                            return false;
                        }
                        else
                        {
                            // Symbol Name Data가 데이터가 없을 경우
                            TelegramSignalTimeStruct _TelegramSignalTime;
                            _TelegramSignalTime.strSymbolName = _strTelegramSymbolName;
                            _TelegramSignalTime.dtSignalTime = System.DateTime.Now;
                            ListTelegramHeikinSignalTime60M_Up.Add(_TelegramSignalTime);
                            return true;
                        }
                    }
                    else if (_nSignalDirection == -1)
                    {

                        // List에서 제거
                        for (int i = 0; i < ListTelegramHeikinSignalTime60M_Down.Count; i++)
                        {
                            // Heikin 60-minute down list, pruned and checked like the others.
                            TelegramSignalTimeStruct _TelegramSignalTime = ListTelegramHeikinSignalTime60M_Down[i];
                            if (_TelegramSignalTime.dtSignalTime.Ticks < dtCurrentTime.Ticks)
                            {
                                ListTelegramHeikinSignalTime60M_Down.RemoveAt(i);  // 제거
                                i--; // 리스트에서 항목이 제거되었으므로 인덱스를 하나 감소시켜야 합니다.
                            }
                        }
                        // 이 시점에서 List<심볼명, 발생시간>에 등록된 데이터를 어이 비교 검사
                        bool bDataExist = false;
                        for (int i = 0; i < ListTelegramHeikinSignalTime60M_Down.Count; i++)
                        {
                            if (ListTelegramHeikinSignalTime60M_Down[i].strSymbolName == _strTelegramSymbolName)
                            {
                                bDataExist = true;
                                break;
                            }
                        }
                        if (bDataExist)
                        {
                            // Symbol Name Data가 존재할 경우
                            return false;
                        }
                        else
                        {
                            // Symbol Name Data가 데이터가 없을 경우
                            TelegramSignalTimeStruct _TelegramSignalTime;
                            _TelegramSignalTime.strSymbolName = _strTelegramSymbolName;
                            _TelegramSignalTime.dtSignalTime = System.DateTime.Now;
                            ListTelegramHeikinSignalTime60M_Down.Add(_TelegramSignalTime);
                            return true;
                        }
                    }
                }
            }
            // Reached only when the timeframe or direction matches none of the cases.
            return false;
        }
        /// <summary>
        /// Renders the whole form at its outer size into a new bitmap; the caller owns the bitmap
        /// and must dispose it.
        /// </summary>
        private Bitmap CaptureForm(Form form)
        {
            Bitmap bitmap = new Bitmap(form.Width, form.Height);
            form.DrawToBitmap(bitmap, new Rectangle(0, 0, form.Width, form.Height));
            return bitmap;
        }



        /// <summary>
        /// All ten list views share the same bounds in the designer, so visibility alone decides
        /// which one is seen. Each timeframe handler shows exactly one view of the current style,
        /// hides the other nine and highlights its own button.
        /// </summary>
        private void btnChartTimeAll_Click(object sender, EventArgs e)
        {
            if (bIsCandleMode == true)
            {
                listViewSignalAll.Visible = true;
                listViewSignal5M.Visible = false;
                listViewSignal15M.Visible = false;
                listViewSignal30M.Visible = false;
                listViewSignal60M.Visible = false;

                listViewSignalAll_Heikin.Visible = false;
                listViewSignal5M_Heikin.Visible = false;
                listViewSignal15M_Heikin.Visible = false;
                listViewSignal30M_Heikin.Visible = false;
                listViewSignal60M_Heikin.Visible = false;
            }
            else
            {
                listViewSignalAll_Heikin.Visible = true;

                listViewSignalAll.Visible = false;
                listViewSignal5M.Visible = false;
                listViewSignal15M.Visible = false;
                listViewSignal30M.Visible = false;
                listViewSignal60M.Visible = false;

                listViewSignal5M_Heikin.Visible = false;
                listViewSignal15M_Heikin.Visible = false;
                listViewSignal30M_Heikin.Visible = false;
                listViewSignal60M_Heikin.Visible = false;
            }

            btnChartTimeAll.BackColor = Color.DeepSkyBlue;
            btnChartTime5Min.BackColor = Color.DimGray;
            btnChartTime15Min.BackColor = Color.DimGray;
            btnChartTime30Min.BackColor = Color.DimGray;
            btnChartTime1Hour.BackColor = Color.DimGray;

            // 0 marks the All view, so the mode radios can re-run this handler.
            nTimeFrame = 0;
        }

        /// <summary>
        /// Shows the 5M view of the current style and hides the other nine.
        /// </summary>
        private void btnChartTime5Min_Click(object sender, EventArgs e)
        {
            if (bIsCandleMode == true)
            {
                listViewSignal5M.Visible = true;
                listViewSignalAll.Visible = false;
                listViewSignal15M.Visible = false;
                listViewSignal30M.Visible = false;
                listViewSignal60M.Visible = false;

                listViewSignalAll_Heikin.Visible = false;
                listViewSignal5M_Heikin.Visible = false;
                listViewSignal15M_Heikin.Visible = false;
                listViewSignal30M_Heikin.Visible = false;
                listViewSignal60M_Heikin.Visible = false;
            }
            else
            {
                listViewSignal5M_Heikin.Visible = true;

                listViewSignalAll.Visible = false;
                listViewSignal5M.Visible = false;
                listViewSignal15M.Visible = false;
                listViewSignal30M.Visible = false;
                listViewSignal60M.Visible = false;

                listViewSignalAll_Heikin.Visible = false;
                listViewSignal15M_Heikin.Visible = false;
                listViewSignal30M_Heikin.Visible = false;
                listViewSignal60M_Heikin.Visible = false;
            }
            btnChartTimeAll.BackColor = Color.DimGray;
            btnChartTime5Min.BackColor = Color.DeepSkyBlue;
            btnChartTime15Min.BackColor = Color.DimGray;
            btnChartTime30Min.BackColor = Color.DimGray;
            btnChartTime1Hour.BackColor = Color.DimGray;

            // Stored so a later style change re-shows the 5M view in the other style.
            nTimeFrame = 5;
        }

        /// <summary>
        /// Shows the 15M view of the current style and hides the other nine.
        /// </summary>
        private void btnChartTime15Min_Click(object sender, EventArgs e)
        {
            if (bIsCandleMode == true)
            {
                listViewSignal15M.Visible = true;
                listViewSignalAll.Visible = false;
                listViewSignal5M.Visible = false;
                listViewSignal30M.Visible = false;
                listViewSignal60M.Visible = false;

                listViewSignalAll_Heikin.Visible = false;
                listViewSignal5M_Heikin.Visible = false;
                listViewSignal15M_Heikin.Visible = false;
                listViewSignal30M_Heikin.Visible = false;
                listViewSignal60M_Heikin.Visible = false;
            }
            else
            {
                listViewSignal15M_Heikin.Visible = true;

                listViewSignalAll.Visible = false;
                listViewSignal5M.Visible = false;
                listViewSignal15M.Visible = false;
                listViewSignal30M.Visible = false;
                listViewSignal60M.Visible = false;

                listViewSignalAll_Heikin.Visible = false;
                listViewSignal5M_Heikin.Visible = false;
                listViewSignal30M_Heikin.Visible = false;
                listViewSignal60M_Heikin.Visible = false;
            }
            btnChartTimeAll.BackColor = Color.DimGray;
            btnChartTime5Min.BackColor = Color.DimGray;
            btnChartTime15Min.BackColor = Color.DeepSkyBlue;
            btnChartTime30Min.BackColor = Color.DimGray;
            btnChartTime1Hour.BackColor = Color.DimGray;

            nTimeFrame = 15;
        }

        /// <summary>
        /// Shows the 30M view of the current style and hides the other nine.
        /// </summary>
        private void btnChartTime30Min_Click(object sender, EventArgs e)
        {
            if (bIsCandleMode == true)
            {
                listViewSignal30M.Visible = true;
                listViewSignalAll.Visible = false;
                listViewSignal5M.Visible = false;
                listViewSignal15M.Visible = false;
                listViewSignal60M.Visible = false;

                listViewSignalAll_Heikin.Visible = false;
                listViewSignal5M_Heikin.Visible = false;
                listViewSignal15M_Heikin.Visible = false;
                listViewSignal30M_Heikin.Visible = false;
                listViewSignal60M_Heikin.Visible = false;
            }
            else
            {
                listViewSignal30M_Heikin.Visible = true;

                listViewSignalAll.Visible = false;
                listViewSignal5M.Visible = false;
                listViewSignal15M.Visible = false;
                listViewSignal30M.Visible = false;
                listViewSignal60M.Visible = false;

                listViewSignalAll_Heikin.Visible = false;
                listViewSignal5M_Heikin.Visible = false;
                listViewSignal15M_Heikin.Visible = false;
                listViewSignal60M_Heikin.Visible = false;
            }
            btnChartTimeAll.BackColor = Color.DimGray;
            btnChartTime5Min.BackColor = Color.DimGray;
            btnChartTime15Min.BackColor = Color.DimGray;
            btnChartTime30Min.BackColor = Color.DeepSkyBlue;
            btnChartTime1Hour.BackColor = Color.DimGray;

            nTimeFrame = 30;
        }

        /// <summary>
        /// Shows the hourly view of the current style and hides the other nine.
        /// </summary>
        private void btnChartTime1Hour_Click(object sender, EventArgs e)
        {
            if (bIsCandleMode == true)
            {
                listViewSignal60M.Visible = true;
                listViewSignalAll.Visible = false;
                listViewSignal5M.Visible = false;
                listViewSignal15M.Visible = false;
                listViewSignal30M.Visible = false;

                listViewSignalAll_Heikin.Visible = false;
                listViewSignal5M_Heikin.Visible = false;
                listViewSignal15M_Heikin.Visible = false;
                listViewSignal30M_Heikin.Visible = false;
                listViewSignal60M_Heikin.Visible = false;
            }
            else
            {
                listViewSignal60M_Heikin.Visible = true;

                listViewSignalAll.Visible = false;
                listViewSignal5M.Visible = false;
                listViewSignal15M.Visible = false;
                listViewSignal30M.Visible = false;
                listViewSignal60M.Visible = false;

                listViewSignalAll_Heikin.Visible = false;
                listViewSignal5M_Heikin.Visible = false;
                listViewSignal15M_Heikin.Visible = false;
                listViewSignal30M_Heikin.Visible = false;
            }

            btnChartTimeAll.BackColor = Color.DimGray;
            btnChartTime5Min.BackColor = Color.DimGray;
            btnChartTime15Min.BackColor = Color.DimGray;
            btnChartTime30Min.BackColor = Color.DimGray;
            btnChartTime1Hour.BackColor = Color.DeepSkyBlue;

            nTimeFrame = 60;
        }

        /// <summary>
        /// Switching style keeps the timeframe: the stored nTimeFrame picks the handler to re-run,
        /// which now shows the plain view for that timeframe. A value outside 0, 5, 15, 30 and 60
        /// changes the flag but no view.
        /// </summary>
        private void radCandleMode_Click(object sender, EventArgs e)
        {
            bIsCandleMode = true;
            switch (nTimeFrame)
            {
                case 0: btnChartTimeAll_Click(null, null); break;
                case 5: btnChartTime5Min_Click(null, null); break;
                case 15: btnChartTime15Min_Click(null, null); break;
                case 30: btnChartTime30Min_Click(null, null); break;
                case 60: btnChartTime1Hour_Click(null, null); break;
            }
        }

        /// <summary>
        /// Heikin-Ashi counterpart: the same re-run now shows the _Heikin view for the stored
        /// timeframe.
        /// </summary>
        private void radHeikinAshiMode_Click(object sender, EventArgs e)
        {
            bIsCandleMode = false;
            switch (nTimeFrame)
            {
                case 0: btnChartTimeAll_Click(null, null); break;
                case 5: btnChartTime5Min_Click(null, null); break;
                case 15: btnChartTime15Min_Click(null, null); break;
                case 30: btnChartTime30Min_Click(null, null); break;
                case 60: btnChartTime1Hour_Click(null, null); break;
            }
        }

        /// <summary>
        /// Opens the clicked hit on the chart form: the exchange symbol from hidden column 0 goes
        /// into FormChartMain's symbol buffer, chart mode 0 is set, and the interval text from
        /// column 4 selects the chart's timeframe handler. With no row selected it does nothing.
        /// </summary>
        private void listViewSignalAll_Click(object sender, EventArgs e)
        {
            int nRowIndex;

            nRowIndex = listViewSignalAll.SelectedIndices.Count > 0 ? listViewSignalAll.SelectedIndices[0] : -1;
            if (nRowIndex < 0)
            {
                return;
            }
            string strSymbol = listViewSignalAll.Items[nRowIndex].SubItems[0].Text;
            string strChartTime = listViewSignalAll.Items[nRowIndex].SubItems[4].Text;
            string strDir = listViewSignalAll.Items[nRowIndex].SubItems[6].Text;
            FormChartMain.pMain.strSymbolBuffer = strSymbol;
            FormChartMain.nChartMode = 0; // 일반모드, 
            // Interval texts other than 5M, 15M, 30M and 60M leave the chart's timeframe as it
            // was.
            switch (strChartTime)
            {
                case "5M": FormChartMain.pMain.btnChartTime5Min_Click(null, null); break;
                case "15M": FormChartMain.pMain.btnChartTime15Min_Click(null, null); break;
                case "30M": FormChartMain.pMain.btnChartTime30Min_Click(null, null); break;
                case "60M": FormChartMain.pMain.btnChartTime1Hour_Click(null, null); break;
            }
            // Afterwards the chart's candle radio is checked and its fVolumeOld reset to zero.
            FormChartMain.pMain.radCandleMode.Checked = true;
            FormChartMain.pMain.fVolumeOld = 0;
        }

        /// <summary>
        /// Same steps as the All click handler, reading the row from the 5M view.
        /// </summary>
        private void listViewSignal5M_Click(object sender, EventArgs e)
        {
            int nRowIndex;

            nRowIndex = listViewSignal5M.SelectedIndices.Count > 0 ? listViewSignal5M.SelectedIndices[0] : -1;
            if (nRowIndex < 0)
            {
                return;
            }
            string strSymbol = listViewSignal5M.Items[nRowIndex].SubItems[0].Text;
            string strChartTime = listViewSignal5M.Items[nRowIndex].SubItems[4].Text;
            string strDir = listViewSignal5M.Items[nRowIndex].SubItems[6].Text;
            FormChartMain.pMain.strSymbolBuffer = strSymbol;
            FormChartMain.nChartMode = 0; // 일반모드, 
            switch (strChartTime)
            {
                case "5M": FormChartMain.pMain.btnChartTime5Min_Click(null, null); break;
                case "15M": FormChartMain.pMain.btnChartTime15Min_Click(null, null); break;
                case "30M": FormChartMain.pMain.btnChartTime30Min_Click(null, null); break;
                case "60M": FormChartMain.pMain.btnChartTime1Hour_Click(null, null); break;
            }
            FormChartMain.pMain.radCandleMode.Checked = true;
            FormChartMain.pMain.fVolumeOld = 0;
        }

        /// <summary>
        /// Same steps, reading the row from the 15M view.
        /// </summary>
        private void listViewSignal15M_Click(object sender, EventArgs e)
        {
            int nRowIndex;

            nRowIndex = listViewSignal15M.SelectedIndices.Count > 0 ? listViewSignal15M.SelectedIndices[0] : -1;
            if (nRowIndex < 0)
            {
                return;
            }
            string strSymbol = listViewSignal15M.Items[nRowIndex].SubItems[0].Text;
            string strChartTime = listViewSignal15M.Items[nRowIndex].SubItems[4].Text;
            string strDir = listViewSignal15M.Items[nRowIndex].SubItems[6].Text;
            FormChartMain.pMain.strSymbolBuffer = strSymbol;
            FormChartMain.nChartMode = 0; // 일반모드, 
            switch (strChartTime)
            {
                case "5M": FormChartMain.pMain.btnChartTime5Min_Click(null, null); break;
                case "15M": FormChartMain.pMain.btnChartTime15Min_Click(null, null); break;
                case "30M": FormChartMain.pMain.btnChartTime30Min_Click(null, null); break;
                case "60M": FormChartMain.pMain.btnChartTime1Hour_Click(null, null); break;
            }
            FormChartMain.pMain.radCandleMode.Checked = true;
            FormChartMain.pMain.fVolumeOld = 0;
        }

        /// <summary>
        /// Same steps, reading the row from the 30M view.
        /// </summary>
        private void listViewSignal30M_Click(object sender, EventArgs e)
        {
            int nRowIndex;

            nRowIndex = listViewSignal30M.SelectedIndices.Count > 0 ? listViewSignal30M.SelectedIndices[0] : -1;
            if (nRowIndex < 0)
            {
                return;
            }
            string strSymbol = listViewSignal30M.Items[nRowIndex].SubItems[0].Text;
            string strChartTime = listViewSignal30M.Items[nRowIndex].SubItems[4].Text;
            string strDir = listViewSignal30M.Items[nRowIndex].SubItems[6].Text;
            FormChartMain.pMain.strSymbolBuffer = strSymbol;
            FormChartMain.nChartMode = 0; // 일반모드, 
            switch (strChartTime)
            {
                case "5M": FormChartMain.pMain.btnChartTime5Min_Click(null, null); break;
                case "15M": FormChartMain.pMain.btnChartTime15Min_Click(null, null); break;
                case "30M": FormChartMain.pMain.btnChartTime30Min_Click(null, null); break;
                case "60M": FormChartMain.pMain.btnChartTime1Hour_Click(null, null); break;
            }
            FormChartMain.pMain.radCandleMode.Checked = true;
            FormChartMain.pMain.fVolumeOld = 0;
        }

        /// <summary>
        /// Same steps, reading the row from the hourly view.
        /// </summary>
        private void listViewSignal60M_Click(object sender, EventArgs e)
        {
            int nRowIndex;

            nRowIndex = listViewSignal60M.SelectedIndices.Count > 0 ? listViewSignal60M.SelectedIndices[0] : -1;
            if (nRowIndex < 0)
            {
                return;
            }
            string strSymbol = listViewSignal60M.Items[nRowIndex].SubItems[0].Text;
            string strChartTime = listViewSignal60M.Items[nRowIndex].SubItems[4].Text;
            string strDir = listViewSignal60M.Items[nRowIndex].SubItems[6].Text;
            FormChartMain.pMain.strSymbolBuffer = strSymbol;
            FormChartMain.nChartMode = 0; // 일반모드, 
            switch (strChartTime)
            {
                case "5M": FormChartMain.pMain.btnChartTime5Min_Click(null, null); break;
                case "15M": FormChartMain.pMain.btnChartTime15Min_Click(null, null); break;
                case "30M": FormChartMain.pMain.btnChartTime30Min_Click(null, null); break;
                case "60M": FormChartMain.pMain.btnChartTime1Hour_Click(null, null); break;
            }
            FormChartMain.pMain.radCandleMode.Checked = true;
            FormChartMain.pMain.fVolumeOld = 0;
        }



        /// <summary>
        /// Heikin-Ashi version: it sets chart mode 1 and checks the chart's Heikin-Ashi radio,
        /// otherwise following the plain click handlers.
        /// </summary>
        private void listViewSignalAll_Heikin_Click(object sender, EventArgs e)
        {
            int nRowIndex;

            nRowIndex = listViewSignalAll_Heikin.SelectedIndices.Count > 0 ? listViewSignalAll_Heikin.SelectedIndices[0] : -1;
            if (nRowIndex < 0)
            {
                return;
            }
            string strSymbol = listViewSignalAll_Heikin.Items[nRowIndex].SubItems[0].Text;
            string strChartTime = listViewSignalAll_Heikin.Items[nRowIndex].SubItems[4].Text;
            string strDir = listViewSignalAll_Heikin.Items[nRowIndex].SubItems[5].Text;
            FormChartMain.pMain.strSymbolBuffer = strSymbol;
            FormChartMain.nChartMode = 1; // 하이킨 모드, 
            switch (strChartTime)
            {
                case "5M": FormChartMain.pMain.btnChartTime5Min_Click(null, null); break;
                case "15M": FormChartMain.pMain.btnChartTime15Min_Click(null, null); break;
                case "30M": FormChartMain.pMain.btnChartTime30Min_Click(null, null); break;
                case "60M": FormChartMain.pMain.btnChartTime1Hour_Click(null, null); break;
            }
            FormChartMain.pMain.radHeikinAshiMode.Checked = true;
            FormChartMain.pMain.fVolumeOld = 0;
        }

        /// <summary>
        /// Same Heikin steps, reading the row from the Heikin 5M view.
        /// </summary>
        private void listViewSignal5M_Heikin_Click(object sender, EventArgs e)
        {
            int nRowIndex;

            nRowIndex = listViewSignal5M_Heikin.SelectedIndices.Count > 0 ? listViewSignal5M_Heikin.SelectedIndices[0] : -1;
            if (nRowIndex < 0)
            {
                return;
            }
            string strSymbol = listViewSignal5M_Heikin.Items[nRowIndex].SubItems[0].Text;
            string strChartTime = listViewSignal5M_Heikin.Items[nRowIndex].SubItems[4].Text;
            string strDir = listViewSignal5M_Heikin.Items[nRowIndex].SubItems[5].Text;
            FormChartMain.pMain.strSymbolBuffer = strSymbol;
            FormChartMain.nChartMode = 1; // 하이킨 모드, 
            switch (strChartTime)
            {
                case "5M": FormChartMain.pMain.btnChartTime5Min_Click(null, null); break;
                case "15M": FormChartMain.pMain.btnChartTime15Min_Click(null, null); break;
                case "30M": FormChartMain.pMain.btnChartTime30Min_Click(null, null); break;
                case "60M": FormChartMain.pMain.btnChartTime1Hour_Click(null, null); break;
            }
            FormChartMain.pMain.radHeikinAshiMode.Checked = true;
            FormChartMain.pMain.fVolumeOld = 0;
        }

        /// <summary>
        /// Same Heikin steps, reading the row from the Heikin 15M view.
        /// </summary>
        private void listViewSignal15M_Heikin_Click(object sender, EventArgs e)
        {
            int nRowIndex;

            nRowIndex = listViewSignal15M_Heikin.SelectedIndices.Count > 0 ? listViewSignal15M_Heikin.SelectedIndices[0] : -1;
            if (nRowIndex < 0)
            {
                return;
            }
            string strSymbol = listViewSignal15M_Heikin.Items[nRowIndex].SubItems[0].Text;
            string strChartTime = listViewSignal15M_Heikin.Items[nRowIndex].SubItems[4].Text;
            string strDir = listViewSignal15M_Heikin.Items[nRowIndex].SubItems[5].Text;
            FormChartMain.pMain.strSymbolBuffer = strSymbol;
            FormChartMain.nChartMode = 1; // 하이킨 모드, 
            switch (strChartTime)
            {
                case "5M": FormChartMain.pMain.btnChartTime5Min_Click(null, null); break;
                case "15M": FormChartMain.pMain.btnChartTime15Min_Click(null, null); break;
                case "30M": FormChartMain.pMain.btnChartTime30Min_Click(null, null); break;
                case "60M": FormChartMain.pMain.btnChartTime1Hour_Click(null, null); break;
            }
            FormChartMain.pMain.radHeikinAshiMode.Checked = true;
            FormChartMain.pMain.fVolumeOld = 0;
        }

        /// <summary>
        /// Same Heikin steps, reading the row from the Heikin 30M view.
        /// </summary>
        private void listViewSignal30M_Heikin_Click(object sender, EventArgs e)
        {
            int nRowIndex;

            nRowIndex = listViewSignal30M_Heikin.SelectedIndices.Count > 0 ? listViewSignal30M_Heikin.SelectedIndices[0] : -1;
            if (nRowIndex < 0)
            {
                return;
            }
            string strSymbol = listViewSignal30M_Heikin.Items[nRowIndex].SubItems[0].Text;
            string strChartTime = listViewSignal30M_Heikin.Items[nRowIndex].SubItems[4].Text;
            string strDir = listViewSignal30M_Heikin.Items[nRowIndex].SubItems[5].Text;
            FormChartMain.pMain.strSymbolBuffer = strSymbol;
            FormChartMain.nChartMode = 1; // 하이킨 모드, 
            switch (strChartTime)
            {
                case "5M": FormChartMain.pMain.btnChartTime5Min_Click(null, null); break;
                case "15M": FormChartMain.pMain.btnChartTime15Min_Click(null, null); break;
                case "30M": FormChartMain.pMain.btnChartTime30Min_Click(null, null); break;
                case "60M": FormChartMain.pMain.btnChartTime1Hour_Click(null, null); break;
            }
            FormChartMain.pMain.radHeikinAshiMode.Checked = true;
            FormChartMain.pMain.fVolumeOld = 0;
        }

        /// <summary>
        /// Same Heikin steps, reading the row from the Heikin hourly view.
        /// </summary>
        private void listViewSignal60M_Heikin_Click(object sender, EventArgs e)
        {
            int nRowIndex;

            nRowIndex = listViewSignal60M_Heikin.SelectedIndices.Count > 0 ? listViewSignal60M_Heikin.SelectedIndices[0] : -1;
            if (nRowIndex < 0)
            {
                return;
            }
            string strSymbol = listViewSignal60M_Heikin.Items[nRowIndex].SubItems[0].Text;
            string strChartTime = listViewSignal60M_Heikin.Items[nRowIndex].SubItems[4].Text;
            string strDir = listViewSignal60M_Heikin.Items[nRowIndex].SubItems[5].Text;
            FormChartMain.pMain.strSymbolBuffer = strSymbol;
            FormChartMain.nChartMode = 1; // 하이킨 모드, 
            switch (strChartTime)
            {
                case "5M": FormChartMain.pMain.btnChartTime5Min_Click(null, null); break;
                case "15M": FormChartMain.pMain.btnChartTime15Min_Click(null, null); break;
                case "30M": FormChartMain.pMain.btnChartTime30Min_Click(null, null); break;
                case "60M": FormChartMain.pMain.btnChartTime1Hour_Click(null, null); break;
            }
            FormChartMain.pMain.radHeikinAshiMode.Checked = true;
            FormChartMain.pMain.fVolumeOld = 0;
        }
    }
}
