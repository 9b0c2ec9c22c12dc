/*
 * Keeps two ranked columns of twelve rows each, the symbols with the highest and with the lowest
 * percent values in FormSymbolList's ticker data, and gives each row a blinking signal cell. The
 * constructor builds the labels and then gathers them into static per-column lists whose index is
 * the row number. StartTaskTopCrypto runs TaskTopCrypto, which loops roughly every 300 ms while
 * FormMain's license flag stays true. Each pass copies names and percents, sorts them by percent
 * descending, and compares each row's previous symbol with its new position to start countdown
 * signals. It then writes the rows and stores the shown names. The click handlers read those
 * stored names, turn the display form into a name ending in USDT and place it in FormChartMain's
 * symbol buffer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DrareMex
{
    public partial class FormTopCrypto : Form
    {
        /// <summary>
        /// Sets pMain first. InitializeComponent must run before InitUiList, because InitUiList
        /// adds the label fields to the lists; run earlier, it would add null entries and the
        /// loop's label writes would throw.
        /// </summary>
        public FormTopCrypto()
        {
            pMain = this;
            this.InitializeComponent();
            InitUiList();
        }

        /// <summary>
        /// Fills the six static lists so that list index equals row number. Gainer row i sits at y
        /// = 31 + 16·i (row 0 at 31, row 11 at 207) and loser row i at y = 240 + 16·i (row 11 at
        /// 416). The loop reaches rows only through these lists, so the Add order must match the
        /// layout. Nothing here clears the lists, so indices 0 to 11 refer to the first labels
        /// added.
        /// </summary>
        public void InitUiList()
        {
            // Gainer symbol cells, twelve entries, top row first.
            ListGainerSymbol.Add(lbSymbolGainer0);
            ListGainerSymbol.Add(lbSymbolGainer1);
            ListGainerSymbol.Add(lbSymbolGainer2);
            ListGainerSymbol.Add(lbSymbolGainer3);
            ListGainerSymbol.Add(lbSymbolGainer4);
            ListGainerSymbol.Add(lbSymbolGainer5);
            ListGainerSymbol.Add(lbSymbolGainer6);
            ListGainerSymbol.Add(lbSymbolGainer7);
            ListGainerSymbol.Add(lbSymbolGainer8);
            ListGainerSymbol.Add(lbSymbolGainer9);
            ListGainerSymbol.Add(lbSymbolGainer10);
            ListGainerSymbol.Add(lbSymbolGainer11);

            // Gainer percent cells, same row order as the symbol cells, so index i pairs a name
            // with its percent.
            ListGainerPer.Add(lbPerGainer0);
            ListGainerPer.Add(lbPerGainer1);
            ListGainerPer.Add(lbPerGainer2);
            ListGainerPer.Add(lbPerGainer3);
            ListGainerPer.Add(lbPerGainer4);
            ListGainerPer.Add(lbPerGainer5);
            ListGainerPer.Add(lbPerGainer6);
            ListGainerPer.Add(lbPerGainer7);
            ListGainerPer.Add(lbPerGainer8);
            ListGainerPer.Add(lbPerGainer9);
            ListGainerPer.Add(lbPerGainer10);
            ListGainerPer.Add(lbPerGainer11);

            // Gainer signal cells, the narrow cells left of each row that show N, ▲ or ▼.
            ListGainerSignal.Add(lbSignalGainer0);
            ListGainerSignal.Add(lbSignalGainer1);
            ListGainerSignal.Add(lbSignalGainer2);
            ListGainerSignal.Add(lbSignalGainer3);
            ListGainerSignal.Add(lbSignalGainer4);
            ListGainerSignal.Add(lbSignalGainer5);
            ListGainerSignal.Add(lbSignalGainer6);
            ListGainerSignal.Add(lbSignalGainer7);
            ListGainerSignal.Add(lbSignalGainer8);
            ListGainerSignal.Add(lbSignalGainer9);
            ListGainerSignal.Add(lbSignalGainer10);
            ListGainerSignal.Add(lbSignalGainer11);

            // Loser rows are listed top-down like the gainers, but the loop fills them from the
            // bottom of the sorted list, so row 11 receives the lowest percent.
            ListLoserSymbol.Add(lbSymbolLoser0);
            ListLoserSymbol.Add(lbSymbolLoser1);
            ListLoserSymbol.Add(lbSymbolLoser2);
            ListLoserSymbol.Add(lbSymbolLoser3);
            ListLoserSymbol.Add(lbSymbolLoser4);
            ListLoserSymbol.Add(lbSymbolLoser5);
            ListLoserSymbol.Add(lbSymbolLoser6);
            ListLoserSymbol.Add(lbSymbolLoser7);
            ListLoserSymbol.Add(lbSymbolLoser8);
            ListLoserSymbol.Add(lbSymbolLoser9);
            ListLoserSymbol.Add(lbSymbolLoser10);
            ListLoserSymbol.Add(lbSymbolLoser11);

            ListLoserPer.Add(lbPerLoser0);
            ListLoserPer.Add(lbPerLoser1);
            ListLoserPer.Add(lbPerLoser2);
            ListLoserPer.Add(lbPerLoser3);
            ListLoserPer.Add(lbPerLoser4);
            ListLoserPer.Add(lbPerLoser5);
            ListLoserPer.Add(lbPerLoser6);
            ListLoserPer.Add(lbPerLoser7);
            ListLoserPer.Add(lbPerLoser8);
            ListLoserPer.Add(lbPerLoser9);
            ListLoserPer.Add(lbPerLoser10);
            ListLoserPer.Add(lbPerLoser11);

            // Loser signal cells, same order as the loser symbol and percent lists.
            ListLoserSignal.Add(lbSignalLoser0);
            ListLoserSignal.Add(lbSignalLoser1);
            ListLoserSignal.Add(lbSignalLoser2);
            ListLoserSignal.Add(lbSignalLoser3);
            ListLoserSignal.Add(lbSignalLoser4);
            ListLoserSignal.Add(lbSignalLoser5);
            ListLoserSignal.Add(lbSignalLoser6);
            ListLoserSignal.Add(lbSignalLoser7);
            ListLoserSignal.Add(lbSignalLoser8);
            ListLoserSignal.Add(lbSignalLoser9);
            ListLoserSignal.Add(lbSignalLoser10);
            ListLoserSignal.Add(lbSignalLoser11);
        }

        // [2026.1.15] TOP CRYPTO SIGNAL 교환
        private List<string> SymbolNameGainer = new List<string>();
        private List<string> SymbolNameLoser = new List<string>();

        /// <summary>
        /// Names shown in each gainer row after the last filled pass. The loop compares them with
        /// the new top 12 to derive signals and then overwrites them, and the click handlers read
        /// them to learn which symbol a row shows. The list stays empty until the first pass with
        /// at least 12 symbols.
        /// </summary>
        private List<string> SymbolNameDisplayGainer = new List<string>();
        /// <summary>
        /// Same for the loser rows: the bottom 12 in displayed order, row i holding sorted index
        /// Count-12+i.
        /// </summary>
        private List<string> SymbolNameDisplayLoser = new List<string>();

        /// <summary>
        /// Starts the refresh loop and completes when it does. Task.WhenAny over the one task
        /// returns that task without rethrowing its exception. Inside the loop every exception is
        /// caught, so completion in practice means the license flag went false.
        /// </summary>
        public async Task StartTaskTopCrypto()
        {
            Task t0 = TaskTopCrypto();
            await Task.WhenAny(t0);
        }

        /// <summary>
        /// Refresh loop. Every pass works on copies taken with ToList, so the sorting and swapping
        /// never change FormSymbolList's own collections. Labels are written directly after each
        /// await, which WinForms allows only from the thread that created them, so the loop must be
        /// started on the UI thread for its continuations to resume there. A pass with fewer than
        /// 12 symbols updates only the blinking indicator.
        /// </summary>
        private async Task TaskTopCrypto()
        {
            int nIndex = -1;
            int nCount = 0;
            List<string> lstSymbolTemp = new List<string>();
            List<double> lstPercent = new List<double>();

            string strSymbolTemp = "";
            double fPercentTemp = 0;

            // Per-row countdowns, counted in passes. nNewSignal* is set to 30 when a row's former
            // symbol left its group of 12, and nRankSignal* is set to +30 or -30 when it moved
            // within the group. Both step one toward zero every pass and live for the whole loop,
            // so they carry over between passes.
            int[] nNewSignalGainer = new int[12];
            int[] nRankSignalGainer = new int[12];

            int[] nNewSignalLoser = new int[12];
            int[] nRankSignalLoser = new int[12];

            // Flips every pass. Signal glyphs and the corner indicator are shown only on passes
            // where it is true, which makes them blink at the pass rate.
            bool bSignalLight = false;

            // Checked once per pass. When FormMain's license flag turns false, the loop ends after
            // the current pass and the task completes; if the flag is false at the start, no pass
            // runs.
            while (FormMain.pMain.bIsLicense)
            {
                try
                {
                    // 시그널 깜빡거림 조정
                    bSignalLight = !bSignalLight;
                    if (bSignalLight)
                    {
                        // labelHightLight is the 4×4 square beside the GAINER title; its
                        // alternating Aqua and Black each pass shows that the loop is running.
                        labelHightLight.BackColor = Color.Aqua;
                    }
                    else
                    {
                        labelHightLight.BackColor = Color.Black;
                    }

                    // ★ 전체 심볼 리스트명(표시이름) (예: BTC(U) 형태)
                    lstSymbolTemp = FormSymbolList.TickerInfoSymbolNameDisplay.ToList();
                    // Names and percents are paired by index, so both snapshots must have equal
                    // length and matching order. If the percent list is shorter, indexing below
                    // throws and the catch retries after one second.
                    lstPercent = FormSymbolList.TickerInfoPersent.ToList();

                    // 전체 심볼 리스트 불러오기 실패시
                    if (FormSymbolList.nAllSymbolListCnt <= 0)
                    {
                        // No symbol list yet: wait half a second and retry without touching the
                        // rows, which keep their placeholders or last values.
                        await Task.Delay(500);
                        continue;
                    }

                    // The count is taken from the copy, so it matches the lists being sorted even
                    // if the source changes meanwhile.
                    nCount = lstSymbolTemp.Count;

                    // Twelve symbols are needed to fill twelve rows; with fewer, rows, stored
                    // names and countdowns stay as they were. With 12 to 23 symbols the top and
                    // bottom groups overlap, and with exactly 12 both columns list the same
                    // symbols.
                    if (nCount >= 12)
                    {
                        // 거래대금 순으로 되어 있는 것을 상승률 % 순으로 변경
                        for (int i = 0; i < nCount - 1; i++)
                        {
                            // Exchange sort into descending percent order, swapping names and
                            // percents together so the pairs stay aligned. Example with A 2, B 5,
                            // C -1: at i=0, 2 < 5 swaps A and B, giving B 5, A 2, C -1, and no
                            // later comparison swaps. The work grows with the square of the symbol
                            // count on every pass.
                            for (int j = i + 1; j < nCount; j++)
                            {
                                // Only a strictly larger later value causes a swap, so two equal
                                // percents are never swapped against each other directly.
                                if (lstPercent[i] < lstPercent[j])
                                {
                                    strSymbolTemp = lstSymbolTemp[i];
                                    lstSymbolTemp[i] = lstSymbolTemp[j];
                                    lstSymbolTemp[j] = strSymbolTemp;

                                    fPercentTemp = lstPercent[i];
                                    lstPercent[i] = lstPercent[j];
                                    lstPercent[j] = fPercentTemp;
                                }
                            }
                        }

                        // 최초 시작시 최상위 GAINER, LOSER 12개 채운다.
                        if (SymbolNameDisplayGainer.Count == 0)
                        {
                            // Seeding the stored names with the current top 12 makes every row
                            // find its own symbol at its own index, so no signal starts on the
                            // first filled pass.
                            for (int i = 0; i < 12; i++)
                            {
                                SymbolNameDisplayGainer.Add(lstSymbolTemp[i]);   // 최상단 상승률순으로 채움
                            }
                        }

                        if (SymbolNameDisplayLoser.Count == 0)
                        {
                            for (int i = 0; i < 12; i++)
                            {
                                // Loser row i takes sorted index Count-12+i. With 20 symbols, rows
                                // 0 to 11 get indices 8 to 19, so row 11 shows the lowest percent.
                                SymbolNameDisplayLoser.Add(lstSymbolTemp[lstSymbolTemp.Count - 12 + i]);  // 하락률은 최하단부터 채움
                            }
                        }

                        // GAINER
                        for (int i = 0; i < 12; i++)
                        {
                            // Finds where the symbol this row showed last pass now sits. Only
                            // positions 0 to 11 are searched, so a symbol that fell to 13th place
                            // or lower counts as gone.
                            nIndex = -1;
                            for (int j = 0; j < 12; j++)   // 중복된 심볼이 있는지 체크
                            {
                                if (SymbolNameDisplayGainer[i] == lstSymbolTemp[j])  // 기존 상승률 순위 12개와 지금 12개가 일치하는가를 심벌명으로 체크
                                {
                                    nIndex = j;
                                    break;
                                }
                            }

                            if (nIndex < 0)  // 순위권에서 빠져나간 종목
                            {
                                // The former symbol left the top 12, so the row is flagged as new
                                // for 30 passes; its rank countdown is left as it was.
                                nNewSignalGainer[i] = 30;
                            }
                            else if (nIndex < i)
                            {
                                // The former symbol now sits in a higher row. Example: X was in
                                // row 3 and is now at index 1, so nIndex 1 < 3 and row 3 gets -30,
                                // shown as ▼. An equal index leaves both countdowns unchanged.
                                nRankSignalGainer[i] = -30;
                            }
                            else if (nIndex > i)
                            {
                                // The former symbol moved to a lower row, so this row gets +30,
                                // shown as ▲. A later move the other way overwrites the sign and
                                // restarts the count at 30.
                                nRankSignalGainer[i] = 30;
                            }

                            // 심볼명 및 % 표시
                            ListGainerSymbol[i].Text = lstSymbolTemp[i];
                            // The percent comes from this pass's sort, as does the name above.
                            // Format example: 1234.5 gives
                            // "1,234.500%" and -0.25 gives "-0.250%". Separators follow the
                            // current culture.
                            ListGainerPer[i].Text = string.Format("{0:#,0.000}%", lstPercent[i]);

                            // 시그널 갱신
                            if (nNewSignalGainer[i] > 0)
                            {
                                // Priority per row is new, then positive rank, then negative rank;
                                // only the first active one is shown. ForeColor is set only in
                                // these branches, so a cleared cell keeps its last color.
                                ListGainerSignal[i].ForeColor = Color.Gold;
                                if (bSignalLight)
                                {
                                    ListGainerSignal[i].Text = "N";
                                }
                                else
                                {
                                    ListGainerSignal[i].Text = "";
                                }
                            }
                            else if (nRankSignalGainer[i] > 0)
                            {
                                // The up and down colors come from _Color rather than fixed values
                                // here.
                                ListGainerSignal[i].ForeColor = _Color.FontColorUp;
                                if (bSignalLight)
                                {
                                    ListGainerSignal[i].Text = "▲";
                                }
                                else
                                {
                                    ListGainerSignal[i].Text = "";
                                }
                            }
                            else if (nRankSignalGainer[i] < 0)
                            {
                                ListGainerSignal[i].ForeColor = _Color.FontColorDown;
                                if (bSignalLight)
                                {
                                    ListGainerSignal[i].Text = "▼";
                                }
                                else
                                {
                                    ListGainerSignal[i].Text = "";
                                }
                            }
                            else
                            {
                                // No countdown active, so the cell is blank on every pass.
                                ListGainerSignal[i].Text = "";
                            }

                            // 딜레이 체크
                            if (nNewSignalGainer[i] > 0)
                            {
                                // The decrement comes after display, so a countdown set to 30 is
                                // shown on 30 passes including this one. That is at least about 9
                                // s at 300 ms per pass, and the glyph is visible on 15 of those
                                // passes.
                                nNewSignalGainer[i]--;
                            }
                            if (nRankSignalGainer[i] > 0)
                            {
                                nRankSignalGainer[i]--;
                            }
                            else if (nRankSignalGainer[i] < 0)
                            {
                                // Negative counts climb back toward zero at the same rate, so ▼
                                // lasts as long as ▲.
                                nRankSignalGainer[i]++;
                            }
                        }

                        // LOSER
                        for (int i = 0; i < 12; i++)
                        {
                            // Loser rows repeat the gainer logic on the bottom 12, with positions
                            // mapped to sorted index Count-12+j. A higher row still means a
                            // smaller row number, which is closer to the 12th-lowest than to the
                            // lowest.
                            nIndex = -1;
                            for (int j = 0; j < 12; j++)
                            {
                                // Searches only the bottom-12 block, so a symbol that rose out of
                                // it counts as gone.
                                if (SymbolNameDisplayLoser[i] == lstSymbolTemp[lstSymbolTemp.Count - 12 + j])
                                {
                                    nIndex = j;
                                    break;
                                }
                            }

                            if (nIndex < 0)
                            {
                                // The former loser symbol left the bottom 12, so the row shows N
                                // for 30 passes.
                                nNewSignalLoser[i] = 30;
                            }
                            else if (nIndex < i)
                            {
                                // The former symbol moved to a smaller row number, which is shown
                                // as ▼ like in the gainer column.
                                nRankSignalLoser[i] = -30;
                            }
                            else if (nIndex > i)
                            {
                                nRankSignalLoser[i] = 30;
                            }

                            // 심볼명 및 % 표시
                            ListLoserSymbol[i].Text = lstSymbolTemp[lstSymbolTemp.Count - 12 + i];
                            // Same format as the gainer percent, read from the same sorted index
                            // as the name above it.
                            ListLoserPer[i].Text = string.Format("{0:#,0.000}%", lstPercent[lstSymbolTemp.Count - 12 + i]);

                            // 시그널 갱신
                            if (nNewSignalLoser[i] > 0)
                            {
                                // Same priority as the gainer rows: new first, then up, then down.
                                ListLoserSignal[i].ForeColor = Color.Gold;
                                if (bSignalLight)
                                {
                                    ListLoserSignal[i].Text = "N";
                                }
                                else
                                {
                                    ListLoserSignal[i].Text = "";
                                }
                            }
                            else if (nRankSignalLoser[i] > 0)
                            {
                                ListLoserSignal[i].ForeColor = _Color.FontColorUp;
                                if (bSignalLight)
                                {
                                    ListLoserSignal[i].Text = "▲";
                                }
                                else
                                {
                                    ListLoserSignal[i].Text = "";
                                }
                            }
                            else if (nRankSignalLoser[i] < 0)
                            {
                                ListLoserSignal[i].ForeColor = _Color.FontColorDown;
                                if (bSignalLight)
                                {
                                    ListLoserSignal[i].Text = "▼";
                                }
                                else
                                {
                                    ListLoserSignal[i].Text = "";
                                }
                            }
                            else
                            {
                                ListLoserSignal[i].Text = "";
                            }

                            // 딜레이 체크
                            if (nNewSignalLoser[i] > 0)
                            {
                                // Counted down after display, as in the gainer column.
                                nNewSignalLoser[i]--;
                            }
                            if (nRankSignalLoser[i] > 0)
                            {
                                nRankSignalLoser[i]--;
                            }
                            else if (nRankSignalLoser[i] < 0)
                            {
                                nRankSignalLoser[i]++;
                            }
                        }

                        // 임시저장
                        for (int i = 0; i < 12; i++)
                        {
                            // Stores what the rows now show, as the baseline for the next pass's
                            // comparison and as the names the click handlers read. This must run
                            // after both row loops, because those loops compare against the
                            // previous pass's names.
                            SymbolNameDisplayGainer[i] = lstSymbolTemp[i];
                        }
                        for (int i = 0; i < 12; i++)
                        {
                            // Bottom block in row order; row i keeps sorted index Count-12+i.
                            SymbolNameDisplayLoser[i] = lstSymbolTemp[lstSymbolTemp.Count - 12 + i];
                        }
                    }

                    // 0.3초 짧게 변경
                    await Task.Delay(300);
                }
                catch (Exception e)
                {
                    // The message is kept only in a local and the pass is abandoned. After a
                    // one-second pause the next pass starts from a fresh snapshot, keeping the
                    // countdowns and stored names as the failed pass left them.
                    string strMsg = e.Message;
                    await Task.Delay(1000);
                }
            }
        }

        /// <summary>
        /// Set by the constructor to the most recently created instance.
        /// </summary>
        public static FormTopCrypto pMain = null;
        /// <summary>
        /// Static row lists whose index is the row number, filled by InitUiList. The symbol and
        /// percent labels of one row lead to the same click target.
        /// </summary>
        public static List<Label> ListGainerSymbol = new List<Label>();
        public static List<Label> ListGainerPer = new List<Label>();
        /// <summary>
        /// Signal cells are the 23-pixel cells at x = 3; they have no click handler.
        /// </summary>
        public static List<Label> ListGainerSignal = new List<Label>();

        /// <summary>
        /// Loser columns, with the same layout starting at y = 240.
        /// </summary>
        public static List<Label> ListLoserSymbol = new List<Label>();
        public static List<Label> ListLoserPer = new List<Label>();
        public static List<Label> ListLoserSignal = new List<Label>();

        private void lbSymbolGainer0_Click(object sender, EventArgs e)
        {
            // Removes the literal "(U)" tag and appends "USDT", so "BTC(U)" becomes "BTCUSDT". The
            // list is rewritten every pass, and the click resolves to whatever the loop stored
            // last for this row. Before the first pass with at least 12 symbols the list is empty
            // and the click does nothing.
            if (SymbolNameDisplayGainer.Count == 0) return;
            // The parentheses are escaped because unescaped ones would form a group matching any
            // single U. "SUI(U)" would then become "SI()" instead of "SUI".
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayGainer[0], @"\(U\)", "") + "USDT";
            // fVolumeOld is zeroed with every symbol change, and every handler below performs both
            // steps in this order.
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        /// <summary>
        /// Each gainer handler differs only in the row index it reads; row i reads
        /// SymbolNameDisplayGainer[i].
        /// </summary>
        private void lbSymbolGainer1_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayGainer.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayGainer[1], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbSymbolGainer2_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayGainer.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayGainer[2], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbSymbolGainer3_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayGainer.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayGainer[3], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbSymbolGainer4_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayGainer.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayGainer[4], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbSymbolGainer5_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayGainer.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayGainer[5], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbSymbolGainer6_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayGainer.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayGainer[6], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbSymbolGainer7_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayGainer.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayGainer[7], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbSymbolGainer8_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayGainer.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayGainer[8], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbSymbolGainer9_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayGainer.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayGainer[9], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbSymbolGainer10_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayGainer.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayGainer[10], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbSymbolGainer11_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayGainer.Count == 0) return;
            // Row 11 is the bottom gainer row, the 12th-highest percent of the last filled pass.
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayGainer[11], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        /// <summary>
        /// Loser handlers read SymbolNameDisplayLoser by row, so row 0 is the 12th-lowest symbol of
        /// the last pass and row 11 the lowest.
        /// </summary>
        private void lbSymbolLoser0_Click(object sender, EventArgs e)
        {
            // The guard stops an out-of-range read before the first filled pass; after that pass
            // the list holds exactly 12 names, because the loop only reassigns them.
            if (SymbolNameDisplayLoser.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayLoser[0], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbSymbolLoser1_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayLoser.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayLoser[1], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbSymbolLoser2_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayLoser.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayLoser[2], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbSymbolLoser3_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayLoser.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayLoser[3], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbSymbolLoser4_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayLoser.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayLoser[4], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbSymbolLoser5_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayLoser.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayLoser[5], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbSymbolLoser6_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayLoser.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayLoser[6], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbSymbolLoser7_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayLoser.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayLoser[7], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbSymbolLoser8_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayLoser.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayLoser[8], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbSymbolLoser9_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayLoser.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayLoser[9], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbSymbolLoser10_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayLoser.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayLoser[10], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbSymbolLoser11_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayLoser.Count == 0) return;
            // Every "(U)" is removed, not only a trailing one: "A(U)B(U)" gives "ABUSDT".
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayLoser[11], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        /// <summary>
        /// Percent cells repeat the symbol cells' handlers, so clicking either cell of gainer row i
        /// selects the same symbol.
        /// </summary>
        private void lbPerGainer0_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayGainer.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayGainer[0], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbPerGainer1_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayGainer.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayGainer[1], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbPerGainer2_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayGainer.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayGainer[2], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbPerGainer3_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayGainer.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayGainer[3], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbPerGainer4_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayGainer.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayGainer[4], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbPerGainer5_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayGainer.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayGainer[5], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbPerGainer6_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayGainer.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayGainer[6], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbPerGainer7_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayGainer.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayGainer[7], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbPerGainer8_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayGainer.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayGainer[8], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbPerGainer9_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayGainer.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayGainer[9], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbPerGainer10_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayGainer.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayGainer[10], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbPerGainer11_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayGainer.Count == 0) return;
            // Same result as clicking the symbol cell of gainer row 11.
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayGainer[11], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        /// <summary>
        /// Loser percent cells mirror the loser symbol cells row for row.
        /// </summary>
        private void lbPerLoser0_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayLoser.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayLoser[0], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbPerLoser1_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayLoser.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayLoser[1], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbPerLoser2_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayLoser.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayLoser[2], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbPerLoser3_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayLoser.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayLoser[3], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbPerLoser4_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayLoser.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayLoser[4], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbPerLoser5_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayLoser.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayLoser[5], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbPerLoser6_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayLoser.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayLoser[6], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbPerLoser7_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayLoser.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayLoser[7], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbPerLoser8_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayLoser.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayLoser[8], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbPerLoser9_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayLoser.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayLoser[9], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbPerLoser10_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayLoser.Count == 0) return;
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayLoser[10], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }

        private void lbPerLoser11_Click(object sender, EventArgs e)
        {
            if (SymbolNameDisplayLoser.Count == 0) return;
            // A name without the tag is only suffixed, so "ETH" gives "ETHUSDT".
            FormChartMain.pMain.strSymbolBuffer = System.Text.RegularExpressions.Regex.Replace(SymbolNameDisplayLoser[11], @"\(U\)", "") + "USDT";
            FormChartMain.pMain.fVolumeOld = 0.0;
        }
    }
}
