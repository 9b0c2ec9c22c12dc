/*
 * Turns an engine scan result into a MarketReportViewModel for the report screen. The entry method
 * checks for candle data and otherwise returns a sample model. It then hands the candle analysis
 * and the signal list to private helpers, each returning one clamped score or one narrative
 * string. Every helper reads the newest candle with Last(), so each depends on the entry method's
 * early return having ruled out an empty candle list. The summary and full report text are copied
 * from strings already on the scan result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DrareMex
{
    public static class MarketReportBuilder
    {
        /// <summary>
        /// SpikeEngineV8ScanResult 기반으로 ViewModel 생성
        /// 데이터 없을 시 샘플 데이터 반환
        /// </summary>
        public static MarketReportViewModel BuildMarketReportViewModelFromEngine(SpikeEngineV8ScanResult result)
        {
            // The null-conditional sends both a null result and a null FullAnalysis to the sample.
            // An empty candle list is also sent there, because Last() in the helpers would throw
            // on it.
            if (result?.FullAnalysis == null || result.FullAnalysis.Candles.Count == 0)
                return MarketReportViewModel.CreateSample();

            var analysis = result.FullAnalysis;
            // The same signal list feeds risk, the three narratives, sentiment and the cluster
            // score, so all of them describe one set of signals.
            var signals = result.Signals;
            // Only the newest candle's trend strength is shown, and it is passed through without
            // clamping.
            double trendStrength = analysis.Candles.Last().TrendStrengthNorm;

            // 1. 리스크 지수 산출
            double riskIndex = ComputeUIRiskIndex(analysis, signals);

            // 2. 스파이크 밀도 (최근 40개 캔들 기준)
            var spikeDensity = analysis.Candles
                .Skip(Math.Max(0, analysis.Candles.Count - 40))
                .ToList()
                .Select(c => MathUtil.Clamp((c.SpikeLikelihoodNorm + 1.0) / 2.0, 0.0, 1.0))
                .ToList();

            // 3. 추세 변화율 (최근 6개 캔들)
            var scenarioValues = analysis.Candles
                .Skip(Math.Max(0, analysis.Candles.Count - 6))
                .Select(c => c.ReturnPct / 3.0) // 정규화
                .ToList();

            // 4. 전략 텍스트 생성
            string longNarrative = BuildStrategyNarrative(signals, "LONG");
            // Direction is matched as the exact strings "LONG" and "SHORT", so any other spelling
            // on a signal counts for neither side.
            string shortNarrative = BuildStrategyNarrative(signals, "SHORT");
            string neutralNarrative = BuildNeutralNarrative(analysis, signals);

            // 5. 서머리 카드용 내러티브
            string summaryNarrative = result.summaryMsgCompact_Natural;
            // Full and summary text are taken from the engine result as they are; the narrative
            // builder further down is not used for them.
            string fullReport = result.MarketSummaryMsgDetail; // 엔진에서 생성된 상세 서머리 사용

            // SpikeDensity maps SpikeLikelihoodNorm from -1..1 onto 0..1 (for example -0.2 becomes
            // 0.4) for up to the last 40 candles. ScenarioValues is ReturnPct divided by 3 for up
            // to the last 6 candles and is not clamped.
            return new MarketReportViewModel
            {
                Symbol = result.Symbol,
                Timeframe = result.TimeframeKind,
                FullReportText = fullReport,
                SummaryReportText = summaryNarrative,
                TrendStrengthNorm = trendStrength,
                RiskIndex = riskIndex,
                SentimentScore = CalculateSentimentScore(analysis, signals),
                MarketIntensityScore = CalculateMarketIntensity(analysis),
                TurningPointScore = CalculateTurningPointScore(analysis),
                SpikeClusterScore = CalculateSpikeClusterScore(signals),
                SpikeDensity = spikeDensity,
                ScenarioValues = scenarioValues,
                LongStrategy = longNarrative,
                ShortStrategy = shortNarrative,
                NeutralStrategy = neutralNarrative
            };
        }

        // --- 내부 헬퍼 메서드 ---

        private static double ComputeUIRiskIndex(FullSymbolAnalysis analysis, List<FuturesSpikeSignal> signals)
        {
            var last = analysis.Candles.Last();
            // Risk starts at 40 and can only rise, so it ranges from 40 to 90. Example: return
            // -1.3%, exhaustion state and 4 signals give 40 + 15 + 20 + 6 = 81.
            double risk = 40;

            if (Math.Abs(last.ReturnPct) > 1.0) risk += 15;
            if (last.TrendState == TrendState.TrendExhaustion) risk += 20;

            // Each signal adds 1.5, counting at most 10 signals, so signals add at most 15.
            risk += Math.Min(signals.Count, 10) * 1.5;

            return MathUtil.Clamp(risk, 0, 100);
        }

        private static string BuildStrategyNarrative(List<FuturesSpikeSignal> signals, string direction)
        {
            // Up to three newest signals in this direction are selected, but only the first, the
            // newest, is written out.
            var targetSignals = signals
                .Where(s => s.Direction == direction)
                .OrderByDescending(s => s.Time)
                .Take(3)
                .ToList();

            // When no signal matches, a fixed sentence naming the direction is returned instead of
            // the price block.
            if (targetSignals.Count == 0) return direction + " 방향의 의미 있는 최신 신호가 감지되지 않았습니다.";

            var latest = targetSignals.First();

            StringBuilder sb = new StringBuilder();
            sb.AppendLine($"최근 {direction} 시그널: [{latest.SpikeTypeKorean}]");
            sb.AppendLine($"진입가: {latest.EntryPrice:F2}");
            sb.AppendLine($"손절가: {latest.StopPrice:F2}");
            sb.AppendLine($"TP1: {latest.TakeProfit1:F2} / TP2: {latest.TakeProfit2:F2} / TP3: {latest.TakeProfit3:F2}");
            sb.AppendLine($"강도 스코어: {latest.FinalScore:F2}");

            return sb.ToString();
        }

        private static string BuildNeutralNarrative(FullSymbolAnalysis analysis, List<FuturesSpikeSignal> signals)
        {
            var last = analysis.Candles.Last();
            // Range states are checked first, so a ranging market gets the wait-and-see text even
            // when signals exist.
            if (last.TrendState == TrendState.StrongRange || last.TrendState == TrendState.WeakRange)
                return "현재 박스권 구조가 강하며, 방향성 진입보다는 관망 전략이 유리한 구간입니다.";

            if (signals.Count == 0)
                return "현재 시장은 비교적 조용하며, 방향성 신호 대기 구간입니다.";

            return "변동성은 있으나 방향성 확신이 부족한 중립 구간입니다. 포지션 사이즈 축소를 권장합니다.";
        }

        // 마지막 count개 캔들을 안전하게 가져오는 헬퍼
        public static List<CandleAnalysisInfo> TakeLastSafeCandleAnalysisInfo(List<CandleAnalysisInfo> source, int count)
        {
            // A null source gives an empty list, and a count of at least the source size gives a
            // copy of the whole list. A count of zero or less yields an empty list through the
            // Skip below.
            if (source == null || source.Count <= count) return source?.ToList() ?? new List<CandleAnalysisInfo>();
            return source.Skip(source.Count - count).ToList();
        }

        /// <summary>
        /// Builds text with [H], [SECTION], [KEY], [RISK] and [SPIKE] markers for the viewer to
        /// style. It needs at least one candle, because both Last() and Average() throw on an empty
        /// list.
        /// </summary>
        private static string BuildFullNarrativeReport(SpikeEngineV8ScanResult result)
        {
            var analysis = result.FullAnalysis;
            var last = analysis.Candles.Last();
            var signals = result.Signals;

            StringBuilder sb = new StringBuilder();

            sb.AppendLine("[H]AI Full Market Narrative Report[/H]");
            sb.AppendLine($"[SECTION]Symbol: {result.Symbol} / TF: {result.TimeframeKind}[/SECTION]");

            // 상단 뱃지 컬러링 효과가 적용되는 키워드들
            sb.AppendLine($"현재 추세 강도: [KEY]{last.TrendStrengthNorm:+0.00;-0.00}[/KEY]");
            sb.AppendLine($"리스크 레벨: [RISK]{ComputeUIRiskIndex(analysis, signals):0}[/RISK]");

            var recentCandles = TakeLastSafeCandleAnalysisInfo(analysis.Candles, 20);
            // Volatility here is the mean absolute return of up to the last 20 candles.
            double avgVolatility = recentCandles.Average(c => Math.Abs(c.ReturnPct));
            sb.AppendLine($"변동성 수준: [SPIKE]{avgVolatility:0.00}%[/SPIKE]");

            sb.AppendLine();
            sb.AppendLine("[SECTION]최근 시그널 분석[/SECTION]");

            foreach (var s in signals.OrderByDescending(s => s.Time).Take(3))
            {
                sb.AppendLine($"🔹 {s.SpikeTypeKorean} / 방향:{s.Direction} / 점수:{s.FinalScore:0.00}");
                sb.AppendLine($"   {s.AiMessage}");
            }

            sb.AppendLine();
            sb.AppendLine("[SECTION]종합 결론[/SECTION]");
            sb.AppendLine(result.MarketSummaryMessage);

            return sb.ToString();
        }

        private static double CalculateSentimentScore(FullSymbolAnalysis analysis, List<FuturesSpikeSignal> signals)
        {
            // Example: 7 LONG and 2 SHORT give (7 - 2) / 10 = 0.5. A difference of 10 or more
            // saturates at +1 or -1.
            int longCount = signals.Count(s => s.Direction == "LONG");
            int shortCount = signals.Count(s => s.Direction == "SHORT");
            // LONG이 많으면 +, SHORT가 많으면 -
            return MathUtil.Clamp((longCount - shortCount) / 10.0, -1, 1);
        }

        private static double CalculateMarketIntensity(FullSymbolAnalysis analysis)
        {
            var list = TakeLastSafeCandleAnalysisInfo(analysis.Candles, 20);
            // Example: an average absolute return of 0.6% gives 0.6 / 1.5 = 0.4. Averages of 1.5%
            // or more saturate at 1.
            double avgAbsReturn = list.Average(c => Math.Abs(c.ReturnPct));
            return MathUtil.Clamp(avgAbsReturn / 1.5, 0, 1);
        }

        private static double CalculateTurningPointScore(FullSymbolAnalysis analysis)
        {
            var last = analysis.Candles.Last();
            double score = 0.0;
            // Example: exhaustion, PreZScoreNorm -0.5 and PreRangeBreakNorm 0.2 give 0.4 + 0.15 +
            // 0.06 = 0.61.
            if (last.TrendState == TrendState.TrendExhaustion) score += 0.4;
            score += Math.Abs(last.PreZScoreNorm) * 0.3;
            score += Math.Abs(last.PreRangeBreakNorm) * 0.3;
            return MathUtil.Clamp(score, 0, 1);
        }

        private static double CalculateSpikeClusterScore(List<FuturesSpikeSignal> signals)
        {
            if (signals.Count == 0) return 0.0;
            // Example: 4 signals give 0.4. Ten or more signals saturate at 1.
            return Math.Min(signals.Count / 10.0, 1.0);
        }
    }

}
