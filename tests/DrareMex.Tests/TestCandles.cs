/*
 * Builds repeatable candles for the engine tests: the same count, spacing and seed always give the
 * same list.
 */
using System;
using System.Collections.Generic;

namespace DrareMex.Tests
{
    /// <summary>Candles the engine tests build: a seeded random walk with occasional jumps.</summary>
    public static class TestCandles
    {
        public static List<CandleData> Walk(int nCount, int nMinutes, int nSeed, double fStart = 100.0)
        {
            var rng = new Random(nSeed);
            var list = new List<CandleData>();
            double price = fStart;
            DateTime t = new DateTime(2026, 1, 1, 0, 0, 0);
            for (int i = 0; i < nCount; i++)
            {
                // Each bar moves up to ±0.5%, and bars 0, 37, 74 and so on can move up to ±3%
                // more.
                double ret = (rng.NextDouble() - 0.5) * 0.01 + (i % 37 == 0 ? (rng.NextDouble() - 0.5) * 0.06 : 0);
                double open = price, close = price * (1 + ret);
                // Base volume lies between 1000 and 2000 and grows with the move; for example, a
                // 1% return multiplies it by 1.4.
                double volume = 1000 * (1 + rng.NextDouble()) * (1 + 40 * Math.Abs(ret));
                list.Add(new CandleData
                {
                    Symbol = "TESTUSDT", CandleType = ChartType.Min15, Time = t.AddMinutes(i * nMinutes),
                    Open = open, Close = close,
                    High = Math.Max(open, close) * (1 + rng.NextDouble() * 0.003),
                    Low = Math.Min(open, close) * (1 - rng.NextDouble() * 0.003),
                    Volume = volume, VolumeBase = volume, TurnoverQuote = volume * close,
                    BuyVolume = volume * 0.5, SellVolume = volume * 0.5
                });
                // The next bar opens at this close, so the walk has no gaps.
                price = close;
            }
            return list;
        }
    }
}
