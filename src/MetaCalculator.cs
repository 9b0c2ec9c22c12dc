/*
 * Turns a candle series into per-bar meta scores and signals. Each pass fills indicator arrays and
 * smooths RSI through three chained EMA stages whose period tracks volatility. It then scores each
 * bar from CCI, distance from the SMA, the QQE spread and volume spikes, weights the score by the
 * RegimeDetector mode, and lets filters zero it. PreAnalyzeMeta stops at the scores, while
 * AnalyzeMeta grades them into levels, tracks recent directions and a long/short state, and emits
 * MetaPoint records. CalcAiMetaLine runs both passes, turning percentile cuts of the first into
 * thresholds for the second. The shared MetaParams object is rewritten in place along the way.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrareMex
{
    public static class MetaCalculator
    {
        // 메인 호출용 오버로드: 스코어 리스트만 반환 (팝업/추후 로직 전달용)
        public static List<double> PreAnalyzeMeta(IList<Candle> candles, MetaParams p)
        {
            // Scores and filters bars the same way AnalyzeMeta does, but returns only the final
            // scores. An empty series returns an empty list before calibration or any indicator
            // runs.
            int n = candles.Count;
            var scores = new List<double>(n);
            if (n == 0) return scores;

            // Calibration runs before any indicator is computed, so the weights, spike factor and
            // QQE smoothing limits read below are the adjusted ones.
            if (p.EnableAutoCalibration)
                AutoCalibrateParams(candles, p);

            double[] close = candles.Select(c => c.Close).ToArray();
            double[] volume = candles.Select(c => c.Volume).ToArray();

            double[] smaLine = new double[n];
            double[] rsiSeries = new double[n];
            double[] avgGainSeries = new double[n];
            double[] avgLossSeries = new double[n];
            double[] trSeries = new double[n];
            double[] atrSeries = new double[n];
            double[] atrRatio = new double[n];
            double[] volSma = new double[n];

            // 공통 지표 list
            for (int i = 0; i < n; i++)
            {
                // Warm-up fallbacks: the SMA falls back to the close, and a missing ATR (fixed
                // period 14) becomes 0, which also makes atrRatio 0. RSI defaults to the neutral
                // 50, and the volume SMA defaults to the bar's own volume, so with a spike factor
                // of at least 1 such a bar cannot count as a spike.
                smaLine[i] = IndicatorUtil.Sma(close, i, p.MetaSmaPeriod) ?? close[i];
                var atr = IndicatorUtil.Atr(candles, i, 14, trSeries, atrSeries);
                // The returned value replaces whatever the call left in atrSeries[i]; the value is
                // 0 when no ATR is available.
                atrSeries[i] = atr ?? 0;
                atrRatio[i] = (atr ?? 0) > 0 && close[i] != 0 ? (atr ?? 0) / close[i] : 0;

                var rsi = IndicatorUtil.Rsi(close, i, p.RsiPeriod, avgGainSeries, avgLossSeries);
                rsiSeries[i] = rsi ?? 50;

                volSma[i] = IndicatorUtil.Sma(volume, i, p.VolumePeriod) ?? volume[i];
            }
            // ───── 동적 QQE Smoothing ─────
            double[] dynamicQqePeriod = new double[n];
            double[] qqeRsiMa = new double[n];
            double[] qqeFastAtrRsi = new double[n];
            double[] qqeLine = new double[n];

            // Each bar's smoothing period comes from its ATR ratio. The three EMA stages are
            // chained and each is seeded at bar 0 with its own input. Because every stage needs
            // its own previous value, this loop must run in ascending order.
            for (int i = 0; i < n; i++)
            {
                double volatility = atrRatio[i];

                // 1️⃣ QQE Period 계산
                dynamicQqePeriod[i] = GetDynamicQqePeriod(p, volatility);

                // 2️⃣ 1차 QQE (RSI EMA)
                qqeRsiMa[i] = (i == 0 ? rsiSeries[i] : IndicatorUtil.EmaStep(rsiSeries[i], qqeRsiMa[i - 1], dynamicQqePeriod[i]));

                // 3️⃣ 2차 QQE
                qqeFastAtrRsi[i] = (i == 0 ? qqeRsiMa[i] : IndicatorUtil.EmaStep(qqeRsiMa[i], qqeFastAtrRsi[i - 1], dynamicQqePeriod[i]));

                // 4️⃣ 3차 QQE
                double slowPeriod = dynamicQqePeriod[i] * 1.5;
                // The third stage uses 1.5 times the bar's period, which makes it the slower line.
                // The score later uses the second stage minus this line.
                qqeLine[i] = (i == 0 ? qqeFastAtrRsi[i] : IndicatorUtil.EmaStep(qqeFastAtrRsi[i], qqeLine[i - 1], slowPeriod));
            }
            // ───── 스코어 계산 ─────
            var rollingMemory = new Queue<int>();
            int lastSignalIndex = -9999;

            for (int i = 0; i < n; i++)
            {
                var candle = candles[i];
                double closePrice = candle.Close;
                double m = smaLine[i];
                // Distance from the SMA is kept in two forms. The absolute form feeds the ATR
                // multiple and the spike side; the ratio to the SMA feeds the percent term and the
                // minimum-move filter. A zero SMA gives a ratio of 0.
                double devAbs = closePrice - m;
                double devRatio = m != 0 ? devAbs / m : 0;

                double atr = atrSeries[i];
                double atrRatioVal = atrRatio[i];

                double cci = IndicatorUtil.Cci(candles, i, p.CciPeriod) ?? 0;

                double qqeVal = qqeFastAtrRsi[i];
                double qqeFast = qqeLine[i];
                double qqeSig = qqeVal - qqeFast;

                bool isVolumeSpike = (volSma[i] > 0) && (candle.Volume > volSma[i] * p.VolumeSpikeFactor);

                MarketMode mode = RegimeDetector.Detect(candles, close, smaLine, i, p);
                double slopeDeg = IndicatorUtil.SlopeDeg(smaLine, i, p.MetaSmaPeriod, null, 0.8);

                // CCI 성분
                double scoreRaw = 0;
                // Every component is bounded. CCI clipped to ±200 and halved times 0.35 gives ±35,
                // and the distance term capped at ±100 times 0.35 gives ±35. The QQE spread capped
                // at ±20 times 0.45 gives ±9, and a volume spike adds ±10. The raw score therefore
                // stays within ±89 before the mode weight is applied.
                double cciScore = Math.Max(-200, Math.Min(200, cci)) / 2;
                scoreRaw += cciScore * 0.35;

                // 이격 성분 (비율 + ATR 배수)
                double devPct = devRatio * 100;
                double atrDevScore = 0;
                if (atr > 0)
                {
                    // Worked example: close 102, SMA 100 and ATR 1 give a devPct of 2 (1.4 points)
                    // and an ATR multiple of 2 (40 points), so devScore 41.4 contributes 14.49.
                    // Adding CCI 150 (26.25) and a QQE spread of 4 (1.8) gives a raw score of
                    // 42.54, or 52.54 with a volume spike.
                    double atrMultiple = devAbs / atr;
                    atrMultiple = Math.Max(-3, Math.Min(3, atrMultiple));
                    atrDevScore = atrMultiple * 20;
                }
                double devScore = devPct * 0.7 + atrDevScore;
                devScore = Math.Max(-100, Math.Min(100, devScore));
                scoreRaw += devScore * 0.35;

                // QQE 성분
                double qqeScore = Math.Max(-20, Math.Min(20, qqeSig));
                scoreRaw += qqeScore * 1.5 * 0.3;

                // 거래량 급증 보정
                if (isVolumeSpike)
                {
                    // A spike pushes the score toward the side of the SMA the close sits on; a
                    // close exactly on the SMA gets no push.
                    if (devAbs > 0) scoreRaw += 10;
                    else if (devAbs < 0) scoreRaw -= 10;
                }

                // 스코어 보정 및 모드 반영
                double modeWeight = 1.0;
                // Regimes other than Trend and Range keep a weight of 1.
                if (mode == MarketMode.Trend) modeWeight = p.TrendScoreWeight;
                else if (mode == MarketMode.Range) modeWeight = p.RangeScoreWeight;

                double scoreFinal = scoreRaw * modeWeight;
                double confidenceHeat = Math.Max(0, Math.Min(100, Math.Abs(scoreFinal)));

                // 이격 너무 작으면 신호 제거
                if (Math.Abs(devRatio) < p.MinMoveFromMetaRatio)
                    scoreFinal = 0;

                // 너무 근접한 신호 제거 (잔신호)
                else if (i - lastSignalIndex < p.MinSignalGap &&
                         Math.Abs(scoreFinal) < Math.Abs(p.L3Threshold))
                    scoreFinal = 0;

                // QQE 중립 + 변동성 작음 + 횡보상태면 신호 제거
                bool qqeNeutral = Math.Abs(qqeVal - 50) < p.QqeNeutralBand;
                // The whipsaw filter runs independently of the two filters above and needs all
                // three conditions. A bar with no ATR has a ratio of 0 and is never counted as low
                // volatility, so it cannot trigger this filter.
                bool lowVol = atrRatioVal > 0 && atrRatioVal < p.AtrLowWhipsawRatio;
                bool slopeNeutral = Math.Abs(slopeDeg) < p.SlopeRangeDegThreshold;
                if (lowVol && qqeNeutral && slopeNeutral)
                    scoreFinal = 0;

                scores.Add(scoreFinal);
            }

            return scores;
        }
        // 메인 호출용 오버로드: MetaPoint + 스코어 리스트 반환 (스크립트 활성화/호출 시 True)
        public static List<MetaPoint> AnalyzeMeta(IList<Candle> candles, MetaParams p, out List<double> _FinalScoreList)
        {
            int n = candles.Count;
            var list = new List<MetaPoint>(n);
            var scores = new List<double>(n);
            if (n == 0)
            {
                _FinalScoreList = scores;
                return list;
            }

            if (p.EnableAutoCalibration)
                AutoCalibrateParams(candles, p);

            double[] close = candles.Select(c => c.Close).ToArray();
            double[] volume = candles.Select(c => c.Volume).ToArray();

            double[] smaLine = new double[n];
            double[] rsiSeries = new double[n];
            double[] avgGainSeries = new double[n];
            double[] avgLossSeries = new double[n];
            double[] trSeries = new double[n];
            double[] atrSeries = new double[n];
            double[] atrRatio = new double[n];
            double[] volSma = new double[n];

            // 공통 지표 list
            for (int i = 0; i < n; i++)
            {
                // The indicator arrays and the QQE smoothing below are built the same way as in
                // PreAnalyzeMeta.
                smaLine[i] = IndicatorUtil.Sma(close, i, p.MetaSmaPeriod) ?? close[i];
                var atr = IndicatorUtil.Atr(candles, i, 14, trSeries, atrSeries);
                atrSeries[i] = atr ?? 0;
                atrRatio[i] = (atr ?? 0) > 0 && close[i] != 0 ? (atr ?? 0) / close[i] : 0;

                var rsi = IndicatorUtil.Rsi(close, i, p.RsiPeriod, avgGainSeries, avgLossSeries);
                rsiSeries[i] = rsi ?? 50;

                volSma[i] = IndicatorUtil.Sma(volume, i, p.VolumePeriod) ?? volume[i];
            }
            // ───── 동적 QQE Smoothing ─────
            double[] dynamicQqePeriod = new double[n];
            double[] qqeRsiMa = new double[n];
            double[] qqeFastAtrRsi = new double[n];
            double[] qqeLine = new double[n];

            for (int i = 0; i < n; i++)
            {
                double volatility = atrRatio[i];

                // 1️⃣ QQE Period 계산
                dynamicQqePeriod[i] = GetDynamicQqePeriod(p, volatility);

                // 2️⃣ 1차 QQE (RSI EMA)
                qqeRsiMa[i] = (i == 0 ? rsiSeries[i] : IndicatorUtil.EmaStep(rsiSeries[i], qqeRsiMa[i - 1], dynamicQqePeriod[i]));

                // 3️⃣ 2차 QQE
                qqeFastAtrRsi[i] = (i == 0 ? qqeRsiMa[i] : IndicatorUtil.EmaStep(qqeRsiMa[i], qqeFastAtrRsi[i - 1], dynamicQqePeriod[i]));

                // 4️⃣ 3차 QQE
                double slowPeriod = dynamicQqePeriod[i] * 1.5;
                qqeLine[i] = (i == 0 ? qqeFastAtrRsi[i] : IndicatorUtil.EmaStep(qqeFastAtrRsi[i], qqeLine[i - 1], slowPeriod));
            }

            // Holds recent signal directions (+1 or −1), oldest first, for the flip rate.
            var rollingMemory = new Queue<int>();
            // Drives the gap filter. Once a signal is emitted, a bar within MinSignalGap bars of
            // it keeps a nonzero score only if |score| reaches |L3Threshold|. With a gap of 3 and
            // a signal at bar 10, bars 11 and 12 are held to that level. The far-negative start
            // keeps early bars out of the window.
            int lastSignalIndex = -9999;
            int state = 0; // 0 = none, 1 = long, -1 = short

            for (int i = 0; i < n; i++)
            {
                var candle = candles[i];
                double closePrice = candle.Close;
                double m = smaLine[i];
                double devAbs = closePrice - m;
                double devRatio = m != 0 ? devAbs / m : 0;

                double atr = atrSeries[i];
                double atrRatioVal = atrRatio[i];

                double cci = IndicatorUtil.Cci(candles, i, p.CciPeriod) ?? 0;

                double qqeVal = qqeFastAtrRsi[i];
                double qqeFast = qqeLine[i];
                double qqeSig = qqeVal - qqeFast;

                bool isVolumeSpike = (volSma[i] > 0) && (candle.Volume > volSma[i] * p.VolumeSpikeFactor);

                MarketMode mode = RegimeDetector.Detect(candles, close, smaLine, i, p);
                double slopeDeg = IndicatorUtil.SlopeDeg(smaLine, i, p.MetaSmaPeriod, null, 0.8);

                // CCI 성분
                double scoreRaw = 0;
                double cciScore = Math.Max(-200, Math.Min(200, cci)) / 2;
                scoreRaw += cciScore * 0.35;

                // 이격 성분 (비율 + ATR 배수)
                double devPct = devRatio * 100;
                double atrDevScore = 0;
                if (atr > 0)
                {
                    double atrMultiple = devAbs / atr;
                    atrMultiple = Math.Max(-3, Math.Min(3, atrMultiple));
                    atrDevScore = atrMultiple * 20;
                }
                double devScore = devPct * 0.7 + atrDevScore;
                devScore = Math.Max(-100, Math.Min(100, devScore));
                scoreRaw += devScore * 0.35;

                // QQE 성분
                double qqeScore = Math.Max(-20, Math.Min(20, qqeSig));
                scoreRaw += qqeScore * 1.5 * 0.3;

                // 거래량 급증 보정
                if (isVolumeSpike)
                {
                    if (devAbs > 0) scoreRaw += 10;
                    else if (devAbs < 0) scoreRaw -= 10;
                }

                double modeWeight = 1.0;
                if (mode == MarketMode.Trend) modeWeight = p.TrendScoreWeight;
                else if (mode == MarketMode.Range) modeWeight = p.RangeScoreWeight;

                double scoreFinal = scoreRaw * modeWeight;
                // Heat is taken before the filters, so it keeps the weighted strength even when a
                // filter zeroes the score.
                double confidenceHeat = Math.Max(0, Math.Min(100, Math.Abs(scoreFinal)));

                // ▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬
                //  1) 조기 필터들
                // ▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬

                // 이격 너무 작으면 신호 제거
                if (Math.Abs(devRatio) < p.MinMoveFromMetaRatio)
                    scoreFinal = 0;

                // 너무 근접한 신호 제거 (잔신호)
                else if (i - lastSignalIndex < p.MinSignalGap &&
                         Math.Abs(scoreFinal) < Math.Abs(p.L3Threshold))
                    scoreFinal = 0;

                // QQE 중립 + 변동성 작음 + 횡보상태면 신호 제거
                bool qqeNeutral = Math.Abs(qqeVal - 50) < p.QqeNeutralBand;
                bool lowVol = atrRatioVal > 0 && atrRatioVal < p.AtrLowWhipsawRatio;
                bool slopeNeutral = Math.Abs(slopeDeg) < p.SlopeRangeDegThreshold;
                if (lowVol && qqeNeutral && slopeNeutral)
                    scoreFinal = 0;

                // ▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬
                // 2) 임계치 판정
                // ▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬

                MetaSignalType signalType = MetaSignalType.None;

                // A zeroed score never signals, whatever the thresholds are. The ladders check the
                // strongest level first, assuming L3 ≥ L2 ≥ L1 and S3 ≤ S2 ≤ S1. When all levels
                // on a side are equal, every long signal becomes L3 and every short signal becomes
                // S3.
                if (scoreFinal != 0)
                {
                    if (scoreFinal >= p.L1Threshold)
                    {
                        // 급등 신호
                        if (scoreFinal >= p.L3Threshold) signalType = MetaSignalType.L3;
                        else if (scoreFinal >= p.L2Threshold) signalType = MetaSignalType.L2;
                        else signalType = MetaSignalType.L1;
                    }
                    else if (scoreFinal <= p.S1Threshold)
                    {
                        // 급락 신호
                        if (scoreFinal <= p.S3Threshold) signalType = MetaSignalType.S3;
                        else if (scoreFinal <= p.S2Threshold) signalType = MetaSignalType.S2;
                        else signalType = MetaSignalType.S1;
                    }
                }

                bool isLong =
                    signalType == MetaSignalType.L1 ||
                    signalType == MetaSignalType.L2 ||
                    signalType == MetaSignalType.L3;

                bool isShort =
                    signalType == MetaSignalType.S1 ||
                    signalType == MetaSignalType.S2 ||
                    signalType == MetaSignalType.S3;

                // ▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬
                // 4) 방향 롤링 플립 감지
                // ▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬
                bool flipDetected = false;
                // The flip rate uses only directions stored before this bar. On a flip, only L1,
                // L2, S1 and S2 are dropped (and their score zeroed); L3 and S3 pass.
                if (rollingMemory.Count >= 2)
                {
                    double flipRate = ComputeFlipRate(rollingMemory);
                    if (flipRate > p.FlipRateThreshold)
                        flipDetected = true;
                }

                // 플립일 때 1차 신호 차단
                if (flipDetected && (signalType == MetaSignalType.L1 ||
                                     signalType == MetaSignalType.L2 ||
                                     signalType == MetaSignalType.S1 ||
                                     signalType == MetaSignalType.S2))
                {
                    signalType = MetaSignalType.None;
                    scoreFinal = 0;
                }

                // ▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬
                // 5) RL(Restart-Long) 처리
                // ▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬

                if ((signalType == MetaSignalType.None) && (mode == MarketMode.Trend))
                {
                    // RL fires only on a bar with no signal in Trend mode, after an L2, L3, S2 or
                    // S3 has set a state. Price must also be under twice the minimum move ratio
                    // from the SMA, which includes bars the distance filter just zeroed. QQE must
                    // sit outside its neutral band and |CCI| must exceed 30. RL keeps whatever
                    // score the filters left, possibly 0.
                    if ((state != 0) &&
                        Math.Abs(devRatio) < p.MinMoveFromMetaRatio * 2 &&
                        !qqeNeutral &&
                        Math.Abs(cci) > 30)
                    {
                        signalType = MetaSignalType.RL;
                    }
                }

                // ▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬
                // 6) 롤링메모리 추가 & 상태 갱신
                // ▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬
                if (signalType != MetaSignalType.None)
                {
                    // Every emitted signal, RL included, restarts the gap window.
                    lastSignalIndex = i;

                    int dir = 0;
                    if (signalType == MetaSignalType.L1 ||
                        signalType == MetaSignalType.L2 ||
                        signalType == MetaSignalType.L3) dir = 1;
                    else if (signalType == MetaSignalType.S1 ||
                             signalType == MetaSignalType.S2 ||
                             signalType == MetaSignalType.S3) dir = -1;
                    else if (signalType == MetaSignalType.RL) dir = state != 0 ? state : dir;

                    // RL takes the current state as its direction, and zero is never stored. The
                    // memory keeps at most RollingMemorySize entries by dropping the oldest. Only
                    // L2, L3, S2 and S3 set the state, and RL repeats it; L1 and S1 enter the
                    // memory but leave the state unchanged.
                    if (dir != 0)
                    {
                        if (rollingMemory.Count == p.RollingMemorySize)
                            rollingMemory.Dequeue();
                        rollingMemory.Enqueue(dir);

                        // 상태도 갱신
                        if (signalType == MetaSignalType.L2 ||
                            signalType == MetaSignalType.L3 ||
                            (signalType == MetaSignalType.RL && dir > 0))
                            state = 1;
                        else if (signalType == MetaSignalType.S2 ||
                                 signalType == MetaSignalType.S3 ||
                                 (signalType == MetaSignalType.RL && dir < 0))
                            state = -1;
                    }
                }

                // ▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬
                // 7) 별 표시 방향
                // ▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬
                StarDirection star = StarDirection.None;
                // Long signals put the star below the candle and short signals put it above; RL
                // follows the current state.
                if (signalType == MetaSignalType.L1 ||
                    signalType == MetaSignalType.L2 ||
                    signalType == MetaSignalType.L3)
                    star = StarDirection.Below;
                else if (signalType == MetaSignalType.S1 ||
                         signalType == MetaSignalType.S2 ||
                         signalType == MetaSignalType.S3)
                    star = StarDirection.Above;
                else if (signalType == MetaSignalType.RL)
                {
                    if (state > 0) star = StarDirection.Below;
                    else if (state < 0) star = StarDirection.Above;
                }

                // ▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬
                // 8) 스마트 신호 레벨
                // ▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬
                SmartSignalLevel smartLevel = SmartSignalLevel.None;

                // Grading uses the absolute L thresholds for both sides. A signal whose score is
                // below |L1|, such as a low-score RL, stays Weak, while one with a score of 0
                // keeps None.
                double absScore = Math.Abs(scoreFinal);

                if (signalType != MetaSignalType.None && absScore > 0)
                {
                    smartLevel = SmartSignalLevel.Weak;

                    if (absScore >= Math.Abs(p.L3Threshold))
                        smartLevel = SmartSignalLevel.Extreme;
                    else if (absScore >= Math.Abs(p.L2Threshold))
                        smartLevel = SmartSignalLevel.Strong;
                    else if (absScore >= Math.Abs(p.L1Threshold))
                        smartLevel = SmartSignalLevel.Normal;

                    // 추세/변동성 보정
                    if (mode == MarketMode.Range && atrRatioVal < p.AtrLowVolRatio &&
                        !isVolumeSpike && smartLevel != SmartSignalLevel.Extreme)
                    {
                        // In a quiet range (Range mode, ATR ratio under AtrLowVolRatio, no spike),
                        // the grade drops one step: Strong to Normal and Normal to Weak. Extreme
                        // is exempt.
                        if (smartLevel == SmartSignalLevel.Strong)
                            smartLevel = SmartSignalLevel.Normal;
                        else if (smartLevel == SmartSignalLevel.Normal)
                            smartLevel = SmartSignalLevel.Weak;
                    }
                }

                // Confidence 강화
                if (signalType != MetaSignalType.None && mode == MarketMode.Trend)
                {
                    // Strong or Extreme signals in Trend mode add 10 to heat, capped at 100.
                    if (smartLevel == SmartSignalLevel.Strong || smartLevel == SmartSignalLevel.Extreme)
                        confidenceHeat = Math.Min(100, confidenceHeat + 10);
                }

                // ▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬
                // 9) 결과 Push
                // ▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬
                var point = new MetaPoint
                {
                    Index = i,
                    Candle = candle,
                    MetaLine = m,
                    ScoreRaw = scoreRaw,
                    ScoreFinal = scoreFinal,
                    Signal = signalType,
                    MarketMode = mode,
                    Star = star,
                    ConfidenceHeat = confidenceHeat,
                    SmartSignal = smartLevel,
                    Cci = cci,
                    Qqe = qqeVal,
                    QqeSignal = qqeFast,
                    IsVolumeSpike = isVolumeSpike,
                    Atr = atr,
                    AtrRatio = atrRatioVal,
                    MetaSlopeDeg = slopeDeg,
                };

                // Qqe holds the second smoothing stage and QqeSignal the slower third stage.
                // ScoreRaw is the score before the mode weight, and ScoreFinal is the filtered
                // score. The returned score list matches ScoreFinal point for point.
                list.Add(point);
                scores.Add(point.ScoreFinal);
            }

            _FinalScoreList = scores;
            return list;
        }


        // QQE 동적 Smoothing 계산
        private static double GetDynamicQqePeriod(MetaParams p, double atrRatio)
        {
            // Maps the ATR ratio linearly onto the smoothing range: at or below AtrLowVolRatio it
            // gives QqeSmoothingMax, and at or above AtrHighVolRatio it gives QqeSmoothingMin.
            // With limits 0.005/0.02 and periods 3..9, a ratio of 0.0125 gives t = 0.5 and a
            // period of 6. If both ratios are equal, the interpolation branch is never reached.
            double t;
            if (atrRatio <= p.AtrLowVolRatio)
                t = 0.0;
            else if (atrRatio >= p.AtrHighVolRatio)
                t = 1.0;
            else
                t = (atrRatio - p.AtrLowVolRatio) / (p.AtrHighVolRatio - p.AtrLowVolRatio);

            double period = p.QqeSmoothingMax - t * (p.QqeSmoothingMax - p.QqeSmoothingMin);
            return Math.Max(p.QqeSmoothingMin, Math.Min(p.QqeSmoothingMax, period));
        }

        // Flip rate (반전 비율): signs의 전환율을 0..1로 계산
        private static double ComputeFlipRate(Queue<int> q)
        {
            // Divides the number of opposite-sign adjacent pairs by the number of adjacent pairs
            // with no zero. For example, [1, 1, −1, −1, 1] has 4 pairs and 2 flips, giving 0.5.
            // Fewer than two entries, or no countable pairs, give 0.
            if (q.Count < 2) return 0.0;
            var arr = q.ToArray();
            int flips = 0;
            int counted = 0;
            for (int k = 1; k < arr.Length; k++)
            {
                // skip 0 if present
                if (arr[k - 1] == 0 || arr[k] == 0) continue;
                counted++;
                if (arr[k - 1] * arr[k] < 0) flips++;
            }
            return counted == 0 ? 0.0 : (double)flips / counted;
        }

        // 최근 볼륨/ATR 기반으로 간단한 자동 보정
        private static void AutoCalibrateParams(IList<Candle> candles, MetaParams p)
        {
            // Requires at least 50 candles. It averages ATR/close over the last
            // min(AutoCalibLookback, n) bars, skipping bars with no ATR or a zero close.
            int n = candles.Count;
            if (n < 50) return;

            int window = Math.Min(p.AutoCalibLookback, n);
            // ATR 비율 평균 같은 간단 보정 (여기서는 간단)
            double avgRatio = 0.0;
            double[] atrTmp = new double[n];
            double[] atrSmaTmp = new double[n];

            // start from tail
            int count = 0;
            for (int i = n - window; i < n; i++)
            {
                var atr = IndicatorUtil.Atr(candles, i, 14, atrTmp, atrSmaTmp);
                if (atr == null || candles[i].Close == 0) continue;
                double ratio = atr.Value / candles[i].Close;
                avgRatio += ratio;
                count++;
            }

            if (count == 0) return;
            avgRatio /= count;

            // A low average loosens the thresholds (long down, short up) and raises the QQE
            // smoothing. A high average does the opposite, and a value in between leaves p
            // unchanged. Threshold and smoothing shifts are applied to the current values rather
            // than set outright.
            if (avgRatio < p.AtrLowVolRatio)
            {
                p.RangeScoreWeight = 0.6;
                p.VolumeSpikeFactor = 1.6;
                p.L1Threshold -= 5; p.L2Threshold -= 5; p.L3Threshold -= 3;
                p.S1Threshold += 5; p.S2Threshold += 5; p.S3Threshold += 3;
                p.QqeSmoothingMin = Math.Max(2, p.QqeSmoothingMin + 1);
                p.QqeSmoothingMax = p.QqeSmoothingMax + 1;
            }
            else if (avgRatio > p.AtrHighVolRatio)
            {
                p.RangeScoreWeight = 0.3;
                p.VolumeSpikeFactor = 2.1;
                p.L1Threshold += 5; p.L2Threshold += 5; p.L3Threshold += 3;
                p.S1Threshold -= 5; p.S2Threshold -= 5; p.S3Threshold -= 3;
                p.QqeSmoothingMin = Math.Max(2, p.QqeSmoothingMin - 1);
                // The maximum is raised when needed so it stays at least 2 above the minimum.
                p.QqeSmoothingMax = Math.Max(p.QqeSmoothingMin + 2, p.QqeSmoothingMax);
            }
        }

        private static List<Candle> ConvertToCandles(List<CandleData> candleList)
        {
            // Builds one new Candle per record, copying time, OHLCV, VolumeBase and TurnoverQuote,
            // in the same order.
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
                    Volume = c.Volume,
                    VolumeBase = c.VolumeBase,
                    TurnoverQuote = c.TurnoverQuote,
                });
            }
            return candles;
        }


        public static List<MetaPoint> CalcAiMetaLine(List<CandleData> candleList, MetaParams p, out List<double> _FinalScoreList, out double _fTop5, out double _fLow5)
        {
            var candles = ConvertToCandles(candleList);

            // 1️⃣ PreAnalyzeMeta 호출
            var scores = PreAnalyzeMeta(candles, p);

            // 2️⃣ 상위/하위 2.5% 계산
            double fTop10, fTop15, fLow10, fLow15;
            double fTop5, fLow5;
            // The cut uses fScale 0.025 over all scores. With 400 scores, topIndex is 10, so fTop5
            // is the 10th highest score and fLow5 the 10th lowest.
            bool ok = GetTopPercent(out fTop5, out fTop10, out fTop15,
                                    out fLow5, out fLow10, out fLow15,
                                    scores, fScale: 0.025, recentCount: scores.Count);

            _fTop5 = fTop5;
            _fLow5 = fLow5;

            // 3️⃣ 동적 Threshold 설정
            if (ok)
            {
                // All three levels on each side get the same cut, so the second pass emits only
                // L3, S3 or RL. These thresholds remain in p after the call. With no scores, ok is
                // false and the thresholds are left untouched.
                p.L1Threshold = fTop5;
                p.L2Threshold = fTop5;
                p.L3Threshold = fTop5;

                p.S1Threshold = fLow5;
                p.S2Threshold = fLow5;
                p.S3Threshold = fLow5;
            }

            // 4️⃣ AnalyzeMeta 호출
            bool enableCalib = p.EnableAutoCalibration;
            // Calibration is switched off so the percentile thresholds are not shifted again, and
            // the flag is restored afterwards. PreAnalyzeMeta may already have calibrated p once.
            p.EnableAutoCalibration = false;
            var points = AnalyzeMeta(candles, p, out scores);
            p.EnableAutoCalibration = enableCalib;

            _FinalScoreList = scores;
            return points;
        }


        public static bool GetTopPercent(
            out double fTop5, out double fTop10, out double fTop15,
            out double fLow5, out double fLow10, out double fLow15,
            List<double> scores, double fScale = 0.05, int recentCount = 500)
        {
            // The outputs are zeroed first, so a false return (null or empty input) leaves every
            // cut at 0.
            fTop5 = fTop10 = fTop15 = 0;
            fLow5 = fLow10 = fLow15 = 0;

            if (scores == null || scores.Count == 0)
                return false;

            if (scores.Count <= recentCount)
            {
                // scores 전체 사용
                var sorted = scores.Skip(Math.Max(0, 0)).ToList();
                // Sorting the copy made above leaves the caller's list in its original order.
                sorted.Sort((a, b) => b.CompareTo(a)); // 내림차순

                // topIndex is the size of each tail, at least 1. With 100 scores and fScale 0.05
                // it is 5, so fTop5 is sorted[4] (the 5th highest), fTop10 is sorted[9], fTop15 is
                // sorted[14], and fLow5 is sorted[95] (the 5th lowest).
                int topIndex = Math.Max(1, (int)(sorted.Count * fScale));
                fTop5 = sorted[topIndex - 1];
                // These indices are limited to the available scores; with fewer than 3 × topIndex
                // scores the deeper cuts fall back to the last (or first) score.
                fTop10 = sorted[Math.Min(topIndex * 2, sorted.Count) - 1];
                fTop15 = sorted[Math.Min(topIndex * 3, sorted.Count) - 1];

                fLow5 = sorted[sorted.Count - topIndex];
                fLow10 = sorted[sorted.Count - Math.Min(topIndex * 2, sorted.Count)];
                fLow15 = sorted[sorted.Count - Math.Min(topIndex * 3, sorted.Count)];
            }
            else
            {
                // 최근 recentCount 개수만 사용
                var sorted = scores.Skip(Math.Max(0, scores.Count - recentCount)).ToList();
                // Ranks only the last recentCount scores, taken from the end of the list.
                sorted.Sort((a, b) => b.CompareTo(a)); // 내림차순

                int topIndex = Math.Max(1, (int)(sorted.Count * fScale));
                fTop5 = sorted[topIndex - 1];
                fTop10 = sorted[topIndex * 2 - 1];
                fTop15 = sorted[topIndex * 3 - 1];

                fLow5 = sorted[sorted.Count - topIndex];
                fLow10 = sorted[sorted.Count - topIndex * 2];
                fLow15 = sorted[sorted.Count - topIndex * 3];
            }

            return true;
        }




    }

}
