using System;
using System.Runtime.InteropServices;

namespace DrareMex
{
    // 마켓 모드 (mkmod_)
    public enum MarketMode
    {
        Unknown,
        Trend,
        Range
    }

    // 시장 국면
    public enum MarketRegime
    {
        Unknown,
        TrendingUp,
        TrendingDown,
        Ranging,
        LowVol,
        HighVol
    }

    // 추세 상태 구분 (current_trend_state=)
    public enum TrendState
    {
        Unknown,
        BullTrend,
        BearTrend,
        StrongRange,
        WeakRange,
        TrendExhaustion,
        Observation
    }

    // 스파이크 타입 (spk:)
    public enum SpikeType
    {
        None,
        Breakout,
        Capitulation,
        BullTrap,
        Accumulation,
        HHBreakout,
        LLBreakdown,
        FakeBreakout,
        FakeBreakdown,
        ContinuationSpike,
        PullbackSpike,
        ExhaustionSpike,
        VolumeClimax,
        TrapShakeout,
        MicroBreakout,
        MicroBreakdown,
        SqueezeRelease,
        VolumeAnomaly
    }

    // 별 방향 (star:)
    public enum StarDirection
    {
        None,
        Above,
        Below
    }

    // 확률 점수 (mevol)
    public enum SmartSignalLevel
    {
        None,
        Weak,
        Normal,
        Strong,
        Extreme
    }

    //  M1/M3/M5 진입 타이밍
    public enum TimeframeKind
    {
        M1,
        M3,
        M5,
        M15,
        M30,
        M60
    }

    //  트레이드 방향(롱/숏)
    public enum TradeDirection
    {
        Long,
        Short
    }

    /// <summary>
    /// Holds the process DPI-awareness P/Invoke; the int passed to SetProcessDpiAwareness takes one
    /// of the DpiAwareness values below.
    /// </summary>
    public static class ClassControlDPI
    {
        /// <summary>
        /// Shcore.dll exists only on Windows 8.1 and later, so calling this on older Windows throws
        /// DllNotFoundException.
        /// </summary>
        [DllImport("Shcore.dll")]
        public static extern int SetProcessDpiAwareness(int processDpiAwareness);

        /// <summary>
        /// Values are fixed by the Windows API and must not be renumbered.
        /// </summary>
        public enum DpiAwareness
        {
            None = 0,
            SystemAware = 1,
            PerMonitorAware = 2
        }
    }

    /// <summary>
    /// Covers longer chart intervals than TimeframeKind, which stops at M60; the two enums are
    /// separate types with no shown mapping.
    /// </summary>
    public enum ChartType
    {
        Min1,
        Min3,
        Min5,
        Min15,
        Min30,
        Hour1,
        Hour4,
        Hour6,
        Hour12,
        Day1,
        Day3,
        Week1,
        Month1
    }

    /// <summary>
    /// L1 to L3 are long and S1 to S3 short meta signals; None means no signal.
    /// </summary>
    public enum MetaSignalType
    {
        None,
        L1,  // Long 메타 시그널 1
        L2,  // Long 메타 시그널 2
        L3,  // Long 메타 시그널 3
        S1,  // Short 메타 시그널 1
        S2,  // Short 메타 시그널 2
        S3,  // Short 메타 시그널 3
        RL
    }

    /// <summary>
    /// Each sort column has a Down and Up pair, with None keeping the original ticker order.
    /// </summary>
    public enum RealTickerListSortingMode
    {
        /// 원래 티커 순서
        RealTickerListSortingModeNone,

        /// 가격 내림차순
        RealTickerListSortingModePriceDown,

        /// 가격 오름차순
        RealTickerListSortingModePriceUp,

        /// 24시간 % 내림차순 (상승률 높은 것 위로)
        RealTickerListSortingModePerDown,

        /// 24시간 % 오름차순
        RealTickerListSortingModePerUp,

        /// 24시간 거래대금 내림차순
        RealTickerListSortingModeVolumeDown,

        /// 24시간 거래대금 오름차순
        RealTickerListSortingModeVolumeUp
    }

    /// <summary>
    /// Explicit values let a mode be stored or restored as an int; keep existing numbers when
    /// adding modes.
    /// </summary>
    public enum MainBottomChartMode
    {
        Volume = 0,
        CCI = 1,
        StochasticSlow = 2,
        MACD = 3,
        RSI = 4,
        MFI = 5,
        OBV = 6,
        ADX = 7,
        META_SCORE = 8,
        CCI2RSI = 9
    }

    // ── ML 모델 인터페이스 ──
    public interface IElholeMlModel
    {
        /// <summary>0.0~1.0 반환. 1.0=확실한 승, 0.0=확실한 패</summary>
        double Predict(ElholeMlFeatures features);
    }

    // ── 자가학습 점수 보정 (ML 시스템) ──
    public interface IAdaptiveTuner
    {
        /// <summary>신호의 점수를 과거 결과 기반으로 보정</summary>
        double AdjustScore(FuturesSpikeSignal signal, double rawScore);
        /// <summary>신호에 대한 결과를 기록</summary>
        void RegisterOutcome(FuturesSpikeSignal signal, double realizedReturnPct);
    }
}
