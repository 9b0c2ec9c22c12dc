/*
 * Computes a CCI series from candles, then turns stretches of extreme CCI into price zones and
 * per-candle long/short states. CalculateCCI runs first, and its list lines up with the candles by
 * index for FindCciZones. FindCciZones returns the closed zones and also refills both public
 * lists. Those lists are cleared on each call, so they hold only the latest candle list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrareMex;

namespace DrareMex
{
    /// <summary>
    /// A run of candles whose CCI stayed beyond one threshold. The extremes cover StartIndex up to
    /// the candle before EndIndex, because the EndIndex candle crossed back and is not folded in.
    /// </summary>
    public class CciZone
    {
        public int StartIndex { get; set; }
        public int EndIndex { get; set; }
        public double MaxPrice { get; set; }
        public double MinPrice { get; set; }
        public double MaxCci { get; set; }
        public double MinCci { get; set; }
        public bool IsLowZone { get; set; }
    }

    public class cciTradeSignal
    {
        public string Type { get; set; } // "Buy" or "Sell"
        public int Index { get; set; } // index in candle list
        public double Entry { get; set; }
        public double StopLoss { get; set; }
        public double? Exit { get; set; }
        public DateTime Time { get; set; }
        public string Reason { get; set; }
    }

    public class cciSignalBand
    {
        public double PriceMaxBand { get; set; } // in case it is low band, PriceMaxBand is like a top. In next candle, it will refresh its value.
        public double PriceMinBand { get; set; } // in case it is low band, PriceMinBand is like a bottom.In next candle, it will refresh its value. 
        public bool IsHigh { get; set; }
    }

    public class cciSignalLongShort
    {
        public double Price { get; set; }
        public int Position { get; set; } // Signal: 1:Long;-1:Short;0;none
    }

    // cciSignalLongShort.Position 값
    public static class CCIPositionType
    {
        public const int Long = 1;
        public const int Short = -1;
    }

    public class AI_CCI_Trading
    {
        /// <summary>
        /// CCI at or below the low value opens a low zone, and at or above the high value opens a
        /// high zone.
        /// </summary>
        private double CciHighThreshold = 110.0;
        private double CciLowThreshold = -110.0;
        /// <summary>
        /// Refilled by FindCciZones with one entry per candle; -1 in both prices means no zone has
        /// closed yet.
        /// </summary>
        public List<cciSignalBand> AI_cci_Bands = new List<cciSignalBand>();
        public List<cciSignalLongShort> AI_cci_LongShorts = new List<cciSignalLongShort>(); 
        public AI_CCI_Trading()
        {

        }

        /// <summary>
        /// Uses the typical price (High+Low+Close)/3 over a sliding window of period values;
        /// entries before index period-1 stay 0.
        /// </summary>
        public List<double> CalculateCCI(List<CandleData> candles, int period)
        {
            var cci = new List<double>(new double[candles.Count]);
            var tpList = new List<double>();

            for (int i = 0; i < candles.Count; i++)
            {
                double tp = (candles[i].High + candles[i].Low + candles[i].Close) / 3;
                tpList.Add(tp);

                if (i >= period - 1)
                {
                    // The window is the last period typical prices ending at i. Example with
                    // period 3 and typical prices 10, 11, 12: the mean is 11 and the mean absolute
                    // deviation is (1+0+1)/3 ≈ 0.667, so CCI = (12-11)/(0.015×0.667) = 100.
                    double ma = tpList.Skip(i - period + 1).Take(period).Average();
                    double meanDeviation = tpList
                        .Skip(i - period + 1)
                        .Take(period)
                        .Average(tpVal => Math.Abs(tpVal - ma));

                    // A flat window has zero deviation and yields 0 instead of dividing by zero.
                    if (meanDeviation != 0)
                        cci[i] = (tp - ma) / (0.015 * meanDeviation);
                    else
                        cci[i] = 0;
                }
                else
                {
                    cci[i] = 0;
                }
            }

            return cci;
        }

        /// <summary>
        /// Expects cci to have at least as many entries as candles. A zone still open at the last
        /// candle is not added to the result, though its candles still get band entries.
        /// </summary>
        public List<CciZone> FindCciZones(List<CandleData> candles, List<double> cci)
        {
            List<CciZone> zones = new List<CciZone>();
            bool inZone = false;
            bool isLowZone = false;
            double maxPrice = 0, minPrice = 0;
            double maxCci = double.MinValue, minCci = double.MaxValue;
            int start = 0;
            AI_cci_Bands.Clear();

            double priceMaxBand= -1;
            double priceMinBand = -1;
            bool _IsHigh = false;

            for (int i = 0; i < candles.Count; i++)
            {
                if (!inZone)
                {
                    if (cci[i] <= CciLowThreshold)
                    {
                        inZone = true;
                        isLowZone = true;
                        start = i;
                        maxPrice = candles[i].High;
                        minPrice = candles[i].Low;
                        maxCci = cci[i];
                        minCci = cci[i];

                        
                        
                    }
                    else if (cci[i] >= CciHighThreshold)
                    {
                        inZone = true;
                        isLowZone = false;
                        start = i;
                        maxPrice = candles[i].High;
                        minPrice = candles[i].Low;
                        maxCci = cci[i];
                        minCci = cci[i];

                        
                    }
                }
                else
                {
                    // A low zone ends on the first CCI strictly above the low threshold, and a
                    // high zone on the first strictly below the high one. Example: CCI of -120,
                    // -130, -100 gives a low zone with StartIndex 0 and EndIndex 2.
                    if ((isLowZone && cci[i] > CciLowThreshold) ||
                        (!isLowZone && cci[i] < CciHighThreshold))
                    {
                        // end zone
                        zones.Add(new CciZone
                        {
                            StartIndex = start,
                            EndIndex = i,
                            MaxPrice = maxPrice,
                            MinPrice = minPrice,
                            MaxCci = maxCci,
                            MinCci = minCci,
                            IsLowZone = isLowZone
                        });

                        inZone = false;
                        // The closed zone's range becomes the band for this candle and every later
                        // one until another zone closes.
                        priceMaxBand = maxPrice;
                        priceMinBand = minPrice;
                        _IsHigh = !isLowZone;
                        
                    }
                    else
                    {
                        maxPrice = Math.Max(maxPrice, candles[i].High);
                        minPrice = Math.Min(minPrice, candles[i].Low);
                        maxCci = Math.Max(maxCci, cci[i]);
                        minCci = Math.Min(minCci, cci[i]);

                    }
                }
                // Added on every candle, inside a zone or not, so AI_cci_Bands[i] matches
                // candles[i].
                AI_cci_Bands.Add(
                            new cciSignalBand
                            {
                                PriceMaxBand = priceMaxBand,
                                PriceMinBand = priceMinBand,
                                IsHigh = _IsHigh
                            });
            }

            // _Price and _Trend carry over between candles, so each entry repeats the last state
            // until a close breaks a band.
            double _Price = -1;
            int _Trend = 0; // 0: none; 1: Up; -1:Down

            AI_cci_LongShorts.Clear();
            for (int i = 0; i < candles.Count; i++)
            {
                // Bands are -1 until the first zone closes, so earlier candles record Price -1 and
                // Position 0.
                if (AI_cci_Bands[i].PriceMinBand > 0 &&
                        AI_cci_Bands[i].PriceMaxBand > 0)
                {
                    // Example: with a band of 100 to 105 and no trend, a close of 106 sets Long at
                    // Price 105, a close of 99 sets Short at Price 100, and a close between them
                    // changes nothing.
                    if (_Trend == 0)
                    {
                        if (candles[i].Close > AI_cci_Bands[i].PriceMaxBand)
                        {
                            _Price = AI_cci_Bands[i].PriceMaxBand;
                            _Trend = 1;
                        }
                        else
                        if (candles[i].Close < AI_cci_Bands[i].PriceMinBand)
                        {
                            _Price = AI_cci_Bands[i].PriceMinBand;
                            _Trend = -1;
                        }
                    }
                    else
                    {
                        // A close beyond the side of the current trend keeps the direction but
                        // moves Price to the current band edge; a close beyond the opposite side
                        // flips it.
                        if (_Trend == 1)
                        {
                            if (candles[i].Close < AI_cci_Bands[i].PriceMinBand)
                            {
                                _Price = AI_cci_Bands[i].PriceMinBand;
                                _Trend = -1;
                            }
                            else
                            if (candles[i].Close > AI_cci_Bands[i].PriceMaxBand)
                            {
                                _Price = AI_cci_Bands[i].PriceMaxBand;
                                _Trend = 1;
                            }
                        }

                        else
                        if (_Trend == -1)
                        {
                            if (candles[i].Close > AI_cci_Bands[i].PriceMaxBand)
                            {
                                _Price = AI_cci_Bands[i].PriceMaxBand;
                                _Trend = 1;
                            }
                            else
                            if (candles[i].Close < AI_cci_Bands[i].PriceMinBand)
                            {
                                _Price = AI_cci_Bands[i].PriceMinBand;
                                _Trend = -1;
                            }
                        }
                    }
                }
                AI_cci_LongShorts.Add(
                            new cciSignalLongShort
                            {
                                Price = _Price,
                                Position = _Trend
                            });
            }
            return zones;
        }
    }
}
