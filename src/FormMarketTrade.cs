/*
 * Polls recent futures trades for the symbol currently selected in the chart form, about every 300
 * ms, and shows them in a five-row trade list. The constructor registers the instance in the
 * static pMain, builds the designer controls, then maps rows 0–4 into the static label lists.
 * StartTaskMarketTrade runs TaskMarketTrade, which loops while the license flag in FormMain stays
 * true. Each pass fills the rows, computes a buy/sell value ratio, and updates the round-trip time
 * and a star-based receive indicator. The label writes after each await assume the loop resumes on
 * the thread that owns these controls.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Text.Json;

namespace DrareMex
{
    public partial class FormMarketTrade : Form
    {
        public static FormMarketTrade pMain = null;
        public FormMarketTrade()
        {
            // The instance is published before InitializeComponent, so other code reaching pMain
            // during construction may see controls that are still null.
            pMain = this;
            InitializeComponent();

            InitUiList();
        }

        /// <summary>
        /// Static and shared by every instance; InitUiList appends to these lists, and index i in
        /// all three must be the same visual row.
        /// </summary>
        public static List<Label> ListPrice = new List<Label>();
        public static List<Label> ListVolume = new List<Label>();
        public static List<Label> ListTime = new List<Label>();

        public BitgetFuturesMarketTradesHttpClient _BitgetFuturesMarketTradesHttpClient = new BitgetFuturesMarketTradesHttpClient();

        public void InitUiList()
        {
            // Only rows 0–4 are registered here; the designer's rows 5–19 are hidden and never
            // written by this class.
            ListPrice.Add(lbListPrice0);
            ListPrice.Add(lbListPrice1);
            ListPrice.Add(lbListPrice2);
            ListPrice.Add(lbListPrice3);
            ListPrice.Add(lbListPrice4);

            ListVolume.Add(lbListVolume0);
            ListVolume.Add(lbListVolume1);
            ListVolume.Add(lbListVolume2);
            ListVolume.Add(lbListVolume3);
            ListVolume.Add(lbListVolume4);

            ListTime.Add(lbListTime0);
            ListTime.Add(lbListTime1);
            ListTime.Add(lbListTime2);
            ListTime.Add(lbListTime3);
            ListTime.Add(lbListTime4);
        }

        public async Task StartTaskMarketTrade()
        {
            Task task1 = TaskMarketTrade();

            // WhenAny over one task finishes when the polling loop ends and does not rethrow an
            // exception from that task.
            await Task.WhenAny(task1);
        }

        private async Task TaskMarketTrade()
        {
            string strMarketName = "BTCUSDT";
            string strMarketNameOld = "BTCUSDT";

            DateTime dtRecvTimeOld = DateTime.Now;
            DateTime dtRecvTime = DateTime.Now;
            string strTactTime = "ms";

            int nRecvLoopCnt = 0;

            string strPrice = "";
            string strVolume = "";
            string timeString = "";
            double dPrice = 0.0;
            double dVolume = 0.0;
            long unixTimestamp = 0;

            double dValueBuy = 0.0;
            double dValueSell = 0.0;

            // Holds a window of past ratio values, reset when the symbol changes and capped at 98
            // entries further down.
            List<double> listVolumePower = new List<double>();

            while (FormMain.pMain.bIsLicense)
            {
                try
                {
                    // The symbol is read again on every pass, so a change in the chart form takes
                    // effect on the next poll.
                    strMarketName = FormChartMain.pMain.strSymbolBuffer;

                    // JSON을 C# 객체로 변환
                    string response = await _BitgetFuturesMarketTradesHttpClient.GetBitgetFuturesMarketTradesAsync(strMarketName);
                    var jsonResponse = JsonSerializer.Deserialize<BitgetFuturesMarketTradesResponse>(response);

                    // Any Msg other than "success" takes the else branch, which blanks the symbol
                    // name and all five rows.
                    if (jsonResponse.Msg == "success")
                    {
                        if (strMarketNameOld != strMarketName)
                        {
                            strMarketNameOld = strMarketName;
                            listVolumePower.Clear();
                        }

                        lbMarketTradeSymbolName.Text = strMarketName;

                        // nCnt limits how many rows get drawn, while nCnt2 keeps the full trade
                        // count for the ratio totals.
                        int nCnt = jsonResponse.Data.Count();

                        int nCnt2 = jsonResponse.Data.Count();

                        if (nCnt > 5)
                        {
                            nCnt = 5;
                        }

                        for (int i = 0; i < nCnt; i++)
                        {
                            // A trade whose side is neither "buy" nor "sell" leaves its row with
                            // the text from the previous poll.
                            if (jsonResponse.Data[i].side == "buy")
                            {
                                strPrice = jsonResponse.Data[i].price;
                                ListPrice[i].Text = strPrice;
                                ListPrice[i].ForeColor = _Color.FontColorUp;

                                if (double.TryParse(strPrice, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dPrice) && double.TryParse(jsonResponse.Data[i].size, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dVolume))
                                {
                                    // The volume column shows notional value, size times price: a
                                    // size of 0.5 at 60000 is passed on as 30000.
                                    dVolume = dVolume * dPrice;
                                   
                                    strVolume = _Object.MarketTradeVolumeToString(dVolume);
                                    ListVolume[i].Text = strVolume;
                                }

                                // The timestamp is parsed as a long integer; if parsing fails, the
                                // time cell keeps its previous text.
                                if (long.TryParse(jsonResponse.Data[i].ts, out unixTimestamp))
                                {
                                    timeString = _Object.UnixTimeStampToDateTime(unixTimestamp).ToString("HH:mm:ss");
                                    ListTime[i].Text = timeString;
                                }
                            }
                            else if (jsonResponse.Data[i].side == "sell")
                            {
                                strPrice = jsonResponse.Data[i].price;
                                ListPrice[i].Text = strPrice;
                                ListPrice[i].ForeColor = _Color.FontColorDown;

                                if (double.TryParse(strPrice, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dPrice) && double.TryParse(jsonResponse.Data[i].size, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dVolume))
                                {
                                    dVolume = dVolume * dPrice;

                                    strVolume = _Object.MarketTradeVolumeToString(dVolume);
                                    ListVolume[i].Text = strVolume;
                                }

                                if (long.TryParse(jsonResponse.Data[i].ts, out unixTimestamp))
                                {
                                    timeString = _Object.UnixTimeStampToDateTime(unixTimestamp).ToString("HH:mm:ss");
                                    ListTime[i].Text = timeString;
                                }
                            }
                        }

                        // When fewer than five trades arrive, the unused rows are cleared. With 3
                        // trades, rows 3 and 4 are emptied.
                        for (int i = nCnt; i < 5; i++)
                        {
                            ListPrice[i].Text = "";
                            ListVolume[i].Text = "";
                            ListTime[i].Text = "";
                        }

                        dValueBuy = 0.0;
                        dValueSell = 0.0;
                        // The totals cover every returned trade, not only the five that are
                        // displayed.
                        for (int i = 0; i < nCnt2; i++)
                        {
                            if (jsonResponse.Data[i].side == "buy")
                            {
                                if (double.TryParse(strPrice, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dPrice) && double.TryParse(jsonResponse.Data[i].size, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dVolume))
                                {
                                    dVolume = dVolume * dPrice;
                                    dValueBuy += dVolume;
                                }
                            }
                            else if (jsonResponse.Data[i].side == "sell")
                            {
                                if (double.TryParse(strPrice, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dPrice) && double.TryParse(jsonResponse.Data[i].size, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dVolume))
                                {
                                    dVolume = dVolume * dPrice;
                                    dValueSell += dVolume;
                                }
                            }
                        }

                        if (dValueBuy <= 0.0)
                        {
                            dValueBuy = 0.0;
                        }

                        if (dValueSell <= 0.0)
                        {
                            dValueSell = 0.0;
                        }

                        // Buy total 300 and sell total 200 give 150.00%. A sell total of 0 with a
                        // positive buy total gives positive infinity, which the cap below turns
                        // into 9999.99.
                        double dResult = (dValueBuy / dValueSell) * 100.0;

                        if (dResult >= 10000.0)
                        {
                            dResult = 9999.99;
                        }

                        lbVolumePower.Text = string.Format("{0:#,0.00}%", dResult);

                        // At 100% or more, buy value is at least equal to sell value, so the label
                        // uses the up color.
                        if (dResult >= 100.0)
                        {
                            lbVolumePower.ForeColor = _Color.FontColorUp;
                        }
                        else
                        {
                            lbVolumePower.ForeColor = _Color.FontColorDown;
                        }

                        // Once 98 values are stored, the oldest is removed before each new value
                        // is added, so the count stays at 98.
                        if (listVolumePower.Count < 98)
                        {
                            listVolumePower.Add(dResult);
                        }
                        else
                        {
                            listVolumePower.RemoveAt(0);
                            listVolumePower.Add(dResult);
                        }
                    }
                    else
                    {
                        lbMarketTradeSymbolName.Text = "";
                        for (int i = 0; i < 5; i++)
                        {
                            ListPrice[i].Text = "";
                            ListVolume[i].Text = "";
                            ListTime[i].Text = "";
                        }
                    }

                    // This measures the time since the previous completed pass, which includes the
                    // request and the 300 ms delay. The first pass measures from the start of the
                    // loop.
                    dtRecvTime = DateTime.Now;
                    TimeSpan duration = dtRecvTime - dtRecvTimeOld;
                    double milliseconds = duration.TotalMilliseconds;
                    strTactTime = milliseconds.ToString("0.00") + "ms";
                    lbTactTime.Text = strTactTime;
                    dtRecvTimeOld = dtRecvTime;

                    // Because the counter resets once it reaches 5, the indicator cycles from one
                    // to five stars.
                    switch (++nRecvLoopCnt)
                    {
                        case 1: lbServerRecvStatus.Text = "*"; break;
                        case 2: lbServerRecvStatus.Text = "**"; break;
                        case 3: lbServerRecvStatus.Text = "***"; break;
                        case 4: lbServerRecvStatus.Text = "****"; break;
                        case 5: lbServerRecvStatus.Text = "*****"; break;
                        case 6: lbServerRecvStatus.Text = "******"; break;
                        case 7: lbServerRecvStatus.Text = "*******"; break;
                        case 8: lbServerRecvStatus.Text = "********"; break;
                        case 9: lbServerRecvStatus.Text = "*********"; break;
                        case 10: lbServerRecvStatus.Text = "**********"; break;
                    }

                    if (nRecvLoopCnt >= 5)
                    {
                        nRecvLoopCnt = 0;
                    }

                    // The 300 ms pause sets the polling rate; the delay runs on the UI context
                    // without blocking it.
                    await Task.Delay(300);
                }
                catch (Exception)
                {
                    // On any failure, including a failed request or a null deserialization result,
                    // the loop waits one second and retries. dtRecvTimeOld is not updated on this
                    // path, so the next time shown also includes this wait.
                    await Task.Delay(1000);
                }
            }
        }
    }
}
