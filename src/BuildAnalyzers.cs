/*
 * Scores the parts of a box-breakout setup from candle lists, each static method returning a
 * number on its own scale. SidewaysAnalyzer finds the box: it takes the bars just before a
 * breakout index, builds top and bottom from candle bodies plus part of the average wicks, and
 * passes them out with a sideways score. Those bounds and indexes then feed the box, breakout,
 * retest, failure and sweep scorers. RegimeAnalyzer labels the market around an index,
 * SrReactionAnalyzer measures moves at volume-profile S/R prices, and PenaltySystem turns loss
 * counts and win rate into a negative adjustment. No method here changes the candle list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrareMex
{
    /// <summary>
    /// Rates the box for the trade side in -1 to 1 from three parts: how volume splits between the
    /// box's halves, wick rejection on the trade side, and drift across the box.
    /// </summary>
    public static class BoxStrengthAnalyzer
    {
        /// <summary>
        /// sideStart and sideEnd are inclusive indexes. Weights 0.6/0.3/0.1 combine the parts;
        /// example: Long with 60% of volume in the first half (balance 0.2), a bar with a long
        /// lower wick (density 0.1) and a 3% fall (trend -0.03) gives 0.12 + 0.03 - 0.003 = 0.147.
        /// </summary>
        public static double ComputeBoxStrength(
            List<CandleData> candles,
            int sideStart, int sideEnd,
            VolumeProfileResult vp,
            TradeDirection dir)
        {
            if (sideStart < 0 || sideEnd <= sideStart)
                return 0;

            int count = sideEnd - sideStart + 1;
            // Skip/Take stop at the list end, so an sideEnd past the end shortens the window, and
            // a sideStart past the end leaves it empty, which the zero-volume check below turns
            // into 0.
            var window = candles.Skip(sideStart).Take(count).ToList();

            double totalVol = window.Sum(c => c.Volume);
            if (totalVol <= 0)
                return 0;

            // ボリュームの前半/後半での移動バランス
            int mid = count / 2;
            // With an odd count the middle bar falls in the second half, e.g. 5 bars split 2 and
            // 3.
            double volFirst = window.Take(mid).Sum(c => c.Volume);
            double volSecond = window.Skip(mid).Sum(c => c.Volume);

            double ratioFirst = volFirst / totalVol; // 前半比率
            double ratioSecond = volSecond / totalVol; // 後半比率

            // The two ratios sum to 1, so balanceScore lies in -1 to 1; Long rewards heavier early
            // volume, Short heavier late volume.
            double balanceScore;
            if (dir == TradeDirection.Long)
            {
                balanceScore = ratioFirst - ratioSecond; // 前半厚め（押し目吸収寄り）
            }
            else
            {
                balanceScore = ratioSecond - ratioFirst; // 後半厚め（戻り売り寄り）
            }

            // 単純な「しこり感」：足数と値幅に対する密度を粗く評価
            double densityScore = 0.0;
            int validDensity = 0;
            // densityScore gains 0.1 per qualifying bar and is then divided by their count, so it
            // ends as 0.1 if any bar has a trade-side wick over 1.5 times its body, and 0
            // otherwise.
            for (int i = 0; i < window.Count; i++)
            {
                var c = window[i];
                double body = Math.Abs(c.Close - c.Open);
                double upper = c.High - Math.Max(c.Close, c.Open);
                double lower = Math.Min(c.Close, c.Open) - c.Low;

                // A bar with no body counts whenever it has any lower wick, since the test reduces
                // to lower > 0.
                if (dir == TradeDirection.Long && lower > body * 1.5)
                {
                    densityScore += 0.1;
                    validDensity++;
                }
                else if (dir == TradeDirection.Short && upper > body * 1.5)
                {
                    densityScore += 0.1;
                    validDensity++;
                }
            }
            if (validDensity > 0)
                densityScore /= validDensity;

            // sideStart から sideEnd の中でのざっくりしたトレンドの有無
            double firstClose = window.First().Close;
            double lastClose = window.Last().Close;
            double trend = (lastClose - firstClose) / firstClose;

            // Only drift against the trade is scored: Long loses by a fall, Short by a rise, and
            // drift the other way scores 0, so trendScore is never positive.
            double trendScore;
            if (dir == TradeDirection.Long)
                trendScore = -Math.Abs(Math.Min(trend, 0)); // 下方向にトレンドしていたら減点
            else
                trendScore = -Math.Abs(Math.Max(trend, 0));

            double raw = balanceScore * 0.6 + densityScore * 0.3 + trendScore * 0.1;
            return Mathx.Clamp(raw, -1.0, 1.0);
        }
    }

    public static class BreakoutStrengthAnalyzer
    {
        /// <summary>
        /// Scores the bar at index as a breakout out of the box in the trade direction; wick and
        /// break distances are divided by atr, so a score means the same at any price level.
        /// </summary>
        public static double ComputeBreakoutStrength(
            List<CandleData> candles,
            int index,
            double boxTop,
            double boxBottom,
            double atr,
            double avgVol,
            TradeDirection dir)
        {
            // The bar at index must have a bar before it, so index 0 and out-of-range indexes
            // score 0.
            if (index <= 0 || index >= candles.Count)
                return 0;

            var c = candles[index];
            var prev = candles[index - 1];

            double range = c.High - c.Low;
            double body = Math.Abs(c.Close - c.Open);

            // Each of these is a divisor below; a zero-range bar or non-positive atr or avgVol
            // scores 0 instead.
            if (range <= 0 || atr <= 0 || avgVol <= 0)
                return 0;

            // 実体比率
            double bodyRatio = body / range;

            // 実体スコア（-1～1）
            double bodyScore = Mathx.Clamp((bodyRatio - 0.3) / 0.7, -1, 1);

            // ヒゲ判定
            double upperWick = c.High - Math.Max(c.Close, c.Open);
            double lowerWick = Math.Min(c.Close, c.Open) - c.Low;

            // A trade-side wick of 0 scores 1, one ATR scores 0, and two ATR or more scores -1.
            // Body score maps a body of 30% of range to 0 and a full-range body to 1.
            double wickScore;
            if (dir == TradeDirection.Long)
            {
                // ロング：上ヒゲが大きいと「吸収」されていて弱い
                wickScore = Mathx.Clamp(1.0 - (upperWick / atr), -1, 1);
            }
            else
            {
                // ショート：下ヒゲが大きいと同じく弱い
                wickScore = Mathx.Clamp(1.0 - (Math.Abs(lowerWick) / atr), -1, 1);
            }

            // ブレイク幅（境界外にどれだけ出たか）
            double exceedLong = (dir == TradeDirection.Long)
                              ? (c.Close - boxTop)
                              : (boxBottom - c.Close);

            // The break distance is negative when the close stays inside the box; one ATR or more
            // past the edge saturates at ±1.
            double exceedScore = Mathx.Clamp(exceedLong / atr, -1, 1);

            // ボリューム強度
            double volRatio = (c.Volume / avgVol) - 1.0;
            // Volume equal to avgVol scores 0, double scores 1, triple or more caps at 2, and zero
            // volume gives -1.
            double volScore = Mathx.Clamp(volRatio, -1.0, 2.0);

            // 総合スコア（ -1.5 ～ +1.5 くらい）
            double raw =
                bodyScore * 0.30 +
                wickScore * 0.20 +
                exceedScore * 0.30 +
                volScore * 0.20;

            // The highest reachable raw value is 0.3 + 0.2 + 0.3 + 0.4 = 1.2. Example: body 65% of
            // range (0.5), upper wick 0.5 ATR (0.5), close 0.5 ATR past the top (0.5) and 1.5x
            // volume (0.5) give 0.15 + 0.1 + 0.15 + 0.1 = 0.5.
            return Mathx.Clamp(raw, -1.5, 1.5);
        }
    }

    public static class RegimeAnalyzer
    {
        /// <summary>
        /// Labels the market at index from the close change over the last trendLookback bars and
        /// average ATR as a share of price, and pairs the label with a fixed score.
        /// </summary>
        public static (MarketRegime regime, double regimeScore) ComputeRegime(
            List<CandleData> candles,
            double[] atr,
            int index,
            int trendLookback = 50)
        {
            // Needs a bar before the window; with the default 50 the first index that can be
            // labelled is 51.
            if (index < trendLookback + 1)
                return (MarketRegime.Unknown, 0.0);

            int start = index - trendLookback;

            // sub runs from index - trendLookback to index, trendLookback + 1 bars.
            var sub = candles.Skip(start).Take(trendLookback + 1).ToList();
            double firstClose = sub.First().Close;
            double lastClose = sub.Last().Close;
            double trend = (lastClose - firstClose) / firstClose;

            // ざっくり ATR の平均
            double avgAtr = ElholeIndicatorUtils.Average(atr, start, trendLookback);

            // レジーム判定
            MarketRegime regime;

            // Thresholds are ±5% over the window: closes 100 to 104 stay Ranging, 100 to 106
            // become TrendingUp.
            if (trend > 0.05)
                regime = MarketRegime.TrendingUp;
            else if (trend < -0.05)
                regime = MarketRegime.TrendingDown;
            else
                regime = MarketRegime.Ranging;

            // ボラ判定
            double close = candles[index].Close;
            // volAtr is ATR as a fraction of the current close.
            double volAtr = avgAtr / close;

            // LowVol only replaces Ranging, but HighVol overrides any label, so a +8% move with
            // ATR at 2.5% of price ends as HighVol scoring 0.3.
            if (volAtr < 0.005 && regime == MarketRegime.Ranging)
                regime = MarketRegime.LowVol;
            else if (volAtr > 0.02)
                regime = MarketRegime.HighVol;

            // regimeScore は「レンジ 0.0～0.4、トレンド 0.5～1.0」みたいな感じ
            double regimeScore = 0.0;

            switch (regime)
            {
                case MarketRegime.TrendingUp: regimeScore = 0.7; break;
                case MarketRegime.TrendingDown: regimeScore = 0.7; break;
                case MarketRegime.Ranging: regimeScore = 0.1; break;
                case MarketRegime.LowVol: regimeScore = -0.2; break;
                case MarketRegime.HighVol: regimeScore = 0.3; break;
            }

            return (regime, regimeScore);
        }
    }

    public static class SrReactionAnalyzer
    {
        /// <summary>
        /// S/R反応スコアを算出（ダマシ検証用）
        /// </summary>
        /// 
        /// <param name="lookbackBars">S/R反応を判定する期間</param>
        public static double ComputeReactionScore(
          List<CandleData> candles,
          VolumeProfileResult vp,
          int index,
          int lookbackBars = 200,
          double touchTolerance = 0.001)
        {
            if (vp.SR == null || vp.SR.Count == 0)
                return 0;

            // The window holds up to lookbackBars bars ending at index, cut short at the list
            // start.
            int start = Math.Max(0, index - lookbackBars + 1);
            var sub = candles.Skip(start).Take(index - start + 1).ToList();

            double totalScore = 0;
            int found = 0;

            foreach (var sr in vp.SR)
            {
                double p = sr.Price;

                // Stopping at Count - 3 leaves three bars after each touch for the follow-through
                // check; every touch of every level adds one sample.
                for (int i = 0; i < sub.Count - 3; i++)
                {
                    var c = sub[i];

                    // SR 接触
                    double mid = (c.High + c.Low) * 0.5;
                    // A bar touches when its midpoint is within touchTolerance of the level as a
                    // fraction of price, 0.1% by default: at level 100, midpoints from 99.9 to
                    // 100.1 count.
                    if (Math.Abs(mid - p) / p > touchTolerance)
                        continue;

                    // 3本後の変化量をチェック（弱ダマシ検出）
                    double up = sub.Skip(i + 1).Take(3).Max(x => x.High);
                    double dn = sub.Skip(i + 1).Take(3).Min(x => x.Low);

                    // 反応量（絶対値）をスコア化
                    double reaction = Math.Max(Math.Abs(up - p), Math.Abs(dn - p)) / p;

                    // The reaction is the larger excursion from the level, up or down, over the
                    // next three bars, as a fraction of price.
                    totalScore += reaction;
                    found++;
                }
            }

            // The average reaction is scaled so that 2% maps to 1.0 and 3% or more caps at 1.5;
            // e.g. reactions of 1% and 2% average 1.5% and score 0.75.
            if (found == 0) return 0;

            // 0.0～1.5 の範囲に正規化
            return Mathx.Clamp((totalScore / found) / 0.02, 0, 1.5);
        }
    }

    public static class RetestAnalyzer
    {
        /// <summary>
        /// ブレイク後のリテストを検出し、status は使わず Score のみで返す
        /// </summary>
        public static double ComputeRetestScore(
            List<CandleData> candles,
            int breakoutIndex,
            double boxTop,
            double boxBottom,
            (double lower, double upper)? holeZone,
            VolumeProfileResult vp,
            TradeDirection dir,
            int lookaheadBars = 10)
        {
            // Looks at most lookaheadBars bars past the breakout and stops at the last candle; a
            // breakoutIndex on the last bar leaves no bars and scores 0.
            int look = Math.Min(candles.Count - 1, breakoutIndex + lookaheadBars);

            double bestScore = 0;

            for (int i = breakoutIndex + 1; i <= look; i++)
            {
                var c = candles[i];

                // BOXリテスト
                double refPrice = (dir == TradeDirection.Long) ? boxTop : boxBottom;
                double mid = (c.High + c.Low) * 0.5;

                // A bar retests when its midpoint is within 0.15% of the broken edge: boxTop for
                // Long, boxBottom for Short.
                double refScore = Math.Abs(mid - refPrice) / refPrice < 0.0015 ? 0.5 : 0.0;

                // 穴リテスト
                double holeScore = 0;
                if (holeZone != null)
                {
                    // For Long the hole's upper edge is tested, for Short its lower edge.
                    double holePrice = (dir == TradeDirection.Long)
                        ? holeZone.Value.upper
                        : holeZone.Value.lower;

                    if (Math.Abs(mid - holePrice) / holePrice < 0.0015)
                        holeScore = 0.5;
                }

                // SR (S/R ライン)
                double srScore = 0;
                if (vp.SR != null && vp.SR.Count > 0)
                {
                    foreach (var sr in vp.SR)
                    {
                        double p = sr.Price;
                        // Several levels near the bar still add only 0.3 in total.
                        if (Math.Abs(mid - p) / p < 0.0015)
                            srScore = Math.Max(srScore, 0.3);
                    }
                }

                double total = refScore + holeScore + srScore;
                // Only the best single bar counts; box 0.5 + hole 0.5 + S/R 0.3 = 1.3 is capped at
                // 1.2.
                bestScore = Math.Max(bestScore, total);
            }

            return Mathx.Clamp(bestScore, 0.0, 1.2);
        }
    }

    public static class FailurePatternAnalyzer
    {
        /// <summary>
        /// ブレイク失敗パターン（戻り高値・戻り安値）のペナルティを計算
        /// </summary>
        public static double ComputeFailureScore(
            List<CandleData> candles,
            int breakoutIndex,
            double boxTop,
            double boxBottom,
            TradeDirection dir,
            int lookaheadBars = 10)
        {
            int look = Math.Min(candles.Count - 1, breakoutIndex + lookaheadBars);

            double penalty = 0;

            // penalty starts at 0 and only moves down through Math.Min, so the result is 0, -0.5
            // or -1.0, set by the worst bar in the window.
            for (int i = breakoutIndex + 1; i <= look; i++)
            {
                // A later bar whose high-low range overlaps the box at all draws -0.5.
                var c = candles[i];

                // BOX 内に回帰（リターンタッチ）
                if (c.Low <= boxTop && c.High >= boxBottom)
                    penalty = Math.Min(penalty, -0.5);

                // 逆方向へのスウィング（ショート戻し、ロング戻し）
                var breakoutCandle = candles[breakoutIndex];
                // delta compares each later close with the breakout bar's close; a Long breakout
                // closing at 100 gets -1.0 once a later close falls below 98.
                double delta = (c.Close - breakoutCandle.Close) / breakoutCandle.Close;

                if (dir == TradeDirection.Long && delta < -0.02)
                    penalty = Math.Min(penalty, -1.0);
                else if (dir == TradeDirection.Short && delta > 0.02)
                    penalty = Math.Min(penalty, -1.0);
            }

            return penalty;
        }
    }

    public static class LiquiditySweepAnalyzer
    {
        /// <summary>
        /// 流動性スイープを検知
        /// </summary>
        public static double ComputeSweepScore(
            List<CandleData> candles,
            int sideStart,
            int sideEnd,
            TradeDirection dir,
            int lookbackBeforeBox = 20)
        {
            // 直前の流動性領域がBOX内部に「突き刺して戻ってくる」形を検出
            int start = Math.Max(0, sideStart - lookbackBeforeBox);
            // The guard below needs a bar at sideStart - 1 with at least one bar before it, and
            // sideStart inside the list.
            int end = candles.Count;

            // 最低 2本以上ないと比較できない
            if (sideStart <= 1 || sideStart >= end)
                return 0;

            double sweepScore = 0;

            var prev = candles[sideStart - 1];
            // sub holds the bars before prev, which is sideStart-1, and excludes prev itself.
            var sub = candles.Skip(start).Take(sideStart - 1 - start).ToList();

            // Example: sideStart 30 with the default 20 gives start 10, sub as bars 10 to 28 (19
            // bars) and prev as bar 29; fewer than 5 earlier bars returns 0.
            if (sub.Count < 5)
                return 0;

            double maxHigh = sub.Max(c => c.High);
            double minLow = sub.Min(c => c.Low);

            // prev is not in sub, so it is compared against the extremes of the bars before it.
            if (dir == TradeDirection.Long)
            {
                // ロング：直前の安値を一度BOX内に突き刺して戻る（スイープ）
                if (prev.Low < minLow && prev.Close > minLow)
                    sweepScore = 1.0;
            }
            else
            {
                // ショート：直前の高値を一度BOX内に突き刺して戻る
                if (prev.High > maxHigh && prev.Close < maxHigh)
                    sweepScore = 1.0;
            }

            // Only the bar just before the box is tested, and the result is 0 or 1.0: Long needs
            // it to dip below the earlier low and close back above it, Short to spike above the
            // earlier high and close back below.
            return sweepScore;
        }
    }

    public static class SidewaysAnalyzer
    {
        static SidewayPreset activePreset;
        public static void ApplyPreset(SidewayPreset preset) => activePreset = preset;
        /// <summary>
        /// Tests whether the sp.SidewaysBars bars ending just before breakoutIndex form a box,
        /// returning its edges and a score through the out parameters; on false the outs may
        /// already hold partly computed values.
        /// </summary>
        public static bool DetectAdvancedSidewaysBox(
            List<CandleData> candles, double[] atr, int breakoutIndex,
            ElholeParams p, SidewayPreset sp, out int sideStart,
            out int sideEnd, out double boxTop, out double boxBottom, out double sidewaysScore)
        {
            sideStart = sideEnd = -1;
            boxTop = boxBottom = double.NaN;
            sidewaysScore = 0.0;

            sideEnd = breakoutIndex - 1;
            sideStart = sideEnd - sp.SidewaysBars + 1;

            // 下げ + レンジ が最低限確認できる範囲であることを保証
            if (sideStart < p.DropLookbackBars + p.DropWindowBars)
                return false;

            // 範囲チェック
            if (sideStart < 0 || sideEnd >= candles.Count) return false;
            int count = sideEnd - sideStart + 1;
            var window = candles.Skip(sideStart).Take(count).ToList();
            // Fewer than three bars, as with a preset SidewaysBars below 3, is rejected.
            if (window.Count < 3) return false;

            // 両端の距離（short sideways 保護）
            double edgeDist = Math.Abs((candles[sideStart].High + candles[sideStart].Low) / 2 -
                                       (candles[sideEnd].High + candles[sideEnd].Low) / 2);


            // --- 均衡度（買い・売り出来高の偏り）
            double upVol = 0, downVol = 0;
            for (int i = sideStart; i <= sideEnd; i++)
            {
                upVol += candles[i].BuyVolume.GetValueOrDefault();
                downVol += candles[i].SellVolume.GetValueOrDefault();
            }

            // Missing buy or sell volumes count as 0, and Math.Max(1, ...) keeps the division
            // defined when both sums are 0, giving equilibrium 1.
            double equilibrium = 1.0 - Math.Abs(upVol - downVol) / Math.Max(1, upVol + downVol);


            // ATR（レンジ期間の値を使用）
            double aBox = ElholeIndicatorUtils.Average(atr, sideStart, sp.SidewaysBars);

            // ATRが無効な場合は保守的に false を返す
            // height/aBox が 0 になると「横ばいだから OK」と誤判定される可能性があるため
            if (double.IsNaN(aBox) || aBox <= 0) return false;

            sideStart = sideEnd - sp.SidewaysBars + 1;
            if (sideStart < 0) return false;

            // --- 実体の上下端と平均ヒゲから境界を作成する

            //実体の最大値・最小値計算
            double bodyHigh = double.MinValue;
            double bodyLow = double.MaxValue;

            //BOX外ヒゲ
            double sumUpWick = 0.0;
            double sumLowerWick = 0.0;
            int wickCount = 0;

            // Edges come from bodies, not wicks: the highest open or close sets bodyHigh and the
            // lowest sets bodyLow. Only bars with both wicks non-negative enter the wick averages.
            foreach (var c in window)
            {
                double body_h = Math.Max(c.Open, c.Close);
                double body_l = Math.Min(c.Open, c.Close);

                double upper = c.High - body_h;
                double lowerWick = body_l - c.Low;

                // 実体の最大値・最小値
                if (body_h > bodyHigh) bodyHigh = body_h;
                if (body_l < bodyLow) bodyLow = body_l;

                // ボックス補正用のヒゲ
                if (upper >= 0 && lowerWick >= 0)
                {
                    sumUpWick += upper;
                    sumLowerWick += lowerWick;
                    wickCount++;
                }
            }

            // ---- 平均ヒゲ ----
            double avgUpWick = (wickCount > 0) ? sumUpWick / wickCount : 0.0;
            double avgLowerWick = (wickCount > 0) ? sumLowerWick / wickCount : 0.0;

            // 実体ボックス（ヒゲ補正は弱めで）
            boxTop = bodyHigh + avgUpWick * 0.6;
            boxBottom = bodyLow - avgLowerWick * 0.6;

            // Example: bodies from 98 to 100 with average upper wick 0.5 and lower wick 0.4 give
            // top 100.3 and bottom 97.76.
            if (boxTop <= boxBottom)
                return false;

            // Box高さ
            double height = boxTop - boxBottom;

            // レンジ上限（ATR比）
            if (height > aBox * sp.AtrRangeMax) return false;

            // --- ボックスの高さ ---
            double rangeHeight = boxTop - boxBottom;

            // edgeRatio uses the box height, so it is computed once boxTop and boxBottom are known.
            double edgeRatio = edgeDist / Math.Max(1, sideEnd - sideStart) / (boxTop - boxBottom);

            // ATR比率（横ばい幅の評価）
            double atrRatio = rangeHeight / aBox;

            // 狭すぎも広すぎもNG
            if (atrRatio < 0.4 || atrRatio > 3.0) return false;

            // --- ボックス評価（高さが平均的だとよい）
            double boxScore = 1.0 - Math.Min(1.0, Math.Abs(atrRatio - 1.3) / 1.0);
            // Height is judged against the window's average ATR: it must be within sp.AtrRangeMax
            // ATR and between 0.4 and 3.0 ATR, and boxScore peaks at 1.3 ATR, e.g. 2.0 ATR scores
            // 0.3 and 0.4 ATR scores 0.1.
            boxScore = Mathx.Clamp(boxScore, 0.0, 1.0);

            // ---- 両端の距離（端から端へ流れていないほど高評価） ----
            double edgeScore = 1.0 - Math.Min(1.0, edgeRatio);
            // edgeRatio is the distance between the first and last bars' midpoints, per bar step,
            // in box heights; ends 1.0 apart over 6 bars with height 2.0 give 1.0 / 5 / 2.0 = 0.1
            // and edgeScore 0.9.
            edgeScore = Mathx.Clamp(edgeScore, 0.0, 1.0);

            // ---- VWAP がボックス中央に近いほど高評価 ----
            double pvSum = 0.0;
            double volSum = 0.0;
            foreach (var c in window)
            {
                double typical = (c.High + c.Low + c.Close) / 3.0;
                pvSum += typical * c.Volume;
                volSum += c.Volume;
            }
            // With no volume the VWAP falls back to the box middle, which scores a full 1.0; a
            // VWAP half the box height or more from the middle scores 0.
            double vwap = volSum > 0 ? pvSum / volSum : (boxTop + boxBottom) * 0.5;
            double boxMid = (boxTop + boxBottom) * 0.5;
            double halfHeight = rangeHeight * 0.5;
            double vwapDist = Math.Abs(vwap - boxMid);
            double vwapRatio = halfHeight > 0 ? vwapDist / halfHeight : 0.0;
            double vwapScore = 1.0 - Math.Min(1.0, vwapRatio);
            vwapScore = Mathx.Clamp(vwapScore, 0.0, 1.0);

            // ---- 出来高の上段・中段・下段の分布 ----
            double upperVol = 0.0;
            double middleVol = 0.0;
            double lowerVol = 0.0;
            foreach (var c in window)
            {
                // pos places each bar's midpoint from 0 at the bottom to 1 at the top; midpoints
                // outside the box land in the lower or upper zone.
                double pos = ((c.High + c.Low) * 0.5 - boxBottom) / rangeHeight;
                if (pos < 0.333)
                    lowerVol += c.Volume;
                else if (pos < 0.666)
                    middleVol += c.Volume;
                else
                    upperVol += c.Volume;
            }
            double zoneTotal = upperVol + middleVol + lowerVol;
            double centerScore = 0.0;

            // 上段・下段の出来高が釣り合っているほど均衡
            if (upperVol + lowerVol > 0)
            {
                // When the upper or lower zone has volume, this replaces the buy/sell equilibrium
                // computed earlier; otherwise the earlier value stays.
                equilibrium = 1.0 - Math.Abs(upperVol - lowerVol) / (upperVol + lowerVol);
                equilibrium = Mathx.Clamp(equilibrium, 0.0, 1.0);
            }

            // 中段に出来高が集まっているほど横ばい
            if (zoneTotal > 0)
            {
                centerScore = middleVol / zoneTotal;
                centerScore = Mathx.Clamp(centerScore, 0.0, 1.0);
            }

            //＊それぞれを掛け算ではなく「重み付き加算」にすると、極端なケースを減らしてスコアがより安定する
            sidewaysScore =
                  0.20 * equilibrium +
                  0.25 * centerScore +
                  0.20 * edgeScore +
                  0.15 * boxScore +
                  0.10 * vwapScore;

            // The weights total 0.90, so with each part between 0 and 1 the score tops out at 0.9.
            sidewaysScore = Mathx.Clamp(sidewaysScore, 0.0, 1.0);

            // 横ばい判定
            if (sidewaysScore < p.MinSidewaysScore) return false;

            return true;
        }
    }


    public static class PenaltySystem
    {
        /// <summary>
        /// Subtracts 0.3 per consecutive loss capped at 2.0, 0.2 per loss today capped at 1.0, and
        /// three times any win-rate shortfall below 0.5; e.g. 3 streak losses, 2 losses today and a
        /// 40% win rate give -0.9 - 0.4 - 0.3 = -1.6.
        /// </summary>
        public static double ComputePenaltyScore(int consecutiveLosses, int todayLossCount, double symbolWinRate)
        {
            double penalty = 0.0;

            // 連敗ペナルティ
            penalty -= Math.Min(2.0, consecutiveLosses * 0.3);

            // 当日損失ペナルティ
            penalty -= Math.Min(1.0, todayLossCount * 0.2);

            // 採用銘柄の勝率が低い場合の減点
            if (symbolWinRate < 0.5)
                penalty -= (0.5 - symbolWinRate) * 3.0;

            return penalty;
        }
    }
}
