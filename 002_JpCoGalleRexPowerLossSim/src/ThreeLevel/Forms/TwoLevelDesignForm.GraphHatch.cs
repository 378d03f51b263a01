/*
 * Draws the out-of-recommended-range hatching on the graph and copies the first chart area's axis
 * limits into the range text boxes. The hatching is made by moving chart titles 1 to 4 so they sit
 * as bands over the visible plot area. DrawHatch converts data bounds to pixels through the axes,
 * then to percentages of the chart size, because title positions are given in percent. Both
 * methods are called from the PrePaint handler, so the bands and text boxes are recomputed on
 * every repaint. Dispose releases the designer container.
 */
using System.Linq;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    partial class TwoLevelDesignForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Title 1 covers the area left of xLo, title 2 right of xHi, title 3 below yLo and title 4
        /// above yHi. Each band appears only when its boundary lies strictly inside the visible
        /// view, so a bound on or beyond an edge draws nothing on that side.
        /// </summary>
        private void DrawHatch(decimal xLo, decimal xHi, bool xEnable, decimal yLo,decimal yHi, bool yEnable) 
        {
            // タイトルを非表示にする
            _chtGraph.Titles[1].Visible = false;
            // All four bands are hidden before any check, so an early return below, or a bound
            // that has left the view, leaves no band from the previous paint.
            _chtGraph.Titles[2].Visible = false;
            _chtGraph.Titles[3].Visible = false;
            _chtGraph.Titles[4].Visible = false;

            // グラフの範囲データがおかしいときは描画しない
            if (double.IsNaN(_chtGraph.ChartAreas[0].AxisX.Minimum)) { return; }
            // ValueToPixelPosition needs a numeric range; if any limit is NaN nothing is drawn and
            // all bands stay hidden.
            if (double.IsNaN(_chtGraph.ChartAreas[0].AxisX.Maximum)) { return; }
            if (double.IsNaN(_chtGraph.ChartAreas[0].AxisY.Maximum)) { return; }
            if (double.IsNaN(_chtGraph.ChartAreas[0].AxisY.Minimum)) { return; }

            // 塗りつぶし範囲のピクセル座標を求める
            float x1 = (float)_chtGraph.ChartAreas[0].AxisX.ValueToPixelPosition((double)xLo);
            float x2 = (float)_chtGraph.ChartAreas[0].AxisX.ValueToPixelPosition((double)xHi);
            // Pixel Y grows downward, so the high value yHi maps to the smaller pixel y1 and yLo
            // maps to the larger y2.
            float y1 = (float)_chtGraph.ChartAreas[0].AxisY.ValueToPixelPosition((double)yHi);
            float y2 = (float)_chtGraph.ChartAreas[0].AxisY.ValueToPixelPosition((double)yLo);

            // 描画可能範囲を求める
            float xMin = (float)_chtGraph.ChartAreas[0].AxisX.ValueToPixelPosition(_chtGraph.ChartAreas[0].AxisX.ScaleView.ViewMinimum);
            // Bands are clipped to the scale view (the zoomed range), not the full axis range; for
            // Y this makes yMax the top pixel and yMin the bottom pixel.
            float xMax = (float)_chtGraph.ChartAreas[0].AxisX.ValueToPixelPosition(_chtGraph.ChartAreas[0].AxisX.ScaleView.ViewMaximum);
            float yMax = (float)_chtGraph.ChartAreas[0].AxisY.ValueToPixelPosition(_chtGraph.ChartAreas[0].AxisY.ScaleView.ViewMaximum);
            float yMin = (float)_chtGraph.ChartAreas[0].AxisY.ValueToPixelPosition(_chtGraph.ChartAreas[0].AxisY.ScaleView.ViewMinimum);

            // 塗りつぶしの設定
            if (xEnable)
            {
                // 描画エリアが範囲内なら塗りつぶし
                if (x1 > xMin && x1 < xMax)
                {
                    // Positions are percentages of the chart control: with xMin at 100 px, x1 at
                    // 300 px and a 1000 px wide chart, X is 10 and Width is 20.
                    _chtGraph.Titles[1].Position.X = xMin / _chtGraph.Width * 100;
                    _chtGraph.Titles[1].Position.Width = (x1 - xMin) / _chtGraph.Width * 100;
                    _chtGraph.Titles[1].Position.Y = yMax / _chtGraph.Height * 100;
                    _chtGraph.Titles[1].Position.Height = (yMin - yMax) / _chtGraph.Height * 100;
                    _chtGraph.Titles[1].Visible = true;
                }
                // 描画エリアが範囲内なら塗りつぶし
                if (x2 < xMax && x2 > xMin)
                {
                    // Right band runs from the xHi pixel to the right edge of the view, over the
                    // full visible height.
                    _chtGraph.Titles[2].Position.X = x2 / _chtGraph.Width * 100;
                    _chtGraph.Titles[2].Position.Width = (xMax - x2) / _chtGraph.Width * 100;
                    _chtGraph.Titles[2].Position.Y = yMax / _chtGraph.Height * 100;
                    _chtGraph.Titles[2].Position.Height = (yMin - yMax) / _chtGraph.Height * 100;
                    _chtGraph.Titles[2].Visible = true;
                }
            }

            if (yEnable)
            {
                // 描画エリアが範囲内なら塗りつぶし
                if (y2 < yMin && y2 > yMax)
                {
                    // Band below yLo runs from y2 down to the bottom pixel yMin, across the full
                    // visible width.
                    _chtGraph.Titles[3].Position.X = xMin / _chtGraph.Width * 100;
                    _chtGraph.Titles[3].Position.Width = (xMax - xMin) / _chtGraph.Width * 100;
                    _chtGraph.Titles[3].Position.Y = y2 / _chtGraph.Height * 100;
                    _chtGraph.Titles[3].Position.Height = (yMin - y2) / _chtGraph.Height * 100;
                    _chtGraph.Titles[3].Visible = true;
                }
                // 描画エリアが範囲内なら塗りつぶし
                if (y1 > yMax && y1 < yMin)
                {
                    // Band above yHi runs from the top pixel yMax down to y1.
                    _chtGraph.Titles[4].Position.X = xMin / _chtGraph.Width * 100;
                    _chtGraph.Titles[4].Position.Width = (xMax - xMin) / _chtGraph.Width * 100;
                    _chtGraph.Titles[4].Position.Y = yMax / _chtGraph.Height * 100;
                    _chtGraph.Titles[4].Position.Height = (y1 - yMax) / _chtGraph.Height * 100;
                    _chtGraph.Titles[4].Visible = true;
                }
            }
        }

        /// <summary>
        /// Writes each limit of the first chart area with two decimals, so 5 becomes "5.00".
        /// Because PrePaint calls this on every repaint, anything typed into these text boxes is
        /// overwritten at the next paint.
        /// </summary>
        private void SetInitialAxisMaxAndMinValue(System.Windows.Forms.DataVisualization.Charting.Chart chart)
        {
            double maxX = chart.ChartAreas.First().AxisX.Maximum;
            double minX = chart.ChartAreas.First().AxisX.Minimum;
            double maxY = chart.ChartAreas.First().AxisY.Maximum;
            double minY = chart.ChartAreas.First().AxisY.Minimum;
            double maxYRight = chart.ChartAreas.First().AxisY2.Maximum;
            double minYRight = chart.ChartAreas.First().AxisY2.Minimum;

            this._txtGraphAxisXMaxRange.Text = maxX.ToString("0.00");
            this._txtGraphAxisXMinRange.Text = minX.ToString("0.00");

            this._txtGraphAxisYMaxRange.Text = maxY.ToString("0.00");
            this._txtGraphAxisYMinRange.Text = minY.ToString("0.00");

            this._txtGraphAxisY2MaxRange.Text = maxYRight.ToString("0.00");
            this._txtGraphAxisY2MinRange.Text = minYRight.ToString("0.00");

        }

        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を
        /// 指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on the explicit Dispose path (disposing true), not
            // when called with false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
