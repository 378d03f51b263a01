/*
 * Turns a three-level design and its graph series into one CSV text and saves it to disk. Write
 * checks its three arguments, CreateBodyText builds the whole text in memory, and WriteToFile then
 * writes it out in one go. The text runs in a fixed order: module names, graph name, common
 * conditions, the transistor-condition block taken from ThreeLevelCsvFileWriter, and, when any
 * series exist, a result table with two columns per series.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Jp.Co.GalleRex.PowerLossSim.Models;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Views;
using Jp.Co.GalleRex.PowerLossSim.Utility;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.IO
{
	public class ThreeLevelGraphCsvFileWriter
	{
		public void Write(string destFilePath
			, ThreeLevelDesignView designView, IList<GraphSeriesView> graphSeriesViews)
		{
			if (destFilePath == null) { throw new ArgumentNullException("destFilePath"); }
			if (designView == null) { throw new ArgumentNullException("designView"); }
			if (graphSeriesViews == null) { throw new ArgumentNullException("graphSeriesViews"); }

			var text = CreateBodyText(designView, graphSeriesViews);
			WriteToFile(destFilePath, text);
		}

		/// <summary>
		/// 本文の作成
		/// </summary>
		public string CreateBodyText(ThreeLevelDesignView designView, IList<GraphSeriesView> graphSeriesViews)
		{
			var builder = new StringBuilder();
			var graph = designView.Graph;

			builder.AppendFormat("Type Name,{0}"
				, designView.CircuitView.Module1Name);

			// Modules 2, 3 and 5 each add one more cell only when their name is not exactly the
			// empty string, so a design with only module 1 gives the line "Type Name,<module 1
			// name>".
			if (designView.CircuitView.Module2Name != "")
			{
				builder.AppendFormat(",{0}"
				, designView.CircuitView.Module2Name);
			}

			if (designView.CircuitView.Module3Name != "")
			{
				builder.AppendFormat(",{0}"
				, designView.CircuitView.Module3Name);
			}

			if (designView.CircuitView.Module5Name != "")
			{
				builder.AppendFormat(",{0}"
				, designView.CircuitView.Module5Name);
			}

			builder.AppendLine();

			// 図名
			builder.AppendFormat("Graph Name,{0}", graph.Name)
				.AppendLine();

			// 共通条件
			builder.Append("CommonCondition").AppendLine();
			builder.AppendFormat("Vcc(V),{0}", designView.ConditionView.VccValue)
				.AppendLine();
			builder.AppendFormat("Io(Arms),{0}", designView.ConditionView.IoValue)
				.AppendLine();
			builder.AppendFormat("PF,{0}", designView.ConditionView.PfValue)
				.AppendLine();
			builder.AppendFormat("M,{0}", designView.ConditionView.MValue)
				.AppendLine();
			builder.AppendFormat("Fc(kHz),{0}", designView.ConditionView.FcValue)
				.AppendLine();
			builder.AppendFormat("Fo(Hz),{0}", designView.ConditionView.FoValue)
				.AppendLine();
			builder.AppendFormat("Ts(℃),{0}", designView.ConditionView.TcValue)
				.AppendLine();
			builder.AppendFormat("Tj(℃),{0}", designView.ConditionView.TjValue)
				.AppendLine();
			// シミュレーション条件
			var tmp = new ThreeLevelCsvFileWriter();
			// The simulation-condition block comes from
			// ThreeLevelCsvFileWriter.CreateTrConditionText and is appended as returned, so the
			// symbol replacements at the end apply to it as well.
			builder.Append(tmp.CreateTrConditionText(designView));

			// With no series the whole Result block is left out; this check also keeps
			// graphSeriesViews[0] below from being read on an empty list.
			if (0 < graphSeriesViews.Count)
			{
				// シミュレーション結果
				builder.Append("Result").AppendLine();
				for (int i = 0; i < graphSeriesViews.Count; i++)
				{
					var seriesView = graphSeriesViews[i];

					if (0 < i) { builder.Append(","); }
					builder.Append(seriesView.Name);
					// Each series takes two columns, X and Y, so its name is followed by an empty
					// cell: series "A" and "B" give the line "A,,B,".
					builder.AppendFormat(",{0}", string.Empty);
				}
				builder.AppendLine();

				for (int i = 0; i < graphSeriesViews.Count; i++)
				{
					var seriesView = graphSeriesViews[i];

					if (0 < i) { builder.Append(","); }
					builder.Append(ResourceUtility.GetGraphAxisName(graph.AxisXItem));
					// The Y heading uses AxisY2Item for a series on the secondary axis and
					// AxisYItem otherwise, while every X heading uses AxisXItem.
					builder.AppendFormat(",{0}"
						, (!seriesView.IsAxisYSecondary ? ResourceUtility.GetGraphAxisName(graph.AxisYItem) : ResourceUtility.GetGraphAxisName(graph.AxisY2Item))
						);
				}
				builder.AppendLine();

				// The row count comes from the first series only, so every other series needs at
				// least that many points or Points[i] throws, and points past that count are not
				// written.
				for (int i = 0; i < graphSeriesViews[0].Points.Count; i++)
				{
					for (int j = 0; j < graphSeriesViews.Count; j++)
					{
						var seriesView = graphSeriesViews[j];

						if (0 < j) { builder.Append(",");}
						builder.Append(seriesView.Points[i].XValue);
						builder.AppendFormat(",{0}", seriesView.Points[i].YValue);
					}

					builder.AppendLine();
				}
			}

			// 文字修正
			builder.Replace("Δ", "Delta");
			// These replacements run over the whole built text, names and the appended condition
			// block included: "Rg(on)(Ω)" becomes "Rg(on)(Ohm)" and "Tj(℃)" becomes "Tj(degC)".
			builder.Replace("℃", "degC");
			builder.Replace("Ω", "Ohm");

			return builder.ToString();
		}

		private void WriteToFile(string filePath, string text)
		{
			// Passing false overwrites any existing file, and StreamWriter with Encoding.UTF8
			// writes a byte order mark before the text.
			using (var writer = new StreamWriter(filePath, false, Encoding.UTF8))
			{
				writer.Write(text);
			}
		}
	}
}
