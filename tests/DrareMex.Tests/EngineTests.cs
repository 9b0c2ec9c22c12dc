/*
 * Drives the analysis engines on generated candles and checks their outputs against exact or
 * bounded values. Scan builds a spike scanner over one candle list: it feeds the scanner the
 * converted candles and the external, order-flow and depth providers, all computed from that same
 * list. The report tests pass the scan result to MarketReportBuilder. The other tests call the
 * hole detector, the meta line, both backtesters and the multi-timeframe merge directly, each on
 * candles or levels the test builds itself. TestCandles.Walk with a fixed seed makes every run see
 * the same prices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace DrareMex.Tests
{
    /// <summary>
    /// The analysis engines on candles the tests build: the AI report's view model from a spike
    /// scan, and the public calls no screen makes.
    /// </summary>
    [Collection("4 Engines")]
    public class EngineTests
    {
        /// <summary>The spike scanner wired as FormChartMain wires it.</summary>
        static SpikeEngineV8ScanResult Scan(List<CandleData> candles)
        {
            // The converted list is captured once, so the candle-source lambda hands the scanner
            // the same list on each call.
            List<Candle> candlesForEngine = CandleConverter.Convert(candles);
            return new FuturesSpikeScannerV8("TESTUSDT", TimeframeKind.M15, () => candlesForEngine,
                () => MyExternalProvider.Build(candles), () => MyOrderFlowProvider.Calculate(candles),
                () => MyDepthProvider.Calculate(candles), new SimpleWinRateTuner()).Scan();
        }

        /// <summary>Bars one wide around level(i), half bought and half sold.</summary>
        static List<CandleData> Bars(int nCount, Func<int, double> level, Func<int, double> volume) =>
            Enumerable.Range(0, nCount).Select(i => new CandleData
            {
                Symbol = "TESTUSDT", CandleType = ChartType.Min15, Time = new DateTime(2026, 1, 1).AddMinutes(15 * i),
                Open = level(i), Close = level(i) + 0.01, High = level(i) + 0.5, Low = level(i) - 0.5,
                Volume = volume(i), VolumeBase = volume(i), BuyVolume = volume(i) / 2, SellVolume = volume(i) / 2
            }).ToList();

        [Fact]
        public void ReportBuilderFillsEveryMemberFromSpikeScan()
        {
            // Seed 11 over 400 bars is asserted to give signals, so the strategy and cluster
            // checks below run on real ones.
            SpikeEngineV8ScanResult result = Scan(TestCandles.Walk(400, 15, 11));
            Assert.NotEmpty(result.Signals);

            MarketReportViewModel vm = MarketReportBuilder.BuildMarketReportViewModelFromEngine(result);
            Assert.Equal("TESTUSDT", vm.Symbol);
            Assert.Equal(TimeframeKind.M15, vm.Timeframe);
            Assert.Equal(result.MarketSummaryMsgDetail, vm.FullReportText);
            Assert.Contains("[SECTION]", vm.FullReportText);
            Assert.Equal(result.summaryMsgCompact_Natural, vm.SummaryReportText);
            Assert.False(string.IsNullOrEmpty(vm.SummaryReportText));
            Assert.Equal(result.FullAnalysis.Candles.Last().TrendStrengthNorm, vm.TrendStrengthNorm);
            Assert.InRange(vm.RiskIndex, 40, 100);
            Assert.InRange(vm.SentimentScore, -1, 1);
            Assert.InRange(vm.MarketIntensityScore, 0, 1);
            Assert.InRange(vm.TurningPointScore, 0, 1);
            // The cluster score is the signal count over ten, capped at one: 7 signals give 0.7
            // and 15 give 1.0.
            Assert.Equal(Math.Min(result.Signals.Count / 10.0, 1.0), vm.SpikeClusterScore);
            Assert.Equal(40, vm.SpikeDensity.Count);
            Assert.All(vm.SpikeDensity, d => Assert.InRange(d, 0, 1));
            Assert.Equal(6, vm.ScenarioValues.Count);
            // Each side's strategy text holds one phrase when a signal of that direction exists
            // and the other phrase when none does.
            Assert.Contains(result.Signals.Any(s => s.Direction == "LONG") ? "진입가" : "감지되지", vm.LongStrategy);
            Assert.Contains(result.Signals.Any(s => s.Direction == "SHORT") ? "진입가" : "감지되지", vm.ShortStrategy);
            Assert.False(string.IsNullOrEmpty(vm.NeutralStrategy));
        }

        [Fact]
        public void ReportBuilderFallsBackToSampleWithoutCandles()
        {
            // Twenty bars leave FullAnalysis.Candles empty, which is the case that makes the
            // builder return the sample model.
            SpikeEngineV8ScanResult result = Scan(TestCandles.Walk(20, 15, 3));
            Assert.Empty(result.FullAnalysis.Candles);

            MarketReportViewModel vm = MarketReportBuilder.BuildMarketReportViewModelFromEngine(result);
            MarketReportViewModel sample = MarketReportViewModel.CreateSample();
            Assert.Equal(sample.Symbol, vm.Symbol);
            Assert.Equal(sample.FullReportText, vm.FullReportText);
            // A null result also yields a model of the sample's type.
            Assert.Same(MarketReportViewModel.CreateSample().GetType(), MarketReportBuilder.BuildMarketReportViewModelFromEngine(null).GetType());
        }

        [Fact]
        public void SpikeScanTradesAnExhaustionAgainstItsTrend()
        {
            // An exhaustion candle over RSI 70 is a short, one under RSI 30 a long.
            foreach (int nSeed in new[] { 9, 12 })
            {
                SpikeEngineV8ScanResult result = Scan(TestCandles.Walk(400, 15, nSeed));
                List<FuturesSpikeSignal> exhaustions = result.Signals.Where(s => s.SpikeType == SpikeType.ExhaustionSpike).ToList();
                Assert.NotEmpty(exhaustions);
                // Each exhaustion signal's direction is checked against the RSI of the analysed
                // candle that has the same time.
                Assert.All(exhaustions, s => Assert.Equal(result.FullAnalysis.Candles.First(c => c.Time == s.Time).Rsi > 70 ? "SHORT" : "LONG", s.Direction));
            }
        }

        [Fact]
        public void HoleDetectorBoxSweepAndMacdRules()
        {
            // The box is the 22 bars before bar 70 (the strictest preset): a flat range passes, a
            // slow climb taller than 1.8 ATR does not, nor does a range whose volume sits at its top.
            bool Box(List<CandleData> c) => SidewaysAnalyzer.DetectAdvancedSidewaysBox(c, ElholeIndicatorUtils.ATR(c, 14), 70, new ElholeParams(), SidewayPreset.Conservative, out _, out _, out _, out _, out _);
            // Flat bars have lows of 99.5 and highs of 100.5 and a true range of 1, so ATR is 1.
            // The list is reused for the sweep checks below.
            List<CandleData> flat = Bars(80, i => 100, i => 1000);
            Assert.True(Box(flat));
            // With ATR at 1 the limit is 1.8, while the climb's box spans 0.09 × 21 + 1 = 2.89
            // from lowest low to highest high.
            Assert.False(Box(Bars(80, i => 100 + 0.09 * i, i => 1000)));
            // Alternating levels put the heavy bars at 101.5, the top of the range.
            Assert.False(Box(Bars(80, i => i % 2 == 0 ? 100 : 101.5, i => i % 2 == 0 ? 10 : 1000)));

            // The bar before the box dips under the 20 bars before it and closes back: a long sweep.
            Assert.Equal(0.0, LiquiditySweepAnalyzer.ComputeSweepScore(flat, 48, 69, TradeDirection.Long));
            // A low of 98 is under the 99.5 lows of the 20 prior bars while the close stays at
            // 100.01, which gives a full sweep score.
            flat[47].Low = 98;
            Assert.Equal(1.0, LiquiditySweepAnalyzer.ComputeSweepScore(flat, 48, 69, TradeDirection.Long));

            // The signal line starts once the slow EMA and then its own period have values.
            var (_, signal, hist) = ElholeIndicatorUtils.MACD(TestCandles.Walk(100, 15, 1).Select(c => c.Close).ToList(), 12, 26, 9);
            // The slow EMA first has a value at index 25, and nine signal periods later is 25 + 9
            // - 1 = 33.
            Assert.Equal(33, Array.FindIndex(signal, v => !double.IsNaN(v)));
            Assert.False(double.IsNaN(hist[99]));
        }

        [Fact]
        public void MetaLineKeepsItsPercentileCutsAndRunsOnTwoCandles()
        {
            // Calm bars (ATR near 0.1% of price) make auto-calibration shift the thresholds; the
            // cuts taken from the score percentiles reach the second pass unshifted.
            var p = new MetaParams();
            // The call writes the percentile cuts into p, which is why the thresholds are read
            // from p afterwards.
            List<MetaPoint> points = MetaCalculator.CalcAiMetaLine(Bars(400, i => 1000 + 3 * Math.Sin(i / 5.0), i => 1000), p, out _, out double fTop5, out double fLow5);
            Assert.Equal(400, points.Count);
            Assert.Equal(fTop5, p.L3Threshold);
            Assert.Equal(fLow5, p.S3Threshold);

            // Two candles still return one point each, with no exception on such short input.
            Assert.Equal(2, MetaCalculator.CalcAiMetaLine(TestCandles.Walk(2, 15, 5), new MetaParams(), out _, out _, out _).Count);
        }

        [Fact]
        public void MetaBacktesterCountsEachTradeAtTheTargetAndRejectsShortHistory()
        {
            MetaBacktestResult r = new MetaBacktester(new MetaParams()).RunBacktest(TestCandles.Walk(600, 15, 5), 1.0);
            Assert.True(r.TotalTrades > 0);
            // With every trade closing at ±1%, 6 wins and 4 losses give an average of (6 - 4) ×
            // 0.01 / 10 = 0.002.
            Assert.Equal(r.TotalTrades, r.Wins + r.Losses);
            Assert.Equal(r.TotalTrades, r.LongTrades + r.ShortTrades);
            // Every closed trade returns exactly +1% or -1%.
            Assert.Equal((r.Wins - r.Losses) * 0.01 / r.TotalTrades, r.AvgReturn, 10);
            Assert.Equal(r.Wins * 100.0 / r.TotalTrades, r.WinRate, 10);

            // Twenty-nine bars is short enough that the backtester must throw rather than return a
            // result.
            Assert.Throws<ArgumentException>(() => new MetaBacktester(new MetaParams()).RunBacktest(TestCandles.Walk(29, 15, 5), 1.0));
        }

        [Fact]
        public void ElholeBacktesterRisksOnePercentPerSignalInTimeOrder()
        {
            List<CandleData> candles = TestCandles.Walk(10, 15, 1);
            // The signals are listed out of time order, and the expected curve shows them applied
            // by breakout index 2, 5, 8.
            var signals = new List<ElholeSignal>
            {
                new ElholeSignal { Candles = candles, BreakoutIndex = 5, AtrRiskRewardScore = -0.3 },
                new ElholeSignal { Candles = candles, BreakoutIndex = 2, AtrRiskRewardScore = 0.8 },
                new ElholeSignal { Candles = candles, BreakoutIndex = 8, AtrRiskRewardScore = 0.0 },
            };
            ElholeBacktester.BacktestResult r = ElholeBacktester.RunBacktest(candles, signals);
            // From 10000, index 2 scores 0.8 and wins 1% to 10100. Index 5 scores -0.3 and loses
            // 1% to 9999. Index 8 scores 0.0 and also loses, to 9899.01.
            Assert.Equal(new[] { 10100.0, 9999.0, 9899.01 }, r.EquityCurve.Select(e => Math.Round(e, 6)));
            Assert.Equal(3, r.TradeCount);
            Assert.Equal(1.0 / 3, r.WinRate, 10);
            // The drawdown runs from the 10100 peak to the 9899.01 low, about 1.99%.
            Assert.Equal((10100 - 9899.01) / 10100, r.MaxDrawdown, 10);
        }

        [Fact]
        public void MergeMultiTFMergesNearLevelsAcrossTimeframesAndRescores()
        {
            // M15 holds levels at 100.0 and 110.0, and H1 holds a POC at 100.4, which is 0.4 ATR
            // from the first.
            var m15 = new VolumeProfileResult { SR = { new SRLine { Price = 100.0, VolumeRatio = 1, TouchCount = 2, ConfluenceTags = { "M15" } }, new SRLine { Price = 110.0, VolumeRatio = 0.5, TouchCount = 1 } } };
            var h1 = new VolumeProfileResult { SR = { new SRLine { Price = 100.4, VolumeRatio = 3, TouchCount = 1, IsPOC = true, ConfluenceTags = { "H1" } } } };

            List<SRLine> merged = VPConfluence.MergeMultiTF(new List<VolumeProfileResult> { m15, h1 }, new ATRContext { ATR = 1.0 }, new VPOptions());

            Assert.Equal(2, merged.Count);
            SRLine top = merged[0];
            // The merged price is weighted by volume ratio, (100 × 1 + 100.4 × 3) / 4 = 100.3. The
            // touch counts add up to 3 and the POC flag carries over.
            Assert.Equal((100.0 * 1 + 100.4 * 3) / 4, top.Price, 10);
            Assert.Equal(3, top.TouchCount);
            Assert.True(top.IsPOC);
            Assert.Equal(new[] { "H1", "M15" }, top.ConfluenceTags.OrderBy(x => x));
            // The 110 level stays on its own but still scores above zero, while the merged level
            // ranks first.
            Assert.True(top.Score > merged[1].Score && merged[1].Score > 0);
            // The inputs are left as they were.
            Assert.Equal(100.0, m15.SR[0].Price);
        }
    }
}
