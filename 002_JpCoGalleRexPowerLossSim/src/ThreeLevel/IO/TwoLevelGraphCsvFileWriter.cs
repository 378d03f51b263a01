/*
 * Turns a two-level design and its graph series into CSV text and saves it to a file. Write checks
 * its arguments, has CreateBodyText build the whole text in memory, and then writes it out. The
 * text has these parts in order: the module names, the graph name, the common condition rows for
 * the circuit type, Ts and Tj, and the transistor condition block from TwoLevelCsvFileWriter. When
 * there is at least one series, a result block follows in which each series takes two columns, X
 * and Y.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Views;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.IO
{
	/// <summary>
	/// Writes a two-level design and its graph series to one CSV file.
	/// </summary>
	public class TwoLevelGraphCsvFileWriter
	{
		public void Write(string destFilePath
			, TwoLevelDesignView designView, IList<GraphSeriesView> graphSeriesViews)
		{
			if (destFilePath == null) { throw new ArgumentNullException("destFilePath"); }
			if (designView == null) { throw new ArgumentNullException("designView"); }
			if (graphSeriesViews == null) { throw new ArgumentNullException("graphSeriesViews"); }

			// The text is built in full before the file is opened, so an exception while building
			// it leaves any existing file untouched.
			var text = CreateBodyText(designView, graphSeriesViews);
			WriteToFile(destFilePath, text);
		}

		/// <summary>
		/// 本文の作成
		/// </summary>
		public string CreateBodyText(TwoLevelDesignView designView, IList<GraphSeriesView> graphSeriesViews)
		{
			var builder = new StringBuilder();
			var graph = designView.Graph;
			var conditionView = designView.ConditionView;

			builder.AppendFormat("Type Name,{0}"
				, designView.CircuitView.Module1Name);

			// The second module name is appended only when it differs from the empty string. With
			// one module, the row is "Type Name,<Module1Name>".
			if (designView.CircuitView.Module2Name != "")
			{
				builder.AppendFormat(",{0}"
				, designView.CircuitView.Module2Name);
			}

			builder.AppendLine();

			// 図名
			builder.AppendFormat("Graph Name,{0}", graph.Name)
				.AppendLine();

			// 共通条件: the rows of the design's circuit type.
			builder.Append("CommonCondition").AppendLine();
			// Each circuit type writes its own set of rows. A type other than these three writes
			// no rows under CommonCondition, so only Ts and Tj follow it.
			switch (designView.CircuitType)
			{
				case CircuitType.Sinusoidal:
					builder.AppendFormat("Vcc(V),{0}", conditionView.VccValue).AppendLine();
					// The unit label is "Arms" only when IoValueUnit is exactly "Arms". Any other
					// value, including null, is labelled "Apeak".
					builder.AppendFormat("Io({0}),{1}", conditionView.IoValueUnit == "Arms" ? "Arms" : "Apeak", conditionView.IoValue).AppendLine();
					builder.AppendFormat("PF,{0}", conditionView.PfValue).AppendLine();
					builder.AppendFormat("M,{0}", conditionView.MValue).AppendLine();
					builder.AppendFormat("Fc(kHz),{0}", conditionView.FcValue).AppendLine();
					builder.AppendFormat("Fo(Hz),{0}", conditionView.FoValue).AppendLine();
					break;
				case CircuitType.SixSteps:
					builder.AppendFormat("Vcc(V),{0}", conditionView.VccValue).AppendLine();
					builder.AppendFormat("Io(A),{0}", conditionView.IoValue).AppendLine();
					builder.AppendFormat("Fc(kHz),{0}", conditionView.FcValue).AppendLine();
					builder.AppendFormat("Fo(Hz),{0}", conditionView.FoValue).AppendLine();
					builder.AppendFormat("Duty,{0}", conditionView.DutyValue).AppendLine();
					break;
				case CircuitType.Chopper:
					builder.AppendFormat("Vi(V),{0}", conditionView.ViValue).AppendLine();
					builder.AppendFormat("Vo(V),{0}", conditionView.VoValue).AppendLine();
					builder.AppendFormat("Io(A),{0}", conditionView.IoValue).AppendLine();
					builder.AppendFormat("Ii(A),{0}", conditionView.IiValue).AppendLine();
					builder.AppendFormat("Fc(kHz),{0}", conditionView.FcValue).AppendLine();
					builder.AppendFormat("Duty,{0}", conditionView.DutyValue).AppendLine();
					break;
			}
			builder.AppendFormat("Ts(℃),{0}", conditionView.TsValue)
				.AppendLine();
			builder.AppendFormat("Tj(℃),{0}", conditionView.TjValue)
				.AppendLine();
			// シミュレーション条件
			var tmp = new TwoLevelCsvFileWriter();
			// The transistor condition rows are reused from the same method TwoLevelCsvFileWriter
			// uses, so both CSV files have matching condition blocks.
			builder.Append(tmp.CreateTrConditionText(designView, graphSeriesViews));

			if (0 < graphSeriesViews.Count)
			{
				// シミュレーション結果
				builder.Append("Result").AppendLine();
				// Each series gets a name cell and an empty cell, so series A and B give the row
				// "A,,B,".
				for (int i = 0; i < graphSeriesViews.Count; i++)
				{
					var seriesView = graphSeriesViews[i];

					if (0 < i) { builder.Append(","); }
					builder.Append(seriesView.Name);
					builder.AppendFormat(",{0}", string.Empty);
				}
				builder.AppendLine();

				// The X cell of every pair holds the X axis name. The Y cell holds the secondary Y
				// axis name when the series is on the secondary axis, and the primary Y axis name
				// otherwise.
				for (int i = 0; i < graphSeriesViews.Count; i++)
				{
					var seriesView = graphSeriesViews[i];

					if (0 < i) { builder.Append(","); }
					builder.Append(ResourceUtility.GetGraphAxisName(graph.AxisXItem));
					builder.AppendFormat(",{0}"
						, (!seriesView.IsAxisYSecondary ? ResourceUtility.GetGraphAxisName(graph.AxisYItem) : ResourceUtility.GetGraphAxisName(graph.AxisY2Item))
						);
				}
				builder.AppendLine();

				// The row count comes from the first series, as in the three-level writer.
				for (int i = 0; i < graphSeriesViews[0].Points.Count; i++)
				{
					for (int j = 0; j < graphSeriesViews.Count; j++)
					{
						var seriesView = graphSeriesViews[j];

						if (0 < j) { builder.Append(","); }
						// Every series needs at least as many points as the first one, because the
						// row index i is applied to each series' Points.
						builder.Append(seriesView.Points[i].XValue);
						builder.AppendFormat(",{0}", seriesView.Points[i].YValue);
					}

					builder.AppendLine();
				}
			}

			// 文字修正
			builder.Replace("Δ", "Delta");
			// These replacements run over the finished text, so they also change series names and
			// condition values; "Ts(℃)" is written as "Ts(degC)".
			builder.Replace("℃", "degC");
			builder.Replace("Ω", "Ohm");

			return builder.ToString();
		}

		private void WriteToFile(string filePath, string text)
		{
			// Passing false for append overwrites an existing file. Encoding.UTF8 puts a byte
			// order mark at the start of the file.
			using (var writer = new StreamWriter(filePath, false, Encoding.UTF8))
			{
				writer.Write(text);
			}
		}
	}
}
