/*
 * Backtests meta signals by converting raw candle records, running MetaCalculator.AnalyzeMeta with
 * the stored parameters, and replaying each signal against the candles that follow it. Each signal
 * gets a take-profit and stop-loss band of equal width around its entry. RunBacktest calls
 * ConvertToCandles and then SimulateTrades. Long and short results are tallied separately into a
 * MetaBacktestResult, whose ToString renders a summary.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrareMex
{
    public class MetaBacktester
    {
        private readonly MetaParams _params;

        /// <summary>
        /// The parameters object is kept by reference and passed to AnalyzeMeta on every run. When
        /// its auto-calibration flag is set, that call rewrites its fields in place, so anyone
        /// sharing the object sees the changes.
        /// </summary>
        public MetaBacktester(MetaParams parameters)
        {
            _params = parameters;
        }

        public MetaBacktestResult RunBacktest(List<CandleData> candleList, double targetProfitPct)
        {
            if (candleList == null || candleList.Count < 30)
                throw new ArgumentException("캔들 데이터가 충분하지 않습니다.");

            var candles = ConvertToCandles(candleList);
            var scores = new List<double>();
            var metaPoints = MetaCalculator.AnalyzeMeta(candles, _params, out scores);

            return SimulateTrades(metaPoints, targetProfitPct);
        }

        /// <summary>
        /// Builds one new Candle per record, copying time and OHLCV, with order and count
        /// unchanged.
        /// </summary>
        private List<Candle> ConvertToCandles(List<CandleData> candleList)
        {
            var candles = new List<Candle>(candleList.Count);
            foreach (var c in candleList)
            {
                candles.Add(new Candle
                {
                    Time = c.Time,
                    Open = c.Open,
                    High = c.High,
                    Low = c.Low,
                    Close = c.Close,
                    Volume = c.Volume
                });
            }
            return candles;
        }

        private MetaBacktestResult SimulateTrades(List<MetaPoint> points, double targetProfitPct)
        {
            int longWins = 0, longLosses = 0, shortWins = 0, shortLosses = 0;
            double totalLongRet = 0;
            double totalShortRet = 0;

            // The percent target sets both the profit distance and the loss distance. For entry
            // 100 and a target of 2, a long trade closes at 102 (win) or 98 (loss), and a short
            // trade at 98 (win) or 102 (loss).
            double targetProfit = targetProfitPct / 100.0;

            // Stopping at Count - 1 leaves out the last point, which has no later candle to test
            // against.
            for (int i = 0; i < points.Count - 1; i++)
            {
                var mp = points[i];

                if (mp.Signal == MetaSignalType.None)
                    continue;

                double entry = mp.Candle.Close;
                // The side is read from the enum name: a leading L selects the long branch below.
                bool isLong = mp.Signal.ToString().StartsWith("L");

                double tpLong = entry * (1 + targetProfit);
                double slLong = entry * (1 - targetProfit);

                double tpShort = entry * (1 - targetProfit);
                double slShort = entry * (1 + targetProfit);

                // 루프 종료까지 TP/SL 도달 못 한 경우는 성과 미집계(검증용 단순 구현)
                for (int j = i + 1; j < Math.Min(points.Count, i + 20); j++)
                {
                    // At most the 19 points after the entry are scanned (j runs from i + 1 to
                    // below i + 20), and only their High and Low are compared.
                    var next = points[j].Candle;

                    if (isLong)
                    {
                        // Take-profit is checked before stop-loss, so a candle whose range reaches
                        // both counts as a win. The short branch uses the same order.
                        if (next.High >= tpLong)
                        {
                            longWins++;
                            totalLongRet += targetProfit;
                            break;
                        }
                        if (next.Low <= slLong)
                        {
                            longLosses++;
                            totalLongRet -= targetProfit;
                            break;
                        }
                    }
                    else
                    {
                        if (next.Low <= tpShort)
                        {
                            shortWins++;
                            totalShortRet += targetProfit;
                            break;
                        }
                        if (next.High >= slShort)
                        {
                            shortLosses++;
                            totalShortRet -= targetProfit;
                            break;
                        }
                    }
                }
            }

            int longs = longWins + longLosses;
            int shorts = shortWins + shortLosses;
            int totalTrades = longs + shorts;
            // Win rates are percentages from 0 to 100, while returns stay fractions. With 3 long
            // wins and 1 loss at 2%, LongWinRate is 75 and LongAvgReturn is (0.06 − 0.02) / 4 =
            // 0.01. A side with no trades reports 0.
            double longWinRate = longs > 0 ? longWins * 100.0 / longs : 0;
            double shortWinRate = shorts > 0 ? shortWins * 100.0 / shorts : 0;
            double longAvgReturn = longs > 0 ? totalLongRet / longs : 0;
            double shortAvgReturn = shorts > 0 ? totalShortRet / shorts : 0;
            double winRate = totalTrades > 0 ? (longWins + shortWins) * 100.0 / totalTrades : 0;
            double avgReturn = totalTrades > 0 ? (totalLongRet + totalShortRet) / totalTrades : 0;

            return new MetaBacktestResult
            {
                TotalTrades = totalTrades,
                LongTrades = longs,
                ShortTrades = shorts,
                LongWinRate = longWinRate,
                ShortWinRate = shortWinRate,
                WinRate = winRate,
                AvgReturn = avgReturn,
                LongAvgReturn = longAvgReturn,
                ShortAvgReturn = shortAvgReturn,
                Wins = longWins + shortWins,
                Losses = longLosses + shortLosses
            };
        }
    }

    /// <summary>
    /// The units are mixed: win-rate properties hold percentages and return properties hold
    /// fractions.
    /// </summary>
    public class MetaBacktestResult
    {
        public int TotalTrades { get; set; }
        public int LongTrades { get; set; }
        public int ShortTrades { get; set; }
        public int Wins { get; set; }
        public int Losses { get; set; }
        public double WinRate { get; set; }      // 전체 승률 %
        public double AvgReturn { get; set; }    // 평균 수익률

        public double LongWinRate { get; set; }   // 롱 승률 %
        public double ShortWinRate { get; set; }  // 숏 승률 %
        public double LongAvgReturn { get; set; } // 롱 평균 수익률
        public double ShortAvgReturn { get; set; }// 숏 평균 수익률

        /// <summary>
        /// Win rates print with F2 and a literal percent sign. Returns use the P2 format, which
        /// multiplies the fraction by 100, so an AvgReturn of 0.01 shows as about 1.00%.
        /// </summary>
        public override string ToString()
        {
            return $"총 거래수: {TotalTrades} (롱 {LongTrades}, 숏 {ShortTrades})\n" +
                   $"승: {Wins}, X 패: {Losses}\n" +
                   $"총 승률: {WinRate:F2}% | 평균 수익률: {AvgReturn:P2}\n" +
                   $"롱 승률: {LongWinRate:F2}% | 평균 수익률: {LongAvgReturn:P2}\n" +
                   $"숏 승률: {ShortWinRate:F2}% | 평균 수익률: {ShortAvgReturn:P2}";
        }
    }

}
