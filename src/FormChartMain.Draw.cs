/*
 * Draws the main candlestick chart and three bottom indicator panels with GDI+ and then shows the
 * finished bitmaps in their picture boxes. DrawMainChart is the entry point. It recomputes RSI and
 * CCI, then calls the layer painters back to front, so a later layer covers an earlier one. Each
 * price overlay rebuilds the vertical scale from the visible candles and maps a price to y as
 * bottom pixel minus (price − minLow) / range × chart height. It then walks the candle index i and
 * the screen column chartIndex together. Most AI overlays return at once when nGrade is zero or
 * less, and blinking marks are painted only while bBlink300ms is true.
 */
using System.Linq;
using System;
using System.Drawing;
using System.Security.Policy;
using System.Windows;
using System.Windows.Media.Media3D;
using System.Windows.Shapes;
using System.Windows.Threading;
using System.Windows.Media;
using System.Windows.Markup;
using System.Windows.Interop;
using System.Windows.Controls;
using System.Windows.Forms;
using Telegram.Bot;
using static System.Collections.Specialized.BitVector32;
using System.Runtime;
using System.Windows.Media.TextFormatting;
using System.Windows.Controls.Primitives;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Management;
using System.Drawing.Text;
using System.Diagnostics.Eventing.Reader;
using System.Diagnostics.Eventing;
using System.Management.Instrumentation;
using static System.DateTimeKind;
namespace DrareMex
{
    public partial class FormChartMain : Form
    {
        /// <summary>
        /// Paints the L-hole breakout overlay behind the candles: a translucent sideways box,
        /// stop-loss and three take-profit lines with labels, and a direction arrow at each
        /// breakout candle in view.
        /// </summary>
        public void DrawAI_LHole_Back()
        {
            if (nGrade <= 0) return;   // ⭐ Free 버전은 그리지 않음
            if (LHoleSignals.Count <= 0) return;

            // Builds a per-candle flag array from the signals' BreakoutIndex values, so the
            // drawing loop below can test a candle with one lookup. The array is rebuilt on every
            // call.
            bAI_LHole_SignalDrawn = new bool[candleList_Buffer_Meta.Count];
            for (int i = 0; i < LHoleSignals.Count; i++)
            {
                // A BreakoutIndex at or beyond the flag array's length is skipped rather than
                // written, which avoids an IndexOutOfRange exception.
                if (bAI_LHole_SignalDrawn.Count() > LHoleSignals[i].BreakoutIndex)
                    bAI_LHole_SignalDrawn[LHoleSignals[i].BreakoutIndex] = true;
            }

            // The visible slice starts at nCandleStartIndex and holds fVisibleCount candles, so
            // the vertical scale fits only what is on screen.
            var visibleCandles = candleList
                .Skip(nCandleStartIndex)
                .Take(fVisibleCount)
                .ToList();

            if (visibleCandles.Count == 0) return;

            double maxHigh = visibleCandles.Max(c => c.High);
            double minLow = visibleCandles.Min(c => c.Low);

            double range = maxHigh - minLow;
            // When every visible candle has the same high and low, range would be zero and the
            // division below would give infinity or NaN. With 1, every price maps close to the
            // bottom pixel.
            if (range == 0) range = 1;

            int bodyWidth = (int)fCandleBodyWidth;

            // i indexes candleList and the band and signal arrays, while chartIndex indexes the
            // pixel-x tables. Both advance together, and the loop stops when either passes its
            // last index.
            for (int i = nCandleStartIndex, chartIndex = nChartGridStartIndex;
                 i <= nCandleLastIndex && chartIndex <= nChartGridLastIndex;
                 i++, chartIndex++)
            {
                if (bAI_LHole_SignalDrawn[i] == true)
                {
                    // Worked mapping for every y in this file: with minLow 100, range 100, height
                    // 400 and bottom 500, a price of 150 gives 500 − 0.5 × 400 = 300. Higher
                    // prices give smaller y values.
                    int yTopBand = (int)(nCandleChartBottomPixel -
                        ((cAI_CCI_Trading.AI_cci_Bands[i].PriceMaxBand - minLow) / range * nCandleChartHeight));

                    int yLowBand = (int)(nCandleChartBottomPixel -
                        ((cAI_CCI_Trading.AI_cci_Bands[i].PriceMinBand - minLow) / range * nCandleChartHeight));

                    double candleTopY = nCandleChartBottomPixel -
                        ((candleList[i].High - minLow) / range * nCandleChartHeight);

                    double candleLowY = nCandleChartBottomPixel -
                        ((candleList[i].Low - minLow) / range * nCandleChartHeight);

                    // Because y grows downward, Min picks whichever of the band top and the candle
                    // high sits higher on screen, and Max picks whichever of the band bottom and
                    // the candle low sits lower. The arrows are placed against these outer edges.
                    int lineTopY = Math.Min(yTopBand, (int)candleTopY);
                    int lineLowY = Math.Max(yLowBand, (int)candleLowY);

                    #region breakout 박스 넣기

                    // Linear search for the first signal whose BreakoutIndex matches this candle.
                    // If two signals share an index, only the first is drawn. focNum stays −1 when
                    // none matches, and then nothing is drawn.
                    int focNum = -1;
                    ElholeSignal tElholeSignal = new ElholeSignal();
                    for (int n = 0; n < LHoleSignals.Count; n++)
                    {
                        if (LHoleSignals[n].BreakoutIndex == i)
                        {
                            tElholeSignal = LHoleSignals[n];
                            focNum = n;
                            break;
                        }
                    }

                    if (focNum >= 0)
                    {
                        int nBoxHi = (int)(nCandleChartBottomPixel - ((tElholeSignal.BoxTop - minLow) / range * nCandleChartHeight));
                        int nBoxLow = (int)(nCandleChartBottomPixel - ((tElholeSignal.BoxBottom - minLow) / range * nCandleChartHeight));
                        // Counts the candles in the sideways phase, both ends included. For
                        // example, start 10 and end 14 give 5.
                        int boxHeightSideSize = tElholeSignal.SidewaysEndIndex - tElholeSignal.SidewaysStartIndex + 1;

                        // The box's right edge sits at the breakout candle's body x and extends
                        // left by that many candle widths. With 5 candles of width 8, it starts 40
                        // px to the left and is 40 px wide. Its height runs from the BoxTop pixel
                        // down to the BoxBottom pixel.
                        g.FillRectangle(_Brush.BrushAlphaAIBoxBack, nListCandleBodyPixelX[chartIndex] - (int)(fCandleWidth * boxHeightSideSize), nBoxHi, (int)(fCandleWidth * boxHeightSideSize), nBoxLow - nBoxHi);

                        // Each of the SL and TP lines starts at the candle's centre-line x and
                        // runs 10 candle widths to the right. Its label is drawn 4 px right of the
                        // start and 13 px above the line.
                        int StopLossPixel = (int)(nCandleChartBottomPixel - ((tElholeSignal.StopLoss - minLow) / range * nCandleChartHeight));
                        g.DrawLine(_Pen.AI_LHOLE_SL, nListCandleLinePixelX[chartIndex], StopLossPixel, nListCandleLinePixelX[chartIndex] + (int)(fCandleWidth * 10), StopLossPixel);
                        g.DrawString("SL", _Font.FontCandleChartCCIWaveSignal, System.Drawing.Brushes.Red, nListCandleLinePixelX[chartIndex] + 4, StopLossPixel - 13);

                        int TakeProfit1Pixel = (int)(nCandleChartBottomPixel - ((tElholeSignal.TP1 - minLow) / range * nCandleChartHeight));
                        g.DrawLine(_Pen.AI_LHOLE_TP1, nListCandleLinePixelX[chartIndex], TakeProfit1Pixel, nListCandleLinePixelX[chartIndex] + (int)(fCandleWidth * 10), TakeProfit1Pixel);
                        g.DrawString("TP1", _Font.FontCandleChartCCIWaveSignal, System.Drawing.Brushes.Black, nListCandleLinePixelX[chartIndex] + 4, TakeProfit1Pixel - 13);

                        int TakeProfit2Pixel = (int)(nCandleChartBottomPixel - ((tElholeSignal.TP2 - minLow) / range * nCandleChartHeight));
                        g.DrawLine(_Pen.AI_LHOLE_TP2, nListCandleLinePixelX[chartIndex], TakeProfit2Pixel, nListCandleLinePixelX[chartIndex] + (int)(fCandleWidth * 10), TakeProfit2Pixel);
                        g.DrawString("TP2", _Font.FontCandleChartCCIWaveSignal, System.Drawing.Brushes.Black, nListCandleLinePixelX[chartIndex] + 4, TakeProfit2Pixel - 13);

                        int TakeProfit3Pixel = (int)(nCandleChartBottomPixel - ((tElholeSignal.TP3 - minLow) / range * nCandleChartHeight));
                        g.DrawLine(_Pen.AI_LHOLE_TP3, nListCandleLinePixelX[chartIndex], TakeProfit3Pixel, nListCandleLinePixelX[chartIndex] + (int)(fCandleWidth * 10), TakeProfit3Pixel);
                        g.DrawString("TP3", _Font.FontCandleChartCCIWaveSignal, System.Drawing.Brushes.Black, nListCandleLinePixelX[chartIndex] + 4, TakeProfit3Pixel - 13);

                        // A short signal puts a down arrow 17 px above the upper edge, and a long
                        // signal puts an up arrow just below the lower edge. Any other direction
                        // gets no arrow.
                        if (tElholeSignal.Direction == TradeDirection.Short)
                        {
                            g.DrawString("▼", _Font.FontMarkEmoji_10, _Brush.BrushLHoleShortSignal, nListCandleLinePixelX[chartIndex] - 7, lineTopY - 17);
                        }
                        else if (tElholeSignal.Direction == TradeDirection.Long)
                        {
                            g.DrawString("▲", _Font.FontMarkEmoji_10, _Brush.BrushLHoleLongSignal, nListCandleLinePixelX[chartIndex] - 7, lineLowY + 1);
                        }
                    }
                    #endregion
                }
            }
        }
        /// <summary>
        /// Paints a translucent CCI band rectangle behind each visible candle, with the band's top
        /// and bottom edges outlined. The colour comes from the band's IsHigh flag.
        /// </summary>
        public void DrawAI_CCI_Back()
        {
            var visibleCandles = candleList
                .Skip(nCandleStartIndex)
                .Take(fVisibleCount)
                .ToList();

            if (visibleCandles.Count == 0) return;

            //각 Picture Height 범위 변수
            double maxHigh = visibleCandles.Max(c => c.High); // 최고값
            double minLow = visibleCandles.Min(c => c.Low);  // 최저값

            double range = maxHigh - minLow;

            // Guards against division by zero when all visible highs and lows are equal.
            if (range == 0) range = 1;  // 방어
            int bodyWidth = (int)fCandleBodyWidth;

            for (int i = nCandleStartIndex, chartIndex = nChartGridStartIndex;
                 i <= nCandleLastIndex && chartIndex <= nChartGridLastIndex;
                 i++, chartIndex++)
            {
                // A band is drawn only when both its max and min prices are positive. Zero or
                // negative values are treated as having no band for that candle.
                if (cAI_CCI_Trading.AI_cci_Bands[i].PriceMaxBand > 0 && cAI_CCI_Trading.AI_cci_Bands[i].PriceMinBand > 0)
                {
                    int yTopBand = (int)(nCandleChartBottomPixel -
                        ((cAI_CCI_Trading.AI_cci_Bands[i].PriceMaxBand - minLow) / range * nCandleChartHeight));

                    int yLowBand = (int)(nCandleChartBottomPixel -
                        ((cAI_CCI_Trading.AI_cci_Bands[i].PriceMinBand - minLow) / range * nCandleChartHeight));

                    // IsHigh selects the down-coloured brush and pen. Otherwise the up-coloured
                    // pair is used. In both cases the rectangle is one body width wide, starting
                    // at the body x.
                    if (cAI_CCI_Trading.AI_cci_Bands[i].IsHigh == true)
                    {
                        // The height yLowBand − yTopBand is positive when PriceMaxBand is above
                        // PriceMinBand, because the higher price maps to the smaller y.
                        g.FillRectangle(
                            _Brush.BrushAlphaAICCIWaveDownBack,
                            nListCandleBodyPixelX[chartIndex],
                            yTopBand,
                            (int)fCandleBodyWidth,
                            yLowBand - yTopBand);

                        g.DrawLine(
                            _Pen.AI_CCI_Divergence_Down,
                            nListCandleBodyPixelX[chartIndex],
                            yTopBand,
                            nListCandleBodyPixelX[chartIndex] + (int)fCandleBodyWidth,
                            yTopBand);
                        g.DrawLine(
                            _Pen.AI_CCI_Divergence_Down,
                            nListCandleBodyPixelX[chartIndex],
                            yLowBand,
                            nListCandleBodyPixelX[chartIndex] + (int)fCandleBodyWidth,
                            yLowBand);
                    }
                    else
                    {
                        g.FillRectangle(
                            _Brush.BrushAlphaAICCIWaveUpBack,
                            nListCandleBodyPixelX[chartIndex],
                            yTopBand,
                            (int)fCandleBodyWidth,
                            yLowBand - yTopBand);

                        g.DrawLine(
                            _Pen.AI_CCI_Divergence_Up,
                            nListCandleBodyPixelX[chartIndex],
                            yTopBand,
                            nListCandleBodyPixelX[chartIndex] + (int)fCandleBodyWidth,
                            yTopBand);
                        g.DrawLine(
                            _Pen.AI_CCI_Divergence_Up,
                            nListCandleBodyPixelX[chartIndex],
                            yLowBand,
                            nListCandleBodyPixelX[chartIndex] + (int)fCandleBodyWidth,
                            yLowBand);
                    }
                }
            }
        }
        public void DrawAI_LHole() 
        {
            if (nGrade <= 0) return;
        }
        /// <summary>
        /// Paints the spike engine's previous swing high and low levels under each visible candle,
        /// and a blinking diamond on breakout or breakdown signal candles.
        /// </summary>
        public void DrawAISpikeSignal()
        {
            if (nGrade <= 0) return;
            // The Signals.Clear calls below act on signalsTemp, the list returned by
            // _Object.ListDeepCopy, not on the expression passed to it.
            var signalsTemp = _Object.ListDeepCopy(SpikeEngineV8ScanResultSignal.FullAnalysis.Candles); 
            string PrevDirection = "";
            int iMaxCount = signalsTemp.Count;
            // Signal data must cover at least every candle, because signalsTemp is indexed by the
            // candle index i in the drawing loop.
            if (signalsTemp.Count < candleList.Count)
                return;
            // Keeps only the first signal of each run with the same direction. For example, LONG,
            // LONG, SHORT, SHORT, LONG keeps the first, third and fifth. Candles with no signals
            // do not reset PrevDirection, and because it starts empty, the first signal is kept.
            for (int i = 0; i < iMaxCount; i++)
            {
                if (signalsTemp[i].Signals.Count > 0)
                {
                    if (PrevDirection != signalsTemp[i].Signals[0].Direction)
                        PrevDirection = signalsTemp[i].Signals[0].Direction;
                    else
                        signalsTemp[i].Signals.Clear();
                }
            }
            var visibleCandles = candleList.Skip(nCandleStartIndex).Take(fVisibleCount).ToList();

            if (visibleCandles.Count == 0) return;

            double maxHigh = visibleCandles.Max(c => c.High);
            double minLow = visibleCandles.Min(c => c.Low);

            double range = maxHigh - minLow;
            if (range == 0) range = 1;

            int bodyWidth = (int)fCandleBodyWidth;

            for (int i = nCandleStartIndex, chartIndex = nChartGridStartIndex;
                 i <= nCandleLastIndex && chartIndex <= nChartGridLastIndex;
                 i++, chartIndex++)
            {
                double candleY = nCandleChartBottomPixel - ((candleList[i].High - minLow) / range * nCandleChartHeight);
                double candleLowY = nCandleChartBottomPixel - ((candleList[i].Low - minLow) / range * nCandleChartHeight);

                // When both swing levels exist, the space between them is filled one candle width
                // wide. The level lines are then drawn on top by the two checks that follow.
                if (signalsTemp[i].HasPrevSwingHigh == true && signalsTemp[i].HasPrevSwingLow == true)
                {
                    double tHi = nCandleChartBottomPixel - ((signalsTemp[i].PrevSwingHigh - minLow) / range * nCandleChartHeight);
                    double tLow = nCandleChartBottomPixel - ((signalsTemp[i].PrevSwingLow - minLow) / range * nCandleChartHeight);
                    g.FillRectangle(_Brush.BrushAlphaAISpikeSwingBack, nListCandleBodyPixelX[chartIndex], (int)tHi, (int)fCandleWidth, (int)(tLow - tHi));
                }
                // Each swing level gets its own one-candle-wide line, so a candle with only one
                // swing level still shows that line.
                if (signalsTemp[i].HasPrevSwingHigh == true)
                {
                    double tHi = nCandleChartBottomPixel - ((signalsTemp[i].PrevSwingHigh - minLow) / range * nCandleChartHeight);
                    g.DrawLine(_Pen.AI_SPIKE_SWING_HIGH, nListCandleBodyPixelX[chartIndex], (int)tHi, nListCandleBodyPixelX[chartIndex] + (int)fCandleWidth, (int)tHi);
                }
                if (signalsTemp[i].HasPrevSwingLow == true)
                {
                    double tLow = nCandleChartBottomPixel - ((signalsTemp[i].PrevSwingLow - minLow) / range * nCandleChartHeight);
                    g.DrawLine(_Pen.AI_SPIKE_SWING_LOW, nListCandleBodyPixelX[chartIndex], (int)tLow, nListCandleBodyPixelX[chartIndex] + (int)fCandleWidth, (int)tLow);
                }
                //신호캔들에 신호표시
                if (signalsTemp[i].Signals.Count > 0)
                {
                    // Only a LONG HHBreakout or a SHORT LLBreakdown gets a mark. Both diamonds sit
                    // 11 px above the candle high and are green and red respectively. Any other
                    // direction and type pair draws nothing.
                    if (signalsTemp[i].Signals[0].Direction == "LONG" && signalsTemp[i].Signals[0].SpikeType == SpikeType.HHBreakout)
                    {
                        if (bBlink300ms)
                            g.DrawString("◆", _Font.FontSpikeSignal, System.Drawing.Brushes.Green,
                                nListCandleLinePixelX[chartIndex] - 6, (int)candleY - 11);
                    }
                    else if (signalsTemp[i].Signals[0].Direction == "SHORT" && signalsTemp[i].Signals[0].SpikeType == SpikeType.LLBreakdown)
                    {
                        if (bBlink300ms)
                            g.DrawString("◆", _Font.FontSpikeSignal, System.Drawing.Brushes.Red,
                                nListCandleLinePixelX[chartIndex] - 6, (int)candleY - 11);
                    }

                }
            }
        }


        /// <summary>
        /// Marks each visible candle where the CCI long/short position differs from the previous
        /// candle, drawing a price line on one band edge and a blinking alarm emoji.
        /// </summary>
        public void DrawAI_CCI_Mark()
        {
            //마크표시
            var visibleCandles = candleList.Skip(nCandleStartIndex).Take(fVisibleCount).ToList();

            if (visibleCandles.Count == 0) return;

            //각 Picture Height 범위 변수
            double maxHigh = visibleCandles.Max(c => c.High); // 최고값
            double minLow = visibleCandles.Min(c => c.Low);  // 최저값

            double range = maxHigh - minLow;

            if (range == 0) range = 1;  // 방어
            int bodyWidth = (int)fCandleBodyWidth;

            for (int i = nCandleStartIndex, chartIndex = nChartGridStartIndex;
                 i <= nCandleLastIndex && chartIndex <= nChartGridLastIndex;
                 i++, chartIndex++)
            {
                // The same positive-band filter as the background is used, so a mark appears only
                // on candles that also have a drawn band.
                if (cAI_CCI_Trading.AI_cci_Bands[i].PriceMaxBand > 0 && cAI_CCI_Trading.AI_cci_Bands[i].PriceMinBand > 0)
                {

                    //Long,Short 변화 감지
                    if (i > 0 && cAI_CCI_Trading.AI_cci_LongShorts[i - 1].Position != cAI_CCI_Trading.AI_cci_LongShorts[i].Position)
                    {
                        // On a switch to Long, the line goes on the band top and the green emoji
                        // just below the band bottom.
                        if (cAI_CCI_Trading.AI_cci_LongShorts[i].Position == CCIPositionType.Long)
                        {
                            int yTopBand = (int)(nCandleChartBottomPixel -
                                ((cAI_CCI_Trading.AI_cci_Bands[i].PriceMaxBand - minLow) / range * nCandleChartHeight));

                            int yLowBand = (int)(nCandleChartBottomPixel -
                                ((cAI_CCI_Trading.AI_cci_Bands[i].PriceMinBand - minLow) / range * nCandleChartHeight));

                            double candleY = nCandleChartBottomPixel -
                                ((candleList[i].Low - minLow) / range * nCandleChartHeight);

                            g.DrawLine(
                                    _Pen.AI_CCI_PriceDot,
                                    nListCandleBodyPixelX[chartIndex],
                                    yTopBand,
                                    nListCandleBodyPixelX[chartIndex] + (int)fCandleBodyWidth,
                                    yTopBand);

                            if (bBlink300ms)
                                g.DrawString("🚨", _Font.FontMarkEmoji, System.Drawing.Brushes.Green,
                                    nListCandleLinePixelX[chartIndex] - 7, yLowBand + 1);
                        }
                        else if (cAI_CCI_Trading.AI_cci_LongShorts[i].Position == CCIPositionType.Short)
                        {
                            int yTopBand = (int)(nCandleChartBottomPixel -
                                ((cAI_CCI_Trading.AI_cci_Bands[i].PriceMaxBand - minLow) / range * nCandleChartHeight));

                            int yLowBand = (int)(nCandleChartBottomPixel -
                                ((cAI_CCI_Trading.AI_cci_Bands[i].PriceMinBand - minLow) / range * nCandleChartHeight));

                            double candleY = nCandleChartBottomPixel -
                                ((candleList[i].High - minLow) / range * nCandleChartHeight);

                            g.DrawLine(
                                    _Pen.AI_CCI_PriceDot,
                                    nListCandleBodyPixelX[chartIndex],
                                    yLowBand,
                                    nListCandleBodyPixelX[chartIndex] + (int)fCandleBodyWidth,
                                    yLowBand);


                            if (bBlink300ms)
                                g.DrawString("🚨", _Font.FontMarkEmoji, System.Drawing.Brushes.Red,
                                    nListCandleLinePixelX[chartIndex] - 7, yTopBand - 15);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Renders one full frame. Indicators are computed first, then layers are painted back to
        /// front: background, shaded backgrounds, candles, line overlays, marks, bottom panels,
        /// mouse layer, watermark and summary. Painting a background after DrawMainCandle would
        /// cover the candles.
        /// </summary>
        public void DrawMainChart()
        {
            // RSI and CCI are both computed with a period of 10 on every frame, before any layer
            // that reads their results.
            int nRSIPrint = 10;
            CalcAI_RSI(nRSIPrint);
            int nCCIPeriod = 10;
            CalcAI_CCI(nCCIPeriod); //CCI 계산
            DrawMainBack();

            DrawAI_MetaLine_Back();

            // The CCI and RSI backgrounds never share a frame. When both flags are set, CCI wins.
            if (bAI_DRAW_CCI == true)
                DrawAI_CCI_Back();
            else if (bAI_DRAW_RSI == true)
                DrawAI_RSI_Back();
            // The L-hole background is painted before the candles, so candle bodies and wicks stay
            // visible over its translucent box.
            if(bDrawLHoleLine == true)
                DrawAI_LHole_Back();

            DrawMainCandle(); // 캔들차트그림 (이동평균선 포함) 바디 윅 plot

            if (bDrawMetaLine == true)
                DrawAI_MetaLine();

            if (bMainDrawPasr == true)
                DrawMainPsar();
            if (bMainDrawSuperTrend == true)
                DrawMainSuperTrend();

            if (bDrawSR == true)
                DrawAI_SRLine();

            // Marks are painted after the candles and line overlays, so emoji and signal glyphs
            // stay on top.
            if (bAI_DRAW_CCI == true)
                DrawAI_CCI_Mark();
            if (bDrawLHoleLine == true)
                DrawAI_LHole();
            if (bDrawSpikeSignal == true)
                DrawAISpikeSignal();

            DrawBottomChart1(); // 하단차트 1
            DrawBottomChart2(); // 하단차트 2
            DrawBottomChart3(); // 하단차트 3

            DrawMainCandleMouse();
            DrawWaterMark(); // 화면 구석 로고
            if (bDrawSummaryMessage == true)
                DrawSummaryMessage(); // 화면 구석 요약

            // The bitmaps are only assigned after every layer is painted. Update forces each
            // picture box to repaint at once instead of waiting for the next paint message.
            PictureBoxCandleChart.Image = cCandleChartBitmap;
            PictureBoxCandleChart.Update();
            // The page label shows the first and last candle index in view, on two lines.
            labelPage.Text = String.Format("{0}\n/{1}", nCandleStartIndex, nCandleLastIndex);

            pictureBoxBottomChart1.Image = cBottomChartBitmap[0];
            pictureBoxBottomChart1.Update();
            pictureBoxBottomChart2.Image = cBottomChartBitmap[1];
            pictureBoxBottomChart2.Update();
            pictureBoxBottomChart3.Image = cBottomChartBitmap[2];
            pictureBoxBottomChart3.Update();
        }

        /// <summary>
        /// Draws every support/resistance price as a horizontal line across the full chart width,
        /// coloured by where it sits against the latest close.
        /// </summary>
        public void DrawAI_SRLine()
        {
            if (nGrade <= 0) return;   // ⭐ Free 버전은 그리지 않음

            var sRLine = SRLine;
            // Returns when SR has no entries, so there is nothing to draw.
            if (sRLine.SR.Count <= 0)
            {
                return;
            }
            var visibleCandles = candleList
            .Skip(nCandleStartIndex)
            .Take(fVisibleCount)
            .ToList();

            if (visibleCandles.Count == 0) return;

            // =========================
            // 1. 차트 높이 범위 계산 (캔들 기준)
            // =========================
            double maxHigh = visibleCandles.Max(c => c.High);
            double minLow = visibleCandles.Min(c => c.Low);

            double range = maxHigh - minLow;
            if (range == 0) range = 1;
            int bodyWidth = (int)fCandleBodyWidth;
            // The reference price is the close of the last candle in the whole list, not the last
            // visible one, so the colours stay the same while scrolling.
            double lastPrice = candleList[candleList.Count - 1].Close;

            for (int i = 0; i < sRLine.SR.Count; i++)
            {
                // A level outside the visible high/low range maps to a y above or below the chart
                // area and is still drawn at that position.
                double yPixel = nCandleChartBottomPixel - ((sRLine.SR[i].Price - minLow) / range * nCandleChartHeight);
                // A level at or above the last close uses the UP pen, and one below it uses the
                // DOWN pen. For example, with last close 100, a level at 100 is UP and a level at
                // 99.9 is DOWN.
                if(lastPrice <= sRLine.SR[i].Price)
                    g.DrawLine(_Pen.AI_SR_LINE_UP, 0, (int)yPixel, nCandleChartWidth, (int)yPixel);
                else
                    g.DrawLine(_Pen.AI_SR_LINE_DOWN, 0, (int)yPixel, nCandleChartWidth, (int)yPixel);

            }
        }
        /// <summary>
        /// Draws the META line as segments linking each candle to the previous one, an optional ATR
        /// channel around it, and blinking signal glyphs for META signals.
        /// </summary>
        public void DrawAI_MetaLine()
        {
            if (nGrade <= 0) return;   // ⭐ Free 버전은 그리지 않음

            // AiMetaLine must hold exactly one entry per candle, so AiMetaLine[i] and
            // candleList[i] refer to the same bar. Otherwise nothing is drawn.
            if (AiMetaLine.Count != candleList.Count)
            {
                return;
            }
            var visibleCandles = candleList
                .Skip(nCandleStartIndex)
                .Take(fVisibleCount)
                .ToList();

            if (visibleCandles.Count == 0) return;

            // =========================
            // 1. 차트 높이 범위 계산 (캔들 기준)
            // =========================
            double maxHigh = visibleCandles.Max(c => c.High);
            double minLow = visibleCandles.Min(c => c.Low);

            double range = maxHigh - minLow;
            if (range == 0) range = 1;
            int bodyWidth = (int)fCandleBodyWidth;

            // =========================
            // 2. META 라인 그리기
            // =========================
            for (int i = nCandleStartIndex, chartIndex = nChartGridStartIndex;
                 i <= nCandleLastIndex && chartIndex <= nChartGridLastIndex;
                 i++, chartIndex++) {
                // Each segment runs from the previous column to this one. Both indices must be at
                // least 1, so the first visible column and candle 0 get no segment and no signal.
                if ((chartIndex >= 1) &&
                    (i >= 1))
                {
                    // META Y
                    double metaPrev = AiMetaLine[i - 1].MetaLine;
                    double metaNow = AiMetaLine[i].MetaLine;

                    double metaPrevY =
                        nCandleChartBottomPixel - ((metaPrev - minLow) / range * nCandleChartHeight);

                    double metaNowY =
                        nCandleChartBottomPixel - ((metaNow - minLow) / range * nCandleChartHeight);


                    double highY =
                        nCandleChartBottomPixel - ((candleList[i].High - minLow) / range * nCandleChartHeight);

                    double lowY =
                        nCandleChartBottomPixel - ((candleList[i].Low - minLow) / range * nCandleChartHeight);


                    // =========================
                    // 3. ATR 채널 계산
                    // =========================
                    double atrPrev = AiMetaLine[i - 1].Atr;
                    double ratioPrev = AiMetaLine[i - 1].AtrRatio;
                    // The channel half-width is Atr × atrScale × (1 + 2 × AtrRatio). For example,
                    // atrScale 1, AtrRatio 0.25 and Atr 2 give a multiplier of 1.5 and a band 3
                    // above and below MetaLine.
                    double multPrev = atrScale * (1.0 + ratioPrev * 2);

                    double atrUpperPrev = AiMetaLine[i - 1].MetaLine + (atrPrev * multPrev);
                    double atrLowerPrev = AiMetaLine[i - 1].MetaLine - (atrPrev * multPrev);


                    double atrNow = AiMetaLine[i].Atr;
                    double ratioNow = AiMetaLine[i].AtrRatio;
                    double multNow = atrScale * (1.0 + ratioNow * 2);

                    double atrUpperNow = AiMetaLine[i].MetaLine + (atrNow * multNow);
                    double atrLowerNow = AiMetaLine[i].MetaLine - (atrNow * multNow);


                    // The channel values are computed on every pass, but only mapped to pixels and
                    // drawn when bDrawATR is set.
                    if (bDrawATR == true)
                    {
                        double atrUpperY_Prev =
                            nCandleChartBottomPixel - ((atrUpperPrev - minLow) / range * nCandleChartHeight);

                        double atrUpperY_Now =
                            nCandleChartBottomPixel - ((atrUpperNow - minLow) / range * nCandleChartHeight);

                        double atrLowerY_Prev =
                            nCandleChartBottomPixel - ((atrLowerPrev - minLow) / range * nCandleChartHeight);

                        double atrLowerY_Now =
                            nCandleChartBottomPixel - ((atrLowerNow - minLow) / range * nCandleChartHeight);


                        // ATR Upper Line
                        g.DrawLine(
                            _Pen.AI_META_ATR_UPPER,
                            nListCandleLinePixelX[chartIndex - 1], (int)atrUpperY_Prev,
                            nListCandleLinePixelX[chartIndex], (int)atrUpperY_Now
                        );

                        // ATR Lower Line
                        g.DrawLine(
                            _Pen.AI_META_ATR_LOWER,
                            nListCandleLinePixelX[chartIndex - 1], (int)atrLowerY_Prev,
                            nListCandleLinePixelX[chartIndex], (int)atrLowerY_Now
                        );
                    }
                    
                    // META Line
                    g.DrawLine(
                        _Pen.AI_META_ORG,
                        nListCandleLinePixelX[chartIndex - 1], (int)metaPrevY,
                        nListCandleLinePixelX[chartIndex], (int)metaNowY
                    );

                    // =========================
                    // 4. 신호 표시
                    // =========================
                    if (bBlink300ms && AiMetaLine[i].Signal != MetaSignalType.None)
                    {
                        switch (AiMetaLine[i].Signal)
                        {
                            // L1, L2 and L3 all draw the same green burst 24 px above the candle
                            // high.
                            case MetaSignalType.L1:
                                g.DrawString("💥", _Font.FontMarkEmoji_8, System.Drawing.Brushes.Green,
                                    nListCandleLinePixelX[chartIndex] - 9, (int)highY - 24);
                                break;

                            case MetaSignalType.L2:
                                g.DrawString("💥", _Font.FontMarkEmoji_8, System.Drawing.Brushes.Green,
                                    nListCandleLinePixelX[chartIndex] - 9, (int)highY - 24);
                                break;

                            case MetaSignalType.L3:
                                g.DrawString("💥", _Font.FontMarkEmoji_8, System.Drawing.Brushes.Green,
                                    nListCandleLinePixelX[chartIndex] - 9, (int)highY - 24);
                                break;

                            // S1, S2 and S3 all draw the same red warning sign 3 px below the
                            // candle low.
                            case MetaSignalType.S1:
                                g.DrawString("⚠️", _Font.FontMarkEmoji_8, System.Drawing.Brushes.Red,
                                    nListCandleLinePixelX[chartIndex] - 9, (int)lowY + 3);
                                break;

                            case MetaSignalType.S2:
                                g.DrawString("⚠️", _Font.FontMarkEmoji_8, System.Drawing.Brushes.Red,
                                    nListCandleLinePixelX[chartIndex] - 9, (int)lowY + 3);
                                break;

                            case MetaSignalType.S3:
                                g.DrawString("⚠️", _Font.FontMarkEmoji_8, System.Drawing.Brushes.Red,
                                    nListCandleLinePixelX[chartIndex] - 9, (int)lowY + 3);
                                break;

                            // RL draws a blue "R" 3 px below the candle low. Signal values without
                            // a case here draw nothing.
                            case MetaSignalType.RL:
                                g.DrawString("R", _Font.FontCandleChartCCIWaveSignal, System.Drawing.Brushes.Blue,
                                    nListCandleLinePixelX[chartIndex] - 5, (int)lowY + 3);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Repaints bottom panel 0: clears it, draws dashed vertical date lines, dispatches to the
        /// indicator chosen for this panel, and overlays the mouse crosshair.
        /// </summary>
        public void DrawBottomChart1()
        {
            int i = 0;
            gBottomChart[i].FillRectangle(
            _Brush.BrushCandleChartBack,
            0, 0,
            nBottomPictureBoxWidth, nBottomPictureBoxHeight);

            // The date-line spacing is about 80 px worth of candles. For example, a candle width
            // of 8 gives a line every 10 columns.
            int iEnd80Candle = (int)(80 / fCandleWidth);
            // Walks from the rightmost visible column leftwards in steps of iEnd80Candle, so the
            // lines line up with the newest candle. k tracks the matching candle index and ends
            // the loop at nCandleStartIndex.
            for (int j = fVisibleCount - 1, k = nCandleLastIndex;
                j >= 0 && k >= nCandleStartIndex;
                j -= iEnd80Candle, k -= iEnd80Candle)
            {
                gBottomChart[i].DrawLine(_Pen.PenCandleChartDateDash, nListCandleLinePixelX[j], 0, nListCandleLinePixelX[j], nBottomPictureBoxHeight);
            }

            // The panel draws whichever indicator eBottomChartMode[0] selects. A mode without a
            // case leaves only the background and date lines.
            switch (eBottomChartMode[i])
            {
                case MainBottomChartMode.Volume:
                    DrawBottomChart_Volume(i);
                    break;
                case MainBottomChartMode.CCI:
                    DrawBottomChart_CCI(i);
                    break;
                case MainBottomChartMode.StochasticSlow:
                    DrawBottomChart_StochasticSlow(i);
                    break;
                case MainBottomChartMode.MACD:
                    DrawBottomChart_MACD(i);
                    break;
                case MainBottomChartMode.RSI:
                    DrawBottomChart_RSI(i);
                    break;
                case MainBottomChartMode.MFI:
                    DrawBottomChart_MFI(i);
                    break;
                case MainBottomChartMode.OBV:
                    DrawBottomChart_OBV(i);
                    break;
                case MainBottomChartMode.ADX:
                    DrawBottomChart_ADX(i);
                    break;
                case MainBottomChartMode.META_SCORE:
                    DrawBottomChart_META_SCORE(i);
                    break;
                case MainBottomChartMode.CCI2RSI:
                    DrawBottomChart_CCI2RSI(i);
                    break;
            }
            //십자선 표시
            if (bDrawCross)
            {
                // The crosshair is drawn only when the mouse x lies within the main chart's width,
                // using the same x as the main chart so the panels line up vertically.
                if (nMouseX >= 0 && nMouseX < nCandleChartWidth)
                {
                    gBottomChart[i].DrawLine(
                        _Pen.PenCandleCharMouseDash,
                        nMouseX,
                        0,
                        nMouseX,
                        nBottomPictureBoxHeight
                        );
                }
            }
        }
        /// <summary>
        /// Same steps as DrawBottomChart1, but for panel index 1 and its own mode entry.
        /// </summary>
        public void DrawBottomChart2()
        {
            int i = 1;
            gBottomChart[i].FillRectangle(
            _Brush.BrushCandleChartBack,
            0, 0,
            nBottomPictureBoxWidth, nBottomPictureBoxHeight);

            // Uses the same roughly 80 px spacing, counted from the rightmost column, so the date
            // lines line up with panel 0.
            int iEnd80Candle = (int)(80 / fCandleWidth);
            for (int j = fVisibleCount - 1, k = nCandleLastIndex;
                j >= 0 && k >= nCandleStartIndex;
                j -= iEnd80Candle, k -= iEnd80Candle)
            {
                gBottomChart[i].DrawLine(_Pen.PenCandleChartDateDash, nListCandleLinePixelX[j], 0, nListCandleLinePixelX[j], nBottomPictureBoxHeight);
            }

            // The indicator comes from eBottomChartMode[1], independent of the other panels.
            switch (eBottomChartMode[i])
            {
                case MainBottomChartMode.Volume:
                    DrawBottomChart_Volume(i);
                    break;
                case MainBottomChartMode.CCI:
                    DrawBottomChart_CCI(i);
                    break;
                case MainBottomChartMode.StochasticSlow:
                    DrawBottomChart_StochasticSlow(i);
                    break;
                case MainBottomChartMode.MACD:
                    DrawBottomChart_MACD(i);
                    break;
                case MainBottomChartMode.RSI:
                    DrawBottomChart_RSI(i);
                    break;
                case MainBottomChartMode.MFI:
                    DrawBottomChart_MFI(i);
                    break;
                case MainBottomChartMode.OBV:
                    DrawBottomChart_OBV(i);
                    break;
                case MainBottomChartMode.ADX:
                    DrawBottomChart_ADX(i);
                    break;
                case MainBottomChartMode.META_SCORE:
                    DrawBottomChart_META_SCORE(i);
                    break;
                case MainBottomChartMode.CCI2RSI:
                    DrawBottomChart_CCI2RSI(i);
                    break;
            }
            //십자선 표시
            if (bDrawCross)
            {
                // A vertical crosshair at the main chart's mouse x, drawn only while that x is
                // inside the main chart width.
                if (nMouseX >= 0 && nMouseX < nCandleChartWidth)
                {
                    gBottomChart[i].DrawLine(
                        _Pen.PenCandleCharMouseDash,
                        nMouseX,
                        0,
                        nMouseX,
                        nBottomPictureBoxHeight
                        );
                }
            }
        }

        /// <summary>
        /// Same steps as DrawBottomChart1, but for panel index 2, the last of the three bitmaps
        /// shown by DrawMainChart.
        /// </summary>
        public void DrawBottomChart3()
        {
            int i = 2;
            gBottomChart[i].FillRectangle(
                _Brush.BrushCandleChartBack,
                0, 0,
                nBottomPictureBoxWidth, nBottomPictureBoxHeight);

            // Uses the same spacing rule as the other panels, so all three panels show date lines
            // at the same columns.
            int iEnd80Candle = (int)(80 / fCandleWidth);
            for (int j = fVisibleCount - 1, k = nCandleLastIndex;
                j >= 0 && k >= nCandleStartIndex;
                j -= iEnd80Candle, k -= iEnd80Candle)
            {
                gBottomChart[i].DrawLine(_Pen.PenCandleChartDateDash, nListCandleLinePixelX[j], 0, nListCandleLinePixelX[j], nBottomPictureBoxHeight);
            }


            // The indicator comes from eBottomChartMode[2]. Any mode without a case leaves the
            // panel blank apart from the grid.
            switch (eBottomChartMode[i])
            {
                case MainBottomChartMode.Volume:
                    DrawBottomChart_Volume(i);
                    break;
                case MainBottomChartMode.CCI:
                    DrawBottomChart_CCI(i);
                    break;
                case MainBottomChartMode.StochasticSlow:
                    DrawBottomChart_StochasticSlow(i);
                    break;
                case MainBottomChartMode.MACD:
                    DrawBottomChart_MACD(i);
                    break;
                case MainBottomChartMode.RSI:
                    DrawBottomChart_RSI(i);
                    break;
                case MainBottomChartMode.MFI:
                    DrawBottomChart_MFI(i);
                    break;
                case MainBottomChartMode.OBV:
                    DrawBottomChart_OBV(i);
                    break;
                case MainBottomChartMode.ADX:
                    DrawBottomChart_ADX(i);
                    break;
                case MainBottomChartMode.META_SCORE:
                    DrawBottomChart_META_SCORE(i);
                    break;
                case MainBottomChartMode.CCI2RSI:
                    DrawBottomChart_CCI2RSI(i);
                    break;
            }
            //십자선 표시
            if (bDrawCross)
            {
                // The crosshair bound is the main chart width, not the bottom picture box width,
                // matching the other two panels.
                if (nMouseX >= 0 && nMouseX < nCandleChartWidth)
                {
                    gBottomChart[i].DrawLine(
                        _Pen.PenCandleCharMouseDash,
                        nMouseX,
                        0,
                        nMouseX,
                        nBottomPictureBoxHeight
                        );
                }
            }
        }
    }
}
