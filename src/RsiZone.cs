/*
 * Property-only data holders with no behavior: an RSI zone over a candle index range with its
 * price and RSI extremes and a low-zone flag, a trade signal record, and a high or low price band.
 */
using System;
using System.Windows.Forms;

namespace DrareMex
{
    public class RsiZone
    {
        public int StartIndex { get; set; }
        public int EndIndex { get; set; }
        public double MaxPrice { get; set; }
        public double MinPrice { get; set; }
        public double MaxRsi { get; set; }
        public double MinRsi { get; set; }
        public bool IsLowZone { get; set; }
    }

    public class rsiTradeSignal
    {
        public string Type { get; set; }       // Long / Short
        public int Index { get; set; }         // 캔들 인덱스
        public double Entry { get; set; }      // 진입가
        public double StopLoss { get; set; }   // 손절가
        /// <summary>
        /// Nullable, so a signal can be recorded before it has an exit price.
        /// </summary>
        public double? Exit { get; set; }      // 종료가
        public DateTime Time { get; set; }     // 시그널 발생 캔들 시간
        public string Reason { get; set; }     // 유지/종료/손절 이유
    }

    public class rsiSignalBand
    {
        public double PriceMaxBand { get; set; }
        public double PriceMinBand { get; set; }
        public bool IsHigh { get; set; }
    }
}
