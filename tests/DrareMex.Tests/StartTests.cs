/*
 * Runs first, before any licence is granted. The main window must host all eight panels, show the
 * version in its title and raise the registration popup, while no data loop starts. The second
 * test follows the popup's sign-up button to the registration form, checks the PC id it shows, and
 * checks that painting the form logs no exception.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DrareMex.Tests
{
    [Collection("1 Start")]
    public class StartTests
    {
        [Fact]
        public void A_MainWindowEmbedsPanelsAndPastExpiryShowsPopupAndStartsNoLoop()
        {
            FormMain main = App.Ui(() => App.Main);
            Form[] panels = { FormSymbolList.pMain, FormChartMain.pMain, FormSignalList.pMain, FormOrderBook.pMain, FormMarketTrade.pMain, FormTopCrypto.pMain, FormNewlyList.pMain, FormTrading.pMain };
            Assert.All(panels, p => Assert.Same(main, App.Ui(() => p.Parent)));
            Assert.Contains(Account.Version, App.Ui(() => main.Text));

            App.WaitFor(() => Application.OpenForms.OfType<PopupQuestionNewAccount>().Any(f => f.Visible), "the registration popup");
            // The pause gives any loop time to start, so the false values below mean none did.
            Thread.Sleep(1500);
            Assert.False(App.Ui(() => main.bIsLicense));
            Assert.False(App.Ui(() => FormChartMain.pMain.bTaskReciveCandleDataRunning));
            Assert.Equal(0, App.Ui(() => FormSymbolList.nAllSymbolListCnt));
            Assert.False(App.Ui(() => FormMain.pMain.bIsUSDInfoRecv));

            // A click on a top-gainer or newly-listed row before any symbol has come in does nothing.
            string strSymbol = App.Ui(() => FormChartMain.pMain.strSymbolBuffer);
            // Both panels get a first-row click with no symbol loaded, and the chart symbol must
            // stay as read above.
            App.Call(FormTopCrypto.pMain, "lbSymbolGainer0_Click", null, EventArgs.Empty);
            App.Call(FormNewlyList.pMain, "lbSymbolGainer0_Click", null, EventArgs.Empty);
            Assert.Equal(strSymbol, App.Ui(() => FormChartMain.pMain.strSymbolBuffer));
        }

        [Fact]
        public void B_SignUpShowsSerialInRegistrationForm()
        {
            PopupQuestionNewAccount popup = App.Ui(() => Application.OpenForms.OfType<PopupQuestionNewAccount>().First());
            Button btnNewAccountPage = App.Get<Button>(popup, "btnNewAccountPage");
            App.Ui(() => btnNewAccountPage.PerformClick());

            App.WaitFor(() => FormRegNewAccount.pMain != null && FormRegNewAccount.pMain.Visible, "the sign-up form");
            // The serial field holds this PC's id and cannot be edited.
            Assert.Equal(PcHardwareInfo.GetUniquePcId(), App.Ui(() => FormRegNewAccount.pMain.tbKeygen.Text));
            Assert.True(App.Ui(() => FormRegNewAccount.pMain.tbKeygen.ReadOnly));
            // The browser engine cannot load here: the form says so and stays up.
            App.WaitFor(() => FormRegNewAccount.pMain.lbWebViewStatus.Text != "", "the web view status");
            // Painting the form must not reach a control whose native paint Mono lacks.
            int mark = App.LogMark();
            // Only log lines after the mark are searched, so earlier exceptions are not counted.
            App.Ui(() => FormRegNewAccount.pMain.Refresh());
            Thread.Sleep(500);
            // After the paint, the form stays visible and the main window stays open and
            // undisposed.
            Assert.True(App.Ui(() => FormRegNewAccount.pMain.Visible && !App.Main.IsDisposed && Application.OpenForms.OfType<FormMain>().Contains(App.Main)));
            Assert.DoesNotContain(App.LinesSince(mark), l => l.Contains("Exception"));
            App.Ui(() => FormRegNewAccount.pMain.Hide());
        }
    }
}
