/*
 * Computes indicator values at one bar index over price lists and returns null during each
 * indicator's warm-up. Rsi and Atr keep their running state in arrays supplied by the caller, and
 * each call reads the entry at index - 1, so they must be called for every index in ascending
 * order. RegimeDetector.Detect combines three readings: Bollinger bandwidth, a one-window DX value
 * and the MetaLine slope in degrees. It reports Trend only when at least two of the three exceed
 * their MetaParams thresholds.
 */
using System;
using System.Collections.Generic;

namespace DrareMex
{
    internal static class IndicatorUtil
    {
        /// <summary>
        /// Returns null until period values exist. With period 3, index 1 gives null and index 2
        /// averages values 0 to 2.
        /// </summary>
        public static double? Sma(IList<double> values, int index, int period)
        {
            if (index + 1 < period) return null;
            double sum = 0;
            for (int i = index - period + 1; i <= index; i++) sum += values[i];
            return sum / period;
        }

        /// <summary>
        /// Wilder smoothing. Index 1 seeds avgGain and avgLoss with the first change, and each
        /// later index blends in the new gain or loss at weight 1/period. The result stays null
        /// while index &lt; period, so period 20 yields its first value at index 20.
        /// </summary>
        public static double? Rsi(IList<double> closes, int index, int period, double[] avgGain, double[] avgLoss)
        {
            if (index == 0) return null;
            double diff = closes[index] - closes[index - 1];
            double gain = Math.Max(diff, 0d);
            double loss = Math.Max(-diff, 0d);
            if (index == 1)
            {
                avgGain[index] = gain;
                avgLoss[index] = loss;
                return null;
            }

            avgGain[index] = (avgGain[index - 1] * (period - 1) + gain) / period;
            avgLoss[index] = (avgLoss[index - 1] * (period - 1) + loss) / period;

            if (index + 1 < period + 1) return null;
            // With no smoothed loss, including a completely flat series, the result is pinned at
            // 100.
            if (avgLoss[index] == 0) return 100d;
            double rs = avgGain[index] / avgLoss[index];
            return 100d - (100d / (1d + rs));
        }

        /// <summary>
        /// Uses the typical price (H+L+C)/3 against its window mean and mean absolute deviation,
        /// scaled by the standard 0.015 constant. A flat window returns 0.
        /// </summary>
        public static double? Cci(IList<Candle> candles, int index, int period)
        {
            if (index + 1 < period) return null;
            double sum = 0, mean;
            for (int i = index - period + 1; i <= index; i++)
            {
                double typical = (candles[i].High + candles[i].Low + candles[i].Close) / 3d;
                sum += typical;
            }
            mean = sum / period;
            double meanDev = 0;
            for (int i = index - period + 1; i <= index; i++)
            {
                double typical = (candles[i].High + candles[i].Low + candles[i].Close) / 3d;
                meanDev += Math.Abs(typical - mean);
            }
            meanDev /= period;
            if (meanDev == 0) return 0d;
            double cci = ((candles[index].High + candles[index].Low + candles[index].Close) / 3d - mean) / (0.015 * meanDev);
            return cci;
        }
        /// <summary>
        /// Uses population variance, dividing by period. For example, multiplier 2, stdDev 1 and
        /// mean 100 give (102 - 98) / 100 = 0.04.
        /// </summary>
        public static double? BollingerBandWidth(IList<double> closes, int index, int period, int stdDevMultiplier)
        {
            if (index + 1 < period) return null;

            double sum = 0;
            for (int i = index - period + 1; i <= index; i++)
                sum += closes[i];
            double mean = sum / period;

            double variance = 0;
            for (int i = index - period + 1; i <= index; i++)
            {
                double diff = closes[i] - mean;
                variance += diff * diff;
            }
            variance /= period;
            double stdDev = Math.Sqrt(variance);

            double upper = mean + stdDevMultiplier * stdDev;
            double lower = mean - stdDevMultiplier * stdDev;

            // 밴드폭 = (상단 - 하단) / SMA
            if (mean == 0) return 0d;
            return (upper - lower) / mean;
        }

        /// <summary>
        /// trBuffer is filled from index 1 onward. At index == period the ATR is seeded with the
        /// plain mean of TR[1..period], and after that it follows Wilder's recursion on
        /// atrBuffer[index-1]. With period 14, the result is null through index 13 and seeded at
        /// 14.
        /// </summary>
        public static double? Atr(IList<Candle> candles, int index, int period, double[] trBuffer, double[] atrBuffer)
        {
            if (index == 0) return null;

            double prevClose = candles[index - 1].Close;
            double high = candles[index].High;
            double low = candles[index].Low;
            double tr1 = high - low;
            double tr2 = Math.Abs(high - prevClose);
            double tr3 = Math.Abs(low - prevClose);
            double tr = Math.Max(tr1, Math.Max(tr2, tr3));

            trBuffer[index] = tr;
            if (index + 1 < period + 1) return null;

            if (index == period)
            {
                double sum = 0;
                for (int i = 1; i <= period; i++) sum += trBuffer[i];
                atrBuffer[index] = sum / period;
            }
            else
            {
                atrBuffer[index] = (atrBuffer[index - 1] * (period - 1) + tr) / period;
            }
            return atrBuffer[index];
        }

        /// <summary>
        /// Trace with vBack 100, vNow 112 and period 24: delta 0.5 per candle and scale 1 give
        /// atan(0.5) = 26.57 degrees. With no ATR, the factor is 0.275, which gives about 7.3
        /// degrees before smoothing.
        /// </summary>
        public static double SlopeDeg(IList<double> values, int index, int period, double? atr = null, double alpha = 0.8)
        {
            if (index < period) return 0d;
            int back = index - period;
            double vBack = values[back];
            double vNow = values[index];

            // 데이터 포인트 수 (period)
            double count = period;
            if (count == 0) return 0d; // 방어 코드

            double deltaPerCandle = (vNow - vBack) / count; // 캔들당 변화량

            // 가격 스케일 정규화 (각도 불안정 방지)
            double denom = Math.Max(Math.Abs(vBack), 1e-10);
            // 작은 가격에서는 slopeScale을 크게, 큰 가격에서는 작게 (1.0로 클램프)
            double slopeScale = denom < 1d ? Math.Min(100d, 1d / denom) : 1d;
            double rawDeg = Math.Atan(deltaPerCandle * slopeScale) * 180.0 / Math.PI;

            // ATR 보정 (변동성 높을 때 각도 증폭 방지)
            double atrRatio = (atr ?? (denom * 0.005)) / denom;
            double atrFactor = ClampDouble((atrRatio) * 55.0, 0.2, 1.0); // 상한 1.0
            rawDeg *= atrFactor;

            // Deadzone (입력층 제어)
            if (Math.Abs(rawDeg) < 0.05)
            {
                rawDeg = 0d;
            }

            // 과거 각도와 평균내어 현재 기울기 산출 (Smoothing)
            if (index > period)
            {
                double prevDegUnsmoothed = 0;
                int count2 = 0;
                for (int i = index - period; i < index; i++)
                {
                    double v_b = values[i - 1];
                    double v_n = values[i];
                    double pRaw = Math.Atan((v_n - v_b) * slopeScale) * 180.0 / Math.PI;
                    prevDegUnsmoothed += pRaw;
                    count2++;
                }
                double avgPrevDeg = count2 > 0 ? prevDegUnsmoothed / count2 : rawDeg;
                rawDeg = avgPrevDeg + alpha * (rawDeg - avgPrevDeg);
            }

            return rawDeg;
        }

        private static double ClampDouble(double value, double min, double max)
        {
            return value < min ? min : (value > max ? max : value);
        }

        /// <summary>
        /// With period 9, k = 0.2. A period of 1 or less returns src unchanged.
        /// </summary>
        public static double EmaStep(double src, double prevEma, double period)
        {
            if (period <= 1) return src;
            double k = 2d / (period + 1);
            return (src * k) + (prevEma * (1d - k));
        }
    }

    internal static class RegimeDetector
    {
        /// <summary>
        /// Returns Unknown for index 0 or an index past the end. SlopeDeg is called without an ATR,
        /// so its damping factor is always 0.275 here.
        /// </summary>
        public static MarketMode Detect(IList<Candle> candles, IList<double> closes, IList<double> MetaLine, int index, MetaParams p)
        {
            if (index <= 0 || index >= candles.Count) return MarketMode.Unknown;

            // Bollinger Band Width
            var bbWidth = IndicatorUtil.BollingerBandWidth(closes, index, p.BbPeriod, 2) ?? 0.0;

            // ADX: simple balance-of-strength metric (0..100)
            double adx = CalcAdx(candles, index, p.AdxPeriod);

            // Slope in degrees for MetaLine
            double slopeDeg = IndicatorUtil.SlopeDeg(MetaLine, index, p.MetaSmaPeriod);

            // Decision: if bandwidth is small, ADX small and slope small -> Range
            int rangeScore = 0;
            // Despite its name, rangeScore counts trend conditions. For example, bbWidth 0.03, adx
            // 20 and slope 0.1 degrees meet two of them and give Trend.
            if (bbWidth > p.BbRangeThreshold) rangeScore++;
            if (adx > p.AdxTrendThreshold) rangeScore++;
            if (Math.Abs(slopeDeg) > p.SlopeRangeDegThreshold) rangeScore++;

            // If less than 2 of 3 conditions -> Range mode
            if (rangeScore < 2) return MarketMode.Range;
            return MarketMode.Trend;
        }

        /// <summary>
        /// Computes one DX value from directional movement and true range summed over the last
        /// period bars, with no averaging across calls. The guard requires index &gt;= period + 1,
        /// so the window starts at 2 or later.
        /// </summary>
        private static double CalcAdx(IList<Candle> candles, int index, int period)
        {
            if (index + 1 < period + 2) return 0d;
            double plusDM = 0, minusDM = 0, trSum = 0;
            for (int i = index - period + 1; i <= index; i++)
            {
                if (i <= 0) continue;
                double up = candles[i].High - candles[i - 1].High;
                double down = candles[i - 1].Low - candles[i].Low;
                // When up equals down, the bar adds to neither side.
                if (up > 0 && up > down) plusDM += up;
                if (down > 0 && down > up) minusDM += down;
                // true range
                double hl = candles[i].High - candles[i].Low;
                double hc = Math.Abs(candles[i].High - candles[i - 1].Close);
                double lc = Math.Abs(candles[i].Low - candles[i - 1].Close);
                trSum += Math.Max(hl, Math.Max(hc, lc));
            }

            // Bars with no range at all give 0, which counts toward Range.
            if (trSum == 0) return 0d;
            double plusDI = 100.0 * (plusDM / trSum);
            double minusDI = 100.0 * (minusDM / trSum);
            double diDiff = Math.Abs(plusDI - minusDI);
            double diSum = plusDI + minusDI;
            if (diSum == 0) return 0d;
            double dx = 100.0 * (diDiff / diSum);
            return dx; // keep approximate per-call value
        }
    }
}
