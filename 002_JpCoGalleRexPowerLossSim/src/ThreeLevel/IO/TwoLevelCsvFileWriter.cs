/*
 * Builds the "TrCondition" block of a two-level CSV export from a design view, its module data and
 * its simulation results, and returns the StringBuilder for the caller to append. One of four
 * layouts is chosen in order: a column per transistor condition view for HighSideChopping or
 * TwoPhase2 modulation, a fixed Tr1/Di2/Di3-Di5/Tr4-Tr6 table for MotorLock, two columns for a
 * chopper circuit with a second module, and a single column otherwise. Each layout writes the same
 * rows in the same order, Name, Data@Tj, Rg(on), Rg(off), three Rth rows, Tc and ΔTc-s, each
 * ending in a line break. Junction data comes from AppEnvironments.ModuleData.FindModule, looked
 * up with the circuit view's module names and Tch values.
 */
using System.Collections.Generic;
using System.Text;
using Jp.Co.GalleRex.PowerLossSim.Models;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Views;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.IO
{
	internal class TwoLevelCsvFileWriter
	{
		/// <summary>
		/// Condition values are written as the strings stored in the view, and result values
		/// through their default formatting; the "Ω" and "Δ" in the labels are written as they
		/// stand.
		/// </summary>
		public StringBuilder CreateTrConditionText(TwoLevelDesignView designView
			, IList<GraphSeriesView> graphSeriesViews = null
			)
		{
			var builder = new StringBuilder();
			var graph = designView.Graph;

			// シミュレーション条件
			builder.Append("TrCondition")
				.AppendLine();

			// 変調方式がhighside,twophase2のとき
			if (designView.ModulationType == ModulationType.HighSideChopping
				|| designView.ModulationType == ModulationType.TwoPhase2)
			{
				// Name
				builder.Append("Name");
				// One cell per condition view, so the width of this row and of the Rg and Rth rows
				// follows TransistorConditionViews.Count.
				foreach (var conditionView in designView.ConditionView.TransistorConditionViews)
				{
					builder.AppendFormat(",{0}", conditionView.Name);
				}
				builder.AppendLine();

				// Data@Tj
				builder.Append("Data@Tj");
				// The lookup result is read without a null check, so module 1 must be present in
				// the module data for this layout.
				var targetModule = AppEnvironments.ModuleData.FindModule(
					designView.CircuitView.Module1Name,
					designView.CircuitView.Module1TchValue);
				builder.AppendFormat(",{0}", targetModule.BaseInfo.TchValue);
				// 2アームの場合は、2個目もセット
				// ただし、2アームが１in１の場合でTr1側の値に整合性がなくなるため、
				// この項目はTr2側の値より取得する
				if (designView.ConditionView.TransistorConditionViews.Count == 2)
				{
					var targetModule2 = AppEnvironments.ModuleData.FindModule(
						designView.CircuitView.Module2Name,
						designView.CircuitView.Module2TchValue);
					// Example with two views: when module 1 is OneInOne or OneInOneDiode the row
					// is "Data@Tj,<module 1 Tch>,<module 2 Tch>", otherwise module 1's value is
					// written twice; with any other view count the row has one value only.
					if (targetModule.Segment == ModuleSegment.OneInOne || targetModule.Segment == ModuleSegment.OneInOneDiode)
					{
						builder.AppendFormat(",{0}", targetModule2.BaseInfo.TchValue);
					}
					else
					{
						builder.AppendFormat(",{0}", targetModule.BaseInfo.TchValue);
					}
				}
				builder.AppendLine();

				// Rg(on)
				builder.Append("Rg(on)(Ω)");
				foreach (var subView in designView.ConditionView.TransistorConditionViews)
				{
					// The comparison is an exact string match: "9999" becomes "-", while any other
					// text, such as "10", is copied as is.
					if (subView.RgOnValue == "9999") { builder.Append(",-"); }
					else { builder.AppendFormat(",{0}", subView.RgOnValue); }
				}
				builder.AppendLine();

				// Rg(off)
				builder.Append("Rg(off)(Ω)");
				foreach (var subView in designView.ConditionView.TransistorConditionViews)
				{
					if (subView.RgOffValue == "9999") { builder.Append(",-"); }
					else { builder.AppendFormat(",{0}", subView.RgOffValue); }
				}
				builder.AppendLine();

				// Rth(Tr)
				builder.Append("Rth(Tr)(K/W)/Arm");
				foreach (var subView in designView.ConditionView.TransistorConditionViews)
				{
					builder.AppendFormat(",{0}", subView.RthTrValue);
				}
				builder.AppendLine();

				// Rth(Di)
				builder.Append("Rth(Di)(K/W)/Arm");
				foreach (var subView in designView.ConditionView.TransistorConditionViews)
				{
					builder.AppendFormat(",{0}", subView.RthDiValue);
				}
				builder.AppendLine();

				// Rth(c-s)
				builder.Append("Rth(c-s)(K/W)/Arm");
				foreach (var subView in designView.ConditionView.TransistorConditionViews)
				{
					builder.AppendFormat(",{0}", subView.RthCSValue);
				}
				builder.AppendLine();

				// Tc
				var transistorResults = new List<TransistorSimulationResult>();
				int[] indexes = { 0, 3, 5 };
				if (designView.ModulationType == ModulationType.MotorLock)
				{
					for (int i = 0; i < 3; i++)
					{
						transistorResults.Add(designView.SimulationResult.TransistorResults[indexes[i]]);
					}
				}
				else
				{
					// The Tc and ΔTc-s rows read TransistorResults[0] and [1], so the results need
					// at least two entries even when only one condition view wrote cells above.
					for (int i = 0; i < 2; i++)
					{
						transistorResults.Add(designView.SimulationResult.TransistorResults[i]);
					}
				}
				// Both result rows walk the same transistorResults list, so their columns line up
				// one to one.
				builder.Append("Tc(degC)");
				foreach (var result in transistorResults)
				{
					builder.AppendFormat(",{0}", result.TcValue);
				}
				builder.AppendLine();

				// ΔTc-s
				builder.Append("ΔTc-s(degC)");
				foreach (var result in transistorResults)
				{
					builder.AppendFormat(",{0}", result.DeltaTcsValue);
				}
				builder.AppendLine();
			}
			else if (designView.ModulationType == ModulationType.MotorLock)
			{
				// Name
				builder.AppendFormat(
					"{0},{1},{2},{3},{4}",
					"Name",
					"Tr1",
					"Di2",
					"Di3/Di5",
					"Tr4/Tr6"
					)
					.AppendLine();

				// Data@Tj
				var targetModule1 = AppEnvironments.ModuleData.FindModule(
					designView.CircuitView.Module1Name,
					designView.CircuitView.Module1TchValue);
				// Module 1 must be found because its BaseInfo is read directly, whereas module 2
				// may be missing and is checked for null below.
				var targetModule2 = AppEnvironments.ModuleData.FindModule(
					designView.CircuitView.Module2Name,
					designView.CircuitView.Module2TchValue);

				string v1, v2, v3, v4;
				// Columns 1 and 3 (Tr1, Di3/Di5) come from module 1 and condition view 0, and
				// columns 2 and 4 (Di2, Tr4/Tr6) from module 2 and view 1, so the Data@Tj, Rg and
				// Rth rows repeat each pair.
				v1 = v3 = targetModule1.BaseInfo.TchValue.ToString();

				// Without module 2 its columns repeat module 1's value: a module 1 Tch of 150 and
				// no module 2 give "Data@Tj,150,150,150,150".
				v2 = v4 = null == targetModule2 ? v1 : targetModule2.BaseInfo.TchValue.ToString();

				builder.AppendFormat("{0},{1},{2},{3},{4}"
					, "Data@Tj"
					, v1
					, v2
					, v3
					, v4).AppendLine();

				// RgOn(on)
				var rongOnValues = designView.ConditionView.TransistorConditionViews[0];
				// This layout reads TransistorConditionViews[0] and [1] directly, so the view
				// needs at least two condition views.
				var rongOnValues2 = designView.ConditionView.TransistorConditionViews[1];

				v1 = v3 = rongOnValues.RgOnValue == "9999" ? "-" : rongOnValues.RgOnValue;
				v2 = v4 = rongOnValues2.RgOnValue == "9999" ? "-" : rongOnValues2.RgOnValue;

				builder.AppendFormat("{0},{1},{2},{3},{4}"
					, "Rg(on)(Ω)"
					, v1
					, v2
					, v3
					, v4).AppendLine();

				// Rg(off)
				var rgOffValues = designView.ConditionView.TransistorConditionViews[0];
				var rgOffValues2 = designView.ConditionView.TransistorConditionViews[1];

				v1 = v3 = rgOffValues.RgOffValue == "9999" ? "-" : rgOffValues.RgOffValue;
				v2 = v4 = rgOffValues2.RgOffValue == "9999" ? "-" : rgOffValues2.RgOffValue;

				builder.AppendFormat("{0},{1},{2},{3},{4}"
					, "Rg(off)(Ω)"
					, v1
					, v2
					, v3
					, v4).AppendLine();

				// Rth(Tr)
				var rthTrValues = designView.ConditionView.TransistorConditionViews[0];
				var rthTrValues2 = designView.ConditionView.TransistorConditionViews[1];

				v1 = v3 = rthTrValues.RthTrValue;
				v2 = v4 = rthTrValues2.RthTrValue;

				builder.AppendFormat("{0},{1},{2},{3},{4}"
					, "Rth(Tr)(K/W)/Arm"
					, v1
					, v2
					, v3
					, v4).AppendLine();

				// Rth(Di)
				var rthDiValues = designView.ConditionView.TransistorConditionViews[0];
				var rthDiValues2 = designView.ConditionView.TransistorConditionViews[1];

				v1 = v3 = rthDiValues.RthDiValue;
				v2 = v4 = rthDiValues2.RthDiValue;

				builder.AppendFormat("{0},{1},{2},{3},{4}"
					, "Rth(Di)(K/W)/Arm"
					, v1
					, v2
					, v3
					, v4
					).AppendLine();

				// Rth(c-s)
				var rthCSValues = designView.ConditionView.TransistorConditionViews[0];
				var rthCSValues2 = designView.ConditionView.TransistorConditionViews[1];
				v1 = v3 = rthCSValues.RthCSValue;
				v2 = v4 = rthCSValues2.RthCSValue;

				builder.AppendFormat("{0},{1},{2},{3},{4}"
					, "Rth(c-s)(K/W)/Arm"
					, v1
					, v2
					, v3
					, v4
					).AppendLine();

				// Tc
				v1 = designView.SimulationResult.TransistorResults[0].TcValue.ToString();
				v2 = designView.SimulationResult.TransistorResults[1].TcValue.ToString();
				v3 = designView.SimulationResult.TransistorResults[2].TcValue.ToString();
				v4 = designView.SimulationResult.TransistorResults[3].TcValue.ToString();

				builder.AppendFormat("{0},{1},{2},{3},{4}"
					, "Tc(degC)"
					, v1
					, v2
					, v3
					, v4).AppendLine();

				// ΔTc-s
				v1 = designView.SimulationResult.TransistorResults[0].DeltaTcsValue.ToString();
				v2 = designView.SimulationResult.TransistorResults[1].DeltaTcsValue.ToString();
				v3 = designView.SimulationResult.TransistorResults[2].DeltaTcsValue.ToString();
				v4 = designView.SimulationResult.TransistorResults[3].DeltaTcsValue.ToString();

				builder.AppendFormat("{0},{1},{2},{3},{4}"
					, "ΔTc-s(K)"
					, v1
					, v2
					, v3
					, v4).AppendLine();
			}
			else if (designView.CircuitType == CircuitType.Chopper
				&& designView.CircuitView.Module2Name != "")
			{
				// Name
				builder.AppendFormat(
					"{0},{1},{2}",
					"Name",
					"Tr1",
					"Di2"
					)
					.AppendLine();

				// Data@Tj
				builder.Append("Data@Tj");
				var targetModule1 = AppEnvironments.ModuleData.FindModule(
					designView.CircuitView.Module1Name,
					designView.CircuitView.Module1TchValue);
				// Both lookups are read without a null check, so both modules must be present in
				// the module data here.
				var targetModule2 = AppEnvironments.ModuleData.FindModule(
					designView.CircuitView.Module2Name,
					designView.CircuitView.Module2TchValue);
				builder.AppendFormat(",{0},{1}", targetModule1.BaseInfo.TchValue, targetModule2.BaseInfo.TchValue);
				builder.AppendLine();

				// Rg(on)
				builder.Append("Rg(on)(Ω)");
				// Views 0 and 1 are checked for "9999" one by one, each giving its own cell.
				if (designView.ConditionView.TransistorConditionViews[0].RgOnValue == "9999") { builder.Append(",-"); }
				else { builder.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[0].RgOnValue); }
				if (designView.ConditionView.TransistorConditionViews[1].RgOnValue == "9999") { builder.Append(",-"); }
				else { builder.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[1].RgOnValue); }
				builder.AppendLine();

				// Rg(off)
				builder.Append("Rg(off)(Ω)");
				if (designView.ConditionView.TransistorConditionViews[0].RgOffValue == "9999") { builder.Append(",-"); }
				else { builder.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[0].RgOffValue); }
				if (designView.ConditionView.TransistorConditionViews[1].RgOffValue == "9999") { builder.Append(",-"); }
				else { builder.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[1].RgOffValue); }
				builder.AppendLine();

				// Rth(Tr)
				builder.AppendFormat("{0},{1},{2}",
					"Rth(Tr)(K/W)/Arm",
					designView.ConditionView.TransistorConditionViews[0].RthTrValue,
					designView.ConditionView.TransistorConditionViews[1].RthTrValue
					)
					.AppendLine();

				// Rth(Di)
				builder.AppendFormat("{0},{1},{2}",
					"Rth(Di)(K/W)/Arm",
					designView.ConditionView.TransistorConditionViews[0].RthDiValue,
					designView.ConditionView.TransistorConditionViews[1].RthDiValue
					)
					.AppendLine();

				// Rth(c-s)
				builder.AppendFormat("{0},{1},{2}",
					"Rth(c-s)(K/W)/Arm",
					designView.ConditionView.TransistorConditionViews[0].RthCSValue,
					designView.ConditionView.TransistorConditionViews[1].RthCSValue
					)
					.AppendLine();

				// Tc
				builder.AppendFormat("{0},{1},{2}",
					"Tc(degC)",
					designView.SimulationResult.TransistorResults[0].TcValue,
					designView.SimulationResult.TransistorResults[1].TcValue
					)
					.AppendLine();

				// ΔTc-s
				builder.AppendFormat("{0},{1},{2}",
					"ΔTc-s",
					designView.SimulationResult.TransistorResults[0].DeltaTcsValue,
					designView.SimulationResult.TransistorResults[1].DeltaTcsValue
					)
					.AppendLine();
			}
			else
			{
				// Name
				builder.AppendFormat(
					"{0},{1}",
					"Name",
					designView.ConditionView.TransistorConditionViews[0].Name
					)
					.AppendLine();

				// Data@Tj
				builder.Append("Data@Tj");
				// The fallback uses only condition view 0, module 1 and result 0; any further
				// views or results are not written.
				var targetModule = AppEnvironments.ModuleData.FindModule(
					designView.CircuitView.Module1Name,
					designView.CircuitView.Module1TchValue);
				builder.AppendFormat(",{0}", targetModule.BaseInfo.TchValue);
				builder.AppendLine();

				// Rg(on)
				builder.Append("Rg(on)(Ω)");
				if (designView.ConditionView.TransistorConditionViews[0].RgOnValue == "9999") { builder.Append(",-"); }
				else { builder.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[0].RgOnValue); }
				builder.AppendLine();

				// Rg(off)
				builder.Append("Rg(off)(Ω)");
				if (designView.ConditionView.TransistorConditionViews[0].RgOffValue == "9999") { builder.Append(",-"); }
				else { builder.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[0].RgOffValue); }
				builder.AppendLine();

				// Rth(Tr)
				builder.AppendFormat("{0},{1}",
					"Rth(Tr)(K/W)/Arm",
					designView.ConditionView.TransistorConditionViews[0].RthTrValue
					)
					.AppendLine();

				// Rth(Di)
				builder.AppendFormat("{0},{1}",
					"Rth(Di)(K/W)/Arm",
					designView.ConditionView.TransistorConditionViews[0].RthDiValue
					)
					.AppendLine();

				// Rth(c-s)
				builder.AppendFormat("{0},{1}",
					"Rth(c-s)(K/W)/Arm",
					designView.ConditionView.TransistorConditionViews[0].RthCSValue
					)
					.AppendLine();

				// Tc
				builder.AppendFormat("{0},{1}",
					"Tc(degC)",
					designView.SimulationResult.TransistorResults[0].TcValue
					)
					.AppendLine();

				// ΔTc-s
				builder.AppendFormat("{0},{1}",
					"ΔTc-s",
					designView.SimulationResult.TransistorResults[0].DeltaTcsValue
					)
					.AppendLine();
			}
			// The block ends with a line break after the ΔTc-s row, so whatever the caller appends
			// next starts on a new line.
			return builder;
		}
	}
}
