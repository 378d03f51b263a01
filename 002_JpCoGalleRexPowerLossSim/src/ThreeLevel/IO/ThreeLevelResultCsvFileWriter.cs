/*
 * Builds a CSV report of a three-level circuit simulation from a design view and saves it as a
 * UTF-8 file. Write checks its arguments, has CreateBodyText build the whole text in one
 * StringBuilder, then passes the text to WriteToFile. The body has a fixed order: a module-name
 * row, the circuit type, the common conditions, and the transistor condition text from
 * ThreeLevelCsvFileWriter. After those come a module-total row, then transistor rows and diode
 * rows with one column per element. For ANPC circuits the result elements are renamed and
 * reordered first, and this changes the names stored on the design view's own simulation result.
 */
using Jp.Co.GalleRex.PowerLossSim.Models;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Views;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.IO
{
    /// <summary>
    /// 3レベルシミュレーション結果CSVファイルの書き出し
    /// </summary>
    public class ThreeLevelResultCsvFileWriter
    {
        /// <summary>
        /// 3レベルシミュレーション結果CSVファイルの書き出し
        /// </summary>
        /// <param name="destFilePath">出力先ファイルパス</param>
        /// <param name="designView">3レベル設計ビューオブジェクト</param>
        public void Write(
            string destFilePath, ThreeLevelDesignView designView)
        {
            // Both arguments are checked before any text is built, so a null argument throws
            // ArgumentNullException and no file is created or truncated.
            if (destFilePath == null)
            {
                throw new ArgumentNullException("destFilePath");
            }

            if (designView == null)
            {
                throw new ArgumentNullException("designView");
            }

            // The full text is built in memory first, so an exception while building leaves any
            // existing destination file untouched.
            string bodyText = CreateBodyText(designView);
            // The file is opened only once the body text is complete.
            WriteToFile(destFilePath, bodyText);
        }

        /// <summary>
        /// 本文の作成
        /// </summary>
        /// <param name="designView">3レベル設計ビューオブジェクト</param>
        /// <returns>CSV本文</returns>
        public string CreateBodyText(ThreeLevelDesignView designView)
        {
            // One builder collects every row, and each row is ended with AppendLine. Numbers
            // inserted by AppendFormat are formatted with the current culture.
            var work = new StringBuilder();
            var chart = designView.Graph;

            // モジュール名
            ThreeLevelCsvFileWriter fileWriter;
            // For NPC type 1, the module-name row has six name columns: module1, module2, module2
            // again or blank, module1 again or blank, module5, and module5 again or blank. For
            // example, if module2 and module5 are OneInOne and module1 is not, the row is "Type
            // Name,A,B,B,,E,E".
            if (designView.CircuitType == CircuitType.ThreePhaseNpcType1)
            {
                // Each module is looked up by the name and Tch value held on the circuit view.
                var module1 =
                AppEnvironments.ModuleData.FindModule
                (
                    designView.CircuitView.Module1Name,
                    designView.CircuitView.Module1TchValue
                );

                var module2 =
                    AppEnvironments.ModuleData.FindModule
                    (
                        designView.CircuitView.Module2Name,
                        designView.CircuitView.Module2TchValue
                    );

                var module5 =
                AppEnvironments.ModuleData.FindModule
                (
                    designView.CircuitView.Module5Name,
                    designView.CircuitView.Module5TchValue
                );

                work.AppendFormat("Type Name,{0}", module1.Name);
                work.AppendFormat(",{0}", module2.Name);

                // When the segment is OneInOne the name is repeated in the next column. Otherwise
                // a single comma writes an empty cell, so later columns keep their position.
                if (module2.Segment == ModuleSegment.OneInOne)
                {
                    work.AppendFormat(",{0}", module2.Name);
                }
                else
                {
                    work.Append(",");
                }

                if (module1.Segment == ModuleSegment.OneInOne)
                {
                    work.AppendFormat(",{0}", module1.Name);
                }
                else
                {
                    work.Append(",");
                }
                work.AppendFormat(",{0}", module5.Name);

                if (module5.Segment == ModuleSegment.OneInOne)
                {
                    work.AppendFormat(",{0}", module5.Name);
                }
                else
                {
                    work.Append(",");
                }

            }
            else if (designView.CircuitType == CircuitType.ThreePhaseNpcType2)
            {
                // For NPC type 2, only modules 1 and 2 are looked up. The row is module1, module2,
                // then module2 or blank, then module1 three times with no segment check.
                var module1 =
                AppEnvironments.ModuleData.FindModule
                (
                    designView.CircuitView.Module1Name,
                    designView.CircuitView.Module1TchValue
                );

                var module2 =
                    AppEnvironments.ModuleData.FindModule
                    (
                        designView.CircuitView.Module2Name,
                        designView.CircuitView.Module2TchValue
                    );

                work.AppendFormat("Type Name,{0}", module1.Name);
                work.AppendFormat(",{0}", module2.Name);

                if (module2.Segment == ModuleSegment.OneInOne)
                {
                    work.AppendFormat(",{0}", module2.Name);
                }
                else
                {
                    work.Append(",");
                }


                work.AppendFormat(",{0}", module1.Name);
                work.AppendFormat(",{0}", module1.Name);
                work.AppendFormat(",{0}", module1.Name);
            }
            else
            {
                // Any other circuit type, ANPC included, uses modules 1 and 3. If module3 is
                // OneInOne the row reads "Type Name,A,C,C,A", and otherwise "Type Name,A,C,,A".
                var module1 =
                AppEnvironments.ModuleData.FindModule
                (
                    designView.CircuitView.Module1Name,
                    designView.CircuitView.Module1TchValue
                );

                var module3 =
                    AppEnvironments.ModuleData.FindModule
                    (
                        designView.CircuitView.Module3Name,
                        designView.CircuitView.Module3TchValue
                    );

                work.AppendFormat("Type Name,{0}", module1.Name);
                work.AppendFormat(",{0}", module3.Name);

                if (module3.Segment == ModuleSegment.OneInOne)
                {
                    work.AppendFormat(",{0}", module3.Name);
                }
                else
                {
                    work.Append(",");
                }
                work.AppendFormat(",{0}", module1.Name);
            }
            // This ends the module-name row. Each following condition row is one "label,value"
            // pair, and the Ts row takes its value from TcValue.
            work.AppendLine();
            // 回路種別
            work.AppendFormat
            (
                "Circuit type,{0}",
                ResourceUtility.GetCircuitName(designView.CircuitType)
            ).AppendLine();

            // 共通条件
            work.Append("CommonCondition").AppendLine();

            // Vcc
            work.AppendFormat
            (
                "Vcc(V),{0}", designView.ConditionView.VccValue
            ).AppendLine();

            // Io
            work.AppendFormat
            (
                "Io(Arms),{0}", designView.ConditionView.IoValue
            ).AppendLine();

            // PF
            work.AppendFormat
            (
                "PF,{0}", designView.ConditionView.PfValue
            ).AppendLine();

            // M
            work.AppendFormat
            (
                "M,{0}", designView.ConditionView.MValue
            ).AppendLine();

            // Fc
            work.AppendFormat
            (
                "Fc(kHz),{0}", designView.ConditionView.FcValue
            ).AppendLine();

            // Fo
            work.AppendFormat
            (
                "Fo(Hz),{0}", designView.ConditionView.FoValue
            ).AppendLine();

            // Ts
            work.AppendFormat
            (
                "Ts(℃),{0}", designView.ConditionView.TcValue
            ).AppendLine();

            // Tj max
            work.AppendFormat
            (
                "Tj max(℃),{0}", designView.ConditionView.TjValue
            ).AppendLine();

            // 条件式
            fileWriter = new ThreeLevelCsvFileWriter();
            // The condition text is appended exactly as returned, with no separator added here.
            // Any line break before the Module Total row must therefore come from that text.
            work.Append(fileWriter.CreateTrConditionText(designView));

            // This list is filled further down, once the circuit type decides the element order.
            var trList = new List<TransistorSimulationResult>();
            // The Module Total row writes power values with no segment check. For NPC type 1 they
            // are Module1, Module2, Module2, Module1, Module5, in that order.
            if (designView.CircuitType == CircuitType.ThreePhaseNpcType1)
            {
                work.AppendFormat
               (
                   "Module Total,{0}",
                   designView.CircuitView.Module1PValue
               );

                work.AppendFormat
                (
                    ",{0}", designView.CircuitView.Module2PValue
                );
                work.AppendFormat
                (
                    ",{0}", designView.CircuitView.Module2PValue
                );
                work.AppendFormat
                (
                    ",{0}", designView.CircuitView.Module1PValue
                );
                work.AppendFormat
                (
                    ",{0}", designView.CircuitView.Module5PValue
                ).AppendLine();
            }
            else if (designView.CircuitType == CircuitType.ThreePhaseNpcType2)
            {
                // For NPC type 2 the values are Module1, Module2, Module2, Module1.
                work.AppendFormat
               (
                   "Module Total,{0}",
                   designView.CircuitView.Module1PValue
               );

                work.AppendFormat
                (
                    ",{0}", designView.CircuitView.Module2PValue
                );
                work.AppendFormat
                (
                    ",{0}", designView.CircuitView.Module2PValue
                );
                work.AppendFormat
                (
                    ",{0}", designView.CircuitView.Module1PValue
                ).AppendLine();
            }
            else
            {
                // For all other types the values are Module1, Module3, Module3, Module1.
                work.AppendFormat
                (
                    "Module Total,{0}",
                    designView.CircuitView.Module1PValue
                );

                work.AppendFormat
                (
                    ",{0}", designView.CircuitView.Module3PValue
                );
                work.AppendFormat
                (
                    ",{0}", designView.CircuitView.Module3PValue
                );
                work.AppendFormat
                (
                    ",{0}", designView.CircuitView.Module1PValue
                ).AppendLine();
            }

            // シミュレーション結果:トランジスタ
            work.Append("TrResult").AppendLine();
            // For ANPC, the transistor results at indexes 0, 2, 3, 1 are written in that order and
            // renamed Tr1 to Tr4 to match. The renaming acts on the result objects held by the
            // design view, so the new names remain after export. Fewer than four results makes the
            // indexing throw.
            if (designView.CircuitType == CircuitType.ThreePhaseAnpc)
            {
                designView.SimulationResult.TransistorResults[0].Name = "Tr1";
                designView.SimulationResult.TransistorResults[2].Name = "Tr2";
                designView.SimulationResult.TransistorResults[3].Name = "Tr3";
                designView.SimulationResult.TransistorResults[1].Name = "Tr4";

                trList.Add(designView.SimulationResult.TransistorResults[0]);
                trList.Add(designView.SimulationResult.TransistorResults[2]);
                trList.Add(designView.SimulationResult.TransistorResults[3]);
                trList.Add(designView.SimulationResult.TransistorResults[1]);
            }
            else
            {
               // Other circuit types keep the results' own order and names. ToList builds a new
               // list, but it holds the same result objects.
               trList =designView.SimulationResult.TransistorResults.ToList();
            }
            

            // Diodes use the same 0, 2, 3, 1 mapping, named Di1 to Di4, so transistor and diode
            // columns line up by position.
            var diList = new List<DiodeSimulationResult>();
            if (designView.CircuitType == CircuitType.ThreePhaseAnpc)
            {
                designView.SimulationResult.DiodeResults[0].Name = "Di1";
                designView.SimulationResult.DiodeResults[2].Name = "Di2";
                designView.SimulationResult.DiodeResults[3].Name = "Di3";
                designView.SimulationResult.DiodeResults[1].Name = "Di4";

                diList.Add(designView.SimulationResult.DiodeResults[0]);
                diList.Add(designView.SimulationResult.DiodeResults[2]);
                diList.Add(designView.SimulationResult.DiodeResults[3]);
                diList.Add(designView.SimulationResult.DiodeResults[1]);
            }
            else
            {
                diList = designView.SimulationResult.DiodeResults.ToList();
            }

            // Name
            work.Append("Name");
            // Each row below is a label followed by one comma-separated value per element in
            // trList order. Every row therefore has the same column count, and an empty list
            // yields just the label.
            foreach (var tr in trList)
            {
                work.AppendFormat(",{0}", tr.Name);
            }
            work.AppendLine();

            // P_sum
            work.Append("P_sum(W)");
            foreach (var tr in trList)
            {
                work.AppendFormat(",{0}", tr.PValue);
            }
            work.AppendLine();

            // SW
            work.Append("SW(W)");
            foreach (var tr in trList)
            {
                work.AppendFormat(",{0}", tr.SwValue);
            }
            work.AppendLine();

            // DC
            work.Append("DC(W)");
            foreach (var tr in trList)
            {
                work.AppendFormat(",{0}", tr.DcValue);
            }
            work.AppendLine();

            // SW(On)
            work.Append("SW(On)(W)");
            foreach (var tr in trList)
            {
                work.AppendFormat(",{0}", tr.SwOnValue);
            }
            work.AppendLine();

            // SW(Off)
            work.Append("SW(Off)(W)");
            foreach (var tr in trList)
            {
                work.AppendFormat(",{0}", tr.SwOffValue);
            }
            work.AppendLine();

            // 外付けダイオードがある場合
            if (designView.SimulationResult.TransistorResults[0]
                .Module.IsUnited)
            {
                // These extra rows appear only when the module of the first original transistor
                // result is united. That element alone decides the rows for every column.
                if (designView.SimulationResult.TransistorResults[0]
                    .Module.SwitchingElement == SwitchingElement.MOSFET)
                {
                    // SDダイオード損失
                    work.Append("DC(S-D)(W)");
                }
                else if (designView.SimulationResult.TransistorResults[0]
                    .Module.SwitchingElement == SwitchingElement.RCIGBT)
                {
                    // Diダイオード損失
                    work.Append("DC(Di)(W)");
                }
                foreach (var tr in trList)
                {
                    // The MOSFET and RCIGBT labels both head the same DCSDValue property. For any
                    // other switching element no label is written, but the value cells still
                    // follow.
                    work.AppendFormat(",{0}", tr.DCSDValue);
                }
                work.AppendLine();

                // エラー
                work.Append("Err(W)");
                // The Err row is also written only for united modules, directly after the DC(S-D)
                // or DC(Di) row.
                foreach (var tr in trList)
                {
                    work.AppendFormat(",{0}", tr.ErrValue);
                }
                work.AppendLine();
            }

            // ΔTj-c_Ave
            work.Append("ΔTj-c_Ave(K)");
            // The four thermal rows are always written, whatever the module type.
            foreach (var tr in trList)
            {
                work.AppendFormat(",{0}", tr.TjCAveValue);
            }
            work.AppendLine();

            // Tj_Ave
            work.Append("Tj_Ave(℃)");
            foreach (var tr in trList)
            {
                work.AppendFormat(",{0}", tr.TjAveValue);
            }
            work.AppendLine();

            // ΔTj-c_Max
            work.Append("ΔTj-c_Max(K)");
            foreach (var tr in trList)
            {
                work.AppendFormat(",{0}", tr.TjCMaxValue);
            }
            work.AppendLine();

            // Tj_Max
            work.Append("Tj_Max(℃)");
            foreach (var tr in trList)
            {
                work.AppendFormat(",{0}", tr.TjMaxValue);
            }
            work.AppendLine();

            // シミュレーション結果：FWDi
            work.Append("DiResult").AppendLine();

            // Name
            work.Append("Name");
            // The diode block has Name, P_sum, SW and DC, then the same four thermal rows. It has
            // no switching on/off split and no united-module rows.
            foreach (var di in diList)
            {
                work.AppendFormat(",{0}", di.Name);
            }
            work.AppendLine();

            // P_sum
            work.Append("P_sum(W)");
            foreach (var di in diList)
            {
                work.AppendFormat(",{0}", di.PValue);
            }
            work.AppendLine();

            // SW
            work.Append("SW(W)");
            foreach (var di in diList)
            {
                work.AppendFormat(",{0}", di.SwValue);
            }
            work.AppendLine();

            // DC
            work.Append("DC(W)");
            foreach (var di in diList)
            {
                work.AppendFormat(",{0}", di.DcValue);
            }
            work.AppendLine();

            // ΔTj-c_Ave
            work.Append("ΔTj-c_Ave(K)");
            foreach (var di in diList)
            {
                work.AppendFormat(",{0}", di.TjCAveValue);
            }
            work.AppendLine();

            // Tj_Ave
            work.Append("Tj_Ave(℃)");
            foreach (var di in diList)
            {
                work.AppendFormat(",{0}", di.TjAveValue);
            }
            work.AppendLine();

            // ΔTj-c_Max
            work.Append("ΔTj-c_Max(K)");
            foreach (var di in diList)
            {
                work.AppendFormat(",{0}", di.TjCMaxValue);
            }
            work.AppendLine();

            // Tj_Max
            work.Append("Tj_Max(℃)");
            foreach (var di in diList)
            {
                work.AppendFormat(",{0}", di.TjMaxValue);
            }
            work.AppendLine();

            // 文字コード逃げ
            work.Replace("Δ", "Delta");
            work.Replace("℃", "degC");
            work.Replace("Ω", "Ohm");

            // Returning the text lets callers use CreateBodyText alone, without writing a file.
            return work.ToString();
        }

        /// <summary>
        /// テキストをファイルに書き込む
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="text">テキスト</param>
        private void WriteToFile(string filePath, string text)
        {
            // With append set to false, an existing file is overwritten. Encoding.UTF8 makes
            // StreamWriter write a byte order mark first, and the using block flushes and closes
            // the file even if Write throws.
            using (var writer = new StreamWriter(
                filePath, false, Encoding.UTF8))
            {
                writer.Write(text);
            }
        }
    }
}
