/*
 * Drives FormChartMain's own tools (timeframe buttons, wheel zoom, scroll bar, crosshair, the PSAR
 * and SuperTrend popup, signal blink, the bottom sub-graph menu, the AI background tints and
 * grade-gated analysis) and checks their numbers against the candles. The constructor waits for
 * BTCUSDT candles and takes a log mark; Dispose waits a second and fails the test if any "Error
 * in" line was logged since that mark. Redrawn is how the tests sync with the draw loop: it clears
 * fVolumeOld and waits until a draw pass writes it again. Tests that change nGrade, bottom modes
 * or indicator settings set them back before they end.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DrareMex.Tests
{
    /// <summary>
    /// FormChartMain's tools, run from its own controls on stand-in candles behind the licence
    /// check. Each test also fails if a chart loop logged an exception while it ran.
    /// </summary>
    [Collection("5 Chart tools")]
    public class ChartToolTests : IDisposable
    {
        static FormChartMain Chart => FormChartMain.pMain;
        /// <summary>
        /// Console line count when the test began; Dispose only looks at lines after it.
        /// </summary>
        readonly int nLogMark;

        public ChartToolTests()
        {
            App.Licensed();
            App.WaitFor(() => Chart.candleList.Count > 500 && Chart.candleList[0].Symbol == "BTCUSDT", "main chart candles");
            nLogMark = App.LogMark();
        }

        public void Dispose()
        {
            // Gives the chart loops a second to log an exception caused by the test's last action.
            Thread.Sleep(1000);
            Assert.Empty(App.ErrorsSince(nLogMark));
        }

        /// <summary>Waits until the draw loop has drawn again.</summary>
        static void Redrawn()
        {
            // Relies on each draw pass writing fVolumeOld with a value other than -1; the write is
            // done on the UI thread.
            App.Ui(() => Chart.fVolumeOld = -1);
            App.WaitFor(() => Chart.fVolumeOld != -1, "a redraw");
        }

        static void Click(Form form, string button)
        {
            // Reads the button field by name through reflection, so private buttons work as well.
            Button b = App.Get<Button>(form, button);
            App.Ui(() => b.PerformClick());
        }

        [Fact]
        public void TimeframesZoomScrollGoToLastAndCrosshair()
        {
            // Month length varies, so -1 switches to a range of 28 to 31 days; 15 minutes comes
            // last to leave the default timeframe set.
            var buttons = new[] { ("btnChartTime1Min", ChartType.Min1, 1.0), ("btnChartTime3Min", ChartType.Min3, 3.0), ("btnChartTime5Min", ChartType.Min5, 5.0),
                ("btnChartTime30Min", ChartType.Min30, 30.0), ("btnChartTime1Hour", ChartType.Hour1, 60.0), ("btnChartTime1Day", ChartType.Day1, 1440.0),
                ("btnChartTime1Week", ChartType.Week1, 10080.0), ("btnChartTime1Month", ChartType.Month1, -1), ("btnChartTime15Min", ChartType.Min15, 15.0) };
            foreach (var (button, type, minutes) in buttons)
            {
                Click(Chart, button);
                App.WaitFor(() => Chart.candleList[0].CandleType == type, type + " candles");
                Redrawn();
                // The gap is read between the second and third candles.
                double gap = App.Ui(() => (Chart.candleList[2].Time - Chart.candleList[1].Time).TotalMinutes);
                if (minutes > 0) Assert.Equal(minutes, gap);
                else Assert.InRange(gap, 28 * 1440, 31 * 1440);
            }

            // The wheel: one notch up widens the candle body, so fewer candles fit.
            int nVisible = App.Ui(() => Chart.fVisibleCount);
            MethodInfo wndProc = typeof(FormChartMain).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            // 0x020A is WM_MOUSEWHEEL and the wheel delta sits in the high word of wParam; 120 is
            // one notch up. WndProc is protected, hence reflection.
            App.Ui(() => wndProc.Invoke(Chart, new object[] { Message.Create(Chart.Handle, 0x020A, (IntPtr)(120 << 16), IntPtr.Zero) }));
            Redrawn();
            Assert.True(App.Ui(() => Chart.fVisibleCount) < nVisible);
            App.Ui(() => wndProc.Invoke(Chart, new object[] { Message.Create(Chart.Handle, 0x020A, (IntPtr)(-120 << 16), IntPtr.Zero) }));
            Redrawn();
            // One notch down after one notch up must give back exactly the original count.
            Assert.Equal(nVisible, App.Ui(() => Chart.fVisibleCount));

            // The scroll bar moves the window back; "go to last candle" returns to the newest.
            App.Ui(() => Chart.HScrollBarCandleChart_Scroll(Chart.hScrollBarCandleChart, new ScrollEventArgs(ScrollEventType.ThumbTrack, Chart.nScrollbarMax - 100)));
            Redrawn();
            Assert.Equal(App.Ui(() => Chart.nCandleCnt - 1 - 100), App.Ui(() => Chart.nCandleLastIndex));
            Click(Chart, "btnGotoLastCandleIndex");
            Redrawn();
            Assert.Equal(App.Ui(() => Chart.nCandleCnt - 1), App.Ui(() => Chart.nCandleLastIndex));

            // The crosshair at the top of the plot reads the highest visible price.
            App.Call(Chart, "PictureBoxCandleChart_MouseMove", null, new MouseEventArgs(MouseButtons.None, 0, 300, 20, 0));
            Redrawn();
            App.Ui(() =>
            {
                // The visible window is fVisibleCount candles from nCandleStartIndex; the price
                // under the cursor must match its highest High to 6 decimal places.
                double maxHigh = Chart.candleList.Skip(Chart.nCandleStartIndex).Take(Chart.fVisibleCount).Max(c => c.High);
                // App.Get calls App.Ui again; on the UI thread Ui runs the call directly instead
                // of invoking it.
                Assert.Equal(maxHigh, App.Get<double>(Chart, "fMousePriceCurrent"), 6);
            });
            // Leaving the plot ends the crosshair so later redraws don't carry it.
            App.Call(Chart, "PictureBoxCandleChart_MouseLeave", null, EventArgs.Empty);
        }

        [Fact]
        public void ToolPopupTogglesPsarSuperTrendBlinkAndChecksEachNumber()
        {
            Click(Chart, "btnMainChartTool");
            PopupMainChartTool tool = App.Ui(() => PopupMainChartTool.pMain);
            // The popup opens with its check boxes matching the chart's PSAR and SuperTrend flags.
            Assert.True(App.Ui(() => tool.Visible && tool.chkPSAR.Checked == Chart.bMainDrawPasr && tool.chkSuperTrend.Checked == Chart.bMainDrawSuperTrend));
            App.Ui(() => { tool.chkPSAR.Checked = true; tool.chkSuperTrend.Checked = true; });

            // PSAR: each wrong entry shows its message and leaves the chart's values alone.
            foreach (var (acc, max, message) in new[] { ("x", "0.2", "AF Acc 설정이상."), ("0.02", "y", "AF Max 설정이상."), ("-0.02", "0.2", "음수 입력 불가."), ("0.5", "0.2", "Acc는 Max보다 작은값 입력.") })
            {
                App.Ui(() => { tool.tbPsarAfAcc.Text = acc; tool.tbPsarAfMax.Text = max; });
                Click(tool, "btnPsarApply");
                Assert.Equal(message, App.Ui(() => tool.lbPsarMessage.Text));
                // After each rejected entry the chart keeps its starting PSAR values of 0.02 and
                // 0.2.
                Assert.Equal((0.02, 0.2), App.Ui(() => (Chart.PsarAcc, Chart.PsarMax)));
            }
            App.Ui(() => { tool.tbPsarAfAcc.Text = "0.04"; tool.tbPsarAfMax.Text = "0.4"; });
            Click(tool, "btnPsarApply");
            Assert.Equal((0.04, 0.4), App.Ui(() => (Chart.PsarAcc, Chart.PsarMax)));
            Assert.False(App.Ui(() => tool.lbPsarMessage.Visible));
            Redrawn();
            // After a valid apply and a redraw there is one PSAR value per candle.
            Assert.Equal(App.Ui(() => Chart.candleList.Count), App.Ui(() => Chart.PSAR.Count));

            // SuperTrend: a wrong entry, then ATR length 14 and multiplier 3 reach the bands.
            App.Ui(() => { tool.tbSuperTrendAtrLength.Text = "0"; tool.tbSuperTrendMultiplier.Text = "3"; });
            Click(tool, "btnSuperTrendApply");
            // A length of 0 is rejected with the same message as a negative number, and ATRPeriod
            // keeps its value of 10.
            Assert.Equal("음수 입력 불가.", App.Ui(() => tool.lbSuperTrendMessage.Text));
            Assert.Equal(10.0, App.Ui(() => Chart.ATRPeriod));
            App.Ui(() => { tool.tbSuperTrendAtrLength.Text = "14"; tool.tbSuperTrendMultiplier.Text = "3"; });
            Click(tool, "btnSuperTrendApply");
            Redrawn();
            App.Ui(() =>
            {
                var c = Chart.candleList;
                double tr0 = c[0].High - c[0].Low;
                // The first candle has no previous close, so its true range is High minus Low,
                // e.g. High 110 and Low 100 give 105 + 3 * 10 = 135.
                Assert.Equal((c[0].High + c[0].Low) / 2 + 3 * tr0, Chart.UpperBand[0], 6);
                double sma14 = Enumerable.Range(0, 14).Select(i => i == 0 ? tr0 : Math.Max(c[i].High - c[i].Low, Math.Max(Math.Abs(c[i].High - c[i - 1].Close), Math.Abs(c[i].Low - c[i - 1].Close)))).Average();
                // ATR at index 13 is the plain mean of the first 14 true ranges, each taken as the
                // largest of High-Low and the gaps from the previous close.
                Assert.Equal(sma14, Chart.Atr[13], 6);
            });

            // Off and on again.
            App.Ui(() => { tool.chkPSAR.Checked = false; tool.chkSuperTrend.Checked = false; });
            // The chart flags follow the check boxes at once; no apply button is needed.
            Assert.False(App.Ui(() => Chart.bMainDrawPasr || Chart.bMainDrawSuperTrend));
            Redrawn();
            App.Ui(() => { tool.chkPSAR.Checked = true; tool.chkSuperTrend.Checked = true; });
            Assert.True(App.Ui(() => Chart.bMainDrawPasr && Chart.bMainDrawSuperTrend));
            // Restores the default PSAR and SuperTrend settings for later tests.
            Click(tool, "btnPsarDefault");
            Click(tool, "btnSuperTrendDefault");

            // Signal blink off holds the marks on; on, they blink.
            App.Ui(() => tool.chkSignalBlink.Checked = false);
            Redrawn();
            // With blinking off, ten samples over about one second must all read true.
            Assert.True(Enumerable.Range(0, 10).All(_ => { Thread.Sleep(100); return App.Ui(() => Chart.bBlink300ms); }));
            App.Ui(() => tool.chkSignalBlink.Checked = true);
            // With blinking on, thirty samples over about three seconds must see both values.
            var seen = Enumerable.Range(0, 30).Select(_ => { Thread.Sleep(100); return App.Ui(() => Chart.bBlink300ms); }).Distinct().Count();
            Assert.Equal(2, seen);
            App.Ui(() => tool.Close());
        }

        [Fact]
        public void SubGraphMenuSwitchesEachBottomChartAndMetaScoreNeedsGrade()
        {
            string[] buttons = { "btnCCI", "btnStochasticSlow", "btnMACD", "btnRSI", "btnMFI", "btnOBV", "btnADX", "btnCCI2RSI", "btnVolume" };
            MainBottomChartMode[] modes = { MainBottomChartMode.CCI, MainBottomChartMode.StochasticSlow, MainBottomChartMode.MACD, MainBottomChartMode.RSI,
                MainBottomChartMode.MFI, MainBottomChartMode.OBV, MainBottomChartMode.ADX, MainBottomChartMode.CCI2RSI, MainBottomChartMode.Volume };
            // The three slots' modes are saved here and written back at the end.
            MainBottomChartMode[] before = App.Ui(() => Chart.eBottomChartMode.ToArray());
            for (int k = 0; k < 3; k++)
            {
                for (int m = 0; m < buttons.Length; m++)
                {
                    Click(Chart, "btnSubGraph" + (k + 1));
                    PopupMainChartSubGraphMenu menu = App.Ui(() => PopupMainChartSubGraphMenu.pMain);
                    // Each of the three buttons opens the menu for its own slot: btnSubGraph1 is
                    // index 0.
                    Assert.Equal(k, App.Ui(() => menu.nMenuIndex));
                    // At grade 0 the META_SCORE choice stays hidden.
                    Assert.False(App.Ui(() => menu.btnMETA_SCORE.Visible));
                    App.Call(menu, buttons[m] + "_Click", null, EventArgs.Empty);
                    Assert.Equal(modes[m], App.Ui(() => Chart.eBottomChartMode[k]));
                    // Picking a mode sets only that slot and hides the menu.
                    Assert.False(App.Ui(() => menu.Visible));
                    Redrawn();
                }
            }

            // Grade 1 makes META_SCORE visible and enabled in the menu.
            App.Ui(() => Chart.nGrade = 1);
            Click(Chart, "btnSubGraph2");
            PopupMainChartSubGraphMenu graded = App.Ui(() => PopupMainChartSubGraphMenu.pMain);
            Assert.True(App.Ui(() => graded.btnMETA_SCORE.Visible && graded.btnMETA_SCORE.Enabled));
            App.Call(graded, "btnMETASCORE_Click", null, EventArgs.Empty);
            Assert.Equal(MainBottomChartMode.META_SCORE, App.Ui(() => Chart.eBottomChartMode[1]));
            Redrawn();
            App.Ui(() => { Chart.nGrade = 0; before.CopyTo(Chart.eBottomChartMode, 0); });
        }

        [Fact]
        public void AiModesCciRsiAndOffTintTheBackground()
        {
            // The CCI and RSI zones are filled with the alpha-40 up/down colours over white.
            System.Drawing.Color tint = System.Drawing.Color.FromArgb(215, 245, 237);
            // Each count follows a fresh redraw and accepts colours within 2 per channel of the
            // tint.
            int Tinted() { Redrawn(); return App.CountColor(Chart.cCandleChartBitmap, tint, 2); }

            App.Ui(() => Chart.radAIRSI.PerformClick());
            Assert.True(App.Ui(() => Chart.bAI_DRAW_RSI && !Chart.bAI_DRAW_CCI));
            int nRsi = Tinted();
            App.Ui(() => Chart.radAIOFF.PerformClick());
            Assert.False(App.Ui(() => Chart.bAI_DRAW_RSI || Chart.bAI_DRAW_CCI));
            int nOff = Tinted();
            App.Ui(() => Chart.radAICCI.PerformClick());
            Assert.True(App.Ui(() => Chart.bAI_DRAW_CCI && !Chart.bAI_DRAW_RSI));
            int nCci = Tinted();
            // Off leaves only the odd edge pixel of that colour.
            Assert.True(nRsi > 10 * nOff + 1000 && nCci > 10 * nOff + 1000, $"rsi {nRsi}, off {nOff}, cci {nCci}");
        }

        [Fact]
        public void PaidAnalysisRunsOnlyWithGrade()
        {
            Thread.Sleep(1000);
            // At grade 0, after waiting a second, no meta line and no spike scan result exist yet.
            Assert.Empty(App.Ui(() => Chart.AiMetaLine));
            Assert.Equal("", App.Ui(() => Chart.SpikeEngineV8ScanResultSignal.Symbol));

            App.Ui(() =>
            {
                // Grade 1 with all seven analysis boxes checked starts the paid analysis.
                Chart.nGrade = 1;
                Chart.chkMetaLine.Checked = Chart.chkATR.Checked = Chart.chkSR.Checked = Chart.chkLHole.Checked = true;
                Chart.chkSpikeSwing.Checked = Chart.chkMetaAIInfo.Checked = Chart.chkSummaryMessage.Checked = true;
            });
            App.WaitFor(() => Chart.SpikeEngineV8ScanResultSignal.Symbol == "BTCUSDT", "the spike scan");
            Redrawn();
            // Two full draw passes run before the results are read.
            Redrawn();
            App.Ui(() =>
            {
                // Meta lines and final scores hold one entry per candle in candleList_Buffer_Meta.
                Assert.Equal(Chart.candleList_Buffer_Meta.Count, Chart.AiMetaLine.Count);
                Assert.NotEmpty(App.Get<VolumeProfileResult>(Chart, "SRLine").SR);
                Assert.NotNull(Chart.LHoleSignals);
                Assert.NotEmpty(Chart.SpikeEngineV8ScanResultSignal.Signals);
                // The summary begins with the symbol and the 15-minute timeframe label.
                Assert.StartsWith(" [BTCUSDT|M15]", Chart.lbMarketSummary.Text);
                Assert.Equal(Chart.candleList_Buffer_Meta.Count, Chart.ListFinalScore.Count);
            });

            App.Ui(() =>
            {
                Chart.chkMetaLine.Checked = Chart.chkATR.Checked = Chart.chkSR.Checked = Chart.chkLHole.Checked = false;
                Chart.chkSpikeSwing.Checked = Chart.chkMetaAIInfo.Checked = Chart.chkSummaryMessage.Checked = false;
                // Unchecks everything and drops back to grade 0 for the tests that follow.
                Chart.nGrade = 0;
            });
        }
    }
}
