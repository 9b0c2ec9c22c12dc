/*
 * Runs the main chart's two background loops. The receive loop polls futures candles for the
 * selected symbol and chart type, waiting 300 ms between passes. It parses them into CandleData
 * and publishes them by replacing candleList_Buffer. The draw loop waits 30 ms between passes: it
 * copies that buffer, merges the live ticker price into the newest candle, updates the header
 * labels and redraws. The loops share state only through fields: candleList_Buffer, the symbol and
 * type buffers, fVolumeOld, and the layout and scroll fields. The receive loop starts the draw
 * loop and the other forms' tasks behind the bTaskDrawChartStarted flag, after its first non-empty
 * parse. When nGrade is above zero, each receive pass also runs an analysis chain on its own list,
 * and the timeframe buttons only change eChartTypeBuffer and force a redraw.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;
using Color = System.Drawing.Color;
using Pen = System.Drawing.Pen;
using TextBox = System.Windows.Forms.TextBox;

namespace DrareMex
{
    public partial class FormChartMain : Form
    {
        /// <summary>
        /// Polling loop. Each pass fetches the candle list, replaces candleList_Buffer, updates the
        /// tact-time and receive-indicator labels, predicts the next candle time and, when nGrade
        /// is above zero, runs the analysis. Every pass ends with a 300 ms wait, either at the
        /// bottom of the loop or in the inner catch before continue, so a failing request never
        /// makes the loop spin.
        /// </summary>
        private async Task TaskReciveCandleData()
        {
            string strSymbol = strSymbolBuffer;
            ChartType eChartType = eChartTypeBuffer;
            string[][] candleData;
            Int64 iTime = 0;
            double fOpen = 0;
            double fLow = 0;
            double fHigh = 0;
            double fClose = 0;
            double fVolume = 0;
            double fTurnOver = 0;
            // timeRecvOld only moves on a successful response, so the tact label shows the gap
            // between successes and a run of failed passes appears as one long tact time.
            DateTime timeRecvOld = DateTime.Now;
            DateTime timeCandle;
            DateTime timeRecv = DateTime.Now;
            string strTemp1 = "ms";
            
            TimeframeKind SpikeEngineV8TimeframeKind = TimeframeKind.M15;

            // The flag is checked only between passes, so a pass already under way finishes before
            // the loop stops.
            while (FormMain.pMain.bIsLicense)
            {
                try
                {
                    // Symbol and type are copied into locals once per pass, so the request, the
                    // parsed candles and the V8 engine all use the same pair even if the buffers
                    // change mid-pass.
                    strSymbol = strSymbolBuffer;
                    eChartType = eChartTypeBuffer;

                   
                    // Day1, Week1 and any other unlisted type fall to the default M60 for the V8
                    // engine.
                    switch (eChartType)
                    {
                        case ChartType.Min1:
                            SpikeEngineV8TimeframeKind = TimeframeKind.M1;    // V8 엔진과 동일
                            break;
                        case ChartType.Min3:
                            SpikeEngineV8TimeframeKind = TimeframeKind.M3;    // V8 엔진과 동일
                            break;
                        case ChartType.Min5:
                            SpikeEngineV8TimeframeKind = TimeframeKind.M5;    // V8 엔진과 동일
                            break;
                        case ChartType.Min15:
                            SpikeEngineV8TimeframeKind = TimeframeKind.M15;   // V8 엔진과 동일
                            break;
                        case ChartType.Min30:
                            SpikeEngineV8TimeframeKind = TimeframeKind.M30;   // V8 엔진과 동일
                            break;
                        case ChartType.Hour1:
                            SpikeEngineV8TimeframeKind = TimeframeKind.M60;   // V8 엔진과 동일
                            break;
                        default:
                            SpikeEngineV8TimeframeKind = TimeframeKind.M60;   // 기본값
                            break;
                    }
                                     

                    try
                    {
                        // The HTTP client returns the raw JSON text, which is deserialized here; a
                        // failed request or bad JSON ends in the inner catch.
                        var candleResponse = System.Text.Json.JsonSerializer.Deserialize<FuturesCandleResponse>(
                            await _BitgetFuturesCandleHttpClient.GetFuturesCandlesAsync(strSymbol, eChartType)
                        );
                        // Each row is a string array read as time, open, high, low, close, volume
                        // and turnover at indexes 0 to 6.
                        candleData = candleResponse.Data;

                        // Only the exact message "success" is accepted; any other message replaces
                        // the buffer with a single zeroed placeholder candle in the else branch
                        // below.
                        if (candleResponse.Msg == "success")
                        {
                            List<CandleData> candleList_Recv = new List<CandleData>();
                            int nCnt = candleData.Count();

                            // A successful but empty response also becomes a one-candle zero
                            // placeholder stamped with the local time. Every list this method
                            // stores therefore holds at least one candle, which the draw loop
                            // relies on when it reads the last element.
                            if (nCnt > 0)
                            {
                                for (int i = 0; i < nCnt; ++i)
                                {
                                    // If any field of a row fails to parse, the whole row is
                                    // dropped without notice, so the list can be shorter than
                                    // nCnt. Parsing uses the invariant culture.
                                    if (double.TryParse(candleData[i][1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fOpen) &&
                                        double.TryParse(candleData[i][2], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fHigh) &&
                                        double.TryParse(candleData[i][3], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fLow) &&
                                        double.TryParse(candleData[i][4], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fClose) &&
                                        double.TryParse(candleData[i][5], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fVolume) &&
                                        double.TryParse(candleData[i][6], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fTurnOver) &&
                                        long.TryParse(candleData[i][0], out iTime))
                                    {
                                        // 방향 판단 (long = 종가가 시가보다 위)
                                        double lut = Mathx.Normalize(fClose, fLow, fHigh);

                                        // The sign test is the same as fClose >= fOpen, so a
                                        // candle with equal open and close counts as rising.
                                        // Rising candles use Mathx.Lerp(0.5, lut, 0.7) and falling
                                        // ones Mathx.Lerp(0.5, lut, 0.3), and the result is
                                        // clamped to 0..1.
                                        double buyWeight = Mathx.Clamp((fClose >= fOpen ? 1.0 : -1.0) > 0
                                            ? Mathx.Lerp(0.5, lut, 0.7)   // 롱봉
                                            : Mathx.Lerp(0.5, lut, 0.3),  // 숏봉
                                            0.0, 1.0);

                                        // Because sellWeight is the complement, BuyVolume plus
                                        // SellVolume always equals the row volume. With buyWeight
                                        // 0.6 and volume 100, the split is 60 and 40.
                                        double sellWeight = 1.0 - buyWeight;

                                        timeCandle = _Object.UnixTimeStampToDateTime(iTime);

                                        // VolumeBase repeats Volume, and the buy and sell volumes
                                        // are derived from the candle shape through the weights
                                        // above.
                                        candleList_Recv.Add(new CandleData
                                        {
                                            Symbol = strSymbol,
                                            CandleType = eChartType,
                                            Time = timeCandle,

                                            Open = fOpen,
                                            Close = fClose,
                                            High = fHigh,
                                            Low = fLow,

                                            Volume = fVolume,
                                            VolumeBase = fVolume,
                                            TurnoverQuote = fTurnOver,

                                            // BuySell Volume 보정
                                            BuyVolume = fVolume * buyWeight,
                                            SellVolume = fVolume * sellWeight
                                        });
                                    }

                                }

                                // If every row failed to parse, the buffer keeps its previous
                                // contents and the start block below does not run on this pass.
                                if (candleList_Recv.Count > 0)
                                {
                                    // The buffer is replaced as a whole by one assignment, so the
                                    // draw loop sees either the old list or the new one.
                                    candleList_Buffer = _Object.ListDeepCopy(candleList_Recv);
                                    // The flag makes the start block run once: the draw loop and
                                    // the order book, market trade, top crypto and newly listed
                                    // tasks start only after the first non-empty parsed list.
                                    if (bTaskDrawChartStarted == false)
                                    {
                                        bTaskDrawChartStarted = true;
                                        // Not awaited, so this loop carries on while drawing runs
                                        // alongside. TaskDrawChart runs its first pass
                                        // synchronously, up to its first Task.Delay, before
                                        // control comes back here.
                                        StartTaskDrawChart();


                                     

                                        FormOrderBook.pMain.StartTaskOrderbook();
                                        FormMarketTrade.pMain.StartTaskMarketTrade();
                                        FormTopCrypto.pMain.StartTaskTopCrypto();
                                        FormNewlyList.pMain.StartTaskNewlyList();
                                    }
                                }
                            }
                            else
                            {
                                DateTime dtTime = DateTime.Now;
                                candleList_Recv.Add(new CandleData { Symbol = strSymbol, CandleType = eChartType, Time = dtTime, Open = 0, Close = 0, High = 0, Low = 0, Volume = 0, VolumeBase = 0, TurnoverQuote = 0, BuyVolume = 0, SellVolume = 0 });
                                candleList_Buffer = _Object.ListDeepCopy(candleList_Recv);
                            }

                            timeRecv = DateTime.Now;
                            // Example: responses 312.456 ms apart show as "312.46ms".
                            strTemp1 = ((TimeSpan)(timeRecv - timeRecvOld)).TotalMilliseconds.ToString("0.00") + "ms";
                            lbTactTime.Text = strTemp1;
                            timeRecvOld = timeRecv;

                            // nRecvLoopCnt cycles from 1 to 10 and the label shows that many
                            // stars, so a changing star count shows that responses keep arriving.
                            // After 10 it resets to 0, and the next success shows one star.
                            ++nRecvLoopCnt;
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
                                case 6:
                                    lbServerRecvStatus.Text = "******";
                                    break;
                                case 7:
                                    lbServerRecvStatus.Text = "*******";
                                    break;
                                case 8:
                                    lbServerRecvStatus.Text = "********";
                                    break;
                                case 9:
                                    lbServerRecvStatus.Text = "*********";
                                    break;
                                case 10:
                                    lbServerRecvStatus.Text = "**********";
                                    break;
                            }
                            if (nRecvLoopCnt >= 10) nRecvLoopCnt = 0;


                            // The next candle's open time is extrapolated from the spacing of the
                            // last two candles. With times 10:00 and 10:15, dtCandleNext becomes
                            // 10:30.
                            if (candleList_Buffer.Count >= 2)
                            {
                                dtCandlePrev = candleList_Buffer[candleList_Buffer.Count - 2].Time;
                                dtCandleCurr = candleList_Buffer[candleList_Buffer.Count - 1].Time;

                                var delta = dtCandleCurr - dtCandlePrev;
                                // A zero or negative gap leaves dtCandleNext at whatever it held
                                // before.
                                if (delta.TotalSeconds > 0)
                                    dtCandleNext = dtCandleCurr.Add(delta);
                            }
                            else
                            {
                                // MinValue marks that no next time can be predicted, as with a
                                // one-candle placeholder.
                                dtCandleNext = DateTime.MinValue;
                            }
                        }
                        else
                        {
                            // A non-success message gives the same zeroed placeholder as an empty
                            // list and clears the predicted next time.
                            List<CandleData> candleList_Recv = new List<CandleData>();
                            DateTime dtTime = DateTime.Now;
                            candleList_Recv.Add(new CandleData { Symbol = strSymbol, CandleType = eChartType, Time = dtTime, Open = 0, Close = 0, High = 0, Low = 0, Volume = 0, VolumeBase = 0, TurnoverQuote = 0, BuyVolume = 0, SellVolume = 0 });
                            candleList_Buffer = _Object.ListDeepCopy(candleList_Recv);
                            dtCandleNext = DateTime.MinValue;
                        }

                        // Analysis runs only when nGrade is above zero, and it works on its own
                        // list, candleList_Buffer_Meta, made by _Object.ListDeepCopy, so the
                        // in-place Heikin-Ashi conversion is applied to that list.
                        if (nGrade > 0 )
                        {
                            // nChartMode is read once into a local so the conversion choice stays
                            // fixed for the pass. Mode 1 feeds Heikin-Ashi candles to the
                            // analysis, the same test the draw loop uses for what it shows.
                            int nMainState = nChartMode;
                            candleList_Buffer_Meta = _Object.ListDeepCopy(candleList_Buffer);
                            if (nMainState == 1)
                            {
                                ConvertToHeikinAshi(candleList_Buffer_Meta);
                            }
                            // Besides the meta line, the call fills ListFinalScore, fScoreTop5 and
                            // fScoreLow5 through out parameters.
                            AiMetaLine = MetaCalculator.CalcAiMetaLine(candleList_Buffer_Meta, new MetaParams(), out ListFinalScore, out fScoreTop5, out fScoreLow5);

                            // 공통 ATR 계산
                            double atr = Indicators.ComputeATR14(candleList_Buffer_Meta, 14);
                            // The ATR computed here with period 14 serves only the support and
                            // resistance pass; the Elhole pass uses cfg.Atr instead.
                            var atrCtx = new ATRContext { ATR = atr };
                            // Fixed profile options for the support and resistance pass; its
                            // result, SRLine, later feeds the SR bonus of every Elhole signal.
                            var opt = new VPOptions
                            {
                                Bins = 80,
                                HVNThresholdRatio = 0.6,
                                SmoothWindow = 2,
                                AutoCalcBuySell = true // 혹시 모르니 명시
                            };
                            var engine = new VolumeProfileAnalyzer { Opt = opt };
                            SRLine = engine.Analyze(candleList_Buffer_Meta, atr: atrCtx);


                            // VolumeProfile 설정 생성
                            var cfg = ElholeConfigBuilder.BuildFromCandles(candleList_Buffer_Meta);

                            // VolumeProfileAnalyzer 인스턴스
                            var analyzerLHole = new VolumeProfileAnalyzer
                            {
                                Opt = cfg.VpOptions
                            };

                            // ATR Context
                            var atrCtxLHole = new ATRContext { ATR = cfg.Atr };

                            // Elhole 감지 파라미터
                            var sp = cfg.Params;

                            // 감지 수행
                            LHoleSignals = ElholeDetector.Detect(
                                candleList_Buffer_Meta,
                                sp,
                                idx => analyzerLHole.AnalyzeForElholeSignal(candleList_Buffer_Meta, idx, atrCtxLHole, cfg.VpWindow)
                            );
                            // Each detected signal is completed in a fixed order: swing points
                            // before the drop, then trade levels from sp, then SR influence from
                            // s.EntryPrice, and the total score last, after the other fields are
                            // set.
                            foreach (var s in LHoleSignals)
                            {
                                var (swingLow, swingHigh) = SwingUtil.GetSwingsBeforeDrop(s.Candles, s.SidewaysStartIndex);

                                s.SwingLowBeforeDrop = swingLow;
                                s.SwingHighBeforeDrop = swingHigh;

                                s.ComputeTradeLevels(sp);

                                // --- SR bonus ----
                                // 1차: SR 리스트와 연계하여 진입가 근처 가까운 지지/저항 레벨 수 계산
                                if (SRLine != null && SRLine.SR != null)
                                {
                                    // Skipped when SRLine or its SR list is null, leaving SrList
                                    // and SrInfluenceScore as they were.
                                    s.SrList = SRLine.SR;
                                    s.SrInfluenceScore = SrInfluenceCalculator.CalcSrInfluence(s.EntryPrice, SRLine.SR);
                                }

                                // 3차: 최종 점수 계산
                                s.TotalScore = s.ComputeFullScore(sp);

                            }

                            //  특정 심볼/봉 데이터 준비
                            var candleList = candleList_Buffer_Meta; // 너가 Bitget에서 받은 List<CandleData>
                            // The V8 engine takes its own Candle type converted from the same meta
                            // list, so in Heikin-Ashi mode it also scans converted candles. The
                            // external, order-flow and depth providers below are delegates that
                            // close over candleList. They are evaluated on the meta list whenever
                            // the engine calls them.
                            System.Collections.Generic.List<Candle> candlesForEngine = CandleConverter.Convert(candleList);

                            //  외부 지표 Provider 준비
                            var extProvider = new System.Func<ExternalMetrics>(() =>
                                MyExternalProvider.Build(candleList)
                            );

                            //  OrderFlow Provider 준비
                            var orderFlowProvider = new System.Func<OrderFlowMetrics>(() =>
                                  MyOrderFlowProvider.Calculate(candleList)
                            );

                            // Depth Provider 준비
                            var depthProvider = new System.Func<DepthMetrics>(() =>
                                  MyDepthProvider.Calculate(candleList)
                            );


                            //  WinRate 튜너
                            var winRateTuner = new SimpleWinRateTuner();

                            //  V8 엔진 생성
                            var engineV8 = new FuturesSpikeScannerV8(
                                symbol: strSymbol,
                                timeframeKind: SpikeEngineV8TimeframeKind,
                                getCandles: () => candlesForEngine,       // Closure 형태 지원
                                getExternal: extProvider,
                                getOrderFlow: orderFlowProvider,
                                getDepth: depthProvider,
                                tuner: winRateTuner
                            );

                            //  스캔 실행
                            SpikeEngineV8ScanResultSignal = engineV8.Scan();

                            // The summary text comes from the scan result, and the label colour
                            // reflects the balance of LONG and SHORT signals.
                            lbMarketSummary.Text = " " + SpikeEngineV8ScanResultSignal.MarketSummaryMessage;

                            int longs = SpikeEngineV8ScanResultSignal.Signals.Count(s => s.Direction == "LONG");
                            int shorts = SpikeEngineV8ScanResultSignal.Signals.Count(s => s.Direction == "SHORT");

                            // Green needs more than 1.5 times as many longs as shorts, and crimson
                            // the reverse. For example, 4 long and 2 short gives 4 > 3, green; 3
                            // and 2 gives royal blue; no signals gives royal blue; 1 long and 0
                            // short gives green.
                            if (longs > shorts * 1.5)
                                lbMarketSummary.BackColor = Color.DarkGreen;
                            else if (shorts > longs * 1.5)
                                lbMarketSummary.BackColor = Color.Crimson;
                            else
                                lbMarketSummary.BackColor = Color.RoyalBlue;
                        }
                    }
                    catch (Exception err)
                    {
                        // Any failure inside the pass lands here. Fields assigned before the
                        // failure keep their new values, and the loop waits 300 ms. continue then
                        // skips the bottom delay, so the pass rate matches a successful pass.
                        string strErr = err.Message;
                        Console.WriteLine("Error in TaskReciveCandleData Json: " + err.Message);
                        await Task.Delay(300);
                        continue;
                    }
                }
                catch (Exception err)
                {
                    // This catch sees only failures outside the inner try, which is just the type
                    // mapping; it falls through to the normal 300 ms wait.
                    Console.WriteLine("Error in TaskReciveCandleData: " + err.Message);
                }

                await Task.Delay(300);
            }
        }


        /// <summary>
        /// Starts the draw loop and awaits it through Task.WhenAny. With a single task this
        /// completes when that loop ends, so the returned Task stays pending while
        /// FormMain.pMain.bIsLicense stays true.
        /// </summary>
        public async Task StartTaskDrawChart()
        {
            Task taskOne = TaskDrawChart();
            await Task.WhenAny(taskOne);
        }
        /// <summary>
        /// Rewrites the given candles in place to Heikin-Ashi values, and an empty list is left
        /// alone. Example: a first candle O 10, H 12, L 9, C 11 gives HA close 10.5 and HA open
        /// 10.5, with high and low kept. A second candle O 11, H 13, L 10, C 12 gives HA close
        /// 11.5, HA open (10.5 + 10.5) / 2 = 10.5, high 13 and low 10.
        /// </summary>
        public void ConvertToHeikinAshi(List<CandleData> candles)
        {
            if (candles.Count == 0) return;

            // The first candle has no predecessor, so its HA open is the mean of its own open and
            // close; both values are read before Open is overwritten.
            double haClose = (candles[0].Open + candles[0].High + candles[0].Low + candles[0].Close) / 4.0;
            double haOpen = (candles[0].Open + candles[0].Close) / 2.0;
            candles[0].Time = candles[0].Time;
            candles[0].Open = haOpen;
            candles[0].Close = haClose;
            candles[0].High = candles[0].High;
            candles[0].Low = candles[0].Low;

            // haOpen and haClose carry the previous candle's HA values, not its raw ones, so each
            // HA open depends on the whole chain back to the first candle.
            for (int i = 1; i < candles.Count; i++)
            {
                // curr is the same element the setters below write to, so all HA values are
                // computed from the raw fields before any of them is overwritten.
                CandleData curr = candles[i];

                // HA Close 계산
                double haCloseCurr = (curr.Open + curr.High + curr.Low + curr.Close) / 4.0;

                // HA Open 계산 (이전 HA Open and Close의 평균값)
                double haOpenCurr = (haOpen + haClose) / 2.0;

                // HA High/Low 계산
                double haHighCurr = Math.Max(curr.High, Math.Max(haOpenCurr, haCloseCurr));
                // High and low are widened to take in the HA open and close, so the body always
                // lies within the high-low range.
                double haLowCurr = Math.Min(curr.Low, Math.Min(haOpenCurr, haCloseCurr));


                candles[i].Time = curr.Time;
                candles[i].Open = haOpenCurr;
                candles[i].Close = haCloseCurr;
                candles[i].High = haHighCurr;
                candles[i].Low = haLowCurr;

                // 다음 계산을 위해 이전 HA 값 업데이트
                haOpen = haOpenCurr;
                haClose = haCloseCurr;
            }
        }


        /// <summary>
        /// Redraw loop with a 30 ms wait per pass, also ending when FormMain.pMain.bIsLicense turns
        /// false. A pass skips drawing when nothing changed. Otherwise it copies the buffer,
        /// converts it to Heikin-Ashi if that mode is set, patches the newest candle with the
        /// ticker price, updates the header labels, then lays out, sets the scroll range and draws.
        /// </summary>
        private async Task TaskDrawChart()
        {
            int i = 0;
            int nCount = 0;
            int nSymbolCount = 0;
            int nSymbolIndex = -1;
            string strTemp1 = "";
            string strTemp2 = "";
            string strTemp3 = "";
            string strSymbol = "";
            string strSymbolOld = "";
            ChartType eChartType = eChartTypeBuffer;
            ChartType eChartTypeOld = eChartTypeBuffer;
            bool bCheckChange = false;

            fVolumeOld = 0;

            // With blinking on, bBlink300ms flips every tenth pass, about every 300 ms at the 30
            // ms wait. bBlink300Abort is true only on the flipping pass, so that pass is always
            // redrawn.
            int nBlink300msCnt = 0;
            bool bBlink300Abort = true;
            while (FormMain.pMain.bIsLicense)
            {
                try
                {

                    if (bUseSignalBlink == true)
                    {
                        ++nBlink300msCnt;
                        if (nBlink300msCnt >= 10)
                        {
                            nBlink300msCnt = 0;
                            bBlink300ms = !bBlink300ms;
                            bBlink300Abort = true;
                        }
                        else
                        {
                            bBlink300Abort = false;
                        }
                    }
                    else
                    {
                        // With blinking off, bBlink300ms is held true and bBlink300Abort keeps its
                        // last value.
                        bBlink300ms = true;
                    }



                    // Drawing is skipped only while the mouse is outside the chart width, the
                    // newest volume is unchanged, the type has not changed and no blink flip is
                    // due. After a timeframe click, eChartTypeBuffer differs from eChartTypeOld
                    // until a list of the new type arrives, so every pass redraws until then.
                    if (nMouseX < 0 || nMouseX >= nCandleChartWidth)
                    {
                        // Reading the last element needs a non-empty buffer; this loop is started
                        // only after the receive loop has stored a non-empty list.
                        if (candleList_Buffer[candleList_Buffer.Count() - 1].Volume == fVolumeOld &&
                            eChartTypeOld == eChartTypeBuffer && bBlink300Abort == false)
                        {
                            await Task.Delay(30);
                            continue;
                        }
                    }

                    // Stored before drawing, so one volume change causes one redraw, and later
                    // passes skip again until the next change.
                    fVolumeOld = candleList_Buffer[candleList_Buffer.Count() - 1].Volume;


                    int nMainState = nChartMode;


                    // Drawing works on candleList, a copy made by _Object.ListDeepCopy. The
                    // Heikin-Ashi conversion and the ticker patch below write into this list.
                    candleList = _Object.ListDeepCopy(candleList_Buffer);
                    if (nMainState == 1)
                    {
                        ConvertToHeikinAshi(candleList);
                    }

                    nCount = candleList.Count();
                    // Type and symbol come from the first candle of the copy, not from the
                    // buffers, so a change is detected only once data for the new selection has
                    // arrived. bCheckChange then resets the scroll position below.
                    eChartType = candleList[0].CandleType;
                    bCheckChange = false;
                    if (eChartType != eChartTypeOld)
                    {
                        bCheckChange = true;
                        eChartTypeOld = eChartType;
                    }

                    strSymbol = candleList[0].Symbol;
                    if (strSymbol != strSymbolOld)
                    {
                        bCheckChange = true;
                        strSymbolOld = strSymbol;
                    }

                    // Linear search of the ticker list for the chart's symbol; nSymbolIndex stays
                    // -1 if it is absent, which leads to the zero placeholders in the else branch.
                    nSymbolCount = FormSymbolList.TickerInfoSymbolNameOriginal.Count();
                    nSymbolIndex = -1;
                    for (i = 0; i < nSymbolCount; ++i)
                    {
                        if (FormSymbolList.TickerInfoSymbolNameOriginal[i] == candleList[0].Symbol)
                        {
                            nSymbolIndex = i;
                            break;
                        }
                    }
                    if (nSymbolIndex >= 0)
                    {
                        // The newest candle's close becomes the live ticker close, with high and
                        // low stretched to contain it, so the last candle moves between candle
                        // polls. In Heikin-Ashi mode this happens after conversion, so the raw
                        // ticker close replaces that candle's HA close.
                        candleList[nCount - 1].Close = FormSymbolList.TickerInfoClose[nSymbolIndex];
                        if (candleList[nCount - 1].High < candleList[nCount - 1].Close)
                        {
                            candleList[nCount - 1].High = candleList[nCount - 1].Close;
                        }
                        if (candleList[nCount - 1].Low > candleList[nCount - 1].Close)
                        {
                            candleList[nCount - 1].Low = candleList[nCount - 1].Close;
                        }


                        // The decimal places shown are the longest fractional part among the
                        // ticker high, low, open and close string, so every price label uses the
                        // same precision. Example: "0.04512", "0.0449", "0.045" and "0.04505" give
                        // 5.
                        string[] strDotCut;
                        int nMaxDotCut = 0;
                        strDotCut = FormSymbolList.TickerInfoHigh[nSymbolIndex].ToString().Split('.');
                        if (strDotCut.Count() >= 2)
                        {
                            if (nMaxDotCut < strDotCut[1].Length)
                            {
                                nMaxDotCut = strDotCut[1].Length;
                            }
                        }
                        strDotCut = FormSymbolList.TickerInfoLow[nSymbolIndex].ToString().Split('.');
                        if (strDotCut.Count() >= 2)
                        {
                            if (nMaxDotCut < strDotCut[1].Length)
                            {
                                nMaxDotCut = strDotCut[1].Length;
                            }
                        }
                        strDotCut = FormSymbolList.TickerInfoOpen[nSymbolIndex].ToString().Split('.');
                        if (strDotCut.Count() >= 2)
                        {
                            if (nMaxDotCut < strDotCut[1].Length)
                            {
                                nMaxDotCut = strDotCut[1].Length;
                            }
                        }
                        strDotCut = FormSymbolList.TickerInfoCloseString[nSymbolIndex].Split('.');
                        if (strDotCut.Count() >= 2)
                        {
                            if (nMaxDotCut < strDotCut[1].Length)
                            {
                                nMaxDotCut = strDotCut[1].Length;
                            }
                        }

                        strTemp1 = _Object.doubleToDot(FormSymbolList.TickerInfoClose[nSymbolIndex], nMaxDotCut);
                        // Three fixed decimals and a trailing space; in a culture with ',' for
                        // groups and '.' for decimals, 2.5 shows as "2.500% " and 1234.5 as
                        // "1,234.500% ".
                        strTemp2 = string.Format("{0:#,0.000}% ", FormSymbolList.TickerInfoPersent[nSymbolIndex]);
                        // The bracketed change uses the same decimal places as the price.
                        strTemp3 = "(" + _Object.doubleToDot(FormSymbolList.TickerInfoForYesterday[nSymbolIndex], nMaxDotCut) + ")";

                        lbMainChartSymbolName.Text = candleList[0].Symbol;
                        lbMainChartSymbolPrice.Text = strTemp1;
                        lbMainChartSymbolPer.Text = strTemp2;
                        lbMainChartSymbolPriceGap.Text = strTemp3;
                        lbMainChartSymbolHigh.Text = _Object.doubleToDot(FormSymbolList.TickerInfoHigh[nSymbolIndex], nMaxDotCut);
                        lbMainChartSymbolLow.Text = _Object.doubleToDot(FormSymbolList.TickerInfoLow[nSymbolIndex], nMaxDotCut);
                        lbMainChartSymbolOpen.Text = _Object.doubleToDot(FormSymbolList.TickerInfoOpen[nSymbolIndex], nMaxDotCut);
                        lbMainChartSymbolVolume.Text = _Object.MarketTradeVolumeToString(FormSymbolList.TickerInfoQuoteVolume[nSymbolIndex]);
                        // Price, percent and change labels share one colour chosen by the sign of
                        // the percent change; zero gets the neutral colour.
                        if (FormSymbolList.TickerInfoPersent[nSymbolIndex] > 0)
                        {
                            lbMainChartSymbolPrice.ForeColor = _Color.FontColorUp;
                            lbMainChartSymbolPer.ForeColor = _Color.FontColorUp;
                            lbMainChartSymbolPriceGap.ForeColor = _Color.FontColorUp;
                        }
                        else if (FormSymbolList.TickerInfoPersent[nSymbolIndex] < 0)
                        {
                            lbMainChartSymbolPrice.ForeColor = _Color.FontColorDown;
                            lbMainChartSymbolPer.ForeColor = _Color.FontColorDown;
                            lbMainChartSymbolPriceGap.ForeColor = _Color.FontColorDown;
                        }
                        else
                        {
                            lbMainChartSymbolPrice.ForeColor = _Color.FontColorNone;
                            lbMainChartSymbolPer.ForeColor = _Color.FontColorNone;
                            lbMainChartSymbolPriceGap.ForeColor = _Color.FontColorNone;
                        }

                        // High and low are each coloured against the ticker open: above it the up
                        // colour, below it the down colour, equal the neutral one.
                        if (FormSymbolList.TickerInfoHigh[nSymbolIndex] > FormSymbolList.TickerInfoOpen[nSymbolIndex])
                        {
                            lbMainChartSymbolHigh.ForeColor = _Color.FontColorUp;
                        }
                        else if (FormSymbolList.TickerInfoHigh[nSymbolIndex] < FormSymbolList.TickerInfoOpen[nSymbolIndex])
                        {
                            lbMainChartSymbolHigh.ForeColor = _Color.FontColorDown;
                        }
                        else
                        {
                            lbMainChartSymbolHigh.ForeColor = _Color.FontColorNone;
                        }
                        if (FormSymbolList.TickerInfoLow[nSymbolIndex] > FormSymbolList.TickerInfoOpen[nSymbolIndex])
                        {
                            lbMainChartSymbolLow.ForeColor = _Color.FontColorUp;
                        }
                        else if (FormSymbolList.TickerInfoLow[nSymbolIndex] < FormSymbolList.TickerInfoOpen[nSymbolIndex])
                        {
                            lbMainChartSymbolLow.ForeColor = _Color.FontColorDown;
                        }
                        else
                        {
                            lbMainChartSymbolLow.ForeColor = _Color.FontColorNone;
                        }
                    }
                    else
                    {
                        // Symbol not found in the ticker list: the name is shown, the other fields
                        // read "0" or "-%", and the newest candle keeps its polled close.
                        lbMainChartSymbolName.Text = candleList[0].Symbol;
                        lbMainChartSymbolPrice.Text = "0";
                        lbMainChartSymbolPer.Text = "-%";
                        lbMainChartSymbolPriceGap.Text = "0";
                        lbMainChartSymbolHigh.Text = "0";
                        lbMainChartSymbolLow.Text = "0";
                        lbMainChartSymbolOpen.Text = "0";
                        lbMainChartSymbolVolume.Text = "0";

                        lbMainChartSymbolPrice.ForeColor = _Color.FontColorNone;
                        lbMainChartSymbolPer.ForeColor = _Color.FontColorNone;
                        lbMainChartSymbolPriceGap.ForeColor = _Color.FontColorNone;
                        lbMainChartSymbolHigh.ForeColor = _Color.FontColorNone;
                        lbMainChartSymbolLow.ForeColor = _Color.FontColorNone;
                    }

                    // Layout must come first: CreateDrawDataPosition sets nCandleCnt and
                    // fVisibleCount from the new list and the current box size, and
                    // CalcHScrollBarRange reads both.
                    CreateDrawDataPosition();
                    // On a new symbol or type, the view jumps back to the newest candle; otherwise
                    // the user's scroll offset is kept.
                    if (bCheckChange == true)
                    {
                        nLastIndexOffset = 0;
                        CalcHScrollBarRange(true);
                    }
                    else
                    {
                        CalcHScrollBarRange(false);
                    }

                    DrawMainChart();



                }
                catch (Exception err)
                {
                    // A failure in one pass is logged, and the loop carries on after the usual 30
                    // ms wait.
                    Console.WriteLine("Error in TaskDrawChart: " + err.Message);
                }

                await Task.Delay(30);
            }
        }
        
        /// <summary>
        /// Derives the visible candle window and the horizontal scroll bar from nCandleCnt,
        /// fVisibleCount and nLastIndexOffset. nLastIndexOffset is the offset of the last shown
        /// candle from the newest one: 0 puts the newest candle at the right edge, and negative
        /// values move the window back.
        /// </summary>
        public void CalcHScrollBarRange(bool bReset)
        {
            int nMin;
            int nMax;

            // More candles than fit: the scroll range runs from 0 to the number of hidden candles.
            // Example: 200 candles and 80 visible give nScrollbarMax 120. An offset of -30 then
            // shows indexes 90 to 169, and the bar value 120 - 30 = 90 equals the start index.
            if (nCandleCnt > fVisibleCount)
            {
                nMin = 0;
                nMax = nCandleCnt - fVisibleCount;
                nScrollbarMin = nMin;
                nScrollbarMax = nMax;

                // An offset that would reach before the first candle, as after switching to a
                // shorter list, is set back to 0 and the bar is returned to the right end.
                if (nLastIndexOffset < -nScrollbarMax)
                {
                    nLastIndexOffset = 0;
                    bReset = true;
                }
                nCandleLastIndex = nCandleCnt - 1 + nLastIndexOffset;
                nCandleStartIndex = nCandleLastIndex - fVisibleCount + 1;

                // When the list is long enough, every grid slot from 0 to fVisibleCount - 1 holds
                // a candle.
                nChartGridStartIndex = 0;
                nChartGridLastIndex = fVisibleCount - 1;

                // The bar limits reach 10 past the range at both ends.
                hScrollBarCandleChart.Minimum = nMin - 10;
                hScrollBarCandleChart.Maximum = nMax + 10;
                if (bReset == true)
                {
                    hScrollBarCandleChart.Value = nScrollbarMax;
                }
                else
                {
                    hScrollBarCandleChart.Value = nScrollbarMax + nLastIndexOffset;
                }
            }
            else
            {
                // All candles fit: nothing scrolls, every candle from 0 to nCandleCnt - 1 is
                // shown, and any negative offset is cleared.
                nMin = 0;
                nMax = 0;
                nScrollbarMin = nMin;
                nScrollbarMax = nMax;

                if (nLastIndexOffset < -nScrollbarMax)
                {
                    nLastIndexOffset = 0;
                    bReset = true;
                }

                nCandleLastIndex = nCandleCnt - 1;
                nCandleStartIndex = 0;
                nChartGridLastIndex = fVisibleCount - 1;
                // The candles are right-aligned in the grid: with 80 slots and 50 candles, they
                // occupy slots 30 to 79.
                nChartGridStartIndex = nChartGridLastIndex - nCandleCnt + 1;

                hScrollBarCandleChart.Minimum = nMin - 10;
                hScrollBarCandleChart.Maximum = nMax + 10;
                if (bReset == true)
                {
                    hScrollBarCandleChart.Value = nScrollbarMax;
                }
                else
                {
                    hScrollBarCandleChart.Value = nScrollbarMax + nLastIndexOffset;
                }
            }
        }
        /// <summary>
        /// Recomputes the chart geometry on every draw pass from the current picture box sizes and
        /// the buffered body width and gap. Changes to fCandleBodyWidthBuffer, fCandleGapBuffer or
        /// the box size take effect on the next pass. It reads nCandleCnt from candleList, so
        /// candleList must be assigned first.
        /// </summary>
        public void CreateDrawDataPosition()
        {
            fCandleBodyWidth = fCandleBodyWidthBuffer;
            fCandleGap = fCandleGapBuffer;

            nCandleCnt = candleList.Count();


            fCandleWidth = fCandleBodyWidth + fCandleGap;
            nCandlePictureBoxWidth = PictureBoxCandleChart.Size.Width;
            nCandlePictureBoxHeight = PictureBoxCandleChart.Size.Height;
            // The drawable area is the picture box less 70 pixels across and 40 down, with
            // 20-pixel bands at the top and bottom.
            nCandleChartWidth = nCandlePictureBoxWidth - 70;
            nCandleChartHeight = nCandlePictureBoxHeight - 40;
            nCandleChartTopPixel = 20;
            nCandleChartBottomPixel = nCandlePictureBoxHeight - 20;

            // Truncating division: an 870-pixel box gives an 800-pixel area, and body 8 plus gap 2
            // gives 10 pixels per candle, so 80 candles are visible.
            fVisibleCount = (int)(nCandleChartWidth / fCandleWidth);

            nBottomPictureBoxWidth = pictureBoxBottomChart1.Size.Width;
            nBottomPictureBoxHeight = pictureBoxBottomChart1.Size.Height;

            int nTemp = 0;
            nListCandleBodyPixelX.Clear();
            nListCandleLinePixelX.Clear();
            // Slots are built from left to right. With the numbers above, i from 80 down to 1
            // gives body x 0, 10, ..., 790 and wick x 4, 14, ..., 794, so the last slot ends at
            // the chart's right edge.
            for (int i = fVisibleCount; i >= 1; --i)
            {
                nTemp = nCandleChartWidth - (int)(fCandleWidth * i);
                nListCandleBodyPixelX.Add(nTemp);
                nListCandleLinePixelX.Add(nTemp + (int)(fCandleBodyWidth / 2));
            }
        }
        #region 차트 시간
        /// <summary>
        /// Every timeframe button follows one pattern. It stores the new type in eChartTypeBuffer
        /// for the receive loop and highlights its own button in DeepSkyBlue. The minute and hour
        /// buttons are set to DimGray, and the day, week and month buttons to Black. Nothing is
        /// fetched here; candles of the new type arrive on the receive loop's next pass.
        /// </summary>
        public void btnChartTime1Min_Click(object sender, EventArgs e)
        {
            eChartTypeBuffer = ChartType.Min1;
            btnChartTime1Min.BackColor = Color.DeepSkyBlue;
            btnChartTime3Min.BackColor = Color.DimGray;
            btnChartTime5Min.BackColor = Color.DimGray;
            btnChartTime15Min.BackColor = Color.DimGray;
            btnChartTime30Min.BackColor = Color.DimGray;
            btnChartTime1Hour.BackColor = Color.DimGray;
            btnChartTime1Day.BackColor = Color.Black;
            btnChartTime1Week.BackColor = Color.Black;
            btnChartTime1Month.BackColor = Color.Black;

            // Zeroing fVolumeOld makes the draw loop see a volume change and redraw on its next
            // pass, unless the newest volume is itself 0.
            fVolumeOld = 0;
        }

        public void btnChartTime3Min_Click(object sender, EventArgs e)
        {
            eChartTypeBuffer = ChartType.Min3;
            btnChartTime3Min.BackColor = Color.DeepSkyBlue;
            btnChartTime1Min.BackColor = Color.DimGray;
            btnChartTime5Min.BackColor = Color.DimGray;
            btnChartTime15Min.BackColor = Color.DimGray;
            btnChartTime30Min.BackColor = Color.DimGray;
            btnChartTime1Hour.BackColor = Color.DimGray;
            btnChartTime1Day.BackColor = Color.Black;
            btnChartTime1Week.BackColor = Color.Black;
            btnChartTime1Month.BackColor = Color.Black;

            fVolumeOld = 0;
        }

        public void btnChartTime5Min_Click(object sender, EventArgs e)
        {
            eChartTypeBuffer = ChartType.Min5;
            btnChartTime5Min.BackColor = Color.DeepSkyBlue;
            btnChartTime1Min.BackColor = Color.DimGray;
            btnChartTime3Min.BackColor = Color.DimGray;
            btnChartTime15Min.BackColor = Color.DimGray;
            btnChartTime30Min.BackColor = Color.DimGray;
            btnChartTime1Hour.BackColor = Color.DimGray;
            btnChartTime1Day.BackColor = Color.Black;
            btnChartTime1Week.BackColor = Color.Black;
            btnChartTime1Month.BackColor = Color.Black;

            fVolumeOld = 0;
        }

        public void btnChartTime15Min_Click(object sender, EventArgs e)
        {
            eChartTypeBuffer = ChartType.Min15;
            btnChartTime15Min.BackColor = Color.DeepSkyBlue;
            btnChartTime1Min.BackColor = Color.DimGray;
            btnChartTime3Min.BackColor = Color.DimGray;
            btnChartTime5Min.BackColor = Color.DimGray;
            btnChartTime30Min.BackColor = Color.DimGray;
            btnChartTime1Hour.BackColor = Color.DimGray;
            btnChartTime1Day.BackColor = Color.Black;
            btnChartTime1Week.BackColor = Color.Black;
            btnChartTime1Month.BackColor = Color.Black;

            fVolumeOld = 0;
        }

        public void btnChartTime30Min_Click(object sender, EventArgs e)
        {
            eChartTypeBuffer = ChartType.Min30;
            btnChartTime30Min.BackColor = Color.DeepSkyBlue;
            btnChartTime1Min.BackColor = Color.DimGray;
            btnChartTime3Min.BackColor = Color.DimGray;
            btnChartTime5Min.BackColor = Color.DimGray;
            btnChartTime15Min.BackColor = Color.DimGray;
            btnChartTime1Hour.BackColor = Color.DimGray;
            btnChartTime1Day.BackColor = Color.Black;
            btnChartTime1Week.BackColor = Color.Black;
            btnChartTime1Month.BackColor = Color.Black;

            fVolumeOld = 0;
        }

        public void btnChartTime1Hour_Click(object sender, EventArgs e)
        {
            eChartTypeBuffer = ChartType.Hour1;
            btnChartTime1Hour.BackColor = Color.DeepSkyBlue;
            btnChartTime1Min.BackColor = Color.DimGray;
            btnChartTime3Min.BackColor = Color.DimGray;
            btnChartTime5Min.BackColor = Color.DimGray;
            btnChartTime15Min.BackColor = Color.DimGray;
            btnChartTime30Min.BackColor = Color.DimGray;
            btnChartTime1Day.BackColor = Color.Black;
            btnChartTime1Week.BackColor = Color.Black;
            btnChartTime1Month.BackColor = Color.Black;

            fVolumeOld = 0;
        }
        /// <summary>
        /// Day1 and Week1 are not in the receive loop's timeframe switch, so the V8 scan runs with
        /// M60 for these types.
        /// </summary>
        private void btnChartTime1Day_Click(object sender, EventArgs e)
        {
            eChartTypeBuffer = ChartType.Day1;
            btnChartTime1Day.BackColor = Color.DeepSkyBlue;
            btnChartTime1Min.BackColor = Color.DimGray;
            btnChartTime3Min.BackColor = Color.DimGray;
            btnChartTime5Min.BackColor = Color.DimGray;
            btnChartTime15Min.BackColor = Color.DimGray;
            btnChartTime30Min.BackColor = Color.DimGray;
            btnChartTime1Hour.BackColor = Color.DimGray;
            btnChartTime1Week.BackColor = Color.Black;
            btnChartTime1Month.BackColor = Color.Black;

            fVolumeOld = 0;
        }

        private void btnChartTime1Week_Click(object sender, EventArgs e)
        {
            eChartTypeBuffer = ChartType.Week1;
            btnChartTime1Week.BackColor = Color.DeepSkyBlue;
            btnChartTime1Min.BackColor = Color.DimGray;
            btnChartTime3Min.BackColor = Color.DimGray;
            btnChartTime5Min.BackColor = Color.DimGray;
            btnChartTime15Min.BackColor = Color.DimGray;
            btnChartTime30Min.BackColor = Color.DimGray;
            btnChartTime1Hour.BackColor = Color.DimGray;
            btnChartTime1Day.BackColor = Color.Black;
            btnChartTime1Month.BackColor = Color.Black;

            fVolumeOld = 0;
        }



        #endregion

    }
}
