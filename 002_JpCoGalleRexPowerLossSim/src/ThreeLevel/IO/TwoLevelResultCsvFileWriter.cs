/*
 * Builds a comma-separated text report of a two-level design's settings and its transistor and
 * diode simulation results, then saves it as a UTF-8 file. Write checks its arguments, has
 * CreateBodyText build the whole report in memory from the design view, and passes the finished
 * string to WriteToFile, which replaces the destination file. CreateBodyText writes its sections
 * in a fixed order: module names, circuit and modulation names, common conditions chosen by
 * circuit type, an optional MOSFET option row, transistor conditions produced by
 * TwoLevelCsvFileWriter, module total power, and finally the loss and temperature results. The
 * results are laid out either as one value per row or as one column per device, depending on the
 * modulation type. CreateBodyText is public, so the same text can be produced without writing a
 * file.
 */
using Jp.Co.GalleRex.PowerLossSim.Models;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Views;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.IO
{
    /// <summary>
    /// Provides functions for writing simulation result to CSV file.
    /// </summary>
    public class TwoLevelResultCsvFileWriter
    {
        /// <summary>
        /// Writes the simulation result to the specified file as csv data.
        /// </summary>
        /// <param name="destFilePath">The destination file path.</param>
        /// <param name="designView">The design view.</param>
        /// <exception cref="System.ArgumentNullException"></exception>
        public void Write(string destFilePath, TwoLevelDesignView designView)
        {
            // Both arguments are checked before any text is built, so a null argument never opens
            // or changes the destination file.
            if (destFilePath == null)
            {
                throw new ArgumentNullException("destFilePath");
            }

            if (designView == null)
            {
                throw new ArgumentNullException("designView");
            }

            // The full text is built before the file is opened, so an exception thrown while
            // reading the design view leaves any existing file unchanged.
            var text = CreateBodyText(designView);
            this.WriteToFile(destFilePath, text);
        }

        /// <summary>
        /// Creates the body text.
        /// </summary>
        /// <param name="designView">The design view.</param>
        /// <returns></returns>
        public string CreateBodyText(TwoLevelDesignView designView)
        {
            // Every line is built as a label followed by comma-prefixed values. Symbols are
            // replaced at the end, so labels here may still contain Δ and ℃.
            var sb = new System.Text.StringBuilder();
            var graphView = designView.Graph;
            
            //Type名
            sb.AppendFormat("Type Name,{0}", designView.CircuitView.Module1Name);
            // A second module column is added only when the modulation is TwoPhase2 or the circuit
            // is SixSteps or Chopper, and module 1 is found in the module data with the OneInOne
            // segment. In every other case the row holds module 1's name alone.
            if (designView.ModulationType == ModulationType.TwoPhase2 ||
                designView.CircuitType == CircuitType.SixSteps ||
                designView.CircuitType == CircuitType.Chopper)
            {
                // The module is looked up by module 1's name together with its Tch value. The same
                // lookup and condition are repeated for the Module Total row, so both rows get the
                // same number of columns.
                var targetModule = AppEnvironments.ModuleData.FindModule(designView.CircuitView.Module1Name, designView.CircuitView.Module1TchValue);
                if (targetModule.Segment == ModuleSegment.OneInOne)
                {
                    sb.AppendFormat(",{0}", designView.CircuitView.Module2Name);
                }
            }
            // Ends the Type Name row whether or not the second column was added.
            sb.AppendLine();

            //回路図
            sb.AppendFormat("Circuit Type,{0}", ResourceUtility.GetCircuitName(designView.CircuitType)).AppendLine();

            //変調方式
            sb.AppendFormat("Modulation Type,{0}", ResourceUtility.GetModulationName(designView.ModulationType)).AppendLine();

            //共通条件
            sb.Append("CommonCondition").AppendLine();
            // Each circuit type writes its own set of condition rows. A circuit type not listed
            // here adds nothing after the CommonCondition header.
            switch (designView.CircuitType)
            {
                case CircuitType.Sinusoidal:
                    sb.AppendFormat("Vcc(V),{0}", designView.ConditionView.VccValue).AppendLine();
                    // Only the exact string "Arms" gives the RMS label. Any other unit text,
                    // including null, is labeled Apeak, and the value itself is written unchanged.
                    if (designView.ConditionView.IoValueUnit == "Arms")
                        sb.AppendFormat("Io(Arms),{0}", designView.ConditionView.IoValue).AppendLine();
                    else
                        sb.AppendFormat("Io(Apeak),{0}", designView.ConditionView.IoValue).AppendLine();
                    sb.AppendFormat("Fc(kHz),{0}", designView.ConditionView.FcValue).AppendLine();
                    sb.AppendFormat("Fo(Hz),{0}", designView.ConditionView.FoValue).AppendLine();
                    sb.AppendFormat("PF,{0}", designView.ConditionView.PfValue).AppendLine();
                    sb.AppendFormat("M,{0}", designView.ConditionView.MValue).AppendLine();
                    sb.AppendFormat("Ts(℃),{0}", designView.ConditionView.TsValue).AppendLine();
                    sb.AppendFormat("Tj max(℃),{0}", designView.ConditionView.TjValue).AppendLine();
                    break;

                // SixSteps writes Duty where Sinusoidal writes PF and M, and it always labels
                // current as plain Io(A).
                case CircuitType.SixSteps:
                    sb.AppendFormat("Vcc(V),{0}", designView.ConditionView.VccValue).AppendLine();
                    sb.AppendFormat("Io(A),{0}", designView.ConditionView.IoValue).AppendLine();
                    sb.AppendFormat("Fc(kHz),{0}", designView.ConditionView.FcValue).AppendLine();
                    sb.AppendFormat("Fo(Hz),{0}", designView.ConditionView.FoValue).AppendLine();
                    sb.AppendFormat("Duty,{0}", designView.ConditionView.DutyValue).AppendLine();
                    sb.AppendFormat("Ts(℃),{0}", designView.ConditionView.TsValue).AppendLine();
                    sb.AppendFormat("Tj max(℃),{0}", designView.ConditionView.TjValue).AppendLine();
                    break;

                // Chopper writes input and output voltages and currents, and no Fo row.
                case CircuitType.Chopper:
                    sb.AppendFormat("Vi(V),{0}", designView.ConditionView.ViValue).AppendLine();
                    sb.AppendFormat("Vo(V),{0}", designView.ConditionView.VoValue).AppendLine();
                    sb.AppendFormat("Io(A),{0}", designView.ConditionView.IoValue).AppendLine();
                    sb.AppendFormat("Ii(A),{0}", designView.ConditionView.IiValue).AppendLine();
                    sb.AppendFormat("Fc(kHz),{0}", designView.ConditionView.FcValue).AppendLine();
                    sb.AppendFormat("Duty,{0}", designView.ConditionView.DutyValue).AppendLine();
                    sb.AppendFormat("Ts(℃),{0}", designView.ConditionView.TsValue).AppendLine();
                    // When a second module name is set, the Tj max row gets a second column
                    // holding that module's TfMaxValue. The module is looked up by its own name
                    // and Tch value.
                    if (designView.CircuitType == CircuitType.Chopper && designView.CircuitView.Module2Name != "")
                    {
                        var targetModule = AppEnvironments.ModuleData.FindModule(designView.CircuitView.Module2Name,
                            designView.CircuitView.Module2TchValue);
                        // The newline is left off here so that the second value is written on the
                        // same row before the line ends.
                        sb.AppendFormat("Tj max(℃),{0}", designView.ConditionView.TjValue);
                        sb.AppendFormat(",{0}", targetModule.BaseInfo.TfMaxValue.ToString()).AppendLine();
                    }
                    else
                    {
                        sb.AppendFormat("Tj max(℃),{0}", designView.ConditionView.TjValue).AppendLine();
                    }
                    break;
            }

            //MOSFET Additional
            if (designView.SimulationResult.TransistorResults[0].Module.SwitchingElement == SwitchingElement.MOSFET)
            {
                // The same flag is labeled Complemental Action for SixSteps and Syncronous
                // Rectifier for Chopper. Other circuit types write no row.
                var yesno = designView.IsComplementalOrSynchronous ? "YES" : "NO";
                switch (designView.CircuitType)
                {
                    case CircuitType.SixSteps:
                        sb.AppendFormat("Complemental Action,{0}", yesno).AppendLine();
                        break;

                    case CircuitType.Chopper:
                        sb.AppendFormat("Syncronous Rectifier,{0}", yesno).AppendLine();
                        break;
                }
            }

            //TrCondition
            var twoLevelCsvFileWriter = new TwoLevelCsvFileWriter();
            // The transistor condition section is built by TwoLevelCsvFileWriter and added as
            // returned, with null as its second argument.
            sb.Append(twoLevelCsvFileWriter.CreateTrConditionText(designView, null));

            //Module全体の最大出力
            sb.AppendFormat("Module Total,{0}", designView.CircuitView.Module1PValue);
            if(designView.ModulationType == ModulationType.TwoPhase2 ||
                designView.CircuitType == CircuitType.SixSteps || 
                designView.CircuitType == CircuitType.Chopper)
            {
                var targetModule = AppEnvironments.ModuleData.FindModule(designView.CircuitView.Module1Name, designView.CircuitView.Module1TchValue);
                if (targetModule.Segment == ModuleSegment.OneInOne)
                {
                    sb.AppendFormat(",{0}", designView.CircuitView.Module2PValue);
                }
            }
            sb.AppendLine();

            //シミュレーション結果
            if (designView.SimulationResult != null)
            {
                //TrResult
                sb.Append("TrResult").AppendLine();
                // These three modulations use a wide layout: each metric is one row, with one
                // column per selected transistor. The other modulations write a single transistor
                // as label,value rows.
                if (designView.ModulationType == ModulationType.HighSideChopping || designView.ModulationType == ModulationType.TwoPhase2 || designView.ModulationType == ModulationType.MotorLock)
                {
                    // HighSide/2-φの場合、Tr2はChopも流れも0なので省いて排出
                    var trResults = new System.Collections.Generic.List<TransistorSimulationResult>();
                    // The index table is used only for MotorLock, which picks transistor results
                    // 0, 3 and 5. HighSideChopping and TwoPhase2 take results 0 and 1. For
                    // example, MotorLock gives rows such as "Name,<r0>,<r3>,<r5>".
                    int[] ids = { 0, 3, 5 };
                    if (designView.ModulationType == ModulationType.MotorLock)
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            trResults.Add(designView.SimulationResult.TransistorResults[ids[i]]);
                        }
                    }
                    else
                    {
                        for (var i = 0; i < 2; i++)
                        {
                            trResults.Add(designView.SimulationResult.TransistorResults[i]);
                        }
                    }

                    // Every row below writes its label once, then one comma-prefixed value for
                    // each result in the same order. This keeps the columns lined up with the Name
                    // row.
                    sb.Append("Name");
                    foreach (var result in trResults)
                    {
                        sb.AppendFormat(",{0}", result.Name);
                    }
                    sb.AppendLine();
                    sb.Append("P_sum(W)");
                    foreach (var result in trResults)
                    {
                        sb.AppendFormat(",{0}", result.PValue);
                    }
                    sb.AppendLine();
                    sb.Append("SW(W)");
                    foreach (var result in trResults)
                    {
                        sb.AppendFormat(",{0}", result.SwValue);
                    }
                    sb.AppendLine();
                    sb.Append("DC(W)");
                    foreach (var result in trResults)
                    {
                        sb.AppendFormat(",{0}", result.DcValue);
                    }
                    sb.AppendLine();
                    sb.Append("SW(On)(W)");
                    foreach (var result in trResults)
                    {
                        sb.AppendFormat(",{0}", result.SwOnValue);
                    }
                    sb.AppendLine();
                    sb.Append("SW(Off)(W)");
                    foreach (var result in trResults)
                    {
                        sb.AppendFormat(",{0}", result.SwOffValue);
                    }
                    sb.AppendLine();
                    // The S-D and Err rows appear only for non-Chopper circuits whose first
                    // selected module is united. The first module alone decides this for every
                    // column.
                    if (designView.CircuitType != CircuitType.Chopper &&
                        trResults[0].Module.IsUnited)
                    {
                        // The label depends on the switching element: DC(S-D) for MOSFET and
                        // DC(Di) for RCIGBT. Both labels report the same DCSDValue property.
                        if (trResults[0].Module.SwitchingElement == SwitchingElement.MOSFET)
                        {
                            sb.Append("DC(S-D)(W)");
                        }
                        else if (trResults[0].Module.SwitchingElement == SwitchingElement.RCIGBT)
                        {
                            sb.Append("DC(Di)(W)");
                        }
                        foreach (var result in trResults)
                        {
                            sb.AppendFormat(",{0}", result.DCSDValue);
                        }
                        sb.AppendLine();
                        sb.Append("Err(W)");
                        foreach (var result in trResults)
                        {
                            sb.AppendFormat(",{0}", result.ErrValue);
                        }
                        sb.AppendLine();
                    }
                    // Δ and ℃ in these labels are replaced with Delta and degC at the end of
                    // CreateBodyText.
                    sb.Append("ΔTj-c_Ave(K)");
                    foreach (var result in trResults)
                    {
                        sb.AppendFormat(",{0}", result.TjCAveValue);
                    }
                    sb.AppendLine();
                    sb.Append("Tj_Ave(℃)");
                    foreach (var result in trResults)
                    {
                        sb.AppendFormat(",{0}", result.TjAveValue);
                    }
                    sb.AppendLine();
                    sb.Append("ΔTj-c_Max(K)");
                    foreach (var result in trResults)
                    {
                        sb.AppendFormat(",{0}", result.TjCMaxValue);
                    }
                    sb.AppendLine();
                    sb.Append("Tj_Max(℃)");
                    foreach (var result in trResults)
                    {
                        sb.AppendFormat(",{0}", result.TjMaxValue);
                    }
                    sb.AppendLine();

                }
                else
                {
                    // In the single-device layout, only the first transistor result is reported,
                    // one label,value pair per line.
                    var result = designView.SimulationResult.TransistorResults[0];
                    sb.AppendFormat("Name,{0}", result.Name).AppendLine();
                    sb.AppendFormat("P_sum(W),{0}", result.PValue).AppendLine();
                    sb.AppendFormat("SW(W),{0}", result.SwValue).AppendLine();
                    sb.AppendFormat("DC(W),{0}", result.DcValue).AppendLine();
                    sb.AppendFormat("SW(On)(W),{0}", result.SwOnValue).AppendLine();
                    sb.AppendFormat("SW(Off)(W),{0}", result.SwOffValue).AppendLine();
                    // The same united-module rule as in the wide layout applies here, so the
                    // S-D/Di and Err rows appear only for non-Chopper circuits with a united
                    // module.
                    if (designView.CircuitType != CircuitType.Chopper &&
                        result.Module.IsUnited)
                    {
                        if (result.Module.SwitchingElement == SwitchingElement.MOSFET)
                        {
                            sb.AppendFormat("DC(S-D)(W),{0}", result.DCSDValue).AppendLine();
                        }
                        else if (result.Module.SwitchingElement == SwitchingElement.RCIGBT)
                        {
                            sb.AppendFormat("DC(Di)(W),{0}", result.DCSDValue).AppendLine();
                        }
                        sb.AppendFormat("Err(W),{0}", result.ErrValue).AppendLine();
                    }
                    sb.AppendFormat("ΔTj-c_Ave(K),{0}", result.TjCAveValue).AppendLine();
                    sb.AppendFormat("Tj_Ave(℃),{0}", result.TjAveValue).AppendLine();
                    sb.AppendFormat("ΔTj-c_Max(K),{0}", result.TjCMaxValue).AppendLine();
                    sb.AppendFormat("Tj_Max(℃),{0}", result.TjMaxValue).AppendLine();
                }

                //DiResult
                sb.Append("DiResult").AppendLine();
                // Uses the same three-modulation test as TrResult, so both sections share the same
                // layout for a given design.
                if (designView.ModulationType == ModulationType.HighSideChopping ||
                    designView.ModulationType == ModulationType.TwoPhase2 ||
                    designView.ModulationType == ModulationType.MotorLock)
                {
                    // HighSide/2-φの場合、Di2はChopも流れも0なので省いて排出
                    var diResults = new System.Collections.Generic.List<DiodeSimulationResult>();
                    // For MotorLock, diode results 1, 2 and 4 are chosen. HighSideChopping and
                    // TwoPhase2 take diode results 0 and 1.
                    int[] ids = {1, 2, 4};
                    if(designView.ModulationType == ModulationType.MotorLock)
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            diResults.Add(designView.SimulationResult.DiodeResults[ids[i]]);
                        }
                    }
                    else
                    {
                        for (var i = 0; i < 2; i++)
                        {
                            diResults.Add(designView.SimulationResult.DiodeResults[i]);
                        }
                    }

                    // Diodes have no on/off switching split or S-D rows, so each wide row set ends
                    // after the four thermal rows.
                    sb.Append("Name");
                    foreach (var result in diResults)
                    {
                        sb.AppendFormat(",{0}", result.Name);
                    }
                    sb.AppendLine();
                    sb.Append("P_sum(W)");
                    foreach (var result in diResults)
                    {
                        sb.AppendFormat(",{0}", result.PValue);
                    }
                    sb.AppendLine();
                    sb.Append("SW(W)");
                    foreach (var result in diResults)
                    {
                        sb.AppendFormat(",{0}", result.SwValue);
                    }
                    sb.AppendLine();
                    sb.Append("DC(W)");
                    foreach (var result in diResults)
                    {
                        sb.AppendFormat(",{0}", result.DcValue);
                    }
                    sb.AppendLine();
                    sb.Append("ΔTj-c_Ave(K)");
                    foreach (var result in diResults)
                    {
                        sb.AppendFormat(",{0}", result.TjCAveValue);
                    }
                    sb.AppendLine();
                    sb.Append("Tj_Ave(℃)");
                    foreach (var result in diResults)
                    {
                        sb.AppendFormat(",{0}", result.TjAveValue);
                    }
                    sb.AppendLine();
                    sb.Append("ΔTj-c_Max(K)");
                    foreach (var result in diResults)
                    {
                        sb.AppendFormat(",{0}", result.TjCMaxValue);
                    }
                    sb.AppendLine();
                    sb.Append("Tj_Max(℃)");
                    foreach (var result in diResults)
                    {
                        sb.AppendFormat(",{0}", result.TjMaxValue);
                    }
                    sb.AppendLine();
                }
                else
                {
                    // In the single-device layout, Chopper reports diode result 1 and every other
                    // circuit type reports diode result 0.
                    var result = designView.CircuitType == CircuitType.Chopper ? designView.SimulationResult.DiodeResults[1] : designView.SimulationResult.DiodeResults[0];
                    sb.AppendFormat("Name,{0}", result.Name).AppendLine();
                    sb.AppendFormat("P_sum(W),{0}", result.PValue).AppendLine();
                    sb.AppendFormat("SW(W),{0}", result.SwValue).AppendLine();
                    sb.AppendFormat("DC(W),{0}", result.DcValue).AppendLine();
                    sb.AppendFormat("ΔTj-c_Ave(K),{0}", result.TjCAveValue).AppendLine();
                    sb.AppendFormat("Tj_Ave(℃),{0}", result.TjAveValue).AppendLine();
                    sb.AppendFormat("ΔTj-c_Max(K),{0}", result.TjCMaxValue).AppendLine();
                    sb.AppendFormat("Tj_Max(℃),{0}", result.TjMaxValue).AppendLine();
                }
            }

            // The replacements run over the whole finished text, so they also change any of these
            // symbols found in names or values. For example, "Tj_Ave(℃),105" becomes
            // "Tj_Ave(degC),105".
            sb.Replace("Δ", "Delta");
            sb.Replace("℃", "degC");
            sb.Replace("Ω", "Ohm");
            return sb.ToString();
        }

        /// <summary>
        /// Writes the text to file.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="text">The text.</param>
        private void WriteToFile(string filePath, string text)
        {
            // The false argument truncates an existing file instead of appending to it. Because
            // Encoding.UTF8 is given, StreamWriter writes a byte-order mark before the text.
            using (var sw = new StreamWriter(filePath, false, Encoding.UTF8))
            {
                sw.Write(text);
            }
        }
    }
}
