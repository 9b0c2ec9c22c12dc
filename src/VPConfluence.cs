using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace DrareMex
{
    /// <summary>
    /// Merges support and resistance lines from several timeframe results into one list, ranked by
    /// descending score.
    /// </summary>
    public static class VPConfluence
    {
        /// <summary>
        /// افزودنی: قابلیت مرج خطوط از چند تایم‌فریم و ارائه یک لیست واحد با تگ‌های Confluence
        /// روش استفاده:
        ///     var ranges = new List<TimeRange>{...}; var results = computeMultiTF(...);
        ///     var mergedSR = VPConfluence.MergeMultiTF(results, atr, opt);
        /// سپس از mergedSR به‌جای SR هر تایم‌فریم استفاده کنید.
        /// </summary>
        public static List<SRLine> MergeMultiTF(List<VolumeProfileResult> results, ATRContext atr, VPOptions opt)
        {
            // Lines are cloned so that merging never changes the SR lists held by the input
            // results.
            var all = new List<SRLine>();
            foreach (var r in results)
                all.AddRange(r.SR.Select(Clone));

            // همسان‌سازی فاصله‌ها از طریق همان منطق Merge (برای عمومی بودن اجرا را فراخوانی می‌کنیم)
            var tmp = new VolumeProfileAnalyzer { Opt = opt };
            // A throwaway analyzer carries the options so the merge uses the same tolerance
            // settings.
            var mergedLike = MergeLike(tmp, all, atr);
            // امتیازدهی دوباره
            var m = tmp.GetType().GetMethod("ScoreLines", BindingFlags.NonPublic | BindingFlags.Instance);
            // Scoring is called by reflection because ScoreLines is private; if that method is
            // absent, the null check skips rescoring and the earlier scores remain.
            m?.Invoke(tmp, new object[] { mergedLike });

            return mergedLike.OrderByDescending(s => s.Score).ToList();
        }

        private static SRLine Clone(SRLine s) => new SRLine {
            Price = s.Price,
            Score = s.Score,
            TouchCount = s.TouchCount,
            VolumeRatio = s.VolumeRatio,
            DeltaRatio = s.DeltaRatio,
            IsPOC = s.IsPOC,
            InValueArea = s.InValueArea,
            ConfluenceTags = new HashSet<string>(s.ConfluenceTags)
        };

        private static List<SRLine> MergeLike(VolumeProfileAnalyzer a, List<SRLine> src, ATRContext atr)
        {
            // این تابع همان منطق Merge نسخه‌ی کامل را بدون وابستگی به ConfigureSeries تکرار می‌کند
            if (src.Count <= 1) return src.ToList();

            // The tolerance is absolute, in price units, and the factor is floored at 0.1 so it
            // never collapses to zero. NaN selects percentage mode.
            double mergeTol = atr != null && atr.IsValid
                ? atr.ATR * Math.Max(0.1, a.Opt.MergeByATRFactor)
                : double.NaN;

            double minDist = a.Opt.MinDistancePct;

            // Sorting by price lets one pass merge runs of neighbours; each is compared with the
            // running merged line, so chains can drift.
            src = src.OrderBy(s => s.Price).ToList();
            var outList = new List<SRLine>();
            var cur = src[0];

            for (int i = 1; i < src.Count; i++)
            {
                var next = src[i];
                bool near = double.IsNaN(mergeTol)
                    ? Math.Abs(next.Price - cur.Price) <= cur.Price * minDist
                    : Math.Abs(next.Price - cur.Price) <= mergeTol;

                if (near)
                {
                    // Price is a volume-weighted mean. For example, 100 at ratio 1 and 102 at
                    // ratio 3 gives 101.5. Score and DeltaRatio are left at defaults until
                    // rescoring.
                    var m = new SRLine
                    {
                        Price = (cur.Price * cur.VolumeRatio + next.Price * next.VolumeRatio) / Math.Max(1e-12, (cur.VolumeRatio + next.VolumeRatio)),
                        VolumeRatio = Math.Max(cur.VolumeRatio, next.VolumeRatio),
                        TouchCount = cur.TouchCount + next.TouchCount,
                        IsPOC = cur.IsPOC || next.IsPOC,
                        InValueArea = cur.InValueArea || next.InValueArea,
                        ConfluenceTags = new HashSet<string>(cur.ConfluenceTags)
                    };
                    foreach (var tag in next.ConfluenceTags) m.ConfluenceTags.Add(tag);
                    cur = m;
                }
                else
                {
                    outList.Add(cur);
                    cur = next;
                }
            }
            outList.Add(cur);
            return outList;
        }
    }
}
