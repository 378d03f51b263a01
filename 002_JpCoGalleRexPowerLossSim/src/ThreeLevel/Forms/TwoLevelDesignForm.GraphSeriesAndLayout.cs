/*
 * Builds the result chart's line series, and the DataTables behind them, from the current
 * simulation result. It also reads axis extents back from those tables, applies typed axis limits,
 * centres the circuit pictures and loads or saves design files. The public SetupGraphSeries clears
 * the chart and picks a DataSource table and two fill delegates from the X-axis item. It then
 * hands each Y axis to a builder that calls AddSeries once per series. AddSeries names the X and Y
 * columns and calls the fill delegates, which route to FillGraphData to add each column once and
 * fill it row by row. The X-axis switch must run before any AddSeries call, because AddSeries
 * relies on the DataSource and delegates it leaves behind.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Jp.Co.GalleRex.PowerLossSim.Models;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties;
using Jp.Co.GalleRex.PowerLossSim.Utility;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
	/// <summary>
	/// メインフォーム
	/// </summary>
	
	
    public partial class TwoLevelDesignForm : BaseForm
    {
        #region グラフの表示設定：private メソッド

        /// <summary>
        /// 指定軸の最近値を取得します。
        /// </summary>
        /// <param name="isXAxis">X軸ならtrue、Y軸ならfalse</param>
        /// <param name="isPrimary">左軸ならtrue、右軸ならfalse</param>
        /// <param name="minValue">指定軸の最小値</param>
        /// <param name="maxValue">指定軸の最大値</param>
        private void GetGraphAxisValueRange(bool isXAxis, bool isPrimary, out double minValue, out double maxValue)
        {
            // Starting at the opposite extremes lets the first real value replace each bound; for
            // example, series minimums of 2.5 and 1.0 leave minValue at 1.0.
            minValue = double.MaxValue;
            maxValue = double.MinValue;

            // Set when at least one matching series yields a non-null minimum or maximum; when it
            // stays false, both outputs are reset to zero below.
            var isAvailableData = false;

            // The cast assumes the chart is bound to a DataTable, which SetupGraphSeries and
            // SetupFcAndIoGraphSeries assign.
            var dataTable = (DataTable)_chtGraph.DataSource;

            foreach (Series series in _chtGraph.Series)
            {
                // For the X axis the series' XAxisType is compared, and for a Y axis its
                // YAxisType, against Primary or Secondary as requested.
                var seriesAxisType = (isXAxis ? series.XAxisType : series.YAxisType);
                var targetAxisType = (isPrimary ? AxisType.Primary : AxisType.Secondary);

                // AddSeries stores a single column name in YValueMembers, so either member can be
                // placed directly inside the MIN/MAX expression.
                var seriesValueColumnName = (isXAxis ? series.XValueMember : series.YValueMembers);

                // Disabled series and series on the other axis are skipped, so hidden lines do not
                // widen the range.
                if (series.Enabled && seriesAxisType == targetAxisType)
                {
                    // Compute aggregates over every row of the column and returns DBNull when the
                    // column holds no values; rows added for longer columns stay null here and are
                    // ignored.
                    var result = dataTable.Compute("MIN(" + seriesValueColumnName + ")", null);
                    if (result != DBNull.Value)
                    {
                        // Columns are created as decimal by FillGraphData, so the boxed result is
                        // unboxed as decimal before converting to double.
                        minValue = Math.Min(minValue, (double)(decimal)result);
                        isAvailableData = true;
                    }

                    result = dataTable.Compute("MAX(" + seriesValueColumnName + ")", null);
                    if (result != DBNull.Value)
                    {
                        maxValue = Math.Max(maxValue, (double)(decimal)result);
                        isAvailableData = true;
                    }
                }
            }

            // With no usable data the range collapses to 0..0 instead of leaving MaxValue/MinValue
            // in the outputs.
            if (isAvailableData == false)
            {
                minValue = 0;
                maxValue = 0;
            }
        }

        #endregion

        #region グラフの表示設定：public メソッド

        /// <summary>
        /// グラフの系列を設定します。
        /// </summary>
        public void SetupGraphSeries()
        {
            // Clearing first means that a missing result or an unavailable graph leaves an empty
            // chart rather than the previous series.
            _chtGraph.Series.Clear();

            if (View.SimulationResult == null)
            {
                return;
            }

            if (View.Graph.Available == false)
            {
                return;
            }

            var graphInfo = View.Graph;

            // Order matters: the title first, then the series (which bind the DataSource and fill
            // the columns), and only then the zoom/range reset, which works from the new series.
            SetupGraphTitle();
            SetupGraphSeries(graphInfo.AxisXItem, graphInfo.AxisYItem, graphInfo.AxisY2Item);
            ResetGraphZoomAndRange();
        }

        #endregion

        #region グラフの表示設定：private メソッド

        /// <summary>
        /// グラフの系列を設定します。
        /// </summary>
        /// <param name="xItem">横軸に表示する項目</param>
        /// <param name="yItem">第１縦軸に表示する項目</param>
        /// <param name="y2Item">第２縦軸に表示する項目</param>
        private void SetupGraphSeries(GraphAxisItem xItem, GraphAxisItem yItem, GraphAxisItem y2Item)
        {
            // Xが指定されていない場合とY1とY2が指定されていない場合はエラー
            if (xItem == GraphAxisItem.Blank ||
                (yItem == GraphAxisItem.Blank && y2Item == GraphAxisItem.Blank))
            {
                // Without an X item, or with both Y items blank, nothing is plotted and the chart
                // stays cleared.
                return;
            }

            // 横軸に基づくデータをセットアップ
            switch (xItem)
            {
                // Angle and Time both live in the angle table, because both are columns filled
                // from the same AngleDetails list, row for row.
                case GraphAxisItem.Angle:     // 電気角
                case GraphAxisItem.Time:      // 時刻
                    // The same method group is assigned to both delegates; the delegate type
                    // chooses the (item, column) overload for the shared data and the (index,
                    // item, column) overload for per-element data.
                    _chtGraph.DataSource = _graphDataAngle;
                    _fillGraphData = FillGraphDataAngle;
                    _fillGraphElementData = FillGraphDataAngle;
                    break;

                case GraphAxisItem.Io:        // 出力電流
                    _chtGraph.DataSource = _graphDataIo;
                    _fillGraphData = FillGraphDataIo;
                    _fillGraphElementData = FillGraphDataIo;
                    break;

                case GraphAxisItem.Fc:        // スイッチング周波数
                    _chtGraph.DataSource = _graphDataFc;
                    _fillGraphData = FillGraphDataFc;
                    _fillGraphElementData = FillGraphDataFc;
                    break;

                case GraphAxisItem.Tr1Rg:     // Tr1ゲート抵抗
                case GraphAxisItem.Tr1RgOn:   // Tr1ターンオン側ゲート抵抗
                case GraphAxisItem.Tr1RgOff:  // Tr1ターンオフ側ゲート抵抗
                case GraphAxisItem.Tr2Rg:     // Tr2ゲート抵抗
                case GraphAxisItem.Tr2RgOn:   // Tr2ターンオン側ゲート抵抗
                case GraphAxisItem.Tr2RgOff:  // Tr2ターンオフ側ゲート抵抗
                    // The Rg table is reset on every setup because its rows come from RgDetails
                    // for the selected Rg item, and FillGraphData never refills a column that
                    // already exists.
                    _graphDataRg.Reset();
                    _chtGraph.DataSource = _graphDataRg;
                    _fillGraphData = FillGraphDataRg;
                    _fillGraphElementData = FillGraphDataRg;
                    break;

                // For any other X item the DataSource and both fill delegates stay as they were
                // last set.
                default:
                    break;
            }

            // 第１縦軸に基づくデータと系列をセットアップ
            SetupGraphSeries(xItem, yItem, false);
            // 第２縦軸に基づくデータと系列をセットアップ
            SetupGraphSeries(xItem, y2Item, true);
        }

        /// <summary>
        /// グラフの系列を設定します。
        /// </summary>
        /// <param name="xItem">横軸に表示する項目</param>
        /// <param name="yItem">縦軸に表示する項目</param>
        /// <param name="isSecondary">第２縦軸に表示する場合はtrue、第１縦軸に表示する場合はfalse</param>
        private void SetupGraphSeries(GraphAxisItem xItem, GraphAxisItem yItem, bool isSecondary = false)
        {
            // Each Y axis is handled on its own, so a Blank item simply leaves that axis without
            // series.
            switch (yItem)
            {
                case GraphAxisItem.Blank:    // 選択しない
                    break;

                // The current series are always plotted against electrical angle, whatever X item
                // is passed in.
                case GraphAxisItem.Current:    // 電流
                    SetupCurrentGraphSeries(xItem, isSecondary);
                    break;

                // All of these items produce one series per circuit element through the
                // per-element AddSeries.
                case GraphAxisItem.PowerLoss:    // 損失
                case GraphAxisItem.TemperatureAverage:    // 平均温度
                case GraphAxisItem.TemperatureRiseAverage:    // 平均温度上昇
                case GraphAxisItem.TemperatureRipple:    // 温度幅
                case GraphAxisItem.TemperatureRiseRipple:    // 温度上昇幅
                case GraphAxisItem.TemperatureRippleDelta:    // 温度幅差
                case GraphAxisItem.TemperatureRippleMax:    // 温度幅ピーク
                case GraphAxisItem.TemperatureRiseRippleMax:    // 温度上昇幅ピーク
                case GraphAxisItem.TcMax:     // チップ温度
                    SetupCommonGraphSeries(xItem, yItem, isSecondary);
                    break;

                // The maximum output current uses its own table and rebinds the chart's DataSource
                // itself.
                case GraphAxisItem.CurrentMax:    // 最大出力電流
                    SetupFcAndIoGraphSeries(xItem, isSecondary);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// 系列を追加します。
        /// </summary>
        /// <param name="seriesName">系列名</param>
        /// <param name="xItem">横軸に表示する項目</param>
        /// <param name="yItem">縦軸に表示する項目</param>
        /// <param name="isSecondary">第２縦軸に表示する場合はtrue、第１縦軸に表示する場合はfalse</param>
        private void AddSeries(string seriesName, GraphAxisItem xItem, GraphAxisItem yItem, bool isSecondary = false)
        {
            // 系列を追加します。名前に含まれている"{0}"部分は消してしまいます。
            var series = _chtGraph.Series.Add(seriesName.Replace("{0} ", "   "));

            // Each series is a line at the default border width and goes on the secondary Y axis
            // only when requested.
            series.ChartType = SeriesChartType.Line;
            series.BorderWidth = GraphSeriesDefaultBorderWidth;
            if (isSecondary)
            {
                series.YAxisType = AxisType.Secondary;
            }

            // Column names are the enum names, e.g. X = Angle and Y = Current give columns "Angle"
            // and "Current"; series that share an X item therefore share one X column.
            var xItemName = xItem.ToString();
            var yItemName = yItem.ToString();

            series.XValueMember = xItemName;
            // _fillGraphData was chosen by the X-axis switch, and it adds the column only when it
            // is not already present.
            _fillGraphData(xItem, xItemName);

            series.YValueMembers = yItemName;
            _fillGraphData(yItem, yItemName);
        }

        /// <summary>
        /// 系列を追加します。
        /// </summary>
        /// <param name="seriesName">系列名</param>
        /// <param name="xItem">横軸に表示する項目</param>
        /// <param name="yItem">縦軸に表示する項目</param>
        /// <param name="elementName">素子名</param>
        /// <param name="elementIndex">素子のインデックス</param>
        /// <param name="isSecondary">第２縦軸に表示する場合はtrue、第１縦軸に表示する場合はfalse</param>
        private void AddSeries(string seriesName, GraphAxisItem xItem, GraphAxisItem yItem, string elementName, int elementIndex, bool isSecondary = false)
        {
            // 一時的な対策として、チョッパー回路（他社製）のモジュールを使用したときには
            // 該当する名前の素子を結果表示で除外します。
            if (View.CircuitType == CircuitType.Chopper)
            {
                // In a chopper circuit, series for these element names are dropped before any
                // series or column is created.
                if (elementName == Constants.CircuitElementNames.Tr2 ||
                    elementName == Constants.CircuitElementNames.Tr3 ||
                    elementName == Constants.CircuitElementNames.Tr5 ||
                    elementName == Constants.CircuitElementNames.Di1 ||
                    elementName == Constants.CircuitElementNames.Di4 ||
                    elementName == Constants.CircuitElementNames.Di6)
                {
                    return;
                }
            }

            // IF(ENG-P)RC-IGBT、IF（ENG-P）スペーサタイプ、IFDモジュール、超小型モジュール、IAモジュール、 フルモールドモジュール シリーズ
            // E-seriesのRC-IGBTやMOSFETを使用しているとき
            var module = AppEnvironments.ModuleData.FindModule(View.CircuitView.Module1Name, View.CircuitView.Module1TchValue);
            // With an RC-IGBT or MOSFET module, any element whose name contains "Di" is skipped
            // unless the circuit is a chopper.
            if (module.SwitchingElement == SwitchingElement.RCIGBT || module.SwitchingElement == SwitchingElement.MOSFET)
            {
                // 3Lの場合はダイオードの結果なし
                if (View.CircuitType != CircuitType.Chopper && elementName.Contains("Di"))
                {
                    return;
                }
            }

            // The element name is formatted into the resource text at its {0} placeholder.
            var series = _chtGraph.Series.Add(string.Format(seriesName, elementName));

            series.ChartType = SeriesChartType.Line;
            series.BorderWidth = GraphSeriesDefaultBorderWidth;
            // The series Tag carries the element name.
            series.Tag = elementName;

            if (isSecondary)
            {
                series.YAxisType = AxisType.Secondary;
            }

            var xItemName = xItem.ToString();
            // The Y column is prefixed with the element name, e.g. "Tr1" plus PowerLoss gives
            // "Tr1PowerLoss", so every element gets its own column in the shared table while the X
            // column stays shared.
            var yItemName = elementName + yItem.ToString();

            series.XValueMember = xItemName;
            _fillGraphData(xItem, xItemName);

            series.YValueMembers = yItemName;
            // elementIndex is the position in CircuitElementResults, so the element fill reads
            // that element's detail list.
            _fillGraphElementData(elementIndex, yItem, yItemName);
        }

        /// <summary>
        /// 電流の系列を設定します。
        /// </summary>
        /// <param name="xItem">横軸に表示する項目</param>
        /// <param name="isSecondary">第２縦軸に表示する場合はtrue、第１縦軸に表示する場合はfalse</param>
        private void SetupCurrentGraphSeries(GraphAxisItem xItem, bool isSecondary = false)
        {
            // 何もしない場合は電流の系列は必ず追加されます
            AddSeries(
                Resources.GraphSeries_Current,
                GraphAxisItem.Angle,
                GraphAxisItem.Current,
                isSecondary);

            // Circuits other than choppers show only the total current series added above.
            if (View.CircuitType != CircuitType.Chopper)
            {
                return;
            }

            // 他の回路方式では存在しない素子が存在しているので、
            // 素子ごとに系列を追加できるか判断しながら処理を進めます。
            for (int i = 0; i < View.SimulationResult.CircuitElementResults.Count; i++)
            {
                // The index i is passed along so the fill method reads this element's own
                // AngleDetails.
                var elementResult = View.SimulationResult.CircuitElementResults[i];

                var elementName = elementResult.Name;

                // Tr1, Tr4 and Tr6 get a TrIo series and Di2, Di3 and Di5 get a DiIo series, all
                // against electrical angle; other elements get no current series.
                if (elementName == Constants.CircuitElementNames.Tr1 ||
                    elementName == Constants.CircuitElementNames.Tr4 ||
                    elementName == Constants.CircuitElementNames.Tr6)
                {
                    // Filled through _fillGraphElementData, as chosen by the X-axis switch.
                    AddSeries(
                        Resources.GraphSeries_Current,
                        GraphAxisItem.Angle,
                        GraphAxisItem.TrIo,
                        elementName,
                        i,
                        isSecondary);
                }
                if (elementName == Constants.CircuitElementNames.Di2 ||
                    elementName == Constants.CircuitElementNames.Di3 ||
                    elementName == Constants.CircuitElementNames.Di5)
                {
                    AddSeries(
                        Resources.GraphSeries_Current,
                        GraphAxisItem.Angle,
                        GraphAxisItem.DiIo,
                        elementName,
                        i,
                        isSecondary);
                }
            }
        }

        /// <summary>
        /// 共通の系列を設定します。
        /// </summary>
        /// <param name="xItem">横軸に表示する項目</param>
        /// <param name="yItem">縦軸に表示する項目</param>
        /// <param name="isSecondary">第２縦軸に表示する場合はtrue、第１縦軸に表示する場合はfalse</param>
        private void SetupCommonGraphSeries(GraphAxisItem xItem, GraphAxisItem yItem, bool isSecondary = false)
        {
            // 各素子の系列を追加します
            for (int i = 0; i < View.SimulationResult.CircuitElementResults.Count; i++)
            {
                // Each element result adds one series, with the Y column named "<element><item>".
                var elementResult = View.SimulationResult.CircuitElementResults[i];

                var elementName = elementResult.Name;

                switch (yItem)
                {
                    case GraphAxisItem.PowerLoss:
                        {
                            //正弦波出力時の出力電流指定に対応した表示
                            if (xItem == GraphAxisItem.Io && View.CircuitType == CircuitType.Sinusoidal)
                            {
                                // For sinusoidal output with Io on X, the X column becomes
                                // IoSine_1 when the current unit is "Apeak" and IoSine_2
                                // otherwise. Because xItem is reassigned, later elements in the
                                // loop reuse the replaced item.
                                xItem = View.ConditionView.IoValueUnit == "Apeak" ? GraphAxisItem.IoSine_1 : GraphAxisItem.IoSine_2;
                            }
                            
                            // The power-loss series then plots against the possibly replaced X
                            // column.
                            AddSeries(
                                Resources.GraphSeries_PowerLoss,
                                xItem,
                                GraphAxisItem.PowerLoss,
                                elementName,
                                i,
                                isSecondary);
                        }
                        break;

                    // The remaining cases differ only in title resource and Y item; each adds one
                    // series for the current element on the requested axis.
                    case GraphAxisItem.TemperatureRipple:
                        AddSeries(
                            Resources.GraphSeries_TemperatureRipple,
                            xItem,
                            GraphAxisItem.TemperatureRipple,
                            elementName,
                            i,
                            isSecondary);
                        break;

                    case GraphAxisItem.TemperatureRiseRipple:
                        AddSeries(
                            Resources.GraphSeries_TemperatureRiseRipple,
                            xItem,
                            GraphAxisItem.TemperatureRiseRipple,
                            elementName,
                            i,
                            isSecondary);
                        break;

                    case GraphAxisItem.TemperatureRippleDelta:
                        AddSeries(
                            Resources.GraphSeries_TemperatureRippleDelta,
                            xItem,
                            GraphAxisItem.TemperatureRippleDelta,
                            elementName,
                            i,
                            isSecondary);
                        break;

                    case GraphAxisItem.TemperatureRippleMax:
                        AddSeries(
                            Resources.GraphSeries_TemperatureRippleMax,
                            xItem,
                            GraphAxisItem.TemperatureRippleMax,
                            elementName,
                            i,
                            isSecondary);
                        break;

                    case GraphAxisItem.TemperatureRiseRippleMax:
                        AddSeries(
                            Resources.GraphSeries_TemperatureRiseRippleMax,
                            xItem,
                            GraphAxisItem.TemperatureRiseRippleMax,
                            elementName,
                            i,
                            isSecondary);
                        break;

                    case GraphAxisItem.TemperatureAverage:
                        AddSeries(
                            Resources.GraphSeries_TemperatureAverage,
                            xItem,
                            GraphAxisItem.TemperatureAverage,
                            elementName,
                            i,
                            isSecondary);
                        break;

                    case GraphAxisItem.TemperatureRiseAverage:
                        AddSeries(
                            Resources.GraphSeries_TemperatureRiseAverage,
                            xItem,
                            GraphAxisItem.TemperatureRiseAverage,
                            elementName,
                            i,
                            isSecondary);
                        break;

                    case GraphAxisItem.TcMax:
                        AddSeries(
                            Resources.GraphSeries_TcMax,
                            xItem,
                            GraphAxisItem.TcMax,
                            elementName,
                            i,
                            isSecondary);
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 周波数と出力電流の系列を設定します。
        /// </summary>
        /// <param name="xItem">横軸に表示する項目</param>
        /// <param name="isSecondary">第２縦軸に表示する場合はtrue、第１縦軸に表示する場合はfalse</param>
        private void SetupFcAndIoGraphSeries(GraphAxisItem xItem, bool isSecondary = false)
        {
            // Rebinds the chart to the second Io table, replacing the table chosen by the X-axis
            // switch; the fill delegates are bypassed and FillGraphDataIo2 is called directly.
            _chtGraph.DataSource = _graphDataIo2;

            // 他の回路方式では存在しない素子が存在しているので、
            // 素子ごとに系列を追加できるか判断しながら処理を進めます。
            for (int i = 0; i < View.SimulationResult.CircuitElementResults.Count; i++)
            {
                var elementResult = View.SimulationResult.CircuitElementResults[i];

                var elementName = elementResult.Name;

                // 一時的な対策として、チョッパー回路（他社製）のモジュールを使用したときには
                // 該当する名前の素子を結果表示で除外します。
                if (View.CircuitType == CircuitType.Chopper)
                {
                    // Same chopper exclusion as in AddSeries, using continue so the remaining
                    // elements are still processed.
                    if (elementName == Constants.CircuitElementNames.Tr2 ||
                        elementName == Constants.CircuitElementNames.Tr3 ||
                        elementName == Constants.CircuitElementNames.Tr5 ||
                        elementName == Constants.CircuitElementNames.Di1 ||
                        elementName == Constants.CircuitElementNames.Di4 ||
                        elementName == Constants.CircuitElementNames.Di6)
                    {
                        continue;
                    }
                }

                // IF(ENG-P)RC-IGBT、IF（ENG-P）スペーサタイプ、IFDモジュール、超小型モジュール、IAモジュール、 フルモールドモジュール シリーズ
                // E-seriesのRC-IGBTやMOSFETを使用しているとき
                var module = AppEnvironments.ModuleData.FindModule(View.CircuitView.Module1Name, View.CircuitView.Module1TchValue);
                if (module.SwitchingElement == SwitchingElement.RCIGBT || module.SwitchingElement == SwitchingElement.MOSFET)
                {
                    // 3Lの場合はダイオードの結果なし
                    if (View.CircuitType != CircuitType.Chopper && elementName.Contains("Di"))
                    {
                        continue;
                    }
                }

                // The series title is the current-max resource text with the element name put in
                // at {0}.
                var series = _chtGraph.Series.Add(string.Format(Resources.GraphSeries_CurrentMax, elementName));

                series.ChartType = SeriesChartType.Line;
                series.BorderWidth = GraphSeriesDefaultBorderWidth;
                series.Tag = elementName;

                if (isSecondary)
                {
                    series.YAxisType = AxisType.Secondary;
                }

                // The roles are reversed compared with AddSeries: the X column is per element
                // (e.g. "Tr1Fc") while the Y column "CurrentMax" is shared by all elements.
                var xItemName = elementName + xItem.ToString();
                var yItemName = GraphAxisItem.CurrentMax.ToString();

                series.XValueMember = xItemName;
                // The element overload fills the X column from this element's IoDetails2, and only
                // for the Fc item.
                FillGraphDataIo2(i, xItem, xItemName);

                series.YValueMembers = yItemName;
                // The shared Y column is filled once, from SimulationResult.IoDetails2; later
                // elements find it already present.
                FillGraphDataIo2(GraphAxisItem.CurrentMax, yItemName);
            }
        }

        #endregion

        #region グラフの表示設定：private メソッド

        /// <summary>
        /// 横軸の最小値の確定図ときの処理を行います。
        /// </summary>
        private void ConfirmGraphAxisXMinRange()
        {
            double minRangeValue;
            // Text that parses becomes the limit, e.g. "12.5" gives 12.5; text that does not parse
            // gives null and clears the stored limit.
            double? minRange = (PowerLossSim.Utility.ConvertUtility.TryParseAsDouble(_txtGraphAxisXMinRange.Text, out minRangeValue) ? (double?)minRangeValue : null);

            // The stored limit is only applied once SetupGraphAxes runs again.
            GraphAxisXMinRange = minRange;
            SetupGraphAxes();
        }

        /// <summary>
        /// 横軸の最大値の確定図ときの処理を行います。
        /// </summary>
        private void ConfirmGraphAxisXMaxRange()
        {
            double maxRangeValue;
            // Same as the X minimum: a parsed value or null is stored, then the axes are rebuilt.
            double? maxRange = (PowerLossSim.Utility.ConvertUtility.TryParseAsDouble(_txtGraphAxisXMaxRange.Text, out maxRangeValue) ? (double?)maxRangeValue : null);

            GraphAxisXMaxRange = maxRange;
            SetupGraphAxes();
        }

        /// <summary>
        /// 左軸の最小値の確定図ときの処理を行います。
        /// </summary>
        private void ConfirmGraphAxisYMinRange()
        {
            double minRangeValue;
            // Left-axis minimum: a parsed value or null, then SetupGraphAxes reapplies it.
            double? minRange = (PowerLossSim.Utility.ConvertUtility.TryParseAsDouble(_txtGraphAxisYMinRange.Text, out minRangeValue) ? (double?)minRangeValue : null);

            GraphAxisYMinRange = minRange;
            SetupGraphAxes();
        }

        /// <summary>
        /// 左軸の最大値の確定図ときの処理を行います。
        /// </summary>
        private void ConfirmGraphAxisYMaxRange()
        {
            double maxRangeValue;
            // Left-axis maximum, handled the same way as the other limits.
            double? maxRange = (PowerLossSim.Utility.ConvertUtility.TryParseAsDouble(_txtGraphAxisYMaxRange.Text, out maxRangeValue) ? (double?)maxRangeValue : null);

            GraphAxisYMaxRange = maxRange;
            SetupGraphAxes();
        }

        /// <summary>
        /// 右軸の最小値の確定図ときの処理を行います。
        /// </summary>
        private void ConfirmGraphAxisY2MinRange()
        {
            double minRangeValue;
            // Right-axis minimum, handled the same way as the other limits.
            double? minRange = (PowerLossSim.Utility.ConvertUtility.TryParseAsDouble(_txtGraphAxisY2MinRange.Text, out minRangeValue) ? (double?)minRangeValue : null);

            GraphAxisY2MinRange = minRange;
            SetupGraphAxes();
        }

        /// <summary>
        /// 右軸の最大値の確定図ときの処理を行います。
        /// </summary>
        private void ConfirmGraphAxisY2MaxRange()
        {
            double maxRangeValue;
            // Right-axis maximum, handled the same way as the other limits.
            double? maxRange = (PowerLossSim.Utility.ConvertUtility.TryParseAsDouble(_txtGraphAxisY2MaxRange.Text, out maxRangeValue) ? (double?)maxRangeValue : null);

            GraphAxisY2MaxRange = maxRange;
            SetupGraphAxes();
        }

        #endregion

        #region グラフデータ生成：private メソッド

        /// <summary>
        /// グラフのデータを生成します。
        /// </summary>
        /// <param name="axisItem">横軸と縦軸の項目</param>
        /// <param name="sources">グラフのデータを生成するために必要な要素のリスト</param>
        /// <param name="destDataTable">生成先のデータテーブル</param>
        /// <param name="destColumnName">生成先の列の名前</param>
        /// <param name="getValueMethod">グラフのデータを生成する方法</param>
        private void FillGraphData(GraphAxisItem axisItem, IList sources, DataTable destDataTable, string destColumnName, Func<int, object> getValueMethod)
        {
            // An existing column is left as it is, so several series sharing one X column fill it
            // only once, and its values are not refreshed until the table is reset.
            if (destDataTable.Columns.Contains(destColumnName))
            {
                return;
            }

            // Values returned by getValueMethod are stored in a decimal column;
            // GetGraphAxisValueRange relies on this type.
            destDataTable.Columns.Add(destColumnName, typeof(decimal));
            for (int i = 0; i < sources.Count; i++)
            {
                // Rows are added on demand, so the table grows to the longest source. For example,
                // a 3-item source in a 5-row table fills rows 0 to 2 and leaves rows 3 and 4 null
                // for that column.
                if (destDataTable.Rows.Count <= i)
                {
                    destDataTable.Rows.Add(destDataTable.NewRow());
                }

                // The generator is called once per source index, so row i holds item i of the
                // source.
                destDataTable.Rows[i][destColumnName] = getValueMethod(i);
            }
        }

        /// <summary>
        /// グラフデータ(AngleChartData)を生成します。
        /// </summary>
        /// <param name="axisItem">項目</param>
        /// <param name="destColumnName">生成先の列の名前</param>
        private void FillGraphDataAngle(GraphAxisItem axisItem, string destColumnName)
        {
            // Stays null for items that have no case below.
            Func<int, object> generateValue = null;
            switch (axisItem)
            {
                case GraphAxisItem.Angle:
                    // The lambdas read View.SimulationResult when FillGraphData calls them,
                    // mapping row i to AngleDetails[i].
                    generateValue = (index) => View.SimulationResult.AngleDetails[index].AngleValue;
                    break;
                case GraphAxisItem.Time:
                    generateValue = (index) => View.SimulationResult.AngleDetails[index].TimeValue;
                    break;
                case GraphAxisItem.Current:
                    generateValue = (index) => View.SimulationResult.AngleDetails[index].CurrentValue;
                    break;
            }

            // The shared AngleDetails list sets the row count for these columns.
            FillGraphData(axisItem, View.SimulationResult.AngleDetails, _graphDataAngle, destColumnName, generateValue);
        }

        /// <summary>
        /// グラフデータ(AngleChartData)を生成します。
        /// </summary>
        /// <param name="circuitElementIndex">回路素子のインデックス</param>
        /// <param name="axisItem">項目</param>
        /// <param name="destColumnName">生成先の列の名前</param>
        private void FillGraphDataAngle(int circuitElementIndex, GraphAxisItem axisItem, string destColumnName)
        {
            Func<int, object> generateValue = null;

            // The element is captured once, so every lambda below reads this element's
            // AngleDetails.
            var element = View.SimulationResult.CircuitElementResults[circuitElementIndex];

            switch (axisItem)
            {
                case GraphAxisItem.Current:
                    generateValue = (index) => element.AngleDetails[index].CurrentValue;
                    break;
                case GraphAxisItem.PowerLoss:
                    generateValue = (index) => element.AngleDetails[index].PowerLossValue;
                    break;
                case GraphAxisItem.TemperatureAverage:
                    generateValue = (index) => element.AngleDetails[index].TemperatureAverageValue;
                    break;
                case GraphAxisItem.TemperatureRiseAverage:
                    generateValue = (index) => element.AngleDetails[index].TemperatureRiseAverageValue;
                    break;
                case GraphAxisItem.TemperatureRipple:
                    generateValue = (index) => element.AngleDetails[index].TemperatureRippleValue;
                    break;
                case GraphAxisItem.TemperatureRiseRipple:
                    generateValue = (index) => element.AngleDetails[index].TemperatureRiseRippleValue;
                    break;
                // TrIo and DiIo both read NewCurrentValue; their columns differ only by the
                // element-name prefix given by AddSeries.
                case GraphAxisItem.TrIo:
                    generateValue = (index) => element.AngleDetails[index].NewCurrentValue;
                    break;
                case GraphAxisItem.DiIo:
                    generateValue = (index) => element.AngleDetails[index].NewCurrentValue;
                    break;
            }

            // This element's AngleDetails decides how many rows this column fills.
            FillGraphData(axisItem, element.AngleDetails, _graphDataAngle, destColumnName, generateValue);
        }

        /// <summary>
        /// グラフデータ(IoChartData)を生成します。
        /// </summary>
        /// <param name="axisItem">項目</param>
        /// <param name="destColumnName">生成先の列の名前</param>
        private void FillGraphDataIo(GraphAxisItem axisItem, string destColumnName)
        {
            Func<int, object> generateValue = null;
            switch (axisItem)
            {
                // Io and both IoSine items take IoValue, each into its own column named after the
                // item.
                case GraphAxisItem.Io:
                case GraphAxisItem.IoSine_1:
                case GraphAxisItem.IoSine_2:
                    generateValue = (index) => View.SimulationResult.IoDetails[index].IoValue;
                    break;
            }

            // Rows follow SimulationResult.IoDetails.
            FillGraphData(axisItem, View.SimulationResult.IoDetails, _graphDataIo, destColumnName, generateValue);
        }

        /// <summary>
        /// グラフデータ(IoChartData)を生成します。
        /// </summary>
        /// <param name="circuitElementIndex">回路素子のインデックス</param>
        /// <param name="axisItem">項目</param>
        /// <param name="destColumnName">生成先の列の名前</param>
        private void FillGraphDataIo(int circuitElementIndex, GraphAxisItem axisItem, string destColumnName)
        {
            Func<int, object> generateValue = null;

            // Per-element Io data comes from this element's IoDetails, filling the
            // "<element><item>" column.
            var element = View.SimulationResult.CircuitElementResults[circuitElementIndex];
            switch (axisItem)
            {
                case GraphAxisItem.PowerLoss:
                    generateValue = (index) => element.IoDetails[index].PowerLossValue;
                    break;
                case GraphAxisItem.TemperatureAverage:
                    generateValue = (index) => element.IoDetails[index].TemperatureAverageValue;
                    break;
                case GraphAxisItem.TemperatureRiseAverage:
                    generateValue = (index) => element.IoDetails[index].TemperatureRiseAverageValue;
                    break;
                case GraphAxisItem.TemperatureRippleDelta:
                    generateValue = (index) => element.IoDetails[index].TemperatureRippleDeltaValue;
                    break;
                case GraphAxisItem.TemperatureRippleMax:
                    generateValue = (index) => element.IoDetails[index].TemperatureRippleMaxValue;
                    break;
                case GraphAxisItem.TemperatureRiseRippleMax:
                    generateValue = (index) => element.IoDetails[index].TemperatureRiseRippleMaxValue;
                    break;
                case GraphAxisItem.TcMax:
                    generateValue = (index) => element.IoDetails[index].TcMaxValue;
                    break;
            }

            // This element's IoDetails decides how many rows are filled.
            FillGraphData(axisItem, element.IoDetails, _graphDataIo, destColumnName, generateValue);
        }

        /// <summary>
        /// グラフデータ(IoChartData2)を生成します。
        /// </summary>
        /// <param name="axisItem">項目</param>
        /// <param name="destColumnName">生成先の列の名前</param>
        private void FillGraphDataIo2(GraphAxisItem axisItem, string destColumnName)
        {
            Func<int, object> generateValue = null;
            switch (axisItem)
            {
                case GraphAxisItem.CurrentMax:
                    // The shared CurrentMax column takes IoValue from the result-level IoDetails2.
                    generateValue = (index) => View.SimulationResult.IoDetails2[index].IoValue;
                    break;

            }

            // Rows follow SimulationResult.IoDetails2 in the second Io table.
            FillGraphData(axisItem, View.SimulationResult.IoDetails2, _graphDataIo2, destColumnName, generateValue);
        }

        /// <summary>
        /// グラフデータ(IoChartData2)を生成します。
        /// </summary>
        /// <param name="circuitElementIndex">回路素子のインデックス</param>
        /// <param name="axisItem">項目</param>
        /// <param name="destColumnName">生成先の列の名前</param>
        private void FillGraphDataIo2(int circuitElementIndex, GraphAxisItem axisItem, string destColumnName)
        {
            Func<int, object> generateValue = null;

            var element = View.SimulationResult.CircuitElementResults[circuitElementIndex];
            switch (axisItem)
            {
                case GraphAxisItem.Fc:
                    // Only the Fc item is supported here; it reads this element's IoDetails2
                    // FcValue as the per-element X value.
                    generateValue = (index) => element.IoDetails2[index].FcValue;
                    break;
            }

            // The per-element X column length follows this element's IoDetails2.
            FillGraphData(axisItem, element.IoDetails2, _graphDataIo2, destColumnName, generateValue);
        }

        /// <summary>
        /// グラフデータ(FcChartData)を生成します。
        /// </summary>
        /// <param name="axisItem">項目</param>
        /// <param name="destColumnName">生成先の列の名前</param>
        private void FillGraphDataFc(GraphAxisItem axisItem, string destColumnName)
        {
            Func<int, object> generateValue = null;
            switch (axisItem)
            {
                case GraphAxisItem.Fc:
                    // The Fc X column comes from the result-level FcDetails.
                    generateValue = (index) => View.SimulationResult.FcDetails[index].FcValue;
                    break;
            }

            // Rows follow SimulationResult.FcDetails.
            FillGraphData(axisItem, View.SimulationResult.FcDetails, _graphDataFc, destColumnName, generateValue);
        }

        /// <summary>
        /// グラフデータ(FcChartData)を生成します。
        /// </summary>
        /// <param name="circuitElementIndex">回路素子のインデックス</param>
        /// <param name="axisItem">項目</param>
        /// <param name="destColumnName">生成先の列の名前</param>
        private void FillGraphDataFc(int circuitElementIndex, GraphAxisItem axisItem, string destColumnName)
        {
            Func<int, object> generateValue = null;

            // Per-element Fc data supports loss and the two average-temperature items.
            var element = View.SimulationResult.CircuitElementResults[circuitElementIndex];
            switch (axisItem)
            {
                case GraphAxisItem.PowerLoss:
                    generateValue = (index) => element.FcDetails[index].PowerLossValue;
                    break;
                case GraphAxisItem.TemperatureAverage:
                    generateValue = (index) => element.FcDetails[index].TemperatureAverageValue;
                    break;
                case GraphAxisItem.TemperatureRiseAverage:
                    generateValue = (index) => element.FcDetails[index].TemperatureRiseAverageValue;
                    break;
            }

            // This element's FcDetails decides how many rows are filled.
            FillGraphData(axisItem, element.FcDetails, _graphDataFc, destColumnName, generateValue);
        }

        /// <summary>
        /// グラフデータ(RgChartData)を生成します。
        /// </summary>
        /// <param name="axisItem">項目</param>
        /// <param name="destColumnName">生成先の列の名前</param>
        private void FillGraphDataRg(GraphAxisItem axisItem, string destColumnName)
        {
            Func<int, object> generateValue = null;
            // グラフで指定したRgアイテムのアドレス保持用に、新たにrgItem変数を定義する
            GraphAxisItem rgItem = View.Graph.AxisXItem;

            // Every Rg item on X reads from RgDetails keyed by the current X item, e.g. Tr1RgOn
            // reads RgDetails[Tr1RgOn].
            switch (axisItem)
            {
                case GraphAxisItem.Tr1Rg:
                case GraphAxisItem.Tr1RgOn:
                case GraphAxisItem.Tr1RgOff:
                case GraphAxisItem.Tr2Rg:
                case GraphAxisItem.Tr2RgOn:
                case GraphAxisItem.Tr2RgOff:
                    generateValue = (index) => View.SimulationResult.RgDetails[rgItem][index].RgValue;
                    break;
            }

            // The row count comes from the detail list for the selected Rg item.
            FillGraphData(axisItem, View.SimulationResult.RgDetails[rgItem], _graphDataRg, destColumnName, generateValue);
        }

        /// <summary>
        /// グラフデータ(RgChartData)を生成します。
        /// </summary>
        /// <param name="circuitElementIndex">回路素子のインデックス</param>
        /// <param name="axisItem">項目</param>
        /// <param name="destColumnName">生成先の列の名前</param>
        private void FillGraphDataRg(int circuitElementIndex, GraphAxisItem axisItem, string destColumnName)
        {
            Func<int, object> generateValue = null;

            // The element is captured so the lambdas below read its RgDetails for the selected X
            // item.
            var element = View.SimulationResult.CircuitElementResults[circuitElementIndex];
            // グラフで指定したRgアイテムのアドレス保持用に、新たにrgItem変数を定義する
            var rgItem = View.Graph.AxisXItem;

            // Per-element Rg data supports loss, average temperatures and the ripple delta and
            // peak items.
            switch (axisItem)
            {
                case GraphAxisItem.PowerLoss:
                    generateValue = (index) => element.RgDetails[rgItem][index].PowerLossValue;
                    break;
                case GraphAxisItem.TemperatureAverage:
                    generateValue = (index) => element.RgDetails[rgItem][index].TemperatureAverageValue;
                    break;
                case GraphAxisItem.TemperatureRiseAverage:
                    generateValue = (index) => element.RgDetails[rgItem][index].TemperatureRiseAverageValue;
                    break;
                case GraphAxisItem.TemperatureRippleDelta:
                    generateValue = (index) => element.RgDetails[rgItem][index].TemperatureRippleDeltaValue;
                    break;
                case GraphAxisItem.TemperatureRippleMax:
                    generateValue = (index) => element.RgDetails[rgItem][index].TemperatureRippleMaxValue;
                    break;
                case GraphAxisItem.TemperatureRiseRippleMax:
                    generateValue = (index) => element.RgDetails[rgItem][index].TemperatureRiseRippleMaxValue;
                    break;
            }

            // This element's list for the selected Rg item decides how many rows are filled.
            FillGraphData(axisItem, element.RgDetails[rgItem], _graphDataRg, destColumnName, generateValue);
        }

        #endregion

        #region レイアウトの調整：protected メソッド

        /// <summary>
        /// 指定したコントロールを指定した親コントロールに対して中央寄せを行います。
        /// </summary>
        /// <param name="baseControl">基準となるコントロール</param>
        /// <param name="targetControl">中央寄せするコントロール</param>
        private void LayoutCenter(Control baseControl, Control targetControl)
        {
            // Integer division centres the control; a 400-wide base and a 150-wide target give
            // Left = 125, and a target larger than the base gets a negative offset.
            targetControl.Left = (baseControl.Width - targetControl.Width) / 2;
            targetControl.Top = (baseControl.Height - targetControl.Height) / 2;
        }

        /// <summary>
        /// 選択回路コントロールのレイアウトを調整します。
        /// </summary>
        private void LayoutSelectionCircuitCtrl()
        {
            if (_ucSelectionCircuit == null)
            {
                return;
            }

            // The six-step and sinusoidal circuit controls are centred on the size of their
            // Picture rather than on the whole control.
            if (_ucSelectionCircuit is SixStepsCircuitCtrl)
            {
                SixStepsCircuitCtrl control = (SixStepsCircuitCtrl)_ucSelectionCircuit;
                // Uses the three-argument LayoutCenter, which also lifts the picture slightly.
                LayoutCenter(_pnlSelectionCircuit, _ucSelectionCircuit, control.Picture);
            }
            else if (_ucSelectionCircuit is SinusoidalCircuitCtrl)
            {
                SinusoidalCircuitCtrl control = (SinusoidalCircuitCtrl)_ucSelectionCircuit;
                LayoutCenter(_pnlSelectionCircuit, _ucSelectionCircuit, control.Picture);
            }
            else
            {
                // Any other control type is centred on its own size.
                LayoutCenter(_pnlSelectionCircuit, _ucSelectionCircuit);
            }
        }

        /// <summary>
        /// 指定したコントロールを指定した親コントロールに対して中央寄せを行います。
        /// 結果グラフ画面中央に表示される図(荷重点-ケース温度関係式グラフや、結果表示に出てくる図)を、結果ラベルに被らないように表示するメソッド
        /// </summary>
        /// <param name="baseControl">基準となるコントロール</param>
        /// <param name="targetControl">中央寄せするコントロール</param>
        /// <param name="pictureControl">画像コントロール</param>
        private void LayoutCenter(Control baseControl, Control targetControl, Control pictureControl)
        {
            // Centres on the picture's size, then raises the result by 20 pixels; for example, a
            // 300-high base and a 200-high picture give Top = 30.
            targetControl.Left = (baseControl.Width - pictureControl.Width) / 2;
            targetControl.Top = (baseControl.Height - pictureControl.Height) / 2 - 20;
        }

        /// <summary>
        /// 条件画面の回路コントロールのレイアウトを調整します。
        /// </summary>
        private void LayoutConditionCircuitCtrl()
        {
            if (_ucConditionCircuit == null)
            {
                return;
            }

            // After centring, the control is moved down by half the name label's height, e.g. 12
            // pixels for a 24-pixel label.
            LayoutCenter(_pnlConditionCircuit, _ucConditionCircuit);

            _ucConditionCircuit.Top += _lblConditionCircuitName.Height / 2;
        }

        /// <summary>
        /// 結果画面の回路コントロールのレイアウトを調整します。
        /// </summary>
        private void LayoutResultCircuitCtrl()
        {
            if (_ucResultCircuit == null)
            {
                return;
            }

            // Same centring and label offset as the condition-screen circuit.
            LayoutCenter(_pnlResultCircuit, _ucResultCircuit);

            _ucResultCircuit.Top += _lblResultCircuitName.Height / 2;
        }

        /// <summary>
        /// グラフ画面の回路コントロールのレイアウトを調整します。
        /// </summary>
        private void LayoutGraphCircuitCtrl()
        {
            if (_ucGraphCircuit == null)
            {
                return;
            }

            // Same centring and label offset for the graph-screen circuit.
            LayoutCenter(_pnlGraphCircuit, _ucGraphCircuit);

            _ucGraphCircuit.Top += _lblGraphCircuitName.Height / 2;
        }

        /// <summary>
        /// ラジオボタンのレイアウトを調整します。
        /// </summary>
        /// <param name="rdoModulation">調整対象となるラジオボタン</param>
        /// <param name="grpModulation">調整対象となるラジオボタンが含まれるグループボックス</param>
        private void LayoutModulationRadioButton(RadioButton rdoModulation, GroupBox grpModulation)
        {
            // Until the default locations have been recorded, the button is left where it is.
            if (_defaultLocations == null)
            {
                return;
            }

            // Both origins are taken in screen coordinates so their difference is the group box's
            // offset from the tab page's origin.
            var tabOriginScreenLocation = _tabpCircuit.PointToScreen(new Point(0, 0));
            var groupOriginScreenLocation = grpModulation.PointToScreen(new Point(0, 0));

            var offsetX = groupOriginScreenLocation.X - tabOriginScreenLocation.X;
            var offsetY = groupOriginScreenLocation.Y - tabOriginScreenLocation.Y;

            // The recorded default location is shifted by that offset. For example, a group at
            // screen (110, 240) and a tab at (10, 40) give an offset of (100, 200), so a default
            // of (5, 20) becomes (105, 220).
            var originalDefaultLocation = _defaultLocations[rdoModulation];

            rdoModulation.Left = offsetX + originalDefaultLocation.X;
            rdoModulation.Top = offsetY + originalDefaultLocation.Y;
        }

        /// <summary>
        /// テキストボックスのレイアウトを調整します。
        /// </summary>
        /// <param name="txtBox">調整対象となるテキストボックス</param>
        /// <param name="BackColor">調整対象となるテキストボックスの背景色</param>
        private void LayoutColChgTextBox(TextBox txtBox, Color BackColor)
        {
            // Only the background colour is changed; size and position stay as they are.
            txtBox.BackColor = BackColor;
        }

        #endregion

        #region 入力画面の処理：private メソッド

        /// <summary>
        /// 設計ファイルの読み込みの処理を行います。
        /// </summary>
        private void LoadDesign()
        {
            // Cancel stops before the file dialog. Yes saves first, and loading stops if the save
            // does not complete.
            var saveConfirmResult = ConfirmSaveDesign();
            switch (saveConfirmResult)
            {
                case DialogResult.Cancel:
                    return;
                case DialogResult.Yes:
                    if (!SaveDesign())
                    {
                        return;
                    }
                    break;
                default:    // DialogResult.No
                    break;
            }

            // Closing the file dialog without OK ends loading with nothing changed.
            if (_ofdDesignFile.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            // A failed load is reported through ShowCommandResult; a successful load shows nothing
            // here.
            var result = View.TryLoad(_ofdDesignFile.FileName);
            if (result.Failed)
            {
                ShowCommandResult(result);
            }
        }

		/// <summary>
		/// 設計ファイルの読み込みの処理を行います。フルオープン対応版
		/// </summary>
		public void LoadDesignFullOpen(string strSourcePath)
		{
			// Loads the given path directly, with no save prompt and no file dialog.
			var result = View.TryLoad(strSourcePath);
			if (result.Failed)
			{
				ShowCommandResult(result);
			}
		}

		#endregion

		#region メニュー操作：private メソッド

		/// <summary>
		/// 設計ファイルの保存の処理を行います。
		/// </summary>
		private bool SaveDesign()
		{
			// TrySelectSaveFilePath is handed to View.Save as an OutFunc delegate.
			OutFunc<string, bool> ShowSuccessMessage = TrySelectSaveFilePath;

			// Returns false when View.Save returns true and true otherwise; LoadDesign goes on to
			// its file dialog only when this returns true.
			if (View.Save(ShowSuccessMessage))
			{
				return false;
			}

			return true;
		}

		#endregion
	}
}
