/*
 * Converts exchange candle lists into inputs for a spike-analysis pipeline and turns detected
 * spike signals into readable text. The converter copies candles into another candle type. The
 * order-flow, depth and external providers each reduce the tail of a candle list to a small
 * metrics object, mostly from volume figures or fixed constants. MyDepthProvider keeps static
 * state between calls, so its result depends on the order and input of earlier calls. The
 * remaining classes are serializable result models, and SpikeMessageFactory builds a label and an
 * explanation string from a FuturesSpikeSignal.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrareMex
{
    public class AI_SpikeEngineV8
    {
        


    }

    // ===========================
    // MyBinance 캔들 → BitRader Candle 변환
    // ===========================
    public static class CandleConverter
    {
        /// <summary>
        /// Copies each candle field by field into a new list of the same length and order. The
        /// capacity is preset from src.Count so the list never regrows. A null src throws on the
        /// first access to src.Count.
        /// </summary>
        public static List<Candle> Convert(List<CandleData> src)
        {
            var list = new List<Candle>(src.Count);

            foreach (var c in src)
            {
                list.Add(new Candle
                {
                    Time = c.Time,
                    Open = c.Open,
                    High = c.High,
                    Low = c.Low,
                    Close = c.Close,
                    Volume = c.Volume,

                    VolumeBase = c.VolumeBase,
                    TurnoverQuote = c.TurnoverQuote,
                    BuyVolume = c.BuyVolume,
                    SellVolume = c.SellVolume
                });
            }

            return list;
        }
    }

    // ========================================================
    // IOrderFlowProvider 구현체 (OrderFlow / Delta 기반)
    // 지금은 MyBinance의 BuyVolume/SellVolume 그대로 사용
    // ========================================================
    public static class MyOrderFlowProvider
    {
        /// <summary>
        /// Reports the last candle's buy-minus-sell volume and its ratio to the average delta of
        /// the most recent candles. A missing buy or sell volume counts as 0.
        /// </summary>
        public static OrderFlowMetrics Calculate(List<CandleData> candles)
        {
            // With fewer than five candles, a default object is returned, so both metrics read 0.
            if (candles.Count < 5)
                return new OrderFlowMetrics();

            var last = candles[candles.Count - 1];
            double buy = last.BuyVolume ?? 0;
            double sell = last.SellVolume ?? 0;

            double delta = buy - sell;

            // 최근 20개 평균 델타
            var recentDeltas = new List<double>();
            // Counts back from the last candle, which is included. For example, 30 candles give
            // the last 20, while 5 candles give the last 4 and leave the oldest out.
            int limit = Math.Min(20, candles.Count - 1);
            for (int i = 1; i <= limit; i++)
            {
                var c = candles[candles.Count - i];
                recentDeltas.Add((c.BuyVolume ?? 0) - (c.SellVolume ?? 0));
            }

            double avg = recentDeltas.Count > 0
                ? recentDeltas.Average()
                : 1;

            // A last delta of 300 with an average of 100 gives a ratio of 3. A negative average
            // flips the sign, and a zero average yields 0 instead of a division.
            return new OrderFlowMetrics
            {
                DeltaVolume = delta,
                DeltaVolumeRatio = avg != 0 ? delta / avg : 0
            };
        }
    }

    // ========================================================
    // IDepthProvider 구현체
    // (MyBinance에서는 Orderbook이 없으므로 "가짜 Depth" 형태로 제공)
    // ========================================================
    public static class MyDepthProvider
    {
        /// <summary>
        /// Shared by every caller of Calculate, whatever the symbol or timeframe; it holds the last
        /// candle volume seen by the most recent call.
        /// </summary>
        private static double? lastDepth = null;

        /// <summary>
        /// DepthStress is the relative drop in the last candle's volume since the previous call. An
        /// empty list throws on the index.
        /// </summary>
        public static DepthMetrics Calculate(List<CandleData> candles)
        {
            // MyBinance DataProvider에서 Orderbook 미지원 → Depth 대체값 사용
            double depth = candles[candles.Count - 1].Volume;

            double stress = 0;
            if (lastDepth != null)
            {
                // The value is positive when volume fell: 1000 before and 800 now gives 0.2, while
                // 1200 now gives -0.2. The very first call returns 0.
                stress = (lastDepth.Value - depth) / lastDepth.Value;
            }

            // Stored after the comparison, so each call measures against the call before it, not
            // against the previous candle in the same list.
            lastDepth = depth;

            return new DepthMetrics { DepthStress = stress };
        }
    }

    // ========================================================
    // IExternalDataProvider 구현체
    // (OI / Funding / Liquidation 등은 선물 API 전용)
    // 현재 MyBinance에서는 거래량 기반 대체값 혹은 고정값 반환
    // ========================================================
    public static class MyExternalProvider
    {
        /// <summary>
        /// Requires at least two candles, because PreviousOi reads the second-to-last one.
        /// CurrentOi and PreviousOi take the volumes of the last two candles, and every other field
        /// is a fixed constant that ignores the input.
        /// </summary>
        public static ExternalMetrics Build(List<CandleData> candles)
        {
            return new ExternalMetrics
            {
                CurrentOi = candles[candles.Count - 1].Volume, // fake OI로 사용
                PreviousOi = candles[candles.Count - 2].Volume,
                FundingRate = 0.0001,
                LiquidationNotionalRatio = 0.0,
                CvdChange = 0.0,
                WhaleScore = 0.0,
                IsNearMajorEvent = false
            };
        }


    }

    // ========================================================
    // External / Depth / OrderFlow 메트릭스 모델
    // ========================================================
    public class ExternalMetrics
    {
        /// <summary>
        /// Nullable so that a consumer can tell an absent value from zero; MyExternalProvider sets
        /// every field.
        /// </summary>
        public double? CurrentOi { get; set; }
        public double? PreviousOi { get; set; }
        public double? FundingRate { get; set; }
        public double? LiquidationNotionalRatio { get; set; }
        public double? CvdChange { get; set; }
        public double? WhaleScore { get; set; }
        public bool? IsNearMajorEvent { get; set; }
    }


    public class OrderFlowMetrics
    {
        /// <summary>
        /// Buy minus sell volume of the last candle, as computed by MyOrderFlowProvider.
        /// </summary>
        public double DeltaVolume { get; set; }
        /// <summary>
        /// DeltaVolume divided by the recent average delta; 0 when that average is zero.
        /// </summary>
        public double DeltaVolumeRatio { get; set; }
    }

    public class DepthMetrics
    {
        /// <summary>
        /// Relative volume drop between consecutive MyDepthProvider calls; positive means volume
        /// fell.
        /// </summary>
        public double DepthStress { get; set; }
    }

    /// <summary>
    /// Marked [Serializable] like the other result models, so whole analysis graphs can go through
    /// runtime serialization. That only succeeds if every type these fields reference is
    /// serializable too.
    /// </summary>
    [Serializable]
    public class CandleAnalysisInfo
    {
        public int Index { get; set; }
        public DateTime Time { get; set; }

        public double Open { get; set; }
        public double High { get; set; }
        public double Low { get; set; }
        public double Close { get; set; }

        public double ReturnPct { get; set; }

        public bool HasPrevSwingHigh { get; set; }
        public bool HasPrevSwingLow { get; set; }
        public double PrevSwingHigh { get; set; }
        public double PrevSwingLow { get; set; }

        public double Rsi { get; set; }

        public double PreVolumeRatioRaw { get; set; }
        public double PreRangeBreakPowerRaw { get; set; }
        public double PreZScoreRaw { get; set; }

        public double SpikeLikelihoodRaw { get; set; }

        public double PreVolumeNorm { get; set; }
        public double PreRangeBreakNorm { get; set; }
        public double PreZScoreNorm { get; set; }
        public double SpikeLikelihoodNorm { get; set; }

        public TrendState TrendState { get; set; }
        public double TrendStrengthNorm { get; set; }
        /// <summary>
        /// Starts as an empty list, so callers can add signals without a null check.
        /// </summary>
        public List<FuturesSpikeSignal> Signals { get; set; } = new List<FuturesSpikeSignal>();
    }

    [Serializable]
    public class FullSymbolAnalysis
    {
        public string Symbol { get; set; }
        public TimeframeKind TimeframeKind { get; set; }

        public List<CandleAnalysisInfo> Candles { get; set; } = new List<CandleAnalysisInfo>();
    }

    [Serializable]
    public class FuturesSpikeSignal
    {
        public string Symbol { get; set; }
        public DateTime Time { get; set; }
        /// <summary>
        /// BuildMessage recognizes only the exact strings LONG and SHORT; any other value,
        /// including null, is shown as neutral.
        /// </summary>
        public string Direction { get; set; }
        public SpikeType SpikeType { get; set; }

        public double VolumeRatio { get; set; }
        public double VolaRatio { get; set; }
        /// <summary>
        /// BuildMessage prints this with a % sign and no scaling, so a value of 1.5 appears as
        /// 1.50%.
        /// </summary>
        public double ReturnPct { get; set; }

        public TrendState TrendState { get; set; }
        public double TrendStrengthNorm { get; set; }

        public double EntryPrice { get; set; }
        public double StopPrice { get; set; }
        public double TakeProfit1 { get; set; }
        public double TakeProfit2 { get; set; }
        public double TakeProfit3 { get; set; }

        public double RawScore { get; set; }
        public double FinalScore { get; set; }

        // 한글 표기
        public string SpikeTypeKorean { get; set; }

        public string AiMessage { get; set; }

      
    }

    [Serializable]
    public class SpikeEngineV8ScanResult
    {
        public string Symbol { get; set; }
        public TimeframeKind TimeframeKind { get; set; }

        public FullSymbolAnalysis FullAnalysis { get; set; }
        public List<FuturesSpikeSignal> Signals { get; set; } = new List<FuturesSpikeSignal>();

        public string MarketSummaryMessage { get; set; }
        public string MarketSummaryMsgDetail { get; set; }
        public string summaryMsgCompact_Natural { get; set; }
    }

    public static class SpikeMessageFactory
    {
        /// <summary>
        /// Maps each spike type to its display label. Any type without a case falls back to the
        /// generic label.
        /// </summary>
        public static string GetKoreanName(SpikeType type)
        {
            switch (type)
            {
                case SpikeType.Breakout: return "돌파형 스파이크";
                case SpikeType.Capitulation: return "투매형 스파이크";
                case SpikeType.BullTrap: return "함정형 스파이크";
                case SpikeType.Accumulation: return "바닥 다지기형";

                case SpikeType.HHBreakout: return "전고점 돌파";
                case SpikeType.LLBreakdown: return "전저점 이탈";

                case SpikeType.FakeBreakout: return "가짜 상방 돌파";
                case SpikeType.FakeBreakdown: return "가짜 하방 이탈";

                case SpikeType.ContinuationSpike: return "추세 지속 스파이크";
                case SpikeType.PullbackSpike: return "조정 후 재진입 스파이크";
                case SpikeType.ExhaustionSpike: return "추세 피로 스파이크";
                case SpikeType.VolumeClimax: return "거래량 클라이맥스";
                case SpikeType.TrapShakeout: return "물털기(Shakeout)";
                case SpikeType.MicroBreakout: return "초미세 상방 돌파";
                case SpikeType.MicroBreakdown: return "초미세 하방 이탈";
                case SpikeType.SqueezeRelease: return "수축 후 급팽창";
                case SpikeType.VolumeAnomaly: return "거래량 이상 패턴";
                default: return "일반 스파이크";
            }
        }

        /// <summary>
        /// Builds one line of text: a header with the direction, the type label and three ratios at
        /// two decimals, then " | " and an explanation chosen by spike type.
        /// </summary>
        public static string BuildMessage(FuturesSpikeSignal sig)
        {
            string dirKor = sig.Direction == "LONG"
                ? "롱 관점"
                : (sig.Direction == "SHORT" ? "숏 관점" : "중립 관점");

            // The F2 formats follow the current culture, so the decimal separator can change with
            // locale. For example, ReturnPct 1.234 and VolumeRatio 2.5 render as 1.23% and 2.50.
            string head = $"[{dirKor}] Spike:{GetKoreanName(sig.SpikeType)} / " +
                          $"수익률:{sig.ReturnPct:F2}% / " +
                          $"거래량:{sig.VolumeRatio:F2}배 / " +
                          $"변동성:{sig.VolaRatio:F2}배";

            string body = "";

            // The cases mirror GetKoreanName; a type missing here gets the generic explanation
            // even if it has its own label.
            switch (sig.SpikeType)
            {
                case SpikeType.Breakout:
                    body = "상방 돌파와 함께 거래량이 크게 증가한 구간입니다. " +
                           "새로운 상승 추세의 시작이 될 수 있어, 추세 추종형 롱 진입을 고려할 수 있습니다.";
                    break;

                case SpikeType.Capitulation:
                    body = "하방 투매(공포 매도)가 집중된 구간으로 보입니다. " +
                           "단기적인 바닥 형성 또는 강한 반등 가능성이 있어, 반등 롱 또는 추세 전환에 주의가 필요합니다.";
                    break;

                case SpikeType.BullTrap:
                    body = "윗꼬리가 길게 발생한 함정형 스파이크입니다. " +
                           "상방 돌파 실패 후 되밀리는 패턴으로, 숏 진입 기회 또는 기존 롱 포지션의 리스크 관리가 필요합니다.";
                    break;

                case SpikeType.Accumulation:
                    body = "저점 근처에서 거래량이 동반된 장대 양봉이 발생했습니다. " +
                           "바닥 매집 구간일 가능성이 있으며, 중기적인 롱 관점 진입 포인트로 활용될 수 있습니다.";
                    break;

                case SpikeType.HHBreakout:
                    body = "파동 기준 전고점을 돌파한 구간입니다. " +
                           "추세 상방 확장 구간으로, 브레이크아웃 롱 진입 전략에 유리할 수 있습니다.";
                    break;

                case SpikeType.LLBreakdown:
                    body = "파동 기준 전저점을 이탈한 구간입니다. " +
                           "하락 추세 확장 구간으로, 추세 추종 숏 진입 전략에 유리할 수 있습니다.";
                    break;

                case SpikeType.FakeBreakout:
                    body = "상방으로 돌파하는 듯 보였지만, 윗꼬리가 길고 종가가 약한 가짜 돌파 패턴입니다. " +
                           "상단에서 매도/숏 포지션을 고려할 수 있는 구간이며, 추격 롱 진입은 리스크가 큽니다.";
                    break;

                case SpikeType.FakeBreakdown:
                    body = "하방으로 이탈하는 듯 보였지만, 아랫꼬리가 길고 종가가 강한 가짜 이탈 패턴입니다. " +
                           "저점 매수/롱 진입을 노려볼 수 있는 구간이며, 공포에 의한 패닉 셀 구간일 수 있습니다.";
                    break;

                case SpikeType.ContinuationSpike:
                    body = "이미 진행 중인 추세 방향으로 거래량과 변동성이 다시 강화되는 스파이크입니다. " +
                           "추세 지속 구간일 가능성이 높아, 추세 추종형 추가 진입 또는 홀딩 근거로 활용 가능합니다.";
                    break;

                case SpikeType.PullbackSpike:
                    body = "추세 중간 조정(Pullback)이 끝나고 다시 추세 방향으로 재가속하는 구간입니다. " +
                           "저위험/고효율 진입 포인트로 활용 가능한 패턴입니다.";
                    break;

                case SpikeType.ExhaustionSpike:
                    body = "장기간 이어진 추세의 끝단에서 나타나는 피로(Exhaustion) 패턴입니다. " +
                           "기존 추세의 힘이 약해지고 반전 가능성이 커지는 구간이므로, 기존 포지션의 청산/축소 및 반대 포지션 준비에 유의해야 합니다.";
                    break;

                case SpikeType.VolumeClimax:
                    body = "최근 구간 대비 거래량이 극단적으로 집중된 클라이맥스 패턴입니다. " +
                           "단기 상투/바닥 또는 강한 변곡점이 될 수 있어, 이후 나오는 캔들의 방향성을 특히 주의 깊게 관찰할 필요가 있습니다.";
                    break;

                case SpikeType.TrapShakeout:
                    body = "직전 돌파/이탈 이후 반대 방향으로 강하게 흔들어 손절을 유도하는 물털기(Shakeout) 패턴입니다. " +
                           "손절 후 다시 원래 방향으로 움직이는 경우가 많아, 과도한 레버리지/좁은 손절 설정에 주의해야 합니다.";
                    break;

                case SpikeType.MicroBreakout:
                    body = "1~3분봉에서 발생하는 초미세 상방 돌파 패턴입니다. " +
                           "스캐핑 관점의 초단타 롱 진입 포인트가 될 수 있으나, 손절 폭을 짧게 관리하는 것이 중요합니다.";
                    break;

                case SpikeType.MicroBreakdown:
                    body = "1~3분봉에서 발생하는 초미세 하방 이탈 패턴입니다. " +
                           "스캐핑 관점의 초단타 숏 진입 포인트가 될 수 있으며, 반등 시 빠른 손절이 필수입니다.";
                    break;

                case SpikeType.SqueezeRelease:
                    body = "변동성이 오랫동안 수축된(Squeeze) 박스 구간 이후, 한 번에 터져 나오는 Release 패턴입니다. " +
                           "새로운 추세가 시작될 가능성이 큰 구간으로, 돌파 방향에 주목해야 합니다.";
                    break;

                case SpikeType.VolumeAnomaly:
                    body = "거래량/OrderFlow가 평소와 다르게 비정상적으로 튀는 이상 패턴입니다. " +
                           "방향은 애매하지만, 단기적으로 중요한 레벨일 가능성이 있으므로 이후 흐름을 주의 깊게 지켜볼 필요가 있습니다.";
                    break;

                default:
                    body = "일반적인 스파이크 패턴입니다. 시세 급변 구간으로 단기 변동성이 확대될 수 있습니다.";
                    break;
            }

            return head+" | "+body;
        }
    }
}
