/*
 * Scales signal scores according to how past signals with the same spike type and direction
 * performed. RegisterOutcome accumulates per-key counts, wins and a smoothed return. AdjustScore
 * reads those figures and leaves the score unchanged until its key has 30 outcomes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace DrareMex
{
    public class PerformanceStats
    {
        public int Count { get; set; }
        public int WinCount { get; set; }
        public double AvgReturn { get; set; }

        public double WinRate
        {
            // With no outcomes, the win rate reads as a neutral 0.5.
            get { return Count > 0 ? (double)WinCount / Count : 0.5; }
        }
    }

    public class SimpleWinRateTuner : IAdaptiveTuner
    {
        private readonly double _learningRate;
        private readonly double _baseReturn;
        private readonly Dictionary<string, PerformanceStats> _stats = new Dictionary<string, PerformanceStats>();

        public SimpleWinRateTuner(double learningRate = 0.1, double baseReturn = 0.0)
        {
            _learningRate = learningRate;
            _baseReturn = baseReturn;
        }

        private string BuildKey(FuturesSpikeSignal sig)
        {
            string type = sig.SpikeType.ToString();
            // Signals with a null direction are grouped under NA.
            string dir = sig.Direction ?? "NA";
            return type + "|" + dir;
        }

        public double AdjustScore(FuturesSpikeSignal signal, double rawScore)
        {
            string key = BuildKey(signal);
            PerformanceStats stats;
            if (!_stats.TryGetValue(key, out stats))
                return rawScore;
            if (stats.Count < 30)
                return rawScore;

            // The average return's excess over the base is divided by 10, and the win rate's
            // distance from 0.5 is doubled. The sum is clamped to [-1,1], which keeps the factor
            // between 0.8 and 1.2. For example, an average of 2 with base 0 and a win rate of 0.6
            // give 0.2+0.2=0.4, so the factor is 1.08.
            double returnScore = (stats.AvgReturn - _baseReturn) / 10.0;
            double winRateScore = (stats.WinRate - 0.5) * 2.0;

            double mixed = returnScore + winRateScore;
            mixed = MathUtil.Clamp(mixed, -1.0, 1.0);

            double factor = 1.0 + (mixed * 0.2);
            return rawScore * factor;
        }

        public void RegisterOutcome(FuturesSpikeSignal signal, double realizedReturnPct)
        {
            string key = BuildKey(signal);
            PerformanceStats stats;
            if (!_stats.TryGetValue(key, out stats))
            {
                stats = new PerformanceStats();
                _stats[key] = stats;
            }

            stats.Count++;
            // A zero return counts as a loss.
            if (realizedReturnPct > 0)
                stats.WinCount++;

            // This is an exponential moving average, not an arithmetic mean: with rate 0.1, a
            // first outcome of 5 moves AvgReturn from 0 to 0.5.
            stats.AvgReturn = stats.AvgReturn + _learningRate * (realizedReturnPct - stats.AvgReturn);
        }
    }
}
