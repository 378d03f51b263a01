using System;
using Jp.Co.GalleRex.PowerLossSim.Models;

namespace Jp.Co.GalleRex.PowerLossSim.Calc
{
    /// <summary>
    /// 2レベルインバータ(正弦波・6ステップ)の計算クラスです。
    /// </summary>
    /// <remarks>
    /// Slots 0, 2 and 4 are the upper arms of legs U, V and W, slots 1, 3 and 5 their lower arms.
    /// The modulation comes in through doCalculationOne, which gives the six duties and the load
    /// current of leg U for one electrical angle.
    /// </remarks>
    public class Calculation
    {
        /// <summary>
        /// モジュール数です。
        /// </summary>
        private const int moduleNum = 6;

        /// <summary>
        /// 変調方式ごとの1点分の計算 (デューティ・出力電流) です。
        /// </summary>
        /// <remarks>
        /// Shared by every call in the process; TwoLevelDesignEntity sets it to the chosen
        /// modulation's doCalculationOne before the calculation runs.
        /// </remarks>
        public static Func<InputCondition, MutableCondition> doCalculationOne;

        /// <summary>
        /// １周期分を計算します。
        /// </summary>
        /// <param name="simCon">シミュレーション入力条件</param>
        /// <param name="modEnt">モジュール特性値</param>
        /// <param name="modSimResult">シミュレーション結果</param>
        /// <returns>成功失敗</returns>
        public static bool doCalculationOneCycle(
            SimulationCondition simCon,
            ModuleEntity[] modEnt,
            ModuleSimulationResult[] modSimResult)
        {
            try
            {
                CalculationCommonMethods.CheckSimulationCondition(simCon, false);

                if (modEnt == null || modEnt.Length < moduleNum) { return false; }
                if (modSimResult == null || modSimResult.Length < moduleNum) { return false; }

                var dtInputV = simCon.dtInputV;
                var dtInputFo = simCon.dtInputFo;
                // Peak of the load current: an rms input is converted with √2.
                var dtIoAp = (simCon.stInputPeakRmsFlag == "Arms") ? simCon.dtInputArms * Math.Sqrt(2.0) : simCon.dtInputArms;
                // Power-factor angle in degrees, for example PF 0.9 gives 25.84°.
                var dtAngPi = Math.Acos(simCon.dtInputPF) / Math.PI * 180;
                const double _dtDivRad = 1;
                // Length of one 1° step in microseconds, and the switchings within it (Fc in kHz).
                var dtTime = 1 / dtInputFo / 360 * 1000 * 1000;
                var dtSW = simCon.dtInputFc / dtInputFo / 360 * 1000;

                // Switching energy factors per slot: applied voltage (MOSFETs read their Vcc
                // curves, others scale by V / Vcc) times the gate-resistance factor. Upper arms
                // take the Tr1 gate resistances and lower arms the Tr2 ones; recovery uses the on
                // resistance.
                var dtEonRatio = new double[moduleNum];
                var dtEoffRatio = new double[moduleNum];
                var dtErrRatio = new double[moduleNum];
                for (var i = 0; i < moduleNum; i++)
                {
                    var dtRgOn = (i % 2 == 0) ? simCon.dtInputGateRegisterTr1On : simCon.dtInputGateRegisterTr2On;
                    var dtRgOff = (i % 2 == 0) ? simCon.dtInputGateRegisterTr1Off : simCon.dtInputGateRegisterTr2Off;
                    var isMosfet = modEnt[i].SwitchingElement == SwitchingElement.MOSFET;
                    var dtVccRatio = dtInputV / (double)modEnt[i].BaseInfo.VccValue;
                    dtEonRatio[i] = (isMosfet ? (double)modEnt[i].GetEswOnFromVccEswOn((decimal)dtInputV) : dtVccRatio) * (double)modEnt[i].GetEswOnFromRgEswOn((decimal)dtRgOn);
                    dtEoffRatio[i] = (isMosfet ? (double)modEnt[i].GetEswOffFromVccEswOff((decimal)dtInputV) : dtVccRatio) * (double)modEnt[i].GetEswOffFromRgEswOff((decimal)dtRgOff);
                    dtErrRatio[i] = (isMosfet ? (double)modEnt[i].GetErrFromVccErr((decimal)dtInputV) : dtVccRatio) * (double)modEnt[i].GetErrFromRgErr((decimal)dtRgOn, false);
                }

                // Every sum below is accumulated with += and every list is appended to.
                CalculationCommonMethods.InitialSimulationResult(modSimResult);
                for (double dtDivRad = 1; dtDivRad <= 360; dtDivRad = dtDivRad + _dtDivRad)
                {
                    // Each step is evaluated at its centre (0.5° to 359.5°), which never falls on a
                    // sector boundary of the modulations.
                    var dtDivRadBuffer = dtDivRad - _dtDivRad / 2;
                    var dtTimeBuf = dtTime * dtDivRadBuffer / 1000;
                    var con = doCalculationOne(new InputCondition(dtInputV, simCon.dtInputM, simCon.dtInputDuty, dtIoAp, dtAngPi, dtDivRadBuffer));

                    // Positive leg current flows through the upper transistor for its duty and
                    // through the lower diode for the rest of the carrier period; negative current
                    // mirrors this. Both are stored as magnitudes.
                    var iout = new double[moduleNum];
                    var idio = new double[moduleNum];
                    var dtTrDuty = new double[moduleNum];
                    var dtDiDuty = new double[moduleNum];
                    for (var leg = 0; leg < 3; leg++)
                    {
                        // Legs V and W carry the leg U current of 120° and 240° earlier.
                        var dtIo = (leg == 0) ? con.Io : doCalculationOne(new InputCondition(dtInputV, simCon.dtInputM, simCon.dtInputDuty, dtIoAp, dtAngPi, (dtDivRadBuffer + 360 - 120 * leg) % 360)).Io;
                        var tr = (dtIo > 0) ? leg * 2 : leg * 2 + 1;
                        var di = (dtIo > 0) ? leg * 2 + 1 : leg * 2;
                        iout[tr] = idio[di] = Math.Abs(dtIo);
                        dtTrDuty[tr] = con.TrIoDuty[tr];
                        dtDiDuty[di] = 1 - con.TrIoDuty[tr];
                    }

                    for (var k = 0; k < moduleNum; k++)
                    {
                        // Step energies (duty × current × step time × voltage / 1000). Switching
                        // and recovery count only while the arm is chopping (duty between 0 and 1).
                        double dtPVCE = 0, dtEonF = 0, dtEoffF = 0, dtPvf = 0, dtPvfRatio = 0, dtErrF = 0;
                        if (iout[k] > 0)
                        {
                            dtPVCE = dtTrDuty[k] * iout[k] * dtTime * (double)modEnt[k].GetVceFromIcVce((decimal)iout[k]) / 1000;
                            if (dtTrDuty[k] > 0 && dtTrDuty[k] < 1)
                            {
                                dtEonF = dtSW * (double)modEnt[k].GetEswOnFromIcEswOn((decimal)iout[k]) * dtEonRatio[k];
                                dtEoffF = dtSW * (double)modEnt[k].GetEswOffFromIcEswOff((decimal)iout[k]) * dtEoffRatio[k];
                            }
                        }
                        if (idio[k] > 0)
                        {
                            dtPvf = dtDiDuty[k] * idio[k] * dtTime * (double)modEnt[k].GetVfFromIcVf((decimal)idio[k]) / 1000;
                            // Share of the diode loss left after the channel ratio (dtPVF_sbd).
                            dtPvfRatio = dtPvf * (1 - (double)modEnt[k].GetChannelRatio((decimal)idio[k]));
                            if (dtDiDuty[k] > 0 && dtDiDuty[k] < 1)
                            {
                                dtErrF = dtSW * (double)modEnt[k].GetErrFromIcErr((decimal)idio[k]) * dtErrRatio[k];
                            }
                        }

                        // Each step's energy × Fo / 1000 adds its share of the cycle average, so
                        // after 360 steps the sums are average powers.
                        modSimResult[k].dtPVCE += dtPVCE * dtInputFo / 1000;
                        modSimResult[k].dtEon += dtEonF * dtInputFo / 1000;
                        modSimResult[k].dtEoff += dtEoffF * dtInputFo / 1000;
                        modSimResult[k].dtPVF += dtPvf * dtInputFo / 1000;
                        modSimResult[k].dtPVF_sbd += dtPvfRatio * dtInputFo / 1000;
                        modSimResult[k].dtEdsw += dtErrF * dtInputFo / 1000;

                        // The waveform lists take the step's power: energy / step time × 1000.
                        modSimResult[k].ltDivRad.Add(dtDivRad);
                        modSimResult[k].ltTime.Add(dtTimeBuf);
                        modSimResult[k].ltConVole.Add(con.ValutDiff);
                        modSimResult[k].ltConIout.Add(con.Io);
                        modSimResult[k].ltDuty_P.Add(con.TrIoDuty[k - k % 2]);
                        modSimResult[k].ltDuty_N.Add(con.TrIoDuty[k - k % 2 + 1]);
                        modSimResult[k].lt_Tr_Io.Add(iout[k]);
                        modSimResult[k].lt_Di_Io.Add(idio[k]);
                        modSimResult[k].lt_Tr_Powerloss.Add((dtPVCE + dtEonF + dtEoffF) / dtTime * 1000);
                        modSimResult[k].lt_Di_Powerloss.Add((dtPvf + dtErrF) / dtTime * 1000);
                    }
                }

                for (var k = 0; k < moduleNum; k++)
                {
                    modSimResult[k].dtEon_Eoff = modSimResult[k].dtEon + modSimResult[k].dtEoff;
                    modSimResult[k].dtPIGBT = modSimResult[k].dtPVCE + modSimResult[k].dtEon_Eoff;
                    modSimResult[k].dtPFRD = modSimResult[k].dtPVF + modSimResult[k].dtEdsw;
                    modSimResult[k].dtParm = modSimResult[k].dtPIGBT + modSimResult[k].dtPFRD;
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 温度を計算します。
        /// </summary>
        /// <param name="simCon">入力条件</param>
        /// <param name="modTmp">モジュール特性値</param>
        /// <param name="modSimResult">シミュレーション結果</param>
        /// <returns>成功失敗</returns>
        public static bool doCalculationTempUpper(
            SimulationCondition simCon,
            ModuleEntity[] modTmp,
            ModuleSimulationResult[] modSimResult)
        {
            try
            {
                // Six-step modulations run as sinusoidal circuits here too; the thermal routine
                // tells them apart by simCon.modType.
                CalculationCommonMethods.CalculationThermalResistance(simCon, modTmp, modSimResult, CircuitType.Sinusoidal, moduleNum, false);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 定格温度到達時の温度を算出します。
        /// </summary>
        /// <param name="simCon">入力条件</param>
        /// <param name="modTmp">モジュール特性値</param>
        /// <param name="modSimResult">シミュレーション結果</param>
        /// <returns>成功失敗</returns>
        public static bool doCalculationTcmax(
            SimulationCondition simCon,
            ModuleEntity[] modTmp,
            ModuleSimulationResult[] modSimResult)
        {
            try
            {
                for (var i = 0; i < moduleNum; i++)
                {
                    // Allowed case temperature is Tjmax minus the junction rise, and both take the
                    // lower value: Tjmax 150 with rises of 30 and 45 gives 105 for both.
                    modSimResult[i].dtTrTcmax = -modSimResult[i].dtdTjIGBT + simCon.dtInputTempJunctionMax;
                    modSimResult[i].dtDiTcmax = -modSimResult[i].dtdTjFRD + simCon.dtInputTempJunctionMax;
                    modSimResult[i].dtTrTcmax = modSimResult[i].dtDiTcmax = Math.Min(modSimResult[i].dtTrTcmax, modSimResult[i].dtDiTcmax);
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ＦＣ特性計算
        /// </summary>
        /// <param name="simCon">入力条件</param>
        /// <param name="modTmp">モジュール特性値</param>
        /// <param name="retTrDi">シミュレーション結果</param>
        /// <returns>成功失敗</returns>
        public static bool doCalculationFcPropertyFromIc(
            SimulationCondition simCon,
            ModuleEntity[] modTmp,
            ModuleSimulationResult[] retTrDi)
        {
            try
            {
                CalculationCommonMethods.CheckSimulationCondition(simCon, false);

                for (var i = 0; i < moduleNum; i++)
                {
                    var dtRthTr = (double)modTmp[i].BaseInfo.RthTrValue;
                    var dtRthDi = (double)modTmp[i].BaseInfo.RthDiValue;
                    var dtRthCs = (double)modTmp[i].BaseInfo.ThermalContactResistanceValue;
                    // A 1in1 heats its case alone; other packages share the case between the two
                    // arms of the leg, so their mean loss is used.
                    var isOneInOne = modTmp[i].Segment == ModuleSegment.OneInOne || modTmp[i].Segment == ModuleSegment.OneInOneDiode;
                    var first = isOneInOne ? i : i - i % 2;
                    var last = isOneInOne ? i : first + 1;
                    var dtConduction = (retTrDi[first].dtPVCE + retTrDi[first].dtPVF + retTrDi[last].dtPVCE + retTrDi[last].dtPVF) / 2 * dtRthCs;
                    var dtSwitching = (retTrDi[first].dtEon_Eoff + retTrDi[first].dtEdsw + retTrDi[last].dtEon_Eoff + retTrDi[last].dtEdsw) / 2 * dtRthCs;

                    // Headroom left after conduction heating, divided by the rise caused by
                    // switching loss: 50 K headroom over a 25 K rise gives 2, so Fc could double
                    // before Tjmax is reached.
                    retTrDi[i].dtTrFcProperty = (simCon.dtInputTempJunctionMax - simCon.dtInputCaseTemp - dtConduction - retTrDi[i].dtPVCE * dtRthTr)
                        / (dtSwitching + retTrDi[i].dtEon_Eoff * dtRthTr);
                    retTrDi[i].dtDiFcProperty = (simCon.dtInputTempJunctionMax - simCon.dtInputCaseTemp - dtConduction - retTrDi[i].dtPVF * dtRthDi)
                        / (dtSwitching + retTrDi[i].dtEdsw * dtRthDi);
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }
    }
}
