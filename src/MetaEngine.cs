/*
 * Holds the tunable settings and the per-bar result record for the engine. MetaParams supplies
 * defaults for indicator periods, volatility ratios, score thresholds, regime limits and
 * calibration options. MetaPoint gathers one candle's computed values: meta line, raw and final
 * score, signal, market mode, star direction, heat, indicator readings, ATR and slope. Of these
 * settings, the regime detector in this document reads only MetaSmaPeriod, BbPeriod, AdxPeriod and
 * the three regime thresholds.
 */
using System;

namespace DrareMex
{
    public class MetaParams
    {
        /// <summary>
        /// The regime detector passes this as the slope lookback, so MetaLine slope is 0 until 24
        /// bars exist and then compares each value with the one 24 bars earlier.
        /// </summary>
        public int MetaSmaPeriod { get; set; } = 24;
        public int CciPeriod { get; set; } = 20;
        public int RsiPeriod { get; set; } = 20;

        // QQE params
        public int QqeSmoothing { get; set; } = 5;
        public int QqeSmoothingMin { get; set; } = 3;
        public int QqeSmoothingMax { get; set; } = 8;

        public int VolumePeriod { get; set; } = 20;
        public double VolumeSpikeFactor { get; set; } = 1.8;

        // Scale-aware factors
        public double AtrLowWhipsawRatio { get; set; } = 0.004;
        public double AtrLowVolRatio { get; set; } = 0.003;
        public double AtrHighVolRatio { get; set; } = 0.02;

        /// <summary>
        /// Long levels rise in steps of 10 from 55 to 75, and the short levels mirror them below
        /// zero.
        /// </summary>
        public double L1Threshold { get; set; } = 55.0;
        public double L2Threshold { get; set; } = 65.0;
        public double L3Threshold { get; set; } = 75.0;
        public double S1Threshold { get; set; } = -55.0;
        public double S2Threshold { get; set; } = -65.0;
        public double S3Threshold { get; set; } = -75.0;

        public int MinSignalGap { get; set; } = 5;
        public double MinMoveFromMetaRatio { get; set; } = 0.001;

        // Range filters / Neutral band
        public double QqeNeutralBand { get; set; } = 5.0; // QQE이 0에 가까우면 중립
        public double TrendScoreWeight { get; set; } = 1.0;
        public double RangeScoreWeight { get; set; } = 0.4; // Range damping factor

        // Regime Detection
        public int BbPeriod { get; set; } = 20;
        /// <summary>
        /// CalcAdx returns 0 until the index reaches this period plus one.
        /// </summary>
        public int AdxPeriod { get; set; } = 14;
        /// <summary>
        /// Compared with (upper - lower) / mean, which at multiplier 2 equals 4 * stdDev / mean, so
        /// 0.02 means a standard deviation under 0.5% of the mean leans toward Range.
        /// </summary>
        public double BbRangeThreshold { get; set; } = 0.02; // 2% 미만 밴드폭은 랜지
        /// <summary>
        /// Compared with a single-window DX value from 0 to 100, not with a smoothed ADX.
        /// </summary>
        public double AdxTrendThreshold { get; set; } = 25.0; // 25 미만은 Range Zone
        /// <summary>
        /// SlopeDeg already zeroes raw angles below 0.05 degrees before smoothing, so this limit
        /// mostly catches the smoothed remainder.
        /// </summary>
        public double SlopeRangeDegThreshold { get; set; } = 0.05; // 각도가 거의 없으면 횡보

        // Bias/Star & Heat
        public int RollingMemorySize { get; set; } = 20;
        public double FlipRateThreshold { get; set; } = 0.6; // SMART/STAR 판단 임계치

        // Auto-calibration
        public bool EnableAutoCalibration { get; set; } = true;
        public int AutoCalibLookback { get; set; } = 200;
    }

    [Serializable]
    public class MetaPoint
    {
        public int Index { get; set; }
        public Candle Candle { get; set; }
        public double MetaLine { get; set; }
        public double ScoreRaw { get; set; }
        public double ScoreFinal { get; set; }
        public MetaSignalType Signal { get; set; }
        public MarketMode MarketMode { get; set; }
        public StarDirection Star { get; set; }
        public double ConfidenceHeat { get; set; } // 0.0 ~ 1.0
        public SmartSignalLevel SmartSignal { get; set; }
        public double Cci { get; set; }
        public double Qqe { get; set; }
        public double QqeSignal { get; set; }
        public bool IsVolumeSpike { get; set; }
        public double Atr { get; set; }
        public double AtrRatio { get; set; }
        public double MetaSlopeDeg { get; set; }
    }
}
