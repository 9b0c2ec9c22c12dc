/*
 * Replays detector signals in time order as fixed-fraction trades and reports final equity,
 * maximum drawdown, win rate, trade count and the equity curve. Each trade's outcome comes only
 * from the sign of the signal's AtrRiskRewardScore, not from candle prices.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrareMex
{
    public static class ElholeBacktester
    {
        public class BacktestResult { public double FinalEquity { get; set; } public double MaxDrawdown { get; set; } public double WinRate { get; set; } public int TradeCount { get; set; } public List<double> EquityCurve { get; set; } = new List<double>(); }
        public static BacktestResult RunBacktest(List<CandleData> candles, List<ElholeSignal> signals, double initialEquity = 10000.0, double riskPerTrade = 0.01)
        {
            double equity = initialEquity, peak = initialEquity, maxDD = 0; int wins = 0, total = 0;
            var curve = new List<double>();
            foreach (var signal in signals.OrderBy(s => s.Time))
            {
                // A win adds one stake and a loss takes one away, and the stake is recomputed from
                // current equity each time. With 10000 and 0.01, a win gives 10100; a loss then
                // stakes 101, leaving 9999, for a drawdown of 101/10100 = 0.01.
                double tradeSize = equity * riskPerTrade, profit = tradeSize * 1.0;
                if (signal.AtrRiskRewardScore > 0) { equity += profit; wins++; total++; }
                else { equity -= tradeSize; total++; }
                peak = Math.Max(peak, equity); double dd = (peak - equity) / peak; maxDD = Math.Max(maxDD, dd);
                curve.Add(equity);
            }
            return new BacktestResult { FinalEquity = equity, MaxDrawdown = maxDD, WinRate = total > 0 ? (double)wins / total : 0, TradeCount = total, EquityCurve = curve };
        }
    }
}
