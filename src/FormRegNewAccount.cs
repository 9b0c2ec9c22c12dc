using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;

namespace DrareMex
{
    /// <summary>
    /// 회원가입 창: 이 PC 의 시리얼(Keygen)을 보여주고 홈페이지 가입 페이지를 연다.
    /// </summary>
    public class FormRegNewAccount : Form
    {
        public static FormRegNewAccount pMain = null;

        public TextBox tbKeygen;
        public WebView2 webView;
        public Label lbWebViewStatus;

        public FormRegNewAccount()
        {
            pMain = this;

            Text = "회원가입";
            ClientSize = new Size(1000, 760);
            StartPosition = FormStartPosition.CenterScreen;

            Controls.Add(new Label { Text = "PC 시리얼 (가입 시 입력)", Location = new Point(10, 14), Size = new Size(160, 20) });
            tbKeygen = new TextBox { ReadOnly = true, Location = new Point(175, 10), Size = new Size(600, 23) };
            Controls.Add(tbKeygen);
            lbWebViewStatus = new Label { Location = new Point(10, 40), Size = new Size(980, 20) };
            Controls.Add(lbWebViewStatus);
        }

        /// <summary>
        /// WebView2 를 붙이고 홈페이지를 연다. 브라우저 엔진을 쓸 수 없는 환경에서는 안내만 표시하고
        /// 창은 그대로 둔다.
        /// </summary>
        public async void InitWebView()
        {
            try
            {
                // 엔진(WebView2Loader.dll, 런타임)이 없으면 여기서 예외: 컨트롤을 붙이기 전에 확인한다.
                CoreWebView2Environment.GetAvailableBrowserVersionString();
                if (webView == null)
                {
                    webView = new WebView2 { Location = new Point(0, 64), Size = new Size(1000, 696) };
                    Controls.Add(webView);
                }
                await webView.EnsureCoreWebView2Async();
                webView.CoreWebView2.Navigate("https://signal-chart.example");
            }
            catch (Exception err)
            {
                lbWebViewStatus.Text = "웹 페이지를 열 수 없습니다: " + err.Message;
            }
        }
    }
}
