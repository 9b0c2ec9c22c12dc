/*
 * Data-transfer classes that System.Text.Json fills from HTTP responses, mapping each JSON key to
 * a property through JsonPropertyName. Most of the Bitget types share one envelope of code, msg,
 * requestTime and a data payload whose shape varies by request: an object, a list, an array or a
 * jagged array. The USD and Upbit types use their own layouts with no envelope. A key missing from
 * the JSON leaves its property at the default value (null, 0 or false). A JSON value of the wrong
 * kind, such as a quoted number for a long or double property, makes deserialization throw unless
 * the serializer options allow strings as numbers. [Serializable] has no effect on
 * System.Text.Json.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace DrareMex
{

    #region "JSON Define"

    /// <summary>
    /// Has no members, so deserializing into it would discard every property of the input.
    /// </summary>
    public class JsonDefine
    {
    }

    public class ServerTimeResponse
    {
        [JsonPropertyName("code")] public string Code { get; set; }
        [JsonPropertyName("msg")] public string Msg { get; set; }
        /// <summary>
        /// Declared as long, unlike the string Code, so the server must send requestTime as a bare
        /// JSON number.
        /// </summary>
        [JsonPropertyName("requestTime")] public long RequestTime { get; set; }
        [JsonPropertyName("data")] public ServerTimeData Data { get; set; }
    }

    public class ServerTimeData
    {
        /// <summary>
        /// Server time arrives as a string and must be parsed before it can be used as a number.
        /// </summary>
        [JsonPropertyName("serverTime")] public string ServerTime { get; set; }
    }

    // Bitget
    #region "Get Futures BitCoin Info"
    [Serializable]
    public class FuturesTickerResponse
    {
        [JsonPropertyName("code")]        public string Code { get; set; }
        [JsonPropertyName("msg")]         public string Msg { get; set; }
        [JsonPropertyName("requestTime")] public long RequestTime { get; set; }
        /// <summary>
        /// A list with one entry per ticker; it stays null if the response has no data key.
        /// </summary>
        [JsonPropertyName("data")]        public List<FuturesTickerData> Data { get; set; }
    }

    [Serializable]
    public class FuturesTickerData
    {
        [JsonPropertyName("symbol")] public string symbol { get; set; } // 거래쌍 이름

        /// <summary>
        /// Every price, size and volume field is a string, and double.Parse without a culture
        /// argument uses the current culture's decimal separator.
        /// </summary>
        [JsonPropertyName("lastPr")]         public string lastPr { get; set; }
        [JsonPropertyName("askPr")]          public string askPr { get; set; }
        [JsonPropertyName("bidPr")]          public string bidPr { get; set; }
        [JsonPropertyName("bidSz")]          public string bidSz { get; set; }
        [JsonPropertyName("askSz")]          public string askSz { get; set; } 
        [JsonPropertyName("high24h")]        public string high24h { get; set; } // 당일 최대 가격
        [JsonPropertyName("low24h")]         public string low24h { get; set; } // 당일 최저 가격
        
        [JsonPropertyName("ts")]             public string ts { get; set; } // 그 타임스탬프 
        
        [JsonPropertyName("change24h")]      public string change24h { get; set; } // 전날 기준 변화량
        [JsonPropertyName("baseVolume")]     public string baseVolume { get; set; }
        [JsonPropertyName("quoteVolume")]    public string quoteVolume { get; set; }
        [JsonPropertyName("usdtVolume")]     public string usdtVolume { get; set; }  
        [JsonPropertyName("openUtc")]        public string openUtc { get; set; }
        [JsonPropertyName("changeUtc24h")]   public string changeUtc24h { get; set; }
        [JsonPropertyName("indexPrice")]     public string indexPrice { get; set; }
        [JsonPropertyName("fundingRate")]    public string fundingRate { get; set; }
        [JsonPropertyName("holdingAmount")]  public string holdingAmount { get; set; }
        [JsonPropertyName("deliveryStartTime")]   public string deliveryStartTime { get; set; }
        [JsonPropertyName("deliveryTime")]   public string deliveryTime { get; set; }
        [JsonPropertyName("deliveryStatus")] public string deliveryStatus { get; set; }
        [JsonPropertyName("open24h")]        public string open24h { get; set; } // 24시간 기준 시가
        [JsonPropertyName("markPrice")]      public string markPrice { get; set; }
    }

    #endregion

    #region "Get Futures BitCoin Candle"

    [Serializable]
    public class FuturesCandleResponse
    {
        [JsonPropertyName("code")]        public string Code { get; set; }
        [JsonPropertyName("msg")]         public string Msg { get; set; }
        [JsonPropertyName("requestTime")] public long RequestTime { get; set; }
        /// <summary>
        /// Each inner array is one candle whose values are strings addressed by position; the type
        /// does not say what each position means.
        /// </summary>
        [JsonPropertyName("data")]        public string[][] Data { get; set; }
    }

    #endregion

    #region "Get Futures BitCoin MergeMarketDepth"

    [Serializable]
    public class BitgetFuturesMergeMarketDepthResponse
    {
        [JsonPropertyName("code")]        public string Code { get; set; }
        [JsonPropertyName("msg")]         public string Msg { get; set; }
        [JsonPropertyName("requestTime")] public long RequestTime { get; set; }
        [JsonPropertyName("data")]        public BitgetFuturesMergeMarketDepthData Data { get; set; }
    }

    [Serializable]
    public class BitgetFuturesMergeMarketDepthData
    {
        /// <summary>
        /// Unlike the string fields elsewhere, depth levels are double arrays, so quoted numbers in
        /// asks or bids make deserialization fail with the default options.
        /// </summary>
        [JsonPropertyName("asks")] public double[][] Asks { get; set; }

        [JsonPropertyName("bids")] public double[][] Bids { get; set; }

        [JsonPropertyName("ts")]             public string ts { get; set; }
        [JsonPropertyName("scale")]          public string scale { get; set; }
        [JsonPropertyName("precision")]      public string precision { get; set; }
        [JsonPropertyName("isMaxPrecision")] public string isMaxPrecision { get; set; }
    }

    #endregion

    #region "Get Futures Market Trades"

    [Serializable]
    public class BitgetFuturesMarketTradesResponse
    {
        [JsonPropertyName("code")]        public string Code { get; set; }
        [JsonPropertyName("msg")]         public string Msg { get; set; }
        [JsonPropertyName("requestTime")] public long RequestTime { get; set; }
        /// <summary>
        /// Data is an array here but a List in the ticker response, so callers use Length here and
        /// Count there.
        /// </summary>
        [JsonPropertyName("data")]        public BitgetFuturesMarketTradesData[] Data { get; set; }
    }

    [Serializable]
    public class BitgetFuturesMarketTradesData
    {
        [JsonPropertyName("tradeId")] public string tradeId { get; set; }
        [JsonPropertyName("price")]   public string price { get; set; }
        [JsonPropertyName("size")]    public string size { get; set; }
        [JsonPropertyName("side")]    public string side { get; set; }
        [JsonPropertyName("ts")]      public string ts { get; set; }
        [JsonPropertyName("symbol")]  public string symbol { get; set; }
    }

    #endregion


    #region "Get USD Information"

    [Serializable]
    public class USDInfoResponse
    {
        /// <summary>
        /// Int properties overflow past int.MaxValue, which makes deserialization throw instead of
        /// wrapping.
        /// </summary>
        [JsonPropertyName("pkid")] public int Pkid { get; set; }

        [JsonPropertyName("count")]             public int Count { get; set; }
        /// <summary>
        /// A null list means the key was absent, which is different from an empty list.
        /// </summary>
        [JsonPropertyName("country")]           public List<Country> Country { get; set; }
        [JsonPropertyName("calculatorMessage")] public string CalculatorMessage { get; set; }
    }

    [Serializable]
    public class Country
    {
        /// <summary>
        /// Both values are kept as strings, so any arithmetic on them requires parsing first.
        /// </summary>
        [JsonPropertyName("value")]        public string Value { get; set; }
        [JsonPropertyName("subValue")]     public string SubValue { get; set; }
        [JsonPropertyName("currencyUnit")] public string CurrencyUnit { get; set; }
    }

    #endregion

    #region "Get Upbit market"

    /// <summary>
    /// Describes a single market with no envelope, so a JSON array of markets has to be read into a
    /// collection of this type.
    /// </summary>
    [Serializable]
    public class UpbitMarketListResponse
    {
        [JsonPropertyName("market")]  public string Market { get; set; }
        [JsonPropertyName("korean_name")]  public string KoreanName { get; set; }
        [JsonPropertyName("english_name")]  public string EnglishName { get; set; }
        /// <summary>
        /// Null when market_event is absent, so read Warning and Caution only after a null check.
        /// </summary>
        [JsonPropertyName("market_event")]  public UpbitMarketEventData MarketEvent { get; set; }
    }

    [Serializable]
    public class UpbitMarketEventData
    {
        [JsonPropertyName("warning")]  public bool Warning { get; set; }
        [JsonPropertyName("caution")]  public UpbitMarketCautionData Caution { get; set; }
    }

    [Serializable]
    public class UpbitMarketCautionData
    {
        /// <summary>
        /// The JSON keys are upper case and are matched exactly; a missing flag reads as false.
        /// </summary>
        [JsonPropertyName("PRICE_FLUCTUATIONS")]  public bool PRICE_FLUCTUATIONS { get; set; }
        [JsonPropertyName("TRADING_VOLUME_SOARING")]  public bool TRADING_VOLUME_SOARING { get; set; }
        [JsonPropertyName("DEPOSIT_AMOUNT_SOARING")]  public bool DEPOSIT_AMOUNT_SOARING { get; set; }
        [JsonPropertyName("GLOBAL_PRICE_DIFFERENCES")]  public bool GLOBAL_PRICE_DIFFERENCES { get; set; }
        [JsonPropertyName("CONCENTRATION_OF_SMALL_ACCOUNTS")]  public bool CONCENTRATION_OF_SMALL_ACCOUNTS { get; set; }
    }

    #endregion

    #endregion

}
