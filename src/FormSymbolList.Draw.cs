/*
 * Builds one 20-row page of the ticker list on this form. Each draw first ages every symbol's
 * change flag one step toward zero. It then either filters the master TickerInfo* lists into the
 * KeyWord* lists, by keyword or by the ListLike set, or copies all of them into the Sorting*
 * lists. The chosen list is sorted by the current mode and the page is written into the row label
 * lists. The twelve lists in each family are parallel and indexed together, so every helper adds,
 * copies or swaps all twelve at once. The click handlers shown only change paging and sort state,
 * and the rows update on the next DrawSymbolList call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Windows.Forms;

namespace DrareMex
{
    public partial class FormSymbolList : Form
    {
        /// <summary>
        /// Fills the 20 row controls from one of two paths. When the keyword or like filter yields
        /// any matches, the filtered KeyWord* lists are used, paged by nSearchPageIndexStart, and
        /// the method returns early. Otherwise all symbols are copied into the Sorting* lists and
        /// paged by nPageIndexStart against nAllSymbolListCnt. Sorting is redone on every call, so
        /// a price change can move a symbol to another row between draws.
        /// </summary>
        public void DrawSymbolList()
        {
            // The currency choice and the exchange rate are read once here, so every row in this
            // pass is formatted with the same pair of values.
            bool bUSD = bIsUSD;
            double fUSDToKRW = FormMain.pMain.fUSDToKRW;
            string strInput = this.tbKeyWord.Text;
            // The keyword is trimmed and upper-cased before it is compared with strKeyWordOld. As
            // a result, "btc " and "BTC" count as the same keyword and do not trigger a fresh
            // search or a page reset. Matching itself is case-insensitive.
            strInput = strInput.Trim();
            strInput = strInput.ToUpper();
            strKeyWord = strInput;
            // The loop bound comes from the display-name list, but the loop indexes
            // TickerInfoChangeFlag, so both lists must have the same length.
            int nCount = TickerInfoSymbolNameDisplay.Count;
            int i = 0;
            while (i < nCount)
            {
                // Each flag moves one step toward zero per draw. For example, 5 becomes 4, 3, 2, 1
                // and then 0, while -3 becomes -2, -1 and then 0. The flag's size later sets the
                // alpha of the row highlight, so the highlight fades over successive draws.
                if (TickerInfoChangeFlag[i] < 0)
                {
                    List<int> listChangeFlag = TickerInfoChangeFlag;
                    int nIndex = i;
                    int nValue = listChangeFlag[nIndex];
                    listChangeFlag[nIndex] = nValue + 1;
                }
                else if (TickerInfoChangeFlag[i] > 0)
                {
                    List<int> listChangeFlag = TickerInfoChangeFlag;
                    int nIndex = i;
                    int nValue = listChangeFlag[nIndex];
                    listChangeFlag[nIndex] = nValue - 1;
                }
                i++;
            }
            // When bViewModeAll is true, the rows come from the typed keyword. When it is false,
            // they come from the symbols in ListLike.
            if (bViewModeAll)
            {
                // The keyword differs from the one used last time. The search is run again and the
                // search page goes back to the top.
                if (strKeyWordOld != strKeyWord)
                {
                    strKeyWordOld = strKeyWord;
                    // An empty keyword leaves zero matches. The no-match label is hidden, and the
                    // code falls through to the full-list path below.
                    if (strKeyWord == "")
                    {
                        nSearchMatchCount = 0;
                        this.lbNoMatch.Visible = false;
                    }
                    else
                    {
                        this.nSearchMatchCount = this.NewListSearchKeyword(strKeyWord);
                        this.nSearchPageIndexStart = 0;
                        // nSearchPageIndexEnd is the last allowed page start. With 45 matches it
                        // is 25. With fewer than 20 matches it is clamped to 0.
                        this.nSearchPageIndexEnd = this.nSearchMatchCount - 20;
                        if (this.nSearchPageIndexEnd < 0)
                        {
                            this.nSearchPageIndexEnd = 0;
                        }
                        if (this.nSearchMatchCount <= 0)
                        {
                            this.lbNoMatch.Visible = true;
                        }
                        else
                        {
                            this.lbNoMatch.Visible = false;
                        }
                    }
                }
                else if (strKeyWord == "")
                {
                    nSearchMatchCount = 0;
                    if (this.lbNoMatch.Visible)
                    {
                        this.lbNoMatch.Visible = false;
                    }
                }
                else if (this.nSearchMatchCount <= 0)
                {
                    if (!this.lbNoMatch.Visible)
                    {
                        this.lbNoMatch.Visible = true;
                    }
                }
                else
                {
                    // The keyword is unchanged and had matches. The KeyWord* lists are rebuilt on
                    // every draw so that they carry current prices, while the search page start is
                    // left where the user put it.
                    this.nSearchMatchCount = this.NewListSearchKeyword(strKeyWord);
                    if (this.nSearchMatchCount <= 0)
                    {
                        if (!this.lbNoMatch.Visible)
                        {
                            this.lbNoMatch.Visible = true;
                        }
                    }
                    else if (this.lbNoMatch.Visible)
                    {
                        this.lbNoMatch.Visible = false;
                    }
                }
            }
            else
            {
                // In like mode the filtered lists are rebuilt from ListLike on every draw, and the
                // page start is clamped to the last full page. With 12 liked symbols the end is 0,
                // so the start is forced to 0. With 30 liked symbols and a start of 20, the end is
                // 10 and the start becomes 10.
                this.nSearchMatchCount = this.NewLikeList();
                this.nSearchPageIndexEnd = this.nSearchMatchCount - 20;
                if (this.nSearchPageIndexEnd < 0)
                {
                    this.nSearchPageIndexEnd = 0;
                }
                if (this.nSearchPageIndexStart > this.nSearchPageIndexEnd)
                {
                    this.nSearchPageIndexStart = this.nSearchPageIndexEnd;
                }
            }
            // Any match takes the filtered path. A count of zero, which includes an empty keyword
            // or an empty ListLike, falls through to the full list of all symbols.
            if (nSearchMatchCount > 0)
            {
                // Each sort mode uses the same exchange sort. For every position j, each later k
                // is compared with j and swapped in when it is out of order, so position j ends up
                // holding the extreme value of the remainder. Equal values are never swapped. For
                // PriceDown, closes [3,7,5] become [7,3,5] and then [7,5,3]. The mode None matches
                // no block, so the master order is kept.
                if (eRealTickerListSortingMode == RealTickerListSortingMode.RealTickerListSortingModePriceDown)
                {
                    int count = KeyWordTickerInfoSymbolNameOriginal.Count;
                    for (int j = 0; j < count - 1; j++)
                    {
                        for (int k = j + 1; k < count; k++)
                        {
                            // Swapping through SwapListSortingInfoKeyWord moves all twelve fields
                            // of a row together. Sorting on the close alone would detach names
                            // from their prices.
                            if (KeyWordTickerInfoClose[j] < KeyWordTickerInfoClose[k])
                            {
                                SwapListSortingInfoKeyWord(j, k);
                            }
                        }
                    }
                }
                else if (eRealTickerListSortingMode == RealTickerListSortingMode.RealTickerListSortingModePriceUp)
                {
                    int count = KeyWordTickerInfoSymbolNameOriginal.Count;
                    for (int j = 0; j < count - 1; j++)
                    {
                        for (int k = j + 1; k < count; k++)
                        {
                            if (KeyWordTickerInfoClose[j] > KeyWordTickerInfoClose[k])
                            {
                                SwapListSortingInfoKeyWord(j, k);
                            }
                        }
                    }
                }
                else if (eRealTickerListSortingMode == RealTickerListSortingMode.RealTickerListSortingModePerDown)
                {
                    int count = KeyWordTickerInfoSymbolNameOriginal.Count;
                    for (int j = 0; j < count - 1; j++)
                    {
                        for (int k = j + 1; k < count; k++)
                        {
                            if (KeyWordTickerInfoPersent[j] < KeyWordTickerInfoPersent[k])
                            {
                                SwapListSortingInfoKeyWord(j, k);
                            }
                        }
                    }
                }
                else if (eRealTickerListSortingMode == RealTickerListSortingMode.RealTickerListSortingModePerUp)
                {
                    int count = KeyWordTickerInfoSymbolNameOriginal.Count;
                    for (int j = 0; j < count - 1; j++)
                    {
                        for (int k = j + 1; k < count; k++)
                        {
                            if (KeyWordTickerInfoPersent[j] > KeyWordTickerInfoPersent[k])
                            {
                                SwapListSortingInfoKeyWord(j, k);
                            }
                        }
                    }
                }
                else if (eRealTickerListSortingMode == RealTickerListSortingMode.RealTickerListSortingModeVolumeDown)
                {
                    int count = KeyWordTickerInfoSymbolNameOriginal.Count;
                    for (int j = 0; j < count - 1; j++)
                    {
                        for (int k = j + 1; k < count; k++)
                        {
                            if (KeyWordTickerInfoQuoteVolume[j] < KeyWordTickerInfoQuoteVolume[k])
                            {
                                SwapListSortingInfoKeyWord(j, k);
                            }
                        }
                    }
                }
                else if (eRealTickerListSortingMode == RealTickerListSortingMode.RealTickerListSortingModeVolumeUp)
                {
                    int count = KeyWordTickerInfoSymbolNameOriginal.Count;
                    for (int j = 0; j < count - 1; j++)
                    {
                        for (int k = j + 1; k < count; k++)
                        {
                            if (KeyWordTickerInfoQuoteVolume[j] > KeyWordTickerInfoQuoteVolume[k])
                            {
                                SwapListSortingInfoKeyWord(j, k);
                            }
                        }
                    }
                }
                // The page window is [start, start + 20), clipped to the match count. For example,
                // a start of 40 with 45 matches shows entries 40 to 44 in rows 0 to 4.
                int nSearchStart = nSearchPageIndexStart;
                int nSearchEnd = nSearchStart + 20;
                if (nSearchEnd > nSearchMatchCount)
                {
                    nSearchEnd = nSearchMatchCount;
                }
                string strKeyWordPer = "";
                string strKeyWordVolume = "";
                for (i = nSearchStart; i < nSearchEnd; i++)
                {
                    // strSymbolNameList keeps the original symbol name for each visible row,
                    // indexed by row (i - nSearchStart) rather than by list position.
                    strSymbolNameList[i - nSearchStart] = KeyWordTickerInfoSymbolNameOriginal[i];
                    // The star is set by a case-insensitive linear scan of ListLike for each row,
                    // so "btcusdt" in ListLike marks "BTCUSDT".
                    if (ListLike.Any((string item) => item.Equals(KeyWordTickerInfoSymbolNameOriginal[i], StringComparison.OrdinalIgnoreCase)))
                    {
                        ListSymbolLike[i - nSearchStart].Text = "★";
                    }
                    else
                    {
                        ListSymbolLike[i - nSearchStart].Text = "";
                    }
                    ListSymbolName[i - nSearchStart].Text = KeyWordTickerInfoSymbolNameDisplay[i];
                    ListPrice[i - nSearchStart].Text = KeyWordTickerInfoCloseString[i];
                    // The format gives thousands separators and three decimals, so 1234.5 becomes
                    // "1,234.500%" and -0.12345 becomes "-0.123%".
                    strKeyWordPer = string.Format("{0:#,0.000}%", KeyWordTickerInfoPersent[i]);
                    ListPer[i - nSearchStart].Text = strKeyWordPer;
                    // An IsUp value of 1 selects the up colours and -1 selects the down colours.
                    // Any other value, including 0, selects the neutral colour for both price and
                    // percent.
                    if (KeyWordTickerInfoIsUp[i] == 1)
                    {
                        ListPrice[i - nSearchStart].ForeColor = _Color.FontColorUp;
                        ListPer[i - nSearchStart].ForeColor = _Color.FontColorUp;
                    }
                    else if (KeyWordTickerInfoIsUp[i] == -1)
                    {
                        ListPrice[i - nSearchStart].ForeColor = _Color.FontColorDown;
                        ListPer[i - nSearchStart].ForeColor = _Color.FontColorDown;
                    }
                    else
                    {
                        ListPrice[i - nSearchStart].ForeColor = _Color.FontColorNone;
                        ListPer[i - nSearchStart].ForeColor = _Color.FontColorNone;
                    }
                    // In USD mode the quote volume is formatted as it is. Otherwise it is first
                    // multiplied by the rate, so a volume of 1,000 at a rate of 1,300 passes
                    // 1,300,000 to VolumeToKRW.
                    if (bUSD)
                    {
                        strKeyWordVolume = _Object.MarketTradeVolumeToString(KeyWordTickerInfoQuoteVolume[i]);
                    }
                    else
                    {
                        strKeyWordVolume = _Object.VolumeToKRW(KeyWordTickerInfoQuoteVolume[i] * fUSDToKRW);
                    }
                    ListVolume[i - nSearchStart].Text = strKeyWordVolume;
                    // The highlight alpha is the flag times 8. A flag of 20 gives alpha 160, and
                    // the next draw gives 19 and 152. Color.FromArgb accepts only 0 to 255 per
                    // component, so flags must stay within ±31 here, and the colour channels that
                    // have 30 subtracted must be at least 30.
                    if (KeyWordTickerInfoChangeFlag[i] > 0)
                    {
                        ListChangeFlag[i - nSearchStart].BackColor = Color.FromArgb(KeyWordTickerInfoChangeFlag[i] * 8, _Color.ColorUpR, _Color.ColorUpG, _Color.ColorUpB);
                        ListChangeFlag[i - nSearchStart].ForeColor = Color.FromArgb(255, _Color.ColorUpR, _Color.ColorUpG - 30, _Color.ColorUpB - 30);
                        ListChangeFlag[i - nSearchStart].Text = "▲";
                    }
                    else if (KeyWordTickerInfoChangeFlag[i] < 0)
                    {
                        ListChangeFlag[i - nSearchStart].BackColor = Color.FromArgb(KeyWordTickerInfoChangeFlag[i] * -8, _Color.ColorDownR, _Color.ColorDownG, _Color.ColorDownB);
                        ListChangeFlag[i - nSearchStart].ForeColor = Color.FromArgb(255, _Color.ColorDownR - 30, _Color.ColorDownG - 30, _Color.ColorDownB - 30);
                        ListChangeFlag[i - nSearchStart].Text = "▼";
                    }
                    else
                    {
                        // A zero flag clears the arrow and makes the background fully transparent.
                        // ForeColor is left as it was, because the cell has no text.
                        ListChangeFlag[i - nSearchStart].BackColor = Color.FromArgb(0, 0, 0, 0);
                        ListChangeFlag[i - nSearchStart].Text = "";
                    }
                }
                // On a short last page the rows past the final match are blanked, so entries from
                // an earlier, longer page do not remain on screen.
                if (nSearchEnd < 20)
                {
                    for (int l = nSearchEnd; l < 20; l++)
                    {
                        ListSymbolLike[l].Text = "";
                        strSymbolNameList[l] = "";
                        ListSymbolName[l].Text = "";
                        ListPrice[l].Text = "";
                        ListPer[l].Text = "";
                        ListVolume[l].Text = "";
                        ListChangeFlag[l].Text = "";
                        ListChangeFlag[l].BackColor = Color.FromArgb(0, 0, 0, 0);
                    }
                }
                // The first number is start + 20 with no clipping, so a start of 40 with 45
                // matches reads "60/45".
                this.lbPagePageIndex.Text = string.Format("{0}/{1}", nSearchPageIndexStart + 20, nSearchMatchCount);
                return;
            }
            // The full list is copied afresh on every draw, so sorting reorders only the Sorting*
            // copies. The master TickerInfo* order stays intact for the index-based loops above,
            // such as the flag ageing and the keyword filter.
            OrgCopyToSortingList();
            // These are the same exchange sorts as above, applied to the Sorting* copies and
            // swapped with SwapListSortingInfo.
            if (eRealTickerListSortingMode == RealTickerListSortingMode.RealTickerListSortingModePriceDown)
            {
                int count = SortingTickerInfoSymbolNameOriginal.Count;
                for (int j = 0; j < count - 1; j++)
                {
                    for (int k = j + 1; k < count; k++)
                    {
                        if (SortingTickerInfoClose[j] < SortingTickerInfoClose[k])
                        {
                            SwapListSortingInfo(j, k);
                        }
                    }
                }
            }
            else if (eRealTickerListSortingMode == RealTickerListSortingMode.RealTickerListSortingModePriceUp)
            {
                int count = SortingTickerInfoSymbolNameOriginal.Count;
                for (int j = 0; j < count - 1; j++)
                {
                    for (int k = j + 1; k < count; k++)
                    {
                        if (SortingTickerInfoClose[j] > SortingTickerInfoClose[k])
                        {
                            SwapListSortingInfo(j, k);
                        }
                    }
                }
            }
            else if (eRealTickerListSortingMode == RealTickerListSortingMode.RealTickerListSortingModePerDown)
            {
                int count = SortingTickerInfoSymbolNameOriginal.Count;
                for (int j = 0; j < count - 1; j++)
                {
                    for (int k = j + 1; k < count; k++)
                    {
                        if (SortingTickerInfoPersent[j] < SortingTickerInfoPersent[k])
                        {
                            SwapListSortingInfo(j, k);
                        }
                    }
                }
            }
            else if (eRealTickerListSortingMode == RealTickerListSortingMode.RealTickerListSortingModePerUp)
            {
                int count = SortingTickerInfoSymbolNameOriginal.Count;
                for (int j = 0; j < count - 1; j++)
                {
                    for (int k = j + 1; k < count; k++)
                    {
                        if (SortingTickerInfoPersent[j] > SortingTickerInfoPersent[k])
                        {
                            SwapListSortingInfo(j, k);
                        }
                    }
                }
            }
            else if (eRealTickerListSortingMode == RealTickerListSortingMode.RealTickerListSortingModeVolumeDown)
            {
                int count = SortingTickerInfoSymbolNameOriginal.Count;
                for (int j = 0; j < count - 1; j++)
                {
                    for (int k = j + 1; k < count; k++)
                    {
                        if (SortingTickerInfoQuoteVolume[j] < SortingTickerInfoQuoteVolume[k])
                        {
                            SwapListSortingInfo(j, k);
                        }
                    }
                }
            }
            else if (eRealTickerListSortingMode == RealTickerListSortingMode.RealTickerListSortingModeVolumeUp)
            {
                int count = SortingTickerInfoSymbolNameOriginal.Count;
                for (int j = 0; j < count - 1; j++)
                {
                    for (int k = j + 1; k < count; k++)
                    {
                        if (SortingTickerInfoQuoteVolume[j] > SortingTickerInfoQuoteVolume[k])
                        {
                            SwapListSortingInfo(j, k);
                        }
                    }
                }
            }
            // The window is clipped to nAllSymbolListCnt, which this file never sets. That count
            // must not exceed the length of the Sorting* lists, or the indexing below goes out of
            // range.
            int nPageStart = nPageIndexStart;
            int nPageEnd = nPageStart + 20;
            if (nPageEnd > nAllSymbolListCnt)
            {
                nPageEnd = nAllSymbolListCnt;
            }
            string strSortingPer = "";
            string strSortingVolume = "";
            for (i = nPageStart; i < nPageEnd; i++)
            {
                // Rows are filled the same way as in the filtered path, reading from the Sorting*
                // lists and using nPageStart as the row offset.
                strSymbolNameList[i - nPageStart] = SortingTickerInfoSymbolNameOriginal[i];
                if (ListLike.Any((string item) => item.Equals(SortingTickerInfoSymbolNameOriginal[i], StringComparison.OrdinalIgnoreCase)))
                {
                    ListSymbolLike[i - nPageStart].Text = "★";
                }
                else
                {
                    ListSymbolLike[i - nPageStart].Text = "";
                }
                ListSymbolName[i - nPageStart].Text = SortingTickerInfoSymbolNameDisplay[i];
                ListPrice[i - nPageStart].Text = SortingTickerInfoCloseString[i];
                strSortingPer = string.Format("{0:#,0.000}%", SortingTickerInfoPersent[i]);
                ListPer[i - nPageStart].Text = strSortingPer;
                if (SortingTickerInfoIsUp[i] == 1)
                {
                    ListPrice[i - nPageStart].ForeColor = _Color.FontColorUp;
                    ListPer[i - nPageStart].ForeColor = _Color.FontColorUp;
                }
                else if (SortingTickerInfoIsUp[i] == -1)
                {
                    ListPrice[i - nPageStart].ForeColor = _Color.FontColorDown;
                    ListPer[i - nPageStart].ForeColor = _Color.FontColorDown;
                }
                else
                {
                    ListPrice[i - nPageStart].ForeColor = _Color.FontColorNone;
                    ListPer[i - nPageStart].ForeColor = _Color.FontColorNone;
                }
                if (bUSD)
                {
                    strSortingVolume = _Object.MarketTradeVolumeToString(SortingTickerInfoQuoteVolume[i]);
                }
                else
                {
                    strSortingVolume = _Object.VolumeToKRW(SortingTickerInfoQuoteVolume[i] * fUSDToKRW);
                }
                ListVolume[i - nPageStart].Text = strSortingVolume;
                if (SortingTickerInfoChangeFlag[i] > 0)
                {
                    ListChangeFlag[i - nPageStart].BackColor = Color.FromArgb(SortingTickerInfoChangeFlag[i] * 8, _Color.ColorUpR, _Color.ColorUpG, _Color.ColorUpB);
                    ListChangeFlag[i - nPageStart].ForeColor = Color.FromArgb(255, _Color.ColorUpR, _Color.ColorUpG - 30, _Color.ColorUpB - 30);
                    ListChangeFlag[i - nPageStart].Text = "▲";
                }
                else if (SortingTickerInfoChangeFlag[i] < 0)
                {
                    ListChangeFlag[i - nPageStart].BackColor = Color.FromArgb(SortingTickerInfoChangeFlag[i] * -8, _Color.ColorDownR, _Color.ColorDownG, _Color.ColorDownB);
                    ListChangeFlag[i - nPageStart].ForeColor = Color.FromArgb(255, _Color.ColorDownR - 30, _Color.ColorDownG - 30, _Color.ColorDownB - 30);
                    ListChangeFlag[i - nPageStart].Text = "▼";
                }
                else
                {
                    ListChangeFlag[i - nPageStart].BackColor = Color.FromArgb(0, 0, 0, 0);
                    ListChangeFlag[i - nPageStart].Text = "";
                }
            }
            // As in the filtered path, the label shows nPageIndexStart + 20 over the total,
            // without clipping.
            this.lbPagePageIndex.Text = string.Format("{0}/{1}", nPageIndexStart + 20, nAllSymbolListCnt);
        }

        /// <summary>
        /// ToList creates a new list for each of the twelve master lists. Their elements are
        /// strings, doubles and ints, so swapping inside the copies leaves the TickerInfo* lists
        /// untouched. All twelve must have the same length, because the sorts index them together.
        /// </summary>
        public void OrgCopyToSortingList()
        {
            SortingTickerInfoSymbolNameOriginal = TickerInfoSymbolNameOriginal.ToList();
            SortingTickerInfoSymbolNameDisplay = TickerInfoSymbolNameDisplay.ToList();
            SortingTickerInfoHigh = TickerInfoHigh.ToList();
            SortingTickerInfoLow = TickerInfoLow.ToList();
            SortingTickerInfoOpen = TickerInfoOpen.ToList();
            SortingTickerInfoClose = TickerInfoClose.ToList();
            SortingTickerInfoCloseString = TickerInfoCloseString.ToList();
            SortingTickerInfoPersent = TickerInfoPersent.ToList();
            SortingTickerInfoForYesterday = TickerInfoForYesterday.ToList();
            SortingTickerInfoQuoteVolume = TickerInfoQuoteVolume.ToList();
            SortingTickerInfoIsUp = TickerInfoIsUp.ToList();
            SortingTickerInfoChangeFlag = TickerInfoChangeFlag.ToList();
        }

        /// <summary>
        /// Exchanges rows nIndex1 and nIndex2 across all twelve Sorting* lists. It saves row 1,
        /// copies row 2 over it, and then writes the saved values into row 2. Equal indices leave
        /// the lists unchanged. A list missing from any of the three steps would attach one
        /// symbol's data to another symbol's name.
        /// </summary>
        public void SwapListSortingInfo(int nIndex1, int nIndex2)
        {
            string strNameOriginal = SortingTickerInfoSymbolNameOriginal[nIndex1];
            string strNameDisplay = SortingTickerInfoSymbolNameDisplay[nIndex1];
            double fHigh = SortingTickerInfoHigh[nIndex1];
            double fLow = SortingTickerInfoLow[nIndex1];
            double fOpen = SortingTickerInfoOpen[nIndex1];
            double fClose = SortingTickerInfoClose[nIndex1];
            string strClose = SortingTickerInfoCloseString[nIndex1];
            double fPersent = SortingTickerInfoPersent[nIndex1];
            double fForYesterday = SortingTickerInfoForYesterday[nIndex1];
            double fQuoteVolume = SortingTickerInfoQuoteVolume[nIndex1];
            int nIsUp = SortingTickerInfoIsUp[nIndex1];
            int nChangeFlag = SortingTickerInfoChangeFlag[nIndex1];
            SortingTickerInfoSymbolNameOriginal[nIndex1] = SortingTickerInfoSymbolNameOriginal[nIndex2];
            SortingTickerInfoSymbolNameDisplay[nIndex1] = SortingTickerInfoSymbolNameDisplay[nIndex2];
            SortingTickerInfoHigh[nIndex1] = SortingTickerInfoHigh[nIndex2];
            SortingTickerInfoLow[nIndex1] = SortingTickerInfoLow[nIndex2];
            SortingTickerInfoOpen[nIndex1] = SortingTickerInfoOpen[nIndex2];
            SortingTickerInfoClose[nIndex1] = SortingTickerInfoClose[nIndex2];
            SortingTickerInfoCloseString[nIndex1] = SortingTickerInfoCloseString[nIndex2];
            SortingTickerInfoPersent[nIndex1] = SortingTickerInfoPersent[nIndex2];
            SortingTickerInfoForYesterday[nIndex1] = SortingTickerInfoForYesterday[nIndex2];
            SortingTickerInfoQuoteVolume[nIndex1] = SortingTickerInfoQuoteVolume[nIndex2];
            SortingTickerInfoIsUp[nIndex1] = SortingTickerInfoIsUp[nIndex2];
            SortingTickerInfoChangeFlag[nIndex1] = SortingTickerInfoChangeFlag[nIndex2];
            SortingTickerInfoSymbolNameOriginal[nIndex2] = strNameOriginal;
            SortingTickerInfoSymbolNameDisplay[nIndex2] = strNameDisplay;
            SortingTickerInfoHigh[nIndex2] = fHigh;
            SortingTickerInfoLow[nIndex2] = fLow;
            SortingTickerInfoOpen[nIndex2] = fOpen;
            SortingTickerInfoClose[nIndex2] = fClose;
            SortingTickerInfoCloseString[nIndex2] = strClose;
            SortingTickerInfoPersent[nIndex2] = fPersent;
            SortingTickerInfoForYesterday[nIndex2] = fForYesterday;
            SortingTickerInfoQuoteVolume[nIndex2] = fQuoteVolume;
            SortingTickerInfoIsUp[nIndex2] = nIsUp;
            SortingTickerInfoChangeFlag[nIndex2] = nChangeFlag;
        }

        /// <summary>
        /// This is the same three-step exchange as SwapListSortingInfo, applied to the twelve
        /// KeyWord* lists used by the filtered path.
        /// </summary>
        public void SwapListSortingInfoKeyWord(int nIndex1, int nIndex2)
        {
            string strNameOriginal = KeyWordTickerInfoSymbolNameOriginal[nIndex1];
            string strNameDisplay = KeyWordTickerInfoSymbolNameDisplay[nIndex1];
            double fHigh = KeyWordTickerInfoHigh[nIndex1];
            double fLow = KeyWordTickerInfoLow[nIndex1];
            double fOpen = KeyWordTickerInfoOpen[nIndex1];
            double fClose = KeyWordTickerInfoClose[nIndex1];
            string strClose = KeyWordTickerInfoCloseString[nIndex1];
            double fPersent = KeyWordTickerInfoPersent[nIndex1];
            double fForYesterday = KeyWordTickerInfoForYesterday[nIndex1];
            double fQuoteVolume = KeyWordTickerInfoQuoteVolume[nIndex1];
            int nIsUp = KeyWordTickerInfoIsUp[nIndex1];
            int nChangeFlag = KeyWordTickerInfoChangeFlag[nIndex1];
            KeyWordTickerInfoSymbolNameOriginal[nIndex1] = KeyWordTickerInfoSymbolNameOriginal[nIndex2];
            KeyWordTickerInfoSymbolNameDisplay[nIndex1] = KeyWordTickerInfoSymbolNameDisplay[nIndex2];
            KeyWordTickerInfoHigh[nIndex1] = KeyWordTickerInfoHigh[nIndex2];
            KeyWordTickerInfoLow[nIndex1] = KeyWordTickerInfoLow[nIndex2];
            KeyWordTickerInfoOpen[nIndex1] = KeyWordTickerInfoOpen[nIndex2];
            KeyWordTickerInfoClose[nIndex1] = KeyWordTickerInfoClose[nIndex2];
            KeyWordTickerInfoCloseString[nIndex1] = KeyWordTickerInfoCloseString[nIndex2];
            KeyWordTickerInfoPersent[nIndex1] = KeyWordTickerInfoPersent[nIndex2];
            KeyWordTickerInfoForYesterday[nIndex1] = KeyWordTickerInfoForYesterday[nIndex2];
            KeyWordTickerInfoQuoteVolume[nIndex1] = KeyWordTickerInfoQuoteVolume[nIndex2];
            KeyWordTickerInfoIsUp[nIndex1] = KeyWordTickerInfoIsUp[nIndex2];
            KeyWordTickerInfoChangeFlag[nIndex1] = KeyWordTickerInfoChangeFlag[nIndex2];
            KeyWordTickerInfoSymbolNameOriginal[nIndex2] = strNameOriginal;
            KeyWordTickerInfoSymbolNameDisplay[nIndex2] = strNameDisplay;
            KeyWordTickerInfoHigh[nIndex2] = fHigh;
            KeyWordTickerInfoLow[nIndex2] = fLow;
            KeyWordTickerInfoOpen[nIndex2] = fOpen;
            KeyWordTickerInfoClose[nIndex2] = fClose;
            KeyWordTickerInfoCloseString[nIndex2] = strClose;
            KeyWordTickerInfoPersent[nIndex2] = fPersent;
            KeyWordTickerInfoForYesterday[nIndex2] = fForYesterday;
            KeyWordTickerInfoQuoteVolume[nIndex2] = fQuoteVolume;
            KeyWordTickerInfoIsUp[nIndex2] = nIsUp;
            KeyWordTickerInfoChangeFlag[nIndex2] = nChangeFlag;
        }

        /// <summary>
        /// All twelve KeyWord* lists are cleared first, so they are left empty even for an empty
        /// keyword. After that, every master row whose display name contains the keyword as a
        /// case-insensitive substring is appended, keeping master order. For example, "BT" matches
        /// any display name containing "bt". The count is stored in nSearchMatchCount and also
        /// returned.
        /// </summary>
        public int NewListSearchKeyword(string strNewKeyword)
        {
            KeyWordTickerInfoSymbolNameOriginal.Clear();
            KeyWordTickerInfoSymbolNameDisplay.Clear();
            KeyWordTickerInfoHigh.Clear();
            KeyWordTickerInfoLow.Clear();
            KeyWordTickerInfoOpen.Clear();
            KeyWordTickerInfoClose.Clear();
            KeyWordTickerInfoCloseString.Clear();
            KeyWordTickerInfoPersent.Clear();
            KeyWordTickerInfoForYesterday.Clear();
            KeyWordTickerInfoQuoteVolume.Clear();
            KeyWordTickerInfoIsUp.Clear();
            KeyWordTickerInfoChangeFlag.Clear();
            // The empty-keyword check comes after the clear, so no rows from a previous search
            // survive it.
            if (strNewKeyword == "")
            {
                nSearchMatchCount = 0;
                return 0;
            }
            int count = TickerInfoSymbolNameDisplay.Count;
            for (int i = 0; i < count; i++)
            {
                // IndexOf with OrdinalIgnoreCase compares characters without culture rules, and a
                // result of 0 or more means the keyword occurs somewhere in the display name.
                if (TickerInfoSymbolNameDisplay[i].IndexOf(strNewKeyword, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    KeyWordTickerInfoSymbolNameOriginal.Add(TickerInfoSymbolNameOriginal[i]);
                    KeyWordTickerInfoSymbolNameDisplay.Add(TickerInfoSymbolNameDisplay[i]);
                    KeyWordTickerInfoHigh.Add(TickerInfoHigh[i]);
                    KeyWordTickerInfoLow.Add(TickerInfoLow[i]);
                    KeyWordTickerInfoOpen.Add(TickerInfoOpen[i]);
                    KeyWordTickerInfoClose.Add(TickerInfoClose[i]);
                    KeyWordTickerInfoCloseString.Add(TickerInfoCloseString[i]);
                    KeyWordTickerInfoPersent.Add(TickerInfoPersent[i]);
                    KeyWordTickerInfoForYesterday.Add(TickerInfoForYesterday[i]);
                    KeyWordTickerInfoQuoteVolume.Add(TickerInfoQuoteVolume[i]);
                    KeyWordTickerInfoIsUp.Add(TickerInfoIsUp[i]);
                    KeyWordTickerInfoChangeFlag.Add(TickerInfoChangeFlag[i]);
                }
            }
            nSearchMatchCount = KeyWordTickerInfoSymbolNameOriginal.Count;
            return nSearchMatchCount;
        }

        /// <summary>
        /// Fills the KeyWord* lists with the master rows whose original symbol name appears in
        /// ListLike, compared case-insensitively. The rows follow master order, not the order of
        /// ListLike. Each master row is checked once, so a name listed twice in ListLike still
        /// gives one row, and a liked name absent from the master lists gives none.
        /// </summary>
        public int NewLikeList()
        {
            KeyWordTickerInfoSymbolNameOriginal.Clear();
            KeyWordTickerInfoSymbolNameDisplay.Clear();
            KeyWordTickerInfoHigh.Clear();
            KeyWordTickerInfoLow.Clear();
            KeyWordTickerInfoOpen.Clear();
            KeyWordTickerInfoClose.Clear();
            KeyWordTickerInfoCloseString.Clear();
            KeyWordTickerInfoPersent.Clear();
            KeyWordTickerInfoForYesterday.Clear();
            KeyWordTickerInfoQuoteVolume.Clear();
            KeyWordTickerInfoIsUp.Clear();
            KeyWordTickerInfoChangeFlag.Clear();
            // The bound is taken from the original-name list, and all twelve master lists are
            // indexed with it, so they must be the same length.
            int count = TickerInfoSymbolNameOriginal.Count;
            for (int i = 0; i < count; i++)
            {
                if (ListLike.Any((string item) => item.Equals(TickerInfoSymbolNameOriginal[i], StringComparison.OrdinalIgnoreCase)))
                {
                    KeyWordTickerInfoSymbolNameOriginal.Add(TickerInfoSymbolNameOriginal[i]);
                    KeyWordTickerInfoSymbolNameDisplay.Add(TickerInfoSymbolNameDisplay[i]);
                    KeyWordTickerInfoHigh.Add(TickerInfoHigh[i]);
                    KeyWordTickerInfoLow.Add(TickerInfoLow[i]);
                    KeyWordTickerInfoOpen.Add(TickerInfoOpen[i]);
                    KeyWordTickerInfoClose.Add(TickerInfoClose[i]);
                    KeyWordTickerInfoCloseString.Add(TickerInfoCloseString[i]);
                    KeyWordTickerInfoPersent.Add(TickerInfoPersent[i]);
                    KeyWordTickerInfoForYesterday.Add(TickerInfoForYesterday[i]);
                    KeyWordTickerInfoQuoteVolume.Add(TickerInfoQuoteVolume[i]);
                    KeyWordTickerInfoIsUp.Add(TickerInfoIsUp[i]);
                    KeyWordTickerInfoChangeFlag.Add(TickerInfoChangeFlag[i]);
                }
            }
            nSearchMatchCount = KeyWordTickerInfoSymbolNameOriginal.Count;
            return nSearchMatchCount;
        }

        /// <summary>
        /// Only the text and the page starts change here. On the next draw the emptied keyword
        /// differs from strKeyWordOld, which sets the match count to zero and shows the full list
        /// from its first page.
        /// </summary>
        private void btnKeyWordDelete_Click(object sender, EventArgs e)
        {
            tbKeyWord.Text = "";
            this.nSearchPageIndexStart = 0;
            this.nPageIndexStart = 0;
        }

        /// <summary>
        /// Each click advances the price sort from None to PriceDown, then to PriceUp, then back to
        /// None. If a percent or volume sort is active, the click switches straight to PriceDown.
        /// The other two buttons always show the unsorted icon afterwards, so only the price button
        /// reflects an active sort.
        /// </summary>
        private void btnSortingPrice_Click(object sender, EventArgs e)
        {
            if (this.eRealTickerListSortingMode == RealTickerListSortingMode.RealTickerListSortingModeNone)
            {
                eRealTickerListSortingMode = RealTickerListSortingMode.RealTickerListSortingModePriceDown;
                btnSortingPrice.Image = Properties.Resources.SortingDown;
                btnSortingPer.Image = Properties.Resources.SortingNone;
                btnSortingVolume.Image = Properties.Resources.SortingNone;
            }
            else if (eRealTickerListSortingMode == RealTickerListSortingMode.RealTickerListSortingModePriceDown)
            {
                eRealTickerListSortingMode = RealTickerListSortingMode.RealTickerListSortingModePriceUp;
                btnSortingPrice.Image = Properties.Resources.SortingUp;
                btnSortingPer.Image = Properties.Resources.SortingNone;
                btnSortingVolume.Image = Properties.Resources.SortingNone;
            }
            else if (eRealTickerListSortingMode == RealTickerListSortingMode.RealTickerListSortingModePriceUp)
            {
                eRealTickerListSortingMode = RealTickerListSortingMode.RealTickerListSortingModeNone;
                btnSortingPrice.Image = Properties.Resources.SortingNone;
                btnSortingPer.Image = Properties.Resources.SortingNone;
                btnSortingVolume.Image = Properties.Resources.SortingNone;
            }
            else
            {
                eRealTickerListSortingMode = RealTickerListSortingMode.RealTickerListSortingModePriceDown;
                btnSortingPrice.Image = Properties.Resources.SortingDown;
                btnSortingPer.Image = Properties.Resources.SortingNone;
                btnSortingVolume.Image = Properties.Resources.SortingNone;
            }
            // Both page starts go back to the top, so the newly ordered list is shown from its
            // first row on the next draw.
            this.nSearchPageIndexStart = 0;
            this.nPageIndexStart = 0;
        }
    }
}
