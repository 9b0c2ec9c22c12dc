/*
 * Event handlers for the chart form turn user actions into state that other code reads. The
 * handlers cover the timeframe button, the jump to the last candle, mouse tracking over the main
 * and bottom charts, popups for the chart tool and sub-graph menus, indicator toggles, and the AI
 * market report window. The mouse handlers share nMouseX and nMouseY, using -1 to mean the pointer
 * is outside. They also share the drag fields set between MouseDown and MouseUp. Most toggle
 * handlers store their choice in a bool or mode field, write it to the ini SETTING section, and
 * zero fVolumeOld, as many other handlers here also do.
 */
using DrareMex;
using System;
using System.Drawing;
using System.Management;
using System.Security.Policy;
using System.Windows.Forms;


namespace DrareMex
{
    public partial class FormChartMain : Form
    {
        private void btnChartTime1Month_Click(object sender, EventArgs e)
        {
            // Only the buffered chart type is set here; nothing in this handler rebuilds the
            // chart. The colours mark this button as active in DeepSkyBlue, grey out the minute
            // and hour buttons, and paint the day and week buttons Black.
            this.eChartTypeBuffer = ChartType.Month1;
            btnChartTime1Month.BackColor = Color.DeepSkyBlue;
            btnChartTime1Min.BackColor = Color.DimGray;
            btnChartTime3Min.BackColor = Color.DimGray;
            btnChartTime5Min.BackColor = Color.DimGray;
            btnChartTime15Min.BackColor = Color.DimGray;
            btnChartTime30Min.BackColor = Color.DimGray;
            btnChartTime1Hour.BackColor = Color.DimGray;
            btnChartTime1Day.BackColor = Color.Black;
            btnChartTime1Week.BackColor = Color.Black;
            fVolumeOld = 0;
        }

        private void btnGotoLastCandleIndex_Click(object sender, EventArgs e)
        {
            // This calls the scroll handler directly with an EndScroll event whose new value is
            // Maximum. It does not go through the scrollbar itself, so the handler receives
            // Maximum even though a user drag in WinForms stops at Maximum - LargeChange + 1.
            HScrollBarCandleChart_Scroll(hScrollBarCandleChart, new ScrollEventArgs(ScrollEventType.EndScroll, (int)hScrollBarCandleChart.Maximum));
        }

        private void PictureBoxCandleChart_MouseMove(object sender, MouseEventArgs e)
        {
            // The coordinates are stored in the main chart picture box's own client space.
            // MouseDown later copies them as the drag start.
            nMouseX = e.X;
            nMouseY = e.Y; 
            fVolumeOld = 0;
        }


        private void PictureBoxCandleChart_MouseLeave(object sender, EventArgs e)
        {
            // -1 in both coordinates marks the pointer as outside the chart. The drag state is
            // cleared the same way MouseUp clears it, so leaving mid-drag ends the drag.
            nMouseX = -1;
            nMouseY = -1;
            nMousePerSX = 0;
            nMousePerSY = 0;
            fMousePriceStart = -1;
            fMousePriceLast = -1;
            bIsMousePerMoving = false;
            fVolumeOld = 0;
            return;
        }
        private void PictureBoxCandleChart_MouseDown(object sender, MouseEventArgs e)
        {
            // The start and last prices both begin at fMousePriceCurrent, and the start point
            // comes from the last MouseMove. If no move has arrived yet, the start point is
            // whatever nMouseX and nMouseY already hold, possibly -1.
            bIsMousePerMoving = true;
            fMousePriceStart = fMousePriceCurrent;
            fMousePriceLast = fMousePriceCurrent;
            nMousePerSX = nMouseX;
            nMousePerSY = nMouseY;
        }
        private void PictureBoxCandleChart_MouseUp(object sender, MouseEventArgs e)
        {
            // -1 prices and a 0,0 start point are the idle values. MouseLeave resets to the same
            // values.
            fMousePriceStart = -1;
            fMousePriceLast = -1;
            bIsMousePerMoving = false;
            nMousePerSX = 0;
            nMousePerSY = 0;

        }

        private void btnMainChartTool_Click(object sender, EventArgs e)
        {
            // Any open instance is closed before a fresh popup is built, so only one chart tool
            // popup is kept in FormMain.pMain.cPopupMainChartTool.
            if (PopupMainChartTool.pMain.Created)
            {
                PopupMainChartTool.pMain.Close();
            }
            FormMain.pMain.cPopupMainChartTool = new PopupMainChartTool();
            // The popup is placed at (100, 0) and given the three flags; their meaning is defined
            // by CreatePopup.
            FormMain.pMain.CreatePopup(FormMain.pMain.cPopupMainChartTool, new Point(100, 000), true, true, false);

            // The three checkboxes mirror the current draw flags, so the popup opens showing the
            // live settings.
            if (bMainDrawPasr == true)
            {
                PopupMainChartTool.pMain.chkPSAR.Checked = true;
            }
            else
            {
                PopupMainChartTool.pMain.chkPSAR.Checked = false;
            }

            if (bMainDrawSuperTrend == true)
            {
                PopupMainChartTool.pMain.chkSuperTrend.Checked = true;
            }
            else
            {
                PopupMainChartTool.pMain.chkSuperTrend.Checked = false;
            }

            if (bUseSignalBlink == true)
            {
                PopupMainChartTool.pMain.chkSignalBlink.Checked = true;
            }
            else
            {
                PopupMainChartTool.pMain.chkSignalBlink.Checked = false;
            }
            
            // The format strings fix the decimals shown: a PsarAcc of 0.02 shows as "0.02", a
            // PsarMax of 0.2 as "0.2", and an ATRPeriod of 10 as "10".
            PopupMainChartTool.pMain.tbPsarAfAcc.Text = PsarAcc.ToString("F2");
            PopupMainChartTool.pMain.tbPsarAfMax.Text = PsarMax.ToString("F1");
            PopupMainChartTool.pMain.tbSuperTrendAtrLength.Text = ATRPeriod.ToString("F0");
            PopupMainChartTool.pMain.tbSuperTrendMultiplier.Text = Multiplier.ToString("F1");

            // Both message labels start hidden each time the popup opens.
            PopupMainChartTool.pMain.lbPsarMessage.Visible = false;
            PopupMainChartTool.pMain.lbSuperTrendMessage.Visible = false;

            FormMain.pMain.cPopupMainChartTool.Show();
        }

        private void btnSubGraph1_Click(object sender, EventArgs e)
        {
            // As with the chart tool popup, the old menu is closed and replaced. The three
            // sub-graph handlers differ only in nMenuIndex and the title text.
            if (PopupMainChartSubGraphMenu.pMain.Created)
            {
                PopupMainChartSubGraphMenu.pMain.Close();
            }

            FormMain.pMain.cPopupMainChartSubGraphMenu = new PopupMainChartSubGraphMenu();
            FormMain.pMain.CreatePopup(FormMain.pMain.cPopupMainChartSubGraphMenu, new Point(100, 000), true, true, false);

            // nMenuIndex is zero-based: button 1 maps to 0, button 2 to 1 and button 3 to 2.
            FormMain.pMain.cPopupMainChartSubGraphMenu.nMenuIndex = 0;
            FormMain.pMain.cPopupMainChartSubGraphMenu.Text = "1번 보조지표 선택";
            FormMain.pMain.cPopupMainChartSubGraphMenu.lbSubGraphMenuTitle.Text = "1번 일반 보조지표 선택";

            // With nGrade of 0 or less, the META_SCORE choice is both disabled and hidden. Any
            // positive grade shows it.
            if (nGrade <= 0)
            {
                PopupMainChartSubGraphMenu.pMain.btnMETA_SCORE.Enabled = false;
                PopupMainChartSubGraphMenu.pMain.btnMETA_SCORE.Visible = false;
            }
            else
            {
                PopupMainChartSubGraphMenu.pMain.btnMETA_SCORE.Enabled = true;
                PopupMainChartSubGraphMenu.pMain.btnMETA_SCORE.Visible = true;
            }
            FormMain.pMain.cPopupMainChartSubGraphMenu.Show();
        }
        private void btnSubGraph2_Click(object sender, EventArgs e)
        {
            if (PopupMainChartSubGraphMenu.pMain.Created)
            {
                PopupMainChartSubGraphMenu.pMain.Close();
            }

            FormMain.pMain.cPopupMainChartSubGraphMenu = new PopupMainChartSubGraphMenu();
            FormMain.pMain.CreatePopup(FormMain.pMain.cPopupMainChartSubGraphMenu, new Point(100, 000), true, true, false);

            // Index 1 belongs to the second sub-graph slot.
            FormMain.pMain.cPopupMainChartSubGraphMenu.nMenuIndex = 1;
            FormMain.pMain.cPopupMainChartSubGraphMenu.Text = "2번 보조지표 선택";
            FormMain.pMain.cPopupMainChartSubGraphMenu.lbSubGraphMenuTitle.Text = "2번 일반 보조지표 선택";

            if (nGrade <= 0)
            {
                PopupMainChartSubGraphMenu.pMain.btnMETA_SCORE.Enabled = false;
                PopupMainChartSubGraphMenu.pMain.btnMETA_SCORE.Visible = false;
            }
            else
            {
                PopupMainChartSubGraphMenu.pMain.btnMETA_SCORE.Enabled = true;
                PopupMainChartSubGraphMenu.pMain.btnMETA_SCORE.Visible = true;
            }
            FormMain.pMain.cPopupMainChartSubGraphMenu.Show();
        }
        private void btnSubGraph3_Click(object sender, EventArgs e)
        {
            if (PopupMainChartSubGraphMenu.pMain.Created)
            {
                PopupMainChartSubGraphMenu.pMain.Close();
            }

            FormMain.pMain.cPopupMainChartSubGraphMenu = new PopupMainChartSubGraphMenu();
            FormMain.pMain.CreatePopup(FormMain.pMain.cPopupMainChartSubGraphMenu, new Point(100, 000), true, true, false);

            // Index 2 belongs to the third sub-graph slot.
            FormMain.pMain.cPopupMainChartSubGraphMenu.nMenuIndex = 2;
            FormMain.pMain.cPopupMainChartSubGraphMenu.Text = "3번 보조지표 선택";
            FormMain.pMain.cPopupMainChartSubGraphMenu.lbSubGraphMenuTitle.Text = "3번 일반 보조지표 선택";

            if (nGrade <= 0)
            {
                PopupMainChartSubGraphMenu.pMain.btnMETA_SCORE.Enabled = false;
                PopupMainChartSubGraphMenu.pMain.btnMETA_SCORE.Visible = false;
            }
            else
            {
                PopupMainChartSubGraphMenu.pMain.btnMETA_SCORE.Enabled = true;
                PopupMainChartSubGraphMenu.pMain.btnMETA_SCORE.Visible = true;
            }
            FormMain.pMain.cPopupMainChartSubGraphMenu.Show();
        }

        //판단 강제 하단의 차트에 마우스가 들어 왔을때 대한 이벤트
        private void pictureBoxBottomChart1_MouseMove(object sender, MouseEventArgs e)
        {
            nMouseX = e.X;
            // Over a bottom chart only the horizontal position is shared with the main chart. Y is
            // forced to -1, so vertical coordinates from this box never mix with main chart
            // coordinates.
            nMouseY = -1;
        }

        private void pictureBoxBottomChart1_MouseLeave(object sender, EventArgs e)
        {
            // Leaving any bottom chart resets both coordinates, the same as leaving the main
            // chart, but leaves the drag fields untouched.
            nMouseX = -1;
            nMouseY = -1;
            fVolumeOld = 0;
        }
        private void pictureBoxBottomChart2_MouseMove(object sender, MouseEventArgs e)
        {
            // Same handling as bottom chart 1: X is tracked, Y is held at -1.
            nMouseX = e.X;
            nMouseY = -1;
        }

        private void pictureBoxBottomChart2_MouseLeave(object sender, EventArgs e)
        {
            // Same reset as the other bottom charts.
            nMouseX = -1;
            nMouseY = -1;
            fVolumeOld = 0;
        }
        private void pictureBoxBottomChart3_MouseMove(object sender, MouseEventArgs e)
        {
            // Same handling as the other bottom charts: X is tracked, Y is held at -1.
            nMouseX = e.X;
            nMouseY = -1;
        }

        private void pictureBoxBottomChart3_MouseLeave(object sender, EventArgs e)
        {
            // Same reset as the other bottom charts.
            nMouseX = -1;
            nMouseY = -1;
            fVolumeOld = 0;
        }

        private void radAICCI_Click(object sender, EventArgs e)
        {
            // The CCI and RSI overlays are exclusive: choosing one clears the other, and OFF
            // clears both.
            bAI_DRAW_CCI = true;
            bAI_DRAW_RSI = false;
            fVolumeOld = 0;
        }


        private void radAIRSI_Click(object sender, EventArgs e)
        {
            bAI_DRAW_RSI = true;
            bAI_DRAW_CCI = false;
            fVolumeOld = 0;
        }

        private void radAIOFF_Click(object sender, EventArgs e)
        {
            bAI_DRAW_RSI = false;
            bAI_DRAW_CCI = false;
            fVolumeOld = 0;
        }

        private void radCandleMode_Click(object sender, EventArgs e)
        {
            // nChartMode 0 is set by the candle radio and 1 by the Heikin-Ashi radio.
            nChartMode = 0;
            fVolumeOld = 0;
        }
        private void radHeikinAshiMode_Click(object sender, EventArgs e)
        {
            nChartMode = 1;
            fVolumeOld = 0;
        }

        private void chkCross_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike the other toggles below, the cross setting is only held in memory and shown
            // by swapping the checkbox image; it is not written to the ini file.
            if (chkCross.Checked)
            {
                bDrawCross = true;
                chkCross.Image = Properties.Resources.ChartInspCross_O;
            }
            else
            {
                bDrawCross = false;
                chkCross.Image = Properties.Resources.ChartInspCross_N;
            }
            fVolumeOld = 0;
        }

        private void chkMetaLine_CheckedChanged(object sender, EventArgs e)
        {
            // The ini write runs on every change of Checked, including changes made in code.
            // Setting the box from a saved value therefore rewrites the same key.
            if (chkMetaLine.Checked)
            {
                bDrawMetaLine = true;
                FormMain.pMain.ini.WriteInt("SETTING", "DrawMetaLine", 1);
            }
            else
            {
                bDrawMetaLine = false;
                FormMain.pMain.ini.WriteInt("SETTING", "DrawMetaLine", 0);
            }
            fVolumeOld = 0;
        }

        private void chkATR_CheckedChanged(object sender, System.EventArgs e)
        {
            // Stored as 1 or 0 under SETTING/DrawATR, following the same pattern as the other
            // persisted toggles.
            if (chkATR.Checked)
            {
                bDrawATR = true;
                FormMain.pMain.ini.WriteInt("SETTING", "DrawATR", 1);
            }
            else
            {
                bDrawATR = false;
                FormMain.pMain.ini.WriteInt("SETTING", "DrawATR", 0);
            }
            fVolumeOld = 0;
        }
        private void chkSR_CheckedChanged(object sender, EventArgs e)
        {
            // Stored as 1 or 0 under SETTING/DrawSR.
            if (chkSR.Checked)
            {
                bDrawSR = true;
                FormMain.pMain.ini.WriteInt("SETTING", "DrawSR", 1);
            }
            else
            {
                bDrawSR = false;
                FormMain.pMain.ini.WriteInt("SETTING", "DrawSR", 0);
            }
            fVolumeOld = 0;
        }

        /// <summary>
        /// 예측 강도 체크박스 핸들러
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkLHole_CheckedChanged(object sender, EventArgs e)
        {
            // Stored as 1 or 0 under SETTING/DrawLHole, and drives bDrawLHoleLine.
            if (chkLHole.Checked)
            {
                bDrawLHoleLine = true;
                FormMain.pMain.ini.WriteInt("SETTING", "DrawLHole", 1);
            }
            else
            {
                bDrawLHoleLine = false;
                FormMain.pMain.ini.WriteInt("SETTING", "DrawLHole", 0);
            }
            fVolumeOld = 0;
        }
        private void chkSpikeSwing_CheckedChanged(object sender, EventArgs e)
        {
            // The ini key is DrawSpikeSwing, while the flag it sets is bDrawSpikeSignal.
            if (chkSpikeSwing.Checked)
            {
                bDrawSpikeSignal = true;
                FormMain.pMain.ini.WriteInt("SETTING", "DrawSpikeSwing", 1);
            }
            else
            {
                bDrawSpikeSignal = false;
                FormMain.pMain.ini.WriteInt("SETTING", "DrawSpikeSwing", 0);
            }
            fVolumeOld = 0;
        }
        private void chkMetaAIInfo_CheckedChanged(object sender, EventArgs e)
        {
            // Stored as 1 or 0 under SETTING/DrawMetaInfoWindow.
            if (chkMetaAIInfo.Checked)
            {
                bDrawMetaInfoWindow = true;
                FormMain.pMain.ini.WriteInt("SETTING", "DrawMetaInfoWindow", 1);
            }
            else
            {
                bDrawMetaInfoWindow = false;
                FormMain.pMain.ini.WriteInt("SETTING", "DrawMetaInfoWindow", 0);
            }
            fVolumeOld = 0;
        }

        private void btnAIMarketReport_Click(object sender, EventArgs e)
        {
            // The report is only available when nGrade is above zero; otherwise the click does
            // nothing.
            if (nGrade <= 0)
                return;

            // [최종 업데이트] 정밀 진단 팀의 데이터를 렌더링 팀에 전달
            MarketReportViewModel factSheet = MarketReportBuilder.BuildMarketReportViewModelFromEngine(SpikeEngineV8ScanResultSignal);
            // The timeframe comes from the meta candle buffer, not from the selected chart-type
            // button.
            factSheet.DetectedMarketTimeframe = WpfAIMarketReport.DetectMarketTimeframe(candleList_Buffer_Meta);
            // The six minute-based kinds from M1 to M60 each get a narrative. Any other result,
            // including day, week or an undetected timeframe, falls to the default text.
            switch (factSheet.DetectedMarketTimeframe)
            {
                case TimeframeKind.M1: factSheet.TimeframeNarrative = "미세 변동성 위주, 고빈도 스캘핑 전략"; break;
                case TimeframeKind.M3: factSheet.TimeframeNarrative = "단기 수급 반응 중심 구간 전략"; break;
                case TimeframeKind.M5: factSheet.TimeframeNarrative = "단타/추세 혼합 국면 파악"; break;
                case TimeframeKind.M15: factSheet.TimeframeNarrative = "추세 진입/이탈 시작 전략"; break;
                case TimeframeKind.M30: factSheet.TimeframeNarrative = "중기 흐름 지속 구간 전략"; break;
                case TimeframeKind.M60: factSheet.TimeframeNarrative = "스윙/추세 구조 재정렬 구간 전략"; break;
                default: factSheet.TimeframeNarrative = "정보 부족"; 
                    break;
            }

            // WPF는 DirectX기반으로 동작되서 무조건 팝업임
            wpfReport = new WpfAIMarketReport(factSheet);
            // Setting the form's window handle as the WPF window's owner keeps the report above
            // this form and ties it to the form's minimize and close behaviour. wpfReport is
            // replaced on each click.
            var helper = new System.Windows.Interop.WindowInteropHelper(wpfReport);
            helper.Owner = this.Handle;
            wpfReport.Show();
        }


        private void chkSummaryMessage_CheckedChanged(object sender, EventArgs e)
        {
            // Stored as 1 or 0 under SETTING/DrawSummaryMessage.
            if (chkSummaryMessage.Checked)
            {
                bDrawSummaryMessage = true;
                FormMain.pMain.ini.WriteInt("SETTING", "DrawSummaryMessage", 1);
            }
            else
            {
                bDrawSummaryMessage = false;
                FormMain.pMain.ini.WriteInt("SETTING", "DrawSummaryMessage", 0);
            }
            fVolumeOld = 0;
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components container is disposed only on an explicit Dispose, not
            // during finalization. The base form is disposed in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
