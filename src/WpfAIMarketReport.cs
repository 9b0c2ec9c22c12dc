/*
 * Builds the market report window entirely in code from a MarketReportViewModel, stacking
 * headings, a risk bar, a spike heatmap, a scenario sparkline, the three strategies and the tagged
 * report texts in a scrollable StackPanel. MakeTaggedText turns the report markup into styled
 * Runs. DetectMarketTimeframe is a separate static helper that maps the median gap between candles
 * to the nearest standard minute timeframe.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace DrareMex
{
    /// <summary>
    /// AI 시황 리포트 창 (WPF, XAML 없이 코드로 구성). Mono 에서는 WPF 가 동작하지 않으므로
    /// Windows 에서만 열린다.
    /// </summary>
    public class WpfAIMarketReport : Window
    {
        /// <summary>
        /// Group 1 is the tag name, and the \1 backreference requires the matching closing tag. The
        /// lazy .*? stops at the first closing tag, and Singleline lets content span line breaks. A
        /// tag nested inside a matched one stays in the text as literal characters.
        /// </summary>
        private static readonly Regex TagRegex = new Regex(@"\[(H|SECTION|KEY|RISK|SPIKE|UP|DOWN)\](.*?)\[/\1\]", RegexOptions.Singleline);

        public WpfAIMarketReport(MarketReportViewModel vm)
        {
            Title = "AI Market Report - " + vm.Symbol;
            Width = 760;
            Height = 860;
            Background = new SolidColorBrush(Color.FromRgb(18, 18, 18));

            var panel = new StackPanel { Margin = new Thickness(16) };

            panel.Children.Add(MakeText($"{vm.Symbol} / {vm.Timeframe}", 20, Brushes.White, FontWeights.Bold));
            // A null detected timeframe shows "-", and a null narrative adds nothing.
            panel.Children.Add(MakeText("감지된 타임프레임: " + (vm.DetectedMarketTimeframe?.ToString() ?? "-") + "  " + vm.TimeframeNarrative, 13, Brushes.Aqua, FontWeights.Normal));

            panel.Children.Add(MakeText("리스크 지수", 14, Brushes.LightGray, FontWeights.Bold));
            panel.Children.Add(new RiskBarControl { Risk = vm.RiskIndex, Height = 36 });

            // The "+0.00;-0.00" format always prints a sign: 0.3 gives "+0.30", -0.25 gives
            // "-0.25", and 0 falls into the first section as "+0.00".
            panel.Children.Add(MakeText(
                $"추세 강도 {vm.TrendStrengthNorm:+0.00;-0.00}   심리 {vm.SentimentScore:+0.00;-0.00}   강도 {vm.MarketIntensityScore:0.00}   " +
                $"전환점 {vm.TurningPointScore:0.00}   스파이크 군집 {vm.SpikeClusterScore:0.00}", 13, Brushes.White, FontWeights.Normal));

            panel.Children.Add(MakeText("스파이크 밀도", 14, Brushes.LightGray, FontWeights.Bold));
            var heatmap = new SpikeHeatmapControl { Height = 40 };
            heatmap.UpdateValues(vm.SpikeDensity);
            panel.Children.Add(heatmap);

            panel.Children.Add(MakeText("시나리오", 14, Brushes.LightGray, FontWeights.Bold));
            var sparkline = new ScenarioSparkline { Height = 60 };
            sparkline.UpdateValues(vm.ScenarioValues);
            panel.Children.Add(sparkline);

            panel.Children.Add(MakeText("LONG 전략", 14, Brushes.LightGreen, FontWeights.Bold));
            panel.Children.Add(MakeText(vm.LongStrategy, 13, Brushes.White, FontWeights.Normal));
            panel.Children.Add(MakeText("SHORT 전략", 14, Brushes.IndianRed, FontWeights.Bold));
            panel.Children.Add(MakeText(vm.ShortStrategy, 13, Brushes.White, FontWeights.Normal));
            panel.Children.Add(MakeText("중립 전략", 14, Brushes.LightGray, FontWeights.Bold));
            panel.Children.Add(MakeText(vm.NeutralStrategy, 13, Brushes.White, FontWeights.Normal));

            panel.Children.Add(MakeTaggedText(vm.SummaryReportText));
            // The summary comes before the full report, and both go through the same tag parser.
            panel.Children.Add(MakeTaggedText(vm.FullReportText));

            // The stacked content can exceed the 860 px height, so the scroll bar appears only
            // when needed.
            Content = new ScrollViewer { Content = panel, VerticalScrollBarVisibility = ScrollBarVisibility.Auto };
        }

        private static TextBlock MakeText(string strText, double fSize, Brush brush, FontWeight weight)
        {
            return new TextBlock { Text = strText ?? "", FontSize = fSize, Foreground = brush, FontWeight = weight, TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 6, 0, 2) };
        }

        /// <summary>
        /// 리포트 태그: [H] 제목, [SECTION] 소제목, [KEY] 강조, [RISK] 위험(빨강), [SPIKE] 변동성(주황),
        /// [UP] 상승(초록), [DOWN] 하락(빨강). 태그 밖은 일반 글자.
        /// </summary>
        private static TextBlock MakeTaggedText(string strText)
        {
            var tb = new TextBlock { FontSize = 13, Foreground = Brushes.White, TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 10, 0, 0) };
            // An empty or null text still yields an empty block, keeping the layout and its top
            // margin.
            if (string.IsNullOrEmpty(strText)) return tb;

            int nPos = 0;
            foreach (Match m in TagRegex.Matches(strText))
            {
                // Plain text between matches becomes an unstyled Run: "a [KEY]b[/KEY] c" gives "a
                // ", a gold bold "b", then " c".
                if (m.Index > nPos) tb.Inlines.Add(new Run(strText.Substring(nPos, m.Index - nPos)));
                var run = new Run(m.Groups[2].Value);
                switch (m.Groups[1].Value)
                {
                    case "H": run.FontSize = 20; run.FontWeight = FontWeights.Bold; break;
                    case "SECTION": run.FontSize = 16; run.FontWeight = FontWeights.Bold; run.Foreground = Brushes.Aqua; break;
                    case "KEY": run.FontWeight = FontWeights.Bold; run.Foreground = Brushes.Gold; break;
                    case "RISK": run.FontWeight = FontWeights.Bold; run.Foreground = Brushes.OrangeRed; break;
                    case "SPIKE": run.FontWeight = FontWeights.Bold; run.Foreground = Brushes.Orange; break;
                    case "UP": run.Foreground = Brushes.LightGreen; break;
                    case "DOWN": run.Foreground = Brushes.IndianRed; break;
                }
                tb.Inlines.Add(run);
                // Moving past the closing tag keeps the tag markers themselves out of the output.
                nPos = m.Index + m.Length;
            }
            if (nPos < strText.Length) tb.Inlines.Add(new Run(strText.Substring(nPos)));
            return tb;
        }

        /// <summary>
        /// 캔들 시간 간격의 중앙값으로 타임프레임을 판단. 캔들이 2개 미만이거나 60분 봉보다
        /// 간격이 크면 null.
        /// </summary>
        public static TimeframeKind? DetectMarketTimeframe(List<CandleData> candles)
        {
            if (candles == null || candles.Count < 2) return null;

            var gaps = new List<double>();
            for (int i = 1; i < candles.Count; i++)
            {
                double fMin = (candles[i].Time - candles[i - 1].Time).TotalMinutes;
                // Zero and negative gaps from duplicate or out-of-order candles are left out of
                // the median.
                if (fMin > 0) gaps.Add(fMin);
            }
            if (gaps.Count == 0) return null;

            gaps.Sort();
            // For an even count this takes the upper middle value: gaps 1, 1, 5, 5 give index 2,
            // so 5.
            double fMedian = gaps[gaps.Count / 2];
            // Medians between 60 and 90 minutes still map to M60 below.
            if (fMedian > 90) return null;

            var kinds = new[] { (TimeframeKind.M1, 1.0), (TimeframeKind.M3, 3.0), (TimeframeKind.M5, 5.0), (TimeframeKind.M15, 15.0), (TimeframeKind.M30, 30.0), (TimeframeKind.M60, 60.0) };
            // The distance is the absolute log ratio, so nearness is judged by ratio, not
            // difference. A median of 10 gives log(2) = 0.69 to M5 and log(1.5) = 0.41 to M15, so
            // M15 is chosen. A median of 8 picks M5 (0.47 against 0.63). In a tie, the stable
            // OrderBy keeps the earlier, shorter timeframe.
            return kinds.OrderBy(k => Math.Abs(Math.Log(fMedian / k.Item2))).First().Item1;
        }
    }
}
