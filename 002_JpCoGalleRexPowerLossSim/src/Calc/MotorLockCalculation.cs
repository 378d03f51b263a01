/*
 * Computes, for six module positions, the transistor and diode power loss across one PWM carrier
 * period split into 360 steps, with a fixed current held through the period. Duty and peak current
 * come from the condition's voltages according to the static ModulationType, which must be set
 * before any calculation. doCalculationOneCycle appends per-step values to each result's lists,
 * passes each result to ChopperCalculation.calcPowerLoss, and then flattens the positive losses to
 * their average. The thermal methods do not compute losses themselves: they read loss, energy and
 * temperature-rise fields already stored on the results and derive case-temperature limits and an
 * Fc property from them.
 */
using System;
using System.Linq;
using Jp.Co.GalleRex.PowerLossSim.Models;

namespace Jp.Co.GalleRex.PowerLossSim.Calc
{
    public class MotorLockCalculation
    {
        /// <summary>
        /// Sizes every per-position array. Positions 0, 3 and 5 are handled as transistors and 1, 2
        /// and 4 as diodes.
        /// </summary>
        private const int moduleNum = 6;

        /// <summary>
        /// Static and shared by every call. Boost picks the output voltage, a boost duty and a
        /// derived current. Down skips diode conduction loss on the first step. Any other value
        /// takes the non-boost paths.
        /// </summary>
        public static ModulationType ModulationType;
        /// <summary>
        /// Returns Vo·Arms/Vi, for example 400·10/200 = 20. A null condition is caught and gives 0.
        /// A zero Vi gives infinity or NaN, because double division does not throw.
        /// </summary>
        public static double getInputCurrentFromVoltage(SimulationCondition simCon)
        {
            double nInput = 0;
            try
            {
                nInput = simCon.dtInputVo * simCon.dtInputArms / simCon.dtInputVi;
            }
            catch (Exception)
            {
                return nInput;
            }
            return nInput;
        }

        /// <summary>
        /// Boost duty is 1 − Vi/Vo, so Vi=200 and Vo=400 give 0.5. Otherwise the duty is Vo/Vi, so
        /// Vi=400 and Vo=100 give 0.25.
        /// </summary>
        public static double getDutyFromVoltage(SimulationCondition simCon)
        {
            double nInput = 0;
            try
            {
                nInput = ModulationType == ModulationType.Boost ? 1.0 - simCon.dtInputVi / simCon.dtInputVo : simCon.dtInputVo / simCon.dtInputVi;
            }
            catch (Exception)
            {
                return nInput;
            }
            return nInput;
        }
        /// <summary>
        /// Returns false on short arrays or on any exception. Arrays of length 4 or 5 pass the
        /// guards but throw at the six-position loops, and the catch turns that into false.
        /// </summary>
        public static bool doCalculationOneCycle(
            SimulationCondition simCon,
            ModuleEntity[] modEnt,
            ModuleSimulationResult[] modSimResult)
        {
            try
            {
                // 入力値変数化
                simCon.dtInputV = ModulationType == ModulationType.Boost ? simCon.dtInputVo : simCon.dtInputVi;
                // dtInputV is written into simCon before this check, so the check and the
                // nVin/nVcc reads below see the voltage chosen by modulation type.
                CalculationCommonMethods.CheckSimulationCondition(simCon, false);

                double nVin = simCon.dtInputV;
                double nIin = simCon.dtInputArms;
                double nPF = simCon.dtInputPF;
                double nM = simCon.dtInputM;

                double nFc = simCon.dtInputFc;
                double nFo = simCon.dtInputFo;

                // Positions 0, 2 and 4 take the Tr1 gate resistances and positions 1, 3 and 5 take
                // the Tr2 values.
                double[] nGateRegisterTrOn = new double[moduleNum];
                double[] nGateRegisterTrOff = new double[moduleNum];

                // スイッチtrのオンオフ抵抗値
                nGateRegisterTrOn[0] = simCon.dtInputGateRegisterTr1On;
                nGateRegisterTrOff[0] = simCon.dtInputGateRegisterTr1Off;

                nGateRegisterTrOn[1] = simCon.dtInputGateRegisterTr2On;
                nGateRegisterTrOff[1] = simCon.dtInputGateRegisterTr2Off;

                nGateRegisterTrOn[2] = simCon.dtInputGateRegisterTr1On;
                nGateRegisterTrOff[2] = simCon.dtInputGateRegisterTr1Off;

                nGateRegisterTrOn[3] = simCon.dtInputGateRegisterTr2On;
                nGateRegisterTrOff[3] = simCon.dtInputGateRegisterTr2Off;

                nGateRegisterTrOn[4] = simCon.dtInputGateRegisterTr1On;
                nGateRegisterTrOff[4] = simCon.dtInputGateRegisterTr1Off;

                nGateRegisterTrOn[5] = simCon.dtInputGateRegisterTr2On;
                nGateRegisterTrOff[5] = simCon.dtInputGateRegisterTr2Off;



                if (modEnt == null || modEnt.Length < 4)
                {
                    return false;
                }

                if (modSimResult == null || modSimResult.Length < 4)
                {
                    return false;
                }
                double nPF_Deg = Math.Acos(nPF) / Math.PI;//力率
                // The loop steps i by this value from 1 to 360. That gives exactly 360 entries per
                // list, which the averaging loop at the end indexes as 0..359.
                double nTbase = 1.0;//マクロ積分ループ基本周期(1度文の時間)(ms)
                // マクロ積分ループ基本周期[ms]
                double nTbasepwm = 1.0d / (nFc * 1000) / 360.0 * 1000 * 1000;
                // The result lists are initialised here because the loop below only appends to
                // them.
                CalculationCommonMethods.InitialSimulationResult(modSimResult);//初期化

                // Carries the previous step's case forward, so the first step after the on-time
                // can be told apart from later ones.
                double nCaseStatus = 0;
                // Boost uses the current derived from the voltages; other modes use the input RMS
                // current directly.
                double nIoPeak = ModulationType == ModulationType.Boost ? getInputCurrentFromVoltage(simCon) : simCon.dtInputArms;
                double nPWM_DT = getDutyFromVoltage(simCon);
                double nVcc = simCon.dtInputV;

                // 各相の部品
                int[] idx_tr = { 0, 3, 5 };
                // Pairs tr/di by index: (0,1), (3,2) and (5,4). Pair 0 carries the full current
                // and the other pairs carry half.
                int[] idx_di = { 1, 2, 4 };

                // マクロ積分ループ
                double nMod;
                for (double i = 1; i <= 360; i += nTbase)
                {
                    // 現在時間
                    double nTime = i * nTbasepwm;
                    // モジュレーション波のモード(1～5)
                    double[] nPWMON_OFF_TimeData = new double[5];
                    nPWMON_OFF_TimeData[0] = nPWMON_OFF_TimeData[1] = 0;
                    // The boundaries become [0, 0, on-time, on-time, period]. For example, Fc=10
                    // and duty 0.5 give [0, 0, 50, 50, 100].
                    nPWMON_OFF_TimeData[2] = nPWMON_OFF_TimeData[3] = 1000 / nFc * nPWM_DT;
                    nPWMON_OFF_TimeData[4] = 1000 / nFc;

                    // With these boundaries getModData can only return 3 or 5, so the mode-1, 2
                    // and 4 branches below do not match.
                    nMod = MotorLockCalculation.getModData(nTime, nPWMON_OFF_TimeData);

                    // 条件設定
                    double nCase = 0;
                    // Fc=10, duty 0.5: i=1 is case 1, steps up to about i=179 (time below 50) are
                    // case 2, the first step at 50 or later is case 3, and the rest are case 4. If
                    // the on-time is shorter than one step, i=2 goes straight to case 4.
                    if (i == 1)
                    {
                        nCase = nCaseStatus = 1;
                    }
                    else if (nTime < 1000 / nFc * nPWM_DT)
                    {
                        nCase = nCaseStatus = 2; // DT期間
                    }
                    else if (nTime >= 1000 / nFc * nPWM_DT && nCaseStatus == 2)
                    {
                        nCase = nCaseStatus = 3; // DT期間終了時刻
                    }
                    else if (nTime >= 1000 / nFc * nPWM_DT && nCaseStatus != 2)
                    {
                        nCase = nCaseStatus = 4;
                    }

                    // 通電電流
                    double[] nTr_Io = new double[moduleNum];
                    double[] nDi_Io = new double[moduleNum];
                    double[] nTr_Volt = new double[moduleNum];
                    double[] nDi_Volt = new double[moduleNum];

                    for (int idx = 0; idx < 3; idx++)
                    {
                        int tr_idx = idx_tr[idx];
                        int di_idx = idx_di[idx];

                        double n1p_Io = idx == 0 ? nIoPeak : nIoPeak / 2.0;

                        // Tr側通電電流
                        // a)モード2
                        // b)モード3
                        if ((nMod == 2) || (nMod == 3))
                        {
                            nTr_Io[tr_idx] = n1p_Io;
                        }

                        // This assignment always runs after the mode test, so transistor current
                        // depends only on the case: full current in cases 1–3 and zero in case 4.
                        if ((nCase == 1) || (nCase == 2) || (nCase == 3))
                        {
                            nTr_Io[tr_idx] = n1p_Io;
                        }
                        else
                        {
                            nTr_Io[tr_idx] = 0;
                        }

                        // Tr側電圧
                        if ((nMod == 1) || (nMod == 4) || (nMod == 5))
                        {
                            nTr_Volt[tr_idx] = nVcc;
                        }

                        // Di側通電電流
                        if (nMod == 1)
                        {
                            nDi_Io[di_idx] = n1p_Io - nTr_Io[tr_idx];
                        }
                        else if (nMod == 5)
                        {
                            nDi_Io[di_idx] = n1p_Io;
                        }

                        // Likewise, diode current is full in cases 1 and 4 and zero otherwise, so
                        // on the first step both devices carry current.
                        if ((nCase == 1) || (nCase == 4))
                        {
                            nDi_Io[di_idx] = n1p_Io;
                        }
                        else
                        {
                            nDi_Io[di_idx] = 0;
                        }

                        // Di側電圧
                        if ((nMod == 2) || (nMod == 3))
                        {
                            nDi_Volt[di_idx] = nVcc;
                        }
                        else if (nMod == 5)
                        {
                            // In mode 5 the transistor voltage was just set to nVcc, so this
                            // evaluates to 0.
                            nDi_Volt[di_idx] = nTr_Volt[tr_idx] - nVcc;
                        }
                    }

                    decimal[] sw_Vce = new decimal[moduleNum];
                    decimal[] nu_Esw_on = new decimal[moduleNum];
                    decimal[] nu_Esw_off = new decimal[moduleNum];
                    decimal[] Vd = new decimal[moduleNum];
                    decimal[] n_err = new decimal[moduleNum];
                    double[] nTr_Powerloss = new double[moduleNum];
                    double[] nu_Esw = new double[moduleNum];
                    double[] nv_Esw = new double[moduleNum];
                    double[] nDi_Powerloss = new double[moduleNum];
                    double[] nDi_PowerlossCh = new double[moduleNum];
                    double[] nw_err = new double[moduleNum];

                    // パワーロス計算
                    for (int idx = 0; idx < 3; idx++)
                    {
                        int tr_idx = idx_tr[idx];
                        int di_idx = idx_di[idx];

                        // Tr側損失
                        if (nTr_Io[tr_idx] > 0)
                        {
                            sw_Vce[tr_idx] = modEnt[tr_idx].GetVceFromIcVce((decimal)nTr_Io[tr_idx]);
                            // This is conduction energy over one step: current × Vce × step /
                            // 1000. It is turned back into power at the integration step.
                            nTr_Powerloss[tr_idx] = nTr_Io[tr_idx] * (double)sw_Vce[tr_idx] * nTbasepwm / 1000;
                            nu_Esw_on[tr_idx] = modEnt[tr_idx].GetEswOnFromIcEswOn((decimal)nTr_Io[tr_idx]);
                            nu_Esw_off[tr_idx] = modEnt[tr_idx].GetEswOffFromIcEswOff((decimal)nTr_Io[tr_idx]);

                            // Turn-on energy is counted only on the first step and turn-off energy
                            // only on the step where the on-time ends.
                            if (nCase == 1)
                            {
                                nu_Esw[tr_idx] = (double)nu_Esw_on[tr_idx];
                            }
                            else if (nCase == 3)
                            {
                                nv_Esw[tr_idx] = (double)nu_Esw_off[tr_idx];
                            }
                        }

                        // Di側損失
                        if (nDi_Io[di_idx] > 0)
                        {
                            Vd[di_idx] = modEnt[di_idx].GetVfFromIcVf((decimal)nDi_Io[di_idx]);
                            // Diode conduction loss is skipped only when ModulationType is Down
                            // and the step is case 1. The recovery energy below is still taken.
                            if (ModulationType != ModulationType.Down || nCase != 1)
                            {
                                nDi_Powerloss[di_idx] = nDi_Io[di_idx] * (double)Vd[di_idx] * nTbasepwm / 1000;
                                nDi_PowerlossCh[di_idx] = nDi_Powerloss[di_idx] * (1.0 - (double)modEnt[di_idx].GetChannelRatio((decimal)nDi_Io[di_idx]));
                            }
                            n_err[di_idx] = modEnt[di_idx].GetErrFromIcErr((decimal)nDi_Io[di_idx]);

                            if (nCase == 1)
                            {
                                nw_err[di_idx] = (double)n_err[di_idx];
                            }
                        }
                    }

                    double[] R_onIGBT = new double[moduleNum];
                    double[] R_offIGBT = new double[moduleNum];
                    double[] R_offFWD = new double[moduleNum];
                    double[] nTr1_Powerloss = new double[moduleNum];
                    double[] nDi1_Powerloss = new double[moduleNum];
                    // Runs over all six positions. Positions without current add nothing from the
                    // zero-filled arrays, but their resistance lookups still run.
                    for (int idx = 0; idx < moduleNum; idx++)
                    {
                        double spVcc = (double)modEnt[idx].BaseInfo.VccValue;
                        R_onIGBT[idx] = (double)modEnt[idx].GetEswOnFromRgEswOn((decimal)nGateRegisterTrOn[idx]);
                        R_offIGBT[idx] = (double)modEnt[idx].GetEswOffFromRgEswOff((decimal)nGateRegisterTrOff[idx]);
                        // The diode recovery factor is looked up with the turn-on gate resistance.
                        R_offFWD[idx] = (double)modEnt[idx].GetErrFromRgErr((decimal)nGateRegisterTrOn[idx], false);
                        // パワーロス積分
                        nTr1_Powerloss[idx] =
                            (nTr_Powerloss[idx] + (nu_Esw[idx] * R_onIGBT[idx] + nv_Esw[idx] * R_offIGBT[idx]) * (nVin / spVcc)) * 1000 / nTbasepwm;
                        nDi1_Powerloss[idx] =
                            (nDi_Powerloss[idx] + nw_err[idx] * R_offFWD[idx] * (nVin / spVcc)) * 1000 / nTbasepwm;
                    }

                    // Every position records the same voltage columns, taken from position 0's
                    // transistor voltage and position 1's diode voltage; the UV column is always
                    // 0.
                    for (int k = 0; k < 6; k++)
                    {
                        modSimResult[k].ltDivRad.Add(i);
                        modSimResult[k].ltTime.Add(nTime / 1000);
                        modSimResult[k].ltConVole.Add(simCon.dtInputVo);
                        modSimResult[k].ltConVoleU.Add(nTr_Volt[0]);
                        modSimResult[k].ltConVoleV.Add(nDi_Volt[1]);
                        modSimResult[k].ltConVoleUV.Add(0);
                        modSimResult[k].ltConIout.Add(simCon.dtInputArms);
                        modSimResult[k].lt_Tr_Io.Add(nTr_Io[k]);
                        modSimResult[k].lt_Di_Io.Add(nDi_Io[k]);
                        modSimResult[k].lt_Tr_Powerloss.Add(nTr1_Powerloss[k]);
                        modSimResult[k].lt_Di_Powerloss.Add(nDi1_Powerloss[k]);
                    }

                }

                for (int k = 0; k < 6; k++)
                {
                    // The current passed here is full for positions 0 and 1 and half for the rest,
                    // and the last argument is true only for positions 0, 3 and 5.
                    ChopperCalculation.calcPowerLoss(modSimResult[k], modEnt[k], k < 2 ? nIoPeak : nIoPeak / 2.0, nPWM_DT, nFc, nVcc,
                        nGateRegisterTrOn[k], nGateRegisterTrOff[k], nGateRegisterTrOn[k], idx_tr.Contains(k));
                }
                for (int k = 0; k < 6; k++)
                {
                    // Only positive entries are averaged, and an all-zero list gives 0. The
                    // average then replaces each positive entry while zeros stay, so [30, 30, 0,
                    // 60] becomes [40, 40, 0, 40].
                    var nTr1Ave = modSimResult[k].lt_Tr_Powerloss.Where(value => value > 0).Count() > 0 ? modSimResult[k].lt_Tr_Powerloss.Where(value => value > 0).Average() : 0;
                    var nDi1Ave = modSimResult[k].lt_Di_Powerloss.Where(value => value > 0).Count() > 0 ? modSimResult[k].lt_Di_Powerloss.Where(value => value > 0).Average() : 0;
                    for (int ix = 0; ix < 360; ix++)
                    {
                        if (modSimResult[k].lt_Tr_Powerloss[ix] > 0)
                        {
                            modSimResult[k].lt_Tr_Powerloss[ix] = nTr1Ave;
                        }
                        if (modSimResult[k].lt_Di_Powerloss[ix] > 0)
                        {
                            modSimResult[k].lt_Di_Powerloss[ix] = nDi1Ave;
                        }
                    }
                }


            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Passes the whole calculation to the shared thermal routine as a chopper circuit with six
        /// positions, and returns false if it throws.
        /// </summary>
        public static bool doCalculationTempUpper(
            SimulationCondition simCon,
            ModuleEntity[] modTmp,
            ModuleSimulationResult[] modSimResult)
        {
            try
            {
                CalculationCommonMethods.CalculationThermalResistance(simCon, modTmp, modSimResult, CircuitType.Chopper, moduleNum, false);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The case-temperature limit is the junction maximum minus each device's temperature rise;
        /// both values then take the lower one. Tjmax 150 with rises of 40 and 55 gives 110 and 95,
        /// so both become 95.
        /// </summary>
        public static bool doCalculationTcmax(
            SimulationCondition simCon,
            ModuleEntity[] modTmp,
            ModuleSimulationResult[] modSimResult)
        {
            try
            {
                for (int i = 0; i < moduleNum; i++)
                {
                    modSimResult[i].dtTrTcmax = -modSimResult[i].dtdTjIGBT + simCon.dtInputTempJunctionMax;
                    modSimResult[i].dtDiTcmax = -modSimResult[i].dtdTjFRD + simCon.dtInputTempJunctionMax;
                    if (modSimResult[i].dtTrTcmax > modSimResult[i].dtDiTcmax)
                    {
                        modSimResult[i].dtTrTcmax = modSimResult[i].dtDiTcmax;
                    }
                    else
                    {
                        modSimResult[i].dtDiTcmax = modSimResult[i].dtTrTcmax;
                    }
                }

            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// For each position, the ratio is the junction headroom left after conduction losses
        /// through the contact and device resistances, divided by the switching energies through
        /// the same resistances.
        /// </summary>
        public static bool doCalculationFcPropertyFromIc(
            SimulationCondition simCon,
            ModuleEntity[] modTmp,
            ModuleSimulationResult[] retTrDi)
        {
            try
            {
                CalculationCommonMethods.CheckSimulationCondition(simCon, false);

                for (int i = 0; i < moduleNum; i++)
                {
                    double Rth_Tr = (double)modTmp[i].BaseInfo.RthTrValue;
                    double Rth_Di = (double)modTmp[i].BaseInfo.RthDiValue;
                    double Rth_cs = (double)modTmp[i].BaseInfo.ThermalContactResistanceValue;
                    double Temp_Tr, Temp_Di, Esw_Tr, Esw_Di;
                    // Single-device segments use their own position's losses for the contact term.
                    // For example, Tjmax 150, case 100, PVCE 10, PVF 5, Rth_cs 0.1 and Rth_Tr 2
                    // give a Tr headroom of 150 − 100 − 1.5 − 20 = 28.5.
                    if (modTmp[i].Segment == ModuleSegment.OneInOneDiode || modTmp[i].Segment == ModuleSegment.OneInOne)
                    {
                        Temp_Tr = simCon.dtInputTempJunctionMax - simCon.dtInputCaseTemp
                            - (retTrDi[i].dtPVCE + retTrDi[i].dtPVF) / 1 * Rth_cs
                            - retTrDi[i].dtPVCE * Rth_Tr;
                        Temp_Di = simCon.dtInputTempJunctionMax - simCon.dtInputCaseTemp
                            - (retTrDi[i].dtPVCE + retTrDi[i].dtPVF) / 1 * Rth_cs
                            - retTrDi[i].dtPVF * Rth_Di;
                        // モータロック計算 Esw_Tr,Esw_Diにスイッチ損失合計を代入
                        Esw_Tr = (retTrDi[i].dtEon_Eoff + retTrDi[i].dtEdsw) / 1 * Rth_cs
                            + retTrDi[i].dtEon_Eoff * Rth_Tr;
                        Esw_Di = (retTrDi[i].dtEon_Eoff + retTrDi[i].dtEdsw) / 1 * Rth_cs
                            + retTrDi[i].dtEdsw * Rth_Di;
                    }
                    else
                    {
                        // Other segments share a contact term: the summed losses of positions 0
                        // and 1 divided by 2, used for every position.
                        Temp_Tr = simCon.dtInputTempJunctionMax - simCon.dtInputCaseTemp
                            - (retTrDi[0].dtPVCE + retTrDi[0].dtPVF + retTrDi[1].dtPVCE + retTrDi[1].dtPVF) / 2 * Rth_cs
                            - retTrDi[i].dtPVCE * Rth_Tr;
                        Temp_Di = simCon.dtInputTempJunctionMax - simCon.dtInputCaseTemp
                            - (retTrDi[0].dtPVCE + retTrDi[0].dtPVF + retTrDi[1].dtPVCE + retTrDi[1].dtPVF) / 2 * Rth_cs
                            - retTrDi[i].dtPVF * Rth_Di;
                        // モータロック計算 Esw_Tr,Esw_Diにスイッチ損失合計を代入
                        Esw_Tr = (retTrDi[0].dtEon_Eoff + retTrDi[0].dtEdsw + retTrDi[1].dtEon_Eoff + retTrDi[1].dtEdsw) / 2 * Rth_cs
                            + retTrDi[i].dtEon_Eoff * Rth_Tr;
                        Esw_Di = (retTrDi[0].dtEon_Eoff + retTrDi[0].dtEdsw + retTrDi[1].dtEon_Eoff + retTrDi[1].dtEdsw) / 2 * Rth_cs
                            + retTrDi[i].dtEdsw * Rth_Di;
                    }
                    // A zero energy term gives infinity or NaN here rather than an exception, so
                    // false is not returned for it.
                    retTrDi[i].dtTrFcProperty = Temp_Tr / Esw_Tr;
                    retTrDi[i].dtDiFcProperty = Temp_Di / Esw_Di;
                }

            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Maps a time to modes 1–5 by the five boundaries. Apart from the lower test for mode 1,
        /// the comparisons are strict, so a time equal to a boundary, or at or past the last one,
        /// falls to the default of 3.
        /// </summary>
        private static double getModData(double dtTime, double[] dtRect)
        {
            double result = 0;
            if (dtTime >= 0 && dtTime < dtRect[0])
            {
                result = 1;
            }
            else if (dtTime > dtRect[0] && dtTime < dtRect[1])
            {
                result = 2;
            }
            else if (dtTime > dtRect[1] && dtTime < dtRect[2])
            {
                result = 3;
            }
            else if (dtTime > dtRect[2] && dtTime < dtRect[3])
            {
                result = 4;
            }
            else if (dtTime > dtRect[3] && dtTime < dtRect[4])
            {
                result = 5;
            }
            else
            {
                result = 3;
            }
            return result;
        }
    }
}
