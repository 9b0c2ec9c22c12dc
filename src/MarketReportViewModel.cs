/*
 * Plain data holder for one market report, whose value ranges are given in the field comments. The
 * report texts carry [H]/[SECTION]/[KEY]-style tags that WpfAIMarketReport renders as styled text.
 * CreateSample gives a fixed placeholder report for when there are no candles.
 */
using System.Collections.Generic;

namespace DrareMex
{
    /// <summary>
    /// What the AI market report window shows: MarketReportBuilder fills it from a spike scan,
    /// FormChartMain adds the detected timeframe and its narrative.
    /// </summary>
    public class MarketReportViewModel
    {
        public string Symbol { get; set; }
        public TimeframeKind Timeframe { get; set; }
        public string FullReportText { get; set; }
        public string SummaryReportText { get; set; }
        public double TrendStrengthNorm { get; set; }     // -1 ~ +1
        public double RiskIndex { get; set; }             // 0 ~ 100
        public double SentimentScore { get; set; }        // -1 ~ +1
        public double MarketIntensityScore { get; set; }  // 0 ~ 1
        public double TurningPointScore { get; set; }     // 0 ~ 1
        public double SpikeClusterScore { get; set; }     // 0 ~ 1
        /// <summary>
        /// Both lists start empty rather than null, so a consumer can iterate them unless they are
        /// replaced with null.
        /// </summary>
        public List<double> SpikeDensity { get; set; } = new List<double>();
        public List<double> ScenarioValues { get; set; } = new List<double>();
        public string LongStrategy { get; set; }
        public string ShortStrategy { get; set; }
        public string NeutralStrategy { get; set; }
        // 캔들 간격으로 판단한 타임프레임 (판단 불가 시 null)
        public TimeframeKind? DetectedMarketTimeframe { get; set; }
        public string TimeframeNarrative { get; set; }

        /// <summary>
        /// 데이터 없을 시 보여줄 샘플 리포트
        /// </summary>
        public static MarketReportViewModel CreateSample()
        {
            // Scores sit at neutral points: 0 on the -1..+1 scales, 50 on the 0..100 risk index
            // and 0.5 on most 0..1 scores. DetectedMarketTimeframe and TimeframeNarrative stay
            // null, so the report window shows "-" for the detected timeframe.
            return new MarketReportViewModel
            {
                Symbol = "SAMPLE",
                Timeframe = TimeframeKind.M15,
                FullReportText = "[H]샘플 리포트[/H]\n[SECTION]데이터 없음[/SECTION]\n분석할 캔들 데이터가 없어 [KEY]샘플[/KEY] 값을 표시합니다.",
                SummaryReportText = "분석할 캔들 데이터가 없습니다.",
                TrendStrengthNorm = 0.0,
                RiskIndex = 50,
                SentimentScore = 0.0,
                MarketIntensityScore = 0.5,
                TurningPointScore = 0.5,
                SpikeClusterScore = 0.0,
                SpikeDensity = new List<double> { 0.2, 0.4, 0.6, 0.4, 0.2 },
                ScenarioValues = new List<double> { 0.0, 0.1, -0.1, 0.2, 0.0, 0.1 },
                LongStrategy = "LONG 샘플 전략: 데이터 없음",
                ShortStrategy = "SHORT 샘플 전략: 데이터 없음",
                NeutralStrategy = "관망"
            };
        }
    }
}
