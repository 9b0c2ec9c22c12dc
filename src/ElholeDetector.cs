/*
 * Scans a candle series for breakouts from a sideways box that follows a sharp move, in both
 * directions, and turns each accepted breakout into a scored trade signal. Indicators are computed
 * once for the whole series. Then every bar past the warm-up is tried as a long and as a short
 * breakout. An attempt must pass the box shape, the volume breakout, a low-volume hole in the
 * volume profile beyond the box and an optional CCI filter. After that, about twenty component
 * scores are summed, and the attempt is kept only if the sum reaches MinTotalScore.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrareMex
{
    public static class ElholeDetector
    {
        /// <summary>
        /// Returns signals sorted by total score, best first. vpProvider is called with the
        /// breakout bar index and must supply the volume profile for that bar.
        /// </summary>
        public static List<ElholeSignal> Detect(List<CandleData> candles, ElholeParams p, Func<int, VolumeProfileResult> vpProvider, IElholeMlModel mlModel = null)
        {
            var signals = new List<ElholeSignal>();
            // A null or short series returns an empty list before the provider check, so a null
            // vpProvider only throws when there are at least 200 candles.
            if (candles == null || candles.Count < 200) return signals;
            if (vpProvider == null) throw new ArgumentNullException(nameof(vpProvider));

            double[] atr = ElholeIndicatorUtils.ATR(candles, p.AtrPeriod);
            double[] rsi = ElholeIndicatorUtils.RSI(candles.Select(c => c.Close).ToList(), p.RsiPeriod);
            double[] cci = ElholeIndicatorUtils.CCI(candles, p.CciPeriod);
            double[] obv = ElholeIndicatorUtils.OBV(candles);
            var macdTuple = ElholeIndicatorUtils.MACD(candles.Select(c => c.Close).ToList(), p.MacdFastPeriod, p.MacdSlowPeriod, p.MacdSignalPeriod);
            double[] macdHist = macdTuple.Item3;

            for (int i = 0; i < candles.Count; i++)
            {
                // Skips bars too early to hold the drop window, the lookback before it and the
                // sideways box.
                if (i < p.DropLookbackBars + p.DropWindowBars + p.SidewaysBars) continue;
                // Both directions are tried on the same bar, so one bar can yield a long and a
                // short signal.
                TryGenerateSignalForDirection(candles, p, vpProvider, mlModel, i, atr, rsi, cci, obv, macdHist, TradeDirection.Long, signals);
                TryGenerateSignalForDirection(candles, p, vpProvider, mlModel, i, atr, rsi, cci, obv, macdHist, TradeDirection.Short, signals);
            }

            return signals.OrderByDescending(s => s.TotalScore).ThenBy(s => s.Time).ToList();
        }

        /// <summary>
        /// Each early return drops the candidate silently. A signal is added only when every gate
        /// passes and the total score reaches the minimum.
        /// </summary>
        private static void TryGenerateSignalForDirection(
            List<CandleData> candles, ElholeParams p, Func<int, VolumeProfileResult> vpProvider, IElholeMlModel mlModel,
            int index, double[] atr, double[] rsi, double[] cci, double[] obv, double[] macdHist, TradeDirection dir, List<ElholeSignal> signals)
        {
            CandleData current = candles[index];
            if (!(dir == TradeDirection.Long ? TryFindElShapeLong(candles, atr, index, p, out int sideStart, out int sideEnd, out double boxTop, out double boxBottom) : TryFindElShapeShort(candles, atr, index, p, out sideStart, out sideEnd, out boxTop, out boxBottom))) return;

            // The average ends at the bar before the breakout, so the breakout volume does not
            // inflate its own baseline.
            double avgVolume = ElholeIndicatorUtils.AverageVolume(candles, index - 1, p.VolumeAvgPeriod);
            if (double.IsNaN(avgVolume) || avgVolume <= 0) return;
            // With an average of 1000 and a ratio of 1.5, a long needs a close above boxTop and
            // volume of at least 1500.
            if (!(dir == TradeDirection.Long ? (current.Close > boxTop && current.Volume >= avgVolume * p.BreakoutVolumeRatio) : (current.Close < boxBottom && current.Volume >= avgVolume * p.BreakoutVolumeRatio))) return;

            double atrAtBreakout = atr[index];
            if (double.IsNaN(atrAtBreakout) || atrAtBreakout <= 0) return;

            VolumeProfileResult vp_data = vpProvider(index);
            if (vp_data == null || vp_data.Bins == null || vp_data.Bins.Count == 0) return;

            var holeOpt = FindHole(vp_data, boxTop, boxBottom, atrAtBreakout, p, dir);
            if (holeOpt == null) return;

            // The HVN is optional; when none is found, TP2 falls back to the hole edge or an ATR
            // multiple.
            double? hvnOpt = FindHvn(vp_data, current.Close, p, dir);

            bool hasDiv = false;
            double rsiScore = 0;
            if (p.UseRsiDivergence)
            {
                hasDiv = CheckRsiDivergence(candles, rsi, sideStart, sideEnd, p.RsiSwingLookback, dir);
                // Divergence adds 1, its absence costs 0.5, and the term is 0 when the check is
                // disabled.
                rsiScore = hasDiv ? 1 : -0.5;
            }

            bool cciPassed = true;
            double cciScore = 0;
            if (p.UseCciFilter)
            {
                cciPassed = CheckCciFilter(cci, index, p, dir);
                cciScore = cciPassed ? 0.5 : -0.5;
                // A failed filter ends the attempt, so only the passing value of 0.5 ever reaches
                // the total.
                if (!cciPassed) return;
            }

            double tp1 = CalcTP1(dir, current.Close, boxTop, boxBottom, atrAtBreakout, holeOpt.Value, p);
            double tp2 = CalcTP2(dir, current.Close, boxTop, boxBottom, atrAtBreakout, hvnOpt, p, holeOpt.Value);
            // The stop sits 1% beyond the far side of the box: a long with a box bottom of 100
            // stops at 99.
            double stopLoss = dir == TradeDirection.Long ? boxBottom * 0.99 : boxTop * 1.01;

            double srInfluenceScore = 0;
            if (p.UseSrInfluenceScore && vp_data.SR != null && vp_data.SR.Count > 0)
            {
                // Only the top-ranked levels, up to MaxSrCountForInfluence of them, feed the
                // influence score.
                var srRanked = SRStrengthCalculator.RankSR(vp_data).Take(p.MaxSrCountForInfluence).ToList();
                srInfluenceScore = CalcSrInfluenceScore(dir, current.Close, boxTop, boxBottom, atrAtBreakout, srRanked);
            }

            double baseScore = 1.0;
            // The score is the excess volume multiple over the required ratio: 1800 against an
            // average of 1000 with a ratio of 1.5 gives 0.3.
            double volScore = (current.Volume / avgVolume) - p.BreakoutVolumeRatio;
            double obvScore = p.UseObvScore ? CalcObvScore(obv, index, p.ObvSlopeLookback, dir) : 0;
            double macdScore = p.UseMacdScore ? CalcMacdScore(macdHist, index, dir) : 0;
            double atrRrScore = p.UseAtrRiskRewardScore ? CalcAtrRiskRewardScore(dir, current.Close, stopLoss, tp1, atrAtBreakout, p.MinRrAtr) : 0;

            double holeScore = p.UseHoleStrengthScore ? HoleStrengthAnalyzer.ComputeHoleStrength(vp_data, holeOpt.Value, boxTop, boxBottom, atrAtBreakout, p, dir) * p.HoleStrengthWeight : 0;
            double boxStrengthScore = p.UseBoxStrengthScore ? BoxStrengthAnalyzer.ComputeBoxStrength(candles, sideStart, sideEnd, vp_data, dir) * p.BoxStrengthWeight : 0;
            double breakoutStrengthScore = p.UseBreakoutStrengthScore ? BreakoutStrengthAnalyzer.ComputeBreakoutStrength(candles, index, boxTop, boxBottom, atrAtBreakout, avgVolume, dir) * p.BreakoutStrengthWeight : 0;
            double retestScore = p.UseRetestScore ? RetestAnalyzer.ComputeRetestScore(candles, index, boxTop, boxBottom, holeOpt, vp_data, dir, 10) * p.RetestWeight : 0;
            // The regime is computed even when its score is disabled, because it is also stored on
            // the signal.
            var (regime, regimeStrength) = RegimeAnalyzer.ComputeRegime(candles, atr, index, 50);
            double regimeScore = p.UseRegimeScore ? (regimeStrength * p.RegimeWeight) : 0;
            double srReactionScore = p.UseSrReactionScore ? (SrReactionAnalyzer.ComputeReactionScore(candles, vp_data, index, 200, 0.001) * p.SrReactionWeight) : 0;
            double failureScore = p.UseFailurePatternScore ? (FailurePatternAnalyzer.ComputeFailureScore(candles, index, boxTop, boxBottom, dir, 10) * p.FailurePatternWeight) : 0;
            double sweepScore = p.UseLiquiditySweepScore ? (LiquiditySweepAnalyzer.ComputeSweepScore(candles, sideStart, sideEnd, dir, 20) * p.LiquiditySweepWeight) : 0;
            double mlScoreVal = 0;
            if (p.UseMlScore && mlModel != null)
            {
                // The ML features reuse the already weighted component scores, together with raw
                // indicator values at the breakout bar.
                var mlFeatures = new ElholeMlFeatures
                {
                    HoleStrength = holeScore, BoxStrength = boxStrengthScore, BreakoutStrength = breakoutStrengthScore, RetestScore = retestScore, RegimeScore = regimeScore, SrReactionScore = srReactionScore, FailurePatternScore = failureScore, LiquiditySweepScore = sweepScore,
                    Rsi = rsi[index], Cci = cci[index], ObvSlope = CalcObvSlope(obv, index, p.ObvSlopeLookback), MacdHist = macdHist[index], Atr = atrAtBreakout, RiskReward = CalcRiskReward(dir, current.Close, stopLoss, tp1), SrInfluence = srInfluenceScore
                };
                mlScoreVal = mlModel.Predict(mlFeatures) * p.MlWeight;
            }
            double penaltyScore = p.UsePenaltyScore ? (PenaltySystem.ComputePenaltyScore(p.CurrentConsecutiveLosses, p.TodayLossCount, p.SymbolWinRate) * p.PenaltyWeight) : 0;

            // Disabled components contribute 0, so with everything off the total is 1.0 plus the
            // volume, RSI and CCI terms.
            double total = baseScore + volScore + rsiScore + cciScore + obvScore + macdScore + atrRrScore + srInfluenceScore + holeScore + boxStrengthScore + breakoutStrengthScore + retestScore + regimeScore + srReactionScore + failureScore + sweepScore + mlScoreVal + penaltyScore;
            if (total < p.MinTotalScore) return;

            var (swingLow, swingHigh) = SwingUtil.GetSwingsBeforeDrop(candles, sideStart, 12);

            var signal = new ElholeSignal
            {
                SwingLowBeforeDrop = swingLow,
                SwingHighBeforeDrop = swingHigh,
                Direction = dir,
                Candles = candles,
                BreakoutIndex = index,
                SidewaysStartIndex = sideStart,
                SidewaysEndIndex = sideEnd,
                BoxTop = boxTop,
                BoxBottom = boxBottom,
                EntryPrice = current.Close,
                StopLoss = stopLoss,
                AtrAtBreakout = atrAtBreakout,
                HoleZone = holeOpt.Value,
                TP1 = tp1,
                TP2 = tp2,
                HasRsiDivergence = hasDiv,
                CciFilterPassed = cciPassed,
                SrInfluenceScore = srInfluenceScore,
                BaseScore = baseScore,
                VolumeScore = volScore,
                RsiScore = rsiScore,
                CciScore = cciScore,
                ObvScore = obvScore,
                MacdScore = macdScore,
                AtrRiskRewardScore = atrRrScore,
                HoleStrengthScore = holeScore,
                BoxStrengthScore = boxStrengthScore,
                BreakoutStrengthScore = breakoutStrengthScore,
                RetestScore = retestScore,
                RegimeScore = regimeScore,
                SrReactionScore = srReactionScore,
                FailurePatternScore = failureScore,
                LiquiditySweepScore = sweepScore,
                MlScore = mlScoreVal,
                PenaltyScore = penaltyScore,
                Regime = regime,
                TotalScore = total
            };
            signals.Add(signal);
            // The signal is added to the list before trade levels are computed on the same
            // instance.
            ElholeSignalExtensions.ComputeTradeLevels(signal, p);
        }

        private static bool TryFindElShapeLong(List<CandleData> candles, double[] atr, int breakoutIndex, ElholeParams p, out int sideStart, out int sideEnd, out double boxTop, out double boxBottom)
        {
            sideStart = sideEnd = -1; boxTop = boxBottom = double.NaN;
            if (!SidewaysAnalyzer.DetectAdvancedSidewaysBox(candles, atr, breakoutIndex, p, p.SidewayPreset, out sideStart, out sideEnd, out boxTop, out boxBottom, out _)) return false;
            // Index arithmetic with sideStart 100, DropWindowBars 5 and DropLookbackBars 20 gives
            // sideIdxEnd 99, dropEnd 95 and dropStart 75.
            int sideIdxEnd = sideStart - 1, dropEnd = sideIdxEnd - p.DropWindowBars + 1, dropStart = dropEnd - p.DropLookbackBars;
            if (dropStart < 0) return false;
            // The highest high from dropStart through dropEnd marks the top before the drop.
            double maxHigh = double.MinValue; for (int j = dropStart; j <= dropEnd; j++) if (candles[j].High > maxHigh) maxHigh = candles[j].High;
            // The lowest low from dropEnd up to the bar before the box marks the bottom of the
            // drop.
            double minLow = double.MaxValue; for (int j = dropEnd; j <= sideIdxEnd; j++) if (candles[j].Low < minLow) minLow = candles[j].Low;
            if (maxHigh <= 0 || minLow <= 0) return false;
            // The drop is measured as a percentage of the top: a high of 120 and a low of 102 give
            // 15%.
            if (((maxHigh - minLow) / maxHigh * 100.0) < p.MinDropPercent) return false;
            return true;
        }

        private static bool TryFindElShapeShort(List<CandleData> candles, double[] atr, int breakoutIndex, ElholeParams p, out int sideStart, out int sideEnd, out double boxTop, out double boxBottom)
        {
            sideStart = sideEnd = -1; boxTop = boxBottom = double.NaN;
            if (!SidewaysAnalyzer.DetectAdvancedSidewaysBox(candles, atr, breakoutIndex, p, p.SidewayPreset, out sideStart, out sideEnd, out boxTop, out boxBottom, out _)) return false;
            int sideIdxEnd = sideStart - 1, dropEnd = sideIdxEnd - p.DropWindowBars + 1, dropStart = dropEnd - p.DropLookbackBars;
            if (dropStart < 0) return false;
            double min = double.MaxValue; for (int j = dropStart; j <= dropEnd; j++) if (candles[j].Low < min) min = candles[j].Low;
            double max = double.MinValue; for (int j = dropEnd; j <= sideIdxEnd; j++) if (candles[j].High > max) max = candles[j].High;
            if (min <= 0 || max <= 0) return false;
            // The mirrored rise is measured against the low: a low of 100 and a high of 115 give
            // 15%.
            if (((max - min) / min * 100.0) < p.MinDropPercent) return false;
            return true;
        }

        private static (double PriceLow, double PriceHigh)? FindHole(VolumeProfileResult vp, double boxTop, double boxBottom, double atrAtBreakout, ElholeParams p, TradeDirection dir)
        {
            var bins = vp.Bins;
            if (bins == null || bins.Count == 0 || atrAtBreakout <= 0) return null;
            double avgVol = bins.Average(b => b.TotalVolume);
            if (avgVol <= 0) return null;
            // For longs, the bins reaching boxTop or higher are ordered upward. For shorts, the
            // bins reaching boxBottom or lower are ordered downward. The scan therefore starts at
            // the box and moves away from it.
            List<VolumeProfileBin> target = dir == TradeDirection.Long ? bins.Where(b => b.PriceHigh >= boxTop).OrderBy(b => b.PriceLow).ToList() : bins.Where(b => b.PriceLow <= boxBottom).OrderByDescending(b => b.PriceHigh).ToList();
            if (target.Count == 0) return null;
            int start = -1, count = 0;
            for (int i = 0; i < target.Count; i++)
            {
                // Counts runs of consecutive thin bins. A thick bin ends the scan if the current
                // run already has HoleMinBins bins; otherwise it resets the run. With a minimum of
                // 3, the pattern thin, thin, thick, thin, thin, thin yields start 3 and count 3.
                if (target[i].TotalVolume <= avgVol * p.HoleVolumeRatio) { if (start == -1) start = i; count++; }
                else { if (count >= p.HoleMinBins) break; start = -1; count = 0; }
            }
            if (start == -1 || count < p.HoleMinBins) return null;
            // The bins are re-sorted ascending so that First and Last give the hole's lower and
            // upper prices in both directions.
            var holeBins = target.Skip(start).Take(count).OrderBy(b => b.PriceLow).ToList();
            double pLow = holeBins.First().PriceLow, pHigh = holeBins.Last().PriceHigh;
            // A hole reaching more than HoleMaxHeightAtrMult ATRs past the box edge is rejected.
            if (dir == TradeDirection.Long && (pHigh - boxTop) > atrAtBreakout * p.HoleMaxHeightAtrMult) return null;
            if (dir == TradeDirection.Short && (boxBottom - pLow) > atrAtBreakout * p.HoleMaxHeightAtrMult) return null;
            return (pLow, pHigh);
        }

        private static double? FindHvn(VolumeProfileResult vp, double entryPrice, ElholeParams p, TradeDirection dir)
        {
            var bins = vp.Bins;
            if (bins == null || bins.Count == 0) return null;
            double avgVol = bins.Average(b => b.TotalVolume);
            if (avgVol <= 0) return null;
            // Picks the nearest bin beyond entry in the trade direction whose volume is at least
            // HvnVolumeRatio times the average, and returns its mid price; a bin spanning 110 to
            // 112 gives 111.
            List<VolumeProfileBin> hvn = dir == TradeDirection.Long ? bins.Where(b => b.PriceHigh > entryPrice && b.TotalVolume >= avgVol * p.HvnVolumeRatio).OrderBy(b => b.PriceLow).ToList() : bins.Where(b => b.PriceLow < entryPrice && b.TotalVolume >= avgVol * p.HvnVolumeRatio).OrderByDescending(b => b.PriceHigh).ToList();
            if (hvn.Count == 0) return null;
            var best = hvn.First();
            return (best.PriceLow + best.PriceHigh) * 0.5;
        }

        private static bool CheckRsiDivergence(List<CandleData> candles, double[] rsi, int sideStart, int sideEnd, int swingLookback, TradeDirection dir)
        {
            var swingIndices = new List<int>();
            if (dir == TradeDirection.Long)
            {
                // The bounds keep each swing window of plus or minus swingLookback bars inside the
                // sideways range.
                for (int j = sideStart + swingLookback; j <= sideEnd - swingLookback; j++)
                {
                    bool isLow = true; double v = candles[j].Low;
                    // The strict comparison means a bar that ties the window's lowest low still
                    // counts as a swing low.
                    for (int k = j - swingLookback; k <= j + swingLookback; k++) if (candles[k].Low < v) { isLow = false; break; }
                    if (isLow) swingIndices.Add(j);
                }
                if (swingIndices.Count < 2) return false;
                int lastIdx = swingIndices[swingIndices.Count - 1], prevIdx = swingIndices[swingIndices.Count - 2];
                double prevPrice = candles[prevIdx].Low, lastPrice = candles[lastIdx].Low, prevRsi = rsi[prevIdx], lastRsi = rsi[lastIdx];
                if (double.IsNaN(prevRsi) || double.IsNaN(lastRsi)) return false;
                // Bullish divergence: the latest swing low is lower in price than the one before
                // it, but higher in RSI.
                return (lastPrice < prevPrice) && (lastRsi > prevRsi);
            }
            for (int j = sideStart + swingLookback; j <= sideEnd - swingLookback; j++)
            {
                bool isHigh = true; double v = candles[j].High;
                for (int k = j - swingLookback; k <= j + swingLookback; k++) if (candles[k].High > v) { isHigh = false; break; }
                if (isHigh) swingIndices.Add(j);
            }
            if (swingIndices.Count < 2) return false;
            int lastH = swingIndices[swingIndices.Count - 1], prevH = swingIndices[swingIndices.Count - 2];
            double prevHighPrice = candles[prevH].High, lastHighPrice = candles[lastH].High, prevHighRsi = rsi[prevH], lastHighRsi = rsi[lastH];
            if (double.IsNaN(prevHighRsi) || double.IsNaN(lastHighRsi)) return false;
            // Bearish divergence: the latest swing high is higher in price than the one before it,
            // but lower in RSI.
            return (lastHighPrice > prevHighPrice) && (lastHighRsi < prevHighRsi);
        }

        private static bool CheckCciFilter(double[] cci, int index, ElholeParams p, TradeDirection dir)
        {
            double v = cci[index];
            if (double.IsNaN(v)) return false;
            if (dir == TradeDirection.Long)
            {
                if (v < p.CciBullishThreshold) return false;
                // When rising is required, a missing or NaN previous value fails the filter, and
                // so does an equal value.
                if (p.RequireCciRising) { int prev = index - 1; if (prev < 0 || double.IsNaN(cci[prev])) return false; if (v <= cci[prev]) return false; }
            }
            else
            {
                if (v > p.CciBearishThreshold) return false;
                if (p.RequireCciFalling) { int prev = index - 1; if (prev < 0 || double.IsNaN(cci[prev])) return false; if (v >= cci[prev]) return false; }
            }
            return true;
        }

        private static double CalcObvScore(double[] obv, int index, int lookback, TradeDirection dir)
        {
            int lb = index - lookback; if (lb < 0) return 0;
            double slope = obv[index] - obv[lb];
            // The OBV change is sign-flipped for shorts, scaled by 1e6 and squashed by tanh into
            // (-1, 1); a change of 500000 gives about 0.46.
            return Math.Tanh((dir == TradeDirection.Long ? slope : -slope) / 1e6);
        }

        private static double CalcObvSlope(double[] obv, int index, int lookback)
        {
            int lb = index - lookback; if (lb < 0) return 0;
            // Average OBV change per bar over the lookback, left unsigned for direction and
            // unsquashed.
            return (obv[index] - obv[lb]) / lookback;
        }

        private static double CalcMacdScore(double[] macdHist, int index, TradeDirection dir)
        {
            if (index < 1 || index >= macdHist.Length) return 0;
            double cur = macdHist[index], prev = macdHist[index - 1];
            if (double.IsNaN(cur) || double.IsNaN(prev)) return 0;
            double curDir = dir == TradeDirection.Long ? cur : -cur, prevDir = dir == TradeDirection.Long ? prev : -prev;
            // A histogram that grows in the trade direction scores five times its value, capped at
            // 1; 0.1 gives 0.5, and 0.3 gives 1.
            if (curDir > 0 && curDir > prevDir) return Math.Min(1.0, curDir * 5.0);
            if (curDir < 0 && curDir < prevDir) return Math.Max(-1.0, curDir * 5.0);
            // All other cases score twice the directional value, without a cap.
            return curDir * 2.0;
        }

        private static double CalcRiskReward(TradeDirection dir, double entry, double sl, double tp1)
        {
            double st = dir == TradeDirection.Long ? entry - sl : sl - entry;
            double gain = dir == TradeDirection.Long ? tp1 - entry : entry - tp1;
            if (st <= 0 || gain <= 0) return 0;
            // Entry 100, stop 99 and TP1 103 give a ratio of 3. A stop or target on the wrong side
            // of entry yields 0.
            return gain / st;
        }

        private static double CalcAtrRiskRewardScore(TradeDirection dir, double entry, double sl, double tp1, double atr, double minRrAtr)
        {
            if (atr <= 0) return 0;
            double st = dir == TradeDirection.Long ? entry - sl : sl - entry;
            double gain = dir == TradeDirection.Long ? tp1 - entry : entry - tp1;
            // A stop or target on the wrong side of entry scores -1. The backtester counts that as
            // a loss.
            if (st <= 0 || gain <= 0) return -1;
            double ratio = gain / st, atrPct = gain / atr;
            double score = 0;
            if (atrPct >= minRrAtr) score += 0.5;
            // With a gain of 3, a risk of 1, an ATR of 2 and a minRrAtr of 1, the gain is 1.5 ATR,
            // which earns 0.5, plus tanh(2), about 0.96, for a total near 1.46.
            score += Math.Tanh(ratio - 1);
            return score;
        }

        private static double CalcTP1(TradeDirection dir, double entryPrice, double boxTop, double boxBottom, double atrAtBreakout, (double PriceLow, double PriceHigh) hole, ElholeParams p)
        {
            if (dir == TradeDirection.Long)
            {
                // For longs, as for shorts, the offset ratio picks a point inside the hole; a
                // target not above entry falls back to an ATR multiple.
                double tp1 = hole.PriceLow + (hole.PriceHigh - hole.PriceLow) * p.Tp1HoleOffsetRatio;
                return tp1 <= entryPrice ? entryPrice + atrAtBreakout * p.Tp1FallbackAtrMult : tp1;
            }
            else
            {
                // For shorts the offset is measured down from the hole top: a hole from 100 to 110
                // with ratio 0.3 gives 107, whereas a long gets 103.
                double tp1 = hole.PriceLow + (hole.PriceHigh - hole.PriceLow) * (1.0 - p.Tp1HoleOffsetRatio);
                return tp1 >= entryPrice ? entryPrice - atrAtBreakout * p.Tp1FallbackAtrMult : tp1;
            }
        }

        private static double CalcTP2(TradeDirection dir, double entryPrice, double boxTop, double boxBottom, double atrAtBreakout, double? hvnPrice, ElholeParams p, (double PriceLow, double PriceHigh) hole)
        {
            // The long target prefers an HVN above entry, then the hole top if it is above entry,
            // then an ATR multiple.
            if (dir == TradeDirection.Long) return hvnPrice.HasValue && hvnPrice.Value > entryPrice ? hvnPrice.Value : (hole.PriceHigh > entryPrice ? hole.PriceHigh : entryPrice + atrAtBreakout * p.Tp2FallbackAtrMult);
            double tp2 = hvnPrice.HasValue && hvnPrice.Value < entryPrice ? hvnPrice.Value : (hole.PriceLow < entryPrice ? hole.PriceLow : entryPrice - atrAtBreakout * p.Tp2FallbackAtrMult);
            // The short target gets a final check: anything not below entry is replaced by the ATR
            // fallback.
            return tp2 >= entryPrice ? entryPrice - atrAtBreakout * p.Tp2FallbackAtrMult : tp2;
        }

        private static double CalcSrInfluenceScore(TradeDirection dir, double entryPrice, double boxTop, double boxBottom, double atr, List<(double Price, double StrengthPct)> srList)
        {
            if (srList == null || srList.Count == 0 || atr <= 0) return 0;
            double score = 0, mid = (boxTop + boxBottom) * 0.5;
            foreach (var sr in srList)
            {
                // A level's weight decays with its distance from the box midpoint in ATRs. At one
                // ATR away, the weight is e^-1, about 0.37, so a level of 80% strength contributes
                // about 0.29.
                double w = Math.Exp(-(Math.Abs(sr.Price - mid) / atr)), sV = sr.StrengthPct / 100.0;
                if (dir == TradeDirection.Long)
                {
                    // Levels ahead of price in the trade direction subtract their full weight, and
                    // levels behind it add half.
                    if (sr.Price > entryPrice) score -= w * sV;
                    else score += w * sV * 0.5;
                }
                else
                {
                    if (sr.Price < entryPrice) score -= w * sV;
                    else score += w * sV * 0.5;
                }
            }
            return score;
        }
    }
}
