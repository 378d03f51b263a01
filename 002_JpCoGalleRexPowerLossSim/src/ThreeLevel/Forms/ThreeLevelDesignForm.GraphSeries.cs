/*
 * Builds and fills the chart on the thermal design form and handles the design file commands
 * around it. SetupGraphSeries clears the chart, then picks one DataTable and a pair of fill
 * delegates from the X axis item. It adds line series that name DataTable columns, and fills each
 * column from the simulation result on first use. Columns already in a table are never refilled,
 * so the tables act as caches that only the Rg table resets. Axis helpers derive tick intervals
 * and value ranges from those same tables and from the range text boxes. Layout, load/save
 * confirmation and circuit control creation share the form's View.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Windows.Forms.DataVisualization.Charting;
using Jp.Co.GalleRex.PowerLossSim.Utility;
using Jp.Co.GalleRex.PowerLossSim.Models;
using Jp.Co.GalleRex.PowerLossSim.Forms;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    /// <summary>
    /// 3Levelコンバータ簡易熱設計フォーム
    /// </summary>
    public partial class ThreeLevelDesignForm : BaseForm
    {
        /// <summary>
        /// Sets the tick interval of one axis. A given interval wins outright; otherwise both value
        /// ranges must be given, and the interval is derived from the span the axis will show.
        /// </summary>
        private void SetupGraphAxisInterval(Axis axis, double? interval, double? valueMinRange, double? valueMaxRange)
        {
            // Ensures that when interval is null both range values are present, so the .Value
            // reads below cannot fail.
            if ((interval == null) && (valueMinRange == null || valueMaxRange == null))
            {
                throw new ArgumentException("interval と valueMinRange/valueMaxRange の両方が null です。");
            }
            if (interval != null)
            {
                axis.Interval = interval.Value;
                return;
            }
            // The lower end is the zoomed view start, else an explicit axis minimum, else the data
            // minimum clamped so zero stays visible: data from 12 to 80 gives a span of 0 to 80,
            // while data from -5 to 80 gives -5 to 80. NaN in Minimum means automatic scaling.
            double minValue = axis.ScaleView.IsZoomed ? axis.ScaleView.ViewMinimum :
                             !double.IsNaN(axis.Minimum) ? axis.Minimum :
                             (valueMinRange.Value <= 0) ? valueMinRange.Value : 0;
            // Same rule mirrored for the upper end: a data maximum of -3 is raised to 0, so the
            // span always reaches zero unless zoomed or fixed.
            double maxValue = axis.ScaleView.IsZoomed ? axis.ScaleView.ViewMaximum :
                             !double.IsNaN(axis.Maximum) ? axis.Maximum :
                             (0 <= valueMaxRange.Value) ? valueMaxRange.Value : 0;
            // An empty span gives an interval of 0 here.
            axis.Interval = CalcGraphAxisInterval(minValue, maxValue);
        }

        /// <summary>
        /// Turns a span into a 1-or-5 times power-of-ten step that gives roughly
        /// GraphMinTickMarkCount ticks. The raw step is the span divided by that count, then
        /// rounded down to a power of ten taken from MathUtility.GetMaxDigitPosition.
        /// </summary>
        private double CalcGraphAxisInterval(double minRange, double maxRange)
        {
            if (maxRange < minRange)
            {
                // Callers must pass the bounds in order; an inverted pair is an error, not
                // swapped.
                throw new ArgumentOutOfRangeException(nameof(minRange), minRange, "maxRange より大きい値です。");
            }
            double range = maxRange - minRange;
            if (range == 0)
            {
                // A zero span gives interval 0 rather than dividing into nothing.
                return 0;
            }
            double baseInterval = range / GraphMinTickMarkCount;
            int maxDigitPosition = MathUtility.GetMaxDigitPosition(baseInterval);
            // Positive digit positions are lowered by one before taking the power and zero or
            // negative ones are used as is. If the position comes back as 2, the step starts at
            // 10.
            double interval = (1 <= maxDigitPosition) ? Math.Pow(10, (maxDigitPosition - 1)) : Math.Pow(10, maxDigitPosition);
            // Widens the step fivefold when that still fits under the raw step: with a step of 10
            // and a raw step of 72, 50 is chosen; with a raw step of 40 the step stays 10.
            if (interval * 5 <= baseInterval)
            {
                interval *= 5;
            }
            return interval;
        }

        /// <summary>
        /// Chooses the X tick step for angle plots: 90 unless the user gave both X bounds with max
        /// above min and a span under 180. For example 0 to 120 gives 30, while 0 to 360, or any
        /// missing bound, gives 90.
        /// </summary>
        private double GetGraphAngleAxisInterval()
        {
            if (GraphAxisXMinRange == null)
            {
                return 90;
            }
            if (GraphAxisXMaxRange == null)
            {
                return 90;
            }
            if (GraphAxisXMaxRange <= GraphAxisXMinRange)
            {
                return 90;
            }
            double range = GraphAxisXMaxRange.Value - GraphAxisXMinRange.Value;
            if (180 <= range)
            {
                return 90;
            }
            return 30;
        }

        /// <summary>
        /// Snaps a user lower bound down onto the tick grid so ticks land on multiples of the
        /// interval. With interval 30, 100 becomes 90 and -45 becomes -60, because Math.Floor
        /// rounds toward negative infinity. A null bound passes through as null.
        /// </summary>
        private double? CorrectGraphAngleAxisMinRange(double? userMinRange, double interval)
        {
            if (userMinRange == null)
            {
                return userMinRange;
            }
            return (Math.Floor(userMinRange.Value / interval) * interval);
        }

        /// <summary>
        /// Finds the data extent of all enabled series on one axis (X or Y, primary or secondary)
        /// by asking the bound DataTable for MIN and MAX of each series' column.
        /// </summary>
        private void GetGraphAxisValueRange(bool isXAxis, bool isPrimary, out double minValue, out double maxValue)
        {
            // Sentinels: any real value replaces them through Math.Min and Math.Max.
            minValue = double.MaxValue;
            maxValue = double.MinValue;
            bool isEmpty = true;
            DataTable graphData = (DataTable)_chtGraph.DataSource;
            foreach (var series in _chtGraph.Series)
            {
                var axisType = isXAxis ? series.XAxisType : series.YAxisType;
                AxisType axisTypeFilter = isPrimary ? AxisType.Primary : AxisType.Secondary;
                string columnName = isXAxis ? series.XValueMember : series.YValueMembers;
                if (!series.Enabled || axisType != axisTypeFilter)
                {
                    continue;
                }
                // Compute returns DBNull when the column holds no values. Non-null results are
                // unboxed as Decimal because FillGraphData creates every column as Decimal.
                object valueMin = graphData.Compute("MIN(" + columnName + ")", null);
                if (valueMin != DBNull.Value)
                {
                    minValue = Math.Min(minValue, (double)(Decimal)valueMin);
                    isEmpty = false;
                }
                object valueMax = graphData.Compute("MAX(" + columnName + ")", null);
                if (valueMax != DBNull.Value)
                {
                    maxValue = Math.Max(maxValue, (double)(Decimal)valueMax);
                    isEmpty = false;
                }
            }
            // With no series or no values the sentinels would remain, so the range collapses to
            // 0..0, which CalcGraphAxisInterval turns into interval 0.
            if (isEmpty)
            {
                minValue = 0;
                maxValue = 0;
            }
        }

        /// <summary>
        /// グラフのシリーズをセットアップします
        /// </summary>
        public void SetupGraphSeries()
        {
            // Clearing first means a missing result or an unavailable graph leaves an empty chart
            // instead of stale series.
            _chtGraph.Series.Clear();
            if (View.SimulationResult == null)
            {
                return;
            }
            if (View.Graph.Available == false)
            {
                return;
            }
            // Title, series and then zoom reset run in this order, so the reset sees the series
            // just added.
            SetupGraphTitle();
            SetupGraphSeries(View.Graph.AxisXItem,
                             View.Graph.AxisYItem,
                             View.Graph.AxisY2Item);
            ResetGraphZoomAndRange();
        }

        /// <summary>
        /// Binds the chart to the DataTable that matches the X axis item and points the two fill
        /// delegates at that table's fill overloads. It then adds series for the primary and
        /// secondary Y items. Nothing is drawn without an X item and at least one Y item.
        /// </summary>
        private void SetupGraphSeries(GraphAxisItem xItem, GraphAxisItem yItem, GraphAxisItem y2Item)
        {
            if (xItem == GraphAxisItem.None)
            {
                return;
            }
            if (yItem == GraphAxisItem.None && y2Item == GraphAxisItem.None)
            {
                return;
            }
            switch (xItem)
            {
                case GraphAxisItem.Angle:
                case GraphAxisItem.Time:
                    {
                        _chtGraph.DataSource = _graphDataAngle;
                        _fillGraphData = FillGraphDataAngle;
                        _fillGraphElementData = FillGraphDataAngle;
                    }
                    break;
                case GraphAxisItem.Io:
                    {
                        _chtGraph.DataSource = _graphDataIo;
                        _fillGraphData = FillGraphDataIo;
                        _fillGraphElementData = FillGraphDataIo;
                    }
                    break;
                case GraphAxisItem.Fc:
                    {
                        _chtGraph.DataSource = _graphDataFc;
                        _fillGraphData = FillGraphDataFc;
                        _fillGraphElementData = FillGraphDataFc;
                    }
                    break;
                case GraphAxisItem.Tr1Rg:
                case GraphAxisItem.Tr1RgOn:
                case GraphAxisItem.Tr1RgOff:
                case GraphAxisItem.Tr2Rg:
                case GraphAxisItem.Tr2RgOn:
                case GraphAxisItem.Tr2RgOff:
                    {
                        // All Rg X items share one table and per-element column names such as
                        // element plus PowerLoss do not include the Rg item. Because FillGraphData
                        // skips existing columns, stale values from a different Rg item would
                        // otherwise stay in the table.
                        _graphDataRg.Reset();
                        _chtGraph.DataSource = _graphDataRg;
                        _fillGraphData = FillGraphDataRg;
                        _fillGraphElementData = FillGraphDataRg;
                    }
                    break;
            }
            // Primary series are added before secondary ones. A None item matches no case in the
            // dispatcher and adds nothing.
            SetupGraphSeries(xItem, yItem);
            SetupGraphSeries(xItem, y2Item, true);
        }

        /// <summary>
        /// Routes a Y item to the series builder for its data shape: a single current series, one
        /// series per circuit element, or the per-element current-max plot with its own table.
        /// </summary>
        private void SetupGraphSeries(GraphAxisItem xItem, GraphAxisItem yItem, bool isSecondary = false)
        {
            switch (yItem)
            {
                case GraphAxisItem.Current:
                    SetupCurrentGraphSeries(xItem, isSecondary);
                    break;
                case GraphAxisItem.PowerLoss:
                case GraphAxisItem.TemperatureRipple:
                case GraphAxisItem.TemperatureRiseRipple:
                case GraphAxisItem.TemperatureRippleDelta:
                case GraphAxisItem.TemperatureRippleMax:
                case GraphAxisItem.TemperatureRiseRippleMax:
                case GraphAxisItem.TemperatureAverage:
                case GraphAxisItem.TemperatureRiseAverage:
                case GraphAxisItem.TcMax:
                    SetupCommonGraphSeries(xItem, yItem, isSecondary);
                    break;
                case GraphAxisItem.CurrentMax:
                    SetupFcAndIoGraphSeries(xItem, isSecondary);
                    break;
            }
        }

        /// <summary>
        /// グラフにシリーズを追加する
        /// </summary>
        /// <param name="seriesName">シリーズ名</param>
        /// <param name="xItem">X軸項目</param>
        /// <param name="yItem">Y軸項目</param>
        /// <param name="isSecondary">副軸かどうか</param>
        private void AddSeries(string seriesName, GraphAxisItem xItem, GraphAxisItem yItem, bool isSecondary = false)
        {
            // Without an element there is nothing to format into the name, so the placeholder and
            // its trailing space are replaced by three spaces.
            var series = _chtGraph.Series.Add(seriesName.Replace("{0} ", "   "));
            series.ChartType = SeriesChartType.Line;
            series.BorderWidth = GraphSeriesDefaultBorderWidth;
            if (isSecondary)
            {
                series.YAxisType = AxisType.Secondary;
            }
            // The X and Y columns are named after the enum values. A column shared by several
            // series is filled once, because the fill stops when the column exists.
            GraphAxisItem item = xItem;
            string columnName = item.ToString();
            series.XValueMember = columnName;
            _fillGraphData(item, columnName);
            item = yItem;
            columnName = item.ToString();
            series.YValueMembers = columnName;
            _fillGraphData(item, columnName);
        }

        /// <summary>
        /// グラフにシリーズを追加する
        /// </summary>
        /// <param name="seriesName">シリーズ名</param>
        /// <param name="xItem">X軸項目</param>
        /// <param name="yItem">Y軸項目</param>
        /// <param name="isSecondary">副軸かどうか</param>
        private void AddSeries(string seriesName, GraphAxisItem xItem, GraphAxisItem yItem, string elementName, int elementIndex, bool isSecondary = false)
        {
            // The name resource takes the element name as its {0} argument, and Tag keeps the
            // element name on the series.
            var series = _chtGraph.Series.Add(string.Format(seriesName, elementName));
            series.ChartType = SeriesChartType.Line;
            series.BorderWidth = GraphSeriesDefaultBorderWidth;
            series.Tag = elementName;
            if (isSecondary)
            {
                series.YAxisType = AxisType.Secondary;
            }
            GraphAxisItem item = xItem;
            string columnName = item.ToString();
            series.XValueMember = columnName;
            _fillGraphData(item, columnName);
            item = yItem;
            // Y columns are prefixed with the element name, for example "Tr2" and PowerLoss give
            // "Tr2PowerLoss", so each element has its own column in the shared table.
            columnName = elementName + item.ToString();
            series.YValueMembers = columnName;
            // The element index selects which CircuitElementResults entry the element fill
            // overload reads.
            _fillGraphElementData(elementIndex, item, columnName);
        }

        /// <summary>
        /// 電流値のグラフのシリーズをセットアップする
        /// </summary>
        /// <param name="xItem">X軸項目</param>
        /// <param name="isSecondary">副軸かどうか</param>
        private void SetupCurrentGraphSeries(GraphAxisItem xItem, bool isSecondary = false)
        {
            // 片方しかないので素子毎ではない
            AddSeries(Properties.Resources.GraphSeries_Current, GraphAxisItem.Angle, GraphAxisItem.Current, isSecondary);
        }

        /// <summary>
        /// 共通のグラフのシリーズをセットアップする
        /// </summary>
        /// <param name="xItem">X軸項目</param>
        /// <param name="yItem">Y軸項目</param>
        /// <param name="isSecondary">副軸かどうか</param>
        private void SetupCommonGraphSeries(GraphAxisItem xItem, GraphAxisItem yItem, bool isSecondary = false)
        {
            for (int index = 0; index < View.SimulationResult.CircuitElementResults.Count; ++index)
            {
                var circuitElementResult = View.SimulationResult.CircuitElementResults[index];
                string circuitElement = circuitElementResult.Name;
                // Each case differs only in its name resource and Y item.
                switch (yItem)
                {
                    case GraphAxisItem.PowerLoss:
                        AddSeries(Properties.Resources.GraphSeries_PowerLoss, xItem, GraphAxisItem.PowerLoss, circuitElement, index, isSecondary);
                        break;
                    case GraphAxisItem.TemperatureRipple:
                        AddSeries(Properties.Resources.GraphSeries_TemperatureRipple, xItem, GraphAxisItem.TemperatureRipple, circuitElement, index, isSecondary);
                        break;
                    case GraphAxisItem.TemperatureRiseRipple:
                        AddSeries(Properties.Resources.GraphSeries_TemperatureRiseRipple, xItem, GraphAxisItem.TemperatureRiseRipple, circuitElement, index, isSecondary);
                        break;
                    case GraphAxisItem.TemperatureRippleDelta:
                        AddSeries(Properties.Resources.GraphSeries_TemperatureRippleDelta, xItem, GraphAxisItem.TemperatureRippleDelta, circuitElement, index, isSecondary);
                        break;
                    case GraphAxisItem.TemperatureRippleMax:
                        AddSeries(Properties.Resources.GraphSeries_TemperatureRippleMax, xItem, GraphAxisItem.TemperatureRippleMax, circuitElement, index, isSecondary);
                        break;
                    case GraphAxisItem.TemperatureRiseRippleMax:
                        AddSeries(Properties.Resources.GraphSeries_TemperatureRiseRippleMax, xItem, GraphAxisItem.TemperatureRiseRippleMax, circuitElement, index, isSecondary);
                        break;
                    case GraphAxisItem.TemperatureAverage:
                        AddSeries(Properties.Resources.GraphSeries_TemperatureAverage, xItem, GraphAxisItem.TemperatureAverage, circuitElement, index, isSecondary);
                        break;
                    case GraphAxisItem.TemperatureRiseAverage:
                        AddSeries(Properties.Resources.GraphSeries_TemperatureRiseAverage, xItem, GraphAxisItem.TemperatureRiseAverage, circuitElement, index, isSecondary);
                        break;
                    case GraphAxisItem.TcMax:
                        AddSeries(Properties.Resources.GraphSeries_TcMax, xItem, GraphAxisItem.TcMax, circuitElement, index, isSecondary);
                        break;
                }
            }
        }

        /// <summary>
        /// 出力電流、キャリア周波数のグラフのシリーズをセットアップする
        /// </summary>
        /// <param name="xItem">X軸項目</param>
        /// <param name="isSecondary">副軸かどうか</param>
        private void SetupFcAndIoGraphSeries(GraphAxisItem xItem, bool isSecondary = false)
        {
            // Overrides the table chosen from the X item, since this plot's data lives only in the
            // Io2 table.
            _chtGraph.DataSource = _graphDataIo2;
            for (int index = 0; index < View.SimulationResult.CircuitElementResults.Count; ++index)
            {
                var circuitElementResult = View.SimulationResult.CircuitElementResults[index];
                string circuitElement = circuitElementResult.Name;
                // For the chopper circuit the Tr2 and Di1 elements get no series.
                if (View.CircuitType == CircuitType.Chopper
                    && (circuitElement == "Tr2" || circuitElement == "Di1"))
                {
                    continue;
                }
                var series = _chtGraph.Series.Add(string.Format(Properties.Resources.GraphSeries_CurrentMax, circuitElement));
                series.ChartType = SeriesChartType.Line;
                series.BorderWidth = GraphSeriesDefaultBorderWidth;
                series.Tag = circuitElement;
                if (isSecondary)
                {
                    series.YAxisType = AxisType.Secondary;
                }
                GraphAxisItem item = xItem;
                string elementXName = circuitElement + item.ToString();
                series.XValueMember = elementXName;
                // Filled directly rather than through the delegates, which point at the table
                // chosen from the X item. Only an Fc X item gets values, read from FcValue.
                FillGraphDataIo2(index, item, elementXName);
                item = GraphAxisItem.CurrentMax;
                string columnName = item.ToString();
                series.YValueMembers = columnName;
                // CurrentMax values come from the IoValue of each IoDetails2 entry.
                FillGraphDataIo2(item, columnName);
            }
        }

        #region グラフの軸の最小最大の確定

        /// <summary>
        /// Each Confirm method reads one range text box, stores the number or null when it does not
        /// parse, and reapplies all axes. A null bound is treated by the helpers above as unset.
        /// </summary>
        private void ConfirmGraphAxisXMinRange()
        {
            double value;
            GraphAxisXMinRange = ConvertUtility.TryParseAsDouble(_txtGraphAxisXMinRange.Text, out value) ? value : (double?)null;
            SetupGraphAxes();
        }

        /// <summary>
        /// Same as the X minimum, for the X maximum.
        /// </summary>
        private void ConfirmGraphAxisXMaxRange()
        {
            double value;
            GraphAxisXMaxRange = ConvertUtility.TryParseAsDouble(_txtGraphAxisXMaxRange.Text, out value) ? value : (double?)null;
            SetupGraphAxes();
        }

        /// <summary>
        /// Same pattern for the primary Y minimum.
        /// </summary>
        private void ConfirmGraphAxisYMinRange()
        {
            double value;
            GraphAxisYMinRange = ConvertUtility.TryParseAsDouble(_txtGraphAxisYMinRange.Text, out value) ? value : (double?)null;
            SetupGraphAxes();
        }

        /// <summary>
        /// Same pattern for the primary Y maximum.
        /// </summary>
        private void ConfirmGraphAxisYMaxRange()
        {
            double value;
            GraphAxisYMaxRange = ConvertUtility.TryParseAsDouble(_txtGraphAxisYMaxRange.Text, out value) ? value : (double?)null;
            SetupGraphAxes();
        }

        /// <summary>
        /// Same pattern for the secondary Y minimum.
        /// </summary>
        private void ConfirmGraphAxisY2MinRange()
        {
            double value;
            GraphAxisY2MinRange = ConvertUtility.TryParseAsDouble(_txtGraphAxisY2MinRange.Text, out value) ? value : (double?)null;
            SetupGraphAxes();
        }

        /// <summary>
        /// Same pattern for the secondary Y maximum.
        /// </summary>
        private void ConfirmGraphAxisY2MaxRange()
        {
            double value;
            GraphAxisY2MaxRange = ConvertUtility.TryParseAsDouble(_txtGraphAxisY2MaxRange.Text, out value) ? value : (double?)null;
            SetupGraphAxes();
        }

        #endregion

        /// <summary>
        /// Adds one Decimal column and writes one value per source item. It returns at once when
        /// the column exists, so repeated series setups reuse filled data.
        /// </summary>
        private void FillGraphData(GraphAxisItem axisItem, IList sources, DataTable destDataTable, string destColumnName, Func<int, object> getValueMethod)
        {
            if (destDataTable.Columns.Contains(destColumnName))
            {
                return;
            }
            destDataTable.Columns.Add(destColumnName, typeof(Decimal));
            for (int index = 0; index < sources.Count; ++index)
            {
                // Rows are created on demand, so the table grows to the longest source written
                // into it. Rows beyond a shorter source keep DBNull in that column, which the MIN
                // and MAX queries skip.
                if (destDataTable.Rows.Count <= index)
                {
                    destDataTable.Rows.Add(destDataTable.NewRow());
                }
                // The DataTable converts the returned value to the column's Decimal type on
                // assignment.
                destDataTable.Rows[index][destColumnName] = getValueMethod(index);
            }
        }

        /// <summary>
        /// Fills an X or shared column of the angle table from the overall per-angle details:
        /// angle, time or current.
        /// </summary>
        private void FillGraphDataAngle(GraphAxisItem axisItem, string destColumnName)
        {
            Func<int, object> getValue = null;
            switch (axisItem)
            {
                case GraphAxisItem.Angle:
                    getValue = (index) => View.SimulationResult.AngleDetails[index].AngleValue;
                    break;
                case GraphAxisItem.Time:
                    getValue = (index) => View.SimulationResult.AngleDetails[index].TimeValue;
                    break;
                case GraphAxisItem.Current:
                    getValue = (index) => View.SimulationResult.AngleDetails[index].CurrentValue;
                    break;
            }
            FillGraphData(axisItem, View.SimulationResult.AngleDetails, _graphDataAngle, destColumnName, getValue);
        }

        /// <summary>
        /// Fills one element's column of the angle table from that element's own per-angle details.
        /// </summary>
        private void FillGraphDataAngle(int circuitElementIndex, GraphAxisItem axisItem, string destColumnName)
        {
            Func<int, object> getValue = null;
            var circuitElementResult = View.SimulationResult.CircuitElementResults[circuitElementIndex];
            switch (axisItem)
            {
                case GraphAxisItem.Current:
                    getValue = (index) => circuitElementResult.AngleDetails[index].CurrentValue;
                    break;
                case GraphAxisItem.PowerLoss:
                    getValue = (index) => circuitElementResult.AngleDetails[index].PowerLossValue;
                    break;
                case GraphAxisItem.TemperatureAverage:
                    getValue = (index) => circuitElementResult.AngleDetails[index].TemperatureAverageValue;
                    break;
                case GraphAxisItem.TemperatureRiseAverage:
                    getValue = (index) => circuitElementResult.AngleDetails[index].TemperatureRiseAverageValue;
                    break;
                case GraphAxisItem.TemperatureRipple:
                    getValue = (index) => circuitElementResult.AngleDetails[index].TemperatureRippleValue;
                    break;
                case GraphAxisItem.TemperatureRiseRipple:
                    getValue = (index) => circuitElementResult.AngleDetails[index].TemperatureRiseRippleValue;
                    break;
            }
            FillGraphData(axisItem, circuitElementResult.AngleDetails, _graphDataAngle, destColumnName, getValue);
        }

        /// <summary>
        /// Fills the Io X column from the overall IoDetails list.
        /// </summary>
        private void FillGraphDataIo(GraphAxisItem axisItem, string destColumnName)
        {
            Func<int, object> getValue = null;
            if (axisItem == GraphAxisItem.Io)
            {
                getValue = (index) => View.SimulationResult.IoDetails[index].IoValue;
            }
            FillGraphData(axisItem, View.SimulationResult.IoDetails, _graphDataIo, destColumnName, getValue);
        }

        /// <summary>
        /// Fills one element's Y column of the Io table from that element's IoDetails.
        /// </summary>
        private void FillGraphDataIo(int circuitElementIndex, GraphAxisItem axisItem, string destColumnName)
        {
            Func<int, object> getValue = null;
            var circuitElementResult = View.SimulationResult.CircuitElementResults[circuitElementIndex];
            switch (axisItem)
            {
                case GraphAxisItem.PowerLoss:
                    getValue = (index) => circuitElementResult.IoDetails[index].PowerLossValue;
                    break;
                case GraphAxisItem.TemperatureAverage:
                    getValue = (index) => circuitElementResult.IoDetails[index].TemperatureAverageValue;
                    break;
                case GraphAxisItem.TemperatureRiseAverage:
                    getValue = (index) => circuitElementResult.IoDetails[index].TemperatureRiseAverageValue;
                    break;
                case GraphAxisItem.TemperatureRippleDelta:
                    getValue = (index) => circuitElementResult.IoDetails[index].TemperatureRippleDeltaValue;
                    break;
                case GraphAxisItem.TemperatureRippleMax:
                    getValue = (index) => circuitElementResult.IoDetails[index].TemperatureRippleMaxValue;
                    break;
                case GraphAxisItem.TemperatureRiseRippleMax:
                    getValue = (index) => circuitElementResult.IoDetails[index].TemperatureRiseRippleMaxValue;
                    break;
                case GraphAxisItem.TcMax:
                    getValue = (index) => circuitElementResult.IoDetails[index].TcMaxValue;
                    break;
            }
            FillGraphData(axisItem, circuitElementResult.IoDetails, _graphDataIo, destColumnName, getValue);
        }

        /// <summary>
        /// Fills the shared CurrentMax column of the Io2 table from each entry's IoValue.
        /// </summary>
        private void FillGraphDataIo2(GraphAxisItem axisItem, string destColumnName)
        {
            Func<int, object> getValue = null;
            if (axisItem == GraphAxisItem.CurrentMax)
            {
                getValue = (index) => View.SimulationResult.IoDetails2[index].IoValue;
            }
            FillGraphData(axisItem, View.SimulationResult.IoDetails2, _graphDataIo2, destColumnName, getValue);
        }

        /// <summary>
        /// Fills one element's Fc column of the Io2 table. The values come from that element's
        /// IoDetails2, so each element can have different X positions.
        /// </summary>
        private void FillGraphDataIo2(int circuitElementIndex, GraphAxisItem axisItem, string destColumnName)
        {
            Func<int, object> getValue = null;
            var circuitElementResult = View.SimulationResult.CircuitElementResults[circuitElementIndex];
            if (axisItem == GraphAxisItem.Fc)
            {
                getValue = (index) => circuitElementResult.IoDetails2[index].FcValue;
            }
            FillGraphData(axisItem, circuitElementResult.IoDetails2, _graphDataIo2, destColumnName, getValue);
        }

        /// <summary>
        /// Fills the Fc X column from the overall FcDetails list.
        /// </summary>
        private void FillGraphDataFc(GraphAxisItem axisItem, string destColumnName)
        {
            Func<int, object> getValue = null;
            if (axisItem == GraphAxisItem.Fc)
            {
                getValue = (index) => View.SimulationResult.FcDetails[index].FcValue;
            }
            FillGraphData(axisItem, View.SimulationResult.FcDetails, _graphDataFc, destColumnName, getValue);
        }

        /// <summary>
        /// Fills one element's Y column of the Fc table; only loss and the two averages are mapped
        /// here.
        /// </summary>
        private void FillGraphDataFc(int circuitElementIndex, GraphAxisItem axisItem, string destColumnName)
        {
            Func<int, object> getValue = null;
            var circuitElementResult = View.SimulationResult.CircuitElementResults[circuitElementIndex];
            switch (axisItem)
            {
                case GraphAxisItem.PowerLoss:
                    getValue = (index) => circuitElementResult.FcDetails[index].PowerLossValue;
                    break;
                case GraphAxisItem.TemperatureAverage:
                    getValue = (index) => circuitElementResult.FcDetails[index].TemperatureAverageValue;
                    break;
                case GraphAxisItem.TemperatureRiseAverage:
                    getValue = (index) => circuitElementResult.FcDetails[index].TemperatureRiseAverageValue;
                    break;
            }
            FillGraphData(axisItem, circuitElementResult.FcDetails, _graphDataFc, destColumnName, getValue);
        }

        /// <summary>
        /// The current X axis item selects which Rg detail list is read, so all six Rg items share
        /// this one method. The X column holds that list's RgValue entries.
        /// </summary>
        private void FillGraphDataRg(GraphAxisItem axisItem, string destColumnName)
        {
            Func<int, object> getValue = null;
            var rgItem = View.Graph.AxisXItem;
            switch (axisItem)
            {
                case GraphAxisItem.Tr1Rg:
                case GraphAxisItem.Tr1RgOn:
                case GraphAxisItem.Tr1RgOff:
                case GraphAxisItem.Tr2Rg:
                case GraphAxisItem.Tr2RgOn:
                case GraphAxisItem.Tr2RgOff:
                    getValue = (index) => View.SimulationResult.RgDetails[rgItem][index].RgValue;
                    break;
            }
            FillGraphData(axisItem, View.SimulationResult.RgDetails[rgItem], _graphDataRg, destColumnName, getValue);
        }

        /// <summary>
        /// Per-element counterpart: the element's RgDetails is indexed by the same X axis item as
        /// the overall list.
        /// </summary>
        private void FillGraphDataRg(int circuitElementIndex, GraphAxisItem axisItem, string destColumnName)
        {
            Func<int, object> getValue = null;
            var circuitElementResult = View.SimulationResult.CircuitElementResults[circuitElementIndex];
            var rgItem = View.Graph.AxisXItem;
            switch (axisItem)
            {
                case GraphAxisItem.PowerLoss:
                    getValue = (index) => circuitElementResult.RgDetails[rgItem][index].PowerLossValue;
                    break;
                case GraphAxisItem.TemperatureAverage:
                    getValue = (index) => circuitElementResult.RgDetails[rgItem][index].TemperatureAverageValue;
                    break;
                case GraphAxisItem.TemperatureRiseAverage:
                    getValue = (index) => circuitElementResult.RgDetails[rgItem][index].TemperatureRiseAverageValue;
                    break;
                case GraphAxisItem.TemperatureRippleDelta:
                    getValue = (index) => circuitElementResult.RgDetails[rgItem][index].TemperatureRippleDeltaValue;
                    break;
                case GraphAxisItem.TemperatureRippleMax:
                    getValue = (index) => circuitElementResult.RgDetails[rgItem][index].TemperatureRippleMaxValue;
                    break;
                case GraphAxisItem.TemperatureRiseRippleMax:
                    getValue = (index) => circuitElementResult.RgDetails[rgItem][index].TemperatureRiseRippleMaxValue;
                    break;
            }
            FillGraphData(axisItem, circuitElementResult.RgDetails[rgItem], _graphDataRg, destColumnName, getValue);
        }

        #region レイアウト

        /// <summary>
        /// Centers one control inside another using integer division: a 300-wide target in a
        /// 400-wide base gets Left 50. The value goes negative when the target is larger than the
        /// base.
        /// </summary>
        private void LayoutCenter(Control baseControl, Control targetControl)
        {
            targetControl.Left = (baseControl.Width - targetControl.Width) / 2;
            targetControl.Top = (baseControl.Height - targetControl.Height) / 2;
        }

        /// <summary>
        /// Returns while the circuit control is null. After centering it is offset by half the name
        /// label's height.
        /// </summary>
        private void LayoutConditionCircuitCtrl()
        {
            if (_ucConditionCircuit == null)
            {
                return;
            }
            LayoutCenter(_pnlConditionCircuit, _ucConditionCircuit);
            // 回路図下の部品番号表示を有効にするため、中央から少し上に
            _ucConditionCircuit.Top += _lblConditionCircuitName.Height / 2;
        }

        /// <summary>
        /// Same centering and offset for the result tab's circuit control.
        /// </summary>
        private void LayoutResultCircuitCtrl()
        {
            if (_ucResultCircuit == null)
            {
                return;
            }
            LayoutCenter(_pnlResultCircuit, _ucResultCircuit);
            // 回路図下の部品番号表示を有効にするため、中央から少し上に
            _ucResultCircuit.Top += _lblResultCircuitName.Height / 2;
        }

        /// <summary>
        /// Same centering and offset for the graph tab's circuit control.
        /// </summary>
        private void LayoutGraphCircuitCtrl()
        {
            if (_ucGraphCircuit == null)
            {
                return;
            }
            LayoutCenter(_pnlGraphCircuit, _ucGraphCircuit);
            // 回路図下の部品番号表示を有効にするため、中央から少し上に
            _ucGraphCircuit.Top += _lblGraphCircuitName.Height / 2;
        }
        #endregion

        private void LoadDesign()
        {
            // Cancel aborts the load. Yes saves first, and loading stops if the save does not
            // complete. No goes straight on.
            var confirmResult = ConfirmSaveDesign();
            switch (confirmResult)
            {
                case DialogResult.Cancel:
                    return;
                case DialogResult.Yes:
                    if (!SaveDesign())
                    {
                        return;
                    }
                    break;
            }
            // A dismissed file dialog ends the load with no change.
            if (_ofdDesignFile.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            var result = View.TryLoad(_ofdDesignFile.FileName);
            // Only failures are reported here; a successful load shows nothing from this method.
            if (result.Failed)
            {
                ShowCommandResult(result);
            }
        }

        /// <summary>
        /// デザインファイルを保存する
        /// </summary>
        /// <returns>保存したかどうか</returns>
        private bool SaveDesign()
        {
            // View.Save is given a callback it can use to ask for a path; the callback shows the
            // save dialog, passes out the chosen file name and reports whether the dialog was
            // confirmed. This method returns false when View.Save returns true and true otherwise,
            // and LoadDesign carries on only on true.
            if (View.Save((out string filePath) =>
              {
                  bool selected = _sfdDesignFile.ShowDialog(this) == DialogResult.OK;
                  filePath = _sfdDesignFile.FileName;
                  return selected;
              }))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// デザインファイルに名前を付けて保存する
        /// </summary>
        private void SaveDesignAs()
        {
            // The dialog is pre-filled with the view's default path, and canceling leaves
            // everything unsaved.
            _sfdDesignFile.FileName = View.DefaultFilePath;
            if (_sfdDesignFile.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            View.SaveAs(_sfdDesignFile.FileName);
        }

        /// <summary>
        /// 設計ファイルの保存を確認
        /// </summary>
        private DialogResult ConfirmSaveDesign()
        {
            // An unedited design answers No, so LoadDesign goes on without prompting.
            if (View.IsEdited == false)
            {
                return DialogResult.No;
            }
            return MessageBoxWrapper.ShowYesNoCancelQuestion(this, AppEnvironments.AppTitle, ResourceUtility.GetMessage("Q0000"));
        }

        /// <summary>
        /// Creates the circuit drawing for the three three-phase circuit types and gives it the
        /// shared module data. Any other circuit type, including the chopper, gives null.
        /// </summary>
        private CircuitCtrl CreateCircuitCtrl()
        {
            CircuitCtrl ctrl = null;
            switch (View.CircuitType)
            {
                case CircuitType.ThreePhaseNpcType1:
                    ctrl = new ThreePhaseNpcType1CircuitCtrl();
                    break;
                case CircuitType.ThreePhaseNpcType2:
                    ctrl = new ThreePhaseNpcType2CircuitCtrl();
                    break;
                case CircuitType.ThreePhaseAnpc:
                    ctrl = new ThreePhaseAnpcCircuitCtrl();
                    break;
                default:
                    return null;
            }
            ctrl.ModuleData = AppEnvironments.ModuleData;
            return ctrl;
        }

        /// <summary>
        /// Marks a circuit as selected and restyles its radio button. A selected button gets a new
        /// bold font scaled by SelectedCircuitFontScale, and an unselected one returns to the
        /// form's font.
        /// </summary>
        private void SetCircuitSelected(bool selected, RadioButton radioButton, CircuitCtrl circuitCtrl)
        {
            circuitCtrl.Selected = selected;
            radioButton.Font = selected ? new Font(Font.FontFamily, Font.Size * SelectedCircuitFontScale, FontStyle.Bold) : Font;
        }

    }

}
