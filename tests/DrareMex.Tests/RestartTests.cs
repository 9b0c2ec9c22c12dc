/*
 * Runs after the other collections and works in two steps. First it changes two chart settings,
 * opens a second FormMain, and checks that the new window takes over FormMain.pMain with both
 * settings restored. Then it closes that window through the exit button of the registration popup
 * the second start raises.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DrareMex.Tests
{
    /// <summary>
    /// Last in the run: a second start of the program, then quitting it.
    /// </summary>
    [Collection("9 Restart")]
    public class RestartTests
    {
        [Fact]
        public void A_ChartCheckBoxSettingComesBackOnNextFormMain()
        {
            // Each setting is flipped from its current value, so the check cannot pass by chance.
            bool bSR = !App.Ui(() => FormChartMain.pMain.chkSR.Checked);
            bool bPsar = !App.Ui(() => FormChartMain.pMain.bMainDrawPasr);
            App.Ui(() => FormChartMain.pMain.chkSR.Checked = bSR);
            Button btnMainChartTool = App.Get<Button>(FormChartMain.pMain, "btnMainChartTool");
            App.Ui(() => btnMainChartTool.PerformClick());
            // PSAR is set through the chart-tool popup that the button above opens.
            App.Ui(() => PopupMainChartTool.pMain.chkPSAR.Checked = bPsar);

            FormMain second = App.Ui(() => { var f = new FormMain(); f.Show(); return f; });
            Assert.Same(second, App.Ui(() => FormMain.pMain));
            Assert.Equal(bSR, App.Ui(() => FormChartMain.pMain.chkSR.Checked));
            Assert.Equal(bSR, App.Ui(() => FormChartMain.pMain.bDrawSR));
            Assert.Equal(bPsar, App.Ui(() => FormChartMain.pMain.bMainDrawPasr));
        }

        [Fact]
        public void B_QuitButtonOfRegistrationPopupClosesMainWindow()
        {
            App.WaitFor(() => Application.OpenForms.OfType<PopupQuestionNewAccount>().Any(f => f.Visible), "the popup of the second start");
            FormMain main = App.Ui(() => FormMain.pMain);
            bool bClosed = App.Ui(() =>
            {
                PopupQuestionNewAccount popup = Application.OpenForms.OfType<PopupQuestionNewAccount>().Last(f => f.Visible);
                ((Button)popup.Controls.Find("btnExit", false)[0]).PerformClick();
                // Whether the window closed is read in the same UI call, right after the click.
                return main.IsDisposed && !main.Visible;
            });
            Assert.True(bClosed);
        }
    }
}
