/*
 * Scans one symbol's futures candles for volume and price spikes and turns the result into Korean
 * market-summary text. Scan pulls candles through a delegate and sorts them by time. It resets the
 * threshold properties for the timeframe and then scales them from the last 100 candles, so those
 * properties are state that every later step reads. AnalyzeAllCandles builds per-candle RSI, prior
 * swing levels, pre-spike scores and a trend state; DetectAllSignals hands each candle to the
 * static DetectSpikeAtIndex, which returns at most one signal per candle, and RankAndTuneSignals
 * scores them. Three builders then read the analysis, the signals and the metric delegates to
 * write compact, natural-language and detailed reports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DrareMex; // Candle, ExternalMetrics, OrderFlowMetrics, DepthMetrics 등

namespace DrareMex
{
    /// <summary>
    /// Scan resets the threshold properties per timeframe and rescales them before detection, so
    /// reading them from outside shows the values left by the latest scan rather than the
    /// initializers.
    /// </summary>
    public class FuturesSpikeScannerV8
    {
        /// <summary>
        /// Invoked once per Scan; the returned list may be in any time order because Scan sorts a
        /// copy, and a null result yields the not-enough-data result.
        /// </summary>
        private readonly Func<List<Candle>> _getCandles;
        /// <summary>
        /// When no source is given this yields null, which makes the detail report skip the
        /// open-interest and funding lines and the risk index skip its funding term.
        /// </summary>
        private readonly Func<ExternalMetrics> _getExternal;
        /// <summary>
        /// When no source is given this yields a fresh OrderFlowMetrics, so the summary builders
        /// receive a non-null object and run the order-flow checks on its default values instead of
        /// skipping them.
        /// </summary>
        private readonly Func<OrderFlowMetrics> _getOrderFlow;
        /// <summary>
        /// Same default pattern as the order-flow delegate: a fresh DepthMetrics rather than null,
        /// so the depth-stress checks in the report and the risk index still run.
        /// </summary>
        private readonly Func<DepthMetrics> _getDepth;
        private readonly IAdaptiveTuner _tuner;

        public string Symbol { get; }
        public TimeframeKind TimeframeKind { get; }
        /// <summary>
        /// Look-back length for the average-volume baseline in CalcPreSignalForIndex and
        /// DetectSpikeAtIndex, and for the z-score return window in DetectSpikeAtIndex only; the
        /// pre-signal z-score uses a fixed 20, and at early candles every window shrinks to the
        /// candles available.
        /// </summary>
        public int VolPeriod { get; private set; } = 20;
        /// <summary>
        /// Look-back length only for the range high and low that CalcPreSignalForIndex measures
        /// break power against.
        /// </summary>
        public int RangePeriod { get; private set; } = 10;
        /// <summary>
        /// Multiple of the average volume a candle needs for the base spike condition; several
        /// patterns use fractions or multiples of it, e.g. 0.7x for continuation and 1.5x for a
        /// volume anomaly.
        /// </summary>
        public double MinVolRatio { get; private set; } = 5.0;
        /// <summary>
        /// Minimum absolute candle return as a fraction, so 0.01 means a 1% close-to-close move;
        /// scaled by the same damped factor as MinVolRatio.
        /// </summary>
        public double MinReturnAbs { get; private set; } = 0.01;
        /// <summary>
        /// Minimum absolute z-score of the candle return; set per timeframe but not rescaled by
        /// AutoAdjustSensitivity.
        /// </summary>
        public double MinZScoreAbs { get; private set; } = 2.0;
        /// <summary>
        /// Average volume below which DetectSpikeAtIndex returns no signal at all; no timeframe
        /// case sets it, only AutoAdjustSensitivity, as 30% of recent average volume.
        /// </summary>
        public double MinAvgVolume { get; private set; } = 1.0;
        /// <summary>
        /// True for M1, M3 and M5 after ApplyBaseParamsByTimeframe runs.
        /// </summary>
        public bool IsScalpTimeframe { get; private set; }

        /// <summary>
        /// Only the candle delegate is required; the others may be omitted and are replaced by
        /// defaults, and the tuner may stay null, in which case scores are left unadjusted.
        /// </summary>
        public FuturesSpikeScannerV8(
            string symbol,
            TimeframeKind timeframeKind,
            Func<List<Candle>> getCandles,
            Func<ExternalMetrics> getExternal = null,
            Func<OrderFlowMetrics> getOrderFlow = null,
            Func<DepthMetrics> getDepth = null,
            IAdaptiveTuner tuner = null)
        {
            Symbol = symbol;
            TimeframeKind = timeframeKind;
            // A missing candle source fails here at construction rather than at the first Scan.
            _getCandles = getCandles ?? throw new ArgumentNullException(nameof(getCandles));
            _getExternal = getExternal ?? (() => null);
            _getOrderFlow = getOrderFlow ?? (() => new OrderFlowMetrics());
            _getDepth = getDepth ?? (() => new DepthMetrics());
            _tuner = tuner;
        }

        /// <summary>
        /// Writes the per-timeframe baseline into the threshold properties. It must run before
        /// AutoAdjustSensitivity, which multiplies whatever is stored, so running it first keeps
        /// the scaling from compounding across scans. A timeframe not listed leaves the previous
        /// values in place.
        /// </summary>
        private void ApplyBaseParamsByTimeframe()
        {
            switch (TimeframeKind)
            {
                // Shorter timeframes get longer volume windows and lower thresholds: M1 needs only
                // 3x volume and a 0.3% move, against 5x and 1.2% on M60.
                case TimeframeKind.M1:
                    VolPeriod = 60;
                    RangePeriod = 15;
                    MinVolRatio = 3.0;
                    MinReturnAbs = 0.003;
                    MinZScoreAbs = 1.5;
                    IsScalpTimeframe = true;
                    break;

                case TimeframeKind.M3:
                    VolPeriod = 60;
                    RangePeriod = 15;
                    MinVolRatio = 3.5;
                    MinReturnAbs = 0.004;
                    MinZScoreAbs = 1.8;
                    IsScalpTimeframe = true;
                    break;

                case TimeframeKind.M5:
                    VolPeriod = 40;
                    RangePeriod = 10;
                    MinVolRatio = 4.0;
                    MinReturnAbs = 0.005;
                    MinZScoreAbs = 1.8;
                    IsScalpTimeframe = true;
                    break;

                case TimeframeKind.M15:
                    VolPeriod = 30;
                    RangePeriod = 10;
                    MinVolRatio = 4.5;
                    MinReturnAbs = 0.007;
                    MinZScoreAbs = 2.0;
                    IsScalpTimeframe = false;
                    break;

                case TimeframeKind.M30:
                    VolPeriod = 25;
                    RangePeriod = 10;
                    MinVolRatio = 4.5;
                    MinReturnAbs = 0.009;
                    MinZScoreAbs = 2.0;
                    IsScalpTimeframe = false;
                    break;

                case TimeframeKind.M60:
                    VolPeriod = 20;
                    RangePeriod = 10;
                    MinVolRatio = 5.0;
                    MinReturnAbs = 0.012;
                    MinZScoreAbs = 2.0;
                    IsScalpTimeframe = false;
                    break;
            }
        }

        /// <summary>
        /// 최근 100캔들의 변동성/수익률을 바탕으로 민감도 자동 조정
        /// </summary>
        private void AutoAdjustSensitivity(List<Candle> candles)
        {
            // Fewer than 100 candles leaves the baseline untouched, including MinAvgVolume, which
            // then keeps whatever value it already had.
            if (candles.Count < 100) return;

            // Only the last 100 candles feed the measurement, whatever the total history length.
            var recent = candles.Skip(candles.Count - 100).ToList();

            // 1) 현재 타임프레임 기준 변동성 측정
            double avgRangePct = recent.Average(c => (c.High - c.Low));
            double avgClose = recent.Average(c => c.Close);
            // Mean high-low range divided by mean close gives the typical range as a fraction of
            // price; e.g. mean range 1.5 on mean close 100 gives 0.015, exactly the reference
            // level used below.
            double currentVolatility = MathUtil.SafeDiv(avgRangePct, avgClose, 0.0);

            // 2) 평균 수익률 절대값
            var returns = new List<double>();
            for (int i = 1; i < recent.Count; i++)
            {
                // Absolute close-to-close returns as fractions, one per adjacent pair, so 100
                // candles give 99 values.
                double ret = MathUtil.SafeDiv(recent[i].Close - recent[i - 1].Close, recent[i - 1].Close, 0.0);
                returns.Add(Math.Abs(ret));
            }
            double avgAbsReturn = returns.Count > 0 ? returns.Average() : 0.0;

            // 4) 스케일 비율
            double volScale = currentVolatility / 0.015;
            // Each scale is 1 when the market matches the reference, a 1.5% typical range and a
            // 0.5% average absolute return; above that the thresholds rise, below it they fall.
            double retScale = avgAbsReturn / 0.005;

            // 5) 민감도 배율 (0.5 ~ 2.0)
            double multiplier = (volScale + retScale) / 2.0;
            // Averaging the two scales and clamping to [0.5, 2.0] bounds the raw multiplier before
            // damping.
            multiplier = MathUtil.Clamp(multiplier, 0.5, 2.0);

            // 6) 기준 파라미터에 적용 (너무 멀리 튀지 않도록 완만하게)
            double adjustMultiplier = multiplier > 1.0
                ? 1.0 + ((multiplier - 1.0) * 0.2)
                : 1.0 - ((1.0 - multiplier) * 0.2);

            // Damping keeps only 20% of the deviation from 1, so the final factor stays within 0.9
            // to 1.2. Example: scales 2 and 1 give 1.5, damped to 1.1, turning an M5 MinVolRatio
            // of 4.0 into 4.4 and MinReturnAbs of 0.005 into 0.0055.
            MinVolRatio *= adjustMultiplier;
            MinReturnAbs *= adjustMultiplier;

            // 7) 거래량 하한도 최근 평균의 일부로 스케일
            double avgVol = recent.Average(c => c.VolumeBase);
            // MinAvgVolume tracks the data: with a recent average volume of 1,000, candles whose
            // look-back average is under 300 cannot produce a signal.
            MinAvgVolume = avgVol * 0.3;
        }

        /// <summary>
        /// Runs the full pipeline and returns signals, per-candle analysis and three summaries.
        /// Each call re-derives thresholds from scratch, except that a value a step does not
        /// overwrite survives from the previous call.
        /// </summary>
        public SpikeEngineV8ScanResult Scan()
        {
            var candles0 = _getCandles();
            // Sorting a copy by Time puts the candles in chronological order; every index-based
            // look-back below assumes index i-1 is the previous candle.
            var candles = candles0?.OrderBy(c => c.Time).ToList();
            // Fewer than 50 candles returns an empty result whose Symbol is blank and whose
            // timeframe is M60 regardless of this scanner's settings; the detail and natural
            // summaries are not assigned.
            if (candles == null || candles.Count < 50)
            {
                return new SpikeEngineV8ScanResult
                {
                    Symbol = "",
                    TimeframeKind = TimeframeKind.M60,
                    Signals = new List<FuturesSpikeSignal>(),
                    FullAnalysis = new FullSymbolAnalysis(),
                    MarketSummaryMessage = "충분한 캔들 데이터가 없습니다."
                };
            }

            // Order matters: base parameters first, then the scaling that multiplies them;
            // detection then reads the adjusted properties.
            ApplyBaseParamsByTimeframe();
            AutoAdjustSensitivity(candles); // 내부에서 Min* 값 조정

            // Analysis must precede detection because each detector reads the candle's trend
            // state, RSI and prior swing levels from it.
            var analysis = AnalyzeAllCandles(candles);
            var allSignals = DetectAllSignals(candles, analysis);
            // Scoring mutates the signal objects in place, so the summaries below see RawScore and
            // FinalScore already set.
            RankAndTuneSignals(allSignals);

            // The metric delegates are invoked afresh for each builder here and again inside the
            // detail builder, so a source whose values change between calls can give the builders
            // different snapshots.
            var marketSummaryCompact = BuildMarketSummaryCompact(analysis, allSignals, _getExternal(), _getOrderFlow(), _getDepth());
            var marketSummaryCompact_Natural = BuildMarketSummaryCompact_Natural(analysis, allSignals, _getExternal(), _getOrderFlow(), _getDepth());
            var marketSummaryDetail = BuildMarketSummaryDetail(analysis, allSignals);


            return new SpikeEngineV8ScanResult
            {
                Symbol = Symbol,
                TimeframeKind = TimeframeKind,
                Signals = allSignals.OrderBy(s => s.Time).ToList(),
                FullAnalysis = analysis,
                MarketSummaryMessage = marketSummaryCompact,
                MarketSummaryMsgDetail = marketSummaryDetail,
                summaryMsgCompact_Natural = marketSummaryCompact_Natural,
            };
        }

        /// <summary>
        /// Builds the long report: window statistics, spike counts by family, trend and volatility
        /// wording, optional metric lines and swing-based long and short level suggestions, then
        /// concatenates them into tagged text sections.
        /// </summary>
        private string BuildMarketSummaryDetail(FullSymbolAnalysis analysis, List<FuturesSpikeSignal> signals)
        {
            var candlesInfo = analysis.Candles;
            // Under 30 analyzed candles the whole report is replaced by a short notice.
            if (candlesInfo == null || candlesInfo.Count < 30)
            {
                return "[H]시장 분석 불가[/H]\n데이터가 충분하지 않아 시장 상태 요약이 제한적입니다.";
            }

            int n = candlesInfo.Count;

            // 0) 최근 구간 수익률 / 변동성 (기본 통계)
            var lastCandle = candlesInfo[n - 1];
            var firstCandle = candlesInfo[0];
            var ext = _getExternal();
            var of = _getOrderFlow();
            var depth = _getDepth();
            // The recent window is the last 100 candles, or all of them when fewer exist; the
            // spike counts and the return below are measured over it.
            int recentCount = Math.Min(100, n);
            int recentBeginIdx = n - recentCount;
            var recent = candlesInfo.Skip(recentBeginIdx).Take(recentCount).ToList();

            double lastPrice = lastCandle.Close;
            double firstPriceInRecent = recent.First().Close;
            // Percent change from the first close of the recent window to the last close, e.g. 50
            // to 52 gives 4.00.
            double totalReturnPct = MathUtil.SafeDiv(lastPrice - firstPriceInRecent, firstPriceInRecent, 0.0) * 100.0;

            var recentForVol = candlesInfo.Skip(Math.Max(0, n - 50)).ToList();
            // ReturnPct is already in percent, so avgAbsRet50 is the mean absolute percent move
            // over the last 50 candles, compared below against 1.2 and 0.6.
            double avgAbsRet50 = recentForVol.Average(c => Math.Abs(c.ReturnPct));
            double recentHigh = recent.Max(c => c.High);
            double recentLow = recent.Min(c => c.Low);
            double rangePct = (recentHigh + recentLow) / 2.0;
            // Range width as a percent of the window midpoint: high 110 and low 90 give midpoint
            // 100 and a width of 20%.
            rangePct = MathUtil.SafeDiv(recentHigh - recentLow, rangePct, 0.0) * 100.0;


            // 1) 스파이크 통계

            int totalSignals = signals.Count;
            // A signal counts as recent when its time is at or after the first candle of the
            // recent window, matching by time rather than by index.
            var recentSignals = signals
                .Where(s => s.Time >= recent.First().Time)
                .ToList();
            int recentSignalCount = recentSignals.Count;

            int recentLongCount = recentSignals.Count(s => s.Direction == "LONG");
            int recentShortCount = recentSignals.Count(s => s.Direction == "SHORT");

            // The family counts use only recent signals; a signal belongs to at most one family
            // since it has a single SpikeType, and types such as ContinuationSpike fall in none.
            int breakoutCount = recentSignals.Count(s =>
                s.SpikeType == SpikeType.Breakout ||
                s.SpikeType == SpikeType.HHBreakout ||
                s.SpikeType == SpikeType.MicroBreakout);

            int breakdownCount = recentSignals.Count(s =>
                s.SpikeType == SpikeType.Capitulation ||
                s.SpikeType == SpikeType.LLBreakdown ||
                s.SpikeType == SpikeType.MicroBreakdown);

            int fakeTrapCount = recentSignals.Count(s =>
                s.SpikeType == SpikeType.FakeBreakout ||
                s.SpikeType == SpikeType.FakeBreakdown ||
                s.SpikeType == SpikeType.TrapShakeout);

            int squeezeCount = recentSignals.Count(s => s.SpikeType == SpikeType.SqueezeRelease);
            int volClimaxCount = recentSignals.Count(s =>
                s.SpikeType == SpikeType.VolumeClimax ||
                s.SpikeType == SpikeType.VolumeAnomaly);


            // 2) 타임프레임 텍스트

            string tfLabel = TimeframeKind switch
            {
                TimeframeKind.M1 => "1분봉",
                TimeframeKind.M3 => "3분봉",
                TimeframeKind.M5 => "5분봉",
                TimeframeKind.M15 => "15분봉",
                TimeframeKind.M30 => "30분봉",
                TimeframeKind.M60 => "60분봉",
                _ => "기타 타임프레임"
            };


            // 3) 추세/패턴/수급 서술

            // 3-1) 추세
            string trendLine;
            string trendInterpretation;
            // Trend wording depends only on the last candle's trend state, not on how long it has
            // held.
            switch (lastCandle.TrendState)
            {
                case TrendState.BullTrend:
                    trendLine = "상승 추세(Uptrend)가 유효한 상태이며, 시장의 무게 중심이 롱 쪽에 더 가깝습니다.";
                    trendInterpretation = "전반적으로 롱 우위 환경으로, 조정 시 매수 관점이 유리한 구간입니다.";
                    break;
                case TrendState.BearTrend:
                    trendLine = "하락 추세(Downtrend)가 유지되고 있으며, 시장의 무게 중심이 숏 쪽에 더 가깝습니다.";
                    trendInterpretation = "반등은 매도 기회가 될 가능성이 높고, 상승은 제한적인 구간일 수 있습니다.";
                    break;
                case TrendState.StrongRange:
                    trendLine = "강한 박스 구간(Strong Range)으로, 상단 저항·하단 지지가 명확하게 형성된 상태입니다.";
                    trendInterpretation = "방향성 추세 진입보다는 상·하단 레인지 매매 전략이 상대적으로 유리합니다.";
                    break;
                case TrendState.WeakRange:
                    trendLine = "완만한 조정/횡보(Weak Range) 구간으로, 추세 방향이 다소 모호한 상태입니다.";
                    trendInterpretation = "추세 추종보다는 단기적인 되돌림·역추세 매매로 수익 기회를 찾을 수 있는 구간입니다.";
                    break;
                case TrendState.TrendExhaustion:
                    trendLine = "추세 피로(Exhaustion) 국면으로, 기존 방향성의 힘이 약해지고 있는 모습입니다.";
                    trendInterpretation = "기존 추세 연장 가능성은 줄어들고, 점차 방향성 전환/큰 조정 가능성이 커지는 구간입니다.";
                    break;
                default:
                    trendLine = "뚜렷한 방향성이 없는 관망(Observation) 구간으로 보입니다.";
                    trendInterpretation = "짧은 구간의 스캘핑을 제외하면, 과도한 방향성 베팅은 리스크가 클 수 있습니다.";
                    break;
            }

            // 3-2) 변동성 시나리오
            string volatilityToneLine;
            // Boundaries are inclusive: exactly 1.2% reads as high volatility and exactly 0.6% as
            // mid.
            if (avgAbsRet50 >= 1.2)
            {
                volatilityToneLine = "최근 단기 변동성이 상당히 큰 '고변동(High Volatility) 장세'";
            }
            else if (avgAbsRet50 >= 0.6)
            {
                volatilityToneLine = "최근 변동성이 다소 확대된 '중간 변동(Mid Volatility) 장세'";
            }
            else
            {
                volatilityToneLine = "캔들 몸통의 크기가 상대적으로 작고, 변동성이 눌려 있는 '저변동(Low Volatility) 장세'";
            }

            // 3-3) 스파이크 밀도/성격
            string spikeDensityLine;
            // Density is the share of recent candles with a signal: with 100 recent candles, 25 or
            // more signals read as overheated and 10 to 24 as active.
            if (recentSignalCount >= recentCount * 0.25)
            {
                spikeDensityLine = "스파이크/급변 구간이 상당히 빈번하게 발생하는, 다소[KEY] 과열된 장세[/KEY]";
            }
            else if (recentSignalCount >= recentCount * 0.10)
            {
                spikeDensityLine = "스파이크가 간헐적으로 꾸준히 발생하는, [KEY]'적당히 살아 있는' 장세[/KEY]";
            }
            else
            {
                spikeDensityLine = "스파이크 발생 빈도가 낮은, [KEY]다소 조용한 구간[/KEY]";
            }

            // 3-4) 롱/숏 우위
            string longShortBias;
            // One side must exceed 1.5 times the other. With no signals both tests fail and the
            // zero check catches it; with 1 long and 0 short the long branch wins, since 1 > 0.
            if (recentLongCount > recentShortCount * 1.5)
            {
                longShortBias = "최근 급변 패턴은 롱 방향에 더 집중되어 있어, 매수 쪽 관심이 상대적으로 높았습니다.";
            }
            else if (recentShortCount > recentLongCount * 1.5)
            {
                longShortBias = "최근 급변 패턴은 숏 방향에 더 많이 발생하여, 매도 쪽 압력이 강하게 드러난 구간입니다.";
            }
            else if (recentSignalCount == 0)
            {
                longShortBias = "최근 구간에서는 특별히 두드러지는 롱/숏 급변 패턴이 많지 않았습니다.";
            }
            else
            {
                longShortBias = "롱·숏 모두에서 고르게 스파이크가 분포되어, 쌍방향으로 단기 기회가 열려 있는 모습입니다.";
            }

            // 3-5) 박스/움직임 정도
            string rangeDescriptor;
            // Bands at 6% and 3% on the same rangePct used above.
            if (rangePct >= 6.0)
            {
                rangeDescriptor = $"최근 [KEY]{recentCount}[/KEY]개 캔들 기준 가격 레인지는 약 [KEY]{rangePct:F1}%[/KEY] 수준으로, 비교적 넓은 박스권 또는 추세 구간을 형성하고 있습니다.";
            }
            else if (rangePct >= 3.0)
            {
                rangeDescriptor = $"최근 [KEY]{recentCount}[/KEY]개 캔들 기준 가격 레인지는 약 [KEY]{rangePct:F1}%[/KEY] 수준으로, 중간 정도 폭의 레인지 안에서 등락을 반복하고 있습니다.";
            }
            else
            {
                rangeDescriptor = $"최근 [KEY]{recentCount}[/KEY]개 캔들 기준 가격 레인지는 약 [KEY]{rangePct:F1}%[/KEY]로, 단기적으로는 다소 눌려 있는 박스 구간에 가깝습니다.";
            }


            // 4) 메트릭 요약
            StringBuilder metricsSummary = new StringBuilder();
            // The metrics block is built when any source object is non-null; with the default
            // delegates the order-flow and depth objects are non-null, so the heading is written
            // even without an external source.
            if (ext != null || of != null || depth != null)
            {
                metricsSummary.AppendLine("▶ **수급·파생 메트릭 요약**");

                if (ext != null)
                {
                    if (ext.CurrentOi.HasValue)
                    {
                        // OI 변화율이 있다면 서술
                        // (예: BitInfo/Binance/Bybit 데이터를 ExternalMetrics에 채움)
                        // 단순히 수치를 보여주기보다는 추세적으로 말하기
                        if (ext.PreviousOi.HasValue)
                        {
                            // Open-interest change is reported only when both current and previous
                            // values exist; moves within ±3% read as neutral, e.g. 1,000 to 1,050
                            // is +5% and reads as build-up.
                            double oiChangePct = MathUtil.SafeDiv(ext.CurrentOi.Value - ext.PreviousOi.Value, ext.PreviousOi.Value, 0.0) * 100.0;
                            if (oiChangePct > 3)
                                metricsSummary.AppendLine($"- 미결제약정(OI)은 직전 대비 약 [UP]{oiChangePct:F1}% 증가[/UP]하며, 포지션이 공격적으로 쌓이는 양상입니다.");
                            else if (oiChangePct < -3)
                                metricsSummary.AppendLine($"- 미결제약정(OI)은 직전 대비 약 [DOWN]{oiChangePct:F1}% 감소[/DOWN]하며, 포지션 정리/청산 흐름이 관찰됩니다.");
                            else
                                metricsSummary.AppendLine($"- 미결제약정(OI) 변화는 [KEY]±3% 이내[/KEY]로, 포지션 변화는 비교적 중립적입니다.");
                        }
                    }

                    if (ext.FundingRate.HasValue)
                    {
                        double fundingPct = ext.FundingRate.Value * 100.0;
                        // The rate is turned into percent first: 0.0005 becomes 0.050% and reads
                        // as long-heavy, while 0.00005 becomes 0.005% and reads as balanced.
                        if (Math.Abs(fundingPct) < 0.01)
                            metricsSummary.AppendLine($"- 펀딩비는 거의 [KEY]0%에 가까워[/KEY], 롱/숏 포지션 간 균형이 양호한 편입니다.");
                        else if (fundingPct > 0)
                            metricsSummary.AppendLine($"- 펀딩비는 약 [UP]+{fundingPct:F3}%[/UP] 수준으로, 롱 포지션 쏠림이 어느 정도 존재합니다.");
                        else
                            metricsSummary.AppendLine($"- 펀딩비는 약 [DOWN]{fundingPct:F3}%[/DOWN] 수준으로, 숏 포지션 쏠림 또는 헤지 수요가 더 큰 편입니다.");
                    }
                }

                if (of != null)
                {
                    // A ratio above 1.2 or below -1.2 is a buy or sell lean; anything between
                    // reads as balanced.
                    if (of.DeltaVolumeRatio > 1.2)
                        metricsSummary.AppendLine("- 최근 델타 거래량은 [UP]'매수 우위'[/UP]가 두드러지며, 실수요/공격 매수가 시장을 지지하는 구간입니다.");
                    else if (of.DeltaVolumeRatio < -1.2)
                        metricsSummary.AppendLine("- 최근 델타 거래량은 [DOWN]'매도 우위'[/DOWN]가 강하게 나타나며, 하방 압력이 지배적인 구간입니다.");
                    else
                        metricsSummary.AppendLine("- 델타 거래량은 큰 쏠림 없이, 매수·매도가 비교적 [KEY]균형[/KEY]을 이루고 있습니다.");
                }

                if (depth != null)
                {
                    // Depth stress between -0.1 and 0.15 adds no line.
                    if (depth.DepthStress > 0.15)
                        metricsSummary.AppendLine("- 호가창 유동성은 다소 빠져나가고 있으며(Depth Stress ↑), 변동성 확장 시 [RISK]급격한 슬리피지 가능성[/RISK]에 유의해야 합니다.");
                    else if (depth.DepthStress < -0.1)
                        metricsSummary.AppendLine("- 호가 유동성은 최근 다소 회복되는 모습으로, 단기 급변에도 어느 정도 체결 [KEY]안정성이 기대[/KEY]됩니다.");
                }
            }


            // 5) 공격적 롱/숏/중립 전략 레벨 계산

            int swingLevelsCount = Math.Min(40, n);
            // Strategy levels use the last 40 candles, a different window from the 100-candle
            // statistics above.
            var swingCandles = candlesInfo
                .Skip(n - swingLevelsCount)
                .Take(swingLevelsCount)
                .ToList();

            double swingHigh = swingCandles.Max(c => c.High);
            double swingLow = swingCandles.Min(c => c.Low);

            // ---- 롱 전략 ----
            double longEntryLow = swingHigh * 1.0005;   // 전고 소폭 돌파
            double longEntryHigh = swingHigh * 1.0015;  // 조금 더 공격적으로 진입
            double longStopBase = swingLow;

            // The long stop starts at the swing low but is pushed down to at least 0.5% under the
            // entry band's low, so a narrow 40-candle range cannot give a stop hugging the entry.
            if (longStopBase > longEntryLow * 0.995)
                longStopBase = longEntryLow * 0.995;    // SL이 너무 타이트하지 않게

            double longRiskAbs = Math.Abs(longEntryLow - longStopBase);
            double minRiskLong = longEntryLow * 0.001;
            if (longRiskAbs < minRiskLong) longRiskAbs = minRiskLong;

            // Targets are 1R, 2R and 3R from the entry's low end. Example: swing high 100 and low
            // 95 give entry 100.05 to 100.15, stop 95, risk 5.05, and targets 105.10, 110.15 and
            // 115.20.
            double longTp1 = longEntryLow + longRiskAbs * 1.0;
            double longTp2 = longEntryLow + longRiskAbs * 2.0;
            double longTp3 = longEntryLow + longRiskAbs * 3.0;

            // If the first target would sit inside the entry band, all three targets are reset to
            // fixed small steps above the band's top.
            if (longTp1 <= longEntryHigh)
            {
                longTp1 = longEntryHigh * 1.001;
                longTp2 = longEntryHigh * 1.002;
                longTp3 = longEntryHigh * 1.003;
            }

            // ---- 숏 전략 ----
            double shortEntryHigh = swingLow * 0.9995;  // 전점 살짝 이탈
            double shortEntryLow = swingLow * 0.998;    // 조금 더 아래까지 허용
            double shortStopBase = swingHigh;

            // Mirror of the long rule: the short stop is at least 0.5% above the upper short
            // entry.
            if (shortStopBase < shortEntryHigh * 1.005)
                shortStopBase = shortEntryHigh * 1.005; // 숏 SL 너무 가까우면 최소폭만큼 띄우기

            double shortRiskAbs = Math.Abs(shortStopBase - shortEntryHigh);
            double minRiskShort = shortEntryHigh * 0.001;
            if (shortRiskAbs < minRiskShort) shortRiskAbs = minRiskShort;

            // Example continued: swing low 95 gives short entries 94.81 to 94.9525 and stop 100,
            // so risk is 5.0475 and the targets are 89.905, 84.8575 and 79.81.
            double shortTp1 = shortEntryHigh - shortRiskAbs * 1.0;
            double shortTp2 = shortEntryHigh - shortRiskAbs * 2.0;
            double shortTp3 = shortEntryHigh - shortRiskAbs * 3.0;

            // Same fallback as the long side, stepping down from the lower end of the short band.
            if (shortTp1 >= shortEntryLow)
            {
                shortTp1 = shortEntryLow * 0.999;
                shortTp2 = shortEntryLow * 0.998;
                shortTp3 = shortEntryLow * 0.997;
            }

            // 7) 최종 종합 요약 텍스트 조립

            var sb = new StringBuilder();

            // Sections are plain lines carrying bracketed markers such as SECTION, KEY, UP, DOWN
            // and SPIKE, written literally into the text.
            sb.AppendLine("[SECTION]📊 종합 AI 시황 리포트[/SECTION]");
            sb.AppendLine($"[KEY]{Symbol} / {tfLabel}[/KEY]");
            // The period label spans all analyzed candles, while the return and the counts come
            // from the recent window.
            sb.AppendLine($"분석 구간: {firstCandle.Time:yyyy-MM-dd HH:mm} ~ {lastCandle.Time:yyyy-MM-dd HH:mm}");
            sb.AppendLine(
                $"현재가 기준: [KEY]{lastPrice:F4}[/KEY]  (구간 전체 수익률: [UP]{totalReturnPct:F2}%[/UP])");
            sb.AppendLine();

            // 1. 현재 시장 구조 요약
            sb.AppendLine("[SECTION]📊1️. 현재 시장 구조 요약[/SECTION]");
            sb.AppendLine("- 전체적으로는 [KEY]" + volatilityToneLine + "[/KEY]입니다.");
            sb.AppendLine("- " + trendLine);
            sb.AppendLine(
                $"- 최근 {recentCount}개 캔들 기준 상·하단 레인지 폭은 약 [KEY]{rangePct:F1}%[/KEY]이며, {rangeDescriptor}");
            sb.AppendLine("- 스파이크 발생 빈도로 볼 때, 현재 시장은 \"" + spikeDensityLine + "\"로 해석할 수 있습니다.");
            sb.AppendLine("- 최근 급변 패턴 방향성 기준으로는: [KEY]" + longShortBias + "[/KEY]");
            sb.AppendLine("- 추세 관점에서 요약하면: [SPIKE]" + trendInterpretation + "[/SPIKE]");
            sb.AppendLine();

            // 2. 최근 스파이크 & 패턴 요약
            sb.AppendLine("[SECTION]📊2. 최근 스파이크 & 패턴 분석[/SECTION]");
            sb.AppendLine(
                $"- 분석 구간 전체 스파이크 신호 수: [KEY]{totalSignals}[/KEY]개 (최근 {recentCount}개 캔들 내 {recentSignalCount}개 감지)");
            sb.AppendLine($"  · 롱 방향 신호: [UP]{recentLongCount}[/UP]개 / 숏 방향 신호: [DOWN]{recentShortCount}[/DOWN]개");
            sb.AppendLine($"  · 브레이크아웃 계열(Breakout/HH/MicroBreakout): [SPIKE]{breakoutCount}개[/SPIKE]");
            sb.AppendLine($"  · 브레이크다운 계열(Capitulation/LL/MicroBreakdown): [SPIKE]{breakdownCount}개[/SPIKE]");
            sb.AppendLine($"  · 페이크/트랩 계열(FakeBreakout/FakeBreakdown/TrapShakeout): [SPIKE]{fakeTrapCount}개[/SPIKE]");
            sb.AppendLine($"  · 스퀴즈 후 폭발(SqueezeRelease): [SPIKE]{squeezeCount}개[/SPIKE]");
            sb.AppendLine($"  · 거래량 클라이맥스/이상 패턴(VolumeClimax/VolumeAnomaly): [SPIKE]{volClimaxCount}개[/SPIKE]");
            sb.AppendLine();

            // 3. 메트릭 요약
            if (metricsSummary.Length > 0)
            {
                // The metrics section is written only when the block built above holds text.
                sb.AppendLine("[SECTION]📊3️. 수급·파생 메트릭 요약[/SECTION]");
                sb.Append(metricsSummary.ToString());
                sb.AppendLine();
            }

            // 4. 롱 전략 제안
            sb.AppendLine("[SECTION]📊4️. 공격적 롱 전략 제안 (Aggressive Long Strategy)[/SECTION]");
            sb.AppendLine("- [UP]진입 트리거[/UP]");
            sb.AppendLine($"  · 최근 스윙 고점[KEY]({swingHigh:F4})[/KEY] 상단에서 0.05~0.15% 이내 재돌파 캔들이 출현할 때");
            // The volume multiple quoted is the post-scaling MinVolRatio from this scan.
            sb.AppendLine($"  · 해당 캔들의 거래량이 직전 평균 대비 MinVolRatio 이상(현재 기준 약 [KEY]{MinVolRatio:F1}배[/KEY] 이상)일 때");
            sb.AppendLine("  · 델타 거래량이 양수(매수 우위)이거나, 최근 10캔들 중 6개 이상이 양봉/매수 주도일 때");

            sb.AppendLine("- **권장 진입가 대역**");
            sb.AppendLine($"  · [KEY]{longEntryLow:F4}[/KEY] ~ [KEY]{longEntryHigh:F4}[/KEY] 구간, 전고 돌파 재가속 캔들 확인 후 분할 진입");

            sb.AppendLine("- **손절(Stop) 레벨**");
            sb.AppendLine($"  · 기본 손절 라인: 최근 스윙 저점 근처 [KEY]{longStopBase:F4}[/KEY] 부근");

            sb.AppendLine("- **목표가(청산) 레벨**");
            sb.AppendLine($"  · 1차: [KEY]{longTp1:F4}[/KEY]  /  2차: [KEY]{longTp2:F4}[/KEY]  /  [KEY]3차: {longTp3:F4}[/KEY]");

            sb.AppendLine("- **포지션 관리 가이드**");
            sb.AppendLine("  · 1차 목표 도달 시 30~50% 부분 청산 후, 나머지는 트레일링 스탑(최근 7캔들 저점 - 0.1% 수준)으로 운영");
            sb.AppendLine("  · 변동성이 큰 구간에서는 레버리지를 줄이고, 손절 폭은 지나치게 좁지 않게 설정하는 것이 유리합니다.");
            sb.AppendLine();

            // 5. 숏 전략 제안
            sb.AppendLine("[SECTION]📊5️. 공격적 숏 전략 제안 (Counter-Trend Short Strategy)[/SECTION]");
            sb.AppendLine("- [DOWN]진입 트리거[/DOWN]");
            sb.AppendLine("  · 전고 돌파 실패 후, 긴 윗꼬리 캔들 + FakeBreakout 또는 TrapShakeout 패턴이 연출될 때");
            sb.AppendLine("  · 오더플로우 상 매도 Delta 비율이 과도하게 높아지고, Depth Stress가 악화되는 경우");
            sb.AppendLine("- **권장 진입가 대역**");
            sb.AppendLine($"  · 최근 스윙 저점 이탈 확인 후 [KEY]{shortEntryLow:F4}[/KEY] ~ [KEY]{shortEntryHigh:F4}[/KEY] 일대 재진입 구간");

            sb.AppendLine("- **손절(Stop) 레벨**");
            sb.AppendLine($"  · 기본 손절 라인: 상단 스윙 고점 또는 TrapShakeout 상단 근처 [KEY]{shortStopBase:F4}[/KEY]");

            sb.AppendLine("- **목표가(청산) 레벨**");
            sb.AppendLine($"  · 1차: [KEY]{shortTp1:F4}[/KEY]  /  2차: [KEY]{shortTp2:F4}[/KEY]  /  3차: [KEY]{shortTp3:F4}[/KEY]");

            sb.AppendLine("- **포지션 관리 가이드**");
            sb.AppendLine("  · 반전 숏은 변동성에 크게 노출되므로, 레버리지는 보수적으로 유지하고, 되돌림이 나오면 빠른 부분 청산 전략이 유리합니다.");
            sb.AppendLine();

            // 6. 중립/관망 전략 제안
            sb.AppendLine("[SECTION]📊6️. 중립/관망 전략 제안 (Neutral / Hedge Strategy)[/SECTION]");
            sb.AppendLine("- [KEY]다음 조건들이 동시에 나타난다면, 적극적인 방향성 베팅보다는 '관망 혹은 헷지' 전략이 유리할 수 있습니다.[/KEY]");
            sb.AppendLine("  · 최근 변동성(평균 절대 수익률)이 과도하게 낮거나, 반대로 너무 높아 '노이즈 과다' 구간일 때");
            sb.AppendLine("  · 최근 스파이크 신호가 거의 없거나, Fake/Trap 계열만 반복되고 뚜렷한 방향성이 나오지 않을 때");
            sb.AppendLine("  · TrendState가 WeakRange 또는 Observation으로 머무르며, 방향성이 자주 바뀌는 상태일 때");
            sb.AppendLine("- 이 구간에서는 포지션 사이즈를 줄이고, 방향성보다는 리스크 관리에 집중하는 것이 좋습니다.");
            sb.AppendLine("- 특히, 레버리지 비중을 낮추고, 주요 지지·저항 구간(스윙 고점/저점)만 가볍게 헷지하는 전략이 효과적일 수 있습니다.");
            sb.AppendLine();

            // 7. 최종 종합
            sb.AppendLine("[SECTION]📊7️. 최종 AI 요약**[/SECTION]");
            sb.AppendLine("- 위 전략들은 현재 캔들 구조·스파이크 패턴·간단한 수급 신호를 통합한 '알고리즘 기반 시나리오'입니다.");
            sb.AppendLine("- 실제 진입 전에는 항상 상위 타임프레임(예: 30M, 60M)의 방향성과, 본인의 리스크 허용도(최대 손실 허용 범위)를 함께 고려해야 합니다.");
            sb.AppendLine("- 본 리포트는 특정 방향을 강제하기보다는, '롱/숏/중립' 세 가지 관점에서 현재 시장이 어디에 더 가까운지 객관적으로 보여주는 것을 목표로 합니다.");

            return sb.ToString();
        }


        /// <summary>
        /// Builds one analysis entry per candle in input order, so analysis.Candles[i] matches
        /// candles[i]; detection relies on this index alignment.
        /// </summary>
        private FullSymbolAnalysis AnalyzeAllCandles(List<Candle> candles)
        {
            int n = candles.Count;
            var analysis = new FullSymbolAnalysis
            {
                Symbol = Symbol,
                TimeframeKind = TimeframeKind,
                Candles = new List<CandleAnalysisInfo>(n)
            };

            // RSI is computed once for all candles up front and read by index, both in the entries
            // and in the trend classifier.
            double[] rsiArr = ComputeRsiArray(candles, 14);

            // swing 플래그 준비
            bool[] swingHigh = new bool[n];
            bool[] swingLow = new bool[n];
            // A swing needs two candles on each side, so the first two and last two candles are
            // never flagged.
            ComputeSwingFlags(candles, swingHigh, swingLow, 2, 2);

            for (int i = 0; i < n; i++)
            {
                // The first candle has no predecessor, so it gets a zero return, neutral RSI and
                // Observation state, and its swing and pre-signal fields are left unset.
                if (i == 0)
                {
                    // 첫 캔들은 단순 복사
                    analysis.Candles.Add(new CandleAnalysisInfo
                    {
                        Index = 0,
                        Time = candles[0].Time,
                        Open = candles[0].Open,
                        High = candles[0].High,
                        Low = candles[0].Low,
                        Close = candles[0].Close,
                        ReturnPct = 0.0,
                        TrendState = TrendState.Observation,
                        TrendStrengthNorm = 0.0,
                        Rsi = 50.0
                    });
                    continue;
                }

                var c = candles[i];
                var prev = candles[i - 1];

                // ReturnPct is stored in percent (fraction times 100); every summary threshold on
                // it is in percent too.
                var info = new CandleAnalysisInfo
                {
                    Index = i,
                    Time = c.Time,
                    Open = c.Open,
                    High = c.High,
                    Low = c.Low,
                    Close = c.Close,
                    ReturnPct = MathUtil.SafeDiv(c.Close - prev.Close, prev.Close, 0.0) * 100.0,
                    Rsi = rsiArr[i]
                };

                // 직전 스윙 고점/저점
                int prevSwingHighIndex = -1;
                int prevSwingLowIndex = -1;
                // Searching backward from i-2 finds the nearest flagged swings before the current
                // candle whose two right-side candles are already known at i.
                for (int k = i - 2; k >= 0; k--)
                {
                    if (prevSwingHighIndex < 0 && swingHigh[k]) prevSwingHighIndex = k;
                    if (prevSwingLowIndex < 0 && swingLow[k]) prevSwingLowIndex = k;
                    if (prevSwingHighIndex >= 0 && prevSwingLowIndex >= 0) break;
                }

                // Swing prices are copied only when a swing was found; otherwise the Has flags
                // stay false and the detectors skip the swing-based patterns.
                if (prevSwingHighIndex >= 0)
                {
                    info.HasPrevSwingHigh = true;
                    info.PrevSwingHigh = candles[prevSwingHighIndex].High;
                }
                if (prevSwingLowIndex >= 0)
                {
                    info.HasPrevSwingLow = true;
                    info.PrevSwingLow = candles[prevSwingLowIndex].Low;
                }

                // 사전 감지 메트릭 및 추세 상태 계산
                CalcPreSignalForIndex(candles, i, ref info);
                // Both calls fill fields of info before it is added, so the Add must stay after
                // them.
                CalcTrendStateForIndex(candles, i, rsiArr, ref info);

                analysis.Candles.Add(info);
            }

            return analysis;
        }

        /// <summary>
        /// Marks a candle as a swing high when its high is strictly above every high within left
        /// candles before and right candles after, and as a swing low likewise for lows; a tie with
        /// a neighbour disqualifies, and a candle can be both.
        /// </summary>
        private void ComputeSwingFlags(List<Candle> candles, bool[] swingHigh, bool[] swingLow, int left, int right)
        {
            int n = candles.Count;
            for (int i = left; i < n - right; i++)
            {
                bool isHigh = true;
                bool isLow = true;
                double h = candles[i].High;
                double l = candles[i].Low;

                // The loop stops early once the candle has failed both tests.
                for (int k = i - left; k <= i + right; k++)
                {
                    if (k == i) continue;
                    if (candles[k].High >= h) isHigh = false;
                    if (candles[k].Low <= l) isLow = false;
                    if (!isHigh && !isLow) break;
                }

                if (isHigh) swingHigh[i] = true;
                if (isLow) swingLow[i] = true;
            }
        }

        /// <summary>
        /// Computes pre-spike features for candle i against the candles before it: volume ratio,
        /// closeness to the recent range edges and a return z-score. It then blends them into a
        /// likelihood in [0, 1] and maps each to [-1, 1].
        /// </summary>
        private void CalcPreSignalForIndex(List<Candle> candles, int i, ref CandleAnalysisInfo info)
        {
            // 거래량 비율
            int volStart = Math.Min(VolPeriod, i);
            int volBegin = i - volStart;
            // The baseline averages up to VolPeriod candles before i, excluding i; since i is at
            // least 1 the window is never empty.
            double avgVol = candles
                .Skip(volBegin)
                .Take(volStart)
                .ToList()
                .Average(c => c.VolumeBase);

            // A zero average volume gives a ratio of 0 rather than a division.
            info.PreVolumeRatioRaw = avgVol > 0 ? candles[i].VolumeBase / avgVol : 0.0;

            // BreakPower
            int rangeStart = Math.Min(RangePeriod, i);
            int rangeBegin = i - rangeStart;
            // Range edges come from up to RangePeriod candles before i, so a close above the prior
            // high counts as a break.
            var recentRangeCandles = candles.Skip(rangeBegin).Take(rangeStart).ToList();
            double rangeHigh = recentRangeCandles.Max(x => x.High);
            double rangeLow = recentRangeCandles.Min(x => x.Low);

            double distToHighPct = rangeHigh > 0 ? (rangeHigh - candles[i].Close) / rangeHigh : 1.0;
            double distToLowPct = rangeLow > 0 ? (candles[i].Close - rangeLow) / rangeLow : 1.0;

            // Power is 1 with the close on the range edge, falls to 0 once the close is 1% away,
            // and exceeds 1 past the edge. Example: range high 100 and close 99.5 give distance
            // 0.005 and an up power of 0.5.
            double breakUpPower = Math.Max(0.0, 1.0 - distToHighPct / 0.01);
            double breakDownPower = Math.Max(0.0, 1.0 - distToLowPct / 0.01);
            info.PreRangeBreakPowerRaw = breakUpPower - breakDownPower;

            // Z-Score
            int retStart = Math.Min(20, i);
            int retBegin = i - retStart;
            var returns = new List<double>();
            // Returns come from steps k to k+1 over the up to 20 candles before i, so the last one
            // is candle i's own return and the current move is part of its own baseline.
            for (int k = retBegin; k < i; k++)
            {
                double ret = MathUtil.SafeDiv(candles[k + 1].Close - candles[k].Close, candles[k].Close, 0.0);
                returns.Add(ret);
            }

            if (returns.Count >= 2)
            {
                double mean = returns.Average();
                // Population standard deviation (divide by count); a flat series gives std 0 and a
                // z-score of 0.
                double std = Math.Sqrt(returns.Select(r => (r - mean) * (r - mean)).Average());
                double curRet = MathUtil.SafeDiv(candles[i].Close - candles[i - 1].Close, candles[i - 1].Close, 0.0);
                info.PreZScoreRaw = std > 0 ? (curRet - mean) / std : 0.0;
            }
            else
            {
                info.PreZScoreRaw = 0.0;
            }

            // 조합
            double volRatioNorm = Math.Min(info.PreVolumeRatioRaw / 5.0, 1.0);
            double breakPowerNorm = Math.Min(Math.Abs(info.PreRangeBreakPowerRaw), 1.0);
            double zScoreNorm = Math.Min(Math.Abs(info.PreZScoreRaw) / 3.0, 1.0);
            // Weights 0.4, 0.3 and 0.3 on inputs each capped at 1 keep the likelihood at or below
            // 1. For example, volume 2.5x, break power 0.5 and z 1.5 give 0.2 + 0.15 + 0.15 = 0.5.
            info.SpikeLikelihoodRaw = volRatioNorm * 0.4 + breakPowerNorm * 0.3 + zScoreNorm * 0.3;

            // 정규화된 값
            info.PreVolumeNorm = MathUtil.Clamp(volRatioNorm * 2 - 1, -1.0, 1.0);
            info.PreRangeBreakNorm = MathUtil.Clamp(info.PreRangeBreakPowerRaw, -1.0, 1.0);
            info.PreZScoreNorm = MathUtil.Clamp(info.PreZScoreRaw / 3.0, -1.0, 1.0);
            info.SpikeLikelihoodNorm = MathUtil.Clamp(info.SpikeLikelihoodRaw * 2 - 1, -1.0, 1.0);
        }

        /// <summary>
        /// Classifies candle i into one trend state with a signed strength in [-1, 1], using EMA 9
        /// versus EMA 21, RSI and the 30-candle range width.
        /// </summary>
        private void CalcTrendStateForIndex(List<Candle> candles, int i, double[] rsiArr, ref CandleAnalysisInfo info)
        {
            // Before index 10 the state stays Observation with zero strength.
            if (i < 10)
            {
                info.TrendState = TrendState.Observation;
                info.TrendStrengthNorm = 0.0;
                return;
            }

            // Each ComputeEma call replays closes from the first candle, so this costs time
            // proportional to i for every candle.
            double ema9 = ComputeEma(candles, 9, i);
            double ema21 = ComputeEma(candles, 21, i);
            double trendStrengthRaw = MathUtil.SafeDiv(ema9 - ema21, candles[i].Close, 0.0);
            // EMA gap relative to price, where a 1% gap saturates: EMA9 101, EMA21 100 and close
            // 100 give raw 0.01 and norm 1.0.
            double trendStrengthNorm = MathUtil.Clamp(trendStrengthRaw / 0.01, -1.0, 1.0);

            double rsi = rsiArr[i];
            // For i below 29 the skip count is negative, which Skip treats as zero, so the segment
            // is the first 30 candles.
            var segment = candles.Skip(i - 29).Take(30).ToList();
            double rangeHigh = segment.Max(c => c.High);
            double rangeLow = segment.Min(c => c.Low);
            double rangeMid = (rangeHigh + rangeLow) / 2.0;
            double rangeWidth = MathUtil.SafeDiv(rangeHigh - rangeLow, rangeMid, 0.0);

            // A width under 2% is strong range and under 4% weak range; the strong test is checked
            // before any trend test.
            bool isStrongRange = rangeWidth < 0.02;
            bool isWeakRange = rangeWidth < 0.04;

            TrendState trendState;
            double trendStrengthSignedNorm = 0.0;

            if (isStrongRange)
            {
                trendState = TrendState.StrongRange;
                trendStrengthSignedNorm = 0.0;
            }
            else if (ema9 > ema21 && rsi > 55)
            {
                trendState = TrendState.BullTrend;
                // Trend strength has a floor of 0.4 in magnitude: an EMA norm of 0.5 gives
                // 0.5*0.6+0.4 = 0.7.
                trendStrengthSignedNorm = Math.Min(1.0, Math.Abs(trendStrengthNorm) * 0.6 + 0.4);
            }
            else if (ema9 < ema21 && rsi < 45)
            {
                trendState = TrendState.BearTrend;
                trendStrengthSignedNorm = -Math.Min(1.0, Math.Abs(trendStrengthNorm) * 0.6 + 0.4);
            }
            else if (isWeakRange)
            {
                trendState = TrendState.WeakRange;
                trendStrengthSignedNorm = 0.0;
            }
            else
            {
                // Exhaustion is reached only when no trend branch matched. Bullish exhaustion (RSI
                // above 70) therefore occurs only with EMA9 at or below EMA21, and bearish
                // exhaustion only with EMA9 at or above EMA21.
                var c = candles[i];
                double totalRange = c.High - c.Low;
                if (totalRange <= 0) totalRange = 1e-12;
                double upperWickRatio = (c.High - Math.Max(c.Open, c.Close)) / totalRange;
                double lowerWickRatio = (Math.Min(c.Open, c.Close) - c.Low) / totalRange;
                bool isExhaustionBull = rsi > 70 && upperWickRatio > 0.4;
                bool isExhaustionBear = rsi < 30 && lowerWickRatio > 0.4;

                if (isExhaustionBull || isExhaustionBear)
                {
                    trendState = TrendState.TrendExhaustion;
                    // Exhaustion strength points against the exhausted move: -0.4 after a bullish
                    // push, +0.4 after a bearish one.
                    trendStrengthSignedNorm = isExhaustionBull ? -0.4 : 0.4;
                }
                else
                {
                    trendState = TrendState.Observation;
                    // The remaining cases keep a damped 30% of the EMA-based norm.
                    trendStrengthSignedNorm = trendStrengthNorm * 0.3;
                }
            }

            info.TrendState = trendState;
            info.TrendStrengthNorm = MathUtil.Clamp(trendStrengthSignedNorm, -1.0, 1.0);
        }

        /// <summary>
        /// Runs detection for each candle from index 1 with the scan's current thresholds, and
        /// records each signal both in the flat list and on its candle's analysis entry.
        /// </summary>
        private List<FuturesSpikeSignal> DetectAllSignals(List<Candle> candles, FullSymbolAnalysis analysis)
        {
            var signals = new List<FuturesSpikeSignal>();

            // Index 0 is skipped because detection needs a previous candle.
            for (int i = 1; i < candles.Count; i++)
            {
                var infoAtIdx = analysis.Candles[i];
                var signal = DetectSpikeAtIndex(
                    Symbol,
                    candles,
                    i,
                    infoAtIdx,
                    VolPeriod,
                    MinAvgVolume,
                    MinVolRatio,
                    MinReturnAbs,
                    MinZScoreAbs,
                    IsScalpTimeframe,
                    TimeframeKind);

                if (signal != null)
                {
                    infoAtIdx.Signals.Add(signal);
                    signals.Add(signal);
                }
            }

            return signals;
        }

        /// <summary>
        /// Scores each signal from volume, range expansion, return size and trend alignment, then
        /// lets the tuner, when present, replace the raw score.
        /// </summary>
        private void RankAndTuneSignals(List<FuturesSpikeSignal> signals)
        {
            foreach (var s in signals)
            {
                double dirSign = s.Direction == "LONG" ? 1.0 : -1.0;
                // Multiplying by the direction sign makes a SHORT in a bear trend (negative
                // strength) score as aligned.
                double trendFitness = s.TrendStrengthNorm * dirSign;

                // Each term is capped: volume at 10x, range ratio at 5x and return at 3%
                // (ReturnPct is in percent), with trend fit adding up to ±0.1, so the highest raw
                // score is 1.0. Example: 5x, 2.5x, 1.5% and fit 0.5 give 0.2+0.15+0.1+0.05 = 0.5.
                double rawScore =
                    Math.Min(s.VolumeRatio, 10.0) / 10.0 * 0.4 +
                    Math.Min(s.VolaRatio, 5.0) / 5.0 * 0.3 +
                    Math.Min(Math.Abs(s.ReturnPct) / 3.0, 1.0) * 0.2 +
                    MathUtil.Clamp(trendFitness, -1.0, 1.0) * 0.1;

                s.RawScore = rawScore;
                // Without a tuner the final score equals the raw score.
                double final = _tuner != null ? _tuner.AdjustScore(s, rawScore) : rawScore;
                s.FinalScore = final;
            }
        }

        /// <summary>
        /// Builds a three-part plain summary: volatility tone from the last 50 returns, the last
        /// candle's trend state, and how many signals fell in the last 30 candles.
        /// </summary>
        private string BuildMarketSummary(FullSymbolAnalysis analysis, List<FuturesSpikeSignal> signals)
        {
            if (analysis.Candles.Count < 20)
                return "데이터가 충분하지 않아 시장 상태 요약이 제한적입니다.";

            var last = analysis.Candles.Last();
            double recentAvgAbsRet = analysis.Candles
                .Skip(Math.Max(0, analysis.Candles.Count - 50))
                .Average(c => Math.Abs(c.ReturnPct));

            string trendTxt = "";
            switch (last.TrendState)
            {
                case TrendState.BullTrend:
                    trendTxt = "상승 추세가 유지되고 있으며, 롱 관점이 우세한 구간입니다."; break;
                case TrendState.BearTrend:
                    trendTxt = "하락 추세가 유지되고 있으며, 숏 관점이 우세한 구간입니다."; break;
                case TrendState.StrongRange:
                    trendTxt = "강한 박스 구간으로, 상하단 레인지 매매가 유리한 구간입니다."; break;
                case TrendState.WeakRange:
                    trendTxt = "조정/약한 횡보 구간으로, 방향성 진입보다는 관망 또는 단기 역추세 전략이 어울립니다."; break;
                case TrendState.TrendExhaustion:
                    trendTxt = "추세 피로 구간으로 보입니다. 기존 추세의 힘이 약해지고 있으며, 반전 가능성에 유의해야 합니다."; break;
                default:
                    trendTxt = "명확한 방향성이 없는 관망 구간으로 보입니다."; break;
            }

            string volTxt = recentAvgAbsRet > 1.0
                ? "최근 변동성이 매우 큰 장세이며,"
                : recentAvgAbsRet > 0.5
                    ? "최근 변동성이 다소 큰 편이며,"
                    : "최근 변동성이 비교적 낮은 편이며,";

            // A signal's age is found by looking up its time in the analysis, so each signal costs
            // a linear search.
            int recentSigs = signals.Count(s =>
                (analysis.Candles.Count - 1 -
                 analysis.Candles.FindIndex(c => c.Time == s.Time)) < 30);

            string sigTxt = recentSigs >= 5
                ? " 단기적으로 스파이크 신호가 많이 발생하고 있어, 과열/급변 구간일 수 있습니다."
                : recentSigs >= 2
                    ? " 단기적으로 의미 있는 스파이크 신호가 몇 차례 발생했습니다."
                    : " 최근 스파이크 신호는 많지 않은 편입니다.";

            return volTxt + " " + trendTxt + sigTxt;
        }

        /// <summary>
        /// Builds a one-line tag summary, in this order: trend and volatility, directional bias
        /// over all signals, risk index, recent spike count and turning-point tag.
        /// </summary>
        private string BuildMarketSummaryCompact(
            FullSymbolAnalysis analysis,
            List<FuturesSpikeSignal> signals,
            ExternalMetrics ext = null,
            OrderFlowMetrics of = null,
            DepthMetrics depth = null)
        {
            if (analysis.Candles.Count < 20)
                return $"[{Symbol}|{TimeframeKind}] 데이터 부족";

            var last = analysis.Candles.Last();
            // Volatility tone uses the last 40 percent returns.
            double recentAbsRet =
                analysis.Candles.Skip(Math.Max(0, analysis.Candles.Count - 40))
                    .Average(x => Math.Abs(x.ReturnPct));

            string trend = last.TrendState switch
            {
                TrendState.BullTrend => "상승추세",
                TrendState.BearTrend => "하락추세",
                TrendState.StrongRange => "강박스권",
                TrendState.WeakRange => "약박스권",
                TrendState.TrendExhaustion => "추세피로",
                _ => "관망구간"
            };

            // Strength labels use magnitude only and the sign is carried by the bias label, so
            // strong up and strong down both read as 강.
            string trendDir = last.TrendStrengthNorm > 0.6 ? "강" :
                              last.TrendStrengthNorm > 0.3 ? "중" :
                              last.TrendStrengthNorm < -0.6 ? "강" :
                              last.TrendStrengthNorm < -0.3 ? "중" : "약";

            string volTone =
                recentAbsRet > 1.2 ? "고변동성" :
                recentAbsRet > 0.6 ? "중변동성" :
                recentAbsRet > 0.25 ? "저변동성" : "초저변동";

            // Bias counts every signal in the scan, not just recent ones.
            int longCnt = signals.Count(s => s.Direction == "LONG");
            int shortCnt = signals.Count(s => s.Direction == "SHORT");

            string longShortBias =
                longCnt > shortCnt * 1.5 ? "롱우세(" + trendDir + ")" :
                shortCnt > longCnt * 1.5 ? "숏우세(" + trendDir + ")" :
                "중립";

            // Risk Index 계산
            double riskIndex = ComputeRiskIndex(analysis, signals, ext, of, depth);
            // Bounds are exclusive: an index of exactly 80 tags as 중 and exactly 60 as 보통.
            string riskTag =
                riskIndex > 80 ? $"리스크↑({riskIndex:0})" :
                riskIndex > 60 ? $"리스크중({riskIndex:0})" :
                riskIndex > 35 ? $"리스크보통({riskIndex:0})" :
                $"리스크↓({riskIndex:0})";

            // 스파이크 빈도
            int recentSig =
                signals.Count(s =>
                    analysis.Candles.Count - 1 -
                    analysis.Candles.FindIndex(c => c.Time == s.Time) < 20);

            // Signals count as recent when their candle is among the last 20; six or more read as
            // overheated.
            string spikeTag =
                recentSig >= 6 ? $"스파이크과열({recentSig})" :
                recentSig >= 3 ? $"스파이크활발({recentSig})" :
                recentSig >= 1 ? $"스파이크보통({recentSig})" :
                $"스파이크조용({recentSig})";

            // Turning Point 점수
            double turningScore = ComputeTurningPointScore(analysis);
            // Turning score bands: above 0.7 reads as imminent, above 0.4 as caution.
            string turnTag =
                turningScore > 0.7 ? "변곡임박" :
                turningScore > 0.4 ? "변곡주의" : "변곡약함";


            string final =
                $"[{Symbol}|{TimeframeKind}] " +
                $"{trend}·{volTone} / {longShortBias} / {riskTag} / {spikeTag} / {turnTag}";

            return final;
        }
        /// <summary>
        /// Sentence version of the compact summary with the same inputs and windows, phrased per
        /// trend state and strength.
        /// </summary>
        private string BuildMarketSummaryCompact_Natural(FullSymbolAnalysis analysis, List<FuturesSpikeSignal> signals, ExternalMetrics ext = null,
            OrderFlowMetrics of = null,
            DepthMetrics depth = null)
        {
            if (analysis.Candles.Count < 20)
                return $"[{Symbol}|{TimeframeKind}] 데이터가 아직 충분하지 않아 시장 판단이 어렵습니다.";

            var last = analysis.Candles.Last();
            double recentAbsRet =
                analysis.Candles.Skip(Math.Max(0, analysis.Candles.Count - 40))
                    .Average(x => Math.Abs(x.ReturnPct));

            // -------------------------------
            // 1) 추세 서술 (Trend Description)
            // -------------------------------
            string trendText = "";
            switch (last.TrendState)
            {
                case TrendState.BullTrend:
                    // Strength thresholds are tested inside each trend case, so strength bands
                    // change only the wording, never the case.
                    if (last.TrendStrengthNorm > 0.6)
                        trendText = "상승 추세가 꽤 강하게 유지되고 있습니다";
                    else if (last.TrendStrengthNorm > 0.3)
                        trendText = "상승 흐름이 이어지고 있습니다";
                    else
                        trendText = "상승 흐름이 약하게 이어지고 있습니다";
                    break;

                case TrendState.BearTrend:
                    if (last.TrendStrengthNorm < -0.6)
                        trendText = "하락 추세가 강하게 이어지고 있습니다";
                    else if (last.TrendStrengthNorm < -0.3)
                        trendText = "하락 흐름이 진행 중입니다";
                    else
                        trendText = "약한 하락 흐름이 나타나고 있습니다";
                    break;

                case TrendState.StrongRange:
                    trendText = "뚜렷한 방향 없이 강한 박스권 움직임이 지속되고 있습니다";
                    break;

                case TrendState.WeakRange:
                    trendText = "방향성이 약한 횡보/조정 구간입니다";
                    break;

                case TrendState.TrendExhaustion:
                    trendText = "기존 추세의 힘이 점차 소진되는 모습입니다";
                    break;

                default:
                    trendText = "뚜렷한 방향성이 나타나지 않는 관망 구간입니다";
                    break;
            }

            // -------------------------------
            // 2) 변동성 서술 (Volatility Description)
            // -------------------------------
            string volText = 
                recentAbsRet > 1.2 ? "최근 변동성이 상당히 크며 급변 구간입니다" :
                recentAbsRet > 0.6 ? "최근 변동성이 다소 확대된 상태입니다" :
                recentAbsRet > 0.25 ? "변동성은 비교적 안정적인 편입니다" :
                "매우 조용한 흐름이 이어지고 있습니다";

            // -------------------------------
            // 3) 방향성 편향 (Directional Bias)
            // -------------------------------
            int longCnt = signals.Count(s => s.Direction == "LONG");
            // Like the compact line, bias counts use all signals in the scan.
            int shortCnt = signals.Count(s => s.Direction == "SHORT");

            string biasText;
            if (longCnt > shortCnt * 1.5)
                biasText = "최근에는 롱 방향 시그널이 상대적으로 우세합니다";
            else if (shortCnt > longCnt * 1.5)
                biasText = "최근에는 숏 방향 시그널이 상대적으로 우세합니다";
            else
                biasText = "현재는 방향성 우위가 뚜렷하지 않은 중립 상태입니다";

            // -------------------------------
            // 4) 리스크 지표 설명 (Risk Description)
            // -------------------------------
            double riskIndex = ComputeRiskIndex(analysis, signals, ext, of, depth);
            // Bounds are inclusive at 80, 60 and 40, unlike the compact tags: an index of exactly
            // 60 reads as somewhat high here but as 보통 there.
            string riskText = 
                riskIndex >= 80 ? $"리스크 수준이 상당히 높은 구간입니다 (지수 {riskIndex:0})" :
                riskIndex >= 60 ? $"리스크가 다소 높은 편입니다 (지수 {riskIndex:0})" :
                riskIndex >= 40 ? $"리스크는 보통 수준입니다 (지수 {riskIndex:0})" :
                $"현재 리스크 수준은 비교적 안정적입니다 (지수 {riskIndex:0})";

            // -------------------------------
            // 5) 스파이크/급변 패턴 설명
            // -------------------------------
            int recentSig =
                signals.Count(s =>
                    analysis.Candles.Count - 1 -
                    analysis.Candles.FindIndex(c => c.Time == s.Time) < 20);

            string spikeText =
                recentSig >= 6 ? "단기적으로 급등·급락 신호가 매우 빈번하게 발생 중입니다" :
                recentSig >= 3 ? "최근 들어 의미 있는 가격 급변 신호가 발생하고 있습니다" :
                recentSig >= 1 ? "최근 몇 차례 시세 변동 신호가 감지되었습니다" :
                "최근 시장은 비교적 조용한 흐름입니다";

            // -------------------------------
            // 6) 변곡 가능성(턴닝 포인트) 설명
            // -------------------------------
            double turningScore = ComputeTurningPointScore(analysis);
            // Same turning bands as the compact tag.
            string turnText =
                turningScore > 0.7 ? "단기 변곡 가능성이 매우 높아 보입니다" :
                turningScore > 0.4 ? "변곡 가능성에 대한 주의가 필요한 구간입니다" :
                "현재로서는 변곡 신호는 강하지 않습니다";

            // -------------------------------
            // 최종 자연어 요약 구성
            // -------------------------------
            string final =
                $"[{Symbol}|{TimeframeKind}] " +
                trendText + ", " + volText + ".\n" +
                biasText + ". " + riskText + ".\n" +
                spikeText + " / " + turnText + ".";

            return final;
        }

        /// <summary>
        /// Additive risk score that starts at 50 and draws on the last candle, the total signal
        /// count and the optional metrics, clamped to 0 to 100.
        /// </summary>
        private double ComputeRiskIndex(
            FullSymbolAnalysis analysis,
            List<FuturesSpikeSignal> signals,
            ExternalMetrics ext,
            OrderFlowMetrics of,
            DepthMetrics depth)
        {
            var last = analysis.Candles.Last();
            // Every call adds at least 5 for the last return, so the lowest result is 55. Example:
            // a 1.5% last move (+15), exhaustion (+15) and 12 signals (+10) reach 90.
            double risk = 50.0;

            // 1) 변동성 기반
            risk += Math.Abs(last.ReturnPct) > 1.0 ? 15 : 5;

            // 2) 추세 피로도
            if (last.TrendState == TrendState.TrendExhaustion) risk += 15;

            // 3) 스파이크 과열
            if (signals.Count > 10) risk += 10;

            // 4) 오더플로우 기반 리스크
            if (of != null && Math.Abs(of.DeltaVolumeRatio) > 2.0)
                risk += 5;

            // Order-flow and depth each add 5 only past fixed magnitudes: an absolute delta ratio
            // over 2 and a depth stress over 0.3.
            if (depth != null && depth.DepthStress > 0.3)
                risk += 5;

            // 5) 외부 지표 (Funding 등)
            if (ext != null)
            {
                if (ext.FundingRate.HasValue)
                {
                    // The funding rate is compared as a fraction, so 0.002 corresponds to 0.2%.
                    if (Math.Abs(ext.FundingRate.Value) > 0.002)
                        risk += 5;
                }
            }

            // All terms together sum to 105, so the clamp caps the top at 100.
            return MathUtil.Clamp(risk, 0, 100);
        }

        /// <summary>
        /// Turning-point score adds 0.4 for an exhausted last candle and 0.3 each for a strong
        /// z-score and a strong range break, so the possible sums are 0, 0.3, 0.4, 0.6, 0.7 and
        /// 1.0.
        /// </summary>
        private double ComputeTurningPointScore(FullSymbolAnalysis analysis)
        {
            var last = analysis.Candles.Last();
            double score = 0;

            if (last.TrendState == TrendState.TrendExhaustion) score += 0.4;
            if (Math.Abs(last.PreZScoreNorm) > 0.8) score += 0.3;
            if (Math.Abs(last.PreRangeBreakNorm) > 0.7) score += 0.3;

            return MathUtil.Clamp(score, 0, 1);
        }

        /// <summary>
        /// Evaluates one candle against its predecessors, collects every matching pattern as a
        /// prioritized candidate and keeps the highest priority. It returns null when nothing
        /// matches or volume is too thin. It is static and uses only its arguments plus the message
        /// factory, so callers pass the thresholds explicitly.
        /// </summary>
        public static FuturesSpikeSignal DetectSpikeAtIndex(
            string symbol,
            List<Candle> candles,
            int idx,
            CandleAnalysisInfo infoAtIdx,
            int volPeriod,
            double minAvgVolume,
            double minVolRatio,
            double minReturnAbs,
            double minZScoreAbs,
            bool isScalpTimeframe,
            TimeframeKind tfKind)
        {
            // Index 0 or an out-of-range index yields no signal because a previous candle is
            // required.
            if (idx <= 0 || idx >= candles.Count)
                return null;

            var c3 = candles[idx];
            var c2 = candles[idx - 1];

            // The baseline window is up to volPeriod candles before idx; it excludes the candle
            // being judged.
            int volStart = Math.Min(volPeriod, idx);
            if (volStart <= 0)
                return null;

            var past = candles
                .Skip(idx - volStart)
                .Take(volStart)
                .ToList();

            double avgVol = past.Average(x => x.VolumeBase);
            // A thin-volume baseline rejects the candle before any pattern is checked.
            if (avgVol < minAvgVolume)
                return null;

            double volRatio = avgVol > 0 ? c3.VolumeBase / avgVol : 0.0;

            // Fractional return from the previous close, e.g. 100 to 101.5 gives 0.015;
            // minReturnAbs is compared against its absolute value.
            double retFut = MathUtil.SafeDiv(c3.Close - c2.Close, c2.Close, 0.0);
            double absRetFut = Math.Abs(retFut);

            // ZScore
            var rets = new List<double>();
            // As in CalcPreSignalForIndex, the last return in this window is the current candle's
            // own, so it is part of the mean and deviation it is scored against.
            for (int i = idx - volStart; i < idx; i++)
            {
                double r = MathUtil.SafeDiv(
                    candles[i + 1].Close - candles[i].Close,
                    candles[i].Close, 0.0);
                rets.Add(r);
            }

            double zFut = 0.0;
            if (rets.Count >= 2)
            {
                double mean = rets.Average();
                double std = Math.Sqrt(rets.Select(x => (x - mean) * (x - mean)).Average());
                zFut = std > 0 ? (retFut - mean) / std : 0.0;
            }

            // 변동성 비율
            double avgRangePct = past.Average(x => x.High - x.Low);
            // The current high-low range over the baseline's average range; 0 when the baseline
            // ranges are all flat.
            double volaRatio = avgRangePct > 0
                ? (c3.High - c3.Low) / avgRangePct
                : 0.0;

            // 방향 판단
            bool isBullK = c3.Close > c3.Open;
            double totalRange = c3.High - c3.Low;
            // A flat candle uses a tiny denominator so both wick ratios come out 0 rather than
            // dividing by zero.
            if (totalRange <= 0) totalRange = 1e-12;

            double upperWickRatio = (c3.High - Math.Max(c3.Close, c3.Open)) / totalRange;
            double lowerWickRatio = (Math.Min(c3.Close, c3.Open) - c3.Low) / totalRange;

            // 기존 레인지
            int levelPeriod = Math.Min(20, idx);
            // The last 20 prior candles give the level range used by the trap and squeeze
            // patterns; c2 is inside this window.
            var levelCandles = candles
                .Skip(idx - levelPeriod)
                .Take(levelPeriod)
                .ToList();
            double recentHigh = levelCandles.Max(x => x.High);
            double recentLow = levelCandles.Min(x => x.Low);

            // 스윙 레인지
            int swingPeriod = Math.Min(10, idx);
            // The last 10 prior candles give the micro levels used on M1 and M3.
            var swingCandles = candles
                .Skip(idx - swingPeriod)
                .Take(swingPeriod)
                .ToList();
            double swingHigh = swingCandles.Max(x => x.High);
            double swingLow = swingCandles.Min(x => x.Low);

            bool enoughVol = volRatio >= minVolRatio;
            bool enoughReturn = absRetFut >= minReturnAbs;
            bool enoughSigma = Math.Abs(zFut) >= minZScoreAbs;

            // The four base patterns need volume, return and z-score all past their thresholds;
            // the other patterns use their own relaxed or different tests.
            bool baseCondMet = enoughVol && enoughReturn && enoughSigma;

            // ---------- 1) 후보 신호 수집 ----------
            var candidates = new List<(SpikeType Type, string Dir, double Priority)>();

            // Drops candidates with an empty direction; every call below passes LONG or SHORT.
            void AddCandidate(SpikeType t, string dir, double priority)
            {
                if (string.IsNullOrEmpty(dir))
                    return;
                candidates.Add((t, dir, priority));
            }

            // 기본 BreakOut
            if (baseCondMet && isBullK && upperWickRatio < 0.3 && retFut > 0)
                AddCandidate(SpikeType.Breakout, "LONG", 0.9);

            // Base patterns by candle shape: a bullish candle can qualify as both Breakout and
            // Accumulation, and Breakout wins on priority.
            if (baseCondMet && !isBullK && lowerWickRatio > 0.3 && retFut < 0)
                AddCandidate(SpikeType.Capitulation, "SHORT", 0.9);

            // A bearish candle with an upper wick of 70% or more is read as a bull trap and points
            // SHORT.
            if (baseCondMet && !isBullK && upperWickRatio >= 0.7)
                AddCandidate(SpikeType.BullTrap, "SHORT", 0.8);

            if (baseCondMet && isBullK && lowerWickRatio < 0.3)
                AddCandidate(SpikeType.Accumulation, "LONG", 0.8);

            // Higher-High 브레이크아웃 / Lower-Low 브레이크다운
            if (infoAtIdx.HasPrevSwingHigh)
            {
                double levelH = infoAtIdx.PrevSwingHigh;
                // Swing breaks skip the base conditions and need only 1.2x volume, yet carry the
                // top priority of 0.95, so they override base patterns on the same candle.
                if (c3.High > levelH && c3.Close > levelH * 0.998 && volRatio >= 1.2)
                    AddCandidate(SpikeType.HHBreakout, "LONG", 0.95);
            }
            if (infoAtIdx.HasPrevSwingLow)
            {
                double levelL = infoAtIdx.PrevSwingLow;
                if (c3.Low < levelL && c3.Close < levelL * 1.002 && volRatio >= 1.2)
                    AddCandidate(SpikeType.LLBreakdown, "SHORT", 0.95);
            }

            // FakeBreakout ( + and )
            if (infoAtIdx.HasPrevSwingHigh)
            {
                double levelH = infoAtIdx.PrevSwingHigh;
                // A fake breakout needs the high to reach within 0.1% of the swing, the close at
                // least 0.3% under the high, an upper wick of 60% or more and 2x volume. Example:
                // swing 100, high 100.5 and close 99.9 pass the price tests.
                bool sweepHigh = c3.High > levelH * 0.999;
                bool closeBackBelow = c3.Close <= c3.High * 0.997;
                if (sweepHigh && closeBackBelow && upperWickRatio >= 0.6 && volRatio >= 2.0)
                    AddCandidate(SpikeType.FakeBreakout, "SHORT", 0.92);
            }
            if (infoAtIdx.HasPrevSwingLow)
            {
                double levelL = infoAtIdx.PrevSwingLow;
                bool sweepLow = c3.Low < levelL * 1.001;
                bool closeBackAbove = c3.Close >= c3.Low * 1.003;
                if (sweepLow && closeBackAbove && lowerWickRatio >= 0.6 && volRatio >= 2.0)
                    AddCandidate(SpikeType.FakeBreakdown, "LONG", 0.92);
            }

            // ContinuationSpike ( + and )
            if (infoAtIdx.TrendState == TrendState.BullTrend ||
                infoAtIdx.TrendState == TrendState.BearTrend)
            {
                bool isBullTrend = infoAtIdx.TrendState == TrendState.BullTrend;
                bool isBearTrend = infoAtIdx.TrendState == TrendState.BearTrend;
                // Continuation relaxes the base thresholds to 70% of the volume multiple and 80%
                // of the return, and needs a with-trend candle with a short wick against it.
                bool okVol = volRatio >= minVolRatio * 0.7;
                bool okRetCont = absRetFut >= minReturnAbs * 0.8;
                bool okCandleDir =
                    (isBullTrend && upperWickRatio <= 0.3 && isBullK) ||
                    (isBearTrend && lowerWickRatio <= 0.3 && !isBullK);

                if (okVol && okRetCont && okCandleDir)
                {
                    string dirCont = isBullTrend ? "LONG" : "SHORT";
                    AddCandidate(SpikeType.ContinuationSpike, dirCont, 0.88);
                }
            }

            // PullbackSpike ( + and )
            if (infoAtIdx.TrendState == TrendState.BullTrend ||
                infoAtIdx.TrendState == TrendState.BearTrend)
            {
                // Looks at up to 5 candles before idx and counts those moving against the trend;
                // at least 60%, i.e. 3 of 5, makes the current with-trend candle a pullback spike.
                int pullbackLen = Math.Min(5, idx);
                var recent = new List<Candle>();
                for (int k = idx - pullbackLen; k < idx; k++)
                    recent.Add(candles[k]);

                int bearOrBullCount = 0;
                foreach (var x in recent)
                {
                    bool isK = x.Close > x.Open;
                    if (infoAtIdx.TrendState == TrendState.BullTrend && !isK) bearOrBullCount++;
                    if (infoAtIdx.TrendState == TrendState.BearTrend && isK) bearOrBullCount++;
                }
                // pullbackLen is at least 1 because idx is at least 1, so this division always has
                // a non-zero denominator.
                double pullbackRatio = (double)bearOrBullCount / pullbackLen;

                bool okPullbackRet = absRetFut >= minReturnAbs * 0.7;
                bool okPullbackVol = volRatio >= minVolRatio * 0.7;
                bool okPullbackDir =
                    (infoAtIdx.TrendState == TrendState.BullTrend && isBullK) ||
                    (infoAtIdx.TrendState == TrendState.BearTrend && !isBullK);

                if (pullbackRatio >= 0.6 && okPullbackRet && okPullbackVol && okPullbackDir)
                {
                    string dirPullback = infoAtIdx.TrendState == TrendState.BullTrend ? "LONG" : "SHORT";
                    AddCandidate(SpikeType.PullbackSpike, dirPullback, 0.87);
                }
            }

            // ExhaustionSpike ( + and )
            if (infoAtIdx.TrendState == TrendState.TrendExhaustion)
            {
                // Exhaustion spikes are looked for only when the analysis already tagged the
                // candle TrendExhaustion, and they trade against the move: SHORT after a bullish
                // push.
                double rsi = infoAtIdx.Rsi;
                bool bullExhaustion = rsi > 70 && upperWickRatio >= 0.4;
                bool bearExhaustion = rsi < 30 && lowerWickRatio >= 0.4;
                // The bullish case is checked first. On a candle that meets both conditions, only
                // the SHORT exhaustion candidate is added.
                if (bullExhaustion)
                    AddCandidate(SpikeType.ExhaustionSpike, "SHORT", 0.75);
                else if (bearExhaustion)
                    AddCandidate(SpikeType.ExhaustionSpike, "LONG", 0.75);
            }

            // VolumeClimax
            int climaxLookback = Math.Min(100, idx);
            var climaxVols = candles
                .Skip(idx - climaxLookback)
                .Take(climaxLookback)
                .Select(x => x.VolumeBase)
                .ToList();
            // Compares the candle's volume with the largest of up to 100 previous volumes.
            // Reaching 80% of that peak, 1.2 times the volume multiple and half the minimum return
            // makes a climax in the candle's own color.
            double maxVol = climaxVols.Max();
            double volVsMax = maxVol > 0 ? c3.VolumeBase / maxVol : 0.0;
            if (volVsMax >= 0.8 && volRatio >= minVolRatio * 1.2 && absRetFut >= minReturnAbs * 0.5)
            {
                string volClimaxDir = isBullK ? "LONG" : "SHORT";
                AddCandidate(SpikeType.VolumeClimax, volClimaxDir, 0.8);
            }

            // TrapShakeout
            bool c2Bull = c2.Close > c2.Open;
            bool enoughRetTrap = absRetFut >= minReturnAbs * 1.0;
            bool enoughVolTrap = volRatio >= minVolRatio * 0.8;
            // c2 sits inside the 20-candle level window, so these tests ask whether the previous
            // candle made, or came within 0.1% of, that window's extreme; each also needs a
            // confirmed swing on that side.
            bool sweepHighForTrap = infoAtIdx.HasPrevSwingHigh && c2.High > recentHigh * 0.999;
            bool sweepLowForTrap = infoAtIdx.HasPrevSwingLow && c2.Low < recentLow * 1.001;

            // A bullish sweep candle followed by a bearish current candle traps longs (SHORT), and
            // the mirror traps shorts; c2's color makes the two cases exclusive.
            if (sweepHighForTrap && c2Bull && !isBullK && enoughRetTrap && enoughVolTrap)
            {
                // SHORT TrapShakeout
                AddCandidate(SpikeType.TrapShakeout, "SHORT", 0.83);
            }
            if (sweepLowForTrap && !c2Bull && isBullK && enoughRetTrap && enoughVolTrap)
            {
                // LONG TrapShakeout
                AddCandidate(SpikeType.TrapShakeout, "LONG", 0.83);
            }

            // MicroEdge
            if (tfKind == TimeframeKind.M1 || tfKind == TimeframeKind.M3)
            {
                // Micro breaks are checked only on M1 and M3. They need the candle to clear the
                // 10-candle extreme by 0.05%, with 1.2x volume and 40% of the minimum return.
                bool breakMicroHigh = c3.High > swingHigh * 1.0005;
                bool breakMicroLow = c3.Low < swingLow * 0.9995;

                if (breakMicroHigh && volRatio >= 1.2 && absRetFut >= minReturnAbs * 0.4 && upperWickRatio <= 0.3)
                    AddCandidate(SpikeType.MicroBreakout, "LONG", 0.7);

                if (breakMicroLow && volRatio >= 1.2 && absRetFut >= minReturnAbs * 0.4 && lowerWickRatio <= 0.3)
                    AddCandidate(SpikeType.MicroBreakdown, "SHORT", 0.7);
            }

            // SqueezeRelease
            int squeezeLookback = Math.Min(50, idx);
            // A squeeze needs at least 20 prior candles; the window grows up to 50.
            if (squeezeLookback >= 20)
            {
                var squeezeCandles = candles
                    .Skip(idx - squeezeLookback)
                    .Take(squeezeLookback)
                    .ToList();
                double sqHigh = squeezeCandles.Max(x => x.High);
                double sqLow = squeezeCandles.Min(x => x.Low);
                double sqMid = (sqHigh + sqLow) / 2.0;
                // Compression test: the window's full range must be within 1.5% of its midpoint.
                double sqWidth = MathUtil.SafeDiv(sqHigh - sqLow, sqMid, 0.0);
                bool lowWidth = sqWidth <= 0.015;

                double avgRange = squeezeCandles.Average(x => x.High - x.Low);
                double curRange = c3.High - c3.Low;
                bool rangeBurst = avgRange > 0 && curRange >= avgRange * 2.0;

                bool volBurst = volRatio >= minVolRatio * 0.7;

                if (lowWidth && rangeBurst && volBurst)
                {
                    // Direction also requires reaching the 20-candle level extreme; a burst that
                    // stays inside it adds nothing.
                    if (isBullK && c3.High >= recentHigh)
                        AddCandidate(SpikeType.SqueezeRelease, "LONG", 0.85);
                    else if (!isBullK && c3.Low <= recentLow)
                        AddCandidate(SpikeType.SqueezeRelease, "SHORT", 0.85);
                }
            }

            // VolumeAnomaly
            if (candidates.Count == 0 && volRatio >= minVolRatio * 1.5)
            {
                // Volume anomaly is a fallback used only when no other pattern matched. It needs
                // 1.5 times the volume multiple, takes its direction from candle color and has the
                // lowest priority.
                string volAnomalyDir = isBullK ? "LONG" : "SHORT";
                AddCandidate(SpikeType.VolumeAnomaly, volAnomalyDir, 0.6);
            }

            if (candidates.Count == 0)
                return null;

            // OrderByDescending is stable, so on equal priority the candidate added first wins,
            // following the order of the checks above.
            var best = candidates.OrderByDescending(x => x.Priority).First();

            // ---------- 2) 진입가/손절/익절 계산 (스윙 구조 기반) ----------
            double entry = c3.Close;
            double stop;

            if (best.Dir == "LONG")
            {
                // The stop goes at the last confirmed swing on the opposite side. If there is
                // none, or it is not beyond the entry, it falls back to the spike candle's own extreme.
                stop = infoAtIdx.HasPrevSwingLow && infoAtIdx.PrevSwingLow < entry ? infoAtIdx.PrevSwingLow : c3.Low;
            }
            else
            {
                stop = infoAtIdx.HasPrevSwingHigh && infoAtIdx.PrevSwingHigh > entry ? infoAtIdx.PrevSwingHigh : c3.High;
            }

            // Risk is floored at 0.1% of entry for target spacing while the stop itself stays
            // where it was: entry 100 with stop 99.95 gives risk 0.1 and long targets 100.1, 100.2
            // and 100.3.
            double risk = Math.Abs(entry - stop);
            if (risk < entry * 0.001) // 최소 0.1% 위험폭
            {
                risk = entry * 0.001;
            }

            // Targets are 1R, 2R and 3R in the signal's direction.
            double tp1 = best.Dir == "LONG" ? entry + risk : entry - risk;
            double tp2 = best.Dir == "LONG" ? entry + risk * 2.0 : entry - risk * 2.0;
            double tp3 = best.Dir == "LONG" ? entry + risk * 3.0 : entry - risk * 3.0;

            var signal = new FuturesSpikeSignal
            {
                Symbol = symbol,
                Time = c3.Time,
                Direction = best.Dir,
                SpikeType = best.Type,
                VolumeRatio = volRatio,
                VolaRatio = volaRatio,
                ReturnPct = retFut * 100.0,
                TrendState = infoAtIdx.TrendState,
                TrendStrengthNorm = infoAtIdx.TrendStrengthNorm,
                EntryPrice = entry,
                StopPrice = stop,
                TakeProfit1 = tp1,
                TakeProfit2 = tp2,
                TakeProfit3 = tp3
            };

            // These run after every price field is set, so the message factory receives the
            // completed signal.
            signal.SpikeTypeKorean = SpikeMessageFactory.GetKoreanName(signal.SpikeType);
            signal.AiMessage = SpikeMessageFactory.BuildMessage(signal);

            return signal;
        }

        /// <summary>
        /// Simple-average RSI: for each candle it averages up and down closes over up to period
        /// preceding changes, ending with the candle's own change, with no smoothing carried from
        /// earlier values.
        /// </summary>
        private static double[] ComputeRsiArray(List<Candle> candles, int period)
        {
            int n = candles.Count;
            var rsi = new double[n];
            if (n == 0) return rsi;

            rsi[0] = 50.0;
            for (int i = 1; i < n; i++)
            {
                // Early candles use fewer changes; candle 3 uses only its 3 changes.
                int start = Math.Max(0, i - period);
                double up = 0.0;
                double down = 0.0;
                int count = 0;
                for (int k = start; k < i; k++)
                {
                    double diff = candles[k + 1].Close - candles[k].Close;
                    if (diff > 0) up += diff;
                    else down -= diff;
                    count++;
                }
                // No change in the window gives a neutral 50.
                if (count == 0 || (up == 0 && down == 0))
                {
                    rsi[i] = 50.0;
                    continue;
                }
                double avgUp = up / count;
                double avgDown = down / count;
                // Only gains gives 100 and only losses gives 0, which avoids a zero divisor.
                if (avgDown == 0)
                {
                    rsi[i] = 100.0;
                }
                else if (avgUp == 0)
                {
                    rsi[i] = 0.0;
                }
                else
                {
                    // Example: gains totaling 6 and losses totaling 2 over 14 changes give RS 3
                    // and RSI 75.
                    double rs = avgUp / avgDown;
                    rsi[i] = 100.0 - (100.0 / (1.0 + rs));
                }
            }

            return rsi;
        }

        /// <summary>
        /// Returns the EMA at idx by replaying every close from the start, seeded with the first
        /// close; index 0 or a period of 1 or less returns that candle's close directly.
        /// </summary>
        private static double ComputeEma(List<Candle> candles, int period, int idx)
        {
            if (idx <= 0 || period <= 1)
                return candles[idx].Close;

            // Smoothing factor 2/(period+1): 0.2 for period 9 and about 0.0909 for period 21.
            double k = 2.0 / (period + 1.0);
            double ema = candles[0].Close;
            for (int i = 1; i <= idx; i++)
            {
                ema = candles[i].Close * k + ema * (1.0 - k);
            }
            return ema;
        }
    }
}
