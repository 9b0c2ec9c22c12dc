// Stand-in for the three web services DrareMex polls and this machine cannot reach: Bitget's
// USDT-futures market API (tickers, candles, merge-depth, fills), Upbit's market list and Naver's
// USD/KRW calculator. It serves, on 127.0.0.1 at the port it is given, data computed from its own
// simulated market: a seeded mean-reverting random walk per symbol (hourly bars for two years, then
// minute bars for the last 21 days, then live ticks), from which every answer is derived.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;

namespace MarketStub
{
    public struct Bar
    {
        public long T; // open time, ms since epoch (UTC)
        public double O, H, L, C, V;
    }

    public class Trade
    {
        public long Id, T;
        public double Price, Size;
        public string Side;
    }

    public class SimSymbol
    {
        public string Name;
        public double Mu, SigmaMin, Kappa, BaseVolume;
        public long LastTickMs;
        public int Digits;
        public List<Bar> Hours = new List<Bar>();
        public List<Bar> Minutes = new List<Bar>();
        public List<Trade> Trades = new List<Trade>();
        public Random Rng;
    }

    public static class Market
    {
        public const long MinuteMs = 60000, HourMs = 3600000;
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public static readonly string[] Names = { "BTC", "ETH", "SOL", "XRP", "DOGE", "ADA", "TRX", "LINK", "AVAX", "DOT", "BNB", "LTC", "BCH", "TON", "SUI", "NEAR", "APT", "ARB", "OP", "ATOM", "FIL", "ETC", "UNI", "AAVE", "INJ", "SEI", "TIA", "PEPE", "WIF", "ENA" };
        static readonly double[] Prices = { 64000, 3100, 145, 0.52, 0.125, 0.45, 0.12, 14.5, 27, 6.2, 580, 72, 380, 5.6, 1.05, 5.2, 7.1, 0.78, 1.6, 7.4, 4.3, 23, 7.6, 98, 21, 0.42, 6.3, 0.0000105, 1.9, 0.55 };
        // Listed on Upbit's KRW market, so the symbol list marks them "(U)".
        public static readonly string[] Upbit = { "BTC", "ETH", "SOL", "XRP", "DOGE", "ADA", "TRX", "LINK", "AVAX", "DOT", "SUI", "NEAR" };

        public static Dictionary<string, SimSymbol> Symbols = new Dictionary<string, SimSymbol>();
        public static double UsdKrw = 1390.0;
        static readonly Random RateRng = new Random(7);
        static long nTradeId = 1000000;

        public static long NowMs() => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

        static double Gauss(Random r) => Math.Sqrt(-2.0 * Math.Log(1.0 - r.NextDouble())) * Math.Sin(2.0 * Math.PI * r.NextDouble());

        static Bar NextBar(SimSymbol s, long t, double open, double sigma, double kappa, double volume)
        {
            double x = Math.Log(open);
            double ret = sigma * Gauss(s.Rng) - kappa * (x - s.Mu);
            double close = Math.Exp(x + ret);
            double wick = sigma * 0.5;
            return new Bar
            {
                T = t, O = open, C = close,
                H = Math.Max(open, close) * Math.Exp(Math.Abs(Gauss(s.Rng)) * wick),
                L = Math.Min(open, close) * Math.Exp(-Math.Abs(Gauss(s.Rng)) * wick),
                V = volume * Math.Exp(0.5 * Gauss(s.Rng)) * (1 + 50 * Math.Abs(ret))
            };
        }

        public static void Init(long nowMs)
        {
            long curMinute = nowMs / MinuteMs * MinuteMs;
            long minuteStart = curMinute - 21L * 24 * HourMs;
            long hourStart = minuteStart - 2L * 365 * 24 * HourMs;
            for (int i = 0; i < Names.Length; i++)
            {
                var s = new SimSymbol { Name = Names[i] + "USDT", Mu = Math.Log(Prices[i]), Rng = new Random(1000 + i), LastTickMs = nowMs };
                s.SigmaMin = 0.0008 + 0.0004 * (i % 5);
                s.Kappa = 0.0005 / 60;
                // 24h turnover from about 500M USDT down to under 1M, so the tail falls below the
                // signal list's 30억 KRW cut.
                s.BaseVolume = 500000000.0 * Math.Exp(-i / 4.0) / Prices[i] / 1440;
                s.Digits = Math.Max(0, 5 - (int)Math.Floor(Math.Log10(Prices[i])));
                double price = Prices[i] * Math.Exp(0.2 * Gauss(s.Rng));
                for (long t = hourStart; t < minuteStart; t += HourMs)
                {
                    Bar b = NextBar(s, t, price, s.SigmaMin * Math.Sqrt(60), s.Kappa * 60, s.BaseVolume * 60);
                    s.Hours.Add(b);
                    price = b.C;
                }
                for (long t = minuteStart; t <= curMinute; t += MinuteMs)
                {
                    Bar b = NextBar(s, t, price, s.SigmaMin, s.Kappa, s.BaseVolume);
                    s.Minutes.Add(b);
                    price = b.C;
                }
                Symbols[s.Name] = s;
            }
        }

        /// <summary>
        /// Moves a symbol to the present: closes the minutes that have passed, then ticks the
        /// minute in progress (price, high, low and volume change on every call).
        /// </summary>
        public static void Advance(SimSymbol s, long nowMs)
        {
            long curMinute = nowMs / MinuteMs * MinuteMs;
            Bar last = s.Minutes[s.Minutes.Count - 1];
            while (last.T < curMinute)
            {
                last = NextBar(s, last.T + MinuteMs, last.C, 0, s.Kappa, 0);
                s.Minutes.Add(last);
            }
            // The tick scales with the time since the last one, so the walk keeps its per-minute
            // volatility however often it is asked.
            double dtMin = Math.Max(0, nowMs - s.LastTickMs) / (double)MinuteMs;
            s.LastTickMs = nowMs;
            double tick = s.SigmaMin * Math.Sqrt(dtMin) * Gauss(s.Rng);
            last.C *= Math.Exp(tick);
            last.H = Math.Max(last.H, last.C);
            last.L = Math.Min(last.L, last.C);
            double size = s.BaseVolume * Math.Max(0.002, dtMin) * Math.Exp(0.7 * Gauss(s.Rng));
            last.V += size;
            s.Minutes[s.Minutes.Count - 1] = last;

            var trade = new Trade { Id = nTradeId++, T = nowMs, Price = last.C, Size = size, Side = tick >= 0 ? "buy" : "sell" };
            s.Trades.Insert(0, trade);
            if (s.Trades.Count > 100) s.Trades.RemoveAt(s.Trades.Count - 1);
        }

        static Bar Merge(IList<Bar> bars, long t)
        {
            return new Bar { T = t, O = bars[0].O, C = bars[bars.Count - 1].C, H = bars.Max(b => b.H), L = bars.Min(b => b.L), V = bars.Sum(b => b.V) };
        }

        static long GroupStart(long t, string granularity)
        {
            DateTime dt = DateTimeOffset.FromUnixTimeMilliseconds(t).UtcDateTime;
            switch (granularity)
            {
                case "1W":
                    int nBack = ((int)dt.DayOfWeek + 6) % 7; // weeks start on Monday
                    return new DateTimeOffset(dt.Date.AddDays(-nBack)).ToUnixTimeMilliseconds();
                case "1M":
                    return new DateTimeOffset(new DateTime(dt.Year, dt.Month, 1, 0, 0, 0, DateTimeKind.Utc)).ToUnixTimeMilliseconds();
                default:
                    long span = SpanMs(granularity);
                    return t / span * span;
            }
        }

        public static long SpanMs(string granularity)
        {
            switch (granularity)
            {
                case "1m": return MinuteMs;
                case "3m": return 3 * MinuteMs;
                case "5m": return 5 * MinuteMs;
                case "15m": return 15 * MinuteMs;
                case "30m": return 30 * MinuteMs;
                case "1H": return HourMs;
                case "4H": return 4 * HourMs;
                case "6H": return 6 * HourMs;
                case "12H": return 12 * HourMs;
                case "1D": return 24 * HourMs;
                case "3D": return 72 * HourMs;
                case "1W": return 7 * 24 * HourMs;
                case "1M": return 30 * 24 * HourMs;
            }
            return -1;
        }

        /// <summary>
        /// Candles of any granularity, all built from the same bars: minute bars for spans under an
        /// hour, otherwise the hourly bars followed by the minute bars merged into hours.
        /// </summary>
        public static List<Bar> Candles(SimSymbol s, string granularity, int limit)
        {
            List<Bar> source;
            if (SpanMs(granularity) < HourMs)
            {
                source = s.Minutes;
            }
            else
            {
                source = new List<Bar>(s.Hours);
                source.AddRange(Group(s.Minutes, "1H"));
            }
            var groups = Group(source, granularity);
            return groups.Skip(Math.Max(0, groups.Count - limit)).ToList();
        }

        static List<Bar> Group(List<Bar> bars, string granularity)
        {
            var result = new List<Bar>();
            var part = new List<Bar>();
            long groupT = long.MinValue;
            foreach (Bar b in bars)
            {
                long g = GroupStart(b.T, granularity);
                if (g != groupT && part.Count > 0)
                {
                    result.Add(Merge(part, groupT));
                    part.Clear();
                }
                groupT = g;
                part.Add(b);
            }
            if (part.Count > 0) result.Add(Merge(part, groupT));
            return result;
        }

        public static string Price(SimSymbol s, double value) => value.ToString("F" + s.Digits, Inv);
        static string Num(double value, string format) => value.ToString(format, Inv);

        static string Envelope(string data) => "{\"code\":\"00000\",\"msg\":\"success\",\"requestTime\":" + NowMs() + ",\"data\":" + data + "}";

        public static string Tickers(long nowMs)
        {
            var sb = new StringBuilder("[");
            foreach (SimSymbol s in Symbols.Values)
            {
                Advance(s, nowMs);
                var day = s.Minutes.Skip(Math.Max(0, s.Minutes.Count - 1440)).ToList();
                double open = day[0].O, last = day[day.Count - 1].C;
                double high = day.Max(b => b.H), low = day.Min(b => b.L), baseVol = day.Sum(b => b.V), quoteVol = day.Sum(b => b.V * b.C);
                double tickSize = Math.Pow(10, -s.Digits);
                if (sb.Length > 1) sb.Append(',');
                // fundingRate is fixed at 0.0001, and ask and bid sit one tick either side of the
                // last price with sizes fixed at a tenth of the per-minute base volume. Bitget
                // reports the live funding rate and the actual best book levels.
                sb.Append("{\"symbol\":\"").Append(s.Name)
                  .Append("\",\"lastPr\":\"").Append(Price(s, last))
                  .Append("\",\"askPr\":\"").Append(Price(s, last + tickSize))
                  .Append("\",\"bidPr\":\"").Append(Price(s, last - tickSize))
                  .Append("\",\"bidSz\":\"").Append(Num(s.BaseVolume * 0.1, "F3"))
                  .Append("\",\"askSz\":\"").Append(Num(s.BaseVolume * 0.1, "F3"))
                  .Append("\",\"high24h\":\"").Append(Price(s, high))
                  .Append("\",\"low24h\":\"").Append(Price(s, low))
                  .Append("\",\"ts\":\"").Append(nowMs)
                  .Append("\",\"change24h\":\"").Append(Num((last - open) / open, "F5"))
                  .Append("\",\"baseVolume\":\"").Append(Num(baseVol, "F3"))
                  .Append("\",\"quoteVolume\":\"").Append(Num(quoteVol, "F2"))
                  .Append("\",\"usdtVolume\":\"").Append(Num(quoteVol, "F2"))
                  .Append("\",\"openUtc\":\"").Append(Price(s, open))
                  .Append("\",\"changeUtc24h\":\"").Append(Num((last - open) / open, "F5"))
                  .Append("\",\"indexPrice\":\"").Append(Price(s, last))
                  .Append("\",\"fundingRate\":\"0.0001\",\"holdingAmount\":\"").Append(Num(baseVol * 0.3, "F3"))
                  .Append("\",\"deliveryStartTime\":null,\"deliveryTime\":null,\"deliveryStatus\":\"\",\"open24h\":\"").Append(Price(s, open))
                  .Append("\",\"markPrice\":\"").Append(Price(s, last)).Append("\"}");
            }
            return Envelope(sb.Append(']').ToString());
        }

        public static string CandleJson(SimSymbol s, string granularity, int limit, long nowMs)
        {
            Advance(s, nowMs);
            var sb = new StringBuilder("[");
            foreach (Bar b in Candles(s, granularity, limit))
            {
                if (sb.Length > 1) sb.Append(',');
                sb.Append("[\"").Append(b.T).Append("\",\"").Append(Price(s, b.O)).Append("\",\"").Append(Price(s, b.H))
                  .Append("\",\"").Append(Price(s, b.L)).Append("\",\"").Append(Price(s, b.C)).Append("\",\"")
                  .Append(Num(b.V, "F3")).Append("\",\"").Append(Num(b.V * b.C, "F2")).Append("\"]");
            }
            return Envelope(sb.Append(']').ToString());
        }

        /// <summary>
        /// 15 ask and 15 bid levels around the last price. scale0 merges at the price's own tick,
        /// each further scale at ten times the one before.
        /// </summary>
        public static string Depth(SimSymbol s, int scale, long nowMs)
        {
            Advance(s, nowMs);
            double last = s.Minutes[s.Minutes.Count - 1].C;
            int digits = Math.Max(0, s.Digits - scale);
            double tick = Math.Pow(10, -s.Digits + scale);
            double askStart = Math.Floor(last / tick) * tick + tick;
            double bidStart = Math.Floor(last / tick) * tick;
            var asks = new StringBuilder("[");
            var bids = new StringBuilder("[");
            for (int k = 0; k < 15; k++)
            {
                string sep = k > 0 ? "," : "";
                double askSize = s.BaseVolume * 0.05 * (1 + k) * Math.Exp(0.5 * Gauss(s.Rng)) * (1 + scale);
                double bidSize = s.BaseVolume * 0.05 * (1 + k) * Math.Exp(0.5 * Gauss(s.Rng)) * (1 + scale);
                asks.Append(sep).Append('[').Append(Num(askStart + k * tick, "F" + digits)).Append(',').Append(Num(askSize, "F3")).Append(']');
                bids.Append(sep).Append('[').Append(Num(bidStart - k * tick, "F" + digits)).Append(',').Append(Num(bidSize, "F3")).Append(']');
            }
            return Envelope("{\"asks\":" + asks + "],\"bids\":" + bids + "],\"ts\":\"" + nowMs + "\",\"scale\":\"" + Num(tick, "F" + digits)
                + "\",\"precision\":\"scale" + scale + "\",\"isMaxPrecision\":\"" + (scale == 0 ? "YES" : "NO") + "\"}");
        }

        public static string Fills(SimSymbol s, long nowMs)
        {
            Advance(s, nowMs);
            var sb = new StringBuilder("[");
            foreach (Trade t in s.Trades)
            {
                if (sb.Length > 1) sb.Append(',');
                sb.Append("{\"tradeId\":\"").Append(t.Id).Append("\",\"price\":\"").Append(Price(s, t.Price))
                  .Append("\",\"size\":\"").Append(Num(t.Size, "F4")).Append("\",\"side\":\"").Append(t.Side)
                  .Append("\",\"ts\":\"").Append(t.T).Append("\",\"symbol\":\"").Append(s.Name).Append("\"}");
            }
            return Envelope(sb.Append(']').ToString());
        }

        public static string UpbitMarkets()
        {
            // The list is fixed, with korean_name and english_name repeating the market code and
            // every market_event flag false. Upbit returns the coins' real names and current
            // warning flags.
            var items = Upbit.Select(n => "KRW-" + n).Concat(new[] { "BTC-ETH", "BTC-XRP", "USDT-BTC" })
                .Select(m => "{\"market\":\"" + m + "\",\"korean_name\":\"" + m + "\",\"english_name\":\"" + m
                    + "\",\"market_event\":{\"warning\":false,\"caution\":{\"PRICE_FLUCTUATIONS\":false,\"TRADING_VOLUME_SOARING\":false,"
                    + "\"DEPOSIT_AMOUNT_SOARING\":false,\"GLOBAL_PRICE_DIFFERENCES\":false,\"CONCENTRATION_OF_SMALL_ACCOUNTS\":false}}}");
            return "[" + string.Join(",", items) + "]";
        }

        public static string UsdKrwJson()
        {
            // The rate is a random walk from 1390 with a floor of 1000, not a quoted exchange
            // rate.
            UsdKrw = Math.Max(1000, UsdKrw + Gauss(RateRng) * 0.5);
            return "{\"pkid\":141,\"count\":2,\"country\":[{\"value\":\"1\",\"subValue\":\"\",\"currencyUnit\":\"달러\"},"
                + "{\"value\":\"" + UsdKrw.ToString("#,0.00", Inv) + "\",\"subValue\":\"\",\"currencyUnit\":\"원\"}],\"calculatorMessage\":\"\"}";
        }

        public static string Error(string msg) => "{\"code\":\"40034\",\"msg\":\"" + msg + "\",\"requestTime\":" + NowMs() + ",\"data\":null}";

        /// <summary>
        /// Answers one request by its path and query; unknown paths and symbols get an error body.
        /// </summary>
        public static string Answer(string path, System.Collections.Specialized.NameValueCollection query, out int status)
        {
            status = 200;
            long now = NowMs();
            Symbols.TryGetValue(query["symbol"] ?? "", out SimSymbol s);
            switch (path)
            {
                case "/api/v2/mix/market/tickers":
                    return Tickers(now);
                case "/api/v2/mix/market/candles":
                    // Only symbol and granularity are checked; other query arguments such as
                    // startTime and endTime are ignored, so the newest candles always come back.
                    // Bitget uses those arguments to choose the time window.
                    if (s == null || SpanMs(query["granularity"]) < 0) { status = 400; return Error("Parameter verification failed"); }
                    int limit = int.TryParse(query["limit"], out int n) ? Math.Min(n, 1000) : 100;
                    return CandleJson(s, query["granularity"], limit, now);
                case "/api/v2/mix/market/merge-depth":
                    if (s == null) { status = 400; return Error("Parameter verification failed"); }
                    string precision = query["precision"] ?? "scale0";
                    return Depth(s, precision.StartsWith("scale") && int.TryParse(precision.Substring(5), out int sc) ? Math.Min(Math.Max(sc, 0), 3) : 0, now);
                case "/api/v2/mix/market/fills":
                    if (s == null) { status = 400; return Error("Parameter verification failed"); }
                    // No limit argument is read; the reply always holds every simulated trade
                    // kept, at most 100, newest first.
                    return Fills(s, now);
                case "/v1/market/all":
                    return UpbitMarkets();
                case "/p/csearch/content/qapirender.nhn":
                    return UsdKrwJson();
            }
            status = 404;
            return Error("not found");
        }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 18080;
            Market.Init(Market.NowMs());

            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("MarketStub listening on http://127.0.0.1:" + port + "/");

            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                string body;
                int status;
                try
                {
                    body = Market.Answer(ctx.Request.Url.AbsolutePath, ctx.Request.QueryString, out status);
                }
                catch (Exception e)
                {
                    status = 500;
                    body = Market.Error(e.Message);
                }
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = "application/json; charset=utf-8";
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }
    }
}
