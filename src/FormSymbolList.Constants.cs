/*
 * Static state for the symbol-list form: one slot for a form reference, lists of labels, a ticker
 * buffer, and three matching groups of per-field ticker lists (plain, Sorting and KeyWord).
 * Because every member is static, all instances of the form share one copy that lives for the
 * whole process. Nothing here ties the lists together, so the code that fills them has to keep
 * each group the same length and order.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Management;
using System.Net.Http;
using Telegram.Bot;
using Telegram.Bot.Types;
using Telegram.Bot.Types.Enums;
using Telegram.Bot.Types.ReplyMarkups;
using Microsoft.Web.WebView2.WinForms;


using System.Text.Json;


namespace DrareMex
{
    public partial class FormSymbolList : Form
    {
        /// <summary>
        /// Stays null until some code assigns it, so any access through it has to handle the unset
        /// case.
        /// </summary>
        public static FormSymbolList pMain = null;

        /// <summary>
        /// Seven label lists, one per display column; they start empty and nothing in these
        /// declarations ever clears them.
        /// </summary>
        public static List<System.Windows.Forms.Label> ListSymbolLike = new List<System.Windows.Forms.Label>();
        public static List<System.Windows.Forms.Label> ListSymbolName = new List<System.Windows.Forms.Label>();
        public static List<System.Windows.Forms.Label> ListPrice = new List<System.Windows.Forms.Label>();
        public static List<System.Windows.Forms.Label> ListPer = new List<System.Windows.Forms.Label>();
        public static List<System.Windows.Forms.Label> ListForYesterday = new List<System.Windows.Forms.Label>();
        public static List<System.Windows.Forms.Label> ListVolume = new List<System.Windows.Forms.Label>();
        public static List<System.Windows.Forms.Label> ListChangeFlag = new List<System.Windows.Forms.Label>();

        /// <summary>
        /// A plain counter starting at zero that is separate from every list's Count, so it does
        /// not follow Add or Clear calls on its own.
        /// </summary>
        public static int nAllSymbolListCnt = 0;
        /// <summary>
        /// Holds FuturesTickerData entries whose numeric fields are all strings, so they must be
        /// parsed before going into the double lists below.
        /// </summary>
        public static List<FuturesTickerData> FuturesTickerDataBuffer = new List<FuturesTickerData>();

        /// <summary>
        /// Twelve lists, one per ticker field: names in two forms, prices, percent and volume as
        /// double, close also as string, and two int flags.
        /// </summary>
        public static List<string> TickerInfoSymbolNameOriginal = new List<string>();
        public static List<string> TickerInfoSymbolNameDisplay = new List<string>();
        public static List<double> TickerInfoHigh = new List<double>();
        public static List<double> TickerInfoLow = new List<double>();
        public static List<double> TickerInfoOpen = new List<double>();
        public static List<double> TickerInfoClose = new List<double>();
        public static List<string> TickerInfoCloseString = new List<string>();
        public static List<double> TickerInfoPersent = new List<double>();
        public static List<double> TickerInfoForYesterday = new List<double>();
        public static List<double> TickerInfoQuoteVolume = new List<double>();
        public static List<int> TickerInfoIsUp = new List<int>();
        public static List<int> TickerInfoChangeFlag = new List<int>();

        /// <summary>
        /// Repeats the same twelve fields with the same element types as the TickerInfo group, so
        /// copying between the groups needs no conversion.
        /// </summary>
        public static List<string> SortingTickerInfoSymbolNameOriginal = new List<string>();
        public static List<string> SortingTickerInfoSymbolNameDisplay = new List<string>();
        public static List<double> SortingTickerInfoHigh = new List<double>();
        public static List<double> SortingTickerInfoLow = new List<double>();
        public static List<double> SortingTickerInfoOpen = new List<double>();
        public static List<double> SortingTickerInfoClose = new List<double>();
        public static List<string> SortingTickerInfoCloseString = new List<string>();
        public static List<double> SortingTickerInfoPersent = new List<double>();
        public static List<double> SortingTickerInfoForYesterday = new List<double>();
        public static List<double> SortingTickerInfoQuoteVolume = new List<double>();
        public static List<int> SortingTickerInfoIsUp = new List<int>();
        public static List<int> SortingTickerInfoChangeFlag = new List<int>();

        /// <summary>
        /// A third copy of the twelve fields; a row at index i is only meaningful if all twelve
        /// lists hold an entry at i.
        /// </summary>
        public static List<string> KeyWordTickerInfoSymbolNameOriginal = new List<string>();
        public static List<string> KeyWordTickerInfoSymbolNameDisplay = new List<string>();
        public static List<double> KeyWordTickerInfoHigh = new List<double>();
        public static List<double> KeyWordTickerInfoLow = new List<double>();
        public static List<double> KeyWordTickerInfoOpen = new List<double>();
        public static List<double> KeyWordTickerInfoClose = new List<double>();
        public static List<string> KeyWordTickerInfoCloseString = new List<string>();
        public static List<double> KeyWordTickerInfoPersent = new List<double>();
        public static List<double> KeyWordTickerInfoForYesterday = new List<double>();
        public static List<double> KeyWordTickerInfoQuoteVolume = new List<double>();
        public static List<int> KeyWordTickerInfoIsUp = new List<int>();
        public static List<int> KeyWordTickerInfoChangeFlag = new List<int>();

        /// <summary>
        /// Fixed at 20 slots that each start null; indexes 0 to 19 are valid and index 20 throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static string[] strSymbolNameList = new string[20];
    }

}
