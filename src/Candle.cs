using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace DrareMex
{
    [Serializable]

    public class Candle
    {
        // X trục thời gian (giả sử bạn sẽ dùng giá trị timestamp, ví dụ long hoặc DateTime)
        public DateTime Time { get; set; }

        // Giá mở (Open)
        public double Open { get; set; }

        // Giá cao nhất (High)
        public double High { get; set; }

        // Giá thấp nhất (Low)
        public double Low { get; set; }

        // Giá đóng cửa (Close)
        public double Close { get; set; }

        //base volume
        public double Volume { get; set; }

        public double VolumeBase { get; set; }
        public double TurnoverQuote { get; set; }

        /// <summary>
        /// Typical price is the plain mean of high, low and close.
        /// </summary>
        public double Typical => (High + Low + Close) / 3.0;

        /// <summary>
        /// A missing buy or sell volume counts as zero, so a bar with only BuyVolume reports all of
        /// it as delta.
        /// </summary>
        public double DeltaVolume => this.BuyVolume.GetValueOrDefault() - this.SellVolume.GetValueOrDefault();

        public double? BuyVolume;

        public double? SellVolume;



    }


}
