/*
 * Lays out five FormMiniChart panels in one row, each starting on its default symbol, with
 * FormMiniChartMenu in the sixth slot. Slots are 179 px apart, so each 177 px chart has a 2 px gap
 * after it. The menu sits at x 2 + 5 * 179 = 897.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DrareMex
{
    /// <summary>
    /// 미니 차트 5개와 미니 차트 메뉴를 담는 패널.
    /// </summary>
    public class FormTrading : Form
    {
        public static FormTrading pMain = null;

        public FormMiniChart[] cFormMiniChart = new FormMiniChart[5];
        public FormMiniChartMenu cFormMiniChartMenu;

        /// <summary>
        /// Index i gives chart i its starting symbol, so this array needs at least five entries.
        /// </summary>
        private static readonly string[] strDefaultSymbol = { "BTCUSDT", "ETHUSDT", "SOLUSDT", "XRPUSDT", "DOGEUSDT" };

        public FormTrading()
        {
            pMain = this;

            FormBorderStyle = FormBorderStyle.None;
            BackColor = Color.Black;
            ClientSize = new Size(1000, 237);

            for (int i = 0; i < 5; i++)
            {
                cFormMiniChart[i] = new FormMiniChart();
                cFormMiniChart[i].strSymbolBuffer = strDefaultSymbol[i];
                FormMain.AddPanel(this, cFormMiniChart[i], 2 + i * 179, 0);
            }

            cFormMiniChartMenu = new FormMiniChartMenu();
            FormMain.AddPanel(this, cFormMiniChartMenu, 2 + 5 * 179, 0);
        }
    }
}
