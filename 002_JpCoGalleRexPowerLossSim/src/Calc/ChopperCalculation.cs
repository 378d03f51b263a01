/*
 * Simulates one switching period of a chopper made of one transistor module and one diode module,
 * and derives their conduction and switching losses, case-temperature limits and
 * switching-frequency factors. The caller must set the static ModulationType first, because the
 * duty, the input current and the working voltage all branch on it. doCalculationOneCycle walks
 * the period in 360 one-degree steps. For each step it picks a position with getModData and a turn
 * state, and appends current and loss traces to the results. It then fills the period totals
 * through calcPowerLoss and flattens the traces to their average. doCalculationTcmax reads the
 * junction rises, and doCalculationFcPropertyFromIc reads the period totals.
 */
using System;
using System.Linq;
using Jp.Co.GalleRex.PowerLossSim.Models;

namespace Jp.Co.GalleRex.PowerLossSim.Calc
{
	/// <summary>
	/// Chopperの計算クラスです。
	/// </summary>
	public class ChopperCalculation
	{
		/// <summary>
		/// モジュール数です。
		/// </summary>
		const int moduleNum = 2;
		#region メンバ変数

		/// <summary>
		/// 変調方式です。
		/// </summary>
		public static ModulationType ModulationType;

		#endregion

		#region メソッド

		/// <summary>
		/// 入力出力電圧から入力電流を求めます。
		/// </summary>
		/// <param name="simCon">シミュレーション入力条件</param>
		/// <returns>計算結果</returns>
		public static double getInputCurrentFromVoltage(SimulationCondition simCon)
		{
			// The input current follows from the power balance Vi·Iin = Vo·Iout: Vo 400, Arms 10
			// and Vi 200 give 20. A zero Vi does not throw in double arithmetic and yields
			// infinity or NaN. A null condition ends in the catch and returns 0.0.
			double ret = 0.0;

			try
			{
				ret = (simCon.dtInputVo * simCon.dtInputArms) / simCon.dtInputVi;
			}
			catch (Exception) { return ret; }

			return ret;
		}

		/// <summary>
		/// 入力出力電圧からデューティを求めます。
		/// </summary>
		/// <param name="simCon">シミュレーション入力条件</param>
		/// <returns>デューティ</returns>
		public static double getDutyFromVoltage(SimulationCondition simCon)
		{
			// Boost duty is 1 − Vi/Vo, so Vi 200 and Vo 400 give 0.5. Any other ModulationType
			// uses Vo/Vi, so Vo 100 and Vi 400 give 0.25. The branch reads the shared static
			// ModulationType, which must be set before this call, and the result is not limited to
			// 0..1.
			double ret = 0.0;

			try
			{
				ret = (ChopperCalculation.ModulationType == ModulationType.Boost) ? 1 - (simCon.dtInputVi / simCon.dtInputVo) : (simCon.dtInputVo / simCon.dtInputVi);
			}
			catch (Exception) { return ret; }

			return ret;
		}

		/// <summary>
		/// １周波数分を計算します。
		/// </summary>
		/// <param name="simCon">シミュレーション入力条件</param>
		/// <param name="modEnt">モジュール特性値</param>
		/// <param name="modSimResult">シミュレーション結果</param>
		/// <returns>成功失敗</returns>
		public static bool doCalculationOneCycle(
			SimulationCondition simCon
			, Jp.Co.GalleRex.PowerLossSim.Models.ModuleEntity[] modEnt
			, ModuleSimulationResult[] modSimResult)
		{
			try
			{
				// The voltage that scales switching losses is the output voltage for Boost and the
				// input voltage otherwise. It is written back into the caller's condition before
				// the check, so simCon changes even if the method later returns false.
				double dtInputV = (ChopperCalculation.ModulationType == ModulationType.Boost) ? simCon.dtInputVo : simCon.dtInputVi;
				simCon.dtInputV = dtInputV;


				CalculationCommonMethods.CheckSimulationCondition(simCon, false);


				double dtInputVcc = simCon.dtInputV;
				double dtInputFc = simCon.dtInputFc;

				// Gate resistances are copied per module: index 0 takes the Tr1 values and index 1
				// the Tr2 values, so later loops can pick them by module index.
				double[] dtInputGateRegisterOn = new double[moduleNum];
				double[] dtInputGateRegisterOff = new double[moduleNum];
				dtInputGateRegisterOn[0] = simCon.dtInputGateRegisterTr1On;
				dtInputGateRegisterOff[0] = simCon.dtInputGateRegisterTr1Off;
				dtInputGateRegisterOn[1] = simCon.dtInputGateRegisterTr2On;
				dtInputGateRegisterOff[1] = simCon.dtInputGateRegisterTr2Off;

				// Both arrays need at least four entries even though only the first moduleNum are
				// used. A null or shorter array returns false before the result lists are
				// initialised.
				if (modEnt == null || modEnt.Length < 4) { return false; }
				if (modSimResult == null || modSimResult.Length < 4) { return false; }

				double dtRadInterval = 1.0;
				// Microseconds per one-degree step of a carrier period, with dtInputFc treated as
				// kHz. At 10 kHz the period is 1000/10 = 100 µs, so each step is 100/360 ≈ 0.278
				// µs.
				double dtTimeInterval = (1 / (dtInputFc * 1000)) / 360 * 1000 * 1000;    //キャリア角周波数　マイクロ秒

				//結果配列の初期化
				CalculationCommonMethods.InitialSimulationResult(modSimResult);

				// Holds the previous step's turn state, so the first step past the duty edge can
				// be told apart from the steps after it.
				double dtSave = 0;  //過度の状態を記録するためのＤＢ
				// Boost uses the derived input current and other modes use the given RMS current
				// directly. This single value is the current for both transistor and diode through
				// the whole period.
				double dtInputTrIoBuffer = ChopperCalculation.ModulationType == ModulationType.Boost ? ChopperCalculation.getInputCurrentFromVoltage(simCon) : simCon.dtInputArms;
				double dtDuty = ChopperCalculation.getDutyFromVoltage(simCon);
				double dtInputVu = simCon.dtInputV;

				// Runs 360 steps of one degree each, from 1 to 360 inclusive. Every result list
				// gets exactly one entry per step.
				for (double dtUiDiv = 1; dtUiDiv <= 360; dtUiDiv += dtRadInterval)
				{
					double dtTime = dtUiDiv * dtTimeInterval;  //マイクロ秒
															   //チョッパー波生成
					double[] dtRect = new double[5];
					// Band bounds in µs for getModData: the first two are zero, the next two are
					// period·duty and the last is the period. At 10 kHz and duty 0.33 that gives
					// 0, 0, 33, 33, 100.
					dtRect[0] = 0;
					dtRect[1] = 0;
					dtRect[2] = (1000 / dtInputFc) * dtDuty;
					dtRect[3] = (1000 / dtInputFc) * dtDuty;
					dtRect[4] = (1000 / dtInputFc);
					// With these bounds only two positions occur. Position 3 covers times below
					// the duty edge, exactly on it, or at or past the period. Position 5 covers
					// times strictly between the edge and the period.
					double dtPosition = getModData(dtTime, dtRect);   //Trがオンの状態の時１、オフならば３，Diがオンならば２， Diが回生ならば４、Diがオフの際は５を返す
					double dtPositionKabun = 0;

					// Turn state is 1 on the first step, 2 before the duty edge, 3 on only the
					// first step at or past the edge (because the saved state was 2), and 4 after
					// that. At 10 kHz and duty 0.33, steps 1, 2–118, 119 and 120–360 get 1, 2, 3
					// and 4. If no step falls before the edge, state 3 never occurs.
					if (dtUiDiv == 1) { dtPositionKabun = dtSave = 1; }   //０の場合はUP負荷の場合はTrがオン、Diがオン、回生の際はDiがオンになるため
					else if (dtTime < (1000 / dtInputFc) * dtDuty) { dtPositionKabun = dtSave = 2; }    //ＵＶは０になる         
					else if (dtTime >= (1000 / dtInputFc) * dtDuty && dtSave == 2) { dtPositionKabun = dtSave = 3; }
					else if (dtTime >= (1000 / dtInputFc) * dtDuty && dtSave != 2) { dtPositionKabun = dtSave = 4; }

					double[] dtTr_Io_P = new double[moduleNum];
					double[] dtIi = new double[moduleNum];
					double[] dtIv = new double[moduleNum];
					double[] dtIz = new double[moduleNum];

					//上のアームしか考慮しない
					if (dtPosition == 2 || dtPosition == 3)
					{
						dtTr_Io_P[0] = dtInputTrIoBuffer;
					}

					// This branch sets dtTr_Io_P[0] in every case. The transistor current is
					// therefore the full buffer current in turn states 1 to 3 and zero in state 4.
					if (dtPositionKabun == 1 || dtPositionKabun == 2 || dtPositionKabun == 3)
					{
						dtTr_Io_P[0] = dtInputTrIoBuffer;
					}
					else
					{
						dtTr_Io_P[0] = 0;             //Tr_Ioは０になる     
					}

					// The U voltage trace carries the input voltage at position 5 and stays zero
					// at position 3.
					if (dtPosition == 1 || dtPosition == 4 || dtPosition == 5)
					{
						dtIv[0] = dtInputVu;
					}

					if (dtPosition == 1)
					{
						dtIi[1] = dtInputTrIoBuffer - dtTr_Io_P[0];
					}
					else if (dtPosition == 5)
					{
						dtIi[1] = dtInputTrIoBuffer;   //回生状態のとき
					}

					// This branch sets dtIi[1] in every case. Diode current is the buffer current
					// on the first step and in the off stretch (states 1 and 4), and zero in
					// states 2 and 3.
					if (dtPositionKabun == 1 || dtPositionKabun == 4)
					{
						dtIi[1] = dtInputTrIoBuffer;
					}
					else
					{
						dtIi[1] = 0;      //Di_Ioは０になる  
					}

					// The V trace is the input voltage at position 3. At position 5 it is the U
					// value minus the input voltage, which is zero because U was just set to that
					// voltage.
					if (dtPosition == 2 || dtPosition == 3)
					{
						dtIz[1] = dtInputVu;
					}
					else if (dtPosition == 5)
					{
						dtIz[1] = dtIv[0] - dtInputVu;      //U-V相の波形
					}


					//１周期全体の特性値
					decimal[] dtTr_Vce_P = new decimal[moduleNum];
					decimal[] dtTr_Esw_On_P = new decimal[moduleNum];
					decimal[] dtTr_Esw_Off_P = new decimal[moduleNum];
					decimal[] dtDi_Vf_P = new decimal[moduleNum];
					decimal[] dtDi_Err_P = new decimal[moduleNum];
					// Per-step energies stay zero unless set below, so a step without current adds
					// nothing to the loss for that step.
					double[] dtTr_Pvce = new double[moduleNum];
					double[] dtTr_Eesw_On = new double[moduleNum];
					double[] dtTr_Eesw_Off = new double[moduleNum];
					double[] dtDi_Pvf = new double[moduleNum];
					double[] dtDi_Eesw = new double[moduleNum];



					// Only module 0's transistor curves are used. Conduction energy for the step
					// is I·Vce·Δt/1000: 100 A, 2 V and Δt 0.278 µs give about 0.0556, which the
					// loss formula later multiplies by 1000/Δt back to 200.
					if (dtTr_Io_P[0] > 0)
					{
						dtTr_Vce_P[0] = modEnt[0].GetVceFromIcVce((decimal)dtTr_Io_P[0]);
						dtTr_Pvce[0] = (dtTr_Io_P[0] * (double)dtTr_Vce_P[0] * dtTimeInterval) / 1000.0;         //導通Loss計算

						dtTr_Esw_On_P[0] = modEnt[0].GetEswOnFromIcEswOn((decimal)dtTr_Io_P[0]);             //Ic vs． SW-ON
						dtTr_Esw_Off_P[0] = modEnt[0].GetEswOffFromIcEswOff((decimal)dtTr_Io_P[0]);      //Ic vs． SW-OFF

						// Switching energy is charged only on the turn-on step (state 1) and the
						// turn-off step (state 3), once each per period.
						if (dtPositionKabun == 1)
						{
							dtTr_Eesw_On[0] = (double)dtTr_Esw_On_P[0];     //この時だけSWONLoss
						}
						else if (dtPositionKabun == 3)
						{
							dtTr_Eesw_Off[0] = (double)dtTr_Esw_Off_P[0];    //この時だけSWOFFLoss
						}
					}

					// Only module 1's diode curves are used, and only index 1 carries diode
					// current.
					if (dtIi[1] > 0)
					{
						dtDi_Vf_P[1] = modEnt[1].GetVfFromIcVf((decimal)dtIi[1]);      //Ic vs． Vf

						//降圧コンバータの時、ダイオードオン状態の時は導通Loss計算しない

						if ((ChopperCalculation.ModulationType != ModulationType.Down) || (dtPositionKabun != 1))
						{
							// Conduction is skipped only in Down mode on the first step. Every
							// other mode or step gets I·Vf·Δt/1000.
							dtDi_Pvf[1] = (dtIi[1] * (double)dtDi_Vf_P[1] * dtTimeInterval) / 1000.0;
						}
						dtDi_Err_P[1] = modEnt[1].GetErrFromIcErr((decimal)dtIi[1]);         //Ic vs． Err


						// Recovery energy is charged on the first step only.
						if (dtPositionKabun == 1)        //降圧コンバータの場合には関係ない
						{
							dtDi_Eesw[1] = (double)dtDi_Err_P[1];
						}
					}

					double[] dtTr_Eon_Rg_P = new double[moduleNum];
					double[] dtTr_Eoff_Rg_P = new double[moduleNum];
					double[] dtDi_Err_Rg_P = new double[moduleNum];
					double[] dtVcc = new double[moduleNum];              //駆動制御回路によって保障された入力チョッパー電圧を含む定格
					double[] dtTr_Powerloss = new double[moduleNum];
					double[] dtDi_Powerloss = new double[moduleNum];

					// For each module, switching energies are scaled by the gate-resistance factor
					// and by the working voltage over the rated VccValue. They are added to the
					// conduction energy, then multiplied by 1000/Δt to give power for the step.
					// Module 0 gets only transistor terms and module 1 only diode terms, because
					// the other arrays stay zero. Recovery uses the turn-on gate resistance.
					for (int i = 0; i < moduleNum; i++)
					{

						dtVcc[i] = (double)modEnt[i].BaseInfo.VccValue;          //この値は制御回路によって保証された入力（チョッパー）電圧で定義されます

						dtTr_Eon_Rg_P[i] = (double)modEnt[i].GetEswOnFromRgEswOn((decimal)dtInputGateRegisterOn[i]);            //ＳＷ周波数修正　ＲｇＳＷＯｎ
						dtTr_Eoff_Rg_P[i] = (double)modEnt[i].GetEswOffFromRgEswOff((decimal)dtInputGateRegisterOff[i]);         //ＳＷ周波数修正Rg vs. SW-OFF

						dtDi_Err_Rg_P[i] = (double)modEnt[i].GetErrFromRgErr((decimal)dtInputGateRegisterOn[i], false); //ＳＷ周波数修正Rg vs. trr

						dtTr_Powerloss[i] = (dtTr_Pvce[i] + (dtTr_Eesw_On[i] * dtTr_Eon_Rg_P[i] + dtTr_Eesw_Off[i] * dtTr_Eoff_Rg_P[i]) * (dtInputVcc / dtVcc[i])) * 1000 / dtTimeInterval;
						dtDi_Powerloss[i] = (dtDi_Pvf[i] + dtDi_Eesw[i] * dtDi_Err_Rg_P[i] * (dtInputVcc / dtVcc[i])) * 1000 / dtTimeInterval;
					}

					//結果を記録

					for (int i = 0; i < moduleNum; i++)
					{
						// Each module gets one entry per step in every list, which keeps the lists
						// index-aligned. The UV trace is always 0, as are transistor current at
						// index 1 and diode current at index 0.
						modSimResult[i].ltDivRad.Add(dtUiDiv);                                    //位相解像度（分割数）における位相角
						modSimResult[i].ltTime.Add(dtTime / 1000.0);                              //ミリ秒に変換                                      
						modSimResult[i].ltConVole.Add(simCon.dtInputVo);
						modSimResult[i].ltConVoleU.Add(dtIv[0]);                                     //UV波の分離
						modSimResult[i].ltConVoleV.Add(dtIz[1]);
						modSimResult[i].ltConVoleUV.Add(0);
						modSimResult[i].ltConIout.Add(simCon.dtInputArms);
						modSimResult[i].lt_Tr_Io.Add(dtTr_Io_P[i]);
						modSimResult[i].lt_Di_Io.Add(dtIi[i]);
						modSimResult[i].lt_Tr_Powerloss.Add(dtTr_Powerloss[i]);
						modSimResult[i].lt_Di_Powerloss.Add(dtDi_Powerloss[i]);
					}
				}


				//１周期分の計算
				for (int i = 0; i < moduleNum; i++)
				{
					// Period totals come from the steady-state formulas in calcPowerLoss, not from
					// the step traces. Module 0 is treated as transistor and module 1 as diode,
					// both with the same current and duty, and the turn-on resistance doubles as
					// the recovery resistance.
					calcPowerLoss(
						modSimResult[i]
						, modEnt[i]
						, dtInputTrIoBuffer
						, dtDuty
						, dtInputFc
						, dtInputVu
						, dtInputGateRegisterOn[i]
						, dtInputGateRegisterOff[i]
						, dtInputGateRegisterOn[i]
						, (i % 2 == 0)
						);

				}

				//１周期分の電力損失の平均を求める
				for (int i = 0; i < moduleNum; i++)
				{
					// Averages only the positive step losses, or gives 0 if there are none. For
					// example, 0, 200, 200 and 1000 average to about 466.7.
					double dtAveTr = (modSimResult[i].lt_Tr_Powerloss.Where(value => value > 0).Count() > 0) ? modSimResult[i].lt_Tr_Powerloss.Where(value => value > 0).Average() : 0;
					double dtAveDi = (modSimResult[i].lt_Di_Powerloss.Where(value => value > 0).Count() > 0) ? modSimResult[i].lt_Di_Powerloss.Where(value => value > 0).Average() : 0;

					//新たな条件で求めた値を入れ込む
					for (int j = 0; j < 360; j++)
					{
						// Each positive step is replaced by that average and zero steps stay zero,
						// so the trace becomes one flat level over the conducting steps. Indexes 0
						// to 359 assume the lists hold only this call's 360 entries.
						if (modSimResult[i].lt_Tr_Powerloss[j] > 0) { modSimResult[i].lt_Tr_Powerloss[j] = dtAveTr; }
						if (modSimResult[i].lt_Di_Powerloss[j] > 0) { modSimResult[i].lt_Di_Powerloss[j] = dtAveDi; }
					}
				}
			}
			catch (Exception)
			{
				// Any exception ends the cycle with false and leaves whatever results were already
				// written.
				return false;
			}

			return true;
		}

		/// <summary>
		/// 温度を計算します。
		/// </summary>
		/// <param name="simCon"></param>
		/// <param name="modTmp"></param>
		/// <param name="modSimResult"></param>
		/// <returns></returns>
		public static bool doCalculationTempUpper(SimulationCondition simCon
			, Jp.Co.GalleRex.PowerLossSim.Models.ModuleEntity[] modTmp
			, ModuleSimulationResult[] modSimResult)
		{
			try
			{
				// The thermal work is handed off with the chopper circuit type and two modules. A
				// thrown exception becomes false.
				CalculationCommonMethods.CalculationThermalResistance(simCon, modTmp, modSimResult, CircuitType.Chopper, moduleNum, false);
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
		public static bool doCalculationTcmax(SimulationCondition simCon
		, Jp.Co.GalleRex.PowerLossSim.Models.ModuleEntity[] modTmp
		, ModuleSimulationResult[] modSimResult)
		{
			try
			{
				for (int i = 0; i < moduleNum; i++)
				{
					// The case-temperature limit is the rated junction maximum minus the junction
					// rise, so dtdTjIGBT and dtdTjFRD must already be filled. Both fields then
					// take the lower limit: Tjmax 150 with rises 40 and 55 gives 110 and 95, and
					// both become 95.
					modSimResult[i].dtTrTcmax = -modSimResult[i].dtdTjIGBT + simCon.dtInputTempJunctionMax;
					modSimResult[i].dtDiTcmax = -modSimResult[i].dtdTjFRD + simCon.dtInputTempJunctionMax;
					//小さい方を返す

					if (modSimResult[i].dtTrTcmax > modSimResult[i].dtDiTcmax) { modSimResult[i].dtTrTcmax = modSimResult[i].dtDiTcmax; }
					else { modSimResult[i].dtDiTcmax = modSimResult[i].dtTrTcmax; }
				}
			}
			catch (Exception) { return false; }

			return true;
		}

		/// <summary>
		/// ＦＣ特性計算
		/// </summary>
		/// <param name="simCon"></param>
		/// <param name="modTmp"></param>
		/// <param name="retTrDi"></param>
		/// <returns></returns>
		public static bool doCalculationFcPropertyFromIc(
		SimulationCondition simCon,
		Jp.Co.GalleRex.PowerLossSim.Models.ModuleEntity[] modTmp,
		ModuleSimulationResult[] retTrDi
		)
		{


			try
			{
				CalculationCommonMethods.CheckSimulationCondition(simCon, false);


				for (int i = 0; i < moduleNum; i++)
				{
					double dtRth_Tr = (double)modTmp[i].BaseInfo.RthTrValue;
					double dtRth_Di = (double)modTmp[i].BaseInfo.RthDiValue;
					double dtRth_c_f = (double)modTmp[i].BaseInfo.ThermalContactResistanceValue;

					double dtTrFcProperty, dtDiFcProperty, dtP, dtLoss;

					// One-in-one segments use only their own losses for the contact-resistance
					// drop. Other segments average modules 0 and 1, so that branch needs both
					// results filled.
					if (modTmp[i].Segment == ModuleSegment.OneInOneDiode || modTmp[i].Segment == ModuleSegment.OneInOne)
					{
						dtP = ((retTrDi[i].dtPVCE + retTrDi[i].dtPVF) / 1 * dtRth_c_f);
						// The numerator is the temperature margin left for switching: junction
						// maximum minus case temperature, minus the contact drop and the module's
						// own conduction rise.
						dtTrFcProperty = (simCon.dtInputTempJunctionMax - simCon.dtInputCaseTemp - dtP - (retTrDi[i].dtPVCE * dtRth_Tr));
						dtDiFcProperty = (simCon.dtInputTempJunctionMax - simCon.dtInputCaseTemp - dtP - (retTrDi[i].dtPVF * dtRth_Di));
						dtLoss = ((retTrDi[i].dtEon_Eoff + retTrDi[i].dtEdsw) / 1 * dtRth_c_f);
						// Dividing by the rise the present switching losses cause gives the factor
						// those losses could grow by before the margin is used. Tjmax 150, case
						// 100, PVCE 20, PVF 10, Rth_c_f 0.1 and Rth_Tr 0.5 give 50 − 3 − 10 = 37.
						// Eon_Eoff 30 and Edsw 5 give 3.5 + 15 = 18.5, so the factor is 2.0.
						dtTrFcProperty = dtTrFcProperty / (dtLoss + (retTrDi[i].dtEon_Eoff * dtRth_Tr));
						dtDiFcProperty = dtDiFcProperty / (dtLoss + (retTrDi[i].dtEdsw * dtRth_Di));
					}
					else
					{
						dtP = ((retTrDi[0].dtPVCE + retTrDi[0].dtPVF + retTrDi[1].dtPVCE + retTrDi[1].dtPVF) / 2 * dtRth_c_f);
						dtTrFcProperty = (simCon.dtInputTempJunctionMax - simCon.dtInputCaseTemp - dtP - (retTrDi[i].dtPVCE * dtRth_Tr));
						dtDiFcProperty = (simCon.dtInputTempJunctionMax - simCon.dtInputCaseTemp - dtP - (retTrDi[i].dtPVF * dtRth_Di));
						dtLoss = ((retTrDi[0].dtEon_Eoff + retTrDi[0].dtEdsw + retTrDi[1].dtEon_Eoff + retTrDi[1].dtEdsw) / 2 * dtRth_c_f);
						dtTrFcProperty = dtTrFcProperty / (dtLoss + (retTrDi[i].dtEon_Eoff * dtRth_Tr));
						dtDiFcProperty = dtDiFcProperty / (dtLoss + (retTrDi[i].dtEdsw * dtRth_Di));
					}

					retTrDi[i].dtTrFcProperty = dtTrFcProperty;
					retTrDi[i].dtDiFcProperty = dtDiFcProperty;
				}
			}
			catch (Exception) { return false; }


			return true;
		}

		#endregion

		#region 内部処理

		/// <summary>
		/// 損失を計算します。
		/// </summary>
		/// <param name="modSimResult">シミュレーション結果</param>
		/// <param name="modEnt">モジュール特性値</param>
		/// <param name="dtIi">模擬主回路最大電流値</param>
		/// <param name="dtDuty">デューティ</param>
		/// <param name="dtInputFc">キャリア周波数</param>
		/// <param name="dtInputV">入力（チョッパー）電圧</param>
		/// <param name="dtInputGateRegisterOn">模擬主回路ゲートレジスタのオン抵抗値</param>
		/// <param name="dtInputGateRegisterOff">模擬主回路ゲートレジスタのオフ抵抗値</param>
		/// <param name="dtInputGateRegisterErr">模擬主回路ゲートレジスタのリカバリ用抵抗値</param>
		/// <param name="isTransistor">トランジスタの場合はTrue、ダイオードの場合はFalseを指定</param>
		public static void calcPowerLoss(
			ModuleSimulationResult modSimResult
			, Jp.Co.GalleRex.PowerLossSim.Models.ModuleEntity modEnt
			, double dtIi
			, double dtDuty
			, double dtInputFc
			, double dtInputV
			, double dtInputGateRegisterOn
			, double dtInputGateRegisterOff
			, double dtInputGateRegisterErr
			, bool isTransistor
			)
		{
			try
			{
				double dtVccEswOn, dtVccEswOff, dtVccErr;
				// MOSFET switching and recovery factors come from the module's voltage curves.
				// Other elements scale linearly with the working voltage over the rated VccValue,
				// so 600 over 300 gives 2.
				if (modEnt.SwitchingElement == SwitchingElement.MOSFET)
				{
					dtVccEswOn = (double)modEnt.GetEswOnFromVccEswOn((decimal)dtInputV);
					dtVccEswOff = (double)modEnt.GetEswOffFromVccEswOff((decimal)dtInputV);
					dtVccErr = (double)modEnt.GetErrFromVccErr((decimal)dtInputV);
				}
				else
				{
					dtVccEswOn = dtInputV / (double)modEnt.BaseInfo.VccValue;
					dtVccEswOff = dtInputV / (double)modEnt.BaseInfo.VccValue;
					dtVccErr = dtInputV / (double)modEnt.BaseInfo.VccValue;
				}
				// These are the gate-resistance correction factors. Recovery uses whichever
				// resistance the caller passes as dtInputGateRegisterErr.
				double dtRgEswOn = (double)modEnt.GetEswOnFromRgEswOn((decimal)dtInputGateRegisterOn);
				double dtRgEswOff = (double)modEnt.GetEswOffFromRgEswOff((decimal)dtInputGateRegisterOff);
				double dtRgErr = (double)modEnt.GetErrFromRgErr((decimal)dtInputGateRegisterErr, false);
				if (isTransistor)
				{
					// Transistor conduction loss is Vce(I)·I·duty. Switching loss is the per-pulse
					// energy times both correction factors times dtInputFc. The diode fields keep
					// their previous values.
					modSimResult.dtPVCE = (double)modEnt.GetVceFromIcVce((decimal)dtIi) * dtIi * dtDuty;
					modSimResult.dtEon = (double)modEnt.GetEswOnFromIcEswOn((decimal)dtIi) * dtRgEswOn * dtVccEswOn * dtInputFc;
					modSimResult.dtEoff = (double)modEnt.GetEswOffFromIcEswOff((decimal)dtIi) * dtRgEswOff * dtVccEswOff * dtInputFc;
				}
				else
				{
					// Diode conduction runs for the off share 1 − duty. The SBD share keeps the
					// part not covered by the channel ratio, so a ratio of 0.3 leaves 70% of PVF.
					modSimResult.dtPVF = (double)modEnt.GetVfFromIcVf((decimal)dtIi) * dtIi * (1 - dtDuty);
					modSimResult.dtPVF_sbd = modSimResult.dtPVF * (1.0 - (double)modEnt.GetChannelRatio((decimal)dtIi));
					modSimResult.dtEdsw = (double)modEnt.GetErrFromIcErr((decimal)dtIi) * dtRgErr * dtVccErr * dtInputFc;
				}
				// The sums are rebuilt from whatever the fields hold, so on a fresh result the
				// branch not taken contributes zero.
				modSimResult.dtEon_Eoff = modSimResult.dtEon + modSimResult.dtEoff;
				modSimResult.dtPIGBT = modSimResult.dtPVCE + modSimResult.dtEon_Eoff;
				modSimResult.dtPFRD = modSimResult.dtPVF + modSimResult.dtEdsw;
				modSimResult.dtParm = modSimResult.dtPIGBT + modSimResult.dtPFRD;
			}
			catch (Exception) { }
		}

		/// <summary>
		/// このチョッパー制御に応じた位相判定を行います。
		/// </summary>
		/// <param name="dtTime">現在のタイマー値</param>
		/// <param name="dtRect">区分ごとの時間値（修正方形波用）</param>
		/// <returns>現在の位相</returns>
		private static double getModData(double dtTime, double[] dtRect)
		{
			// Maps a time in µs to a position using open intervals between consecutive bounds. A
			// time exactly on a bound, or at or past the last bound, falls to 3.
			double ret = 0.0;

			if (dtTime >= 0 && dtTime < dtRect[0])
			{
				ret = 1;
			}
			else if (dtTime > dtRect[0] && dtTime < dtRect[1])
			{
				ret = 2;
			}
			else if (dtTime > dtRect[1] && dtTime < dtRect[2])
			{
				ret = 3;
			}
			else if (dtTime > dtRect[2] && dtTime < dtRect[3])
			{
				ret = 4;
			}
			else if (dtTime > dtRect[3] && dtTime < dtRect[4])
			{
				ret = 5;
			}
			else
			{
				ret = 3;
			}

			return ret;
		}

		#endregion
	}
}
