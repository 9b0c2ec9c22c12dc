/*
 * Paints the main candlestick chart onto the shared Graphics object g and handles the input that
 * moves or resizes it. DrawMainBack lays down the background, price grid and time axis,
 * DrawMainCandle draws the candles and price-axis labels, and DrawMainCandleMouse adds the
 * crosshair, price readout and per-candle info on top. All of them read the same visible-window
 * state: candle indices nCandleStartIndex to nCandleLastIndex paired with pixel slots
 * nChartGridStartIndex to nChartGridLastIndex, plus the chart geometry fields. DrawMainBack fills
 * the whole picture box, so it has to run before the other draw methods in a frame or it paints
 * over them. The wheel handler changes the candle width and gap buffers, and the scrollbar handler
 * sets nLastIndexOffset for the code that picks the visible window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DrareMex
{
    // FormChartMain
    public partial class FormChartMain : Form
    {
        /// <summary>
        /// Finds the candle under the mouse by testing nMouseX against each visible body's pixel
        /// span. It then draws the crosshair, the measuring line, the price under the cursor, the
        /// date label and that candle's values. When the mouse is outside the chart area, it shows
        /// the values of the newest candle in candleList instead.
        /// </summary>
        public void DrawMainCandleMouse()
        {
            // X values at or beyond nCandleChartWidth fall on the price-axis strip, so they take
            // the newest-candle path below.
            if (nMouseX >= 0 && nMouseX < nCandleChartWidth)
            {
                // i walks candle indices and j walks the matching pixel slots in step. The loop
                // stops when either range runs out, so a mismatch in the two ranges cannot overrun
                // the pixel lists.
                for (int i = nCandleStartIndex, j = nChartGridStartIndex; i <= nCandleLastIndex && j <= nChartGridLastIndex; i++, j++)
                {
                    // The hit test includes both edges of the body. If the mouse is in a gap
                    // between bodies, no candle matches and nothing is drawn for this frame.
                    if (nMouseX >= nListCandleBodyPixelX[j]
                        && nMouseX <=
                            nListCandleBodyPixelX[j] + (int)fCandleBodyWidth)
                    {
                        if (bDrawCross)
                        {
                            g.DrawLine(_Pen.PenCandleCharMouseDash, nMouseX, 20, nMouseX, nCandlePictureBoxHeight);
                        }

                        if (nMouseY >= 0)
                        {
                            if (bDrawCross)
                            {
                                g.DrawLine(_Pen.PenCandleCharMouseDash, 0, nMouseY, nCandleChartWidth, nMouseY);
                            }

                            if (bIsMousePerMoving)  //true일 경우에만 mousePer 값과 Red Dash Cue 표시
                            {
                                // The percentage runs from the price where the measurement started
                                // to the price under the cursor. For example, a start of 100 and a
                                // last price of 105 give 5.000%.
                                fMousePer = ((fMousePriceLast / fMousePriceStart) - 1) * 100.0;

                                // The 80-pixel label would overflow the right edge here, so it is
                                // pinned to end at the chart edge instead of sitting right of the
                                // cursor.
                                if (nMouseX + 80 > nCandleChartWidth)
                                {
                                    g.DrawLine(_Pen.PenMousePerDash, nMousePerSX, nMousePerSY, nMouseX, nMouseY);

                                    g.FillRectangle(_Brush.MousePer, nCandleChartWidth - 80, nMouseY - 15, 80, 15);

                                    g.DrawString(string.Format("{0:#,0.000}%", fMousePer),
                                                _Font.FontCandleChartCandleInfo, Brushes.Black,
                                                nCandleChartWidth - 80, nMouseY - 15);
                                }
                                else
                                {
                                    g.DrawLine(_Pen.PenMousePerDash, nMousePerSX, nMousePerSY, nMouseX, nMouseY);

                                    g.FillRectangle(_Brush.MousePer, nMouseX + 1, nMouseY - 15, 80, 15);

                                    g.DrawString(string.Format("{0:#,0.000}%", fMousePer),
                                        _Font.FontCandleChartCandleInfo, Brushes.Black, nMouseX + 1, nMouseY - 15);
                                }
                            }
                        }

                        if (bDrawCross)
                        {
                            // Gives a label such as 03/07 14:30, built from separate parts and
                            // centred roughly on the cursor by the offset of 35 in the 70-pixel
                            // box.
                            string strDate = candleList[i].Time.ToString("MM") + "/" + candleList[i].Time.ToString("dd")
                                + candleList[i].Time.ToString(" HH:mm");

                            g.FillRectangle(_Brush.BrushCandleChartMouseDate, nMouseX - 35, nCandleChartBottomPixel + 1, 70, 15);

                            g.DrawString(strDate,
                                _Font.FontCandleChartDate, Brushes.White, nMouseX - 32, nCandleChartBottomPixel + 3);
                        }

                        // The price range is taken from the visible window only, so the cursor
                        // price matches the scale DrawMainCandle used for the same frame.
                        List<CandleData> candleList1 = candleList.Skip(nCandleStartIndex).Take(fVisibleCount).ToList();

                        if (candleList1.Count == 0)
                        {
                            return;
                        }

                        double maxHigh = candleList1.Max(c => c.High);
                        double minLow = candleList1.Min(c => c.Low);
                        double priceRange = maxHigh - minLow;

                        // A flat window with no range would divide by zero later, so the range is
                        // forced to 1.
                        if (priceRange == 0)
                        {
                            priceRange = 1;
                        }

                        // nPoint is the larger count of digits after the '.' in the default string
                        // form of maxHigh and minLow. For example, 12.345 and 11.2 give 3. Every
                        // price in the readout uses this count.
                        int nPoint = 0;
                        string[] strCountPoint;

                        strCountPoint = maxHigh.ToString().Split('.');
                        if (strCountPoint.Count() >= 2 && nPoint < strCountPoint[1].Length)
                        {
                            nPoint = strCountPoint[1].Length;
                        }

                        strCountPoint = minLow.ToString().Split('.');
                        if (strCountPoint.Count() >= 2 && nPoint < strCountPoint[1].Length)
                        {
                            nPoint = strCountPoint[1].Length;
                        }

                        if (nMouseY >= 0 && bDrawCross)
                        {
                            // This inverts DrawMainCandle's price-to-y mapping, treating y = 20 as
                            // the top of the range. For example, with maxHigh 110, minLow 100,
                            // height 400 and mouseY 220, dPrice is 5 and the label reads 105.
                            double dPrice = (priceRange) * ((double)(nMouseY - 20) / (double)nCandleChartHeight);
                            string strValue = _Object.doubleToDot(maxHigh - dPrice, nPoint);

                            g.FillRectangle(_Brush.BrushCandleChartMouseDate, nCandleChartWidth + 2, nMouseY - 8, 65, 16);

                            g.DrawString(strValue, _Font.FontCandleChartDate, Brushes.White, nCandleChartWidth + 2, nMouseY - 6);

                            // Stored every frame so a measurement can start from the current
                            // cursor price. fMousePriceLast follows it only while a measurement is
                            // in progress.
                            fMousePriceCurrent = maxHigh - dPrice;

                            if (bIsMousePerMoving)
                            {
                                fMousePriceLast = fMousePriceCurrent;
                            }
                        }

                        string strHigh = _Object.doubleToDot(candleList[i].High, nPoint);
                        string strLow = _Object.doubleToDot(candleList[i].Low, nPoint);
                        string strOpen = _Object.doubleToDot(candleList[i].Open, nPoint);
                        string strClose = _Object.doubleToDot(candleList[i].Close, nPoint);
                        string strVolume = "";

                        // Volume is scaled to the largest matching unit with three decimals. For
                        // example, 2,500,000 becomes 2.500M and 999 stays 999.000.
                        if (candleList[i].Volume >= 1e12)
                        {
                            strVolume = string.Format("{0:#,0.000}T", candleList[i].Volume / 1e12);
                        }
                        else if (candleList[i].Volume >= 1e9)
                        {
                            strVolume = string.Format("{0:#,0.000}B", candleList[i].Volume / 1e9);
                        }
                        else if (candleList[i].Volume >= 1e6)
                        {
                            strVolume = string.Format("{0:#,0.000}M", candleList[i].Volume / 1e6);
                        }
                        else if (candleList[i].Volume >= 1e3)
                        {
                            strVolume = string.Format("{0:#,0.000}K", candleList[i].Volume / 1e3);
                        }
                        else
                        {
                            strVolume = string.Format("{0:#,0.000} ", candleList[i].Volume);
                        }

                        double dPriceGap = candleList[i].Close - candleList[i].Open;
                        // This is the close-to-open change in percent. For example, open 100 and
                        // close 98 give -2.000%.
                        double dPriceGapPer = 100.0 * (candleList[i].Close / candleList[i].Open) - 100.0;

                        string strPriceGap = _Object.doubleToDot(dPriceGap, nPoint);
                        string strPriceGapPer = string.Format("{0:#,0.000}%", dPriceGapPer);

                        // The high, low, open, close, volume and close-minus-open values are
                        // joined into one line drawn at the top-left. Its colour is chosen by the
                        // close >= open test below.
                        string strCandleInfo = "고:" + strHigh + " 저:" + strLow + " 시:" + strOpen
                            + " 종:" + strClose + " 거래량:" + strVolume + " 시가대비:" + strPriceGap + " ( " + strPriceGapPer + " )";

                        // GREEN RED 폰트 색상 변경하여 상승/하락 구분
                        if (candleList[i].Close >= candleList[i].Open)
                        {
                            g.DrawString(strCandleInfo, _Font.FontCandleChartCandleInfo, _Brush.BrushCandleChartUp, 2, 3);
                        }
                        else
                        {
                            g.DrawString(strCandleInfo, _Font.FontCandleChartCandleInfo, _Brush.BrushCandleChartDown, 2, 3);
                        }

                        // The AI panel needs both the toggle and a positive nGrade. AiMetaLine is
                        // indexed with the same i as candleList, so a meta line calculated on
                        // another candle list skips the panel.
                        if (bDrawMetaInfoWindow == true && nGrade > 0 && AiMetaLine.Count == candleList.Count)
                        {
                            // The panel goes on the opposite half from the cursor so it does not
                            // cover the candle being inspected. With the cursor on the left half
                            // it is drawn at x 700, otherwise at x 0.
                            if (nMouseX < nCandleChartWidth / 2)
                            {
                                g.FillRectangle(_Brush.AlphaMetaInfoBack, 700, 62, 170, 210);
                                //MetaLine Info Display	
                                g.DrawString("META Line - AI Data",
                                                _Font.FontMetaChartTitle, _Brush.AlphaMetaInfoDeepPink, 702, 65);

                                g.DrawString("META Line:" + AiMetaLine[i].MetaLine.ToString("F03"),
                                                _Font.FontMetaChartInfo, _Brush.AlphaMetaInfoSkyBlue, 702, 85);

                                g.DrawString("Score Raw:" + AiMetaLine[i].ScoreRaw.ToString("F03"),
                                                _Font.FontMetaChartInfo, _Brush.AlphaMetaInfoSkyBlue, 702, 100);
                                g.DrawString("Score Final:" + AiMetaLine[i].ScoreFinal.ToString("F03"),
                                                _Font.FontMetaChartInfo, _Brush.AlphaMetaInfoSkyBlue, 702, 115);
                                g.DrawString("Market Mode:" + AiMetaLine[i].MarketMode.ToString(),
                                                _Font.FontMetaChartInfo, _Brush.AlphaMetaInfoSkyBlue, 702, 130);
                                g.DrawString("Smart Signal:" + AiMetaLine[i].SmartSignal.ToString(),
                                                _Font.FontMetaChartInfo, _Brush.AlphaMetaInfoSkyBlue, 702, 145);

                                g.DrawString("CCI:" + AiMetaLine[i].Cci.ToString("F03"),
                                                _Font.FontMetaChartInfo, _Brush.AlphaMetaInfoWhite, 702, 165);
                                g.DrawString("QQE:" + AiMetaLine[i].Qqe.ToString("F03"),
                                                _Font.FontMetaChartInfo, _Brush.AlphaMetaInfoWhite, 702, 180);
                                g.DrawString("QQE Signal:" + AiMetaLine[i].QqeSignal.ToString("F03"),
                                                _Font.FontMetaChartInfo, _Brush.AlphaMetaInfoWhite, 702, 195);
                                g.DrawString("Volume Spike:" + AiMetaLine[i].IsVolumeSpike.ToString(),
                                                _Font.FontMetaChartInfo, _Brush.AlphaMetaInfoWhite, 702, 210);
                                g.DrawString("ATR:" + AiMetaLine[i].Atr.ToString("F03"),
                                                _Font.FontMetaChartInfo, _Brush.AlphaMetaInfoWhite, 702, 225);
                                g.DrawString("ATR Ratio:" + AiMetaLine[i].AtrRatio.ToString("F03"),
                                                _Font.FontMetaChartInfo, _Brush.AlphaMetaInfoWhite, 702, 240);
                                g.DrawString("META Slope Deg:" + AiMetaLine[i].MetaSlopeDeg.ToString("F03"),
                                                _Font.FontMetaChartInfo, _Brush.AlphaMetaInfoWhite, 702, 255);
                            }
                            else
                            {
                                g.FillRectangle(_Brush.AlphaMetaInfoBack, 0, 62, 170, 210);
                                //MetaLine Info Display	
                                g.DrawString("META Line - AI Data",
                                                _Font.FontMetaChartTitle, _Brush.AlphaMetaInfoDeepPink, 2, 65);

                                g.DrawString("META Line:" + AiMetaLine[i].MetaLine.ToString("F03"),
                                                _Font.FontMetaChartInfo, _Brush.AlphaMetaInfoSkyBlue, 2, 85);

                                g.DrawString("Score Raw:" + AiMetaLine[i].ScoreRaw.ToString("F03"),
                                                _Font.FontMetaChartInfo, _Brush.AlphaMetaInfoSkyBlue, 2, 100);
                                g.DrawString("Score Final:" + AiMetaLine[i].ScoreFinal.ToString("F03"),
                                                _Font.FontMetaChartInfo, _Brush.AlphaMetaInfoSkyBlue, 2, 115);
                                g.DrawString("Market Mode:" + AiMetaLine[i].MarketMode.ToString(),
                                                _Font.FontMetaChartInfo, _Brush.AlphaMetaInfoSkyBlue, 2, 130);
                                g.DrawString("Smart Signal:" + AiMetaLine[i].SmartSignal.ToString(),
                                                _Font.FontMetaChartInfo, _Brush.AlphaMetaInfoSkyBlue, 2, 145);

                                g.DrawString("CCI:" + AiMetaLine[i].Cci.ToString("F03"),
                                                _Font.FontMetaChartInfo, _Brush.AlphaMetaInfoWhite, 2, 165);
                                g.DrawString("QQE:" + AiMetaLine[i].Qqe.ToString("F03"),
                                                _Font.FontMetaChartInfo, _Brush.AlphaMetaInfoWhite, 2, 180);
                                g.DrawString("QQE Signal:" + AiMetaLine[i].QqeSignal.ToString("F03"),
                                                _Font.FontMetaChartInfo, _Brush.AlphaMetaInfoWhite, 2, 195);
                                g.DrawString("Volume Spike:" + AiMetaLine[i].IsVolumeSpike.ToString(),
                                                _Font.FontMetaChartInfo, _Brush.AlphaMetaInfoWhite, 2, 210);
                                g.DrawString("ATR:" + AiMetaLine[i].Atr.ToString("F03"),
                                                _Font.FontMetaChartInfo, _Brush.AlphaMetaInfoWhite, 2, 225);
                                g.DrawString("ATR Ratio:" + AiMetaLine[i].AtrRatio.ToString("F03"),
                                                _Font.FontMetaChartInfo, _Brush.AlphaMetaInfoWhite, 2, 240);
                                g.DrawString("META Slope Deg:" + AiMetaLine[i].MetaSlopeDeg.ToString("F03"),
                                                _Font.FontMetaChartInfo, _Brush.AlphaMetaInfoWhite, 2, 255);
                            }
                        }
                        break;  //for(int i 루프 중단
                    }
                }
            }
            else
            {
                // With no candle under the mouse, the decimal count still comes from the visible
                // window, but the values shown are those of the last element of candleList. That
                // candle can differ from the last visible one when the chart is scrolled back.
                List<CandleData> candleList1 = candleList.Skip(nCandleStartIndex).Take(fVisibleCount).ToList();

                if (candleList1.Count == 0)
                {
                    return;
                }

                double maxHigh = candleList1.Max(c => c.High);
                double minLow = candleList1.Min(c => c.Low);
                double priceRange = maxHigh - minLow;

                int nPoint = 0;
                string[] strCountPoint;

                strCountPoint = maxHigh.ToString().Split('.');

                if (strCountPoint.Count() >= 2 && nPoint < strCountPoint[1].Length)
                {
                    nPoint = strCountPoint[1].Length;
                }

                strCountPoint = minLow.ToString().Split('.');

                if (strCountPoint.Count() >= 2 && nPoint < strCountPoint[1].Length)
                {
                    nPoint = strCountPoint[1].Length;
                }

                int nIdx = candleList.Count - 1;
                string strHigh = _Object.doubleToDot(candleList[nIdx].High, nPoint);
                string strLow = _Object.doubleToDot(candleList[nIdx].Low, nPoint);
                string strOpen = _Object.doubleToDot(candleList[nIdx].Open, nPoint);
                string strClose = _Object.doubleToDot(candleList[nIdx].Close, nPoint);
                string strVolume = "";

                if (candleList[nIdx].Volume >= 1e12)
                {
                    strVolume = string.Format("{0:#,0.000}T", candleList[nIdx].Volume / 1e12);
                }
                else if (candleList[nIdx].Volume >= 1e9)
                {
                    strVolume = string.Format("{0:#,0.000}B", candleList[nIdx].Volume / 1e9);
                }
                else if (candleList[nIdx].Volume >= 1e6)
                {
                    strVolume = string.Format("{0:#,0.000}M", candleList[nIdx].Volume / 1e6);
                }
                else if (candleList[nIdx].Volume >= 1e3)
                {
                    strVolume = string.Format("{0:#,0.000}K", candleList[nIdx].Volume / 1e3);
                }
                else
                {
                    strVolume = string.Format("{0:#,0.000} ", candleList[nIdx].Volume);
                }

                double dPriceGap = candleList[nIdx].Close - candleList[nIdx].Open;
                double dPriceGapPer = 100.0 * (candleList[nIdx].Close / candleList[nIdx].Open) - 100.0;

                string strPriceGap = _Object.doubleToDot(dPriceGap, nPoint);
                string strPriceGapPer = string.Format("{0:#,0.000}%", dPriceGapPer);

                string strCandleInfo = "고:" + strHigh + " 저:" + strLow + " 시:" + strOpen
                    + " 종:" + strClose + " 거래량:" + strVolume + " 시가대비:" + strPriceGap + " ( " + strPriceGapPer + " )";

                // GREEN RED 폰트 색상 변경하여 상승/하락 구분
                if (candleList[nIdx].Close >= candleList[nIdx].Open)
                {
                    g.DrawString(strCandleInfo, _Font.FontCandleChartCandleInfo, _Brush.BrushCandleChartUp, 2, 3);
                }
                else
                {
                    g.DrawString(strCandleInfo, _Font.FontCandleChartCandleInfo, _Brush.BrushCandleChartDown, 2, 3);
                }

                // The same AI panel is drawn here at the left edge only, for the newest candle.
                if (bDrawMetaInfoWindow == true && nGrade > 0 && AiMetaLine.Count == candleList.Count)
                {
                    g.FillRectangle(_Brush.AlphaMetaInfoBack, 0, 62, 170, 210);
                    //MetaLine Info Display	
                    g.DrawString("META Line - AI Data",
                                    _Font.FontMetaChartTitle, _Brush.AlphaMetaInfoDeepPink, 2, 65);

                    g.DrawString("META Line:" + AiMetaLine[nIdx].MetaLine.ToString("F03"),
                                    _Font.FontMetaChartInfo, _Brush.AlphaMetaInfoSkyBlue, 2, 85);

                    g.DrawString("Score Raw:" + AiMetaLine[nIdx].ScoreRaw.ToString("F03"),
                                    _Font.FontMetaChartInfo, _Brush.AlphaMetaInfoSkyBlue, 2, 100);
                    g.DrawString("Score Final:" + AiMetaLine[nIdx].ScoreFinal.ToString("F03"),
                                    _Font.FontMetaChartInfo, _Brush.AlphaMetaInfoSkyBlue, 2, 115);
                    g.DrawString("Market Mode:" + AiMetaLine[nIdx].MarketMode.ToString(),
                                    _Font.FontMetaChartInfo, _Brush.AlphaMetaInfoSkyBlue, 2, 130);
                    g.DrawString("Smart Signal:" + AiMetaLine[nIdx].SmartSignal.ToString(),
                                    _Font.FontMetaChartInfo, _Brush.AlphaMetaInfoSkyBlue, 2, 145);

                    g.DrawString("CCI:" + AiMetaLine[nIdx].Cci.ToString("F03"),
                                    _Font.FontMetaChartInfo, _Brush.AlphaMetaInfoWhite, 2, 165);
                    g.DrawString("QQE:" + AiMetaLine[nIdx].Qqe.ToString("F03"),
                                    _Font.FontMetaChartInfo, _Brush.AlphaMetaInfoWhite, 2, 180);
                    g.DrawString("QQE Signal:" + AiMetaLine[nIdx].QqeSignal.ToString("F03"),
                                    _Font.FontMetaChartInfo, _Brush.AlphaMetaInfoWhite, 2, 195);
                    g.DrawString("Volume Spike:" + AiMetaLine[nIdx].IsVolumeSpike.ToString(),
                                    _Font.FontMetaChartInfo, _Brush.AlphaMetaInfoWhite, 2, 210);
                    g.DrawString("ATR:" + AiMetaLine[nIdx].Atr.ToString("F03"),
                                    _Font.FontMetaChartInfo, _Brush.AlphaMetaInfoWhite, 2, 225);
                    g.DrawString("ATR Ratio:" + AiMetaLine[nIdx].AtrRatio.ToString("F03"),
                                    _Font.FontMetaChartInfo, _Brush.AlphaMetaInfoWhite, 2, 240);
                    g.DrawString("META Slope Deg:" + AiMetaLine[nIdx].MetaSlopeDeg.ToString("F03"),
                                    _Font.FontMetaChartInfo, _Brush.AlphaMetaInfoWhite, 2, 255);
                }
            }
        }
        /// <summary>
        /// The summary band is drawn only when nGrade is positive. Its text is read from a static
        /// field of SpikeEngineV8ScanResultSignal, so the band shows whatever that field held when
        /// the frame was drawn.
        /// </summary>
        public void DrawSummaryMessage()
        {
            if (nGrade <= 0)
            {
                return;
            }

            string matchedText = SpikeEngineV8ScanResultSignal.summaryMsgCompact_Natural;

            g.FillRectangle(_Brush.BrushAlphaSummaryMessageBack, 2, 21, 550, 40);

            g.DrawString(matchedText,
                _Font.FontSummaryMessage, _Brush.BrushAlphaSummaryMessage, 2, 22);
        }

        /// <summary>
        /// Draws fixed watermark text at a fixed position in the chart area.
        /// </summary>
        public void DrawWaterMark()
        {
            g.DrawString("https://signal-chart.example",
                _Font.FontWaterMark, _Brush.BrushWaterMark, 300, 230);
        }

        /// <summary>
        /// Draws each visible candle as a wick line and a filled body scaled to the visible
        /// high/low range. It then draws the price-axis labels and a dashed marker at the last
        /// visible candle's close.
        /// </summary>
        public void DrawMainCandle()
        {
            // Skip/Take clamp to the list, so an empty window ends drawing before Max/Min would
            // throw on an empty sequence.
            List<CandleData> candleList1 = candleList.Skip(nCandleStartIndex).Take(fVisibleCount).ToList();

            if (candleList1.Count == 0)
            {
                return;
            }

            double maxHigh = candleList1.Max(c => c.High);
            double minLow = candleList1.Min(c => c.Low);
            double priceRange = maxHigh - minLow;

            if (priceRange == 0)
            {
                priceRange = 1;
            }

            Color candleColor;

            // Despite its name, this holds a pixel y coordinate for the close of the last visible
            // candle, not a price.
            int lastClosePrice = 0;
            
            for (int i = nCandleStartIndex, j = nChartGridStartIndex; i <= nCandleLastIndex && j <= nChartGridLastIndex; i++, j++)
            {
                // Maps a price to y with minLow at the bottom edge and maxHigh nCandleChartHeight
                // pixels above it. For example, with bottom 420, height 400, minLow 100 and range
                // 10, a price of 105 lands at y 220.
                double yHigh = nCandleChartBottomPixel - (candleList[i].High - minLow) / priceRange * nCandleChartHeight;

                double yLow = nCandleChartBottomPixel - (candleList[i].Low - minLow) / priceRange * nCandleChartHeight;

                double yOpen = nCandleChartBottomPixel - (candleList[i].Open - minLow) / priceRange * nCandleChartHeight;

                double yClose = nCandleChartBottomPixel - (candleList[i].Close - minLow) / priceRange * nCandleChartHeight;

                // Candles with close equal to open count as up and use the up colour.
                candleColor = (candleList[i].Close >= candleList[i].Open)
                    ? _Color.CandleColorUp : _Color.CandleColorDown;

                Pen candlePen = new Pen(candleColor);
                g.DrawLine(candlePen, nListCandleLinePixelX[j],
                           (int)yHigh, nListCandleLinePixelX[j], (int)yLow);

                double yTopBody = Math.Min(yOpen, yClose);
                double bodyHeight = Math.Abs(yOpen - yClose);

                // A candle whose open and close map to the same pixel still gets a one-pixel body
                // so it stays visible.
                if (bodyHeight < 1)
                {
                    bodyHeight = 1;
                }

                g.FillRectangle(new SolidBrush(candleColor), nListCandleBodyPixelX[j],
                    (int)yTopBody, (int)fCandleBodyWidth, (int)bodyHeight);

                // Only the last visible candle sets the marker position.
                if (i == nCandleLastIndex)
                {
                    // A smaller y means a higher price, so yClose <= yOpen is the up case. In that
                    // case the close is at the top of the body.
                    if (yClose <= yOpen) // Close가 Open보다 크거나 같으면 (상승)
                    {
                        lastClosePrice = (int)yTopBody;
                    }
                    else // Close가 Open보다 작으면 (하락)
                    {
                        // For a down candle the close is the bottom of the body. The -1 keeps the
                        // marker on the body's last filled row.
                        lastClosePrice = (int)yTopBody + (int)bodyHeight - 1;
                    }
                }
            }

            int nPoint = 0;
            string[] strCountPoint;

            strCountPoint = maxHigh.ToString().Split('.');
            if (strCountPoint.Count() >= 2 && nPoint < strCountPoint[1].Length)
            {
                nPoint = strCountPoint[1].Length;
            }

            strCountPoint = minLow.ToString().Split('.');
            if (strCountPoint.Count() >= 2 && nPoint < strCountPoint[1].Length)
            {
                nPoint = strCountPoint[1].Length;
            }

            // The top and bottom labels show the exact maxHigh and minLow, coloured with the up
            // and down brushes.
            string strNewMax = _Object.doubleToDot(maxHigh, nPoint);
            string strNewMin = _Object.doubleToDot(minLow, nPoint);
            string strNewPrice = "";

            g.DrawString(strNewMax,
                _Font.FontCandleChartDate, _Brush.BrushCandleChartUp, nCandleChartWidth + 2, nCandleChartTopPixel - 5);

            g.DrawString(strNewMin,
                _Font.FontCandleChartDate, _Brush.BrushCandleChartDown, nCandleChartWidth + 2, nCandleChartBottomPixel - 5);

            // Four inner labels sit on the same y positions as DrawMainBack's light grid lines.
            // For example, with minLow 100 and maxHigh 110, i = 1 to 4 give 108, 106, 104 and 102.
            for (int i = 1; i < 5; i++)
            {
                // The 5f makes the fraction floating point. With integer division, (5 - i) / 5
                // would be 0 for every i.
                strNewPrice = _Object.doubleToDot(minLow + ((maxHigh - minLow) * ((5 - i) / 5f)), nPoint);
                g.DrawString(strNewPrice, _Font.FontCandleChartDate, _Brush.BrushCandleChartPriceGrid,
                    nCandleChartWidth + 2, nCandleChartTopPixel + (nCandleChartHeight / 5 * i));
            }

            // The dashed line runs across the full chart width. The price badge in the axis strip
            // uses the up or down colour of the last visible candle.
            if (candleList[nCandleLastIndex].Close >= candleList[nCandleLastIndex].Open)
            {
                g.DrawLine(_Pen.PenCandleChartLastPriceUpDash,
                    0, lastClosePrice, nCandleChartWidth + 2, lastClosePrice);

                g.FillRectangle(_Brush.BrushCandleChartUp,
                    nCandleChartWidth + 2, lastClosePrice - 8, 65, 16);

                strNewPrice = _Object.doubleToDot(candleList[nCandleLastIndex].Close, nPoint);

                g.DrawString(strNewPrice,
                    _Font.FontCandleChartDate, _Brush.BrushCandleChartBack, nCandleChartWidth + 2, lastClosePrice - 6);
            }
            else
            {
                g.DrawLine(_Pen.PenCandleChartLastPriceDownDash,
                    0, lastClosePrice, nCandleChartWidth + 2, lastClosePrice);

                g.FillRectangle(_Brush.BrushCandleChartDown,
                    nCandleChartWidth + 2, lastClosePrice - 8, 65, 16);

                strNewPrice = _Object.doubleToDot(candleList[nCandleLastIndex].Close, nPoint);

                g.DrawString(strNewPrice,
                    _Font.FontCandleChartDate, _Brush.BrushCandleChartBack, nCandleChartWidth + 2, lastClosePrice - 6);
            }
        }
        /// <summary>
        /// Paints the background, the horizontal price grid, the separator between the chart and
        /// the axis strip, and the vertical time lines with their labels. Everything else draws
        /// over it.
        /// </summary>
        public void DrawMainBack()
        {
            g.FillRectangle(_Brush.BrushCandleChartBack, 0, 0,
                nCandlePictureBoxWidth, nCandlePictureBoxHeight);

            g.DrawLine(_Pen.PenCandleChartGridDark,
                0, nCandleChartTopPixel, nCandleChartWidth, nCandleChartTopPixel);
            g.DrawLine(_Pen.PenCandleChartGridDark,
                0, nCandleChartBottomPixel, nCandleChartWidth, nCandleChartBottomPixel);

            // Integer division fixes the four inner grid rows at multiples of nCandleChartHeight /
            // 5. DrawMainCandle places its price labels at the same positions.
            for (int i = 1; i < 5; i++)
            {
                g.DrawLine(_Pen.PenCandleChartGridLight,
                    0, nCandleChartTopPixel + (nCandleChartHeight / 5 * i),
                    nCandleChartWidth, nCandleChartTopPixel + (nCandleChartHeight / 5 * i));
            }
            g.DrawLine(_Pen.PenCandleChartGridDark,
                nCandleChartWidth, 0, nCandleChartWidth, nCandlePictureBoxHeight);

            // Chooses how many candles apart the time lines are so they sit about 80 pixels apart.
            // For example, a candle width of 8 gives a line every 10 candles.
            int nValidDataCount = (int)(80 / fCandleWidth);

            // Steps from the rightmost slot leftward, with i as the pixel slot in the visible
            // window and j as the candle index. The newest visible candle therefore always gets a
            // line.
            for (int i = fVisibleCount - 1, j = nCandleLastIndex;
                i >= 0 && j >= nCandleStartIndex;
                i -= nValidDataCount, j -= nValidDataCount)
            {
                g.DrawLine(_Pen.PenCandleChartDateDash,
                    nListCandleLinePixelX[i], nCandleChartTopPixel, nListCandleLinePixelX[i], nCandleChartBottomPixel);

                // The guard keeps j - nValidDataCount a valid index. Lines near the start of the
                // data get a time-only label.
                if (j > nValidDataCount)
                {
                    // When the day differs from the candle one step to the left, the label
                    // includes month and day in dim gray. Otherwise it shows only the time in dark
                    // gray.
                    if (candleList[j - nValidDataCount].Time.Day != candleList[j].Time.Day)
                    {
                        string strDayDate = candleList[j].Time.ToString("MM") + "/" + candleList[j].Time.ToString("dd")
                                        + candleList[j].Time.ToString(" HH:mm");

                        string strTimeDate = candleList[j].Time.ToString("HH:mm");
                        SizeF sizeTimeDate = g.MeasureString(strTimeDate, _Font.FontCandleChartDate);

                        // The rectangle is positioned using the width of the time-only text, even
                        // when the longer date string is drawn into it.
                        Rectangle rectDate = new Rectangle(
                            nListCandleLinePixelX[i] - 75 + ((int)sizeTimeDate.Width / 2),
                            nCandleChartBottomPixel + 3, 75, 10);

                        g.DrawString(strDayDate,
                            _Font.FontCandleChartDate, Brushes.DimGray, rectDate,
                            _StringFormat.stringDateFormat);
                    }
                    else
                    {
                        string strTimeDate = candleList[j].Time.ToString("HH:mm");
                        SizeF sizeTimeDate = g.MeasureString(strTimeDate, _Font.FontCandleChartDate);

                        Rectangle rectDate = new Rectangle(
                            nListCandleLinePixelX[i] - 75 + ((int)sizeTimeDate.Width / 2),
                            nCandleChartBottomPixel + 3, 75, 10);

                        g.DrawString(strTimeDate,
                            _Font.FontCandleChartDate, Brushes.DarkGray, rectDate,
                            _StringFormat.stringDateFormat);
                    }
                }
                else
                {
                    string strTimeDate = candleList[j].Time.ToString("HH:mm");
                    SizeF sizeTimeDate = g.MeasureString(strTimeDate, _Font.FontCandleChartDate);

                    Rectangle rectDate = new Rectangle(
                        nListCandleLinePixelX[i] - 75 + ((int)sizeTimeDate.Width / 2),
                        nCandleChartBottomPixel + 3, 75, 10);

                    g.DrawString(strTimeDate,
                        _Font.FontCandleChartDate, Brushes.DarkGray, rectDate,
                        _StringFormat.stringDateFormat);
                }
            }
        }
        /// <summary>
        /// Handles mouse wheel messages at the form level and consumes them by returning before
        /// base.WndProc. All other messages go to the default handling.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_MOUSEWHEEL)
            {
                // The wheel delta is the signed high word of WParam. For example, a WParam of
                // 0x00780000 gives +120, one notch rotated away from the user.
                if ((short)((m.WParam.ToInt64() >> 16) & 0xffff) > 0)
                {
                    // Zooming in first restores a gap of 1 if it had been removed. Later notches
                    // widen the body one step at a time up to 50.
                    if (fCandleGapBuffer < 1)
                    {
                        fCandleGapBuffer = 1;
                        return;
                    }
                    else if (fCandleBodyWidthBuffer < 50)
                    {
                        fCandleBodyWidthBuffer++;
                        return;
                    }
                    else
                    {
                        fCandleBodyWidthBuffer = 50;
                        return;
                    }
                }
                else
                {
                    // Zooming out narrows the body down to 1, and after that removes the gap
                    // between candles.
                    if (fCandleBodyWidthBuffer > 1)
                    {
                        fCandleBodyWidthBuffer--;
                        return;
                    }
                    else
                    {
                        fCandleGapBuffer = 0;
                        return;
                    }
                }
            }
            
            base.WndProc(ref m);
        }

        private void PictureBoxCandleChart_MouseWheel(object sender, MouseEventArgs e)
        {
        }

        // Scrollbar Mouse Drag Event
        public void HScrollBarCandleChart_Scroll(object sender, ScrollEventArgs e)
        {
            // -KeyUp Event 발생 방지 
            if (nScrollbarMax < 0) return;

            // The scroll value is clamped to nScrollbarMin to nScrollbarMax. The event, the
            // control and nHScrollValue are all set to the same clamped value.
            if (e.NewValue > nScrollbarMax)
            {
                e.NewValue = nScrollbarMax;
                hScrollBarCandleChart.Value = nScrollbarMax;
                nHScrollValue = nScrollbarMax;
            }
            else if (e.NewValue < nScrollbarMin)
            {
                e.NewValue = nScrollbarMin;
                hScrollBarCandleChart.Value = nScrollbarMin;
                nHScrollValue = nScrollbarMin;
            }
            else
            {
                hScrollBarCandleChart.Value = e.NewValue;
                nHScrollValue = hScrollBarCandleChart.Value;
            }

            // The offset is 0 at the right end and negative when scrolled back. For example, a max
            // of 500 and a value of 480 give -20.
            nLastIndexOffset = nHScrollValue - nScrollbarMax;
            // Resetting fVolumeOld whenever the view scrolls clears the stored volume value.
            fVolumeOld = 0.0d;
        }
        /// <summary>
        /// Starts the candle-receiving task and returns once it finishes.
        /// </summary>
        public async Task StartTaskReciveCandleData()
        {
            Task taskReciveCandleData = TaskReciveCandleData();
            // With a single task, WhenAny completes when that task completes. It does not rethrow
            // the task's exception, so a fault is not raised here.
            await Task.WhenAny(taskReciveCandleData);
        }
    }
}
