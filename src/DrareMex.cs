/*
 * Defines tuning presets for sideways-range detection and the parameter, feature and signal models
 * for a range-breakout trade built around a low-volume price zone, called the hole. It also
 * supplies helpers: indicator series (SMA, EMA, Wilder-style ATR and RSI, CCI, OBV, MACD),
 * support/resistance scoring, a hole strength score and a swing high/low finder. The ElholeSignal
 * extensions read the box, swing, hole and ATR values already stored on a signal to set its stop
 * and three targets. They also combine the per-component scores on the signal into one total,
 * switched on and weighted by ElholeParams. Every indicator array lines up index for index with
 * its input and holds NaN until its warm-up is over.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;
using System.Text.Json;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Effects;

namespace DrareMex
{
    // ========================================
    // SIDEWAYS PRESET
    // ========================================
    public class SidewayPreset
    {
        public double  TailFactor     { get; set; }
        public double  AtrRangeMin    { get; set; }
        public double  AtrRangeMax    { get; set; }
        public double  MidlineTol     { get; set; }
        public double  SlopeMax       { get; set; }
        public double  VolSymmetryTol { get; set; }
        public int     SidewaysBars   { get; set; }

        /// <summary>
        /// From Conservative to Aggressive, AtrRangeMin falls from 0.6 to 0.25 and AtrRangeMax
        /// rises from 1.8 to 4.0. MidlineTol, SlopeMax, TailFactor and VolSymmetryTol all widen,
        /// and SidewaysBars shrinks from 22 to 10, so each step accepts looser and shorter ranges.
        /// </summary>
        public static readonly SidewayPreset Conservative = new()
        {
            TailFactor = 0.25, AtrRangeMin = 0.6, AtrRangeMax = 1.8,
            MidlineTol = 0.12, SlopeMax = 0.0025, VolSymmetryTol = 0.4, SidewaysBars = 22
        };

        public static readonly SidewayPreset Median = new()
        {
            TailFactor = 0.40, AtrRangeMin = 0.5, AtrRangeMax = 2.4,
            MidlineTol = 0.20, SlopeMax = 0.0035, VolSymmetryTol = 0.45, SidewaysBars = 18
        };

        public static readonly SidewayPreset Moderate = new()
        {
            TailFactor = 0.55, AtrRangeMin = 0.40, AtrRangeMax = 3.0,
            MidlineTol = 0.25, SlopeMax = 0.006, VolSymmetryTol = 0.55, SidewaysBars = 14
        };

        public static readonly SidewayPreset Aggressive = new()
        {
            TailFactor = 0.75, AtrRangeMin = 0.25, AtrRangeMax = 4.0,
            MidlineTol = 0.33, SlopeMax = 0.010, VolSymmetryTol = 0.70, SidewaysBars = 10
        };

        /// <summary>
        /// The timeframe must match exactly and is case-sensitive, so "1M", "1h" or null all fall
        /// through to Median. Shorter timeframes get the looser presets: 1m and 3m get Aggressive,
        /// 5m and 15m get Moderate, and only 60m gets Conservative.
        /// </summary>
        public static SidewayPreset SelectPreset(string tf) => tf switch
        {
            "1m" => Aggressive,
            "3m" => Aggressive,
            "5m" => Moderate,
            "15m" => Moderate,
            "30m" => Median,
            "60m" => Conservative,
            _ => Median
        };
    }

    // ========================================
    // MODELS
    // ========================================
    public class ElholeMlFeatures
    {
        public double HoleStrength { get; set; }
        public double BoxStrength { get; set; }
        public double BreakoutStrength { get; set; }
        public double RetestScore { get; set; }
        public double RegimeScore { get; set; }
        public double SrReactionScore { get; set; }
        public double FailurePatternScore { get; set; }
        public double LiquiditySweepScore { get; set; }
        public double Rsi { get; set; }
        public double Cci { get; set; }
        public double ObvSlope { get; set; }
        public double MacdHist { get; set; }
        public double Atr { get; set; }
        public double RiskReward { get; set; }
        public double SrInfluence { get; set; }
    }

    public class ElholeParams
    {
        public double CciBullishThreshold { get; set; }
        public double CciBearishThreshold { get; set; }
        public int CurrentConsecutiveLosses { get; set; }
        public int TodayLossCount { get; set; }
        public double MinTotalScore { get; set; }
        public int DropLookbackBars { get; set; } = 20;
        public int DropWindowBars { get; set; } = 10;
        public double MinDropPercent { get; set; } = 5.0;
        public int SidewaysBars { get; set; } = 20;
        public double SidewaysMaxRangeAtrMult { get; set; } = 1.5;
        public double BreakoutVolumeRatio { get; set; } = 2.5;
        public int VolumeAvgPeriod { get; set; } = 20;
        public int VolumeProfileLookbackBars { get; set; } = 200;
        public double HoleVolumeRatio { get; set; } = 0.5;
        public int HoleMinBins { get; set; } = 2;
        public double HoleMaxHeightAtrMult { get; set; } = 5.0;
        public double HvnVolumeRatio { get; set; } = 2.0;
        /// <summary>
        /// ComputeTradeLevels places a long TP1 at this fraction of the hole height above the hole
        /// low. A short TP1 goes at (1 - ratio) of the height above it, so 0.98 puts long targets
        /// just under the hole top and short targets just over the hole bottom.
        /// </summary>
        public double Tp1HoleOffsetRatio { get; set; } = 0.98;
        public double Tp1FallbackAtrMult { get; set; } = 1.5;
        public double Tp2FallbackAtrMult { get; set; } = 3.0;
        public double SwingProjectionFactor { get; set; } = 1.0;
        public int RsiPeriod { get; set; } = 14;
        public bool UseRsiDivergence { get; set; } = true;
        public int RsiSwingLookback { get; set; } = 10;
        public int CciPeriod { get; set; } = 20;
        public bool UseCciFilter { get; set; } = true;
        public bool RequireCciRising { get; set; } = true;
        public bool RequireCciFalling { get; set; } = true;
        public int AtrPeriod { get; set; } = 14;
        public bool UseObvScore { get; set; } = true;
        public int ObvSlopeLookback { get; set; } = 20;
        public bool UseMacdScore { get; set; } = true;
        public int MacdFastPeriod { get; set; } = 12;
        public int MacdSlowPeriod { get; set; } = 26;
        public int MacdSignalPeriod { get; set; } = 9;
        public bool UseAtrRiskRewardScore { get; set; } = true;
        public double MinRrAtr { get; set; } = 1.5;
        public bool UseSrInfluenceScore { get; set; } = true;
        public int MaxSrCountForInfluence { get; set; } = 10;
        public bool UseHoleStrengthScore { get; set; } = true;
        public double HoleStrengthWeight { get; set; } = 1.0;
        public bool UseBoxStrengthScore { get; set; } = true;
        public double BoxStrengthWeight { get; set; } = 1.0;
        public bool UseBreakoutStrengthScore { get; set; } = true;
        public double BreakoutStrengthWeight { get; set; } = 1.0;
        public bool UseRetestScore { get; set; } = true;
        public double RetestWeight { get; set; } = 0.5;
        public bool UseRegimeScore { get; set; } = true;
        public double RegimeWeight { get; set; } = 0.7;
        public bool UseSrReactionScore { get; set; } = true;
        public double SrReactionWeight { get; set; } = 0.7;
        public bool UseFailurePatternScore { get; set; } = true;
        public double FailurePatternWeight { get; set; } = 1.0;
        public bool UseLiquiditySweepScore { get; set; } = true;
        public double LiquiditySweepWeight { get; set; } = 0.8;
        public bool UseMlScore { get; set; } = true;
        /// <summary>
        /// This is the largest default weight, so with every switch on, MlScore moves the total
        /// half again as much as the unit-weighted structure scores.
        /// </summary>
        public double MlWeight { get; set; } = 1.5;
        public bool UsePenaltyScore { get; set; } = true;
        /// <summary>
        /// ComputeFullScore subtracts PenaltyScore times this weight, so a larger value lowers the
        /// total.
        /// </summary>
        public double PenaltyWeight { get; set; } = 1.0;
        public double SymbolWinRate { get; set; } = 0.5;
        public bool UseAdvancedSidewaysDetection { get; set; } = true;
        public double MinSidewaysScore { get; set; } = 0.5;
        /// <summary>
        /// The default is the shared static Median instance, and SidewayPreset is a mutable class.
        /// Setting properties through this reference changes Median for every holder, so treat the
        /// preset as read-only and assign a different instance to change it.
        /// </summary>
        public SidewayPreset SidewayPreset { get; set; } = SidewayPreset.Median;
    }

    // ========================================
    // UTILS
    // ========================================
    public static class SwingUtil
    {
        /// <summary>
        /// ใช้เป็น SL ฝั่ง Long / SwingLowBeforeDrop สำหรับ BUY
        /// pivotIndex = จุด breakout (หรือจุดเริ่มพุ่ง)
        /// lookback   = ส่องกี่แท่งก่อนหน้า (ปรับได้)
        /// </summary>
        public static (double swingLow, double swingHigh) GetSwingsBeforeDrop(
            List<CandleData> candles,
            int pivotIndex,
            int lookback = 12
        )
        {
            // The window is [pivotIndex - lookback, pivotIndex), so the pivot candle itself is
            // excluded. For example, pivot 5 with lookback 12 clamps to start 0 and scans candles
            // 0 through 4.
            int start = Math.Max(0, pivotIndex - lookback);
            double hi = double.MinValue;
            double lo = double.MaxValue;

            for (int i = start; i < pivotIndex; i++)
            {
                hi = Math.Max(hi, candles[i].High);
                lo = Math.Min(lo, candles[i].Low);
            }

            // When the loop never runs (pivotIndex 0, or lookback 0 or less), the pivot candle's
            // own high and low are used. pivotIndex must therefore be a valid index into candles.
            if (hi == double.MinValue) hi = candles[pivotIndex].High;
            if (lo == double.MaxValue) lo = candles[pivotIndex].Low;

            return (lo, hi);
        }
    }

    public static class SrInfluenceCalculator
    {
        /// <summary>
        /// Takes the maxCount lines closest to entryPrice by absolute price distance and returns a
        /// distance-weighted mean of their strengths. Because it is a mean, distance only changes
        /// the mix: a single line returns its own strength however far it is. For example, strength
        /// 4 at distance 0 (weight 1) and strength 2 at distance 0.1 (weight about 0.301) give
        /// 4.602 / 1.301, about 3.54.
        /// </summary>
        public static double CalcSrInfluence(double entryPrice, List<SRLine> srs, int maxCount = 10)
        {
            if (srs == null || srs.Count == 0) return 0.0;

            var nearest = srs
                .OrderBy(sr => Math.Abs(sr.Price - entryPrice))
                .Take(maxCount)
                .ToList();

            double weightedScore = 0.0;
            double weightSum     = 0.0;

            foreach (var sr in nearest)
            {
                double distWeight = DistanceWeight(Math.Abs(sr.Price - entryPrice));
                double srStrength = SrStrength(sr);

                double w = distWeight;
                weightedScore += srStrength * w;
                weightSum     += w;
            }

            // Each weight is at least 0.05, so the sum is zero only when nothing was taken, for
            // example when maxCount is zero or negative.
            if (weightSum <= 0) return 0.0;

            double avgInfluence = weightedScore / weightSum;
            return avgInfluence;
        }

        /// <summary>
        /// The touch bonus is capped at 5 touches, worth 2.5 points. For example, Score 1,
        /// VolumeRatio 2, 3 touches and POC outside the value area gives 1 + 2.4 + 1.5 + 1.0 = 5.9.
        /// </summary>
        private static double SrStrength(SRLine sr)
        {
            double baseScore   = sr.Score;
            double volComponent = sr.VolumeRatio * 1.2;
            double touchBonus   = Math.Min(sr.TouchCount, 5) * 0.5;
            double pocBonus     = sr.IsPOC ? 1.0 : 0.0;
            double vaBonus      = sr.InValueArea ? 0.5 : 0.0;

            return baseScore + volComponent + touchBonus + pocBonus + vaBonus;
        }

        /// <summary>
        /// The distance is in raw price units, so the decay depends on the instrument's price
        /// scale. Distance 0.1 gives about 0.30, and from about 0.25 on exp(-12d) drops under 0.05,
        /// so all farther lines share the 0.05 floor.
        /// </summary>
        private static double DistanceWeight(double dist)
        {
            if (dist <= 0.0001) return 1.0;
            double w = Math.Exp(-dist * 12.0);
            return Math.Max(0.05, w);
        }
    }

    // ========================================
    // ELHOLE SIGNAL EXTENSIONS
    // ========================================
    public static class ElholeSignalExtensions
    {
        /// <summary>
        /// The stop is set first because the hole-based TP1 is checked against it. A long stop is
        /// the lower of the box bottom and the swing low, pushed 0.2 ATR further away. For example,
        /// box bottom 100, swing low 99 and ATR 2 give a stop of 98.6. Shorts mirror this with the
        /// higher of the box top and the swing high.
        /// </summary>
        public static void ComputeTradeLevels(this ElholeSignal s, ElholeParams p)
        {
            double atr   = s.AtrAtBreakout;
            double e     = s.EntryPrice;
            bool isLong  = s.Direction == TradeDirection.Long;

            if (isLong)
            {
                double boxSl  = s.BoxBottom;
                double swingSl = s.SwingLowBeforeDrop;
                s.StopLoss = Math.Min(boxSl, swingSl);
                if (atr > 0) s.StopLoss -= 0.2 * atr;
            }
            else
            {
                double boxSl  = s.BoxTop;
                double swingTop = s.SwingHighBeforeDrop;
                s.StopLoss = Math.Max(boxSl, swingTop);
                if (atr > 0) s.StopLoss += 0.2 * atr;
            }

            // Without a positive ATR, TP1 is simply 1% beyond entry. TP2 is still computed from
            // ATR below, so with ATR 0 it lands on the entry price.
            if (atr <= 0)
            {
                s.TP1 = isLong ? e * 1.01 : e * 0.99;
            }
            else if (s.HoleZone.HasValue)
            {
                var (holeLow, holeHigh) = s.HoleZone.Value;
                double tp1;

                if (isLong)
                {
                    // Long target is just below the hole top (98% of the hole height above
                    // holeLow by default). It falls back to an ATR multiple when that would not
                    // be above both entry and stop.
                    tp1 = holeLow + (holeHigh - holeLow) * p.Tp1HoleOffsetRatio;
                    if (tp1 <= e || tp1 <= s.StopLoss)
                        tp1 = e + p.Tp1FallbackAtrMult * atr;
                }
                else
                {
                    // Despite its name, mid holds the hole height. For example, a 90–100 hole with
                    // ratio 0.98 gives 90 + 10 × 0.02 = 90.2, just above the hole bottom.
                    double mid = holeHigh - holeLow;
                    tp1 = holeLow + mid * (1 - p.Tp1HoleOffsetRatio);

                    // TP1 must lie below both entry and stop. Otherwise it moves
                    // Tp1FallbackAtrMult ATRs below entry, which with the defaults is 1.5 ATR.
                    if (tp1 >= e || tp1 >= s.StopLoss)
                        tp1 = e - p.Tp1FallbackAtrMult * atr;
                }

                s.TP1 = tp1;
            }
            else
            {
                s.TP1 = isLong ? e + p.Tp1FallbackAtrMult * atr : e - p.Tp1FallbackAtrMult * atr;
            }

            // TP2 ignores the hole and is always entry plus or minus Tp2FallbackAtrMult ATRs, 3 by
            // default.
            s.TP2 = isLong ? e + p.Tp2FallbackAtrMult * atr : e - p.Tp2FallbackAtrMult * atr;

            // TP3 projects the pre-drop swing range from entry. For example, swings 95–105, factor
            // 1 and a long entry at 106 give TP3 = 116.
            double swingRange = s.SwingHighBeforeDrop - s.SwingLowBeforeDrop;
            if (swingRange < 0) swingRange = Math.Abs(swingRange);

            // When the range or factor is zero, TP3 keeps whatever value it already had. A zero
            // value there is later dropped by TargetsSorted.
            if (swingRange > 0 && p.SwingProjectionFactor > 0)
            {
                double proj = swingRange * p.SwingProjectionFactor;
                double tp3  = isLong ? e + proj : e - proj;

                if (isLong  && tp3 <= e) tp3 = e + proj;
                if (!isLong && tp3 >= e) tp3 = e - proj;

                s.TP3 = tp3;
            }
        }

        /// <summary>
        /// Returns the total without storing it, so a caller that wants TotalScore set must assign
        /// it. BaseScore and VolumeScore are always added, the six indicator scores are added
        /// unweighted when switched on, and the structure and ML scores are multiplied by their
        /// weights. For example, Base 2, Volume 1, Hole 0.6 at weight 1, Ml 0.5 at weight 1.5 and
        /// Penalty 1 at weight 1, with everything else 0, give 3.35.
        /// </summary>
        public static double ComputeFullScore(this ElholeSignal s, ElholeParams p)
        {
            double score = 0.0;
            score += s.BaseScore;
            score += s.VolumeScore;

            if (p.UseRsiDivergence)          score += s.RsiScore;
            if (p.UseCciFilter)              score += s.CciScore;
            if (p.UseObvScore)               score += s.ObvScore;
            if (p.UseMacdScore)              score += s.MacdScore;
            if (p.UseAtrRiskRewardScore)     score += s.AtrRiskRewardScore;
            if (p.UseSrInfluenceScore)       score += s.SrInfluenceScore;

            if (p.UseHoleStrengthScore)      score += p.HoleStrengthWeight      * s.HoleStrengthScore;
            if (p.UseBoxStrengthScore)       score += p.BoxStrengthWeight       * s.BoxStrengthScore;
            if (p.UseBreakoutStrengthScore)  score += p.BreakoutStrengthWeight  * s.BreakoutStrengthScore;
            if (p.UseRetestScore)            score += p.RetestWeight            * s.RetestScore;
            if (p.UseRegimeScore)            score += p.RegimeWeight            * s.RegimeScore;
            if (p.UseSrReactionScore)        score += p.SrReactionWeight        * s.SrReactionScore;
            if (p.UseFailurePatternScore)    score += p.FailurePatternWeight    * s.FailurePatternScore;
            if (p.UseLiquiditySweepScore)    score += p.LiquiditySweepWeight    * s.LiquiditySweepScore;
            if (p.UseMlScore)                score += p.MlWeight                * s.MlScore;
            if (p.UsePenaltyScore)           score -= p.PenaltyWeight           * s.PenaltyScore;

            return score;
        }
    }

    public class ElholeSignal
    {
        public List<SRLine> SrList { get; set; }
        public TradeDirection Direction { get; set; }
        public List<CandleData> Candles { get; set; }
        public int BreakoutIndex { get; set; }
        /// <summary>
        /// Reading Time needs Candles to be set and BreakoutIndex to be inside it, or the indexer
        /// throws.
        /// </summary>
        public DateTime Time => Candles[BreakoutIndex].Time;

        public int SidewaysStartIndex { get; set; }
        public int SidewaysEndIndex { get; set; }
        public double BoxTop { get; set; }
        public double BoxBottom { get; set; }
        public double BoxMid => (BoxTop + BoxBottom) / 2.0;

        /// <summary>
        /// The tuple is ordered as (low, high). ComputeTradeLevels and HoleLow/HoleHigh read it
        /// that way.
        /// </summary>
        public (double, double)? HoleZone { get; set; }
        public double? HoleLow => HoleZone?.Item1;
        public double? HoleHigh => HoleZone?.Item2;
        /// <summary>
        /// Unlike HoleLow and HoleHigh, this returns 0 rather than null when there is no hole, so
        /// callers cannot tell a missing hole from a zero midpoint.
        /// </summary>
        public double? HoleMid => HoleZone.HasValue ? (HoleZone.Value.Item1 + HoleZone.Value.Item2) / 2.0 : 0;

        public double SwingLowBeforeDrop { get; set; }
        public double SwingHighBeforeDrop { get; set; }

        public double EntryPrice { get; set; }
        public double StopLoss { get; set; }
        public double AtrAtBreakout { get; set; }

        public double TP1 { get; set; }
        public double TP2 { get; set; }
        public double TP3 { get; set; }

        /// <summary>
        /// Rebuilt on every read. Targets of zero or below are skipped. Longs are sorted ascending
        /// and shorts descending, so targets beyond entry come nearest-first in either direction.
        /// </summary>
        public List<double> TargetsSorted
        {
            get
            {
                var targets = new List<double>();
                if (TP1 > 0) targets.Add(TP1);
                if (TP2 > 0) targets.Add(TP2);
                if (TP3 > 0) targets.Add(TP3);

                return Direction == TradeDirection.Long
                    ? targets.OrderBy(x => x).ToList()
                    : targets.OrderByDescending(x => x).ToList();
            }
        }

        public bool HasRsiDivergence { get; set; }
        public bool CciFilterPassed { get; set; }
        public double SrInfluenceScore { get; set; }

        public double BaseScore { get; set; }
        public double VolumeScore { get; set; }
        public double RsiScore { get; set; }
        public double CciScore { get; set; }
        public double ObvScore { get; set; }
        public double MacdScore { get; set; }
        public double AtrRiskRewardScore { get; set; }
        public double HoleStrengthScore { get; set; }
        public double BoxStrengthScore { get; set; }
        public double BreakoutStrengthScore { get; set; }
        public double RetestScore { get; set; }
        public double RegimeScore { get; set; }
        public double SrReactionScore { get; set; }
        public double FailurePatternScore { get; set; }
        public double LiquiditySweepScore { get; set; }
        public double MlScore { get; set; }
        public double PenaltyScore { get; set; }
        public MarketRegime Regime { get; set; }
        public double TotalScore { get; set; }
    }

    // ========================================
    // INDICATOR UTILS (ELHOLE VERSION)
    // ========================================
    public static class ElholeIndicatorUtils
    {
        /// <summary>
        /// Keeps a running sum and drops the value that leaves the window. For example, period 3
        /// over [1, 2, 3, 4] gives NaN, NaN, 2, 3.
        /// </summary>
        public static double[] SMA(IList<double> values, int period)
        {
            var res = new double[values.Count];
            double sum = 0;

            for (int i = 0; i < values.Count; i++)
            {
                sum += values[i];
                if (i >= period) sum -= values[i - period];
                res[i] = i >= period - 1 ? sum / period : double.NaN;
            }

            return res;
        }

        /// <summary>
        /// Seeded with the simple mean of the first period values at index period-1, then smoothed
        /// with k = 2/(period+1). For example, period 3 (k = 0.5) over [1, 2, 3, 4] gives NaN, NaN,
        /// 2, 3. A NaN among the seed values would carry through every later value.
        /// </summary>
        public static double[] EMA(IList<double> values, int period)
        {
            int count = values.Count;
            var res = new double[count];
            double k = 2.0 / (period + 1);
            double sum = 0;
            
            for (int i = 0; i < count; i++)
            {
                if (i < period)
                {
                    sum += values[i];
                    res[i] = double.NaN;
                    if (i == period - 1)
                        res[i] = sum / period;
                }
                else
                {
                    res[i] = (values[i] - res[i - 1]) * k + res[i - 1];
                }
            }
            return res;
        }

        /// <summary>
        /// The first true range is only high minus low because there is no previous close. The
        /// first ATR, at index period-1, is the plain mean of the first period true ranges. Each
        /// later value uses Wilder smoothing: with period 14, atr[14] = (atr[13] × 13 + tr[14]) /
        /// 14.
        /// </summary>
        public static double[] ATR(IList<CandleData> candles, int period)
        {
            int count = candles.Count;
            var tr = new double[count];
            var atr = new double[count];

            for (int i = 0; i < count; i++)
            {
                if (i == 0)
                {
                    tr[i] = candles[i].High - candles[i].Low;
                }
                else
                {
                    var high = candles[i].High;
                    var low = candles[i].Low;
                    var prevClose = candles[i - 1].Close;

                    var trueHigh = high - low;
                    var trueHighToClose = Math.Abs(high - prevClose);
                    var trueLowToClose = Math.Abs(low - prevClose);

                    tr[i] = Math.Max(trueHigh, Math.Max(trueHighToClose, trueLowToClose));
                }
            }

            double sumTR = 0;
            for (int i = 0; i < count; i++)
            {
                sumTR += tr[i];
                if (i == period - 1)
                {
                    atr[i] = sumTR / period;
                }
                else if (i >= period)
                {
                    atr[i] = (atr[i - 1] * (period - 1) + tr[i]) / period;
                }
                else
                {
                    atr[i] = double.NaN;
                }
            }
            return atr;
        }

        /// <summary>
        /// Index 0 keeps the array's default 0, not NaN, and indices 1 through period are NaN.
        /// Values start at index period+1 and then follow Wilder smoothing of the average gain and
        /// loss.
        /// </summary>
        public static double[] RSI(IList<double> closes, int period)
        {
            int count = closes.Count;
            var rsi = new double[count];

            double gain = 0;
            double loss = 0;

            for (int i = 1; i < count; i++)
            {
                var diff = closes[i] - closes[i - 1];
                var g = diff > 0 ? diff : 0.0;
                var l = diff < 0 ? -diff : 0.0;

                if (i <= period)
                {
                    gain += g;
                    loss += l;
                    rsi[i] = double.NaN;
                }
                else
                {
                    if (i == period + 1)
                    {
                        gain = (gain + g) / period;
                        loss = (loss + l) / period;
                    }
                    else
                    {
                        gain = (gain * (period - 1) + g) / period;
                        loss = (loss * (period - 1) + l) / period;
                    }

                    // A window with no losses, including a completely flat one, reports 100
                    // instead of dividing by zero.
                    if (loss == 0)
                        rsi[i] = 100;
                    else
                    {
                        var rs = gain / loss;
                        rsi[i] = 100 - (100 / (1 + rs));
                    }
                }
            }
            return rsi;
        }

        /// <summary>
        /// Uses typical price (H+L+C)/3, its SMA and the mean absolute deviation over the same
        /// window, scaled by the usual 0.015 constant.
        /// </summary>
        public static double[] CCI(IList<CandleData> candles, int period)
        {
            int count = candles.Count;
            var cci = new double[count];
            var tp = new double[count];

            for (int i = 0; i < count; i++)
            {
                tp[i] = (candles[i].High + candles[i].Low + candles[i].Close) / 3.0;
            }

            var smaTp = SMA(tp, period);

            for (int i = 0; i < count; i++)
            {
                if (i < period - 1)
                {
                    cci[i] = double.NaN;
                    continue;
                }

                var m = smaTp[i];
                double sumDeviation = 0;
                for (int j = i - period + 1; j <= i; j++)
                {
                    sumDeviation += Math.Abs(tp[j] - m);
                }
                var meanDeviation = sumDeviation / period;

                // When every typical price in the window is equal, the deviation is zero, and the
                // result is set to 0 instead of dividing by zero.
                if (meanDeviation == 0)
                    cci[i] = 0;
                else
                    cci[i] = (tp[i] - m) / (0.015 * meanDeviation);
            }

            return cci;
        }

        /// <summary>
        /// Needs at least one candle, because obv[0] is written before the loop. The running total
        /// adds volume on an up close, subtracts it on a down close and holds on an unchanged
        /// close, so only its slope matters, not its level.
        /// </summary>
        public static double[] OBV(IList<CandleData> candles)
        {
            int count = candles.Count;
            var obv = new double[count];
            obv[0] = 0;

            for (int i = 1; i < count; i++)
            {
                if (candles[i].Close > candles[i - 1].Close)
                    obv[i] = obv[i - 1] + candles[i].Volume;
                else if (candles[i].Close < candles[i - 1].Close)
                    obv[i] = obv[i - 1] - candles[i].Volume;
                else
                    obv[i] = obv[i - 1];
            }
            return obv;
        }

        public static (double[] macd, double[] signal, double[] hist) MACD(IList<double> closes, int fast, int slow, int signal)
        {
            int count = closes.Count;
            var emaFast = EMA(closes, fast);
            var emaSlow = EMA(closes, slow);
            var macdLine = new double[count];
            for (int i = 0; i < count; i++)
            {
                // The slow EMA is NaN before index slow-1, so the MACD line there is NaN. The
                // signal EMA starts at the first valid MACD value, and is NaN before it.
                macdLine[i] = emaFast[i] - emaSlow[i];
            }

            // The signal EMA runs on the slice that starts at the first non-NaN MACD value,
            // because the EMA seed would turn NaN if leading NaNs were included. The slice is then
            // copied back into place at firstValid. With 12/26/9 the MACD line starts at index 25
            // and the signal at 33, so hist is NaN before index 33.
            var signalLine = Enumerable.Repeat(double.NaN, count).ToArray();
            int firstValid = Array.FindIndex(macdLine, v => !double.IsNaN(v));
            if (firstValid >= 0)
            {
                var sig = EMA(macdLine.Skip(firstValid).ToList(), signal);
                Array.Copy(sig, 0, signalLine, firstValid, sig.Length);
            }
            var hist = new double[count];
            for (int i = 0; i < count; i++)
            {
                hist[i] = macdLine[i] - signalLine[i];
            }

            return (macdLine, signalLine, hist);
        }

        /// <summary>
        /// Averages the inclusive range start through start+length-1, cut off at the end of the
        /// list, and skips NaN entries. It returns NaN when no valid value is left, for example
        /// over an indicator's warm-up.
        /// </summary>
        public static double Average(IList<double> values, int start, int length)
        {
            int end = Math.Min(values.Count - 1, start + length - 1);

            double sum = 0;
            int count = 0;

            for (int i = start; i <= end; i++)
            {
                if (!double.IsNaN(values[i]))
                {
                    sum += values[i];
                    count++;
                }
            }

            if (count <= 0) return double.NaN;
            return sum / count;
        }

        /// <summary>
        /// The window ends at endIndex inclusive and is cut off at index 0. For example, endIndex 5
        /// with length 20 averages candles 0 through 5 over 6 bars. A negative endIndex leaves the
        /// loop empty and returns NaN.
        /// </summary>
        public static double AverageVolume(IList<CandleData> candles, int endIndex, int length)
        {
            int start = Math.Max(0, endIndex - length + 1);
            double sum = 0;
            int count = 0;

            for (int i = start; i <= endIndex; i++)
            {
                sum += candles[i].Volume;
                count++;
            }

            if (count <= 0) return double.NaN;
            return sum / count;
        }
    }

    // ========================================
    // SR STRENGTH CALCULATOR
    // ========================================
    public static class SRStrengthCalculator
    {
        /// <summary>
        /// Uses a much larger scale than SrInfluenceCalculator.SrStrength, so the two results must
        /// not be compared. Each confluence tag adds its own bonus, repeats included. For example,
        /// Score 10, 3 touches, VolumeRatio 1.5, DeltaRatio 0.2, POC and tags D1 and H1 give 10 + 6
        /// + 45 + 4 + 15 + 12 + 4 = 96.
        /// </summary>
        public static double CalcFinalStrength(SRLine sr)
        {
            double score = sr.Score;
            score += sr.TouchCount * 2.0;
            score += sr.VolumeRatio * 30.0;
            score += sr.DeltaRatio * 20.0;

            if (sr.IsPOC)
                score += 15.0;

            if (sr.InValueArea)
                score += 5.0;

            if (sr.ConfluenceTags != null && sr.ConfluenceTags.Count > 0)
            {
                foreach (var tag in sr.ConfluenceTags)
                {
                    switch (tag)
                    {
                        case "D1": score += 12.0; break;
                        case "H4": score += 8.0; break;
                        case "H1": score += 4.0; break;
                        default: score += 3.0; break;
                    }
                }
            }

            return score;
        }

        /// <summary>
        /// Skips null lines and returns prices with the strongest first. When the profile has no SR
        /// list, it returns an empty list.
        /// </summary>
        public static List<(double price, double strength)> RankSR(VolumeProfileResult vp)
        {
            if (vp.SR == null || vp.SR.Count == 0)
                return new List<(double, double)>();

            return vp.SR
                .Where(sr => sr != null)
                .Select(sr => (sr.Price, strength: CalcFinalStrength(sr)))
                .OrderByDescending(x => x.strength)
                .ToList();
        }
    }

    // ========================================
    // HOLE STRENGTH ANALYZER
    // ========================================
    public static class HoleStrengthAnalyzer
    {
        /// <summary>
        /// Blends three parts with weights 0.5, 0.3 and 0.2 and bounds the result to -1..1. part1
        /// is how empty the hole is against the whole profile. part2 is the hole height in ATRs
        /// over HoleMaxHeightAtrMult. part3 compares volume just beyond each edge. For example, a
        /// hole at 0.2× the average, 2 ATR tall, on a long with 1.5× below and 1.0× above gives 0.4
        /// + 0.12 + 0.1 = 0.62.
        /// </summary>
        public static double ComputeHoleStrength(
            VolumeProfileResult vp,
            (double low, double high) hole,
            double boxTop,
            double boxBottom,
            double atr,
            ElholeParams p,
            TradeDirection dir)
        {
            var bins = vp.Bins;
            if (bins == null || bins.Count == 0 || atr <= 0)
                return 0;

            var (holeLow, holeHigh) = hole;

            // Any bin that overlaps the hole counts, including bins that only touch its edges.
            var holeBins = bins.Where(b => b.PriceHigh >= holeLow && b.PriceLow <= holeHigh).ToList();
            if (holeBins.Count == 0) return 0;

            double globalAvg = bins.Average(b => b.TotalVolume);
            double holeAvg   = holeBins.Average(b => b.TotalVolume);
            double normalized = holeAvg / globalAvg;

            // A hole with no volume scores 1. The lower bound -0.5 is reached once the hole
            // averages 1.5 times the profile average.
            double part1 = Mathx.Clamp(1 - normalized, -0.5, 1.0);
            double heightAtr = Math.Abs(holeHigh - holeLow) / atr;
            double part2 = Mathx.Clamp(heightAtr / p.HoleMaxHeightAtrMult, 0, 1);

            // The after bins start at or above the hole top, and the before bins end at or below
            // the hole bottom. Each side only reaches 3 ATR from the hole. A side with no bins
            // falls back to the global average, which makes it neutral.
            var after = bins.Where(b => b.PriceLow >= holeHigh && b.PriceLow <= holeHigh + atr * 3).ToList();
            var before = bins.Where(b => b.PriceHigh <= holeLow && b.PriceHigh >= holeLow - atr * 3).ToList();

            double volAfter = after.Count > 0 ? after.Average(b => b.TotalVolume) : globalAvg;
            double volBefore = before.Count > 0 ? before.Average(b => b.TotalVolume) : globalAvg;

            double imbalance = 0;
            if (dir == TradeDirection.Long)
                imbalance = (volAfter - volBefore) / globalAvg;
            else
                imbalance = (volBefore - volAfter) / globalAvg;

            // The sign is flipped, so for a long, heavier volume below the hole than above it
            // raises the score. For a short, the sides are reversed.
            double part3 = Mathx.Clamp(-imbalance, -1.0, 1.0);

            return Mathx.Clamp(part1 * 0.5 + part2 * 0.3 + part3 * 0.2, -1.0, 1.0);
        }
    }
}
