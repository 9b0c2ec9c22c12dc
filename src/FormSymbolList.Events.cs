/*
 * Handles user input on the symbol list form: button, label and radio clicks that change the
 * form's sorting, selection, favourites and view state. The two sort buttons cycle the shared
 * eRealTickerListSortingMode through down, up and none, swap the arrow images on all three sort
 * buttons and reset both page start indexes. Each row label passes a fixed row index 0 to 19 to
 * ClickList, which sends that row's symbol to the main chart form, or to ClickLike, which toggles
 * the symbol in ListLike. The radio handlers set the currency and view-mode flags. Apart from
 * button images and the keyword box, these handlers only change fields and refresh no control.
 */
using System;
using System.Collections.Generic;        // List<T> 오류 해결을 위해 추가
using System.Drawing;                    // Color 오류 해결을 위해 추가
using System.Globalization;              // CultureInfo 등
using System.Linq;                       // (선택 사항: 데이터 처리가 더 필요할 경우 유용)
using System.Windows.Forms;              // Form, Label, Button 등 UI 코드

namespace DrareMex
{
    public partial class FormSymbolList : Form
    {
        /// <summary>
        /// Cycles the per column through None, PerDown, PerUp and back to None. Any other mode,
        /// such as a volume mode, falls to the final else and starts the per cycle at PerDown, so
        /// clicking here while sorted by volume switches columns instead of clearing. Example: mode
        /// VolumeUp, click, mode becomes PerDown with a down arrow on this button.
        /// </summary>
        private void btnSortingPer_Click(object sender, EventArgs e)
        {
            if (eRealTickerListSortingMode == RealTickerListSortingMode.RealTickerListSortingModeNone)
            {
                eRealTickerListSortingMode = RealTickerListSortingMode.RealTickerListSortingModePerDown;
                // Every branch sets all three button images, so at most one button ever shows an
                // arrow and any arrow left from the previous column is cleared.
                btnSortingPer.Image = global::DrareMex.Properties.Resources.SortingDown;
                btnSortingPrice.Image = global::DrareMex.Properties.Resources.SortingNone;
                btnSortingVolume.Image = global::DrareMex.Properties.Resources.SortingNone;
            }
            else if (eRealTickerListSortingMode == RealTickerListSortingMode.RealTickerListSortingModePerDown)
            {
                eRealTickerListSortingMode = RealTickerListSortingMode.RealTickerListSortingModePerUp;
                btnSortingPer.Image = global::DrareMex.Properties.Resources.SortingUp;
                btnSortingPrice.Image = global::DrareMex.Properties.Resources.SortingNone;
                btnSortingVolume.Image = global::DrareMex.Properties.Resources.SortingNone;
            }
            else if (eRealTickerListSortingMode == RealTickerListSortingMode.RealTickerListSortingModePerUp)
            {
                // The third click clears sorting and shows no arrow on any button.
                eRealTickerListSortingMode = RealTickerListSortingMode.RealTickerListSortingModeNone;
                btnSortingPer.Image = global::DrareMex.Properties.Resources.SortingNone;
                btnSortingPrice.Image = global::DrareMex.Properties.Resources.SortingNone;
                btnSortingVolume.Image = global::DrareMex.Properties.Resources.SortingNone;
            }
            else
            {
                // Reached from any non-per mode, including both volume modes; it behaves like the
                // first click from None.
                eRealTickerListSortingMode = RealTickerListSortingMode.RealTickerListSortingModePerDown;
                btnSortingPer.Image = global::DrareMex.Properties.Resources.SortingDown;
                btnSortingPrice.Image = global::DrareMex.Properties.Resources.SortingNone;
                btnSortingVolume.Image = global::DrareMex.Properties.Resources.SortingNone;
            }
            // Both the search page start and the normal page start go back to 0, so the reordered
            // list is shown from its first row whichever view is active.
            nSearchPageIndexStart= 0;
            nPageIndexStart= 0;
        }

        /// <summary>
        /// Same three-step cycle as btnSortingPer_Click, but for volume: None to VolumeDown to
        /// VolumeUp to None, and any other mode (for example PerDown) jumps straight to VolumeDown.
        /// The price button's image is only ever set to SortingNone in these handlers.
        /// </summary>
        private void btnSortingVolume_Click(object sender, EventArgs e)
        {
            if (eRealTickerListSortingMode == RealTickerListSortingMode.RealTickerListSortingModeNone)
            {
                eRealTickerListSortingMode = RealTickerListSortingMode.RealTickerListSortingModeVolumeDown;
                btnSortingVolume.Image = global::DrareMex.Properties.Resources.SortingDown;
                btnSortingPrice.Image = global::DrareMex.Properties.Resources.SortingNone;
                btnSortingPer.Image = global::DrareMex.Properties.Resources.SortingNone;
            }
            else if (eRealTickerListSortingMode == RealTickerListSortingMode.RealTickerListSortingModeVolumeDown)
            {
                eRealTickerListSortingMode = RealTickerListSortingMode.RealTickerListSortingModeVolumeUp;
                btnSortingVolume.Image = global::DrareMex.Properties.Resources.SortingUp;
                btnSortingPrice.Image = global::DrareMex.Properties.Resources.SortingNone;
                btnSortingPer.Image = global::DrareMex.Properties.Resources.SortingNone;
            }
            else if (eRealTickerListSortingMode == RealTickerListSortingMode.RealTickerListSortingModeVolumeUp)
            {
                eRealTickerListSortingMode = RealTickerListSortingMode.RealTickerListSortingModeNone;
                btnSortingVolume.Image = global::DrareMex.Properties.Resources.SortingNone;
                btnSortingPrice.Image = global::DrareMex.Properties.Resources.SortingNone;
                btnSortingPer.Image = global::DrareMex.Properties.Resources.SortingNone;
            }
            else
            {
                eRealTickerListSortingMode = RealTickerListSortingMode.RealTickerListSortingModeVolumeDown;
                btnSortingVolume.Image = global::DrareMex.Properties.Resources.SortingDown;
                btnSortingPrice.Image = global::DrareMex.Properties.Resources.SortingNone;
                btnSortingPer.Image = global::DrareMex.Properties.Resources.SortingNone;
            }
            // Reset for the same reason as in the per handler: a new order must start from the
            // first page.
            nSearchPageIndexStart = 0;
            nPageIndexStart = 0;
        }

        /// <summary>
        /// Sends the symbol shown in visible row nClickIndexRow to the main chart form by writing
        /// FormChartMain.pMain.strSymbolBuffer. The row index must be a valid index into
        /// strSymbolNameList, otherwise the indexer throws.
        /// </summary>
        public void ClickList(int nClickIndexRow)
        {
            // An empty string marks a row with no symbol; clicking it leaves the buffer holding
            // whatever symbol was set before.
            if (strSymbolNameList[nClickIndexRow] != "")
            {
                FormChartMain.pMain.strSymbolBuffer = strSymbolNameList[nClickIndexRow];
            }
        }

        /// <summary>
        /// Each visible row has six labels (name, price, per, for-yesterday, volume, change flag)
        /// and all six pass the same row index, so a click anywhere in a row selects that row.
        /// Example: clicking lbListPrice3 calls ClickList(3), which reads strSymbolNameList[3].
        /// </summary>
        private void lbListSymbolName0_Click(object sender, EventArgs e) { ClickList(0); }
        private void lbListPrice0_Click(object sender, EventArgs e) { ClickList(0); }
        private void lbListPer0_Click(object sender, EventArgs e) { ClickList(0); }
        private void lbListForYesterday0_Click(object sender, EventArgs e) { ClickList(0); }
        private void lbListVolume0_Click(object sender, EventArgs e) { ClickList(0); }
        private void lbListChangFlag0_Click(object sender, EventArgs e) { ClickList(0); }

        /// <summary>
        /// Row 1 handlers; the pattern repeats unchanged for every row up to 19, giving 20
        /// selectable rows.
        /// </summary>
        private void lbListSymbolName1_Click(object sender, EventArgs e) { ClickList(1); }
        private void lbListPrice1_Click(object sender, EventArgs e) { ClickList(1); }
        private void lbListPer1_Click(object sender, EventArgs e) { ClickList(1); }
        private void lbListForYesterday1_Click(object sender, EventArgs e) { ClickList(1); }
        private void lbListVolume1_Click(object sender, EventArgs e) { ClickList(1); }
        private void lbListChangFlag1_Click(object sender, EventArgs e) { ClickList(1); }

        private void lbListSymbolName2_Click(object sender, EventArgs e) { ClickList(2); }
        private void lbListPrice2_Click(object sender, EventArgs e) { ClickList(2); }
        private void lbListPer2_Click(object sender, EventArgs e) { ClickList(2); }
        private void lbListForYesterday2_Click(object sender, EventArgs e) { ClickList(2); }
        private void lbListVolume2_Click(object sender, EventArgs e) { ClickList(2); }
        private void lbListChangFlag2_Click(object sender, EventArgs e) { ClickList(2); }

        private void lbListSymbolName3_Click(object sender, EventArgs e) { ClickList(3); }
        private void lbListPrice3_Click(object sender, EventArgs e) { ClickList(3); }
        private void lbListPer3_Click(object sender, EventArgs e) { ClickList(3); }
        private void lbListForYesterday3_Click(object sender, EventArgs e) { ClickList(3); }
        private void lbListVolume3_Click(object sender, EventArgs e) { ClickList(3); }
        private void lbListChangFlag3_Click(object sender, EventArgs e) { ClickList(3); }

        private void lbListSymbolName4_Click(object sender, EventArgs e) { ClickList(4); }
        private void lbListPrice4_Click(object sender, EventArgs e) { ClickList(4); }
        private void lbListPer4_Click(object sender, EventArgs e) { ClickList(4); }
        private void lbListForYesterday4_Click(object sender, EventArgs e) { ClickList(4); }
        private void lbListVolume4_Click(object sender, EventArgs e) { ClickList(4); }
        private void lbListChangFlag4_Click(object sender, EventArgs e) { ClickList(4); }

        private void lbListSymbolName5_Click(object sender, EventArgs e) { ClickList(5); }
        private void lbListPrice5_Click(object sender, EventArgs e) { ClickList(5); }
        private void lbListPer5_Click(object sender, EventArgs e) { ClickList(5); }
        private void lbListForYesterday5_Click(object sender, EventArgs e) { ClickList(5); }
        private void lbListVolume5_Click(object sender, EventArgs e) { ClickList(5); }
        private void lbListChangFlag5_Click(object sender, EventArgs e) { ClickList(5); }

        private void lbListSymbolName6_Click(object sender, EventArgs e) { ClickList(6); }
        private void lbListPrice6_Click(object sender, EventArgs e) { ClickList(6); }
        private void lbListPer6_Click(object sender, EventArgs e) { ClickList(6); }
        private void lbListForYesterday6_Click(object sender, EventArgs e) { ClickList(6); }
        private void lbListVolume6_Click(object sender, EventArgs e) { ClickList(6); }
        private void lbListChangFlag6_Click(object sender, EventArgs e) { ClickList(6); }

        private void lbListSymbolName7_Click(object sender, EventArgs e) { ClickList(7); }
        private void lbListPrice7_Click(object sender, EventArgs e) { ClickList(7); }
        private void lbListPer7_Click(object sender, EventArgs e) { ClickList(7); }
        private void lbListForYesterday7_Click(object sender, EventArgs e) { ClickList(7); }
        private void lbListVolume7_Click(object sender, EventArgs e) { ClickList(7); }
        private void lbListChangFlag7_Click(object sender, EventArgs e) { ClickList(7); }

        private void lbListSymbolName8_Click(object sender, EventArgs e) { ClickList(8); }
        private void lbListPrice8_Click(object sender, EventArgs e) { ClickList(8); }
        private void lbListPer8_Click(object sender, EventArgs e) { ClickList(8); }
        private void lbListForYesterday8_Click(object sender, EventArgs e) { ClickList(8); }
        private void lbListVolume8_Click(object sender, EventArgs e) { ClickList(8); }
        private void lbListChangFlag8_Click(object sender, EventArgs e) { ClickList(8); }

        private void lbListSymbolName9_Click(object sender, EventArgs e) { ClickList(9); }
        private void lbListPrice9_Click(object sender, EventArgs e) { ClickList(9); }
        private void lbListPer9_Click(object sender, EventArgs e) { ClickList(9); }
        private void lbListForYesterday9_Click(object sender, EventArgs e) { ClickList(9); }
        private void lbListVolume9_Click(object sender, EventArgs e) { ClickList(9); }
        private void lbListChangFlag9_Click(object sender, EventArgs e) { ClickList(9); }

        private void lbListSymbolName10_Click(object sender, EventArgs e) { ClickList(10); }
        private void lbListPrice10_Click(object sender, EventArgs e) { ClickList(10); }
        private void lbListPer10_Click(object sender, EventArgs e) { ClickList(10); }
        private void lbListForYesterday10_Click(object sender, EventArgs e) { ClickList(10); }
        private void lbListVolume10_Click(object sender, EventArgs e) { ClickList(10); }
        private void lbListChangFlag10_Click(object sender, EventArgs e) { ClickList(10); }

        private void lbListSymbolName11_Click(object sender, EventArgs e) { ClickList(11); }
        private void lbListPrice11_Click(object sender, EventArgs e) { ClickList(11); }
        private void lbListPer11_Click(object sender, EventArgs e) { ClickList(11); }
        private void lbListForYesterday11_Click(object sender, EventArgs e) { ClickList(11); }
        private void lbListVolume11_Click(object sender, EventArgs e) { ClickList(11); }
        private void lbListChangFlag11_Click(object sender, EventArgs e) { ClickList(11); }

        private void lbListSymbolName12_Click(object sender, EventArgs e) { ClickList(12); }
        private void lbListPrice12_Click(object sender, EventArgs e) { ClickList(12); }
        private void lbListPer12_Click(object sender, EventArgs e) { ClickList(12); }
        private void lbListForYesterday12_Click(object sender, EventArgs e) { ClickList(12); }
        private void lbListVolume12_Click(object sender, EventArgs e) { ClickList(12); }
        private void lbListChangFlag12_Click(object sender, EventArgs e) { ClickList(12); }

        private void lbListSymbolName13_Click(object sender, EventArgs e) { ClickList(13); }
        private void lbListPrice13_Click(object sender, EventArgs e) { ClickList(13); }
        private void lbListPer13_Click(object sender, EventArgs e) { ClickList(13); }
        private void lbListForYesterday13_Click(object sender, EventArgs e) { ClickList(13); }
        private void lbListVolume13_Click(object sender, EventArgs e) { ClickList(13); }
        private void lbListChangFlag13_Click(object sender, EventArgs e) { ClickList(13); }

        private void lbListSymbolName14_Click(object sender, EventArgs e) { ClickList(14); }
        private void lbListPrice14_Click(object sender, EventArgs e) { ClickList(14); }
        private void lbListPer14_Click(object sender, EventArgs e) { ClickList(14); }
        private void lbListForYesterday14_Click(object sender, EventArgs e) { ClickList(14); }
        private void lbListVolume14_Click(object sender, EventArgs e) { ClickList(14); }
        private void lbListChangFlag14_Click(object sender, EventArgs e) { ClickList(14); }

        private void lbListSymbolName15_Click(object sender, EventArgs e) { ClickList(15); }
        private void lbListPrice15_Click(object sender, EventArgs e) { ClickList(15); }
        private void lbListPer15_Click(object sender, EventArgs e) { ClickList(15); }
        private void lbListForYesterday15_Click(object sender, EventArgs e) { ClickList(15); }
        private void lbListVolume15_Click(object sender, EventArgs e) { ClickList(15); }
        private void lbListChangFlag15_Click(object sender, EventArgs e) { ClickList(15); }

        private void lbListSymbolName16_Click(object sender, EventArgs e) { ClickList(16); }
        private void lbListPrice16_Click(object sender, EventArgs e) { ClickList(16); }
        private void lbListPer16_Click(object sender, EventArgs e) { ClickList(16); }
        private void lbListForYesterday16_Click(object sender, EventArgs e) { ClickList(16); }
        private void lbListVolume16_Click(object sender, EventArgs e) { ClickList(16); }
        private void lbListChangFlag16_Click(object sender, EventArgs e) { ClickList(16); }

        private void lbListSymbolName17_Click(object sender, EventArgs e) { ClickList(17); }
        private void lbListPrice17_Click(object sender, EventArgs e) { ClickList(17); }
        private void lbListPer17_Click(object sender, EventArgs e) { ClickList(17); }
        private void lbListForYesterday17_Click(object sender, EventArgs e) { ClickList(17); }
        private void lbListVolume17_Click(object sender, EventArgs e) { ClickList(17); }
        private void lbListChangFlag17_Click(object sender, EventArgs e) { ClickList(17); }

        private void lbListSymbolName18_Click(object sender, EventArgs e) { ClickList(18); }
        private void lbListPrice18_Click(object sender, EventArgs e) { ClickList(18); }
        private void lbListPer18_Click(object sender, EventArgs e) { ClickList(18); }
        private void lbListForYesterday18_Click(object sender, EventArgs e) { ClickList(18); }
        private void lbListVolume18_Click(object sender, EventArgs e) { ClickList(18); }
        private void lbListChangFlag18_Click(object sender, EventArgs e) { ClickList(18); }

        private void lbListSymbolName19_Click(object sender, EventArgs e) { ClickList(19); }
        private void lbListPrice19_Click(object sender, EventArgs e) { ClickList(19); }
        private void lbListPer19_Click(object sender, EventArgs e) { ClickList(19); }
        private void lbListForYesterday19_Click(object sender, EventArgs e) { ClickList(19); }
        private void lbListVolume19_Click(object sender, EventArgs e) { ClickList(19); }
        private void lbListChangFlag19_Click(object sender, EventArgs e) { ClickList(19); }

        /// <summary>
        /// Sets the currency flag on Click rather than CheckedChanged; setting the radio's Checked
        /// property in code does not raise Click, so bIsUSD follows user clicks only.
        /// </summary>
        private void radUSD_Click(object sender, EventArgs e)
        {
            bIsUSD = true;
        }

        /// <summary>
        /// Counterpart of radUSD_Click; clearing bIsUSD selects KRW.
        /// </summary>
        private void radKRW_Click(object sender, EventArgs e)
        {
            bIsUSD = false;
        }

        /// <summary>
        /// Toggles the symbol of row nClickIndexRow in ListLike: removes it if present, otherwise
        /// appends it to the end. Matching uses C# string ==, which is an exact, case-sensitive
        /// ordinal comparison, so "btc" and "BTC" count as different entries. Example: ListLike is
        /// ["BTC","ETH"] and row 2 shows "ETH"; the loop finds it at i = 1 and removes it, leaving
        /// ["BTC"]; a second click finds nothing and appends, giving ["BTC","ETH"] again. Because a
        /// symbol is only added when absent, this method never creates a duplicate in the list.
        /// </summary>
        public void ClickLike(int nClickIndexRow)
        {
            string strTemp = "";

            // 1. 현재 클릭한 심볼 이름 확보 (원본 대소문자 유지)
            if (strSymbolNameList[nClickIndexRow] != "")
            {
                strTemp = strSymbolNameList[nClickIndexRow];
            }

            // Caching the count before the loop is valid because the loop exits right after
            // RemoveAt, so the shrunken list is never indexed at its old length.
            int nCount = ListLike.Count;
            bool bFindlike = false;

            // Linear search: cost grows with the number of favourites, and only the first match is
            // removed before breaking.
            for (int i = 0; i < nCount; i++)
            {
                if (strTemp == ListLike[i])
                {
                    bFindlike = true;
                    ListLike.RemoveAt(i);
                    break;
                }
            }

            // Reached only when the loop found no match, so removal and addition never both happen
            // in one click.
            if (!bFindlike)
            {
                ListLike.Add(strTemp);
            }
        }

        /// <summary>
        /// One favourite label per visible row, 0 through 19, each passing its own row index; the
        /// indexes line up with those used by ClickList, so both handlers read the same
        /// strSymbolNameList entry for a row.
        /// </summary>
        private void lbListSymbolLike0_Click(object sender, EventArgs e) { ClickLike(0); }
        private void lbListSymbolLike1_Click(object sender, EventArgs e) { ClickLike(1); }
        private void lbListSymbolLike2_Click(object sender, EventArgs e) { ClickLike(2); }
        private void lbListSymbolLike3_Click(object sender, EventArgs e) { ClickLike(3); }
        private void lbListSymbolLike4_Click(object sender, EventArgs e) { ClickLike(4); }
        private void lbListSymbolLike5_Click(object sender, EventArgs e) { ClickLike(5); }
        private void lbListSymbolLike6_Click(object sender, EventArgs e) { ClickLike(6); }
        private void lbListSymbolLike7_Click(object sender, EventArgs e) { ClickLike(7); }
        private void lbListSymbolLike8_Click(object sender, EventArgs e) { ClickLike(8); }
        private void lbListSymbolLike9_Click(object sender, EventArgs e) { ClickLike(9); }
        private void lbListSymbolLike10_Click(object sender, EventArgs e) { ClickLike(10); }
        private void lbListSymbolLike11_Click(object sender, EventArgs e) { ClickLike(11); }
        private void lbListSymbolLike12_Click(object sender, EventArgs e) { ClickLike(12); }
        private void lbListSymbolLike13_Click(object sender, EventArgs e) { ClickLike(13); }
        private void lbListSymbolLike14_Click(object sender, EventArgs e) { ClickLike(14); }
        private void lbListSymbolLike15_Click(object sender, EventArgs e) { ClickLike(15); }
        private void lbListSymbolLike16_Click(object sender, EventArgs e) { ClickLike(16); }
        private void lbListSymbolLike17_Click(object sender, EventArgs e) { ClickLike(17); }
        private void lbListSymbolLike18_Click(object sender, EventArgs e) { ClickLike(18); }
        private void lbListSymbolLike19_Click(object sender, EventArgs e) { ClickLike(19); }

        /// <summary>
        /// Only switches the flag; unlike radViewLike_Click it leaves the keyword box, match count
        /// and page indexes as they are.
        /// </summary>
        private void radViewAll_Click(object sender, EventArgs e)
        {
            bViewModeAll = true;
        }

        /// <summary>
        /// Enters favourites view. The order matters: the favourites list is rebuilt and its count
        /// stored first, then the keyword and both page starts are cleared, and bViewModeAll is set
        /// last, so by the time the flag changes the count and paging already describe the
        /// favourites view.
        /// </summary>
        private void radViewLike_Click(object sender, EventArgs e)
        {
            // The int returned by NewLikeList becomes nSearchMatchCount, replacing any count left
            // from an earlier keyword search.
            nSearchMatchCount = NewLikeList();
            // Clearing the keyword keeps an old search term from being shown or applied while
            // favourites are displayed.
            tbKeyWord.Text = "";
            nSearchPageIndexStart = 0;
            nPageIndexStart = 0;
            bViewModeAll = false;
        }

        /// <summary>
        /// Standard Windows Forms dispose pattern. The designer container components is disposed
        /// only when disposing is true, which means the call came through Dispose() rather than the
        /// finalizer; on the finalizer path those managed objects may already be finalized and must
        /// not be touched. base.Dispose runs on both paths so the form still releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components can be null when the form has no designer components that need disposal,
            // so the null check avoids a NullReferenceException.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
