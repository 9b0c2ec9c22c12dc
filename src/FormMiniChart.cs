/*
 * Keeps one small candlestick chart current by polling candles through
 * _BitgetFuturesCandleHttpClient for strSymbolBuffer at eChartTypeBuffer once a second, for as
 * long as FormMain.pMain.bIsLicense stays true. Each pass parses the response rows into a fresh
 * list and, in chart mode 1, passes it to ConvertToHeikinAshi. It then swaps the list into
 * candleList and calls DrawMiniChart, but only when the newest candle's volume differs from
 * fVolumeOld. The polling loop and DrawMiniChart share candleList and the one bitmap and Graphics
 * made in the constructor. Polling starts only when StartTaskReciveCandleData is called.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DrareMex
{
    /// <summary>
    /// FormTrading 의 미니 차트 하나: 심볼 하나의 15분 봉을 폴링해 그린다.
    /// </summary>
    public class FormMiniChart : Form
    {
        /// <summary>
        /// Read once at the start of every poll, so assigning a new symbol switches the chart on
        /// the next pass.
        /// </summary>
        public string strSymbolBuffer = "BTCUSDT";
        // 메인 차트의 기본 타임프레임
        public ChartType eChartTypeBuffer = ChartType.Min15;
        /// <summary>
        /// Volume of the newest candle last drawn; any different value, including after it is reset
        /// to 0, triggers a redraw.
        /// </summary>
        public double fVolumeOld = 0;

        public List<CandleData> candleList = new List<CandleData>();
        public BitgetFuturesCandleHttpClient _BitgetFuturesCandleHttpClient = new BitgetFuturesCandleHttpClient();

        public PictureBox pictureBoxMiniChart;
        public Bitmap cMiniChartBitmap;
        /// <summary>
        /// Bound to cMiniChartBitmap, so every draw goes straight into the image the PictureBox
        /// shows.
        /// </summary>
        private Graphics g;

        public FormMiniChart()
        {
            FormBorderStyle = FormBorderStyle.None;
            ClientSize = new Size(177, 237);

            pictureBoxMiniChart = new PictureBox { Location = new Point(0, 0), Size = ClientSize };
            Controls.Add(pictureBoxMiniChart);

            // The bitmap is sized once from the 177x237 client area, and DrawMiniChart takes its
            // layout from these dimensions.
            cMiniChartBitmap = new Bitmap(ClientSize.Width, ClientSize.Height);
            g = Graphics.FromImage(cMiniChartBitmap);
            pictureBoxMiniChart.Image = cMiniChartBitmap;
        }

        /// <summary>
        /// WhenAny over a single task completes when the polling loop ends and does not rethrow a
        /// fault from it.
        /// </summary>
        public async Task StartTaskReciveCandleData()
        {
            Task taskReciveCandleData = TaskReciveCandleData();
            await Task.WhenAny(taskReciveCandleData);
        }

        private async Task TaskReciveCandleData()
        {
            // The flag is checked once per pass, so clearing it stops polling after the current
            // one-second delay.
            while (FormMain.pMain.bIsLicense)
            {
                try
                {
                    // Local copy, so the request and the Symbol field of every candle use one
                    // symbol even if the buffer changes during the await.
                    string strSymbol = strSymbolBuffer;
                    var candleResponse = System.Text.Json.JsonSerializer.Deserialize<FuturesCandleResponse>(
                        await _BitgetFuturesCandleHttpClient.GetFuturesCandlesAsync(strSymbol, eChartTypeBuffer));

                    if (candleResponse.Msg == "success" && candleResponse.Data.Length > 0)
                    {
                        List<CandleData> candleList_Recv = new List<CandleData>();
                        // Each row is read as time, open, high, low, close, volume; a row that
                        // fails any parse is dropped rather than ending the pass.
                        foreach (string[] row in candleResponse.Data)
                        {
                            // Invariant culture with AllowThousands accepts "1,234.5" whatever the
                            // PC's locale decimal separator is.
                            if (long.TryParse(row[0], out long iTime) && double.TryParse(row[1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double fOpen) &&
                                double.TryParse(row[2], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double fHigh) && double.TryParse(row[3], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double fLow) &&
                                double.TryParse(row[4], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double fClose) && double.TryParse(row[5], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double fVolume))
                            {
                                candleList_Recv.Add(new CandleData { Symbol = strSymbol, CandleType = eChartTypeBuffer, Time = _Object.UnixTimeStampToDateTime(iTime), Open = fOpen, High = fHigh, Low = fLow, Close = fClose, Volume = fVolume });
                            }
                        }

                        // 마지막 거래량이 바뀌었을 때만 다시 그린다 (메뉴 버튼은 fVolumeOld 를 0 으로 만든다)
                        if (candleList_Recv.Count > 0 && candleList_Recv[candleList_Recv.Count - 1].Volume != fVolumeOld)
                        {
                            fVolumeOld = candleList_Recv[candleList_Recv.Count - 1].Volume;
                            if (FormMiniChartMenu.nChartMode == 1)
                            {
                                // The return value is not used, so any conversion must act on
                                // candleList_Recv itself.
                                FormChartMain.pMain.ConvertToHeikinAshi(candleList_Recv);
                            }
                            candleList = candleList_Recv;
                            DrawMiniChart();
                        }
                    }
                }
                catch (Exception err)
                {
                    // Failures, including a null or malformed response, are only logged; the loop
                    // retries after the delay.
                    Console.WriteLine("Error in FormMiniChart TaskReciveCandleData: " + err.Message);
                }

                // Applied after failures too, which caps requests at about one per second.
                await Task.Delay(1000);
            }
        }

        /// <summary>
        /// 폭에 맞는 최근 캔들만 그린다 (캔들 폭 3px + 간격 1px).
        /// </summary>
        public void DrawMiniChart()
        {
            int nWidth = cMiniChartBitmap.Width, nHeight = cMiniChartBitmap.Height;
            // nTop leaves 22 px at the top for the symbol and price caption; nBottom keeps a 6 px
            // bottom margin.
            int nTop = 22, nBottom = nHeight - 6;

            g.FillRectangle(_Brush.BrushCandleChartBack, 0, 0, nWidth, nHeight);
            g.DrawImage(Properties.Resources.TradingMiniChartBack, 0, 0, nWidth, nHeight);

            // Each candle takes 4 px, so a 177 px bitmap shows (177 - 4) / 4 = 43 of the newest
            // candles. The loop calls this method only after assigning a non-empty list, which Max
            // and Min below require.
            var visible = candleList.Skip(Math.Max(0, candleList.Count - (nWidth - 4) / 4)).ToList();
            double maxHigh = visible.Max(c => c.High), minLow = visible.Min(c => c.Low);
            double range = maxHigh - minLow;
            // With a flat range every price maps to nBottom instead of dividing by zero.
            if (range == 0) range = 1;
            // Linear map from minLow..maxHigh to nBottom..nTop: with minLow 100, maxHigh 110, nTop
            // 22 and nBottom 231, price 105 gives 231 - 0.5 * 209 = 126.5, truncated to 126.
            Func<double, int> ToY = price => (int)(nBottom - (price - minLow) / range * (nBottom - nTop));

            for (int i = 0; i < visible.Count; i++)
            {
                CandleData c = visible[i];
                Brush brush = c.Close >= c.Open ? _Brush.BrushCandleChartUp : _Brush.BrushCandleChartDown;
                // Candle 0 starts at x 2 and candle 42 at x 170, so its 3 px body ends at x 172.
                int nX = 2 + i * 4;
                int nBodyTop = ToY(Math.Max(c.Open, c.Close));
                int nBodyBottom = ToY(Math.Min(c.Open, c.Close));
                // The 1 px wick sits on the body's middle column; the +1 keeps a candle with equal
                // high and low visible.
                g.FillRectangle(brush, nX + 1, ToY(c.High), 1, ToY(c.Low) - ToY(c.High) + 1);
                g.FillRectangle(brush, nX, nBodyTop, 3, nBodyBottom - nBodyTop + 1);
            }

            CandleData last = candleList[candleList.Count - 1];
            // The close is formatted with default double formatting in the current culture.
            g.DrawString(strSymbolBuffer + "  " + last.Close, _Font.FontCandleChartDate, _Brush.BrushCandleChartMouseDate, 2, 4);
            // The bitmap object itself stays the same, so the PictureBox must be invalidated to
            // repaint.
            pictureBoxMiniChart.Invalidate();
        }
    }
}
