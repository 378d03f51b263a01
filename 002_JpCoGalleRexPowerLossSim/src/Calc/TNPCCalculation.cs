/*
 * Simulates losses and temperatures for the four elements of a T-type three-level leg.
 * doCalculationOneCycle walks one output cycle in 1° steps, building sinusoidal duties and a load
 * current that lags by the power-factor angle. It routes that current to element transistors or
 * diodes, looks up conduction and switching quantities from each ModuleEntity, and passes them to
 * calcPowerLoss, which adds them into the matching ModuleSimulationResult; graph lists grow by one
 * entry per step. doCalculationFcPropertyFromIc divides by the loss totals this accumulates, and
 * doCalculationTcmax reads temperature rises already stored in the results, so call order matters.
 * Every public method turns an exception into a false return.
 */
using System;
using Jp.Co.GalleRex.PowerLossSim.Models;

namespace Jp.Co.GalleRex.PowerLossSim.Calc
{
    /// <summary>
    /// TNPC算出用のクラスです
    /// </summary>
    public class TNPCCalculation
    {
        /// <summary>
        /// 4Element設定
        /// </summary>
        private const int moduleNum = 4;

        /// <summary>
        /// TNPC指定モータ力率計算
        /// </summary>
        /// <param name="simCon"></param>
        /// <param name="modEnt"></param>
        /// <param name="modSimResult"></param>
        /// <returns></returns>
        public static bool doCalculationOneCycle(SimulationCondition simCon, ModuleEntity[] modEnt, ModuleSimulationResult[] modSimResult)
        {
            double dtInputV;
            double dtInputArms;
            double dtInputPF;
            double dtInputM;
            double dtInputFc;
            double dtInputFo;
            double[] dtInputGateRegisterTrOn;
            double[] dtInputGateRegisterTrOff;

            double dtWs;

            double dtRadDelta;
            double dtXtimebuffer;

            double dtSw_P;
            double dtSw_N;
            double dtVcon;
            double dtconIout;

            try
            {
                //入力条件チェック
                CalculationCommonMethods.CheckSimulationCondition(simCon, true);

                //外部指定量設定
                dtInputV = simCon.dtInputV;
                dtInputArms = simCon.dtInputArms;               //モータ電流(A)
                dtInputPF = simCon.dtInputPF;                   //モータ力率
                dtInputM = simCon.dtInputM;                     //変調率
                dtInputFc = simCon.dtInputFc;
                dtInputFo = simCon.dtInputFo;

                // Index k here is the resistance later used for element k. Elements 0 and 1 both
                // use the Tr1 on/off values, and elements 2 and 3 both use the Tr3 values.
                dtInputGateRegisterTrOn = new double[moduleNum];
                dtInputGateRegisterTrOff = new double[moduleNum];

                dtInputGateRegisterTrOn[0] = simCon.dtInputGateRegisterTr1On;
                dtInputGateRegisterTrOff[0] = simCon.dtInputGateRegisterTr1Off;

                dtInputGateRegisterTrOn[1] = simCon.dtInputGateRegisterTr1On;
                dtInputGateRegisterTrOff[1] = simCon.dtInputGateRegisterTr1Off;

                dtInputGateRegisterTrOn[2] = simCon.dtInputGateRegisterTr3On;
                dtInputGateRegisterTrOff[2] = simCon.dtInputGateRegisterTr3Off;

                dtInputGateRegisterTrOn[3] = simCon.dtInputGateRegisterTr3On;
                dtInputGateRegisterTrOff[3] = simCon.dtInputGateRegisterTr3Off;

                //モジュール数チェック
                if (modEnt == null || modEnt.Length < moduleNum)
                {
                    // Fewer than four entries in either array ends the calculation with false
                    // before any result is touched.
                    return false;
                }
                if (modSimResult == null || modSimResult.Length < moduleNum)
                {
                    return false;
                }

                //計算
                double dt2000Phase = dtInputArms * Math.Sqrt(2.0d);     //電流ピーク値
                double dtQ = new double();

                // Power-factor angle in degrees, used as the current's lag behind the duty sine.
                // Example: PF 0.8 gives acos 0.6435 rad, which is 36.87°. A PF outside −1..1 makes
                // Math.Acos return NaN, which would then spread through the current.
                dtQ = Math.Acos(dtInputPF) / Math.PI * 180.0;           //力率角

                double dtDelta = 1.0d;
                // Duration of one degree of the output cycle: 1 / Fo / 360, scaled by 10^6.
                // Example: Fo 50 gives 55.56 per degree. It multiplies the conduction terms and is
                // divided out again for the graph losses.
                double dtSWPeriodPerSec = 1.0d / dtInputFo / 360.0d * 1000.0d * 1000.0d;
                // The Fc / Fo ratio spread over 360 degrees and scaled by 1000; it weights every
                // switching energy. Example: Fc 10000 and Fo 50 give 555.6.
                double dtSWperiod = dtInputFc / dtInputFo / 360.0d * 1000.0d;

                // This must come before the loop, because calcPowerLoss only adds to the result
                // totals and the graph lists only grow. Each cycle therefore starts from what this
                // call sets.
                CalculationCommonMethods.InitialSimulationResult(modSimResult);

                // Runs 360 steps of 1°. The evaluation angle is the midpoint x − 0.5, so it runs
                // 0.5, 1.5 … 359.5 and never equals 180. That is why the later < 180 and > 180
                // tests between them cover every point.
                for (dtXtimebuffer = 1; dtXtimebuffer <= 360; dtXtimebuffer = dtXtimebuffer + dtDelta)
                {
                    dtRadDelta = dtXtimebuffer - dtDelta / 2;
                    // Example: Fo 50 at the point 90.5° gives 55.56 × 90.5 / 1000 ≈ 5.03.
                    double dtTime = dtSWPeriodPerSec * dtRadDelta / 1000d;

                    dtWs = (dtRadDelta) * Math.PI / 180;                //通過rad

                    //モータ力率計算用
                    dtSw_P = dtInputM * Math.Sin(dtWs);
                    // dtSw_P is the sine duty clipped to 0..1, so it is zero from 180° on; dtSw_N
                    // mirrors it for the negative half. With M 0.9 at 90.5°, dtSw_P is about 0.9
                    // and dtSw_N is 0. A modulation index above 1 clips the peak at 1.
                    if (dtSw_P < 0)
                    {
                        dtSw_P = 0;
                    }
                    if (dtSw_P > 1)
                    {
                        dtSw_P = 1;
                    }
                    dtSw_N = -1.0d * dtInputM * Math.Sin(dtWs);
                    if (dtSw_N < 0)
                    {
                        dtSw_N = 0;
                    }
                    if (dtSw_N > 1)
                    {
                        dtSw_N = 1;
                    }
                    // Unlike the duties, this reference voltage is not clipped, so it goes
                    // negative in the second half. It is only stored for the graph.
                    dtVcon = dtInputM * dtInputV * Math.Sin(dtWs);                    //中点電位

                    double dtSw_P_Ratio = 1.0d;      //デューティ補正係数(Plus側)
                    double dtSw_N_Ratio = 1.0d;      //デューティ補正係数(Nega側)
                    dtSw_P *= dtSw_P_Ratio;
                    dtSw_N *= dtSw_N_Ratio;

                    // Load current is the peak times sin(angle − PF angle). Example: 100 Arms
                    // gives a 141.42 peak; at 90.5° with PF 0.8, sin(53.63°) ≈ 0.805 gives about
                    // 113.9.
                    dtconIout = dt2000Phase * Math.Sin((dtRadDelta - dtQ) * Math.PI / 180);

                    //電流が流れるのはＩＧＢＴ、FWD側のみ。
                    double[] dtItr = new double[moduleNum];
                    double[] dtIdi = new double[moduleNum];
                    // Current direction and half-cycle choose which devices carry the current.
                    // Positive current goes to element 0's transistor in the first half and
                    // element 1's diode in the second, and always to element 2's transistor and
                    // element 3's diode. Zero or negative current swaps the transistor and diode
                    // roles and uses the magnitude. Every other slot stays 0, and the > 0 guards
                    // below skip the loss lookups for it.
                    if (dtconIout > 0)
                    {
                        //ＩＧＢＴ側
                        if (dtRadDelta < 180)
                        {
                            dtItr[0] = dtconIout;
                        }
                        if (dtRadDelta > 180)
                        {
                            dtIdi[1] = dtconIout;
                        }
                        dtItr[2] = dtconIout;
                        dtIdi[3] = dtconIout;
                    }
                    else
                    {
                        //ＳＢＤ側
                        if (dtRadDelta < 180)
                        {
                            dtIdi[0] = -dtconIout;
                        }
                        if (dtRadDelta > 180)
                        {
                            dtItr[1] = -dtconIout;
                        }
                        dtIdi[2] = -dtconIout;
                        dtItr[3] = -dtconIout;
                    }

                    // The per-element working arrays are rebuilt every step, so values from the
                    // previous angle never carry over.
                    decimal[] dtTr1_I_VCE = new decimal[moduleNum];
                    decimal[] dtTr1_E_ON = new decimal[moduleNum];
                    decimal[] dtTr1_E_OFF = new decimal[moduleNum];
                    decimal[] dtDi1_I_VF = new decimal[moduleNum];
                    decimal[] dtDi1_E_ON = new decimal[moduleNum];

                    double[] dtTr1Io = new double[moduleNum];
                    double[] dtTr1EswOn = new double[moduleNum];
                    double[] dtTr1EswOff = new double[moduleNum];
                    double[] dtDi1Io = new double[moduleNum];
                    double[] dtDi1Pc = new double[moduleNum];
                    double[] dtDi1Err = new double[moduleNum];

                    //ＩＧＢＴ：コレクタ電流系
                    if (dtItr[0] > 0)
                    {
                        dtTr1_I_VCE[0] = modEnt[0].GetVceFromIcVce((decimal)dtItr[0]);
                        // Conduction term: duty × current × time per degree × looked-up Vce /
                        // 1000. Element 0 uses the positive-half duty, which matches the half in
                        // which it carries current.
                        dtTr1Io[0] = dtSw_P * dtItr[0] * dtSWPeriodPerSec * (double)dtTr1_I_VCE[0] / 1000d;

                        //ＩＧＢＴ：スイッチ系
                        dtTr1_E_ON[0] = modEnt[0].GetEswOnFromIcEswOn((decimal)dtItr[0]);
                        dtTr1_E_OFF[0] = modEnt[0].GetEswOffFromIcEswOff((decimal)dtItr[0]);
                        // Switching terms are the energy looked up at this current, weighted by
                        // dtSWperiod. The gate-resistance and voltage scaling is applied later,
                        // both for the graph and inside calcPowerLoss.
                        dtTr1EswOn[0] = dtSWperiod * (double)dtTr1_E_ON[0];
                        dtTr1EswOff[0] = dtSWperiod * (double)dtTr1_E_OFF[0];
                    }

                    //FWD：コレクタ電流系
                    if (dtIdi[0] > 0)
                    {
                        dtDi1_I_VF[0] = modEnt[0].GetVfFromIcVf((decimal)dtIdi[0]);
                        // The diode conduction term uses the same formula with Vf. The share left
                        // after the channel ratio, dtDi1Pc, is what calcPowerLoss adds to
                        // dtPVF_sbd.
                        dtDi1Io[0] = dtSw_P * dtIdi[0] * dtSWPeriodPerSec * (double)dtDi1_I_VF[0] / 1000d;

                        //ダイオードのSBD成分計算を加える
                        dtDi1Pc[0] = dtDi1Io[0] * (1 - (double)modEnt[0].GetChannelRatio((decimal)dtIdi[0]));

                        //FWD：スイッチ系：On
                        dtDi1_E_ON[0] = modEnt[0].GetErrFromIcErr((decimal)dtIdi[0]);
                        dtDi1Err[0] = dtSWperiod * (double)dtDi1_E_ON[0];
                    }

                    //ＩＧＢＴ：コレクタ電流系
                    if (dtItr[1] > 0)
                    {
                        dtTr1_I_VCE[1] = modEnt[1].GetVceFromIcVce((decimal)dtItr[1]);
                        // Element 1 uses the negative-half duty, which is the half in which its
                        // transistor or diode carries current.
                        dtTr1Io[1] = dtSw_N * dtItr[1] * dtSWPeriodPerSec * (double)dtTr1_I_VCE[1] / 1000d;

                        //ＩＧＢＴ：スイッチ系
                        dtTr1_E_ON[1] = modEnt[1].GetEswOnFromIcEswOn((decimal)dtItr[1]);
                        dtTr1_E_OFF[1] = modEnt[1].GetEswOffFromIcEswOff((decimal)dtItr[1]);
                        dtTr1EswOn[1] = dtSWperiod * (double)dtTr1_E_ON[1];
                        dtTr1EswOff[1] = dtSWperiod * (double)dtTr1_E_OFF[1];
                    }

                    //FWD：コレクタ電流系
                    if (dtIdi[1] > 0)
                    {
                        dtDi1_I_VF[1] = modEnt[1].GetVfFromIcVf((decimal)dtIdi[1]);
                        dtDi1Io[1] = dtSw_N * dtIdi[1] * dtSWPeriodPerSec * (double)dtDi1_I_VF[1] / 1000d;

                        //ダイオードのSBD成分計算を加える
                        dtDi1Pc[1] = dtDi1Io[1] * (1 - (double)modEnt[1].GetChannelRatio((decimal)dtIdi[1]));

                        //FWD：スイッチ系：On
                        dtDi1_E_ON[1] = modEnt[1].GetErrFromIcErr((decimal)dtIdi[1]);
                        dtDi1Err[1] = dtSWperiod * (double)dtDi1_E_ON[1];
                    }

                    //ＩＧＢＴ：コレクタ電流系
                    if (dtItr[2] > 0)
                    {
                        dtTr1_I_VCE[2] = modEnt[2].GetVceFromIcVce((decimal)dtItr[2]);
                        //ＩＧＢＴ計算：Trが導通すれば(1-M)分のIcの損失が発生する
                        if (dtRadDelta < 180)
                        {
                            // Elements 2 and 3 are charged for the complement of the active half's
                            // duty. Example: at 90.5° with dtSw_P 0.9, a transistor here is
                            // charged for 1 − 0.9 = 0.1 of the period.
                            dtTr1Io[2] = (1 - dtSw_P) * dtItr[2] * dtSWPeriodPerSec * (double)dtTr1_I_VCE[2] / 1000d;
                        }
                        else
                        {
                            dtTr1Io[2] = (1 - dtSw_N) * dtItr[2] * dtSWPeriodPerSec * (double)dtTr1_I_VCE[2] / 1000d;
                        }

                        //ＩＧＢＴ：スイッチ系
                        dtTr1_E_ON[2] = modEnt[2].GetEswOnFromIcEswOn((decimal)dtItr[2]);
                        dtTr1_E_OFF[2] = modEnt[2].GetEswOffFromIcEswOff((decimal)dtItr[2]);
                        // Element 2's switching energy counts only in the second half. In the
                        // first half its current is still charged as conduction loss, but Eon and
                        // Eoff stay 0.
                        if (dtRadDelta > 180)
                        {
                            dtTr1EswOn[2] = dtSWperiod * (double)dtTr1_E_ON[2];
                            dtTr1EswOff[2] = dtSWperiod * (double)dtTr1_E_OFF[2];
                        }
                    }

                    //FWD：コレクタ電流系
                    if (dtIdi[2] > 0)
                    {
                        dtDi1_I_VF[2] = modEnt[2].GetVfFromIcVf((decimal)dtIdi[2]);
                        if (dtRadDelta < 180)
                        {
                            dtDi1Io[2] = (1 - dtSw_P) * dtIdi[2] * dtSWPeriodPerSec * (double)dtDi1_I_VF[2] / 1000d;

                            dtDi1Pc[2] = dtDi1Io[2] * (1 - (double)modEnt[2].GetChannelRatio((decimal)dtIdi[2]));
                        }
                        else
                        {
                            dtDi1Io[2] = (1 - dtSw_N) * dtIdi[2] * dtSWPeriodPerSec * (double)dtDi1_I_VF[2] / 1000d;

                            dtDi1Pc[2] = dtDi1Io[2] * (1 - (double)modEnt[2].GetChannelRatio((decimal)dtIdi[2]));
                        }

                        //FWD：スイッチ系：On
                        dtDi1_E_ON[2] = modEnt[2].GetErrFromIcErr((decimal)dtIdi[2]);
                        // Element 2's diode recovery likewise counts only after 180°.
                        if (dtRadDelta > 180)
                        {
                            dtDi1Err[2] = dtSWperiod * (double)dtDi1_E_ON[2];
                        }
                    }

                    //ＩＧＢＴ：コレクタ電流系
                    if (dtItr[3] > 0)
                    {
                        dtTr1_I_VCE[3] = modEnt[3].GetVceFromIcVce((decimal)dtItr[3]);
                        //ＩＧＢＴ計算：Trが導通すれば(1-M)分のIcの損失が発生する
                        if (dtRadDelta < 180)
                        {
                            dtTr1Io[3] = (1 - dtSw_P) * dtItr[3] * dtSWPeriodPerSec * (double)dtTr1_I_VCE[3] / 1000d;
                        }
                        else
                        {
                            dtTr1Io[3] = (1 - dtSw_N) * dtItr[3] * dtSWPeriodPerSec * (double)dtTr1_I_VCE[3] / 1000d;
                        }

                        //ＩＧＢＴ：スイッチ系
                        dtTr1_E_ON[3] = modEnt[3].GetEswOnFromIcEswOn((decimal)dtItr[3]);
                        dtTr1_E_OFF[3] = modEnt[3].GetEswOffFromIcEswOff((decimal)dtItr[3]);
                        // Element 3 mirrors element 2: its transistor switching counts only before
                        // 180°.
                        if (dtRadDelta < 180)
                        {
                            dtTr1EswOn[3] = dtSWperiod * (double)dtTr1_E_ON[3];
                            dtTr1EswOff[3] = dtSWperiod * (double)dtTr1_E_OFF[3];
                        }
                    }

                    //FWD：コレクタ電流系
                    if (dtIdi[3] > 0)
                    {
                        dtDi1_I_VF[3] = modEnt[3].GetVfFromIcVf((decimal)dtIdi[3]);
                        // Like element 2, this uses the complement of the active half's duty.
                        if (dtRadDelta < 180)
                        {
                            dtDi1Io[3] = (1 - dtSw_P) * dtIdi[3] * dtSWPeriodPerSec * (double)dtDi1_I_VF[3] / 1000d;
                        }
                        else
                        {
                            dtDi1Io[3] = (1 - dtSw_N) * dtIdi[3] * dtSWPeriodPerSec * (double)dtDi1_I_VF[3] / 1000d;
                        }

                        dtDi1Pc[3] = dtDi1Io[3] * (1 - (double)modEnt[3].GetChannelRatio((decimal)dtIdi[3]));

                        //FWD：スイッチ系：On
                        dtDi1_E_ON[3] = modEnt[3].GetErrFromIcErr((decimal)dtIdi[3]);
                        // Element 3's diode recovery also counts only before 180°.
                        if (dtRadDelta < 180)
                        {
                            dtDi1Err[3] = dtSWperiod * (double)dtDi1_E_ON[3];
                        }
                    }

                    //ここから計算結果加算
                    //加算計算用データ作成
                    double[] dtSwTrIGBT = new double[moduleNum];
                    double[] dtSwTrVceF = new double[moduleNum];

                    double[] dtSwTrEon_RgOff = new double[moduleNum];
                    double[] dtSwTrEoff_RgOff = new double[moduleNum];
                    double[] dtSwTrEdsw_RgOff = new double[moduleNum];

                    double dtVcc = new double();
                    int ictnum = 0;

                    for (int ict = 0; ict < moduleNum; ict++)
                    {
                        // The graph values take twice VccValue as the reference voltage, so
                        // switching energies scale by InputV / (2 × VccValue). Example: an input
                        // of 600 against VccValue 300 gives 1.0.
                        dtVcc = (double)modEnt[ict].BaseInfo.VccValue * 2;
                        dtSwTrEon_RgOff[ict] = (double)modEnt[ict].GetEswOnFromRgEswOn((decimal)dtInputGateRegisterTrOn[ict]);
                        dtSwTrEoff_RgOff[ict] = (double)modEnt[ict].GetEswOffFromRgEswOff((decimal)dtInputGateRegisterTrOff[ict]);
                        dtSwTrEdsw_RgOff[ict] = (double)modEnt[ict].GetErrFromRgErr((decimal)dtInputGateRegisterTrOn[ict], false);

                        // Instantaneous transistor loss for the graph: conduction plus
                        // gate-resistance-scaled switching energy, divided by the time per degree
                        // and multiplied by 1000. This reverses the / 1000 and the time factor in
                        // the conduction term, leaving duty × current × Vce for conduction.
                        dtSwTrIGBT[ict] = (dtTr1Io[ict] + (dtTr1EswOn[ict] * dtSwTrEon_RgOff[ict] + dtTr1EswOff[ict] * dtSwTrEoff_RgOff[ict]) * (dtInputV / dtVcc)) / dtSWPeriodPerSec * 1000;
                        dtSwTrVceF[ict] = (dtDi1Io[ict] + (dtDi1Err[ict] * dtSwTrEdsw_RgOff[ict]) * (dtInputV / dtVcc)) / dtSWPeriodPerSec * 1000;

                        // The partner index pairs 0 with 2 and 1 with 3 in both directions (0→2,
                        // 1→3, 2→0, 3→1). The partner's module and on gate resistance feed the
                        // four-in-one recovery correction in calcPowerLoss.
                        ictnum = ict < 2 ? ict + 2 : ict - 2;
                        // The element's own on resistance is passed as the diode-recovery
                        // resistance.
                        calcPowerLoss(modSimResult[ict], modEnt[ict], modEnt[ictnum], dtTr1Io[ict], dtTr1EswOn[ict], dtTr1EswOff[ict], dtDi1Io[ict], dtDi1Err[ict],
                            dtInputFo, dtInputV, dtInputGateRegisterTrOn[ict], dtInputGateRegisterTrOff[ict], dtInputGateRegisterTrOn[ict], dtInputGateRegisterTrOn[ictnum],
                            dtDi1Pc[ict]);
                    }

                    // For the four-in-one inverter segment, the shared-package step runs on every
                    // point after all four elements have been added, using the same 0–2 and 1–3
                    // pairing. Only element 0's segment is checked.
                    if (modEnt[0].Segment == ModuleSegment.FourInOneTtypeINV)
                    {
                        CalculationCommonMethods.CalcPowerLossSharePakage(modSimResult[0], modEnt[0], modSimResult[2], modEnt[2]);
                        CalculationCommonMethods.CalcPowerLossSharePakage(modSimResult[1], modEnt[1], modSimResult[3], modEnt[3]);
                    }

                    //グラフ用データ取得
                    for (int kcon = 0; kcon < moduleNum; kcon++)
                    {
                        // Each step adds one entry to every list of every element, and angle,
                        // time, voltage, current and duties are the same for all four. The stored
                        // angle is the step end x, not the midpoint used in the calculation.
                        modSimResult[kcon].ltDivRad.Add(dtXtimebuffer);
                        modSimResult[kcon].ltTime.Add(dtTime);
                        modSimResult[kcon].ltConVole.Add(dtVcon);
                        modSimResult[kcon].ltConIout.Add(dtconIout);
                        modSimResult[kcon].ltDuty_P.Add(dtSw_P);
                        modSimResult[kcon].ltDuty_N.Add(dtSw_N);

                        modSimResult[kcon].lt_Tr_Io.Add(dtItr[kcon]);
                        modSimResult[kcon].lt_Di_Io.Add(dtIdi[kcon]);
                        modSimResult[kcon].lt_Tr_Powerloss.Add(dtSwTrIGBT[kcon]);
                        modSimResult[kcon].lt_Di_Powerloss.Add(dtSwTrVceF[kcon]);
                    }
                }
            }
            catch (Exception)
            {
                // Any exception inside, including the rethrow from calcPowerLoss, returns false.
                // Results added before the exception stay in modSimResult.
                return false;
            }

            return true;
        }

        /// <summary>
        /// TNPC最高温度の計算
        /// </summary>
        /// <param name="simCon"></param>
        /// <param name="modTmp"></param>
        /// <param name="modSimResult"></param>
        /// <returns></returns>
        public static bool doCalculationTempUpper(SimulationCondition simCon, ModuleEntity[] modTmp, ModuleSimulationResult[] modSimResult)
        {
            try
            {
                // The thermal step runs first. Each element's max and min temperatures are then
                // updated from a pair of indices: elements 0 and 1 from pair 0–1, and elements 2
                // and 3 from pair 2–3.
                CalculationCommonMethods.CalculationThermalResistance(simCon, modTmp, modSimResult, CircuitType.ThreePhaseAnpc, 4, true);
                CalculationCommonMethods.UpdateMaxAndMinTempByAverage(modSimResult, 0, 0, 1);  //2レベルアームI
                CalculationCommonMethods.UpdateMaxAndMinTempByAverage(modSimResult, 1, 0, 1);  //2レベルアームII
                CalculationCommonMethods.UpdateMaxAndMinTempByAverage(modSimResult, 2, 2, 3);  //2レベルアームIII
                CalculationCommonMethods.UpdateMaxAndMinTempByAverage(modSimResult, 3, 2, 3);  //2レベルアームⅣ
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// TNPCケース最高温度の計算
        /// </summary>
        /// <param name="simCon"></param>
        /// <param name="modTmp"></param>
        /// <param name="modSimResult"></param>
        /// <returns></returns>
        public static bool doCalculationTcmax(SimulationCondition simCon, ModuleEntity[] modTmp, ModuleSimulationResult[] modSimResult)
        {
            try
            {
                for (int kmc = 0; kmc < 4; kmc++)
                {
                    // The case maximum is TfMaxValue minus the stored junction rise. Example:
                    // TfMaxValue 150 and dtdTjIGBT 40 give 110. There is no length check, so
                    // arrays with fewer than four entries throw and the method returns false.
                    modSimResult[kmc].dtTrTcmax = -modSimResult[kmc].dtdTjIGBT + (double)modTmp[kmc].BaseInfo.TfMaxValue;

                    modSimResult[kmc].dtDiTcmax = -modSimResult[kmc].dtdTjFRD + (double)modTmp[kmc].BaseInfo.TfMaxValue;
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// TNPC放熱フィンー周囲温度での出力Io(Arms)
        /// </summary>
        /// <param name="simCon"></param>
        /// <param name="modTmp"></param>
        /// <param name="retTrDi"></param>
        /// <returns></returns>
        public static bool doCalculationFcPropertyFromIc(SimulationCondition simCon, ModuleEntity[] modTmp, ModuleSimulationResult[] retTrDi)
        {
            try
            {
                // 変数準備
                CalculationCommonMethods.CheckSimulationCondition(simCon, true);
                for (int kmc = 0; kmc < 4; kmc++)
                {
                    // The method reads dtPVCE, dtPVF, dtEon_Eoff and dtEdsw, so its result depends
                    // on doCalculationOneCycle having accumulated them first.
                    double dtTfMaxValue = (double)modTmp[kmc].BaseInfo.TfMaxValue;

                    double dtRthTrValue = (double)modTmp[kmc].BaseInfo.RthTrValue;
                    double dtRthDiValue = (double)modTmp[kmc].BaseInfo.RthDiValue;
                    double dtRthThValue = (double)modTmp[kmc].BaseInfo.ThermalContactResistanceValue;

                    // Fch = (Tj最大 - Tcase) / IGBT熱抵抗 - (オン電圧 * Ion)
                    double dt1 = (dtTfMaxValue - simCon.dtInputCaseTemp) / (dtRthTrValue + dtRthThValue) - retTrDi[kmc].dtPVCE;
                    // Heat headroom: (TfMaxValue − case temperature) / (element Rth + contact
                    // Rth), minus conduction loss. Example: 150, 80, 0.2 and 0.05 give 70 / 0.25 =
                    // 280, and dtPVCE 100 leaves 180.
                    double dt2 = (dtTfMaxValue - simCon.dtInputCaseTemp) / (dtRthDiValue + dtRthThValue) - retTrDi[kmc].dtPVF;

                    // Fco = Fch / (オン損失 + オフ損失) 1相当たり
                    double dtTrFcstd = dt1 / retTrDi[kmc].dtEon_Eoff;
                    // The headroom is divided by the switching loss; with dtEon_Eoff 60 the
                    // example gives 3.0. A zero switching loss does not throw on double division;
                    // it yields infinity or NaN, which is stored as the result.
                    double dtDiFcstd = dt2 / retTrDi[kmc].dtEdsw;

                    retTrDi[kmc].dtTrFcProperty = dtTrFcstd;
                    retTrDi[kmc].dtDiFcProperty = dtDiFcstd;
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 計算メイン部分
        /// </summary>
        /// <param name="modSimResult"></param>
        /// <param name="modEnt"></param>
        /// <param name="modEnt2"></param>
        /// <param name="dtTr1Pvce"></param>
        /// <param name="dtTr1EonFcoRatio"></param>
        /// <param name="dtTr1EoffFcoRatio"></param>
        /// <param name="dtDi1Pvce"></param>
        /// <param name="dtDi1ErrFcoRatio"></param>
        /// <param name="dtInputFo"></param>
        /// <param name="dtInputV"></param>
        /// <param name="dtInputGateRegisterOn"></param>
        /// <param name="dtInputGateRegisterOff"></param>
        /// <param name="dtInputGateRegisterErr"></param>
        /// <param name="dt2InputGateRegisterErr"></param>
        /// <param name="dtDi1PvceRatio"></param>
        private static void calcPowerLoss(ModuleSimulationResult modSimResult, ModuleEntity modEnt, ModuleEntity modEnt2, double dtTr1Pvce, double dtTr1EonFcoRatio, double dtTr1EoffFcoRatio, double dtDi1Pvce, double dtDi1ErrFcoRatio,double dtInputFo ,double dtInputV,double dtInputGateRegisterOn, double dtInputGateRegisterOff, double dtInputGateRegisterErr, double dt2InputGateRegisterErr,double dtDi1PvceRatio)
        {
            try
            {
                double dtEswOn;
                double dtEswOff;
                double dtErr;

                // MOSFET modules look the energy factors up from their Vcc curves at the input
                // voltage. Other modules scale linearly as InputV / VccValue / 2; for example, 600
                // against VccValue 300 gives 1.0. That one factor serves on, off and recovery
                // alike.
                if (modEnt.SwitchingElement == SwitchingElement.MOSFET)
                {
                    dtEswOn = (double)modEnt.GetEswOnFromVccEswOn((decimal)dtInputV);
                    dtEswOff = (double)modEnt.GetEswOffFromVccEswOff((decimal)dtInputV);
                    dtErr = (double)modEnt.GetErrFromVccErr((decimal)dtInputV);
                }
                else
                {
                    //Vccの比例として、Eonなどは大まかに計算できる
                    dtEswOn = dtInputV / (double)modEnt.BaseInfo.VccValue / 2;
                    dtEswOff = dtInputV / (double)modEnt.BaseInfo.VccValue / 2;
                    dtErr = dtInputV / (double)modEnt.BaseInfo.VccValue / 2;
                }

                //ゲート抵抗から、Eswの係数を取得
                double dtEswOnFromRgEswOn = (double)modEnt.GetEswOnFromRgEswOn((decimal)dtInputGateRegisterOn);
                double dtEswOffFromRgEswOff = (double)modEnt.GetEswOffFromRgEswOff((decimal)dtInputGateRegisterOff);
                // The recovery factor here uses whatever resistance the caller passes, which is
                // the element's own on resistance.
                double dtErrFromRgErr = (double)modEnt.GetErrFromRgErr((decimal)dtInputGateRegisterErr, false);


                //4in1は相手側のゲート抵抗からErrの補正係数を取得する
                if (modEnt.Segment == ModuleSegment.FourInOneTtypeACSW || modEnt.Segment == ModuleSegment.FourInOneTtypeINV)
                {
                    //4in1のT5Err:ゲート抵抗補正依存係数
                    decimal dtReg2 = (decimal)dt2InputGateRegisterErr;
                    // For four-in-one segments the recovery factor is replaced. The partner's on
                    // resistance is clamped to the partner's RgOnMin..RgOnMax range and looked up
                    // with the flag set. Example: a value of 1 against a range of 2..20 becomes 2.
                    if (dtReg2 < modEnt2.BaseInfo.RgOnMinValue)
                    {
                        dtReg2 = modEnt2.BaseInfo.RgOnMinValue;
                    }
                    else if (dtReg2 > modEnt2.BaseInfo.RgOnMaxValue)
                    {
                        dtReg2 = modEnt2.BaseInfo.RgOnMaxValue;
                    }
                    //4in1は T5専用のゲート抵抗補正依存係数を使う。
                    dtErrFromRgErr = (double)modEnt.GetErrFromRgErr(dtReg2, true);
                }

                //PIGBT
                modSimResult.dtPVCE += dtTr1Pvce * dtInputFo / 1000.0;
                // Every total is a running sum over the cycle's points, with each term scaled by
                // Fo / 1000. The on and off terms combine the passed energy, the voltage factor
                // and the gate-resistance factor.
                modSimResult.dtEon += dtTr1EonFcoRatio * dtInputFo / 1000 * dtEswOn * dtEswOnFromRgEswOn;
                modSimResult.dtEoff += dtTr1EoffFcoRatio * dtInputFo / 1000 * dtEswOff * dtEswOffFromRgEswOff;
                modSimResult.dtEon_Eoff += (dtTr1EonFcoRatio * dtEswOn * dtEswOnFromRgEswOn + dtTr1EoffFcoRatio * dtEswOff * dtEswOffFromRgEswOff) * dtInputFo / 1000;
                modSimResult.dtPVF += dtDi1Pvce * dtInputFo / 1000;
                // The SBD part is the diode conduction term left after the channel ratio.
                modSimResult.dtPVF_sbd += dtDi1PvceRatio * dtInputFo / 1000;

                // Recovery loss combines the recovery term, dtErr and the recovery resistance
                // factor. The final dtPIGBT, dtPFRD and dtParm totals add the same terms again:
                // transistor switching plus conduction, diode recovery plus conduction, and both
                // together. Each dtParm increment therefore equals the sum of the other two.
                modSimResult.dtEdsw += dtDi1ErrFcoRatio * dtInputFo / 1000 * dtErr * dtErrFromRgErr;

                //最終損失
                //IGBT
                modSimResult.dtPIGBT += (dtTr1EonFcoRatio * dtEswOn * dtEswOnFromRgEswOn + dtTr1EoffFcoRatio * dtEswOff * dtEswOffFromRgEswOff) * dtInputFo / 1000 + dtTr1Pvce * dtInputFo / 1000;

                //FWD
                modSimResult.dtPFRD += dtDi1ErrFcoRatio * dtErrFromRgErr * dtInputFo / 1000 * dtErr + dtDi1Pvce * dtInputFo / 1000;

                //トータル
                modSimResult.dtParm += (dtTr1EonFcoRatio * dtEswOn * dtEswOnFromRgEswOn + dtTr1EoffFcoRatio * dtEswOff * dtEswOffFromRgEswOff) * dtInputFo / 1000 + dtTr1Pvce * dtInputFo / 1000 +
                               (dtDi1ErrFcoRatio * dtErrFromRgErr * dtInputFo / 1000 * dtErr + dtDi1Pvce * dtInputFo / 1000);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
