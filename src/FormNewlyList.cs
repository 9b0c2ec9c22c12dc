/*
 * Shows the last ten entries of the shared symbol tables in FormSymbolList as a ten-row panel, and
 * passes a clicked row's original symbol name to the chart form. The constructor publishes the
 * instance in pMain and gathers the designer's symbol and percent labels into two static lists,
 * where the list index is the row number. StartTaskNewlyList runs a polling loop for as long as
 * FormMain.pMain.bIsLicense holds. Each pass blinks a small indicator label, reads the tail of the
 * tables and colors each row by its up/down flag. Both labels of a row compute the same table
 * index from FormSymbolList.nAllSymbolListCnt, write it to FormChartMain.pMain.strSymbolBuffer and
 * reset fVolumeOld.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Drawing;

namespace DrareMex
{
    public partial class FormNewlyList : Form
    {
        /// <summary>
        /// Static handle to the most recently constructed form, set first thing in the constructor
        /// so other forms can reach this instance.
        /// </summary>
        public static FormNewlyList pMain = null;

        /// <summary>
        /// Row-ordered label lists: element i of each list is the label in display row i, and the
        /// polling loop writes to them by that index only.
        /// </summary>
        public static List<Label> ListGainerSymbol = new List<Label>();
        public static List<Label> ListGainerPer = new List<Label>();

        /// <summary>
        /// InitializeComponent must run before InitUiList, because the label fields are null until
        /// the designer code creates them.
        /// </summary>
        public FormNewlyList()
        {
            pMain = this;//인스턴스를 할당한다.
            InitializeComponent();

            InitUiList();
        }
        /// <summary>
        /// Order matters here: labels are added top to bottom, so the list position equals the row
        /// that TaskNewlyList fills with the i-th entry of the last ten.
        /// </summary>
        public void InitUiList()
        {
            // This === =================================
            // 폼구동시 LIst를 만들어준다., 
            // 텍스트 만 교체해서 간단하게 처리 할 수 있다. 
            // since === 2022.01.23 - 09:37

            ListGainerSymbol.Add(lbSymbolGainer0);
            ListGainerSymbol.Add(lbSymbolGainer1);
            ListGainerSymbol.Add(lbSymbolGainer2);
            ListGainerSymbol.Add(lbSymbolGainer3);
            ListGainerSymbol.Add(this.lbSymbolGainer4);
            ListGainerSymbol.Add(this.lbSymbolGainer5);
            ListGainerSymbol.Add(this.lbSymbolGainer6);
            ListGainerSymbol.Add(this.lbSymbolGainer7);
            ListGainerSymbol.Add(this.lbSymbolGainer8);
            ListGainerSymbol.Add(this.lbSymbolGainer9);

            ListGainerPer.Add(lbPerGainer0);
            ListGainerPer.Add(lbPerGainer1);
            ListGainerPer.Add(lbPerGainer2);
            ListGainerPer.Add(lbPerGainer3);
            ListGainerPer.Add(this.lbPerGainer4);
            ListGainerPer.Add(this.lbPerGainer5);
            ListGainerPer.Add(this.lbPerGainer6);
            ListGainerPer.Add(this.lbPerGainer7);
            ListGainerPer.Add(this.lbPerGainer8);
            ListGainerPer.Add(this.lbPerGainer9);
        }


        // ANCHOR Task 생성/대기
        public async Task StartTaskNewlyList()
        {
            // The polling task is started here and runs until its loop condition turns false.
            Task Newly = TaskNewlyList();

            // WhenAny over a single task completes when that task completes, so the caller's await
            // lasts as long as the polling loop.
            await Task.WhenAny(Newly);
        }

        // ANCHOR TaskNewlyList
        private async Task TaskNewlyList()
        {
            // Toggled once per pass, so the indicator alternates Aqua and Black and shows the loop
            // is still running.
            bool bSignalLight = false;
            int length = 0;

            // Checked before every pass; once the flag on the main form is false the loop exits
            // and the awaiting caller resumes.
            while (FormMain.pMain.bIsLicense)
            {
                try
                {
                    bSignalLight = !bSignalLight;
                    if (bSignalLight == true)
                        labelHightLight.BackColor = Color.Aqua;
                    else
                        labelHightLight.BackColor = Color.Black;

                    // Newly List
                    length = FormSymbolList.TickerInfoSymbolNameDisplay.Count;
                    // Ten or fewer entries leave the rows unchanged and re-check after 500 ms, so
                    // the panel only updates once more than ten symbols exist.
                    if (length <= 10)
                    {
                        await Task.Delay(500);
                        continue;
                    }

                    // When reached, length is already above ten, so this block runs on every pass
                    // that gets past the wait above.
                    if (length >= 10)
                    {
                        int cnt = 0;

                        for (int i = 0; i < 10; i++)
                        {

                            // Maps row i to the i-th of the last ten entries, oldest at the top:
                            // with length 25, row 0 reads index 15 and row 9 reads index 24.
                            cnt = length - 10 + i;

                            // The flag picks the color: 1 uses the up color, -1 the down color,
                            // and any other value the neutral color. Text is set the same way in
                            // all three branches.
                            if (FormSymbolList.TickerInfoIsUp[cnt] == 1)
                            {
                                ListGainerSymbol[i].Text = FormSymbolList.TickerInfoSymbolNameDisplay[cnt];
                                ListGainerSymbol[i].ForeColor = _Color.FontColorUp;
                                // Format "#,0.000" keeps three decimals with a group separator, so
                                // 1234.5 shows as "1,234.500%" where the current culture uses a
                                // comma.
                                ListGainerPer[i].Text = $"{FormSymbolList.TickerInfoPersent[cnt]:#,0.000}%";
                                ListGainerPer[i].ForeColor = _Color.FontColorUp;
                            }
                            else if (FormSymbolList.TickerInfoIsUp[cnt] == -1)
                            {
                                ListGainerSymbol[i].Text = FormSymbolList.TickerInfoSymbolNameDisplay[cnt];
                                ListGainerSymbol[i].ForeColor = _Color.FontColorDown;
                                ListGainerPer[i].Text = $"{FormSymbolList.TickerInfoPersent[cnt]:#,0.000}%";
                                ListGainerPer[i].ForeColor = _Color.FontColorDown;
                            }
                            else
                            {
                                ListGainerSymbol[i].Text = FormSymbolList.TickerInfoSymbolNameDisplay[cnt];
                                ListGainerSymbol[i].ForeColor = _Color.FontColorNone;
                                ListGainerPer[i].Text = $"{FormSymbolList.TickerInfoPersent[cnt]:#,0.000}%";
                                ListGainerPer[i].ForeColor = _Color.FontColorNone;
                            }
                        }
                    }
                    // Throttles the refresh to about three passes per second after a successful
                    // update.
                    await Task.Delay(300);
                }
                catch (Exception ex)
                {
                    // Any exception in a pass, such as an index past the end of one of the
                    // parallel arrays, ends only that pass. The loop waits a second and then tries
                    // again.
                    var Mesg = ex.Message;
                    await Task.Delay(1000);
                }
            }
        }

        #region Event__TopGainer
        /// <summary>
        /// Row 0 selects the entry ten from the end of the table: with nAllSymbolListCnt 25 it
        /// reads index 15, matching the row mapping in TaskNewlyList.
        /// </summary>
        private void lbSymbolGainer0_Click(object sender, EventArgs e)
        {
            // Returns without a change when the count is too small for that offset, so the index
            // is never negative.
            if (FormSymbolList.nAllSymbolListCnt - 10 < 0) return;
            FormChartMain.pMain.strSymbolBuffer = FormSymbolList.TickerInfoSymbolNameOriginal[FormSymbolList.nAllSymbolListCnt - 10];
            // Resets the chart's stored volume together with the symbol change, so the chart form
            // does not compare against the previous symbol's value.
            FormChartMain.pMain.fVolumeOld = 0;
        }
        private void lbSymbolGainer1_Click(object sender, EventArgs e)
        {
            if (FormSymbolList.nAllSymbolListCnt - 9 < 0) return;
            FormChartMain.pMain.strSymbolBuffer = FormSymbolList.TickerInfoSymbolNameOriginal[FormSymbolList.nAllSymbolListCnt - 9];
            FormChartMain.pMain.fVolumeOld = 0;
        }
        private void lbSymbolGainer2_Click(object sender, EventArgs e)
        {
            if (FormSymbolList.nAllSymbolListCnt - 8 < 0) return;
            FormChartMain.pMain.strSymbolBuffer = FormSymbolList.TickerInfoSymbolNameOriginal[FormSymbolList.nAllSymbolListCnt - 8];
            FormChartMain.pMain.fVolumeOld = 0;
        }
        private void lbSymbolGainer3_Click(object sender, EventArgs e)
        {
            if (FormSymbolList.nAllSymbolListCnt - 7 < 0) return;
            FormChartMain.pMain.strSymbolBuffer = FormSymbolList.TickerInfoSymbolNameOriginal[FormSymbolList.nAllSymbolListCnt - 7];
            FormChartMain.pMain.fVolumeOld = 0;
        }
        private void lbSymbolGainer4_Click(object sender, EventArgs e)
        {
            if (FormSymbolList.nAllSymbolListCnt - 6 < 0) return;
            FormChartMain.pMain.strSymbolBuffer = FormSymbolList.TickerInfoSymbolNameOriginal[FormSymbolList.nAllSymbolListCnt - 6];
            FormChartMain.pMain.fVolumeOld = 0;
        }
        private void lbSymbolGainer5_Click(object sender, EventArgs e)
        {
            if (FormSymbolList.nAllSymbolListCnt - 5 < 0) return;
            FormChartMain.pMain.strSymbolBuffer = FormSymbolList.TickerInfoSymbolNameOriginal[FormSymbolList.nAllSymbolListCnt - 5];
            FormChartMain.pMain.fVolumeOld = 0;
        }
        private void lbSymbolGainer6_Click(object sender, EventArgs e)
        {
            if (FormSymbolList.nAllSymbolListCnt - 4 < 0) return;
            FormChartMain.pMain.strSymbolBuffer = FormSymbolList.TickerInfoSymbolNameOriginal[FormSymbolList.nAllSymbolListCnt - 4];
            FormChartMain.pMain.fVolumeOld = 0;
        }
        private void lbSymbolGainer7_Click(object sender, EventArgs e)
        {
            if (FormSymbolList.nAllSymbolListCnt - 3 < 0) return;
            FormChartMain.pMain.strSymbolBuffer = FormSymbolList.TickerInfoSymbolNameOriginal[FormSymbolList.nAllSymbolListCnt - 3];
            FormChartMain.pMain.fVolumeOld = 0;
        }
        private void lbSymbolGainer8_Click(object sender, EventArgs e)
        {
            if (FormSymbolList.nAllSymbolListCnt - 2 < 0) return;
            FormChartMain.pMain.strSymbolBuffer = FormSymbolList.TickerInfoSymbolNameOriginal[FormSymbolList.nAllSymbolListCnt - 2];
            FormChartMain.pMain.fVolumeOld = 0;
        }
        /// <summary>
        /// The last row uses offset 1, the newest entry. The offsets step from 10 down to 1 across
        /// rows 0 to 9.
        /// </summary>
        private void lbSymbolGainer9_Click(object sender, EventArgs e)
        {
            if (FormSymbolList.nAllSymbolListCnt - 1 < 0) return;
            FormChartMain.pMain.strSymbolBuffer = FormSymbolList.TickerInfoSymbolNameOriginal[FormSymbolList.nAllSymbolListCnt - 1];
            FormChartMain.pMain.fVolumeOld = 0;
        }

        /// <summary>
        /// The percent-column handlers repeat the symbol-column handlers row for row, so a click on
        /// either cell of a row selects the same entry.
        /// </summary>
        private void lbPerGainer0_Click(object sender, EventArgs e)
        {
            if (FormSymbolList.nAllSymbolListCnt - 10 < 0) return;
            FormChartMain.pMain.strSymbolBuffer = FormSymbolList.TickerInfoSymbolNameOriginal[FormSymbolList.nAllSymbolListCnt - 10];
            FormChartMain.pMain.fVolumeOld = 0;
        }
        private void lbPerGainer1_Click(object sender, EventArgs e)
        {
            if (FormSymbolList.nAllSymbolListCnt - 9 < 0) return;
            FormChartMain.pMain.strSymbolBuffer = FormSymbolList.TickerInfoSymbolNameOriginal[FormSymbolList.nAllSymbolListCnt - 9];
            FormChartMain.pMain.fVolumeOld = 0;
        }
        private void lbPerGainer2_Click(object sender, EventArgs e)
        {
            if (FormSymbolList.nAllSymbolListCnt - 8 < 0) return;
            FormChartMain.pMain.strSymbolBuffer = FormSymbolList.TickerInfoSymbolNameOriginal[FormSymbolList.nAllSymbolListCnt - 8];
            FormChartMain.pMain.fVolumeOld = 0;
        }
        private void lbPerGainer3_Click(object sender, EventArgs e)
        {
            if (FormSymbolList.nAllSymbolListCnt - 7 < 0) return;
            FormChartMain.pMain.strSymbolBuffer = FormSymbolList.TickerInfoSymbolNameOriginal[FormSymbolList.nAllSymbolListCnt - 7];
            FormChartMain.pMain.fVolumeOld = 0;
        }
        private void lbPerGainer4_Click(object sender, EventArgs e)
        {
            if (FormSymbolList.nAllSymbolListCnt - 6 < 0) return;
            FormChartMain.pMain.strSymbolBuffer = FormSymbolList.TickerInfoSymbolNameOriginal[FormSymbolList.nAllSymbolListCnt - 6];
            FormChartMain.pMain.fVolumeOld = 0;
        }
        private void lbPerGainer5_Click(object sender, EventArgs e)
        {
            if (FormSymbolList.nAllSymbolListCnt - 5 < 0) return;
            FormChartMain.pMain.strSymbolBuffer = FormSymbolList.TickerInfoSymbolNameOriginal[FormSymbolList.nAllSymbolListCnt - 5];
            FormChartMain.pMain.fVolumeOld = 0;
        }
        private void lbPerGainer6_Click(object sender, EventArgs e)
        {
            if (FormSymbolList.nAllSymbolListCnt - 4 < 0) return;
            FormChartMain.pMain.strSymbolBuffer = FormSymbolList.TickerInfoSymbolNameOriginal[FormSymbolList.nAllSymbolListCnt - 4];
            FormChartMain.pMain.fVolumeOld = 0;
        }
        private void lbPerGainer7_Click(object sender, EventArgs e)
        {
            if (FormSymbolList.nAllSymbolListCnt - 3 < 0) return;
            FormChartMain.pMain.strSymbolBuffer = FormSymbolList.TickerInfoSymbolNameOriginal[FormSymbolList.nAllSymbolListCnt - 3];
            FormChartMain.pMain.fVolumeOld = 0;
        }
        private void lbPerGainer8_Click(object sender, EventArgs e)
        {
            if (FormSymbolList.nAllSymbolListCnt - 2 < 0) return;
            FormChartMain.pMain.strSymbolBuffer = FormSymbolList.TickerInfoSymbolNameOriginal[FormSymbolList.nAllSymbolListCnt - 2];
            FormChartMain.pMain.fVolumeOld = 0;
        }
        /// <summary>
        /// Same index as lbSymbolGainer9_Click: with nAllSymbolListCnt 25 it selects index 24.
        /// </summary>
        private void lbPerGainer9_Click(object sender, EventArgs e)
        {
            if (FormSymbolList.nAllSymbolListCnt - 1 < 0) return;
            FormChartMain.pMain.strSymbolBuffer = FormSymbolList.TickerInfoSymbolNameOriginal[FormSymbolList.nAllSymbolListCnt - 1];
            FormChartMain.pMain.fVolumeOld = 0;
        }
        #endregion
    }
}
