/*
 * Checks the main chart, the signal list and the five mini charts once the licensed tasks have
 * started. The constructor calls App.Licensed and waits for more than 500 candles, so each test
 * starts on a loaded chart. Tests press controls with PerformClick, or call click handlers by name
 * through App.Call, and then poll with App.WaitFor, because the candle lists are filled by the
 * program's loops and not by the click itself. IsHeikinAshi tells the two candle styles apart from
 * the data alone. The signal-list test, last by name, puts the chart back to BTCUSDT, 15 minutes,
 * candle mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DrareMex.Tests
{
    /// <summary>
    /// The main chart, the signal list and the mini charts on stand-in candles, behind the
    /// licence check.
    /// </summary>
    [Collection("3 Charts")]
    public class ChartTests
    {
        static FormChartMain Chart => FormChartMain.pMain;

        public ChartTests()
        {
            App.Licensed();
            App.WaitFor(() => Chart.candleList.Count > 500, "main chart candles");
        }

        /// <summary>
        /// Heikin-Ashi holds when every candle from index 1 to Count-2 opens at the mean of the
        /// previous open and close, e.g. previous open 100 and close 110 require an open of 105;
        /// the tolerance is relative (1e-9) plus a tiny absolute term, and the newest candle is not
        /// checked.
        /// </summary>
        static bool IsHeikinAshi(List<CandleData> c) =>
            Enumerable.Range(1, c.Count - 2).All(i => Math.Abs(c[i].Open - (c[i - 1].Open + c[i - 1].Close) / 2) < 1e-9 * Math.Abs(c[i].Open) + 1e-12);

        [Fact]
        public void MainChartDrawsCandlesSwitchesTimeframeAndHeikinAshi()
        {
            Assert.Equal("BTCUSDT", App.Ui(() => Chart.candleList[0].Symbol));
            // Tolerance 0 here, so only exact up and down colours count, and both kinds must
            // appear in the drawn bitmap.
            Assert.True(App.CountColor(Chart.cCandleChartBitmap, _Color.CandleColorUp) > 0);
            Assert.True(App.CountColor(Chart.cCandleChartBitmap, _Color.CandleColorDown) > 0);

            App.Ui(() => Chart.btnChartTime1Hour.PerformClick());
            App.WaitFor(() => Chart.candleList[0].CandleType == ChartType.Hour1, "hour candles");
            // A positive one-hour gap from index 0 to 1 shows the list runs oldest first.
            Assert.Equal(TimeSpan.FromHours(1), App.Ui(() => Chart.candleList[1].Time - Chart.candleList[0].Time));

            App.Ui(() => Chart.radHeikinAshiMode.PerformClick());
            // nChartMode 1 is the Heikin-Ashi mode; the data check guards against the flag
            // changing before the candles are rebuilt.
            App.WaitFor(() => FormChartMain.nChartMode == 1 && IsHeikinAshi(Chart.candleList), "Heikin-Ashi candles");
            App.Ui(() => Chart.radCandleMode.PerformClick());
            App.WaitFor(() => !IsHeikinAshi(Chart.candleList), "plain candles");
            // Returns to 15 minutes, the timeframe the later tests start from.
            App.Ui(() => Chart.btnChartTime15Min.PerformClick());
            App.WaitFor(() => Chart.candleList[0].CandleType == ChartType.Min15, "15-minute candles");
        }

        [Fact]
        public void SignalListScansEveryTimeframeAndRowClickLoadsChart()
        {
            FormSignalList s = FormSignalList.pMain;
            ListView[] lists = { s.listViewSignal5M, s.listViewSignal15M, s.listViewSignal30M, s.listViewSignal60M,
                                 s.listViewSignal5M_Heikin, s.listViewSignal15M_Heikin, s.listViewSignal30M_Heikin, s.listViewSignal60M_Heikin };
            // A pass scans one timeframe for every symbol over the volume cut: 5, 15, 30, 60, 5, ...
            var scanned = new HashSet<string>();
            App.WaitFor(() =>
            {
                // Each poll, about every 200 ms, records the timeframe label being scanned; four
                // distinct labels mean the scan has cycled through all frames.
                scanned.Add(s.lbScanningType.Text);
                return scanned.Count >= 4 && lists.Any(l => l.Items.Count > 0);
            }, "signals of every timeframe's scan", 300);
            string[] frames = { "5M", "15M", "30M", "60M" };
            // Lists 0 to 3 are candle signals and 4 to 7 Heikin-Ashi; k % 4 maps both halves onto
            // the same four frames.
            for (int k = 0; k < 8; k++)
            {
                foreach (string[] row in App.Ui(() => lists[k].Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text).ToArray()).ToList()))
                {
                    // Column 4 holds the timeframe, column 6 the style label and column 0 a symbol
                    // from the symbol list.
                    Assert.Equal(frames[k % 4], row[4]);
                    Assert.Equal(k < 4 ? "캔들" : "하이킨", row[6]);
                    Assert.Contains(row[0], App.Ui(() => FormSymbolList.TickerInfoSymbolNameOriginal.ToList()));
                }
            }
            // "All" holds every candle signal, newest first.
            Assert.Equal(App.Ui(() => lists.Take(4).Sum(l => l.Items.Count)), App.Ui(() => s.listViewSignalAll.Items.Count));
            ListView withRows = App.Ui(() => lists.First(l => l.Items.Count > 0));

            // A click on a row loads that symbol and timeframe in the chart.
            ChartType[] types = { ChartType.Min5, ChartType.Min15, ChartType.Min30, ChartType.Hour1 };
            int n = Array.IndexOf(lists, withRows) % 4;
            // The row is selected first, as a user's click would do, before the handler is called
            // directly.
            string symbol = App.Ui(() => { withRows.Items[0].Selected = true; return withRows.Items[0].SubItems[0].Text; });
            // The handler's name is the ListView's Name plus "_Click"; the sender is passed as
            // null.
            App.Call(s, withRows.Name + "_Click", null, EventArgs.Empty);
            Assert.Equal(symbol, App.Ui(() => Chart.strSymbolBuffer));
            Assert.Equal(types[n], App.Ui(() => Chart.eChartTypeBuffer));
            // Picking from a candle list sets mode 0, from a Heikin-Ashi list mode 1.
            Assert.Equal(Array.IndexOf(lists, withRows) < 4 ? 0 : 1, App.Ui(() => FormChartMain.nChartMode));
            App.WaitFor(() => Chart.candleList[0].Symbol == symbol && Chart.candleList[0].CandleType == types[n], "the signal's chart");

            // Restores BTCUSDT, 15 minutes and candle mode for the tests that follow.
            App.Ui(() => { Chart.strSymbolBuffer = "BTCUSDT"; Chart.btnChartTime15Min.PerformClick(); Chart.radCandleMode.PerformClick(); });
        }

        [Fact]
        public void MiniChartsDrawTheirSymbolsInBothStylesAndReset()
        {
            FormMiniChart[] minis = FormTrading.pMain.cFormMiniChart;
            string[] symbols = { "BTCUSDT", "ETHUSDT", "SOLUSDT", "XRPUSDT", "DOGEUSDT" };
            App.WaitFor(() => minis.All(m => m.candleList.Count > 0), "five mini charts");
            // The five mini charts show these symbols in this order, each on 15-minute candles.
            Assert.Equal(symbols, App.Ui(() => minis.Select(m => m.candleList[0].Symbol).ToArray()));
            Assert.All(minis, m => Assert.Equal(ChartType.Min15, App.Ui(() => m.candleList[0].CandleType)));
            Assert.True(App.CountColor(minis[0].cMiniChartBitmap, _Color.CandleColorUp) + App.CountColor(minis[0].cMiniChartBitmap, _Color.CandleColorDown) > 0);

            // One menu switches the style of all five mini charts at once.
            App.Ui(() => FormMiniChartMenu.pMain.radHeikinAshiMode.PerformClick());
            App.WaitFor(() => minis.All(m => IsHeikinAshi(m.candleList)), "Heikin-Ashi mini charts");
            App.Ui(() => FormMiniChartMenu.pMain.radCandleMode.PerformClick());
            App.WaitFor(() => minis.All(m => !IsHeikinAshi(m.candleList)), "candle mini charts");

            App.Ui(() => minis[0].strSymbolBuffer = "ADAUSDT");
            App.WaitFor(() => minis[0].candleList[0].Symbol == "ADAUSDT", "the changed symbol");
            // The reset button restores every mini chart, not only the changed one, to the default
            // symbol order.
            App.Ui(() => FormMiniChartMenu.pMain.btnSymbolReset.PerformClick());
            App.WaitFor(() => minis.Select(m => m.candleList[0].Symbol).SequenceEqual(symbols), "the default symbols");
        }
    }
}
