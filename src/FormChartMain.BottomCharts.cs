/*
 * Draws the lower indicator panels of the candle chart and builds the per-candle indicator lists
 * they plot. Each DrawBottomChart_* method paints onto gBottomChart[nID] for the visible candles
 * nCandleStartIndex..nCandleLastIndex. It steps each candle in lock-step with a grid slot whose x
 * positions come from nListCandleBodyPixelX and nListCandleLinePixelX. The Create* methods rebuild
 * fListCCI, fListRSI and fListCCI2RSI, each indexed like candleList, and the CCI and CCI2RSI
 * panels call them before plotting. The panels that plot data share one layout: values map into
 * the band from y 60 up to y 10, a title box at the top-left, the last visible value at x 865, and
 * a tooltip beside the mouse when bDrawCross is on.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows;
using System.Windows.Forms;

namespace DrareMex
{
    public partial class FormChartMain : System.Windows.Forms.Form
    {
        // =============================
        // BOTTOM CHART VOLUME
        // =============================
        public void DrawBottomChart_Volume(int nID)
        {
            // Bars grow upward from the baseline y = 60, so the largest visible volume reaches y =
            // 10.
            int nHeight = 50;          // 하단 차트 실사용 높이

            // Only the candles on screen set the scale, so the tallest visible bar always spans
            // the full 50 pixels, whatever the volumes outside the view are.
            var visibleData = candleList.Skip(nCandleStartIndex)
                                        .Take(fVisibleCount)
                                        .ToList();

            // With no visible candles there is nothing to scale against, and Max would throw on an
            // empty sequence, so the panel is left blank.
            if (visibleData.Count == 0)
                return;

            double fMax = visibleData.Max(c => c.Volume);
            double fMin = 0d;  // DrareMex 엔진 정석
            // Because the minimum is pinned at 0, bar heights are proportional to volume. When
            // every visible volume is 0 the range falls back to 1 to avoid dividing by zero.
            double fRange = fMax - fMin;
            if (fRange == 0) fRange = 1;

            Color color;
            int yPixel = 0;

            // This box holds the latest-volume label in the top-right corner. The variable is
            // replaced later when the tooltip is drawn.
            Rectangle rect = new Rectangle(865, 1, 65, 13);
            // Near alignment on both axes starts the text at the rectangle's top-left corner.
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Near;
            sf.LineAlignment = StringAlignment.Near;

            // i walks candleList and j walks the matching grid slot. The loop stops when either
            // range ends, so a candle is drawn only when it has a slot.
            for (int i = nCandleStartIndex, j = nChartGridStartIndex;
                         i <= nCandleLastIndex && j <= nChartGridLastIndex;
                         i++, j++)
            {
                // --------------------------------------------------
                // 1) Pixel 변환 (60에서 위로)
                // --------------------------------------------------
                yPixel = (int)(60 - ((candleList[i].Volume - fMin) / fRange * nHeight));

                // --------------------------------------------------
                // 2) 캔들 색상
                // --------------------------------------------------
                color = candleList[i].Close >= candleList[i].Open
                    ? _Color.CandleColorUp
                    : _Color.CandleColorDown;

                Pen pen = new Pen(color);

                // --------------------------------------------------
                // 3) 높이 = 60 - yPixel
                // --------------------------------------------------
                double height = 60 - yPixel;
                // Example: with a visible maximum of 1000 and a volume of 250, yPixel = (int)(60 −
                // 12.5) = 47 and the height is 13. A zero volume gives yPixel 60 and height 0,
                // which is raised to 1, so every candle still shows a one-pixel bar.
                if (height < 1) height = 1;

                // --------------------------------------------------
                // 4) 캔들 바 그리기
                // --------------------------------------------------
                gBottomChart[nID].FillRectangle(
                    new SolidBrush(color),
                    nListCandleBodyPixelX[j],
                    yPixel,
                    (int)fCandleBodyWidth,
                    (int)height
                );
            }

            // --------------------------------------------------
            // 타이틀 및 마지막 거래량 표시
            // --------------------------------------------------
            gBottomChart[nID].FillRectangle(_Brush.BrushAlphaVolumeTitle, 0, 0, 45, 13);
            // The title is drawn after the bars, so its box covers any bar drawn under the
            // top-left corner.
            gBottomChart[nID].DrawString("거래량", _Font.FontCandleChartDate, Brushes.Black, 1f, 1f);

            // The right-hand box shows the volume at nCandleLastIndex, the last visible candle,
            // which is not necessarily the newest entry in candleList.
            gBottomChart[nID].FillRectangle(_Brush.BrushAlphaVolumeTitle, 865, 0, 65, 13);
            gBottomChart[nID].DrawString(
                _Object.MarketTradeVolumeToString(candleList[nCandleLastIndex].Volume),
                _Font.FontCandleChartDate,
                Brushes.Black,
                rect,
                sf
            );

            // --------------------------------------------------
            // 십자선 툴팁
            // --------------------------------------------------
            if (bDrawCross && nMouseX >= 0 && nMouseX < nCandleChartWidth)
            {
                // The tooltip goes to the first slot whose body x-range contains the mouse. It is
                // drawn at y 57, just right of the cursor.
                for (int i = nCandleStartIndex, k = nChartGridStartIndex;
                         i <= nCandleLastIndex && k <= nChartGridLastIndex;
                         i++, k++)
                {
                    // The test includes both edges of the body. A mouse X that falls in the gap
                    // between two bodies matches no candle and shows no tooltip.
                    if (nMouseX >= nListCandleBodyPixelX[k] &&
                        nMouseX <= nListCandleBodyPixelX[k] + (int)fCandleBodyWidth)
                    {
                        gBottomChart[nID].FillRectangle(_Brush.BrushAlphaChartData, nMouseX + 1, 57, 65, 13);
                        // The text rectangle is offset one pixel right and down from its backing
                        // box.
                        rect = new Rectangle(nMouseX + 2, 58, 65, 13);
                        gBottomChart[nID].DrawString(_Object.MarketTradeVolumeToString(candleList[i].Volume), _Font.FontCandleChartDate, Brushes.White, rect, sf);
                        // Returning stops after a single tooltip. Nothing else in the method
                        // follows the tooltip drawing.
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// 폼 ChartForm의 bChartDraw_bottom() 함수에 사용됨
        /// </summary>
        public void CreateCCI(int _period)
        {
            // Computes a CCI value for every candle over a trailing window of up to _period bars.
            // The first _period − 1 candles are not skipped; they use shorter windows that start
            // at index 0.
            int nPeriod = _period;

            // When candleList is empty the method returns before clearing, so all three lists keep
            // their previous contents.
            int nTotalDataCount = candleList.Count;

            if (nTotalDataCount <= 0)
                return;

            // All three lists are rebuilt from scratch and stay index-aligned with candleList. The
            // loop below reads back earlier entries of fListCCI_M, so the lists must be cleared
            // together.
            fListCCI.Clear();
            fListCCI_M.Clear();
            fListCCI_m.Clear();

            int nStartIndex = 0;
            // fM is the current bar's typical price, fm is the mean typical price over the window,
            // and fSum_MAD accumulates absolute distances from fm.
            double fM = 0;
            double fSum_M = 0;
            double fm = 0;
            double fSum_MAD = 0;
            double fCCI = 0;

            // Each pass appends exactly one entry to each list, which keeps index i of every list
            // aligned with candleList[i].
            for (int i = 0; i < nTotalDataCount; i++)
            {
                // Example with period 20: i = 5 gives start 0 and a window of 6 bars, and i = 30
                // gives start 11 and a window of 20. With period 1 each window holds only bar i,
                // so MAD is 0 and every CCI is 0.
                nStartIndex = i - (nPeriod - 1);
                if (nStartIndex < 0) nStartIndex = 0;

                double fPeriodCnt = i - nStartIndex + 1;

                //( 고가 + 저가 + 종가 ) / 3
                fM = (candleList[i].High +
                      candleList[i].Low +
                      candleList[i].Close) / 3.0d;
                // M is appended before the window sums run because later iterations read it back
                // as fListCCI_M[j].
                fListCCI_M.Add(fM);
                //--------------------------------------------

                fSum_M = fM;
                // fSum_M already holds the current M, so the loop adds only the earlier bars,
                // walking back from i − 1 to nStartIndex. Each bar therefore costs O(period) work.
                for (int j = i - 1; j >= nStartIndex; j--)
                {
                    fSum_M += fListCCI_M[j];
                }

                //PeriodCnt 일 동안의 ( 현재 봉의 고,저,종가 / 3 인 M ) 의 합 / PeriodCnt
                fm = fSum_M / fPeriodCnt;
                // m is stored per bar so the list stays index-aligned with candleList.
                fListCCI_m.Add(fm);
                //--------------------------------------------

                fSum_MAD = Math.Abs(fM - fm);
                // The deviation uses this bar's window mean fm for every member of the window, not
                // the mean each earlier bar had in its own window.
                for (int j = i - 1; j >= nStartIndex; j--)
                {
                    // Each earlier bar contributes its distance from the current window mean fm.
                    fSum_MAD += Math.Abs(fListCCI_M[j] - fm);
                }

                // A flat window, including the single-bar window of the first candle, has zero
                // deviation, and CCI is set to 0 there instead of dividing by zero. Example:
                // window M = 10, 12, 14 with the current M = 14 gives m = 12, MAD = (2 + 0 + 2) /
                // 3 ≈ 1.333, and CCI = 2 / (0.015 × 1.333) ≈ 100.
                if (fSum_MAD == 0)
                    fCCI = 0;
                else
                {
                    //Mean Absolute Deviation
                    double fMAD = fSum_MAD / fPeriodCnt;

                    //(M-m)/(0.015*MAD)
                    fCCI = (fM - fm) / (0.015f * fMAD);
                }

                //CCI 리스트
                fListCCI.Add(fCCI);
            }
        }

        /// <summary>
        /// 폼 ChartForm의 bChartDraw_bottom() 함수에 사용됨
        /// </summary>
        public void CreateRSI(int _period)
        {
            // Builds fListRSI with one value per candle from candle bodies (Close − Open) inside a
            // trailing window of up to _period bars. Up and down amounts are averaged as simple
            // means over the window size.
            int nPeriod = _period;
            int nStartIndex = 0;

            int nTotalDataCount = candleList.Count;

            // An empty candleList returns before the list is cleared, leaving the previous
            // fListRSI in place.
            if (nTotalDataCount <= 0)
                return;

            // The list is rebuilt from scratch on each call so that index i matches candleList[i].
            fListRSI.Clear();
            for (int i = 0; i < nTotalDataCount; i++)
            {
                // The window rule is the same as in CreateCCI: early candles use shorter windows
                // starting at index 0.
                nStartIndex = i - (nPeriod - 1);
                if (nStartIndex < 0) nStartIndex = 0;

                //분모 PeriodCnt 구하기
                double fPeriodCnt = i - nStartIndex + 1;

                //기간동안의 양봉 idx의 차이를 다 더해준다.
                double fSumAU = 0;

                //기간동안의 음봉 idx의 차이를 다 더해준다.
                double fSumAD = 0;

                // An up body adds to the AU sum and a down body adds its size to the AD sum. A
                // body with Close == Open adds to neither but still counts in fPeriodCnt, which
                // lowers both averages.
                for (int j = nStartIndex; j <= i; j++)
                {
                    //시가 대비 idx 변화
                    double fTmep = candleList[j].Close -
                                   candleList[j].Open;

                    //양봉일때
                    if (fTmep > 0)
                    {
                        fSumAU += fTmep;
                    }
                    //음봉일때
                    else if (fTmep < 0)
                    {
                        fSumAD += Math.Abs(fTmep);
                    }
                }

                // Example with window bodies +2, −1, +3: AU = 5/3, AD = 1/3, RS = 5, and RSI = 5/6
                // × 100 ≈ 83.33.
                double fAU = fSumAU / fPeriodCnt;
                double fAD = fSumAD / fPeriodCnt;
                // This division runs before the check below. With fAD at 0, double division yields
                // infinity or NaN rather than throwing, and that result is discarded. A window
                // with only up bodies or only down bodies therefore gets 50, not 100 or 0.
                double fRS = fAU / fAD;

                //값이 정해지지 않은 것은 그냥 50으로 한다.
                if (fAU == 0 || fAD == 0)
                    fListRSI.Add(50);
                else
                    fListRSI.Add((fRS / (1 + fRS)) * 100);  //RSI 계산
            }
        }

        /// <summary>
        /// 폼 ChartForm의 bChartDraw_bottom() 함수에 사용됨
        /// </summary>
        public void CreateCCI2RSI(int _period)
        {
            // Applies the same windowed up/down averaging as CreateRSI, but to the change between
            // consecutive fListCCI entries. fListCCI must already hold at least candleList.Count
            // values, so CreateCCI has to run first.
            int nPeriod = _period;
            int nStartIndex = 0;

            int nTotalDataCount = candleList.Count;

            // An empty candleList returns before fListCCI2RSI is cleared.
            if (nTotalDataCount <= 0)
                return;

            // The list is rebuilt from scratch on each call so its indices match candleList.
            fListCCI2RSI.Clear();
            for (int i = 0; i < nTotalDataCount; i++)
            {
                nStartIndex = i - (nPeriod - 1);
                if (nStartIndex < 0) nStartIndex = 0;

                //분모 PeriodCnt 구하기
                double fPeriodCnt = i - nStartIndex + 1;

                //기간동안의 CCI 상승분을 다 더해준다.
                double fSumAU = 0;

                //기간동안의 CCI 하락분을 다 더해준다.
                double fSumAD = 0;

                for (int j = nStartIndex; j <= i; j++)
                {
                    double fTmep = 0;

                    // Index 0 has no predecessor, so it contributes a change of 0 while still
                    // counting in fPeriodCnt. The window is not shortened for it.
                    if (j >= 1)
                        fTmep = fListCCI[j] -
                                            fListCCI[j - 1];
                    else
                        fTmep = 0;

                    //상승일때
                    if (fTmep > 0)
                    {
                        fSumAU += fTmep;
                    }
                    //하락일때
                    else if (fTmep < 0)
                    {
                        fSumAD += Math.Abs(fTmep);
                    }
                }

                // Example with period 3 and CCI values 0, 50, 20, 80 at i = 3: the window j = 1..3
                // gives changes +50, −30 and +60, so AU = 110/3, AD = 30/3, RS = 11/3, and the
                // result is 11/14 × 100 ≈ 78.57.
                double fAU = fSumAU / fPeriodCnt;
                double fAD = fSumAD / fPeriodCnt;
                // As in CreateRSI, a zero fAD produces a non-finite RS that the check below
                // replaces with 50.
                double fRS = fAU / fAD;

                //값이 정해지지 않은 것은 그냥 50으로 한다.
                if (fAU == 0 || fAD == 0)
                    fListCCI2RSI.Add(50);
                else
                    fListCCI2RSI.Add((fRS / (1 + fRS)) * 100);  //RSI 계산
            }
        }

        /// <summary>
        /// 폼 ChartForm의 bChartDraw_bottom() 함수에 사용됨
        /// </summary>
        public void DrawBottomChart_CCI(int nID)
        {
            // The whole CCI list is recomputed with CCI_Period on every draw, overwriting
            // fListCCI. DrawBottomChart_CCI2RSI writes the same list with its own period.
            CreateCCI(CCI_Period);

            // The plot band runs from y 60 for fMin up to y 10 for fMax; screen y grows downward.
            int nHeight = 50;
            int nPrevYPixel = 0;
            int nYPixel = 0;
            // Only the visible CCI values set the scale.
            var subList = fListCCI.Skip(nCandleStartIndex).Take(fVisibleCount).ToList();
            // An empty visible range leaves the panel blank, and it also keeps Max and Min from
            // throwing.
            if (subList.Count == 0)
                return;

            double fMax = subList.Max(c => c);
            double fMin = subList.Min(c => c);

            // The scale is widened to include +110 and −110, so both guide lines always fall
            // inside the band. Values beyond them stretch the scale rather than being clipped.
            if (fMax < 110)
                fMax = 110d;

            if (fMin > -110)
                fMin = -110d;

            // Example: a visible min of −50 and max of 200 give fMin −110, fMax 200 and a range of
            // 310. The variables named RSI_70, RSI_30 and RSI_50 then hold the y positions of +110
            // (24), −110 (60) and 0 (42).
            double fRange = fMax - fMin;
            if (fRange == 0) fRange = 1;

            //----------------------------------------------------------------
            // 윗쪽 상수선 픽셀 위치 계산
            //----------------------------------------------------------------       
            double RSI_70 = (int)(60 - ((110d - fMin) / fRange * nHeight));

            //----------------------------------------------------------------
            // 아래쪽 상수선 픽셀 위치 계산
            //----------------------------------------------------------------
            double RSI_30 = (int)(60 - ((-110d - fMin) / fRange * nHeight));

            //----------------------------------------------------------------
            // 중앙 상수선 픽셀 위치 계산
            //----------------------------------------------------------------
            double RSI_50 = (int)(60 - ((0 - fMin) / fRange * nHeight));
            //-------------------------------------------------------------------------

            Rectangle rect = new Rectangle(865, 1, 65, 13);
            // Near alignment starts the label text at the rectangle's top-left corner.
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Near;
            sf.LineAlignment = StringAlignment.Near;

            //----------------------------------------------------------------
            // 상수선 그리기
            //----------------------------------------------------------------
            gBottomChart[nID].DrawLine(_Pen.PenCandleChartLastPriceUpDash,
                                       0, (int)RSI_70, nCandleChartWidth, (int)RSI_70);

            // The dashed lower line marks −110 in the down pen style.
            gBottomChart[nID].DrawLine(_Pen.PenCandleChartLastPriceDownDash,
                                             0, (int)RSI_30, nCandleChartWidth, (int)RSI_30);

            // The center line marks a CCI of 0.
            gBottomChart[nID].DrawLine(_Pen.PenCCICenter,
                                       0, (int)RSI_50, nCandleChartWidth, (int)RSI_50);
            //----------------------------------------------------------------


            //----------------------------------------------------------------
            // CCI 그래프 그리기
            //----------------------------------------------------------------

            //화면에 차트를 보여주는 구간의 CCI 선을 그린다.
            for (int i = nCandleStartIndex + 1, k = nChartGridStartIndex + 1; i <= nCandleLastIndex && k <= nChartGridLastIndex; i++, k++)
            {
                // Each segment joins the previous bar's point to this bar's point, which is why
                // the loop starts one past the first visible candle. That first candle gets no
                // background tint and only serves as the start of the first segment.
                nPrevYPixel = (int)(60 - ((fListCCI[i - 1] - fMin) / fRange * nHeight));
                nYPixel = (int)(60 - ((fListCCI[i] - fMin) / fRange * nHeight));

                //-110 이하인지
                if (fListCCI[i] <= -110)
                {
                    // The tint covers the full panel height and the body-plus-gap width, so
                    // adjacent tinted candles form one continuous band.
                    gBottomChart[nID].FillRectangle(_Brush.BrushAlphaCCIDownBack,
                                                    nListCandleBodyPixelX[k], 0, (int)(fCandleBodyWidth + fCandleGap), nBottomPictureBoxHeight);
                }
                //110 이상인지
                else if (fListCCI[i] >= 110)
                {
                    // The thresholds are inclusive: exactly 110 or −110 is tinted.
                    gBottomChart[nID].FillRectangle(_Brush.BrushAlphaCCIUpBack,
                                                    nListCandleBodyPixelX[k], 0, (int)(fCandleBodyWidth + fCandleGap), nBottomPictureBoxHeight);
                }

                // Line points use nListCandleLinePixelX, while tints and tooltips use the body x
                // positions in nListCandleBodyPixelX.
                gBottomChart[nID].DrawLine(_Pen.PenCCILine,
                                           nListCandleLinePixelX[k - 1], nPrevYPixel, nListCandleLinePixelX[k], nYPixel);
            }
            //-------------------------------------------------------------------------

            gBottomChart[nID].FillRectangle(_Brush.BrushAlphaVolumeTitle,
                                            0, 0, 45, 13);

            // The title is drawn after the curve so it stays readable on top of it.
            gBottomChart[nID].DrawString("CCI", _Font.FontCandleChartDate,
                                         Brushes.Black, new PointF(1f, 1f));

            //----------------------------------------------------------------
            // 마지막 CCI 가격 그리기
            //----------------------------------------------------------------
            gBottomChart[nID].FillRectangle(_Brush.BrushAlphaVolumeTitle,
                                            865, 0, 65, 13);
            // This is the value at the last visible candle, shown with three decimals and group
            // separators. For example, 1234.5 becomes "1,234.500" under a culture that groups with
            // commas.
            gBottomChart[nID].DrawString(String.Format("{0:#,0.000}", fListCCI[nCandleLastIndex]), _Font.FontCandleChartDate,
                                         Brushes.Black, rect, sf);
            //....................................................................................

            //----------------------------------------------------------------
            // 십자선 툴팁 그리기
            //----------------------------------------------------------------
            if (bDrawCross == true && nMouseX >= 0 && nMouseX < nCandleChartWidth)
            {
                // Tooltip lookup is the same as in the volume panel: the first body containing the
                // mouse X wins, and gaps between bodies show nothing.
                for (int i = nCandleStartIndex, k = nChartGridStartIndex; i <= nCandleLastIndex && k <= nChartGridLastIndex; i++, k++)
                {
                    if (nMouseX >= nListCandleBodyPixelX[k] &&
                        nMouseX <= nListCandleBodyPixelX[k] + (int)fCandleBodyWidth)
                    {
                        gBottomChart[nID].FillRectangle(_Brush.BrushAlphaChartData,
                                                        nMouseX + 1, 57, 65, 13);

                        // The text rectangle sits one pixel inside the backing box drawn just
                        // above.
                        rect = new Rectangle(nMouseX + 2, 58, 65, 13);

                        gBottomChart[nID].DrawString(String.Format("{0:#,0.000}", fListCCI[i]), _Font.FontCandleChartDate,
                                                     Brushes.White, rect, sf);
                        // Returning ends the method after one tooltip. Nothing else is drawn after
                        // it.
                        return;
                    }
                }
            }
            //......................................................................................
        }

        /// <summary>
        /// Draws only the title text at the top-left, with no title box and no data.
        /// </summary>
        public void DrawBottomChart_StochasticSlow(int nID)
        {
            gBottomChart[nID].DrawString("Stochastic Slow", _Font.FontCandleChartDate,
                                         Brushes.Black, new PointF(1f, 1f));
        }

        /// <summary>
        /// Draws only the title text, with no data or guide lines.
        /// </summary>
        public void DrawBottomChart_MACD(int nID)
        {
            gBottomChart[nID].DrawString("MACD", _Font.FontCandleChartDate,
                                         Brushes.Black, new PointF(1f, 1f));
        }

        /// <summary>
        /// Draws the RSI panel with fixed 30, 50 and 70 guide lines and tints the columns where RSI
        /// is 30 or below, or 70 or above.
        /// </summary>
        public void DrawBottomChart_RSI(int nID)
        {
            // Values come from AI_rsi through fListRSI, and CreateRSI is not called here. AI_rsi
            // must therefore have an entry for every index up to nCandleLastIndex.
            fListRSI = AI_rsi;

            int nHeight = 50;
            int nPrevYPixel = 0;
            int nYPixel = 0;
            // Only visible values set the scale, and an empty result leaves the panel blank.
            var subList = fListRSI.Skip(nCandleStartIndex).Take(fVisibleCount).ToList();
            if (subList.Count == 0)
                return;

            double fMax = subList.Max(c => c);
            double fMin = subList.Min(c => c);

            // The scale always covers 0..100. For values inside that range the mapping is fixed at
            // y = 60 − v/2, so 70 → 25, 50 → 35 and 30 → 45.
            if (fMax < 100)
                fMax = 100d;

            if (fMin > 0)
                fMin = 0d;

            double fRange = fMax - fMin;
            if (fRange == 0) fRange = 1;

            //----------------------------------------------------------------
            // 윗쪽 상수선 픽셀 위치 계산
            //----------------------------------------------------------------       
            double RSI_70 = (int)(60 - ((70d - fMin) / fRange * nHeight));

            //----------------------------------------------------------------
            // 아래쪽 상수선 픽셀 위치 계산
            //----------------------------------------------------------------
            double RSI_30 = (int)(60 - ((30d - fMin) / fRange * nHeight));

            //----------------------------------------------------------------
            // 중앙 상수선 픽셀 위치 계산
            //----------------------------------------------------------------
            double RSI_50 = (int)(60 - ((50d - fMin) / fRange * nHeight));
            //-------------------------------------------------------------------------

            Rectangle rect = new Rectangle(865, 1, 65, 13);
            // Near alignment starts the label text at the rectangle's top-left corner.
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Near;
            sf.LineAlignment = StringAlignment.Near;

            //----------------------------------------------------------------
            // 상수선 그리기
            //----------------------------------------------------------------
            gBottomChart[nID].DrawLine(_Pen.PenCandleChartLastPriceUpDash,
                                       0, (int)RSI_70, nCandleChartWidth, (int)RSI_70);

            // The dashed lower line marks 30, drawn in the down pen style.
            gBottomChart[nID].DrawLine(_Pen.PenCandleChartLastPriceDownDash,
                                             0, (int)RSI_30, nCandleChartWidth, (int)RSI_30);

            // The center line marks 50.
            gBottomChart[nID].DrawLine(_Pen.PenRSICenter,
                                       0, (int)RSI_50, nCandleChartWidth, (int)RSI_50);
            //----------------------------------------------------------------


            //----------------------------------------------------------------
            // RSI 그래프 그리기
            //----------------------------------------------------------------

            //화면에 차트를 보여주는 구간의 RSI 선을 그린다.
            for (int i = nCandleStartIndex + 1, k = nChartGridStartIndex + 1; i <= nCandleLastIndex && k <= nChartGridLastIndex; i++, k++)
            {
                // Each segment runs from the previous bar's value to this bar's value. The first
                // visible candle gets no tint and only starts the line.
                nPrevYPixel = (int)(60 - ((fListRSI[i - 1] - fMin) / fRange * nHeight));
                nYPixel = (int)(60 - ((fListRSI[i] - fMin) / fRange * nHeight));

                //30% 이하인지
                if (fListRSI[i] <= 30)
                {
                    // The thresholds are inclusive on both sides: 30 or below is tinted down, 70
                    // or above is tinted up.
                    gBottomChart[nID].FillRectangle(_Brush.BrushAlphaRSIDownBack,
                                                    nListCandleBodyPixelX[k],
                                                    0,
                                                    (int)(fCandleBodyWidth + fCandleGap),
                                                    nBottomPictureBoxHeight);
                }
                //70% 이상인지
                else if (fListRSI[i] >= 70)
                {
                    // The tint spans the full panel height and the body-plus-gap width, so
                    // consecutive candles above 70 form one continuous band.
                    gBottomChart[nID].FillRectangle(_Brush.BrushAlphaRSIUpBack,
                                                    nListCandleBodyPixelX[k],
                                                    0,
                                                    (int)(fCandleBodyWidth + fCandleGap),
                                                    nBottomPictureBoxHeight);
                }

                // Line points use nListCandleLinePixelX rather than the body x positions used for
                // the tints.
                gBottomChart[nID].DrawLine(_Pen.PenRSILine,
                                           nListCandleLinePixelX[k - 1], nPrevYPixel, nListCandleLinePixelX[k], nYPixel);
            }
            //-------------------------------------------------------------------------



            gBottomChart[nID].FillRectangle(_Brush.BrushAlphaVolumeTitle,
                                            0, 0, 45, 13);

            // The title is drawn after the curve so it stays on top of it.
            gBottomChart[nID].DrawString("RSI", _Font.FontCandleChartDate,
                                         Brushes.Black, new PointF(1f, 1f));

            // The 50, 70 and 30 labels sit at fixed positions near the 0..100 line positions. They
            // do not move when the scale widens beyond that range.
            gBottomChart[nID].DrawString("50", _Font.FontCandleChartDate, Brushes.DarkGray,
                                         new PointF(870f, 30f));

            gBottomChart[nID].DrawString("70", _Font.FontCandleChartDate, _Brush.BrushCandleChartUp,
                                         new PointF(870f, 18f));

            gBottomChart[nID].DrawString("30", _Font.FontCandleChartDate, _Brush.BrushCandleChartDown,
                                         new PointF(870f, 42f));

            //----------------------------------------------------------------
            // 마지막 RSI 가격 그리기
            //----------------------------------------------------------------
            gBottomChart[nID].FillRectangle(_Brush.BrushAlphaVolumeTitle,
                                            865, 0, 65, 13);
            
            // Shows the RSI at the last visible candle with three decimals.
            gBottomChart[nID].DrawString(String.Format("{0:#,0.000}", fListRSI[nCandleLastIndex]), _Font.FontCandleChartDate,
                                         Brushes.Black, rect, sf);
            //....................................................................................

            //----------------------------------------------------------------
            // 십자선 툴팁 그리기
            //----------------------------------------------------------------
            if (bDrawCross == true && nMouseX >= 0 && nMouseX < nCandleChartWidth)
            {
                // The tooltip shows the RSI of the first body whose x-range contains the mouse.
                for (int i = nCandleStartIndex, k = nChartGridStartIndex; i <= nCandleLastIndex && k <= nChartGridLastIndex; i++, k++)
                {
                    if (nMouseX >= nListCandleBodyPixelX[k] &&
                        nMouseX <= nListCandleBodyPixelX[k] + (int)fCandleBodyWidth)
                    {
                        gBottomChart[nID].FillRectangle(_Brush.BrushAlphaChartData,
                                                        nMouseX + 1, 57, 65, 13);

                        rect = new Rectangle(nMouseX + 2, 58, 65, 13);

                        gBottomChart[nID].DrawString(String.Format("{0:#,0.000}", fListRSI[i]), _Font.FontCandleChartDate,
                                                     Brushes.White, rect, sf);
                        // Returning ends the method after one tooltip.
                        return;
                    }
                }
            }
            //......................................................................................
        }

        /// <summary>
        /// Draws only the title text, with no data.
        /// </summary>
        public void DrawBottomChart_MFI(int nID)
        {
            gBottomChart[nID].DrawString("MFI", _Font.FontCandleChartDate,
                                         Brushes.Black, new PointF(1f, 1f));
        }

        /// <summary>
        /// Draws only the title text, with no data.
        /// </summary>
        public void DrawBottomChart_OBV(int nID)
        {
            gBottomChart[nID].DrawString("OBV", _Font.FontCandleChartDate,
                                         Brushes.Black, new PointF(1f, 1f));
        }

        /// <summary>
        /// Draws only the title text, with no data.
        /// </summary>
        public void DrawBottomChart_ADX(int nID)
        {
            gBottomChart[nID].DrawString("ADX", _Font.FontCandleChartDate,
                                         Brushes.Black, new PointF(1f, 1f));
        }


        /// <summary>
        /// Plots ListFinalScore against two threshold lines, tinting each column by the sign of its
        /// score.
        /// </summary>
        public void DrawBottomChart_META_SCORE(int nID)
        {
           // This local fListCCI hides the field of the same name and holds ListFinalScore. The
           // CCI field is neither read nor changed in this method.
           var fListCCI = ListFinalScore;

            // The threshold lines come from the form fields fScoreTop5 and fScoreLow5, copied into
            // locals of the same name.
            double fScoreTop5 = this.fScoreTop5;
            double fScoreLow5 = this.fScoreLow5;

            int nHeight = 50;
            int nPrevYPixel = 0;
            int nYPixel = 0;
            // Only visible scores set the scale, and an empty visible range leaves the panel
            // blank.
            var subList = fListCCI.Skip(nCandleStartIndex).Take(fVisibleCount).ToList();
            if (subList.Count == 0)
                return;

            // No range is forced here, so the scale follows the visible minimum and maximum
            // exactly.
            double fMax = subList.Max(c => c);
            double fMin = subList.Min(c => c);

            // When all visible scores are equal, the range becomes 1 and every point lands on y =
            // 60. Example: visible scores from −2 to 3 give a range of 5. A threshold of 4 then
            // maps to y = 60 − 6/5 × 50 = 0, outside the 10..60 band, and zero maps to y = 40.
            double fRange = fMax - fMin;
            if (fRange == 0) fRange = 1;

            //----------------------------------------------------------------
            // 윗쪽 Score 상수선 픽셀 위치 계산
            //----------------------------------------------------------------       
            double RSI_SCORE_TOP5 = (int)(60 - ((fScoreTop5 - fMin) / fRange * nHeight));

            //----------------------------------------------------------------
            // 아래쪽 Score 상수선 픽셀 위치 계산
            //----------------------------------------------------------------
            double RSI_SCORE_LOW5 = (int)(60 - ((fScoreLow5 - fMin) / fRange * nHeight));

            // This is the y position of a score of 0, drawn below as the center line.
            double fZeroPixel = (int)(60 - ((0 - fMin) / fRange * nHeight));
            //-------------------------------------------------------------------------

            Rectangle rect = new Rectangle(865, 1, 65, 13);
            // Near alignment starts the label text at the rectangle's top-left corner.
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Near;
            sf.LineAlignment = StringAlignment.Near;

            //----------------------------------------------------------------
            // 상수선 그리기
            //----------------------------------------------------------------
            gBottomChart[nID].DrawLine(_Pen.PenCandleChartLastPriceUpDash,
                                       0, (int)RSI_SCORE_TOP5, nCandleChartWidth, (int)RSI_SCORE_TOP5);

            // The dashed lower line marks fScoreLow5.
            gBottomChart[nID].DrawLine(_Pen.PenCandleChartLastPriceDownDash,
                                       0, (int)RSI_SCORE_LOW5, nCandleChartWidth, (int)RSI_SCORE_LOW5);

            // The center line marks a score of 0.
            gBottomChart[nID].DrawLine(_Pen.PenCCICenter,
                                       0, (int)fZeroPixel, nCandleChartWidth, (int)fZeroPixel);
            //----------------------------------------------------------------


            //----------------------------------------------------------------
            // Score 그래프 그리기
            //----------------------------------------------------------------

            //화면에 차트를 보여주는 구간의 Score 선을 그린다.
            for (int i = nCandleStartIndex + 1, k = nChartGridStartIndex + 1; i <= nCandleLastIndex && k <= nChartGridLastIndex; i++, k++)
            {
                // Each segment runs from the previous bar's score to this bar's score. The first
                // visible candle gets no tint and only starts the line.
                nPrevYPixel = (int)(60 - ((fListCCI[i - 1] - fMin) / fRange * nHeight));
                nYPixel = (int)(60 - ((fListCCI[i] - fMin) / fRange * nHeight));
                
                // Columns are tinted by sign: negative scores get the down tint, positive scores
                // the up tint, and a score of exactly 0 gets none.
                if (fListCCI[i] < 0)
                {
                    gBottomChart[nID].FillRectangle(_Brush.BrushAlphaCCIDownBack,
                                                    nListCandleBodyPixelX[k], 0, (int)(fCandleBodyWidth + fCandleGap), nBottomPictureBoxHeight);
                }
                else if (fListCCI[i] > 0)
                {
                    gBottomChart[nID].FillRectangle(_Brush.BrushAlphaCCIUpBack,
                                                    nListCandleBodyPixelX[k], 0, (int)(fCandleBodyWidth + fCandleGap), nBottomPictureBoxHeight);
                }

                // The score line is drawn with the RSI line pen.
                gBottomChart[nID].DrawLine(_Pen.PenRSILine,
                                           nListCandleLinePixelX[k - 1], nPrevYPixel, nListCandleLinePixelX[k], nYPixel);
            }
            //-------------------------------------------------------------------------

            gBottomChart[nID].FillRectangle(_Brush.BrushAlphaVolumeTitle,
                                            0, 0, 45, 13);

            // The title is drawn after the curve so it stays on top of it.
            gBottomChart[nID].DrawString("META SCORE", _Font.FontCandleChartDate,
                                         Brushes.Black, new PointF(1f, 1f));

            //----------------------------------------------------------------
            // 마지막 Score 값 그리기
            //----------------------------------------------------------------
            gBottomChart[nID].FillRectangle(_Brush.BrushAlphaVolumeTitle,
                                            865, 0, 65, 13);
           
            // Shows the score at the last visible candle with three decimals.
            gBottomChart[nID].DrawString(String.Format("{0:#,0.000}", fListCCI[nCandleLastIndex]), _Font.FontCandleChartDate,
                                         Brushes.Black, rect, sf);
            //....................................................................................

            gBottomChart[nID].DrawString("0", _Font.FontCandleChartDate, Brushes.DarkGray,
                                         new PointF(870f, 30f));

            // The threshold labels sit at fixed positions and do not follow the computed threshold
            // line positions.
            gBottomChart[nID].DrawString(String.Format("{0:#,0.000}", fScoreTop5), _Font.FontCandleChartDate, _Brush.BrushCandleChartUp,
                                         new PointF(870f, 15f));

            gBottomChart[nID].DrawString(String.Format("{0:#,0.000}", fScoreLow5), _Font.FontCandleChartDate, _Brush.BrushCandleChartDown,
                                         new PointF(870f, 45f));

            //----------------------------------------------------------------
            // 십자선 툴팁 그리기
            //----------------------------------------------------------------
            if (bDrawCross == true && nMouseX >= 0 && nMouseX < nCandleChartWidth)
            {
                // The tooltip shows the score of the first body whose x-range contains the mouse.
                for (int i = nCandleStartIndex, k = nChartGridStartIndex; i <= nCandleLastIndex && k <= nChartGridLastIndex; i++, k++)
                {
                    if (nMouseX >= nListCandleBodyPixelX[k] &&
                        nMouseX <= nListCandleBodyPixelX[k] + (int)fCandleBodyWidth)
                    {
                        gBottomChart[nID].FillRectangle(_Brush.BrushAlphaChartData,
                                                        nMouseX + 1, 57, 65, 13);

                        rect = new Rectangle(nMouseX + 2, 58, 65, 13);

                        gBottomChart[nID].DrawString(String.Format("{0:#,0.000}", fListCCI[i]), _Font.FontCandleChartDate,
                                                     Brushes.White, rect, sf);
                        // Returning ends the method after one tooltip.
                        return;
                    }
                }
            }
            //......................................................................................
        }

        /// <summary>
        /// Draws the RSI-style oscillator computed from CCI changes, using the same 30/50/70 layout
        /// as the RSI panel.
        /// </summary>
        public void DrawBottomChart_CCI2RSI(int nID)
        {
            // Order matters here: CreateCCI refills fListCCI with CCI2RSI_CCI_Period before
            // CreateCCI2RSI reads it. fListCCI keeps these values until the next CreateCCI call.
            CreateCCI(CCI2RSI_CCI_Period);

            CreateCCI2RSI(CCI2RSI_RSI_Period);

            int nHeight = 50;
            int nPrevYPixel = 0;
            int nYPixel = 0;
            // Only visible values set the scale, and an empty visible range leaves the panel
            // blank.
            var subList = fListCCI2RSI.Skip(nCandleStartIndex).Take(fVisibleCount).ToList();
            if (subList.Count == 0)
                return;

            double fMax = subList.Max(c => c);
            double fMin = subList.Min(c => c);

            // The scale always covers 0..100. Inside that range y = 60 − v/2, so the guide lines
            // land at 25, 35 and 45.
            if (fMax < 100)
                fMax = 100d;

            if (fMin > 0)
                fMin = 0d;

            double fRange = fMax - fMin;
            if (fRange == 0) fRange = 1;

            //----------------------------------------------------------------
            // 윗쪽 상수선 픽셀 위치 계산
            //----------------------------------------------------------------       
            double RSI_70 = (int)(60 - ((70d - fMin) / fRange * nHeight));

            //----------------------------------------------------------------
            // 아래쪽 상수선 픽셀 위치 계산
            //----------------------------------------------------------------
            double RSI_30 = (int)(60 - ((30d - fMin) / fRange * nHeight));

            //----------------------------------------------------------------
            // 중앙 상수선 픽셀 위치 계산
            //----------------------------------------------------------------
            double RSI_50 = (int)(60 - ((50d - fMin) / fRange * nHeight));
            //-------------------------------------------------------------------------

            Rectangle rect = new Rectangle(865, 1, 65, 13);
            // Near alignment starts the label text at the rectangle's top-left corner.
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Near;
            sf.LineAlignment = StringAlignment.Near;

            //----------------------------------------------------------------
            // 상수선 그리기
            //----------------------------------------------------------------
            gBottomChart[nID].DrawLine(_Pen.PenCandleChartLastPriceUpDash,
                                       0, (int)RSI_70, nCandleChartWidth, (int)RSI_70);

            // The dashed lower line marks 30.
            gBottomChart[nID].DrawLine(_Pen.PenCandleChartLastPriceDownDash,
                                             0, (int)RSI_30, nCandleChartWidth, (int)RSI_30);

            // The center line marks 50.
            gBottomChart[nID].DrawLine(_Pen.PenRSICenter,
                                       0, (int)RSI_50, nCandleChartWidth, (int)RSI_50);
            //----------------------------------------------------------------


            //----------------------------------------------------------------
            // CCI2RSI 그래프 그리기
            //----------------------------------------------------------------

            //화면에 차트를 보여주는 구간의 CCI2RSI 선을 그린다.
            for (int i = nCandleStartIndex + 1, k = nChartGridStartIndex + 1; i <= nCandleLastIndex && k <= nChartGridLastIndex; i++, k++)
            {
                // Each segment runs from the previous bar's value to this bar's value. The first
                // visible candle gets no tint.
                nPrevYPixel = (int)(60 - ((fListCCI2RSI[i - 1] - fMin) / fRange * nHeight));
                nYPixel = (int)(60 - ((fListCCI2RSI[i] - fMin) / fRange * nHeight));

                //30% 이하인지
                if (fListCCI2RSI[i] <= 30)
                {
                    // The thresholds are inclusive: 30 or below is tinted down, 70 or above is
                    // tinted up.
                    gBottomChart[nID].FillRectangle(_Brush.BrushAlphaRSIDownBack,
                                                    nListCandleBodyPixelX[k],
                                                    0,
                                                    (int)(fCandleBodyWidth + fCandleGap),
                                                    nBottomPictureBoxHeight);
                }
                //70% 이상인지
                else if (fListCCI2RSI[i] >= 70)
                {
                    gBottomChart[nID].FillRectangle(_Brush.BrushAlphaRSIUpBack,
                                                    nListCandleBodyPixelX[k],
                                                    0,
                                                    (int)(fCandleBodyWidth + fCandleGap),
                                                    nBottomPictureBoxHeight);
                }

                // Line points use nListCandleLinePixelX, separate from the body x positions used
                // for the tints.
                gBottomChart[nID].DrawLine(_Pen.PenRSILine,
                                           nListCandleLinePixelX[k - 1], nPrevYPixel, nListCandleLinePixelX[k], nYPixel);
            }
            //-------------------------------------------------------------------------

            gBottomChart[nID].FillRectangle(_Brush.BrushAlphaVolumeTitle,
                                            0, 0, 45, 13);

            // The title is drawn after the curve so it stays on top of it.
            gBottomChart[nID].DrawString("CCI2RSI", _Font.FontCandleChartDate,
                                         Brushes.Black, new PointF(1f, 1f));

            //----------------------------------------------------------------
            // 마지막 CCI2RSI 가격 그리기
            //----------------------------------------------------------------
            gBottomChart[nID].FillRectangle(_Brush.BrushAlphaVolumeTitle,
                                            865, 0, 65, 13);

            // Shows the value at the last visible candle with three decimals.
            gBottomChart[nID].DrawString(String.Format("{0:#,0.000}", fListCCI2RSI[nCandleLastIndex]), _Font.FontCandleChartDate,
                                         Brushes.Black, rect, sf);
            //....................................................................................

            //----------------------------------------------------------------
            // 십자선 툴팁 그리기
            //----------------------------------------------------------------
            if (bDrawCross == true && nMouseX >= 0 && nMouseX < nCandleChartWidth)
            {
                // The tooltip shows the value of the first body whose x-range contains the mouse,
                // and nothing when the mouse is in a gap.
                for (int i = nCandleStartIndex, k = nChartGridStartIndex; i <= nCandleLastIndex && k <= nChartGridLastIndex; i++, k++)
                {
                    if (nMouseX >= nListCandleBodyPixelX[k] &&
                        nMouseX <= nListCandleBodyPixelX[k] + (int)fCandleBodyWidth)
                    {
                        gBottomChart[nID].FillRectangle(_Brush.BrushAlphaChartData,
                                                        nMouseX + 1, 57, 65, 13);

                        rect = new Rectangle(nMouseX + 2, 58, 65, 13);

                        gBottomChart[nID].DrawString(String.Format("{0:#,0.000}", fListCCI2RSI[i]), _Font.FontCandleChartDate,
                                                     Brushes.White, rect, sf);
                        // Returning ends the method after one tooltip.
                        return;
                    }
                }
            }
            //......................................................................................
        }
    }
}
