/*
 * Estimates per-device losses for a six-position inverter leg over one output cycle, then derives
 * temperature figures from them. doCalculationOneCycle sweeps 360 one-degree steps and splits the
 * sinusoidal load current among positions 0 to 5 by its sign and by half-cycle. It reads
 * on-voltage and switching energy from each ModuleEntity's curves, appends per-step power to the
 * result lists, and through calcPowerLoss adds each step into running sums on the
 * ModuleSimulationResult. doCalculationFcPropertyFromIc reads those sums, so it depends on a prior
 * one-cycle run. Every public method reports failure by returning false instead of throwing.
 */
using System;
using Jp.Co.GalleRex.PowerLossSim.Models;

namespace Jp.Co.GalleRex.PowerLossSim.Calc {
    /// <summary>
    ///     For the calculation class of the NPC 3-level method.
    ///     (Power module Type 1, Type 2, Type 1 Revised Edition, Type 3)
    /// </summary>
    public class NPCCalculation {
        /// <summary>
        /// Six positions per leg. Indices 0 to 3 can carry both transistor and diode current, while
        /// 4 and 5 only ever receive diode current, so iout[4] and iout[5] stay zero. Every
        /// per-position array and loop is sized by this, and input arrays must hold at least this
        /// many entries.
        /// </summary>
        private const int moduleNum = 6;

        /// <summary>
        ///     Calculation of the one cycle calculation.
        /// </summary>
        public static bool doCalculationOneCycle(
            SimulationCondition simCon,
            ModuleEntity[] modEnt,
            ModuleSimulationResult[] modSimResult) {
            // Any exception in the body is caught and becomes a false return, including one from
            // the condition check or a curve lookup. Results written before the failure are left
            // as they are.
            try {
                // Runs before any field of simCon is read; if it throws, the catch below returns
                // false.
                CalculationCommonMethods.CheckSimulationCondition(simCon, true);

                var dtInputV = simCon.dtInputV;
                var dtInputArms = simCon.dtInputArms;
                var dtInputPF = simCon.dtInputPF;
                var dtInputM = simCon.dtInputM;
                var dtInputFc = simCon.dtInputFc;
                var dtInputFo = simCon.dtInputFo;

                // Positions 0 and 3 take the Tr1 gate resistances, and 1 and 2 take the Tr2
                // values. The clamp diodes at 4 and 5 recover when the outer switches turn on, so
                // their recovery loss is corrected with the Tr1 values.
                var dtGateRegisterOn = new double[moduleNum];
                var dtGateRegisterOff = new double[moduleNum];

                dtGateRegisterOn[0] = simCon.dtInputGateRegisterTr1On;
                dtGateRegisterOff[0] = simCon.dtInputGateRegisterTr1Off;

                dtGateRegisterOn[1] = simCon.dtInputGateRegisterTr2On;
                dtGateRegisterOff[1] = simCon.dtInputGateRegisterTr2Off;

                dtGateRegisterOn[2] = simCon.dtInputGateRegisterTr2On;
                dtGateRegisterOff[2] = simCon.dtInputGateRegisterTr2Off;

                dtGateRegisterOn[3] = simCon.dtInputGateRegisterTr1On;
                dtGateRegisterOff[3] = simCon.dtInputGateRegisterTr1Off;

                dtGateRegisterOn[4] = simCon.dtInputGateRegisterTr1On;
                dtGateRegisterOff[4] = simCon.dtInputGateRegisterTr1Off;

                dtGateRegisterOn[5] = simCon.dtInputGateRegisterTr1On;
                dtGateRegisterOff[5] = simCon.dtInputGateRegisterTr1Off;

                // These length checks come after the gate arrays are filled but before any module
                // or result is touched. A null or short array therefore returns false without
                // modifying modSimResult.
                if (modEnt == null || modEnt.Length < moduleNum) {
                    return false;
                }
                if (modSimResult == null || modSimResult.Length < moduleNum) {
                    return false;
                }

                //----------------------------------------
                // Temporary variables
                //----------------------------------------
                var dtIacrms = dtInputArms * Math.Sqrt(2.0);
                // Load angle in degrees, taken from the power factor. With the default PF of 0.9,
                // acos gives about 25.84°, so the current waveform below lags the voltage command
                // by that angle.
                var dtAngPi = Math.Acos(dtInputPF) / Math.PI * 180;
                // Step of the angular sweep in degrees; at this size the loop below evaluates 360
                // steps.
                const double _dtDivRad = 1;
                // Duration of one degree of the output cycle, multiplied by 10^6. With the default
                // output frequency of 60 this is 1/60/360·10^6 ≈ 46.30. Step conduction energies
                // use it, and dividing by it later turns a step energy back into a power.
                var dtTime = 1 / dtInputFo / 360 * 1000 * 1000;

                // Number of switching events per degree, scaled by 1000. With the defaults Fc = 20
                // and Fo = 60 this is 20/60/360·1000 ≈ 0.926. Each per-event switching energy is
                // multiplied by this to give the switching energy of one step.
                var dtSW = dtInputFc / dtInputFo / 360 * 1000;

                // Runs once before the sweep, because calcPowerLoss adds into the result fields
                // with += on every step and the lists below are appended to, not replaced.
                CalculationCommonMethods.InitialSimulationResult(modSimResult);
                // dtDivRad takes the values 1, 2, …, 360. All per-step arrays are re-created
                // inside the loop, so only the result objects carry values from one step to the
                // next.
                for (double dtDivRad = 1; dtDivRad <= 360; dtDivRad = dtDivRad + _dtDivRad) {
                    // Midpoint of the current degree: 0.5, 1.5, …, 359.5. It never equals 180 or
                    // 360, so the tests "< 180" and "> 180 && < 360" below split the samples
                    // exactly into two halves with none left out.
                    var dtDivRadBuffer = dtDivRad - _dtDivRad / 2;

                    // Time of the midpoint, scaled down by 1000 from dtTime. For example, step 1
                    // with the default 46.30 gives 46.30·0.5/1000 ≈ 0.023.
                    var dtTimeBuf = dtTime * dtDivRadBuffer / 1000;
                    // Duty DTHU
                    var dtDuty_P = dtInputM * Math.Sin(dtDivRadBuffer * Math.PI / 180);
                    // Duty_P is the positive half of M·sin, clamped to 0..1, and is zero
                    // throughout the negative half. With M = 0.8 at 90.5° it is about 0.8.
                    if (dtDuty_P < 0) {
                        dtDuty_P = 0;
                    }
                    if (dtDuty_P > 1) {
                        dtDuty_P = 1;
                    }
                    // Duty DTHL
                    var dtDuty_N = -1 * dtInputM * Math.Sin(dtDivRadBuffer * Math.PI / 180);
                    // Mirror of Duty_P for the negative half: zero while the sine is positive,
                    // otherwise |M·sin| clamped to 1.
                    if (dtDuty_N < 0) {
                        dtDuty_N = 0;
                    }
                    if (dtDuty_N > 1) {
                        dtDuty_N = 1;
                    }
                    // Con_Vout
                    var dtConVole = dtInputM * dtInputV * Math.Sin(dtDivRadBuffer * Math.PI / 180);
                    // Trial type adjustment variable (DutyTr1DutyTr4)
                    var dtTr1D = 1;
                    // Trial type adjustment variable (DutyTr2DutyTr3)
                    var dtTr2D = 1;

                    // Duty_P
                    dtDuty_P = dtDuty_P * dtTr1D;
                    // Duty_N
                    dtDuty_N = dtDuty_N * dtTr2D;
                    // Con_Iout
                    var dtConIout = dtIacrms * Math.Sin((dtDivRadBuffer - dtAngPi) * Math.PI / 180);

                    // Per-position currents for this step: iout holds transistor current and idio
                    // diode current. Entries left untouched stay 0 and skip every lookup below.
                    var iout = new double[moduleNum];
                    var idio = new double[moduleNum];

                    // The sign of the load current chooses the paths. Positive current feeds
                    // transistors 0 and 1 and diodes 2, 3 and 4. Negative current, negated to a
                    // positive magnitude, feeds diodes 0 and 1, transistors 2 and 3 and diode 5.
                    // Example with PF 0.9 at 10.5°: sin(10.5 − 25.84) < 0, so the else branch
                    // runs.
                    if (dtConIout > 0) {
                        iout[0] = iout[1] = dtConIout * dtTr1D;
                        idio[2] = idio[3] = dtConIout * dtTr2D;
                        idio[4] = dtConIout;
                    } else {
                        idio[0] = idio[1] = -1 * dtConIout * dtTr1D;
                        iout[2] = iout[3] = -1 * dtConIout * dtTr2D;
                        idio[5] = -dtConIout;
                    }
                    // Half-cycle masks are applied after the sign split. In the second half,
                    // position 0 and diode 1 are cleared; in the first half, diode 2, transistor 3
                    // and diode 3 are cleared. Positions 1, 2, 4 and 5 keep what the sign split
                    // gave them. In the 10.5° example, iout[3] is cleared while idio[0], idio[1],
                    // iout[2] and idio[5] remain.
                    if (dtDivRadBuffer > 180 && dtDivRadBuffer < 360) {
                        iout[0] = idio[0] = idio[1] = 0;
                    }
                    if (dtDivRadBuffer < 180) {
                        idio[2] = iout[3] = idio[3] = 0;
                    }
                    // Vce
                    var dtVce = new decimal[moduleNum];
                    // Eon
                    var dtEon = new decimal[moduleNum];
                    // Eoff
                    var dtEoff = new decimal[moduleNum];
                    // Vf
                    var dtVf = new decimal[moduleNum];
                    // Err
                    var dtErr = new decimal[moduleNum];

                    // dtPVCE and dtPvf receive step conduction energies, while dtEon_F, dtEoffF
                    // and dtEddsw_F receive per-event energies times dtSW. dtPVCETemp and dtPVCE1
                    // receive the resulting transistor and diode powers that go into the lists.
                    var dtPVCE = new double[moduleNum];
                    var dtEon_F = new double[moduleNum];
                    var dtEoffF = new double[moduleNum];
                    var dtPvf = new double[moduleNum];
                    var dtEddsw_F = new double[moduleNum];
                    var dtPVCETemp = new double[moduleNum];
                    var dtPVCE1 = new double[moduleNum];
                    var dtPVfRatio = new double[moduleNum];

                    // Conduction energy for one step is duty × current × dtTime × Vce / 1000, with
                    // Vce read from the module curve at this current. Switching energy is the
                    // per-event energy at this current times dtSW.
                    if (iout[0] > 0) {
                        dtVce[0] = modEnt[0].GetVceFromIcVce((decimal) iout[0]);
                        dtPVCE[0] = dtDuty_P * iout[0] * dtTime * (double) dtVce[0] / 1000;
                        dtEon[0] = modEnt[0].GetEswOnFromIcEswOn((decimal) iout[0]);
                        dtEon_F[0] = dtSW * (double) dtEon[0];
                        dtEoff[0] = modEnt[0].GetEswOffFromIcEswOff((decimal) iout[0]);
                        dtEoffF[0] = dtSW * (double) dtEoff[0];
                    }
                    if (idio[0] > 0) {
                        dtVf[0] = modEnt[0].GetVfFromIcVf((decimal) idio[0]);
                        dtPvf[0] = dtDuty_P * idio[0] * dtTime * (double) dtVf[0] / 1000;
                        // dtPVfRatio scales the diode conduction energy by 1 − GetChannelRatio at
                        // the same current. It feeds only the dtPVF_sbd sum in calcPowerLoss, not
                        // the per-step diode power.
                        dtPVfRatio[0] = dtPvf[0] * (1 - (double) modEnt[0].GetChannelRatio((decimal) idio[0]));
                        dtErr[0] = modEnt[0].GetErrFromIcErr((decimal) idio[0]);
                        dtEddsw_F[0] = dtSW * (double) dtErr[0];
                    }
                    if (iout[1] > 0) {
                        dtVce[1] = modEnt[1].GetVceFromIcVce((decimal) iout[1]);
                        // Position 1 conducts for the whole step in the first half and for 1 −
                        // Duty_N in the second half; its switching energy is counted only in the
                        // second half.
                        if (dtDivRadBuffer < 180) {
                            dtPVCE[1] = 1 * iout[1] * dtTime * (double) dtVce[1] / 1000;
                            ;
                        } else {
                            dtPVCE[1] = (1 - dtDuty_N) * iout[1] * dtTime * (double) dtVce[1] / 1000;
                        }
                        dtEon[1] = modEnt[1].GetEswOnFromIcEswOn((decimal) iout[1]);
                        dtEoff[1] = modEnt[1].GetEswOffFromIcEswOff((decimal) iout[1]);
                        if (dtDivRadBuffer > 180 && dtDivRadBuffer < 360) {
                            dtEon_F[1] = dtSW * (double) dtEon[1];
                            dtEoffF[1] = dtSW * (double) dtEoff[1];
                        }
                    }
                    if (idio[1] > 0) {
                        dtVf[1] = modEnt[1].GetVfFromIcVf((decimal) idio[1]);
                        dtPvf[1] = dtDuty_P * idio[1] * dtTime * (double) dtVf[1] / 1000;
                        dtPVfRatio[1] = dtPvf[1] * (1 - (double) modEnt[1].GetChannelRatio((decimal) idio[1]));
                        dtErr[1] = modEnt[1].GetErrFromIcErr((decimal) idio[1]);
                        if (dtDivRadBuffer > 180 && dtDivRadBuffer < 360) {
                            dtEddsw_F[1] = dtSW * (double) dtErr[1];
                        }
                    }
                    // Position 2 mirrors position 1: it conducts for 1 − Duty_P in the first half
                    // and for the full step in the second, with switching counted only in the
                    // first half.
                    if (iout[2] > 0) {
                        dtVce[2] = modEnt[2].GetVceFromIcVce((decimal) iout[2]);
                        if (dtDivRadBuffer < 180) {
                            dtPVCE[2] = (1 - dtDuty_P) * iout[2] * dtTime * (double) dtVce[2] / 1000;
                        } else {
                            dtPVCE[2] = 1 * iout[2] * dtTime * (double) dtVce[2] / 1000;
                        }
                        dtEon[2] = modEnt[2].GetEswOnFromIcEswOn((decimal) iout[2]);
                        dtEoff[2] = modEnt[2].GetEswOffFromIcEswOff((decimal) iout[2]);
                        if (dtDivRadBuffer < 180) {
                            dtEon_F[2] = dtSW * (double) dtEon[2];
                            dtEoffF[2] = dtSW * (double) dtEoff[2];
                        }
                    }
                    if (idio[2] > 0) {
                        dtVf[2] = modEnt[2].GetVfFromIcVf((decimal) idio[2]);
                        dtPvf[2] = dtDuty_N * idio[2] * dtTime * (double) dtVf[2] / 1000;
                        dtPVfRatio[2] = dtPvf[2] * (1 - (double) modEnt[2].GetChannelRatio((decimal) idio[2]));
                        dtErr[2] = modEnt[2].GetErrFromIcErr((decimal) idio[2]);
                        if (dtDivRadBuffer < 180) {
                            dtEddsw_F[2] = dtSW * (double) dtErr[2];
                        }
                    }
                    // Position 3 mirrors position 0, using Duty_N in place of Duty_P.
                    if (iout[3] > 0) {
                        dtVce[3] = modEnt[3].GetVceFromIcVce((decimal) iout[3]);
                        dtPVCE[3] = dtDuty_N * iout[3] * dtTime * (double) dtVce[3] / 1000;
                        dtEon[3] = modEnt[3].GetEswOnFromIcEswOn((decimal) iout[3]);
                        dtEoff[3] = modEnt[3].GetEswOffFromIcEswOff((decimal) iout[3]);
                        if (dtDivRadBuffer > 180 && dtDivRadBuffer < 360) {
                            dtEon_F[3] = dtSW * (double) dtEon[3];
                            dtEoffF[3] = dtSW * (double) dtEoff[3];
                        }
                    }
                    if (idio[3] > 0) {
                        dtVf[3] = modEnt[3].GetVfFromIcVf((decimal) idio[3]);
                        dtPvf[3] = dtDuty_N * idio[3] * dtTime * (double) dtVf[3] / 1000;
                        dtPVfRatio[3] = dtPvf[3] * (1 - (double) modEnt[3].GetChannelRatio((decimal) idio[3]));
                        dtErr[3] = modEnt[3].GetErrFromIcErr((decimal) idio[3]);
                        if (dtDivRadBuffer > 180 && dtDivRadBuffer < 360) {
                            dtEddsw_F[3] = dtSW * (double) dtErr[3];
                        }
                    }
                    // Clamp diode 4 conducts for the complement of the duty of its half: 1 −
                    // Duty_P in the first half, 1 − Duty_N in the second. Its recovery energy
                    // counts only in the first half.
                    if (idio[4] > 0) {
                        dtVf[4] = modEnt[4].GetVfFromIcVf((decimal) idio[4]);
                        if (dtDivRadBuffer < 180) {
                            dtPvf[4] = (1 - dtDuty_P) * idio[4] * dtTime * (double) dtVf[4] / 1000;
                            dtPVfRatio[4] = dtPvf[4] * (1 - (double) modEnt[4].GetChannelRatio((decimal) idio[4]));
                        } else {
                            dtPvf[4] = (1 - dtDuty_N) * idio[4] * dtTime * (double) dtVf[4] / 1000;
                            dtPVfRatio[4] = dtPvf[4] * (1 - (double) modEnt[4].GetChannelRatio((decimal) idio[4]));
                        }
                        dtErr[4] = modEnt[4].GetErrFromIcErr((decimal) idio[4]);
                        if (dtDivRadBuffer < 180) {
                            dtEddsw_F[4] = dtSW * (double) dtErr[4];
                        }
                    }
                    // Clamp diode 5 uses the same duty rule as diode 4 but counts recovery energy
                    // only in the second half.
                    if (idio[5] > 0) {
                        dtVf[5] = modEnt[5].GetVfFromIcVf((decimal) idio[5]);
                        if (dtDivRadBuffer < 180) {
                            dtPvf[5] = (1 - dtDuty_P) * idio[5] * dtTime * (double) dtVf[5] / 1000;
                            dtPVfRatio[5] = dtPvf[5] * (1 - (double) modEnt[5].GetChannelRatio((decimal) idio[5]));
                            ;
                        } else {
                            dtPvf[5] = (1 - dtDuty_N) * idio[5] * dtTime * (double) dtVf[5] / 1000;
                            dtPVfRatio[5] = dtPvf[5] * (1 - (double) modEnt[5].GetChannelRatio((decimal) idio[5]));
                        }
                        dtErr[5] = modEnt[5].GetErrFromIcErr((decimal) idio[5]);
                        if (dtDivRadBuffer > 180 && dtDivRadBuffer < 360) {
                            dtEddsw_F[5] = dtSW * (double) dtErr[5];
                        }
                    }

                    // The voltage scale V/(2·VccValue) and the gate-resistance ratios give the
                    // per-step corrected powers here. calcPowerLoss recomputes the same ratios for
                    // the averaged sums.
                    var dtTrDi_EonCorrectValue = new double[moduleNum];
                    var dtEonRatio = new double[moduleNum];
                    var dtEoffRatio = new double[moduleNum];
                    var dtErrRatio = new double[moduleNum];

                    for (var i = 0; i < moduleNum; i++) {
                        // Twice the module's VccValue; switching energies are scaled by the input
                        // V over this value. For example, V = 600 and VccValue = 300 give a factor
                        // of 1.
                        dtTrDi_EonCorrectValue[i] = (double) modEnt[i].BaseInfo.VccValue * 2;
                        dtEonRatio[i] = (double) modEnt[i].GetEswOnFromRgEswOn((decimal) dtGateRegisterOn[i]);
                        dtEoffRatio[i] = (double) modEnt[i].GetEswOffFromRgEswOff((decimal) dtGateRegisterOff[i]);
                        dtErrRatio[i] = (double) modEnt[i].GetErrFromRgErr((decimal) dtGateRegisterOn[i], false);

                        // Transistor power for this step: conduction energy plus corrected
                        // switching energy, divided by dtTime and multiplied by 1000 to undo
                        // dtTime's scaling. Positions 4 and 5 always give 0 here because they have
                        // no transistor current.
                        dtPVCETemp[i] = (dtPVCE[i] +
                                         (dtEon_F[i] * dtEonRatio[i] + dtEoffF[i] * dtEoffRatio[i]) *
                                         (dtInputV / dtTrDi_EonCorrectValue[i])) / dtTime * 1000;

                        // Diode power for the step, built the same way from conduction energy and
                        // corrected recovery energy; the recovery correction uses the on-gate
                        // resistance.
                        dtPVCE1[i] = (dtPvf[i] +
                                      dtEddsw_F[i] * dtErrRatio[i] * (dtInputV / dtTrDi_EonCorrectValue[i])) / dtTime *
                                     1000;

                        // Power loss accumulation
                        calcPowerLoss(
                            modSimResult[i],
                            modEnt[i],
                            dtPVCE[i], dtEon_F[i], dtEoffF[i],
                            dtPvf[i], dtEddsw_F[i],
                            dtInputFo, dtInputV,
                            dtGateRegisterOn[i], dtGateRegisterOff[i], dtGateRegisterOn[i],
                            dtPVfRatio[i]);
                    }

                    for (var k = 0; k < moduleNum; k++) {
                        // Every position receives the same shared waveform values (angle, time,
                        // command voltage, command current and both duties) alongside its own
                        // currents and powers. This keeps all six sets of lists the same length,
                        // one entry per step. ltDivRad records the whole degree 1..360, while the
                        // other values were sampled at the midpoint half a degree earlier.
                        modSimResult[k].ltDivRad.Add(dtDivRad);
                        modSimResult[k].ltTime.Add(dtTimeBuf);
                        // Voltage command value
                        modSimResult[k].ltConVole.Add(dtConVole);
                        // Average value current command value
                        modSimResult[k].ltConIout.Add(dtConIout);
                        // Duty for the Tr1 
                        modSimResult[k].ltDuty_P.Add(dtDuty_P);

                        // Duty for the Tr4 
                        modSimResult[k].ltDuty_N.Add(dtDuty_N);

                        // ITR
                        modSimResult[k].lt_Tr_Io.Add(iout[k]);

                        // IDI
                        modSimResult[k].lt_Di_Io.Add(idio[k]);

                        // Tr power loss 
                        modSimResult[k].lt_Tr_Powerloss.Add(dtPVCETemp[k]);

                        // Di power loss 
                        modSimResult[k].lt_Di_Powerloss.Add(dtPVCE1[k]);
                    }
                }
            }
            catch (Exception) {
                return false;
            }

            return true;
        }

        /// <summary>
        ///     Temperature rise calculation.
        /// </summary>
        /// <param name="simCon"></param>
        /// <param name="modTmp"></param>
        /// <param name="modSimResult"></param>
        /// <returns></returns>
        public static bool doCalculationTempUpper(
            SimulationCondition simCon,
            ModuleEntity[] modTmp,
            ModuleSimulationResult[] modSimResult) {
            // Hands the loss sums to the shared thermal routine with the ThreePhaseNpcType1
            // circuit type and six positions. Any exception there or in the calls below yields
            // false.
            try {
                CalculationCommonMethods.CalculationThermalResistance(
                    simCon,
                    modTmp,
                    modSimResult,
                    CircuitType.ThreePhaseNpcType1,
                    moduleNum,
                    true);

                // Each position is grouped with its symmetric partner: 0 with 3, 1 with 2, and 4
                // with 5. This matches the gate-resistance grouping in doCalculationOneCycle, and
                // both members of a group pass the same pair.
                CalculationCommonMethods.UpdateMaxAndMinTempByAverage(modSimResult, 0, 0, 3);

                CalculationCommonMethods.UpdateMaxAndMinTempByAverage(modSimResult, 1, 1, 2);
                CalculationCommonMethods.UpdateMaxAndMinTempByAverage(modSimResult, 2, 1, 2);

                CalculationCommonMethods.UpdateMaxAndMinTempByAverage(modSimResult, 3, 0, 3);

                CalculationCommonMethods.UpdateMaxAndMinTempByAverage(modSimResult, 4, 4, 5);
                CalculationCommonMethods.UpdateMaxAndMinTempByAverage(modSimResult, 5, 4, 5);
            }
            catch (Exception) {
                return false;
            }

            return true;
        }

        /// <summary>
        ///     Calculation of the maximum case temperature.
        /// </summary>
        /// <param name="modTmp"></param>
        /// <param name="modSimResult"></param>
        /// <returns></returns>
        public static bool doCalculationTcmax(
            SimulationCondition simCon,
            ModuleEntity[] modTmp,
            ModuleSimulationResult[] modSimResult) {
            try {
                for (var i = 0; i < moduleNum; i++) {
                    // Maximum case temperature is the module's TfMaxValue minus the temperature
                    // rise; for example, TfMaxValue 150 and a rise of 30 give 120. The rises are
                    // read from the results, so this must run after whatever sets them. A null or
                    // short array throws inside the loop and returns false.
                    modSimResult[i].dtTrTcmax = -modSimResult[i].dtdTjIGBT + (double) modTmp[i].BaseInfo.TfMaxValue;
                    modSimResult[i].dtDiTcmax = -modSimResult[i].dtdTjFRD + (double) modTmp[i].BaseInfo.TfMaxValue;
                }
            }
            catch (Exception) {
                return false;
            }
            return true;
        }

        /// <summary>
        ///     This function Calculation FC Property From Ic.
        /// </summary>
        /// <param name="simCon"></param>
        /// <param name="modTmp"></param>
        /// <param name="retTrDi"></param>
        /// <returns></returns>
        public static bool doCalculationFcPropertyFromIc(
            SimulationCondition simCon,
            ModuleEntity[] modTmp,
            ModuleSimulationResult[] retTrDi) {
            // Any exception, including one from the condition check or from an array shorter than
            // six, returns false.
            try {
                CalculationCommonMethods.CheckSimulationCondition(simCon, true);

                for (var i = 0; i < moduleNum; i++) {
                    // The allowed total loss is (TfMaxValue − case temperature) / (device Rth +
                    // contact Rth). Subtracting the conduction loss leaves the budget for
                    // switching, and dividing by the switching loss gives a ratio. Example: 150,
                    // 100, 0.4 and 0.1 give 50/0.5 = 100; minus 30 of conduction leaves 70; over
                    // 35 of switching gives 2.
                    var dtMaxTransientTemp = (double) modTmp[i].BaseInfo.TfMaxValue;
                    var dtRthTr = (double) modTmp[i].BaseInfo.RthTrValue;
                    var dtRthDi = (double) modTmp[i].BaseInfo.RthDiValue;
                    var dtRthCs = (double) modTmp[i].BaseInfo.ThermalContactResistanceValue;

                    // IGBT 
                    var dtTr_FcPropertyBuf1 = (dtMaxTransientTemp - simCon.dtInputCaseTemp) / (dtRthTr + dtRthCs) -
                                              retTrDi[i].dtPVCE;

                    // FRD 
                    var dtDi_FcPropertyBuf1 = (dtMaxTransientTemp - simCon.dtInputCaseTemp) / (dtRthDi + dtRthCs) -
                                              retTrDi[i].dtPVF;

                    // IGBT 
                    var dtTr_FcPropertyBuf2 = dtTr_FcPropertyBuf1 / retTrDi[i].dtEon_Eoff;

                    // FRD 
                    var dtDi_FcPropertyBuf2 = dtDi_FcPropertyBuf1 / retTrDi[i].dtEdsw;

                    // These divisions use double arithmetic, so a zero dtEon_Eoff or dtEdsw yields
                    // infinity or NaN here rather than an exception.
                    retTrDi[i].dtTrFcProperty = dtTr_FcPropertyBuf2; // IGBT 
                    retTrDi[i].dtDiFcProperty = dtDi_FcPropertyBuf2; // FRD
                }
            }
            catch (Exception) {
                return false;
            }
            return true;
        }

        /// <summary>
        ///     This function calculate Power Loss.
        /// </summary>
        /// <param name="dtTr1Pvce">Input dtTr1Pvce.</param>
        /// <param name="dtTr1EonFcoRatio">Input dtTr1EonFcoRatio.</param>
        /// <param name="dtTr1EoffFcoRatio">Input dtTr1EoffFcoRatio.</param>
        /// <param name="dtDi1Pvce">Input dtDi1Pvce.</param>
        /// <param name="dtDi1ErrFcoRatio">Input dtDi1ErrFcoRatio.</param>
        /// <param name="dtInputFo">Input dtInputFo.</param>
        /// <param name="dtInputV">Input dtInputV.</param>
        /// <param name="dtInputGateRegisterOn">Input dtInputGateRegisterOn.</param>
        /// <param name="dtInputGateRegisterOff">Input dtInputGateRegisterOff.</param>
        /// <param name="dtInputGateRegisterErr">Input dtInputGateRegisterErr.</param>
        /// <param name="dtDi1PvceRatio">Input dtDi1PvceRatio.</param>
        private static void calcPowerLoss(
            ModuleSimulationResult modSimResult,
            ModuleEntity modEnt,
            double dtTr1Pvce, double dtTr1EonFcoRatio, double dtTr1EoffFcoRatio,
            double dtDi1Pvce, double dtDi1ErrFcoRatio,
            double dtInputFo, double dtInputV,
            double dtInputGateRegisterOn, double dtInputGateRegisterOff, double dtInputGateRegisterErr,
            double dtDi1PvceRatio) {
            // Called once per position per step, and every field is updated with +=, so the sums
            // grow across the 360 steps. Multiplying each step energy by dtInputFo/1000 turns the
            // 360-step total into an average over one output cycle.
            try {
                double dtEonRatio;
                double dtEoffRatio;
                double dtErrRatio;
                // For MOSFET modules the voltage correction factors come from the Vcc curves.
                // Otherwise all three are the linear ratio V/(2·VccValue), the same factor the
                // per-step powers use.
                if (modEnt.SwitchingElement == SwitchingElement.MOSFET) {
                    dtEonRatio = (double) modEnt.GetEswOnFromVccEswOn((decimal) dtInputV);
                    dtEoffRatio = (double) modEnt.GetEswOffFromVccEswOff((decimal) dtInputV);
                    dtErrRatio = (double) modEnt.GetErrFromVccErr((decimal) dtInputV);
                } else {
                    dtEonRatio = dtInputV / (double) modEnt.BaseInfo.VccValue / 2;
                    dtEoffRatio = dtInputV / (double) modEnt.BaseInfo.VccValue / 2;
                    dtErrRatio = dtInputV / (double) modEnt.BaseInfo.VccValue / 2;
                }
                // Gate-resistance corrections are recomputed here from the same resistances the
                // caller used; the diode recovery correction receives the on-resistance.
                double dtCalcCorrectedValueOn = (double) modEnt
                    .GetEswOnFromRgEswOn((decimal) dtInputGateRegisterOn); // IGBT ON
                double dtCalcCorrectedValueOff = (double) modEnt
                    .GetEswOffFromRgEswOff((decimal) dtInputGateRegisterOff); // IGBT OFF
                double dtCalcCorrectedValueErr = (double) modEnt
                    .GetErrFromRgErr((decimal) dtInputGateRegisterErr, false); // FRD ERR



                // dtPVCE and dtPVF collect conduction only, and dtEon and dtEoff collect corrected
                // switching separately. dtEon_Eoff is their sum, which
                // doCalculationFcPropertyFromIc later divides by.
                modSimResult.dtPVCE += dtTr1Pvce * dtInputFo / 1000;
                modSimResult.dtEon += dtTr1EonFcoRatio * dtInputFo / 1000 * dtEonRatio * dtCalcCorrectedValueOn;
                modSimResult.dtEoff += dtTr1EoffFcoRatio * dtInputFo / 1000 * dtEoffRatio * dtCalcCorrectedValueOff;
                modSimResult.dtEon_Eoff += (dtTr1EonFcoRatio * dtEonRatio * dtCalcCorrectedValueOn +
                                            dtTr1EoffFcoRatio * dtEoffRatio * dtCalcCorrectedValueOff) * dtInputFo /
                                           1000;

                modSimResult.dtPVF += dtDi1Pvce * dtInputFo / 1000;
                // dtPVF_sbd accumulates the part of the diode conduction energy left after the
                // channel ratio, which the caller computes.
                modSimResult.dtPVF_sbd += dtDi1PvceRatio * dtInputFo / 1000;
                modSimResult.dtEdsw += dtDi1ErrFcoRatio * dtInputFo / 1000 * dtErrRatio * dtCalcCorrectedValueErr;

                // dtPIGBT sums transistor switching and conduction, dtPFRD sums diode recovery and
                // conduction, and dtParm is the total of both for the position.
                modSimResult.dtPIGBT += (dtTr1EonFcoRatio * dtEonRatio * dtCalcCorrectedValueOn +
                                         dtTr1EoffFcoRatio * dtEoffRatio * dtCalcCorrectedValueOff) * dtInputFo / 1000 +
                                        dtTr1Pvce * dtInputFo / 1000;

                modSimResult.dtPFRD += dtDi1ErrFcoRatio * dtCalcCorrectedValueErr * dtInputFo / 1000 * dtErrRatio +
                                       dtDi1Pvce * dtInputFo / 1000;

                modSimResult.dtParm += (dtTr1EonFcoRatio * dtEonRatio * dtCalcCorrectedValueOn +
                                        dtTr1EoffFcoRatio * dtEoffRatio * dtCalcCorrectedValueOff) * dtInputFo / 1000 +
                                       dtTr1Pvce * dtInputFo / 1000 + (dtDi1ErrFcoRatio * dtCalcCorrectedValueErr *
                                                                       dtInputFo / 1000 * dtErrRatio +
                                                                       dtDi1Pvce * dtInputFo / 1000);
            }
            catch (Exception) {
                // Rethrows unchanged, so the caller's catch turns any failure into a false return.
                throw;
            }
        }
    }
}
