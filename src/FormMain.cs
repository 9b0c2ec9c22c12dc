using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DrareMex
{
    /// <summary>
    /// 메인 창: 모든 패널 폼을 테두리 없이 한 창에 배치하고, 라이선스 확인 후 폴링 루프를 시작한다.
    /// </summary>
    public class FormMain : Form
    {
        public static FormMain pMain = null;

        public IniFile ini = new IniFile(Path.Combine(Path.GetDirectoryName(typeof(FormMain).Assembly.Location), "DrareMex.ini"));

        public PopupMainChartTool cPopupMainChartTool;
        public PopupMainChartSubGraphMenu cPopupMainChartSubGraphMenu;

        // FormSymbolList 가 네이버 환율을 받으면 갱신
        public double fUSDToKRW = 1400.0;
        public bool bIsUSDInfoRecv = false;

        public string strBitraderSerialID = "";

        // 모든 폴링 루프가 이 값이 true 인 동안만 돈다
        public bool bIsLicense = false;

        public FormMain()
        {
            pMain = this;

            _Brush.InitBrush();
            _Pen.InitPen();
            _Font.InitFont();
            _StringFormat.InitStringFormat();

            strBitraderSerialID = PcHardwareInfo.GetUniquePcId();

            Text = "DrareMex " + Account.Version;
            BackColor = Color.Black;
            StartPosition = FormStartPosition.Manual;
            Location = new Point(0, 0);
            ClientSize = new Size(1887, 857);

            // 왼쪽: 심볼 리스트 / 시그널 리스트, 가운데: 메인 차트 / 미니 차트, 오른쪽: 호가 / 체결, 상승·하락 / 신규 상장
            AddPanel(this, new FormSymbolList(), 0, 0);
            AddPanel(this, new FormSignalList(), 0, 489);
            AddPanel(this, new FormChartMain(), 481, 0);
            AddPanel(this, new FormTrading(), 481, 620);
            AddPanel(this, new FormOrderBook(), 1481, 0);
            AddPanel(this, new FormMarketTrade(), 1481, 479);
            AddPanel(this, new FormTopCrypto(), 1692, 0);
            AddPanel(this, new FormNewlyList(), 1692, 432);

            // 차트 버튼들이 PopupXXX.pMain.Created 를 먼저 확인하므로 시작 시 만들어 둔다
            cPopupMainChartTool = new PopupMainChartTool();
            cPopupMainChartSubGraphMenu = new PopupMainChartSubGraphMenu();

            LoadSetting();

            Load += FormMain_Load;
        }

        /// <summary>
        /// 폼을 테두리 없는 패널로 부모 안에 넣어 보여준다 (FormTrading 의 미니 차트도 사용).
        /// </summary>
        public static void AddPanel(Control cParent, Form cForm, int nX, int nY)
        {
            cForm.TopLevel = false;
            cForm.FormBorderStyle = FormBorderStyle.None;
            cForm.Location = new Point(nX, nY);
            cParent.Controls.Add(cForm);
            cForm.Show();
        }

        /// <summary>
        /// 차트 팝업과 체크박스가 SETTING 에 쓴 값을 다시 읽어 차트에 적용한다.
        /// </summary>
        private void LoadSetting()
        {
            FormChartMain cChart = FormChartMain.pMain;
            cChart.bMainDrawPasr = ini.ReadInt("SETTING", "MainDrawPasr", cChart.bMainDrawPasr ? 1 : 0) == 1;
            cChart.bMainDrawSuperTrend = ini.ReadInt("SETTING", "MainDrawSuperTrend", cChart.bMainDrawSuperTrend ? 1 : 0) == 1;
            cChart.bUseSignalBlink = ini.ReadInt("SETTING", "UseSignalBlink", cChart.bUseSignalBlink ? 1 : 0) == 1;

            cChart.chkMetaLine.Checked = ini.ReadInt("SETTING", "DrawMetaLine", 0) == 1;
            cChart.chkATR.Checked = ini.ReadInt("SETTING", "DrawATR", 0) == 1;
            cChart.chkSR.Checked = ini.ReadInt("SETTING", "DrawSR", 0) == 1;
            cChart.chkLHole.Checked = ini.ReadInt("SETTING", "DrawLHole", 0) == 1;
            cChart.chkSpikeSwing.Checked = ini.ReadInt("SETTING", "DrawSpikeSwing", 0) == 1;
            cChart.chkMetaAIInfo.Checked = ini.ReadInt("SETTING", "DrawMetaInfoWindow", 0) == 1;
            cChart.chkSummaryMessage.Checked = ini.ReadInt("SETTING", "DrawSummaryMessage", 0) == 1;
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            // 라이선스 만료일이 지나지 않았을 때만 동작
            bIsLicense = DateTime.Now.Date <= Account._USER_LICENSE_.Date;

            if (bIsLicense)
            {
                StartTask();
            }
            else
            {
                new PopupQuestionNewAccount().Show();
            }
        }

        /// <summary>
        /// 환율과 업비트 목록 루프를 시작한다. 업비트 목록을 받으면 티커 루프가, 티커를 받으면
        /// 나머지 모든 루프가 이어서 시작된다.
        /// </summary>
        public void StartTask()
        {
            FormSymbolList.pMain.StartTaskUSDInfo();
            FormSymbolList.pMain.StartTaskUpbitSymbolList();
        }

        /// <summary>
        /// 팝업을 메인 창 기준 위치에 배치한다. 표시는 호출한 쪽에서 한다.
        /// </summary>
        public void CreatePopup(Form cPopup, Point ptOffset, bool bTopMost, bool bOwned, bool bShowInTaskbar)
        {
            cPopup.StartPosition = FormStartPosition.Manual;
            cPopup.Location = new Point(Location.X + ptOffset.X, Location.Y + ptOffset.Y);
            cPopup.TopMost = bTopMost;
            if (bOwned) cPopup.Owner = this;
            cPopup.ShowInTaskbar = bShowInTaskbar;
        }
    }
}
