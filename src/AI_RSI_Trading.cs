/*
 * Computes an RSI series from candle closes and scans it for oversold and overbought runs.
 * CalculateRSI returns one value per candle, padding the start with 50 so that rsi[i] lines up
 * with candles[i]. FindRsiZones relies on that alignment and returns nothing when the RSI list is
 * shorter than the candle list. During a successful scan it also rebuilds the public AI_rsi_Bands
 * list, one entry per candle, each carrying the price range of the most recently closed zone.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;

namespace DrareMex
{
    // ===== 2. AI_RSI_Trading 클래스 =====
    public class AI_RSI_Trading
    {
       /// <summary>
       /// Holds whichever instance was constructed last; each new instance overwrites it.
       /// </summary>
       public static AI_RSI_Trading pMain;
        public AI_RSI_Trading()
        {
            pMain = this;
        }

        // RSI 임계치
        private double RsiHighThreshold = 70.0;
        /// <summary>
        /// FindRsiZones opens a low zone at or below this value and a high zone at or above
        /// RsiHighThreshold. A zone closes only when the RSI strictly crosses back over the
        /// threshold.
        /// </summary>
        private double RsiLowThreshold = 30.0;
        /// <summary>
        /// Cleared and refilled by every FindRsiZones call that passes the length check, so it
        /// reflects only the latest scan.
        /// </summary>
        public List<rsiSignalBand> AI_rsi_Bands = new List<rsiSignalBand>();

        // RSI 계산
        public List<double> CalculateRSI(List<CandleData> candles, int period)
        {
            List<double> rsiList = new List<double>();
            // The first averages need period+1 closes; with fewer, an empty list is returned, and
            // FindRsiZones then rejects it.
            if (candles.Count < period + 1)
                return rsiList;

            double gain = 0, loss = 0;
            for (int i = 1; i <= period; i++)
            {
                double change = candles[i].Close - candles[i - 1].Close;
                if (change >= 0) gain += change;
                else loss -= change;
            }

            gain /= period;
            loss /= period;
            // The first RSI uses simple averages of the first period changes. When the average
            // loss is zero, RS is taken as 1, so this value comes out as 50.
            rsiList.Add(100 - (100 / (1 + (loss == 0 ? 1 : gain / loss))));

            for (int i = period + 1; i < candles.Count; i++)
            {
                double change = candles[i].Close - candles[i - 1].Close;
                if (change >= 0)
                {
                    // Smoothing keeps (period-1)/period of the old average and adds 1/period of
                    // the new move. With period 14, an average gain of 1.4 and a change of +2.8
                    // give (1.4*13+2.8)/14 = 1.5.
                    gain = ((gain * (period - 1)) + change) / period;
                    loss = (loss * (period - 1)) / period;
                }
                else
                {
                    gain = (gain * (period - 1)) / period;
                    loss = ((loss * (period - 1)) - change) / period;
                }

                // Here a zero average loss yields RS 100, which gives an RSI of about 99.01.
                double rs = (loss == 0 ? 100 : gain / loss);
                rsiList.Add(100 - (100 / (1 + rs)));
            }

            // 데이터 길이 맞추기
            while (rsiList.Count < candles.Count)
                rsiList.Insert(0, 50);

            return rsiList;
        }

        // RSI 고점/저점 구간 찾기
        public List<RsiZone> FindRsiZones(List<CandleData> candles, List<double> rsi)
        {
            List<RsiZone> zones = new List<RsiZone>();

            // Returning here skips the Clear below, so AI_rsi_Bands keeps the previous scan's
            // contents.
            if (rsi.Count < candles.Count) return zones;

            bool inZone = false;
            bool zoneIsLow = false;
            double zoneMaxPrice = 0, zoneMinPrice = 0;
            double zoneMaxRsi = double.MinValue;
            double zoneMinRsi = double.MaxValue;
            int zoneStart = 0;
            AI_rsi_Bands.Clear();

            // -1 means no zone has closed yet, and every band emitted before the first closed zone
            // carries it.
            double priceMaxBand = -1;
            double priceMinband = -1;
            bool bHighMode = false;

            for (int i = 0; i < candles.Count; i++)
            {
                if (inZone == false)
                {
                    // 과매도(저점) 구간 시작
                    if (rsi[i] <= RsiLowThreshold)
                    {  
                        inZone = true;
                        zoneIsLow = true;
                        zoneStart = i;
                        zoneMaxPrice = candles[i].High;
                        zoneMinPrice = candles[i].Low;
                        zoneMaxRsi = rsi[i];
                        zoneMinRsi = rsi[i];


                    }
                    // 과매수(고점) 구간 시작
                    else if (rsi[i] >= RsiHighThreshold)
                    {
                        inZone = true;
                        zoneIsLow = false;
                        zoneStart = i;
                        zoneMaxPrice = candles[i].High;
                        zoneMinPrice = candles[i].Low;
                        zoneMaxRsi = rsi[i];
                        zoneMinRsi = rsi[i];
                    }
                }
                else
                {
                    // 구간 종료 조건
                    if ((zoneIsLow && rsi[i] > RsiLowThreshold) ||
                         (!zoneIsLow && rsi[i] < RsiHighThreshold))
                    {
                        // The zone runs from StartIndex to EndIndex, but the candle at EndIndex
                        // did not update the price or RSI extremes. A zone still open after the
                        // last candle is never added.
                        zones.Add(new RsiZone
                        {
                            StartIndex = zoneStart,
                            EndIndex = i,
                            MaxPrice = zoneMaxPrice,
                            MinPrice = zoneMinPrice,
                            MaxRsi = zoneMaxRsi,
                            MinRsi = zoneMinRsi,
                            IsLowZone = zoneIsLow
                        });
                        inZone = false;

                        // After a zone closes, each later band carries its price range until
                        // another zone closes.
                        priceMaxBand = zoneMaxPrice;
                        priceMinband = zoneMinPrice;
                        bHighMode = !zoneIsLow;
                    }
                    else
                    {
                        // 구간 내부 업데이트
                        zoneMaxPrice = Math.Max(zoneMaxPrice, candles[i].High);
                        zoneMinPrice = Math.Min(zoneMinPrice, candles[i].Low);
                        zoneMaxRsi = Math.Max(zoneMaxRsi, rsi[i]);
                        zoneMinRsi = Math.Min(zoneMinRsi, rsi[i]);
                    }
                }

                // One band is appended per candle, including candles outside any zone, so
                // AI_rsi_Bands[i] matches candles[i].
                rsiSignalBand sig = new rsiSignalBand();
                sig.PriceMaxBand = priceMaxBand;
                sig.PriceMinBand = priceMinband;
                sig.IsHigh= bHighMode;
                AI_rsi_Bands.Add(sig);
            }

            return zones;
        }

       
        


    }
}
