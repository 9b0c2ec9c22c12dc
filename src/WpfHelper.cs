using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace DrareMex
{
    public class RiskBarControl : FrameworkElement
    {
        private double _risk;
        public double Risk
        {
            get => _risk;
            set { _risk = Math.Max(0,Math.Min(100,value)); InvalidateVisual(); }
        }

        protected override void OnRender(DrawingContext dc)
        {
            base.OnRender(dc);

            double w = ActualWidth, h = ActualHeight;
            if (w <= 0 || h <= 0) return;

            // 배경
            var bgRect = new Rect(0, h * 0.2, w, h * 0.6);
            dc.DrawRoundedRectangle(new SolidColorBrush(Color.FromRgb(51, 51, 51)), null, bgRect, 8, 8);

            // 값 비율 (0~1)
            var ratio = Risk / 100.0;

            // 색상: risk에 따른 그래디언트 (초록→노랑→빨강)
            Color barColor;
            if (ratio < 0.5)
            {
                double t = ratio / 0.5;
                barColor = Color.FromRgb((byte)(124 + (131 * t)), (byte)255, (byte)(138 * (1 - t)));
            }
            else
            {
                double t = (ratio - 0.5) / 0.5;
                barColor = Color.FromRgb(255, (byte)(255 * (1 - t)), (byte)(88 * (1 - t)));
            }

            // 막대 (왼쪽에서 오른쪽으로 risk 비율만큼 채움)
            double barWidth = bgRect.Width * ratio;
            var barRect = new Rect(bgRect.X, bgRect.Y, barWidth, bgRect.Height);
            dc.DrawRoundedRectangle(new SolidColorBrush(barColor), null, barRect, 8, 8);

            // 숫자 텍스트 (중앙)
            var ft = new FormattedText(
                $"{Risk:0} / 100",
                System.Globalization.CultureInfo.CurrentCulture,
                FlowDirection.LeftToRight,
                new Typeface("Segoe UI"),
                13,
                Brushes.White,
                VisualTreeHelper.GetDpi(this).PixelsPerDip);

            dc.DrawText(ft, new Point(bgRect.X + (bgRect.Width - ft.Width) / 2,
                                      bgRect.Y + (bgRect.Height - ft.Height) / 2));
        }
    }

    public class SpikeHeatmapControl : FrameworkElement
    {
        private List<double> _values = new List<double>();

        public void UpdateValues(IEnumerable<double> values)
        {
            _values = values?.ToList() ?? new List<double>();
            InvalidateVisual();
        }

        protected override void OnRender(DrawingContext dc)
        {
            base.OnRender(dc);

            var w = ActualWidth;
            var h = ActualHeight;
            if (w <= 0 || h <= 0) return;

            // 배경
            dc.DrawRectangle(new SolidColorBrush(Color.FromRgb(24, 24, 24)), null, new Rect(0, 0, w, h));

            if (_values == null || _values.Count == 0)
            {
                DrawNoDataText(dc, w, h);
                return;
            }

            var count = _values.Count;
            var cellWidth = Math.Max(w / count, 2);

            for (var i = 0; i < count; i++)
            {
                var val = Math.Max(0, Math.Min(1, _values[i]));
                var color = Color.FromRgb(
                    (byte)(64 + (191 * val)),
                    (byte)(48 + (111 * (1 - val))),
                    (byte)(48 + (32 * (1 - val))));

                dc.DrawRectangle(
                    new SolidColorBrush(color),
                    null,
                    new Rect(i * cellWidth, 0, cellWidth + 0.5, h));
            }
        }

        private void DrawNoDataText(DrawingContext dc, double w, double h)
        {
            var ft = new FormattedText(
                "Spike 데이터 없음",
                System.Globalization.CultureInfo.CurrentCulture,
                FlowDirection.LeftToRight,
                new Typeface("Segoe UI"),
                13,
                Brushes.Gray,
                VisualTreeHelper.GetDpi(this).PixelsPerDip);

            dc.DrawText(ft, new Point(w / 2 - ft.Width / 2, h / 2 - ft.Height / 2));
        }
    }

    public class ScenarioSparkline : FrameworkElement
    {
        private List<double> _values = new List<double>();

        public void UpdateValues(IEnumerable<double> values)
        {
            _values = values?.ToList() ?? new List<double>();
            InvalidateVisual();
        }

        protected override void OnRender(DrawingContext dc)
        {
            base.OnRender(dc);

            var w = ActualWidth;
            var h = ActualHeight;
            if (w <= 0 || h <= 0) return;

            // 배경
            dc.DrawRectangle(new SolidColorBrush(Color.FromRgb(24, 24, 24)), null, new Rect(0, 0, w, h));

            if (_values == null || _values.Count < 2)
            {
                DrawNoDataText(dc, w, h);
                return;
            }

            var min = _values.Min();
            var max = _values.Max();
            // range가 0이면 1로 대체해 나누기 오류 방지
            if (Math.Abs(max - min) < 1e-9) max = min + 1;

            const double margin = 8;
            const double topPad = 6;
            var sx = margin;
            var ex = w - margin;
            var top = topPad;
            var bottom = h - topPad;
            var midY = (top + bottom) / 2;

            // 0선 (값 범위가 0을 포함할 때)
            if (min < 0 && max > 0)
            {
                var zeroRatio = (0 - min) / (max - min);
                var zeroY = bottom - ((bottom - top) * zeroRatio);
                dc.DrawLine(new Pen(Brushes.DimGray, 1), new Point(sx, zeroY), new Point(ex, zeroY));
            }
            else
            {
                // 범위가 한쪽으로 치우쳐 있으면 중앙선
                dc.DrawLine(new Pen(Brushes.DimGray, 1), new Point(sx, midY), new Point(ex, midY));
            }

            // 스파크라인
            var count = _values.Count;
            var step = (ex - sx) / (count - 1);
            var poly = new StreamGeometry();
            using (var ctx = poly.Open())
            {
                for (var i = 0; i < count; i++)
                {
                    var x = sx + (step * i);
                    var ratio = (_values[i] - min) / (max - min);
                    var y = bottom - ((bottom - top) * ratio);
                    if (i == 0) ctx.BeginFigure(new Point(x, y), false, false);
                    else ctx.LineTo(new Point(x, y), true, false);
                }
            }

            var lineColor = _values.Last() >= 0
                ? Color.FromRgb(124, 255, 138)
                : Color.FromRgb(255, 121, 121);

            dc.DrawGeometry(null, new Pen(new SolidColorBrush(lineColor), 2), poly);

            // 마지막 포인트 강조
            var lastX = ex;
            var lastRatio = (_values.Last() - min) / (max - min);
            var lastY = bottom - ((bottom - top) * lastRatio);
            dc.DrawEllipse(new SolidColorBrush(lineColor), null, new Point(lastX, lastY), 4, 4);
        }

        private void DrawNoDataText(DrawingContext dc, double w, double h)
        {
            var ft = new FormattedText(
                "시나리오 데이터 없음",
                System.Globalization.CultureInfo.CurrentCulture,
                FlowDirection.LeftToRight,
                new Typeface("Segoe UI"),
                12,
                Brushes.Gray,
                VisualTreeHelper.GetDpi(this).PixelsPerDip);

            dc.DrawText(ft, new Point(w / 2 - ft.Width / 2, h / 2 - ft.Height / 2));
        }
    }
}

namespace DrareMex.Properties
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("DrareMex.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap BITGET_LOGO
        {
            get
            {
                object obj = ResourceManager.GetObject("BITGET_LOGO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ChartInspCross_N
        {
            get
            {
                object obj = ResourceManager.GetObject("ChartInspCross_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ChartInspCross_O
        {
            get
            {
                object obj = ResourceManager.GetObject("ChartInspCross_O", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CoinLogo_binance
        {
            get
            {
                object obj = ResourceManager.GetObject("CoinLogo_binance", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CoinLogo_bitthumb
        {
            get
            {
                object obj = ResourceManager.GetObject("CoinLogo_bitthumb", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CoinLogo_bybit
        {
            get
            {
                object obj = ResourceManager.GetObject("CoinLogo_bybit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CoinLogo_gateIo
        {
            get
            {
                object obj = ResourceManager.GetObject("CoinLogo_gateIo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CoinLogo_okx
        {
            get
            {
                object obj = ResourceManager.GetObject("CoinLogo_okx", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CoinLogo_upbit
        {
            get
            {
                object obj = ResourceManager.GetObject("CoinLogo_upbit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DRAWING_SYMBOL_LOGO
        {
            get
            {
                object obj = ResourceManager.GetObject("DRAWING_SYMBOL_LOGO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap GoGo
        {
            get
            {
                object obj = ResourceManager.GetObject("GoGo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HighLightCircle1
        {
            get
            {
                object obj = ResourceManager.GetObject("HighLightCircle1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap loading
        {
            get
            {
                object obj = ResourceManager.GetObject("loading", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap setting2
        {
            get
            {
                object obj = ResourceManager.GetObject("setting2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap SignalListBack
        {
            get
            {
                object obj = ResourceManager.GetObject("SignalListBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap SortingDown
        {
            get
            {
                object obj = ResourceManager.GetObject("SortingDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap SortingNone
        {
            get
            {
                object obj = ResourceManager.GetObject("SortingNone", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap SortingUp
        {
            get
            {
                object obj = ResourceManager.GetObject("SortingUp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Telegram
        {
            get
            {
                object obj = ResourceManager.GetObject("Telegram", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Title
        {
            get
            {
                object obj = ResourceManager.GetObject("Title", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TitleMenu
        {
            get
            {
                object obj = ResourceManager.GetObject("TitleMenu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TradingChartMainBack
        {
            get
            {
                object obj = ResourceManager.GetObject("TradingChartMainBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TradingMarketTradeBack
        {
            get
            {
                object obj = ResourceManager.GetObject("TradingMarketTradeBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TradingMiniChartBack
        {
            get
            {
                object obj = ResourceManager.GetObject("TradingMiniChartBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TradingOrderBookBack
        {
            get
            {
                object obj = ResourceManager.GetObject("TradingOrderBookBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TradingSymbolListBack
        {
            get
            {
                object obj = ResourceManager.GetObject("TradingSymbolListBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap YoutubeLogo
        {
            get
            {
                object obj = ResourceManager.GetObject("YoutubeLogo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
