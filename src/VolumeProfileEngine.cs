/*
 * Builds a volume-by-price profile from candles and derives ranked support and resistance levels
 * from it. The analyzer trims to recent bars if asked and estimates a buy/sell split per candle.
 * It then adds each candle's volume to one equal-width price bin, smooths the bins, and finds the
 * point of control and the value area. Local volume peaks above a threshold, which can tune itself
 * toward a target count, become SRLine objects. These get touch counts from recent candles, are
 * merged when close in price, and are scored and sorted. The buy/sell estimate overwrites fields
 * on the caller's candle objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrareMex
{
    // ===================== VolumeProfile / Options 모델 =====================

    public class VolumeProfileBin
    {
        public double PriceLow;
        public double PriceHigh;
        public double TotalVolume;
        public double BuyVolume;
        public double SellVolume;
        /// <summary>
        /// Bin centre price, used as the price of the POC, the value-area edges and the levels.
        /// </summary>
        public double Mid => (PriceLow + PriceHigh) * 0.5;
        /// <summary>
        /// Positive when estimated buying outweighs selling in the bin.
        /// </summary>
        public double DeltaVolume => BuyVolume - SellVolume;
    }

    public class VPOptions
    {
        /// <summary>
        /// Zero or a value not below the candle count means the whole input is used.
        /// </summary>
        public int RecentBars = 0;
        /// <summary>
        /// Values below 10 are raised to 10 in Analyze.
        /// </summary>
        public int Bins = 120;
        public bool UseTypicalPrice = true;
        public bool AutoCalcBuySell = true;
        /// <summary>
        /// Half-width of the centred moving average, so 2 averages up to 5 bins.
        /// </summary>
        public int SmoothWindow = 2;

        /// <summary>
        /// Minimum ratio of a bin's volume to the largest bin for a peak to count. With auto-tune
        /// on, it is only the starting point.
        /// </summary>
        public double HVNThresholdRatio = 0.60;
        /// <summary>
        /// Merge distance in ATRs, raised to at least 0.1.
        /// </summary>
        public double MergeByATRFactor = 0.75;
        /// <summary>
        /// Percentage fallback used for touches and merges when no valid ATR is given; 0.004 means
        /// 0.4%.
        /// </summary>
        public double MinDistancePct = 0.004;
        /// <summary>
        /// Fraction of total volume the value area must hold, clamped to 0.10 to 0.99.
        /// </summary>
        public double ValueAreaPercent = 0.70;
        /// <summary>
        /// Number of trailing candles checked for touches, raised to at least 20.
        /// </summary>
        public int LookbackForReactions = 200;
        /// <summary>
        /// Touch tolerance in ATRs.
        /// </summary>
        public double ReactionToleranceATR = 0.5;

        /// <summary>
        /// The five weights multiply the score terms computed in ScoreLines.
        /// </summary>
        public double WeightTouch = 1.0;
        public double WeightVolume = 1.0;
        public double WeightDelta = 1.0;
        public double WeightConfluence = 1.0;
        public double WeightPersistence = 0.5;

        public bool AutoTuneHVNThreshold = true;
        /// <summary>
        /// Used as the peak count the auto-tune aims for; the final list is not cut to this length.
        /// </summary>
        public int MaxSRLines = 8;
    }

    public class ATRContext
    {
        public double ATR;
        /// <summary>
        /// A zero or negative ATR makes touch and merge checks fall back to MinDistancePct.
        /// </summary>
        public bool IsValid => ATR > 0;
    }

    public class SRLine
    {
        public double Price;
        public double Score;
        public int TouchCount;
        public double VolumeRatio;
        public double DeltaRatio;
        public bool IsPOC;
        public bool InValueArea;
        /// <summary>
        /// A set, so the same tag is kept once even after merges.
        /// </summary>
        public HashSet<string> ConfluenceTags = new HashSet<string>();

        public string BuildLabel()
        {
            var tags = ConfluenceTags.Count > 0 ? $" [{string.Join(",", ConfluenceTags)}]" : string.Empty;
            // VolumeRatio and DeltaRatio are fractions and print as percentages through the P
            // formats.
            return $"{Price:F4} | S:{Score:F2} T:{TouchCount} V:{VolumeRatio:P0} Δ:{DeltaRatio:P1}"
                + (IsPOC ? " POC" : "")
                + (InValueArea ? " VA" : "")
                + tags;
        }
    }

    public class VolumeProfileResult
    {
        public List<VolumeProfileBin> Bins = new List<VolumeProfileBin>();
        /// <summary>
        /// -1 marks "not computed" for the three indices; the price properties then return NaN.
        /// </summary>
        public int PocIndex = -1;
        public int VaLowIndex = -1;
        public int VaHighIndex = -1;
        public double MaxVolume = 0;
        public List<SRLine> SR = new List<SRLine>();

        public double PocPrice => (PocIndex >= 0 && PocIndex < Bins.Count) ? Bins[PocIndex].Mid : double.NaN;
        public double VaLowPrice => (VaLowIndex >= 0 && VaLowIndex < Bins.Count) ? Bins[VaLowIndex].Mid : double.NaN;
        public double VaHighPrice => (VaHighIndex >= 0 && VaHighIndex < Bins.Count) ? Bins[VaHighIndex].Mid : double.NaN;
    }

    internal static class Mathx
    {
        public static double Clamp(double v, double lo, double hi) => v < lo ? lo : (v > hi ? hi : v);

        /// <summary>
        /// Averages arr over [i - w, i + w], clipped to the array ends. Example: i = 0, w = 2
        /// averages indices 0 to 2.
        /// </summary>
        public static double SMA(IReadOnlyList<double> arr, int i, int w)
        {
            int start = Math.Max(0, i - w), end = Math.Min(arr.Count - 1, i + w);
            double s = 0; int n = 0;
            for (int k = start; k <= end; k++) { s += arr[k]; n++; }
            return n > 0 ? s / n : arr[i];
        }

        public static double Lerp(double a, double b, double t) => a + (b - a) * t;

        /// <summary>
        /// A zero or inverted range returns 0 rather than dividing by zero.
        /// </summary>
        public static double Normalize(double x, double min, double max)
            => max <= min ? 0.0 : (x - min) / (max - min);
    }

    public static class Indicators
    {
        /// <summary>ATR 계산기 (최근 period개 True Range 평균)</summary>
        public static double ComputeATR14(List<CandleData> candles, int period = 14)
        {
            // Needs period + 1 candles, because each true range uses the previous close.
            if (candles == null || candles.Count < period + 1)
                return 0.0;

            var trs = new List<double>(candles.Count);
            for (int k = 1; k < candles.Count; k++)
            {
                double hl = candles[k].High - candles[k].Low;
                double hc = Math.Abs(candles[k].High - candles[k - 1].Close);
                double lc = Math.Abs(candles[k].Low - candles[k - 1].Close);
                trs.Add(Math.Max(hl, Math.Max(hc, lc)));
            }

            if (trs.Count < period) return 0.0;
            // Plain mean of the last period true ranges, with no Wilder smoothing.
            return trs.Skip(trs.Count - period).Take(period).Average();
        }
    }

    public static class VolumeEstimator
    {
        public static void AutoCalcBuySell(List<CandleData> candles)
        {
            if (candles == null || candles.Count == 0) return;

            foreach (var c in candles)
            {
                // Candles with no volume get zero buy and sell, so they add nothing to bin deltas.
                if (c.Volume <= 0)
                {
                    c.BuyVolume = 0; c.SellVolume = 0; continue;
                }

                double range = Math.Max(1e-9, c.High - c.Low);
                // 0 when the close is at the low and 1 when it is at the high. A bar with High
                // equal to Low gets 0.
                double posInBar = Mathx.Normalize(c.Close, c.Low, c.High);
                double bull = (c.Close >= c.Open) ? 1.0 : -1.0;

                // Bullish bars move 70% of the way from 0.5 toward the close position, and bearish
                // bars 30%. Example: a bullish bar closing at its high gives 0.85 buy, and a
                // bearish bar closing at its low gives 0.35. A flat bullish bar gives 0.15.
                double buyRatio = bull > 0 ? Mathx.Lerp(0.5, posInBar, 0.70) : Mathx.Lerp(0.5, posInBar, 0.30);
                buyRatio = Mathx.Clamp(buyRatio, 0.0, 1.0);
                double sellRatio = 1.0 - buyRatio;

                c.BuyVolume = c.Volume * buyRatio;
                c.SellVolume = c.Volume * sellRatio;
            }
        }
    }

    public class VolumeProfileAnalyzer
    {
        public VPOptions Opt = new VPOptions();

        public VolumeProfileResult Analyze(IReadOnlyList<CandleData> allCandles, ATRContext atr = null, string confluenceTag = null)
        {
            var vp = new VolumeProfileResult();
            // Empty input returns a result with no bins, -1 indices and NaN prices.
            if (allCandles == null || allCandles.Count == 0) return vp;

            var candles = (Opt.RecentBars > 0 && Opt.RecentBars < allCandles.Count)
                        ? allCandles.Skip(allCandles.Count - Opt.RecentBars).ToList()
                        : allCandles.ToList();

            // This runs before binning because the bin buy and sell totals are read from the
            // candles.
            if (Opt.AutoCalcBuySell) VolumeEstimator.AutoCalcBuySell(candles);

            double minPrice = candles.Min(c => c.Low);
            double maxPrice = candles.Max(c => c.High);
            // Widening a flat range keeps step above zero, so the index division below stays
            // finite.
            if (maxPrice <= minPrice) maxPrice = minPrice + 1e-9;

            int bins = Math.Max(10, Opt.Bins);
            double step = (maxPrice - minPrice) / bins;

            for (int i = 0; i < bins; i++)
            {
                vp.Bins.Add(new VolumeProfileBin
                {
                    PriceLow = minPrice + i * step,
                    PriceHigh = minPrice + (i + 1) * step
                });
            }

            foreach (var candle in candles)
            {
                double refPrice = Opt.UseTypicalPrice ? candle.Typical : candle.Close;
                // A reference price exactly at maxPrice gives idx == bins and is skipped by the
                // next check, so that candle's volume is not counted.
                int idx = (int)Math.Floor((refPrice - minPrice) / step);
                if (idx < 0 || idx >= bins) continue;

                vp.Bins[idx].TotalVolume += Math.Max(0, candle.Volume);
                // Null buy or sell volumes count as 0.
                vp.Bins[idx].BuyVolume += candle.BuyVolume ?? 0;
                vp.Bins[idx].SellVolume += candle.SellVolume ?? 0;
            }

            // Only TotalVolume is smoothed; buy and sell stay raw, so DeltaRatio compares a raw
            // delta with a smoothed total.
            if (Opt.SmoothWindow > 0)
            {
                var vols = vp.Bins.Select(b => b.TotalVolume).ToList();
                var sm = new double[vols.Count];
                // Results go to a separate array so that each average uses unsmoothed neighbours.
                for (int i = 0; i < vols.Count; i++) sm[i] = Mathx.SMA(vols, i, Opt.SmoothWindow);
                for (int i = 0; i < vols.Count; i++) vp.Bins[i].TotalVolume = sm[i];
            }

            vp.MaxVolume = vp.Bins.Max(b => b.TotalVolume);
            // On ties the lowest-priced bin with the maximum volume becomes the POC.
            vp.PocIndex = vp.Bins.FindIndex(b => b.TotalVolume == vp.MaxVolume);
            ComputeValueArea(vp, Opt.ValueAreaPercent);

            double hvnRatio = Opt.HVNThresholdRatio;
            int targetMax = Math.Max(1, Opt.MaxSRLines);

            if (Opt.AutoTuneHVNThreshold)
            {
                // Up to 10 passes count strict local peaks, excluding edge bins, and move the
                // ratio by 0.03 toward the target count, within 0.3 to 0.9. Example: starting at
                // 0.60 with 12 peaks against a target of 8 raises it to 0.63 and counts again.
                for (int iter = 0; iter < 10; iter++)
                {
                    int cnt = 0;
                    for (int i = 1; i < vp.Bins.Count - 1; i++)
                    {
                        double L = vp.Bins[i - 1].TotalVolume;
                        double C = vp.Bins[i].TotalVolume;
                        double R = vp.Bins[i + 1].TotalVolume;
                        if (C > L && C > R && (C / vp.MaxVolume) >= hvnRatio) cnt++;
                    }
                    if (cnt > targetMax) hvnRatio += 0.03;
                    else if (cnt < targetMax) hvnRatio -= 0.03;
                    else break;
                    hvnRatio = Math.Max(0.3, Math.Min(0.9, hvnRatio));
                }
            }

            var hvnIndices = new List<int>();
            // Same peak test as the tuning loop, now with the final ratio, so the first and last
            // bins are never levels.
            for (int i = 1; i < vp.Bins.Count - 1; i++)
            {
                double L = vp.Bins[i - 1].TotalVolume;
                double C = vp.Bins[i].TotalVolume;
                double R = vp.Bins[i + 1].TotalVolume;
                if (C > L && C > R && (C / vp.MaxVolume) >= hvnRatio) hvnIndices.Add(i);
            }

            var srs = new List<SRLine>();
            foreach (var idx in hvnIndices)
            {
                double vr = vp.MaxVolume > 0 ? vp.Bins[idx].TotalVolume / vp.MaxVolume : 0;
                var sr = new SRLine
                {
                    Price = vp.Bins[idx].Mid,
                    VolumeRatio = vr,
                    DeltaRatio = Math.Abs(vp.Bins[idx].DeltaVolume) / Math.Max(1, vp.Bins[idx].TotalVolume),
                    TouchCount = 0,
                    Score = 0,
                    IsPOC = (idx == vp.PocIndex),
                    InValueArea = (idx >= vp.VaLowIndex && idx <= vp.VaHighIndex)
                };
                if (!string.IsNullOrEmpty(confluenceTag)) sr.ConfluenceTags.Add(confluenceTag);
                srs.Add(sr);
            }

            // Touches are counted before merging so a merged level sums its parts. They come from
            // allCandles, not the RecentBars subset.
            CountReactions(srs, allCandles, atr);
            var merged = MergeCloseLevels(srs, atr);
            // Scoring comes after merging, so the maximums it normalizes by come from the final
            // levels.
            ScoreLines(merged);

            vp.SR = merged.OrderByDescending(s => s.Score).ToList();
            return vp;
        }

        /// <summary>
        /// 특정 캔들(idx)을 기준으로 과거 window개 캔들까지의
        /// 구간으로 거래량 프로파일을 재구성합니다.
        /// </summary>
        public VolumeProfileResult AnalyzeForElholeSignal(IReadOnlyList<CandleData> allCandles, int idx, ATRContext atr, int window = 200)
        {
            // An out-of-range idx is clamped to the first or last candle instead of failing.
            if (allCandles == null || allCandles.Count == 0) return new VolumeProfileResult();
            if (idx < 0) idx = 0;
            if (idx >= allCandles.Count) idx = allCandles.Count - 1;

            // The window ends at idx inclusive. Example: idx 250 and window 200 take candles 51 to
            // 250. RecentBars can trim it further inside Analyze.
            int startIdx = Math.Max(0, idx - window + 1);
            var lookbackCandles = allCandles.Skip(startIdx).Take(idx - startIdx + 1).ToList();

            // 공통 Analyze 로직 재사용
            return Analyze(lookbackCandles, atr, null);
        }

        private void ComputeValueArea(VolumeProfileResult vp, double va)
        {
            // Without a POC, both edges copy the POC index, -1 on an empty profile.
            if (vp.Bins.Count == 0 || vp.PocIndex < 0) { vp.VaLowIndex = vp.VaHighIndex = vp.PocIndex; return; }
            double total = vp.Bins.Sum(b => b.TotalVolume);
            // Example: total volume 1000 with va 0.70 gives a target of 700.
            double target = total * Mathx.Clamp(va, 0.10, 0.99);

            double acc = vp.Bins[vp.PocIndex].TotalVolume;
            int L = vp.PocIndex, R = vp.PocIndex;
            while (acc < target)
            {
                // -1 marks a side that has reached the profile edge, so it can never win the
                // comparison.
                double left = L > 0 ? vp.Bins[L - 1].TotalVolume : -1;
                double right = R < vp.Bins.Count - 1 ? vp.Bins[R + 1].TotalVolume : -1;

                // The area grows from the POC one bin at a time toward the larger neighbour, and
                // ties go to the lower-price side. It stops at the target or when both sides are
                // exhausted.
                if (left >= right && left >= 0 && L > 0) { L--; acc += left; }
                else if (right > left && right >= 0 && R < vp.Bins.Count - 1) { R++; acc += right; }
                else break;
            }
            vp.VaLowIndex = L; vp.VaHighIndex = R;
        }

        private void CountReactions(List<SRLine> srs, IReadOnlyList<CandleData> all, ATRContext atr)
        {
            if (srs.Count == 0 || all == null || all.Count == 0) return;
            int n = all.Count;
            // Example: 500 candles with a lookback of 200 scan candles 300 to 499.
            int start = Math.Max(0, n - Math.Max(20, Opt.LookbackForReactions));
            double atrVal = atr != null && atr.IsValid ? atr.ATR * Opt.ReactionToleranceATR : double.NaN;

            for (int i = start; i < n; i++)
            {
                var c = all[i];
                foreach (var line in srs)
                {
                    double d = MinDistToCandle(line.Price, c);
                    // With ATR, a hit is any of high, low or close within ATR times tolerance of
                    // the level. Without ATR, only the close is compared, as a fraction of the
                    // close. One candle can touch several levels.
                    bool hit = !double.IsNaN(atrVal) ? Math.Abs(d) <= atrVal : (Math.Abs((line.Price - c.Close) / Math.Max(1e-9, c.Close)) <= Opt.MinDistancePct);
                    if (hit) line.TouchCount++;
                }
            }
        }

        private double MinDistToCandle(double price, CandleData c)
        {
            double dH = Math.Abs(price - c.High); double dL = Math.Abs(price - c.Low);
            // Only the high, low and close are measured, so a candle whose body spans the level
            // far from all three is not a hit.
            return Math.Min(dH, Math.Min(dL, Math.Abs(price - c.Close)));
        }

        private List<SRLine> MergeCloseLevels(List<SRLine> src, ATRContext atr)
        {
            // Zero or one level is returned as a new list without merging.
            if (src.Count <= 1) return src.ToList();

            double atrThreshold = atr != null && atr.IsValid ? atr.ATR * Math.Max(0.1, Opt.MergeByATRFactor) : double.NaN;
            double minPct = Opt.MinDistancePct;
            src = src.OrderBy(s => s.Price).ToList();
            var merged = new List<SRLine>();
            var cur = src[0];

            for (int i = 1; i < src.Count; ++i)
            {
                var next = src[i];
                // Each next level is compared with the running merged level, so a chain of close
                // levels can fold into one even if its ends are far apart.
                bool close = !double.IsNaN(atrThreshold) ? Math.Abs(next.Price - cur.Price) <= atrThreshold : Math.Abs(next.Price - cur.Price) <= (cur.Price * minPct);

                if (close)
                {
                    var combined = new SRLine
                    {
                        Price = (cur.Price * cur.VolumeRatio + next.Price * next.VolumeRatio) / Math.Max(1e-12, cur.VolumeRatio + next.VolumeRatio),
                        VolumeRatio = Math.Max(cur.VolumeRatio, next.VolumeRatio),
                        DeltaRatio = Math.Max(cur.DeltaRatio, next.DeltaRatio),
                        TouchCount = cur.TouchCount + next.TouchCount,
                        IsPOC = cur.IsPOC || next.IsPOC,
                        InValueArea = cur.InValueArea || next.InValueArea,
                        ConfluenceTags = new HashSet<string>(cur.ConfluenceTags)
                    };
                    foreach (var t in next.ConfluenceTags) combined.ConfluenceTags.Add(t);
                    cur = combined;
                }
                else { merged.Add(cur); cur = next; }
            }
            // The last running level is added here because the loop only adds a level when the
            // next one is not close.
            merged.Add(cur);
            return merged;
        }

        private void ScoreLines(List<SRLine> srs)
        {
            if (srs.Count == 0) return;
            // Floors of 1 keep the normalizing divisors above zero when no level has touches or
            // tags.
            double maxTouch = Math.Max(1, srs.Max(s => s.TouchCount));
            double maxVol = Math.Max(1e-12, srs.Max(s => s.VolumeRatio));
            double maxConf = Math.Max(1, srs.Max(s => Math.Max(1, s.ConfluenceTags.Count)));

            foreach (var s in srs)
            {
                double t = s.TouchCount / maxTouch;
                double v = s.VolumeRatio / maxVol;
                double cf = Math.Max(1, s.ConfluenceTags.Count) / maxConf;
                // 1.0 inside the value area and 0.5 outside, plus 0.25 for the POC.
                double persist = (s.InValueArea ? 1.0 : 0.5) + (s.IsPOC ? 0.25 : 0.0);

                // Example with default weights: t 1, v 0.5, delta 0.1, cf 1 and persist 1.25 give
                // 1 + 0.5 + 0.1 + 1 + 0.625 = 3.225.
                s.Score = Opt.WeightTouch * t + Opt.WeightVolume * v + Opt.WeightDelta * s.DeltaRatio + Opt.WeightConfluence * cf + Opt.WeightPersistence * persist;
            }
        }
    }
}
