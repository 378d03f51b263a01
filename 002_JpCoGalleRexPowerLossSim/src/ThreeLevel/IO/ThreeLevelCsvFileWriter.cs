/*
 * Builds the text of a comma-separated TrCondition sheet for a three-level converter design. Each
 * row has a label in the first column and then one cell per switching element. The method first
 * settles the column order of the transistor and diode results. For ANPC it renames them Tr1–Tr4
 * and Di1–Di4 and reorders them; otherwise it copies them as they are. It then picks one of three
 * layouts by circuit type, looks up modules in AppEnvironments.ModuleData by the names and Tch
 * values on the circuit view, and fills rows from the condition views, the found modules and the
 * ordered results.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Jp.Co.GalleRex.PowerLossSim.Models;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Views;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.IO
{
    /// <summary>
    /// 3レベル電力変換回路 CSVファイル書き込みクラス
    /// </summary>
    internal class ThreeLevelCsvFileWriter
    {
        /// <summary>
        /// TrConditionシート用の文字列を作成
        /// </summary>
        /// <param name="designView">設計データ</param>
        /// <returns>TrConditionシート用の文字列</returns>
        public StringBuilder CreateTrConditionText(ThreeLevelDesignView designView)
        {
            StringBuilder sb = new StringBuilder();
            // The first line holds only the sheet title. Every data row after it starts with its
            // label and ends with AppendLine, so rows are separated by line breaks.
            sb.Append("TrCondition").AppendLine();

            // results holds the transistor results in the column order the Tc and DeltaTc-s rows
            // read by index. The ANPC branch fills this new list, while the other branch replaces
            // it with a copy of the full array.
            List<TransistorSimulationResult> results = new List<TransistorSimulationResult>();
            // For ANPC the result array is read at indexes 0 to 3, so it needs at least four
            // entries. Index 0 becomes Tr1, 2 becomes Tr2, 3 becomes Tr3 and 1 becomes Tr4, so the
            // stored order 0, 1, 2, 3 shows as Tr1, Tr4, Tr2, Tr3.
            if (designView.CircuitType == CircuitType.ThreePhaseAnpc)
            {
                // The names are assigned on the entries held in designView.SimulationResult
                // itself. The new names stay visible to any code that reads the design after this
                // call, and calling the method again writes the same names again.
                designView.SimulationResult.TransistorResults[0].Name = "Tr1";
                designView.SimulationResult.TransistorResults[2].Name = "Tr2";
                designView.SimulationResult.TransistorResults[3].Name = "Tr3";
                designView.SimulationResult.TransistorResults[1].Name = "Tr4";

                // Adding in the order 0, 2, 3, 1 makes results[i] the element just named Tr(i+1).
                // That is the order in which the last layout reads results[0] to results[3].
                results.Add(designView.SimulationResult.TransistorResults[0]);
                results.Add(designView.SimulationResult.TransistorResults[2]);
                results.Add(designView.SimulationResult.TransistorResults[3]);
                results.Add(designView.SimulationResult.TransistorResults[1]);

            }
            else
            {
                // ToList makes a new list in array order. The two NPC layouts read it by fixed
                // indexes, so their Tc and DeltaTc-s columns follow the stored order of
                // TransistorResults.
                results = designView.SimulationResult.TransistorResults.ToList();
            }

            // The diode results get the same treatment as the transistor results, decided by a
            // separate test of the circuit type.
            List<DiodeSimulationResult> diResults = new List<DiodeSimulationResult>();
            if (designView.CircuitType == CircuitType.ThreePhaseAnpc)
            {
                // As with the transistors, the ANPC diode results at indexes 0, 2, 3, 1 are named
                // Di1 to Di4 on the shared entries, so DiodeResults also needs at least four
                // entries.
                designView.SimulationResult.DiodeResults[0].Name = "Di1";
                designView.SimulationResult.DiodeResults[2].Name = "Di2";
                designView.SimulationResult.DiodeResults[3].Name = "Di3";
                designView.SimulationResult.DiodeResults[1].Name = "Di4";

                diResults.Add(designView.SimulationResult.DiodeResults[0]);
                diResults.Add(designView.SimulationResult.DiodeResults[2]);
                diResults.Add(designView.SimulationResult.DiodeResults[3]);
                diResults.Add(designView.SimulationResult.DiodeResults[1]);
            }
            else
            {
                diResults = designView.SimulationResult.DiodeResults.ToList();
            }

            // The type 1 layout writes five cells per row: four columns headed by the condition
            // view names and a fifth headed Di5. The fifth column's Tj and Rg cells come from
            // module5. Its Rth, Tc and DeltaTc-s cells come from index 3, while the fourth column
            // repeats index 0.
            if (designView.CircuitType == CircuitType.ThreePhaseNpcType1)
            {
                // Tjとモジュールデータから求まる素子通流温度
                ModuleEntity module1 = AppEnvironments.ModuleData.FindModule(
                    designView.CircuitView.Module1Name, designView.CircuitView.Module1TchValue);
                // Each FindModule result is dereferenced through BaseInfo with no null check. The
                // names and Tch values on the circuit view must therefore match a module in the
                // loaded module data for this branch to complete.
                ModuleEntity module2 = AppEnvironments.ModuleData.FindModule(
                    designView.CircuitView.Module2Name, designView.CircuitView.Module2TchValue);
                ModuleEntity module5 = AppEnvironments.ModuleData.FindModule(
                    designView.CircuitView.Module5Name, designView.CircuitView.Module5TchValue);

                // 素子通流温度
                sb.AppendFormat("Name,{0}", designView.ConditionView.TransistorConditionViews[0].Name);
                sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[1].Name);
                sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[2].Name);
                // Di5 is a fixed header text rather than a condition view name. It heads the
                // column whose Tj and Rg cells are filled from module5.
                sb.AppendFormat(",{0},Di5", designView.ConditionView.TransistorConditionViews[3].Name).AppendLine();

                // The Tj row pairs modules with columns symmetrically: module1 for the first and
                // fourth columns, module2 for the two middle columns and module5 for Di5.
                // AppendFormat with {0} formats any numeric value using the current thread
                // culture.
                sb.AppendFormat("Data@Tj,{0}", module1.BaseInfo.TchValue);
                sb.AppendFormat(",{0}", module2.BaseInfo.TchValue);
                sb.AppendFormat(",{0}", module2.BaseInfo.TchValue);
                sb.AppendFormat(",{0}", module1.BaseInfo.TchValue);
                sb.AppendFormat(",{0}", module5.BaseInfo.TchValue).AppendLine();

                // Each Rg cell is written as a comma and the value, or as a comma and a dash when
                // the stored text is exactly 9999, so the row keeps one cell per column. For
                // example "10" gives ",10" and "9999" gives ",-". The test is an ordinal string
                // comparison, so "9999.0" would be written as it stands.
                sb.Append("Rg(on)(Ω)");
                if (designView.ConditionView.TransistorConditionViews[0].RgOnValue != "9999")
                {
                    sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[0].RgOnValue);
                }
                else
                {
                    sb.Append(",-");
                }
                if (designView.ConditionView.TransistorConditionViews[1].RgOnValue != "9999")
                {
                    sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[1].RgOnValue);
                }
                else
                {
                    sb.Append(",-");
                }
                if (designView.ConditionView.TransistorConditionViews[2].RgOnValue != "9999")
                {
                    sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[2].RgOnValue);
                }
                else
                {
                    sb.Append(",-");
                }
                if (designView.ConditionView.TransistorConditionViews[3].RgOnValue != "9999")
                {
                    sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[3].RgOnValue);
                }
                else
                {
                    sb.Append(",-");
                }
                // module5's Rg value is turned into text before the same test, so only a value
                // whose text form is exactly 9999 becomes a dash. This fifth cell comes from
                // module data, not from a condition view, because there is no fifth condition view
                // in this layout.
                if (module5.BaseInfo.RgOnValue.ToString() != "9999")
                {
                    sb.AppendFormat(",{0}", module5.BaseInfo.RgOnValue.ToString());
                }
                else
                {
                    sb.Append(",-");
                }
                // Ends the Rg(on) row after five cells, matching the five columns of the Name row.
                sb.AppendLine();

                // Rg(off) repeats the Rg(on) pattern cell for cell: the same four condition views,
                // the same 9999 dash rule and module5 as the fifth source.
                sb.Append("Rg(off)(Ω)");
                if (designView.ConditionView.TransistorConditionViews[0].RgOffValue != "9999")
                {
                    sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[0].RgOffValue);
                }
                else
                {
                    sb.Append(",-");
                }
                if (designView.ConditionView.TransistorConditionViews[1].RgOffValue != "9999")
                {
                    sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[1].RgOffValue);
                }
                else
                {
                    sb.Append(",-");
                }
                if (designView.ConditionView.TransistorConditionViews[2].RgOffValue != "9999")
                {
                    sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[2].RgOffValue);
                }
                else
                {
                    sb.Append(",-");
                }
                if (designView.ConditionView.TransistorConditionViews[3].RgOffValue != "9999")
                {
                    sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[3].RgOffValue);
                }
                else
                {
                    sb.Append(",-");
                }
                if (module5.BaseInfo.RgOffValue.ToString() != "9999")
                {
                    sb.AppendFormat(",{0}", module5.BaseInfo.RgOffValue.ToString());
                }
                else
                {
                    sb.Append(",-");
                }
                // Ends the Rg(off) row after five cells.
                sb.AppendLine();

                // Rth
                sb.AppendFormat("Rth(Tr)(K/W)/Arm,{0}", designView.ConditionView.TransistorConditionViews[0].RthTrValue);
                sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[1].RthTrValue);
                sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[2].RthTrValue);
                // Here the fourth cell reads condition view 0 again and the fifth reads view 3. In
                // this layout the Rth rows therefore put view 3's values under the Di5 header.
                sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[0].RthTrValue);
                sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[3].RthTrValue).AppendLine();

                sb.AppendFormat("Rth(Di)(K/W)/Arm,{0}", designView.ConditionView.TransistorConditionViews[0].RthDiValue);
                sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[1].RthDiValue);
                sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[2].RthDiValue);
                // The Rth(Di) and Rth(c-s) rows use the same 0, 1, 2, 0, 3 view pattern as
                // Rth(Tr).
                sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[0].RthDiValue);
                sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[3].RthDiValue).AppendLine();

                sb.AppendFormat("Rth(c-s)(K/W)/Arm,{0}", designView.ConditionView.TransistorConditionViews[0].RthCSValue);
                sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[1].RthCSValue);
                sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[2].RthCSValue);
                sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[0].RthCSValue);
                sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[3].RthCSValue).AppendLine();

                // ケース温度
                sb.AppendFormat("Tc(degC),{0}", results[0].TcValue);
                sb.AppendFormat(",{0}", results[1].TcValue);
                sb.AppendFormat(",{0}", results[2].TcValue);
                // Tc and DeltaTc-s follow the same 0, 1, 2, 0, 3 index pattern on results, which
                // in this branch is the plain copy. It needs at least four transistor results.
                sb.AppendFormat(",{0}", results[0].TcValue);
                sb.AppendFormat(",{0}", results[3].TcValue).AppendLine();

                // DeltaTc-s
                sb.AppendFormat("DeltaTc-s(K),{0}", results[0].DeltaTcsValue);
                sb.AppendFormat(",{0}", results[1].DeltaTcsValue);
                sb.AppendFormat(",{0}", results[2].DeltaTcsValue);
                sb.AppendFormat(",{0}", results[0].DeltaTcsValue);
                sb.AppendFormat(",{0}", results[3].DeltaTcsValue).AppendLine();
            }
            else if (designView.CircuitType == CircuitType.ThreePhaseNpcType2)
            {
                // Tjとモジュールデータから求まる素子通流温度
                ModuleEntity module1 = AppEnvironments.ModuleData.FindModule(
                    designView.CircuitView.Module1Name, designView.CircuitView.Module1TchValue);
                // The type 2 layout looks up only modules 1 and 2. It writes four cells per row,
                // one per condition view in index order 0 to 3, with no Di5 column.
                ModuleEntity module2 = AppEnvironments.ModuleData.FindModule(
                    designView.CircuitView.Module2Name, designView.CircuitView.Module2TchValue);

                // 素子通流温度
                sb.AppendFormat("Name,{0}", designView.ConditionView.TransistorConditionViews[0].Name);
                sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[1].Name);
                sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[2].Name);
                sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[3].Name).AppendLine();

                // Tj uses module1 for the outer columns and module2 for the inner two, the same
                // pairing as type 1 without the fifth cell.
                sb.AppendFormat("Data@Tj,{0}", module1.BaseInfo.TchValue);
                sb.AppendFormat(",{0}", module2.BaseInfo.TchValue);
                sb.AppendFormat(",{0}", module2.BaseInfo.TchValue);
                sb.AppendFormat(",{0}", module1.BaseInfo.TchValue).AppendLine();

                // The Rg rows apply the same 9999-to-dash rule per cell, with four cells instead
                // of five.
                sb.Append("Rg(on)(Ω)");
                if (designView.ConditionView.TransistorConditionViews[0].RgOnValue != "9999")
                {
                    sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[0].RgOnValue);
                }
                else
                {
                    sb.Append(",-");
                }
                if (designView.ConditionView.TransistorConditionViews[1].RgOnValue != "9999")
                {
                    sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[1].RgOnValue);
                }
                else
                {
                    sb.Append(",-");
                }
                if (designView.ConditionView.TransistorConditionViews[2].RgOnValue != "9999")
                {
                    sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[2].RgOnValue);
                }
                else
                {
                    sb.Append(",-");
                }
                if (designView.ConditionView.TransistorConditionViews[3].RgOnValue != "9999")
                {
                    sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[3].RgOnValue);
                }
                else
                {
                    sb.Append(",-");
                }
                sb.AppendLine();

                // Rg(off) follows the same four-cell pattern as Rg(on).
                sb.Append("Rg(off)(Ω)");
                if (designView.ConditionView.TransistorConditionViews[0].RgOffValue != "9999")
                {
                    sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[0].RgOffValue);
                }
                else
                {
                    sb.Append(",-");
                }
                if (designView.ConditionView.TransistorConditionViews[1].RgOffValue != "9999")
                {
                    sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[1].RgOffValue);
                }
                else
                {
                    sb.Append(",-");
                }
                if (designView.ConditionView.TransistorConditionViews[2].RgOffValue != "9999")
                {
                    sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[2].RgOffValue);
                }
                else
                {
                    sb.Append(",-");
                }
                if (designView.ConditionView.TransistorConditionViews[3].RgOffValue != "9999")
                {
                    sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[3].RgOffValue);
                }
                else
                {
                    sb.Append(",-");
                }
                sb.AppendLine();

                // Rth
                sb.AppendFormat("Rth(Tr)(K/W)/Arm,{0}", designView.ConditionView.TransistorConditionViews[0].RthTrValue);
                sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[1].RthTrValue);
                sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[2].RthTrValue);
                // The Rth rows read views 0 to 3 in index order, so each value sits under the name
                // from the same view.
                sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[3].RthTrValue).AppendLine();

                sb.AppendFormat("Rth(Di)(K/W)/Arm,{0}", designView.ConditionView.TransistorConditionViews[0].RthDiValue);
                sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[1].RthDiValue);
                sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[2].RthDiValue);
                sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[3].RthDiValue).AppendLine();

                sb.AppendFormat("Rth(c-s)(K/W)/Arm,{0}", designView.ConditionView.TransistorConditionViews[0].RthCSValue);
                sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[1].RthCSValue);
                sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[2].RthCSValue);
                sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[3].RthCSValue).AppendLine();

                // ケース温度
                sb.AppendFormat("Tc(degC),{0}", results[0].TcValue);
                sb.AppendFormat(",{0}", results[1].TcValue);
                sb.AppendFormat(",{0}", results[2].TcValue);
                // Tc and DeltaTc-s read results 0 to 3, which here are the copied results in array
                // order.
                sb.AppendFormat(",{0}", results[3].TcValue).AppendLine();

                // DeltaTc-s
                sb.AppendFormat("DeltaTc-s(K),{0}", results[0].DeltaTcsValue);
                sb.AppendFormat(",{0}", results[1].DeltaTcsValue);
                sb.AppendFormat(",{0}", results[2].DeltaTcsValue);
                sb.AppendFormat(",{0}", results[3].DeltaTcsValue).AppendLine();
            }
            else
            {
                // Tjとモジュールデータから求まる素子通流温度
                ModuleEntity module1 = AppEnvironments.ModuleData.FindModule(
                    designView.CircuitView.Module1Name, designView.CircuitView.Module1TchValue);
                // Every circuit type other than the two NPC types reaches this layout, including
                // ANPC. It looks up modules 1 and 3 and writes four cells per row.
                ModuleEntity module3 = AppEnvironments.ModuleData.FindModule(
                    designView.CircuitView.Module3Name, designView.CircuitView.Module3TchValue);

                // 素子通流温度
                sb.AppendFormat("Name,{0}", designView.ConditionView.TransistorConditionViews[0].Name);
                // Each column header is the name on the condition view at the index listed, so the
                // Name row shows views 0, 2, 3 and 1 from left to right.
                sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[2].Name);
                sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[3].Name);
                sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[1].Name).AppendLine();

                // Tj uses module1 for the outer columns and module3 for the inner two.
                sb.AppendFormat("Data@Tj,{0}", module1.BaseInfo.TchValue);
                sb.AppendFormat(",{0}", module3.BaseInfo.TchValue);
                sb.AppendFormat(",{0}", module3.BaseInfo.TchValue);
                sb.AppendFormat(",{0}", module1.BaseInfo.TchValue).AppendLine();

                // Rg and Rth rows read condition views 0, 2, 3, 1, the order the ANPC results were
                // placed in. The Name row above lists views in the same order 0, 2, 3, 1.
                // TransistorConditionViews needs at least four entries.
                sb.Append("Rg(on)(Ω)");
                // Each Rg cell uses the same 9999-to-dash rule as the NPC layouts, applied in this
                // layout's view order.
                if (designView.ConditionView.TransistorConditionViews[0].RgOnValue != "9999")
                {
                    sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[0].RgOnValue);
                }
                else
                {
                    sb.Append(",-");
                }
                if (designView.ConditionView.TransistorConditionViews[2].RgOnValue != "9999")
                {
                    sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[2].RgOnValue);
                }
                else
                {
                    sb.Append(",-");
                }
                if (designView.ConditionView.TransistorConditionViews[3].RgOnValue != "9999")
                {
                    sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[3].RgOnValue);
                }
                else
                {
                    sb.Append(",-");
                }
                if (designView.ConditionView.TransistorConditionViews[1].RgOnValue != "9999")
                {
                    sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[1].RgOnValue);
                }
                else
                {
                    sb.Append(",-");
                }
                sb.AppendLine();

                sb.Append("Rg(off)(Ω)");
                if (designView.ConditionView.TransistorConditionViews[0].RgOffValue != "9999")
                {
                    sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[0].RgOffValue);
                }
                else
                {
                    sb.Append(",-");
                }
                if (designView.ConditionView.TransistorConditionViews[2].RgOffValue != "9999")
                {
                    sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[2].RgOffValue);
                }
                else
                {
                    sb.Append(",-");
                }
                if (designView.ConditionView.TransistorConditionViews[3].RgOffValue != "9999")
                {
                    sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[3].RgOffValue);
                }
                else
                {
                    sb.Append(",-");
                }
                if (designView.ConditionView.TransistorConditionViews[1].RgOffValue != "9999")
                {
                    sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[1].RgOffValue);
                }
                else
                {
                    sb.Append(",-");
                }
                // Ends the Rg(off) row after four cells, one per header column.
                sb.AppendLine();

                sb.AppendFormat("Rth(Tr)(K/W)/Arm,{0}", designView.ConditionView.TransistorConditionViews[0].RthTrValue);
                sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[2].RthTrValue);
                sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[3].RthTrValue);
                sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[1].RthTrValue).AppendLine();

                sb.AppendFormat("Rth(Di)(K/W)/Arm,{0}", designView.ConditionView.TransistorConditionViews[0].RthDiValue);
                sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[2].RthDiValue);
                sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[3].RthDiValue);
                sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[1].RthDiValue).AppendLine();

                sb.AppendFormat("Rth(c-s)(K/W)/Arm,{0}", designView.ConditionView.TransistorConditionViews[0].RthCSValue);
                sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[2].RthCSValue);
                sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[3].RthCSValue);
                sb.AppendFormat(",{0}", designView.ConditionView.TransistorConditionViews[1].RthCSValue).AppendLine();

                // ケース温度
                sb.AppendFormat("Tc(degC),{0}", results[0].TcValue);
                sb.AppendFormat(",{0}", results[1].TcValue);
                sb.AppendFormat(",{0}", results[2].TcValue);
                // Tc and DeltaTc-s read results 0 to 3 directly. For ANPC the list is already in
                // 0, 2, 3, 1 order, so each cell lines up with the view order of the rows above. A
                // non-ANPC type that reaches here reads the plain copy in array order.
                sb.AppendFormat(",{0}", results[3].TcValue).AppendLine();

                // DeltaTc-s
                sb.AppendFormat("DeltaTc-s(K),{0}", results[0].DeltaTcsValue);
                sb.AppendFormat(",{0}", results[1].DeltaTcsValue);
                sb.AppendFormat(",{0}", results[2].DeltaTcsValue);
                sb.AppendFormat(",{0}", results[3].DeltaTcsValue).AppendLine();
            }

            // The builder is returned without converting it to a string. Every row in it,
            // including the title, already ends with a line break.
            return sb;
        }
    }
}
