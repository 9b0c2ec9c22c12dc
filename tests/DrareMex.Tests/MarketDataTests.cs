/*
 * Checks the market-data panels once the licence is granted: the USD/KRW rate, the symbol list
 * with its sorting, search and favourites, the order book, recent trades, top movers and newly
 * listed symbols. Each test drives controls on the UI thread through App, either by PerformClick
 * or by calling a handler by name. It then polls with App.WaitFor until the feeds have filled the
 * labels, since the data arrives asynchronously. Number turns label text back into values so that
 * column order and ranges can be compared. Tests that change the chart symbol or the order-book
 * scale set it back before returning.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DrareMex.Tests
{
    /// <summary>
    /// The data jobs on the market stand-in, begun behind the licence check as FormMain starts
    /// them when licensed.
    /// </summary>
    [Collection("2 Market data")]
    public class MarketDataTests
    {
        public MarketDataTests()
        {
            // Each test instance grants the licence first, so the data jobs are begun before any
            // wait starts.
            App.Licensed();
        }

        /// <summary>
        /// Strips trailing %, K, M and B, repeated ones included, then parses in the current
        /// culture. For example, "12.5K" gives 12.5, so the suffix is dropped rather than applied.
        /// </summary>
        static double Number(string text) => double.Parse(text.TrimEnd('%', 'K', 'M', 'B'), NumberStyles.Any, CultureInfo.CurrentCulture);

        /// <summary>
        /// Reads the text of the first 20 labels, the visible rows, on the UI thread.
        /// </summary>
        static List<string> Column(List<Label> labels) => App.Ui(() => labels.Take(20).Select(l => l.Text).ToList());

        [Fact]
        public void UsdKrwRateReachesMainAndKrwShowsJoEok()
        {
            // The rate arrives asynchronously, so the flag is polled before the range and the KRW
            // radio are checked.
            App.WaitFor(() => FormMain.pMain.bIsUSDInfoRecv, "the USD/KRW rate");
            Assert.InRange(App.Ui(() => FormMain.pMain.fUSDToKRW), 1000, 2000);
            Assert.True(App.Ui(() => FormSymbolList.pMain.radKRW.Enabled));

            App.Ui(() => FormSymbolList.pMain.radKRW.PerformClick());
            // Switching to KRW makes the volumes end with 억, and switching back removes it.
            App.WaitFor(() => FormSymbolList.ListVolume[0].Text.EndsWith("억"), "KRW volumes");
            App.Ui(() => FormSymbolList.pMain.radUSD.PerformClick());
            App.WaitFor(() => !FormSymbolList.ListVolume[0].Text.EndsWith("억"), "USD volumes");
        }

        [Fact]
        public void SymbolListRowsSortSearchFavouritesAndClick()
        {
            // 30 symbols come in but only 20 rows show, so a price in row 19 means the page is
            // full.
            App.WaitFor(() => FormSymbolList.nAllSymbolListCnt == 30 && FormSymbolList.ListPrice[19].Text != "", "20 symbol rows");
            List<string> names = App.Ui(() => FormSymbolList.TickerInfoSymbolNameDisplay.ToList());
            Assert.Contains("BTC(U)", names);
            Assert.Contains("BNB", names);

            // Each sort button: first click sorts descending.
            foreach (var (button, column) in new[] { ("btnSortingPrice", FormSymbolList.ListPrice), ("btnSortingPer", FormSymbolList.ListPer), ("btnSortingVolume", FormSymbolList.ListVolume) })
            {
                // Each handler is called by name through App.Call with a null sender.
                App.Call(FormSymbolList.pMain, button + "_Click", null, EventArgs.Empty);
                if (button == "btnSortingVolume")
                {
                    // Volume order is checked on the sorted quote-volume array, and row 0's name
                    // must match its first entry.
                    App.WaitFor(() => FormSymbolList.SortingTickerInfoQuoteVolume.Take(20).SequenceEqual(FormSymbolList.SortingTickerInfoQuoteVolume.Take(20).OrderByDescending(v => v)), "volume order");
                    Assert.Equal(App.Ui(() => FormSymbolList.SortingTickerInfoSymbolNameDisplay[0]), App.Ui(() => FormSymbolList.ListSymbolName[0].Text));
                }
                else
                {
                    // The price and percent columns are parsed and must not increase down the 20
                    // rows.
                    App.WaitFor(() => { var v = Column(column).Select(Number).ToList(); return v.SequenceEqual(v.OrderByDescending(x => x)); }, button + " order");
                }
            }

            // Keyword search, then a keyword that matches nothing.
            App.Ui(() => FormSymbolList.pMain.tbKeyWord.Text = "dog");
            // "dog" matches one symbol, so the second row is blank.
            App.WaitFor(() => FormSymbolList.ListSymbolName[0].Text == "DOGE(U)" && FormSymbolList.ListSymbolName[1].Text == "", "the DOGE search row");
            App.Ui(() => FormSymbolList.pMain.tbKeyWord.Text = "QQQ");
            App.WaitFor(() => FormSymbolList.pMain.lbNoMatch.Visible, "the no-match label");
            App.Call(FormSymbolList.pMain, "btnKeyWordDelete_Click", null, EventArgs.Empty);
            // Deleting the keyword hides the no-match label and refills all 20 rows.
            App.WaitFor(() => !FormSymbolList.pMain.lbNoMatch.Visible && FormSymbolList.ListSymbolName[19].Text != "", "the full list back");

            // A star on row 2, then the favourites-only view shows that symbol alone.
            string starred = App.Ui(() => FormSymbolList.strSymbolNameList[2]);
            // Row 2's star label marks strSymbolNameList[2], the symbol read just above.
            App.Call(FormSymbolList.pMain, "lbListSymbolLike2_Click", null, EventArgs.Empty);
            App.Ui(() => FormSymbolList.pMain.radViewLike.PerformClick());
            // The favourites view lists the starred symbol alone, in row 0.
            App.WaitFor(() => FormSymbolList.strSymbolNameList[0] == starred && FormSymbolList.ListSymbolLike[0].Text == "★" && FormSymbolList.ListSymbolName[1].Text == "", "the favourites view");
            // Row 0's star, now on the starred symbol, is clicked again before the full view is
            // restored.
            App.Call(FormSymbolList.pMain, "lbListSymbolLike0_Click", null, EventArgs.Empty);
            App.Ui(() => FormSymbolList.pMain.radViewAll.PerformClick());
            App.WaitFor(() => FormSymbolList.ListSymbolName[19].Text != "", "the full list");

            // A click on a row sets the chart's symbol.
            string clicked = App.Ui(() => FormSymbolList.strSymbolNameList[4]);
            App.Call(FormSymbolList.pMain, "lbListPrice4_Click", null, EventArgs.Empty);
            Assert.Equal(clicked, App.Ui(() => FormChartMain.pMain.strSymbolBuffer));
            // Resets the chart symbol so that later tests start from BTCUSDT.
            App.Ui(() => FormChartMain.pMain.strSymbolBuffer = "BTCUSDT");
        }

        [Fact]
        public void OrderBookShowsDepthAndScaleChangesMergePrecision()
        {
            // Rows 0–9 are asks and rows 10–19 are bids, so filled text in row 19 and a middle
            // volume show both sides have arrived.
            App.WaitFor(() => FormOrderBook.ListPrice[0].Text != "" && FormOrderBook.ListPrice[19].Text != "" && FormOrderBook.ListVolume[10].Text != "", "order book rows");
            string scale0 = App.Get<Label>(FormOrderBook.pMain, "lbScale").Let(l => App.Ui(() => l.Text));
            // Scale index 2 is expected to merge prices onto a tick 100 times the base one, as the
            // next assertions check.
            App.Ui(() => App.Get<ComboBox>(FormOrderBook.pMain, "comboBoxScale").SelectedIndex = 2);
            Label lbScale = App.Get<Label>(FormOrderBook.pMain, "lbScale");
            App.WaitFor(() => lbScale.Text != scale0, "the merged scale");
            double tick = double.Parse(App.Ui(() => lbScale.Text), CultureInfo.InvariantCulture);
            Assert.Equal(Math.Round(double.Parse(scale0, CultureInfo.InvariantCulture) * 100, 8), Math.Round(tick, 8));
            // Each shown price must be a whole multiple of the merged tick, within a millionth of
            // a tick.
            App.WaitFor(() => Column(FormOrderBook.ListPrice).All(p => Math.Abs(Math.IEEERemainder(Number(p), tick)) < tick * 1e-6), "prices on the merged tick");
            // Asks above bids, the best ask (row 9) over the best bid (row 10).
            Assert.True(App.Ui(() => Number(FormOrderBook.ListPrice[9].Text) > Number(FormOrderBook.ListPrice[10].Text)));
            // Restores scale index 0 for later tests.
            App.Ui(() => App.Get<ComboBox>(FormOrderBook.pMain, "comboBoxScale").SelectedIndex = 0);
        }

        [Fact]
        public void MarketTradesShowNewestFillsWithSideColour()
        {
            App.WaitFor(() => FormMarketTrade.ListPrice.Take(5).All(l => l.Text != "") && FormMarketTrade.ListTime[0].Text != "", "five trades");
            // The newest trade's time is shown as two-digit hours, minutes and seconds.
            Assert.Matches(@"^\d\d:\d\d:\d\d$", App.Ui(() => FormMarketTrade.ListTime[0].Text));
            // Each of the first five prices has either the up or the down font colour.
            Assert.All(App.Ui(() => FormMarketTrade.ListPrice.Take(5).Select(l => l.ForeColor).ToList()),
                c => Assert.True(c == _Color.FontColorUp || c == _Color.FontColorDown));
        }

        [Fact]
        public void TopGainersLosersAndNewlyListedFromTickers()
        {
            App.WaitFor(() => FormTopCrypto.ListGainerSymbol[11].Text != "" && FormTopCrypto.ListLoserSymbol[11].Text != "", "top 12 rows");
            // Gainer and loser percents are read as numbers for the order and range checks below.
            List<double> gains = App.Ui(() => FormTopCrypto.ListGainerPer.Take(12).Select(l => Number(l.Text)).ToList());
            List<double> losses = App.Ui(() => FormTopCrypto.ListLoserPer.Take(12).Select(l => Number(l.Text)).ToList());
            // The top row is the day's best change (tickers move between the two reads).
            Assert.InRange(gains[0], App.Ui(() => FormSymbolList.TickerInfoPersent.Max()) - 0.5, double.MaxValue);
            // Gainers run in descending order, and no loser's change exceeds the smallest
            // gainer's.
            Assert.Equal(gains.OrderByDescending(x => x), gains);
            Assert.True(losses.Max() <= gains.Min());

            List<string> names = App.Ui(() => FormSymbolList.TickerInfoSymbolNameDisplay.ToList());
            // The newly listed panel shows the last ten of the 30 symbols, so row 9 holds
            // names[29] once it is filled.
            App.WaitFor(() => FormNewlyList.ListGainerSymbol[9].Text == names[29], "newly listed rows");
            Assert.Equal(names.Skip(20), App.Ui(() => FormNewlyList.ListGainerSymbol.Take(10).Select(l => l.Text).ToList()));
        }
    }

    static class Extensions
    {
        /// <summary>
        /// Passes value to f and returns the result, so a lookup can be followed by a read in one
        /// expression.
        /// </summary>
        public static R Let<T, R>(this T value, Func<T, R> f) => f(value);
    }
}
