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
            List<Candle> candlesForEngine = CandleConverter.Convert(candles);
            return new FuturesSpikeScannerV8("TESTUSDT", TimeframeKind.M15, () => candlesForEngine,
                () => MyExternalProvider.Build(candles), () => MyOrderFlowProvider.Calculate(candles),
                () => MyDepthProvider.Calculate(candles), new SimpleWinRateTuner()).Scan();
        }

        [Fact]
        public void ReportBuilderFillsEveryMemberFromSpikeScan()
        {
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
            Assert.Equal(Math.Min(result.Signals.Count / 10.0, 1.0), vm.SpikeClusterScore);
            Assert.Equal(40, vm.SpikeDensity.Count);
            Assert.All(vm.SpikeDensity, d => Assert.InRange(d, 0, 1));
            Assert.Equal(6, vm.ScenarioValues.Count);
            Assert.Contains(result.Signals.Any(s => s.Direction == "LONG") ? "진입가" : "감지되지", vm.LongStrategy);
            Assert.Contains(result.Signals.Any(s => s.Direction == "SHORT") ? "진입가" : "감지되지", vm.ShortStrategy);
            Assert.False(string.IsNullOrEmpty(vm.NeutralStrategy));
        }

        [Fact]
        public void ReportBuilderFallsBackToSampleWithoutCandles()
        {
            SpikeEngineV8ScanResult result = Scan(TestCandles.Walk(20, 15, 3));
            Assert.Empty(result.FullAnalysis.Candles);

            MarketReportViewModel vm = MarketReportBuilder.BuildMarketReportViewModelFromEngine(result);
            MarketReportViewModel sample = MarketReportViewModel.CreateSample();
            Assert.Equal(sample.Symbol, vm.Symbol);
            Assert.Equal(sample.FullReportText, vm.FullReportText);
            Assert.Same(MarketReportViewModel.CreateSample().GetType(), MarketReportBuilder.BuildMarketReportViewModelFromEngine(null).GetType());
        }

        [Fact]
        public void MetaBacktesterCountsEachTradeAtTheTargetAndRejectsShortHistory()
        {
            MetaBacktestResult r = new MetaBacktester(new MetaParams()).RunBacktest(TestCandles.Walk(600, 15, 5), 1.0);
            Assert.True(r.TotalTrades > 0);
            Assert.Equal(r.TotalTrades, r.Wins + r.Losses);
            Assert.Equal(r.TotalTrades, r.LongTrades + r.ShortTrades);
            // Every closed trade returns exactly +1% or -1%.
            Assert.Equal((r.Wins - r.Losses) * 0.01 / r.TotalTrades, r.AvgReturn, 10);
            Assert.Equal(r.Wins * 100.0 / r.TotalTrades, r.WinRate, 10);

            Assert.Throws<ArgumentException>(() => new MetaBacktester(new MetaParams()).RunBacktest(TestCandles.Walk(29, 15, 5), 1.0));
        }

        [Fact]
        public void ElholeBacktesterRisksOnePercentPerSignalInTimeOrder()
        {
            List<CandleData> candles = TestCandles.Walk(10, 15, 1);
            var signals = new List<ElholeSignal>
            {
                new ElholeSignal { Candles = candles, BreakoutIndex = 5, AtrRiskRewardScore = -0.3 },
                new ElholeSignal { Candles = candles, BreakoutIndex = 2, AtrRiskRewardScore = 0.8 },
                new ElholeSignal { Candles = candles, BreakoutIndex = 8, AtrRiskRewardScore = 0.0 },
            };
            ElholeBacktester.BacktestResult r = ElholeBacktester.RunBacktest(candles, signals);
            Assert.Equal(new[] { 10100.0, 9999.0, 9899.01 }, r.EquityCurve.Select(e => Math.Round(e, 6)));
            Assert.Equal(3, r.TradeCount);
            Assert.Equal(1.0 / 3, r.WinRate, 10);
            Assert.Equal((10100 - 9899.01) / 10100, r.MaxDrawdown, 10);
        }

        [Fact]
        public void MergeMultiTFMergesNearLevelsAcrossTimeframesAndRescores()
        {
            var m15 = new VolumeProfileResult { SR = { new SRLine { Price = 100.0, VolumeRatio = 1, TouchCount = 2, ConfluenceTags = { "M15" } }, new SRLine { Price = 110.0, VolumeRatio = 0.5, TouchCount = 1 } } };
            var h1 = new VolumeProfileResult { SR = { new SRLine { Price = 100.4, VolumeRatio = 3, TouchCount = 1, IsPOC = true, ConfluenceTags = { "H1" } } } };

            List<SRLine> merged = VPConfluence.MergeMultiTF(new List<VolumeProfileResult> { m15, h1 }, new ATRContext { ATR = 1.0 }, new VPOptions());

            Assert.Equal(2, merged.Count);
            SRLine top = merged[0];
            Assert.Equal((100.0 * 1 + 100.4 * 3) / 4, top.Price, 10);
            Assert.Equal(3, top.TouchCount);
            Assert.True(top.IsPOC);
            Assert.Equal(new[] { "H1", "M15" }, top.ConfluenceTags.OrderBy(x => x));
            Assert.True(top.Score > merged[1].Score && merged[1].Score > 0);
            // The inputs are left as they were.
            Assert.Equal(100.0, m15.SR[0].Price);
        }
    }
}
