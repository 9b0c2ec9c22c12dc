/*
 * Turns a candle series into an ElholeConfig: it infers the bar interval from the median time gap,
 * then picks timeframe-specific ElholeParams, a SidewayPreset, VPOptions and a volume-profile
 * window. The window is then stretched or shrunk by the ATR-to-price ratio. Every table lookup
 * keys off the timeframe string, so DetectTimeframe's label drives all later choices. Fewer than
 * 50 candles yields a config with every field left at its default, and the computed ATR and ratio
 * are stored alongside the settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrareMex
{
    /// <summary>
    /// Elhole モデルに渡す時の設定パック
    /// </summary>
    public class ElholeConfig
    {
        /// <summary>
        /// Label from DetectTimeframe; null when the builder returned early.
        /// </summary>
        public string Timeframe;                      // "1m" "3m" "5m" "15m" "30m" "60m"
        public ElholeParams Params;              // SL/TP/BOXなどのパラメータ
        public VPOptions VpOptions;              // VPパラメータ
        /// <summary>
        /// Bar count after TuneVpWindowByAtr, kept within 60 to 600.
        /// </summary>
        public int VpWindow;                     // VP計算に使う本数
        public double Atr;                           // 直近ATR（現在TFベース）
        /// <summary>
        /// 0 when either ATR or the last close is not positive.
        /// </summary>
        public double AtrRatio;                      // ATR / 終値（ボラ指標）
    }

    /// <summary>
    /// ローソク足から「どのTFか／どう設定するか」を全部決めるビルダー
    /// </summary>
    public static class ElholeConfigBuilder
    {
        /// <summary>
        /// ローソク足からタイムフレームを推定し、設定パックを作る。
        /// 例: "1m", "3m", "5m", "15m", "30m", "60m" など
        /// </summary>
        public static ElholeConfig BuildFromCandles(IReadOnlyList<CandleData> candles)
        {
            // The 50-candle minimum is checked before any indicator runs; below it nothing is
            // computed.
            if (candles == null || candles.Count < 50)
            {
                // 最低限のデータがない場合
                return new ElholeConfig();
            }

            // 1) タイムフレーム推定
            string tf = DetectTimeframe(candles);

            // 2) ATR 計算
            var candleList = candles.ToList();
            double atr = Indicators.ComputeATR14(candleList, 14);
            double lastPrice = candles[candles.Count - 1].Close;
            double atrRatio = (lastPrice > 0 && atr > 0) ? atr / lastPrice : 0.0;

            // 3) タイムフレーム別の ElholeParams / VPOptions を作る
            var p = CreateParamsByTimeframe(tf);

            // SidewayPreset を反映
            p.SidewayPreset = SidewayPreset.SelectPreset(tf);

            // The SidewayPreset is attached on its own after the table-built params, and the VP
            // options follow the same timeframe label.
            var vpOptions = CreateVpOptionsByTimeframe(tf);

            // 4) ATR ベースで VP の計算窓(bars を少しだけいじる）
            int vpWindow = GetBaseVpWindow(tf);
            vpWindow = TuneVpWindowByAtr(vpWindow, atr, lastPrice);

            return new ElholeConfig
            {
                Timeframe = tf,
                Params = p,
                VpOptions = vpOptions,
                VpWindow = vpWindow,
                Atr = atr,
                AtrRatio = atrRatio
            };
        }

        /// <summary>
        /// Takes the median of up to 60 consecutive time gaps, so a few irregular gaps do not move
        /// it, then snaps it to the nearest supported minute count.
        /// </summary>
        private static string DetectTimeframe(IReadOnlyList<CandleData> candles)
        {
            // Time が入っている前提。
            int sample = Math.Min(60, candles.Count - 1);

            var diffs = new List<double>(sample);
            for (int i = 1; i <= sample; i++)
            {
                var dt = (candles[i].Time - candles[i - 1].Time).TotalMinutes;
                diffs.Add(dt);
            }

            diffs.Sort();
            // For an even count this picks the upper of the two middle gaps, e.g. position 30 of
            // 60.
            double medianMin = diffs[diffs.Count / 2];

            // 候補となるTFを用意
            int[] tfMinutes = { 1, 3, 5, 15, 30, 60 };

            // 一番近いものを選ぶ
            int bestTf = tfMinutes.OrderBy(m => Math.Abs(m - medianMin)).First();

            // OrderBy keeps array order on ties, so the smaller interval wins, e.g. a 2-minute
            // median gives 1m; gaps of hours or days all snap to 60m.
            switch (bestTf)
            {
                case 1: return "1m";
                case 3: return "3m";
                case 5: return "5m";
                case 15: return "15m";
                case 30: return "30m";
                case 60: return "60m";
                default: return "unknown";
            }
        }

        // ==============================
        //  tf ごとの ElholeParams 定義
        // ==============================

        private static ElholeParams CreateParamsByTimeframe(string tf)
        {
            // Any label other than the six falls back to the 15m set.
            switch (tf)
            {
                case "1m":
                    return DefaultFor1m();

                case "3m":
                    return DefaultFor3m();

                case "5m":
                    return DefaultFor5m();

                case "15m":
                    return DefaultFor15m();

                case "30m":
                    return DefaultFor30m();

                case "60m":
                    return DefaultFor60m();

                default:
                    return DefaultFor15m();
            }
        }

        // 1分足：ノイズ多い＆値動き早いので期間を短くして敏感に
        private static ElholeParams DefaultFor1m()
        {
            // 1m uses the shortest windows; DropLookbackBars + DropWindowBars = 12 is the earliest
            // index at which SidewaysAnalyzer lets a box start.
            return new ElholeParams
            {
                DropLookbackBars = 8,
                DropWindowBars = 4,
                MinDropPercent = 0.25,

                SidewaysBars = 4,
                SidewaysMaxRangeAtrMult = 2.8,
                BreakoutVolumeRatio = 1.1,

                VolumeAvgPeriod = 12,
                VolumeProfileLookbackBars = 120,
                HoleVolumeRatio = 0.6,
                HoleMinBins = 2,
                HoleMaxHeightAtrMult = 6.0,

                HvnVolumeRatio = 1.2,

                Tp1HoleOffsetRatio = 0.97,
                Tp1FallbackAtrMult = 0.8,
                Tp2FallbackAtrMult = 1.8,

                UseRsiDivergence = true,
                RsiSwingLookback = 6,
                UseCciFilter = false,

                UseObvScore = true,
                ObvSlopeLookback = 8,
                UseMacdScore = true,
                MacdFastPeriod = 6,
                MacdSlowPeriod = 13,
                MacdSignalPeriod = 4,

                UseAtrRiskRewardScore = false,

                UseSrInfluenceScore = false,
                UseFailurePatternScore = false,

                MinTotalScore = -1.0
            };
        }

        // 3分足
        private static ElholeParams DefaultFor3m()
        {
            // Properties not listed here, such as VolumeAvgPeriod and HoleMinBins, keep whatever
            // ElholeParams gives them.
            return new ElholeParams
            {
                DropLookbackBars = 10,
                DropWindowBars = 5,
                MinDropPercent = 0.4,

                SidewaysBars = 5,
                SidewaysMaxRangeAtrMult = 2.4,
                BreakoutVolumeRatio = 1.15,

                VolumeProfileLookbackBars = 150,
                HoleVolumeRatio = 0.55,

                Tp1HoleOffsetRatio = 0.97,
                Tp1FallbackAtrMult = 1.0,
                Tp2FallbackAtrMult = 2.0,

                UseRsiDivergence = true,
                RsiSwingLookback = 7,
                UseCciFilter = true,
                CciBullishThreshold = -40,
                CciBearishThreshold = 40,
                RequireCciRising = false,
                RequireCciFalling = false,

                UseObvScore = true,
                ObvSlopeLookback = 10,
                UseMacdScore = true,
                MacdFastPeriod = 7,
                MacdSlowPeriod = 18,
                MacdSignalPeriod = 5,

                UseFailurePatternScore = false,

                MinTotalScore = -0.8
            };
        }

        // 5分足
        private static ElholeParams DefaultFor5m()
        {
            // Unlike 1m and 3m, MACD scoring and its periods are not set here, so they take
            // ElholeParams' own values.
            return new ElholeParams
            {
                DropLookbackBars = 12,
                DropWindowBars = 6,
                MinDropPercent = 0.7,

                SidewaysBars = 5,
                SidewaysMaxRangeAtrMult = 2.0,
                BreakoutVolumeRatio = 1.2,

                VolumeProfileLookbackBars = 200,
                HoleVolumeRatio = 0.55,

                Tp1HoleOffsetRatio = 0.98,
                Tp1FallbackAtrMult = 1.2,
                Tp2FallbackAtrMult = 2.2,

                UseRsiDivergence = true,
                RsiSwingLookback = 8,
                UseCciFilter = true,
                CciBullishThreshold = -20,
                CciBearishThreshold = 20,
                RequireCciRising = false,
                RequireCciFalling = false,

                UseObvScore = true,
                ObvSlopeLookback = 12,

                UseFailurePatternScore = false,

                MinTotalScore = -0.5
            };
        }

        // 15分足（今まで作ってきたデフォルトに近い）
        private static ElholeParams DefaultFor15m()
        {
            // Also the fallback set; its MinTotalScore 0.0 sits mid-way in thresholds that rise
            // from -1.0 at 1m to 0.5 at 60m, as breakout volume ratios rise and the ATR range
            // multipliers tighten.
            return new ElholeParams
            {
                DropLookbackBars = 15,
                DropWindowBars = 8,
                MinDropPercent = 1.0,

                SidewaysBars = 6,
                SidewaysMaxRangeAtrMult = 1.8,
                BreakoutVolumeRatio = 1.4,

                VolumeProfileLookbackBars = 250,
                HoleVolumeRatio = 0.5,

                Tp1HoleOffsetRatio = 0.98,
                Tp1FallbackAtrMult = 1.4,
                Tp2FallbackAtrMult = 2.8,

                UseRsiDivergence = true,
                RsiSwingLookback = 10,
                UseCciFilter = true,
                CciBullishThreshold = -20,
                CciBearishThreshold = 20,
                RequireCciRising = true,
                RequireCciFalling = true,

                UseObvScore = true,
                ObvSlopeLookback = 15,

                UseFailurePatternScore = true,
                MinTotalScore = 0.0
            };
        }

        // 30分足
        private static ElholeParams DefaultFor30m()
        {
            // The first set here to turn the ATR risk-reward check on explicitly, requiring
            // MinRrAtr 1.2.
            return new ElholeParams
            {
                DropLookbackBars = 20,
                DropWindowBars = 10,
                MinDropPercent = 1.1,

                SidewaysBars = 6,
                SidewaysMaxRangeAtrMult = 1.5,
                BreakoutVolumeRatio = 1.6,

                VolumeProfileLookbackBars = 300,
                HoleVolumeRatio = 0.5,
                HoleMaxHeightAtrMult = 4.0,

                Tp1HoleOffsetRatio = 0.99,
                Tp1FallbackAtrMult = 1.6,
                Tp2FallbackAtrMult = 3.0,

                UseRsiDivergence = true,
                RsiSwingLookback = 12,
                UseCciFilter = true,
                CciBullishThreshold = -10,
                CciBearishThreshold = 10,
                RequireCciRising = true,
                RequireCciFalling = true,

                UseObvScore = true,
                ObvSlopeLookback = 18,

                UseAtrRiskRewardScore = true,
                MinRrAtr = 1.2,

                UseFailurePatternScore = true,

                MinTotalScore = 0.3
            };
        }

        // 60分足以上
        private static ElholeParams DefaultFor60m()
        {
            // Enables MACD scoring and the CCI filter without setting their periods or thresholds,
            // so those come from ElholeParams; FailurePatternWeight is set only in this set.
            return new ElholeParams
            {
                DropLookbackBars = 25,
                DropWindowBars = 12,
                MinDropPercent = 1.2,

                SidewaysBars = 7,
                SidewaysMaxRangeAtrMult = 1.3,
                BreakoutVolumeRatio = 1.8,

                VolumeProfileLookbackBars = 350,
                HoleVolumeRatio = 0.5,
                HoleMaxHeightAtrMult = 4.0,
                HvnVolumeRatio = 2.0,

                Tp1HoleOffsetRatio = 0.99,
                Tp1FallbackAtrMult = 1.8,
                Tp2FallbackAtrMult = 3.5,

                UseRsiDivergence = true,
                RsiSwingLookback = 15,
                UseCciFilter = true,

                UseObvScore = true,
                ObvSlopeLookback = 25,

                UseMacdScore = true,
                UseAtrRiskRewardScore = true,
                MinRrAtr = 1.5,

                UseFailurePatternScore = true,
                FailurePatternWeight = 1.0,

                MinTotalScore = 0.5
            };
        }
        // ==========================================
        //  VPOptions のタイムフレーム別設定
        // ==========================================

        private static VPOptions CreateVpOptionsByTimeframe(string tf)
        {
            var vp = new VPOptions();

            // Bins, the S/R line cap and the reaction lookback grow with the timeframe, and every
            // branch turns on AutoTuneHVNThreshold.
            switch (tf)
            {
                case "1m":
                    vp.Bins = 80;         // 本数少ないのでビン数も控えめに
                    vp.MaxSRLines = 8;
                    vp.HVNThresholdRatio = 0.55;
                    vp.AutoTuneHVNThreshold = true;
                    vp.LookbackForReactions = 150;
                    break;

                case "3m":
                    vp.Bins = 90;
                    vp.MaxSRLines = 8;
                    vp.HVNThresholdRatio = 0.55;
                    vp.AutoTuneHVNThreshold = true;
                    vp.LookbackForReactions = 180;
                    break;

                case "5m":
                    vp.Bins = 100;
                    vp.MaxSRLines = 9;
                    vp.HVNThresholdRatio = 0.55;
                    vp.AutoTuneHVNThreshold = true;
                    vp.LookbackForReactions = 200;
                    break;

                case "15m":
                    vp.Bins = 110;
                    vp.MaxSRLines = 10;
                    vp.HVNThresholdRatio = 0.5;
                    vp.AutoTuneHVNThreshold = true;
                    vp.LookbackForReactions = 220;
                    break;

                case "30m":
                    vp.Bins = 120;
                    vp.MaxSRLines = 10;
                    vp.HVNThresholdRatio = 0.5;
                    vp.AutoTuneHVNThreshold = true;
                    vp.LookbackForReactions = 250;
                    break;

                case "60m":
                    vp.Bins = 120;            // 時間軸が長いほどビンを多めにしても良い
                    vp.MaxSRLines = 12;
                    vp.HVNThresholdRatio = 0.50;
                    vp.AutoTuneHVNThreshold = true;
                    vp.LookbackForReactions = 300;
                    break;

                default:
                    vp.Bins = 100;
                    vp.MaxSRLines = 8;
                    vp.HVNThresholdRatio = 0.55;
                    vp.AutoTuneHVNThreshold = true;
                    vp.LookbackForReactions = 200;
                    break;
            }

            return vp;
        }

        /// <summary>
        /// タイムフレーム別の VP 計算本数の基準値
        /// </summary>
        private static int GetBaseVpWindow(string tf)
        {
            // Base bar counts rise with the timeframe before ATR scaling.
            switch (tf)
            {
                case "1m": return 120;
                case "3m": return 150;
                case "5m": return 200;
                case "15m": return 300;  // 直前TF（5m）の1.5倍
                case "30m": return 350;
                case "60m": return 400;  // 長期足は広めの分布を見る
                default: return 250;
            }
        }

        /// <summary>
        /// ATR / Close の比率に応じて VP 本数を増減する
        /// </summary>
        private static int TuneVpWindowByAtr(int baseWindow, double atr, double lastPrice)
        {
            // Without a usable ATR or price the base window is returned unscaled.
            if (atr <= 0 || lastPrice <= 0)
                return baseWindow;

            double atrRatio = atr / lastPrice;

            // ざっくりのスケール（0.7〜1.3倍程度）
            double factor = 1.0;
            if (atrRatio < 0.005)        // 低ボラ（0.5%未満）
                factor = 1.30;
            else if (atrRatio < 0.01)    // 0.5〜1%
                factor = 1.15;
            else if (atrRatio > 0.03)    // 3%超の高ボラ
                factor = 0.70;
            else if (atrRatio > 0.02)    // 2〜3%
                factor = 0.85;

            // The cast truncates toward zero; a 15m base of 300 at ATR 0.4% of price becomes 390.
            int window = (int)(baseWindow * factor);

            // VolumeProfile計算の安全域
            window = Math.Max(60, Math.Min(600, window));
            return window;
        }
    }
}
