/*
 * Clamps simulation inputs to a lower bound, resets result objects, and turns per-module loss
 * waveforms into chip temperature waveforms. CalculationThermalResistance clamps the inputs and
 * copies the first 360 loss samples of each module. It then builds a 360-entry table of summed
 * transient thermal resistance for each module, cached on the entity's BaseInfo dictionaries under
 * the step period. It superposes power changes against that table and hands the result to
 * CalcTemperatureStatistics, which aligns, duplicates and summarises it. The other methods average
 * or copy temperatures and results between modules that share a package or are paired.
 */
using System.Collections.Generic;
using System.Linq;

namespace Jp.Co.GalleRex.PowerLossSim.Calc
{
    /// <summary>
    /// 共通計算関数クラス
    /// </summary>
    public static class CalculationCommonMethods
    {
        private static int moduleNum;

        #region 各計算クラスの共通メソッド
        /// <summary>
        /// シミュレーション条件チェック
        /// </summary>
        /// <param name="simCon">シミュレーション条件(in/out)</param>
        /// <param name="isThreeLevel">3レベル回路かどうか</param>
        public static void CheckSimulationCondition(SimulationCondition simCon, bool isThreeLevel = false)
        {
            // 直流電圧
            simCon.dtInputV = CheckLowerData(simCon.dtInputV);

            // 交流電流
            simCon.dtInputArms = CheckLowerData(simCon.dtInputArms);

            // 変調率
            simCon.dtInputM = CheckLowerData(simCon.dtInputM);

            // 搬送波周波数
            simCon.dtInputFc = CheckLowerData(simCon.dtInputFc);

            // 基本波周波数
            simCon.dtInputFo = CheckLowerData(simCon.dtInputFo);

            // TR1のゲート抵抗調整値(オン)
            simCon.dtInputGateRegisterTr1On = CheckLowerData(simCon.dtInputGateRegisterTr1On);

            // TR1のゲート抵抗調整値(オフ)
            simCon.dtInputGateRegisterTr1Off = CheckLowerData(simCon.dtInputGateRegisterTr1Off);

            // TR2のゲート抵抗調整値(オン)
            simCon.dtInputGateRegisterTr2On = CheckLowerData(simCon.dtInputGateRegisterTr2On);

            // TR2のゲート抵抗調整値(オフ)
            simCon.dtInputGateRegisterTr2Off = CheckLowerData(simCon.dtInputGateRegisterTr2Off);

            // 3レベルの場合
            if (isThreeLevel)
            {
                // TR3のゲート抵抗調整値(オン)
                simCon.dtInputGateRegisterTr3On = CheckLowerData(simCon.dtInputGateRegisterTr3On);

                // TR3のゲート抵抗調整値(オフ)
                simCon.dtInputGateRegisterTr3Off = CheckLowerData(simCon.dtInputGateRegisterTr3Off);

                // TR4のゲート抵抗調整値(オン)
                simCon.dtInputGateRegisterTr4On = CheckLowerData(simCon.dtInputGateRegisterTr4On);

                // TR4のゲート抵抗調整値(オフ)
                simCon.dtInputGateRegisterTr4Off = CheckLowerData(simCon.dtInputGateRegisterTr4Off);
            }
        }

        /// <summary>
        /// 下限データチェック
        /// </summary>
        /// <param name="dtInput">入力値</param>
        /// <returns>0.0001未満なら0.0001に変換した値</returns>
        public static double CheckLowerData(double dtInput)
        {
            // 0.0001未満なら0.0001に変換
            return dtInput < 0.0001 ? 0.0001 : dtInput;
        }

        /// <summary>
        /// データ判定
        /// </summary>
        /// <remarks>
        /// dtInがdtCompより小さい場合はdtCompとする。
        /// </remarks>
        /// <param name="dtIn">入力値</param>
        /// <param name="dtComp">比較値</param>
        /// <returns>dtInが比較値より小さい：比較値、それ以外：dtIn</returns>
        public static double CompareMax(double dtIn, double dtComp)
        {
            // Returns the larger of the two, so it acts as a lower clamp: CompareMax(0.5, 1.0)
            // gives 1.0, CompareMax(2.0, 1.0) gives 2.0, and equal values return dtIn.
            return dtIn < dtComp ? dtComp : dtIn;
        }

        /// <summary>
        /// データ判定
        /// </summary>
        /// <remarks>
        /// dtInがdtCompより大きい場合はdtCompとする。
        /// </remarks>
        /// <param name="dtIn">入力値</param>
        /// <param name="dtComp">比較値</param>
        /// <returns>dtInが比較値より大きい：比較値、それ以外：dtIn</returns>
        public static double CompareMin(double dtIn, double dtComp)
        {
            // Returns the smaller of the two, so it acts as an upper clamp: CompareMin(150, 125)
            // gives 125 and CompareMin(80, 125) gives 80.
            return dtIn > dtComp ? dtComp : dtIn;
        }

        /// <summary>
        /// 内部変数の初期化
        /// </summary>
        /// <param name="modSimResult">モジュールシミュレーション結果(in/out)</param>
        public static void InitialSimulationResult(ModuleSimulationResult[] modSimResult)
        {
            // Every element, and every list inside it, must be non-null; an empty array does
            // nothing.
            for (int i = 0; i < modSimResult.Length; i++)
            {
                // The waveform lists are emptied in place, not replaced by new lists.
                modSimResult[i].ltDivRad.Clear();
                modSimResult[i].ltTime.Clear();
                modSimResult[i].ltConVole.Clear();
                modSimResult[i].ltConIout.Clear();
                modSimResult[i].ltConVoleU.Clear();
                modSimResult[i].ltConVoleV.Clear();
                modSimResult[i].ltConVoleUV.Clear();
                modSimResult[i].ltDuty_P.Clear();
                modSimResult[i].ltDuty_N.Clear();
                modSimResult[i].lt_Di_Io.Clear();
                modSimResult[i].lt_Di_Powerloss.Clear();
                modSimResult[i].lt_Tr_Io.Clear();
                modSimResult[i].lt_Tr_Powerloss.Clear();
                // Loss, energy and temperature scalars go back to zero; fields such as dtTc, dtTa
                // and the Tcmax values are not touched here.
                modSimResult[i].dtPVCE = 0.0;
                modSimResult[i].dtEon = 0.0;
                modSimResult[i].dtEoff = 0.0;
                modSimResult[i].dtEon_Eoff = 0.0;
                modSimResult[i].dtPVF = 0.0;
                modSimResult[i].dtPVF_sbd = 0.0;
                modSimResult[i].dtEdsw = 0.0;
                modSimResult[i].dtPIGBT = 0.0;
                modSimResult[i].dtPFRD = 0.0;
                modSimResult[i].dtParm = 0.0;
                modSimResult[i].dtdTjIGBT = 0.0;
                modSimResult[i].dtdTjFRD = 0.0;
                modSimResult[i].dtdTc_f = 0.0;
                modSimResult[i].dtTjIGBT = 0.0;
                modSimResult[i].dtTjFRD = 0.0;
                modSimResult[i].dtTjmax = 0.0;
            }
        }

        /// <summary>
        /// 熱抵抗計算
        /// </summary>
        /// <param name="simCon">シミュレーション条件</param>
        /// <param name="modTmp">選択モジュール</param>
        /// <param name="modSimResult">モジュールシミュレーション結果</param>
        /// <param name="circuitType">回路種類</param>
        /// <param name="moduleNum">モジュール数</param>
        /// <param name="isThreeLevel">3レベル回路かどうか</param>
        public static void CalculationThermalResistance(SimulationCondition simCon, Models.ModuleEntity[] modTmp, ModuleSimulationResult[] modSimResult, CircuitType circuitType, int moduleNum, bool isThreeLevel = false)
        {
            // シミュレーション条件チェック
            CheckSimulationCondition(simCon, isThreeLevel);

            #region 変数宣言

            // モジュール別熱抵抗Tr
            double[] dtRthTrx = new double[moduleNum];

            // モジュール別熱抵抗Di
            double[] dtRthDix = new double[moduleNum];

            // モジュール別熱抵抗Cs
            double[] dtRthCsx = new double[moduleNum];

            // モジュール別平均損失電力(Tr)
            double[] dtPIGBT = new double[moduleNum];

            // モジュール別平均損失電力(Di)
            double[] dtPFRD = new double[moduleNum];

            // モジュール別チップ温度(Tr)
            double[] dtAveTr = new double[moduleNum];

            // モジュール別チップ温度(Di)
            double[] dtAveDi = new double[moduleNum];

            // 時間
            double[] dtI = new double[720];

            // モジュール別電力損失推移(Tr)
            double[,] dtPTrx = new double[moduleNum, 720];

            // モジュール別電力損失推移(Di)
            double[,] dtPDix = new double[moduleNum, 720];

            #endregion

            // For each module, this loop copies the average losses and the first 360 loss samples
            // into local arrays. It also clears the temperature lists this method fills and
            // derives Tcmax from the existing Tj and dTj results.
            for (int i = 0; i < moduleNum; i++)
            {
                #region 熱抵抗の設定

                // The Tr, Di and case-to-sink resistances for slots 0 and 1 are taken directly
                // from the simulation condition inputs.
                dtRthTrx[0] = simCon.dtInputRthTr1;
                dtRthTrx[1] = simCon.dtInputRthTr2;
                dtRthDix[0] = simCon.dtInputRthDi1;
                dtRthDix[1] = simCon.dtInputRthDi2;
                dtRthCsx[0] = simCon.dtInputRthCs1;
                dtRthCsx[1] = simCon.dtInputRthCs2;

                #endregion

                // The average losses are read here and used further down as the baseline from
                // which waveform deviations are measured.
                dtPIGBT[i] = modSimResult[i].dtPIGBT;
                dtPFRD[i] = modSimResult[i].dtPFRD;

                #region 温度リストの初期化
                // These lists are cleared so a repeated call starts from empty.
                // CalcTemperatureStatistics later reads index 359 of them and expects exactly the
                // 360 entries added by the phase loop below.
                modSimResult[i].lt_Tr_Temp.Clear();
                modSimResult[i].lt_Di_Temp.Clear();
                modSimResult[i].lt_Temp_Rad.Clear();
                modSimResult[i].lt_Temp_Time.Clear();
                modSimResult[i].lt_Tr_Temp_Powerloss.Clear();
                modSimResult[i].lt_Di_Temp_Powerloss.Clear();
                // Tjcmax
                modSimResult[i].dtTrTcmax = modSimResult[i].dtTjIGBT - modSimResult[i].dtdTjIGBT;

                // Reported 2018/12/28 FREDのTcmaxが間違っていた バグ№230
                modSimResult[i].dtDiTcmax = modSimResult[i].dtTjFRD - modSimResult[i].dtdTjFRD;

                #endregion
                // Only the first 360 of the 720 reserved samples are used. Time comes from module
                // 0 for every module, and each module's loss lists must hold at least 360 samples.
                for (int j = 0; j < 360; j++)
                {
                    // 時間
                    dtI[j] = modSimResult[0].ltTime[j];
                    // Chopper time samples are in milliseconds. Converting them to seconds lets
                    // dtI[1]-dtI[0] serve directly as the step period further down.
                    if (circuitType == CircuitType.Chopper)
                    {
                        // チョッパ回路の場合は[ms]を[s]に変換
                        dtI[j] = dtI[j] / 1000.0;
                    }

                    // 2018/12/20 モジュール別温度平均が違っていたため修正 バグ№224
                    // TrモジュールP
                    dtPTrx[i, j] = modSimResult[i].lt_Tr_Powerloss[j];

                    // DiモジュールP
                    dtPDix[i, j] = modSimResult[i].lt_Di_Powerloss[j];
                }
            }
            // 2019/1/15 #731 熱抵抗ノイズ除去関数の廃止に合わせてここの処理を整理
            // バグ293の影響で、画面上に熱抵抗サイクル(Tr&Di)グラフが出なかったため修正
            List<int> trIndex = new List<int>();
            // Trの過渡熱抵抗値取得
            var dbValueTr = modTmp[0].BaseInfo.GetTransisterTransientThermalResistanceByTime(10, simCon.hsMode[0]);

            // Diの過渡熱抵抗値取得
            var dbValueDi = modTmp[0].BaseInfo.GetDiodeTransientThermalResistanceByTime(10, simCon.hsMode[0]);

            // 正弦波もPWM変調で計算するため無条件で整流計算
            // 周波数[Hz]の逆数、周期[s](dtI[1]-dtI[0]単位[ms]を[s]に変換)
            var period = circuitType == CircuitType.Chopper ? (dtI[1] - dtI[0]) : 1d / simCon.dtInputFo / 360d;

            // 過渡熱抵抗を求める時刻の初期値
            var divisionTime = circuitType == CircuitType.Chopper ? (dtI[0]) : period / 2;

            // 計算時間
            var calcTime = 0d;

            // TRの過渡熱抵抗と係数格納用領域
            var trThemoVaults = new double[moduleNum, 360];

            // FRDの過渡熱抵抗と係数格納用領域
            var diThemoVaults = new double[moduleNum, 360];

            // 計算済みの過渡熱抵抗があるか判定
            for (int i = 0; i < moduleNum; i++)
            {
                // 周期で整形済みの過渡熱抵抗を含んでいる
                if (modTmp[i].BaseInfo.TrFreqAndThermoDict.ContainsKey(period))
                {
                    // On a cache hit, the stored sums for this period are copied. The diode
                    // dictionary must hold a list of the same length under the same key. The key
                    // is a double, so only an identical period value counts as a hit.
                    for (var j = 0; modTmp[i].BaseInfo.TrFreqAndThermoDict[period].Count > j; j++)
                    {
                        // TRの過渡熱抵抗と係数
                        trThemoVaults[i, j] = modTmp[i].BaseInfo.TrFreqAndThermoDict[period][j];

                        // FRDの過渡熱抵抗と係数
                        diThemoVaults[i, j] = modTmp[i].BaseInfo.DiFreqAndThermoDict[period][j];
                    }
                }
                else
                {
                    // 1周期ずつ計算するリストに登録
                    trIndex.Add(i);

                    // PKG使いまわしなら計算対象外
                    for (var j = 0; j < i; j++)
                    {
                        // A later module that is the very same entity instance as an earlier one
                        // is dropped from the work list. Its table is therefore computed once and
                        // filled from the cache afterwards. Distinct instances with equal content
                        // are still computed separately.
                        if (ReferenceEquals(modTmp[j], modTmp[i]))
                        {
                            // 同じPKGの結果を上書いて計算しないように対象外としておく
                            trIndex.Remove(i);
                        }
                    }
                }
            }

            // 1周期ずつの過渡熱抵抗を求める
            while (divisionTime <= 10d)
            {
                // 経過時間の更新
                calcTime += period * 360d;

                // 計算時間時点のTrの過渡熱抵抗値取得
                var dbCalcTransisterThermo = modTmp[0].BaseInfo.GetTransisterTransientThermalResistanceByTime(calcTime, simCon.hsMode[0]);

                // 計算時間時点のFRDの過渡熱抵抗値取得
                var dbCalcDiodeThermo = modTmp[0].BaseInfo.GetDiodeTransientThermalResistanceByTime(calcTime, simCon.hsMode[0]);

                // Each pass of the enclosing loop walks one cycle of 360 steps. For every uncached
                // module it adds the transient resistance at the current time to that phase's
                // slot, so slot i becomes Z(t_i)+Z(t_i+T)+Z(t_i+2T)+... The loop stops once module
                // 0's resistance at the elapsed cycle time reaches 99% of its value at time 10, or
                // once divisionTime passes 10. Example: Fo=50 Hz gives a period of 1/50/360 ≈ 55.6
                // µs and a 20 ms cycle, so there are at most about 500 passes.
                for (var i = 0; i < 360; i++)
                {
                    /* 1周期を360分割した時刻ごとに加算していく */
                    foreach (int index in trIndex)
                    {
                        // 時点のTrの過渡熱抵抗値加算
                        trThemoVaults[index, i] += modTmp[index].BaseInfo.GetTransisterTransientThermalResistanceByTime(divisionTime, simCon.hsMode[index]);

                        // 時点のFRDの過渡熱抵抗値加算
                        diThemoVaults[index, i] += modTmp[index].BaseInfo.GetDiodeTransientThermalResistanceByTime(divisionTime, simCon.hsMode[index]);
                    }

                    // 次の時刻に
                    divisionTime += period;
                }

                // 次時点の過渡熱抵抗値比較
                if (dbCalcTransisterThermo / dbValueTr >= 0.99 && dbCalcDiodeThermo / dbValueDi >= 0.99)
                {
                    // 規定値以上なら抜ける
                    break;
                }
            }

            // 計算した過渡熱抵抗を格納する
            foreach (int n in trIndex)
            {
                // TR
                modTmp[n].BaseInfo.TrFreqAndThermoDict[period] = new List<double>();

                // FRD
                modTmp[n].BaseInfo.DiFreqAndThermoDict[period] = new List<double>();

                // The summed tables are stored for each computed module under the current period,
                // replacing any earlier list. Later calls with the same period then skip the
                // summation.
                for (var i = 0; i < 360; i++)
                {
                    // 計算した過渡熱抵抗値
                    modTmp[n].BaseInfo.TrFreqAndThermoDict[period].Add(trThemoVaults[n, i]);

                    // 計算したFRDの過渡熱抵抗値
                    modTmp[n].BaseInfo.DiFreqAndThermoDict[period].Add(diThemoVaults[n, i]);
                }
            }

            // PKGが使いまわしかチェック
            for (var i = 0; i < moduleNum; i++)
            {
                // 初期値チェック
                if (trThemoVaults[i, 0] == 0)
                {
                    // 使いまわしは計算した結果を格納する
                    for (var j = 0; modTmp[i].BaseInfo.TrFreqAndThermoDict[period].Count > j; j++)
                    {
                        // TRの過渡熱抵抗と係数
                        trThemoVaults[i, j] = modTmp[i].BaseInfo.TrFreqAndThermoDict[period][j];

                        // FRDの過渡熱抵抗と係数
                        diThemoVaults[i, j] = modTmp[i].BaseInfo.DiFreqAndThermoDict[period][j];
                    }
                }
            }

            // 温度計算
            for (int j = 0; j < 360; j++)
            {
                // For each phase j, every module starts from a steady average temperature, and the
                // deviation of its loss waveform is then superposed on it.
                for (int i = 0; i < moduleNum; i++)
                {
                    // The baseline is the case temperature input, plus average loss times steady
                    // thermal resistance, plus the module's dtTc. Multi-chip segments replace it
                    // below.
                    dtAveTr[i] = simCon.dtInputCaseTemp + dtPIGBT[i] * dtRthTrx[i] + modSimResult[i].dtTc;

                    // The diode baseline is built the same way from the FRD average loss and the
                    // Di resistance.
                    dtAveDi[i] = simCon.dtInputCaseTemp + dtPFRD[i] * dtRthDix[i] + modSimResult[i].dtTc;

                    // 3in1、6in1、7in1、CIBのみ対象
                    if (modTmp[i].Segment != ModuleSegment.OneInOne && modTmp[i].Segment != ModuleSegment.OneInOneDiode)
                    {
                        // モータロック
                        if (simCon.modType == ModulationType.MotorLock && (modTmp[i].Segment == ModuleSegment.SixInOne || modTmp[i].Segment == ModuleSegment.SevenInOne || modTmp[i].Segment == ModuleSegment.CIB))
                        {
                            // Motor lock averages the IGBT losses of modules 0, 2 and 4 with the
                            // FRD losses of modules 1, 3 and 5, so at least six modules are needed
                            // here. Example: IGBT 10, 12 and 14 W with FRD 3, 4 and 5 W give
                            // (10+3+12+4+14+5)/6 = 8 W.
                            var dtAvePow = (dtPIGBT[0] + dtPFRD[1] + dtPIGBT[2] + dtPFRD[3] + dtPIGBT[4] + dtPFRD[5]) / 6;

                            // In this branch, the case-to-sink resistance times the shared average
                            // power takes the place of dtTc in the baseline.
                            dtAveTr[i] = simCon.dtInputCaseTemp + dtPIGBT[i] * dtRthTrx[i] + dtRthCsx[i] * dtAvePow;

                            dtAveDi[i] = simCon.dtInputCaseTemp + dtPFRD[i] * dtRthDix[i] + dtRthCsx[i] * dtAvePow;
                        }
                        // 正弦波以外、または変調方式が2相変調かHigh side chopping
                        else if (circuitType != CircuitType.Sinusoidal || simCon.modType == ModulationType.TwoPhase2 || simCon.modType == ModulationType.HighSideChopping)
                        {
                            // 偶数か奇数で足し合わせのモジュール番号判定
                            var num = i % 2 == 0 ? i + 1 : i - 1;

                            // 自分とパートナーの平均
                            var dtAvePow = (dtPIGBT[i] + dtPFRD[i] + dtPIGBT[num] + dtPFRD[num]) / 2;

                            // An even index pairs with the next module and an odd index with the
                            // previous one (2↔3, 5↔4), so the partner index must exist below
                            // moduleNum. The shared power is the pair's total loss divided by two:
                            // Tr 10 W + Di 4 W with a partner of Tr 8 W + Di 2 W gives 12 W.
                            dtAveTr[i] = simCon.dtInputCaseTemp + dtPIGBT[i] * dtRthTrx[i] + dtRthCsx[i] * dtAvePow;

                            dtAveDi[i] = simCon.dtInputCaseTemp + dtPFRD[i] * dtRthDix[i] + dtRthCsx[i] * dtAvePow;
                        }
                    }

                    // This subtracts the last sample's deviation from the average loss, weighted
                    // by slot j as it stands before it is extended.
                    dtAveTr[i] -= (dtPTrx[i, 359] - dtPIGBT[i]) * trThemoVaults[i, j];

                    // The diode waveform gets the same subtraction with its own table.
                    dtAveDi[i] -= (dtPDix[i, 359] - dtPFRD[i]) * diThemoVaults[i, j];

                    // Slot j is extended in place by one more term at the current divisionTime,
                    // which advances one period per phase. Slots before j have therefore already
                    // been extended when the step loop below reads them.
                    trThemoVaults[i, j] = trThemoVaults[i, j] + modTmp[i].BaseInfo.GetTransisterTransientThermalResistanceByTime(divisionTime, simCon.hsMode[i]);

                    diThemoVaults[i, j] = diThemoVaults[i, j] + modTmp[i].BaseInfo.GetDiodeTransientThermalResistanceByTime(divisionTime, simCon.hsMode[i]);

                    // This adds the first sample's deviation from the average, weighted by the now
                    // extended slot j.
                    dtAveTr[i] += (dtPTrx[i, 0] - dtPIGBT[i]) * trThemoVaults[i, j];

                    dtAveDi[i] += (dtPDix[i, 0] - dtPFRD[i]) * diThemoVaults[i, j];
                }

                // 時間の積み重ね（ｓ）
                divisionTime += period;

                // ループ回数で過渡熱抵抗
                for (int i = 1; i < 360; i++)
                {
                    // 電力損失差分(Tr)
                    double dtLTr;

                    // 電力損失差分(Di)
                    double dtLDi;
                    // Power steps are superposed here. Each change between samples i-1 and i is
                    // weighted by the summed resistance for the steps elapsed from i to j, wrapped
                    // into the cycle. Example: j=5 and i=10 read slot (360+5-10)%360 = 355.
                    for (int y = 0; y < moduleNum; y++)
                    {
                        // それぞれ前の評価時点との電力損失の差を見ている
                        dtLTr = dtPTrx[y, i] - dtPTrx[y, i - 1];

                        // The diode difference is taken the same way as the transistor difference.
                        dtLDi = dtPDix[y, i] - dtPDix[y, i - 1];

                        // 電力損失の変化分に過渡熱抵抗を掛けて温度に加算
                        dtAveTr[y] += dtLTr * trThemoVaults[y, (360 + j - i) % 360];

                        // Diode temperatures use the diode table with the same wrapped index.
                        dtAveDi[y] += dtLDi * diThemoVaults[y, (360 + j - i) % 360];
                    }
                }
                // モジュール別温度
                for (int i = 0; i < moduleNum; i++)
                {
                    // サイクルの時刻
                    modSimResult[i].lt_Temp_Time.Add(modSimResult[i].ltTime[j] / 1000);

                    // 周期
                    modSimResult[i].lt_Temp_Rad.Add(j + 1);

                    // 各周期のTrチップ温度[℃]
                    modSimResult[i].lt_Tr_Temp.Add(dtAveTr[i]);

                    // 各周期の電力損失[W]代入用
                    modSimResult[i].lt_Tr_Temp_Powerloss.Add(dtPTrx[i, j]);

                    // 各周期のDiチップ温度[℃]
                    modSimResult[i].lt_Di_Temp.Add(dtAveDi[i]);

                    // 各周期の電力損失[W]代入用
                    modSimResult[i].lt_Di_Temp_Powerloss.Add(dtPDix[i, j]);

                }
            }

            // 最大温度等を計算
            CalcTemperatureStatistics(modSimResult, moduleNum);
        }

        /// <summary>
        /// 温度の統計量(最大/最小/平均)を計算します
        /// </summary>
        /// <param name="modSimResult">モジュールシミュレーション結果</param>
        /// <param name="moduleNum">モジュール数</param>
        private static void CalcTemperatureStatistics(ModuleSimulationResult[] modSimResult, int moduleNum)
        {
            // モジュール別最高温度、最低温度(Tr)
            for (int y = 0; y < moduleNum; y++)
            {
                // モジュール別平均温度(Tr)
                modSimResult[y].dtTrAveTemp = modSimResult[y].lt_Tr_Temp.Average();

                // モジュール別平均温度(Di)
                modSimResult[y].dtDiAveTemp = modSimResult[y].lt_Di_Temp.Average();

                // TrのTjと平均温度の差
                double dtTrDiffval = modSimResult[y].dtTjIGBT - modSimResult[y].dtTrAveTemp;

                // DiのTjと平均温度の差
                double dtDiDiffval = modSimResult[y].dtTjFRD - modSimResult[y].dtDiAveTemp;

                // Every sample is shifted by the gap between Tj and the waveform average, so the
                // corrected waveform averages to Tj. For example, Tj 100 °C with an average of 95
                // °C adds 5 to every sample. A copy is then appended, so each list holds 720
                // samples over two cycles, with times offset by the last time sample and phases
                // 361 to 720. Lists must hold exactly 360 entries on entry, and Average throws on
                // an empty list.
                for (int j = 0; j < 360; j++)
                {
                    // Trチップ温度の平均がTjになるよう補正
                    modSimResult[y].lt_Tr_Temp[j] += dtTrDiffval;

                    // Diチップ温度の平均がTjになるよう補正
                    modSimResult[y].lt_Di_Temp[j] += dtDiDiffval;

                    // サイクルの時刻
                    modSimResult[y].lt_Temp_Time.Add(modSimResult[y].lt_Temp_Time[359] + modSimResult[y].lt_Temp_Time[j]);

                    // 周期
                    modSimResult[y].lt_Temp_Rad.Add(360 + j + 1);

                    // 各周期のチップ温度(Tr)
                    modSimResult[y].lt_Tr_Temp.Add(modSimResult[y].lt_Tr_Temp[j]);

                    // 各周期の損失電力
                    modSimResult[y].lt_Tr_Temp_Powerloss.Add(modSimResult[y].lt_Tr_Temp_Powerloss[j]);

                    // 各周期のチップ温度(Di)
                    modSimResult[y].lt_Di_Temp.Add(modSimResult[y].lt_Di_Temp[j]);

                    // 各周期の損失電力
                    modSimResult[y].lt_Di_Temp_Powerloss.Add(modSimResult[y].lt_Di_Temp_Powerloss[j]);
                }
                // The second half repeats the corrected first half, so the maximum and minimum
                // equal those of one corrected cycle.
                modSimResult[y].dtTrMaxTemp = modSimResult[y].lt_Tr_Temp.Max();
                modSimResult[y].dtTrMinTemp = modSimResult[y].lt_Tr_Temp.Min();

                // モジュール別最高温度、最低温度(Di)
                modSimResult[y].dtDiMaxTemp = modSimResult[y].lt_Di_Temp.Max();

                modSimResult[y].dtDiMinTemp = modSimResult[y].lt_Di_Temp.Min();
            }
        }

        /// <summary>
        /// 1相変調の場合に最大温度、最小温度を計算する
        /// </summary>
        /// <param name="modSimResults">計算対象</param>
        /// <param name="targetModuleIndex">対象モジュールの添字</param>
        /// <param name="module1Index">計算に使うモジュール1の添字</param>
        /// <param name="module2Index">計算に使うモジュール2の添字</param>
        public static void UpdateMaxAndMinTempByAverage(ModuleSimulationResult[] modSimResults, int targetModuleIndex, int module1Index, int module2Index)
        {
            // The target may be one of the two sources. Each field reads both sources before it
            // writes, so the result is still the plain average.
            modSimResults[targetModuleIndex].dtTrMaxTemp = (modSimResults[module1Index].dtTrMaxTemp + modSimResults[module2Index].dtTrMaxTemp) / 2;
            modSimResults[targetModuleIndex].dtTrMinTemp = (modSimResults[module1Index].dtTrMinTemp + modSimResults[module2Index].dtTrMinTemp) / 2;
            modSimResults[targetModuleIndex].dtDiMaxTemp = (modSimResults[module1Index].dtDiMaxTemp + modSimResults[module2Index].dtDiMaxTemp) / 2;
            modSimResults[targetModuleIndex].dtDiMinTemp = (modSimResults[module1Index].dtDiMinTemp + modSimResults[module2Index].dtDiMinTemp) / 2;
        }

        /// <summary>
        /// Pkgの温度&ケース温度を代入(2モジュールでPkg共用)
        /// </summary>
        /// <param name="modSimResultA">Pkg共用モジュールA</param>
        /// <param name="modEntA">Pkg共用モジュール選択品番A</param>
        /// <param name="modSimResultB">Pkg共用モジュールB</param>
        /// <param name="modEntB">Pkg共用モジュール選択品番B</param>
        public static void CalcPowerLossSharePakage(ModuleSimulationResult modSimResultA, Models.ModuleEntity modEntA, ModuleSimulationResult modSimResultB, Models.ModuleEntity modEntB)
        {
            // パッケージ温度
            modSimResultA.dtTa = modSimResultB.dtTa = (modSimResultA.dtTa + modSimResultB.dtTa) / 2;

            // マイクロ凸温度
            modSimResultA.dtTs = modSimResultB.dtTs = (modSimResultA.dtTs + modSimResultB.dtTs) / 2;

            // モジュールベース温度
            modSimResultA.dtTc = modSimResultB.dtTc = (modSimResultA.dtTc + modSimResultB.dtTc) / 2;

            // マイクロ凸-ベース温度
            modSimResultA.dtdTsa = modSimResultB.dtdTsa = (modSimResultA.dtdTsa + modSimResultB.dtdTsa) / 2;

            // FIN上面-冷却水温度
            modSimResultA.dtdTc_f = modSimResultB.dtdTc_f = (modSimResultA.dtdTc_f + modSimResultB.dtdTc_f) / 2;

            //ＩＧＢＴのＴｊ
            modSimResultA.dtTjIGBT = modSimResultA.dtdTjIGBT + modSimResultA.dtTc;
            // Once Tc is shared, each module's Tj is rebuilt on that Tc from its own temperature
            // rise, so the two modules can still differ in Tj.
            modSimResultB.dtTjIGBT = modSimResultB.dtdTjIGBT + modSimResultB.dtTc;

            //ＦＲＤのＴｊ
            modSimResultA.dtTjFRD = modSimResultA.dtdTjFRD + modSimResultA.dtTc;
            modSimResultB.dtTjFRD = modSimResultB.dtdTjFRD + modSimResultB.dtTc;
        }

        /// <summary>
        /// Pkgの温度&ケース温度を代入(Pkg同時温度上昇考慮対象)
        /// </summary>
        /// <param name="modSimResults">Pkg共用モジュール配列</param>
        /// <param name="modEnt">Pkg共用モジュール選択品番</param>
        public static void CalcPowerLossSharePakage(ModuleSimulationResult[] modSimResults, Models.ModuleEntity modEnt)
        {
            // Each value is summed divided by 6, which gives the mean when the array holds six
            // results.
            double aveTa = 0, aveTs = 0, aveTc = 0;

            // 平均値を求める
            modSimResults.ToList().ForEach(m =>
            {
                aveTa += m.dtTa / 6;
                aveTs += m.dtTs / 6;
                aveTc += m.dtTc / 6;
            });

            // 再計算
            modSimResults.ToList().ForEach(m =>
            {
                // Every module in the array gets the same averaged Ta, Ts and Tc, and its IGBT and
                // FRD Tj are rebuilt on that Tc.
                m.dtTa = aveTa;
                m.dtTs = aveTs;
                m.dtTc = aveTc;

                //ＩＧＢＴのＴｊ
                m.dtTjIGBT = m.dtdTjIGBT + aveTc;

                //ＦＲＤのＴｊ
                m.dtTjFRD = m.dtdTjFRD + aveTc;
            });
        }

        /// <summary>
        /// ペアリング計算
        /// </summary>
        /// <param name="modSimResultA">ペアリング結果A</param>
        /// <param name="modSimResultB">ペアリング結果B(コピー先)</param>
        public static void PareringCalculation(ModuleSimulationResult modSimResultA, ModuleSimulationResult modSimResultB)
        {
            //ＦＲＤ平均温度
            modSimResultB.dtDiAveTemp = modSimResultA.dtDiAveTemp;
            //Ｄｉｏｄｅチップの推定電圧
            modSimResultB.dtDiFcProperty = modSimResultA.dtDiFcProperty;
            //ＦＲＤ最大温度
            modSimResultB.dtDiMaxTemp = modSimResultA.dtDiMaxTemp;
            //ＦＲＤ最低温度
            modSimResultB.dtDiMinTemp = modSimResultA.dtDiMinTemp;
            //ＦＲＤＴｃｍａｘ
            modSimResultB.dtDiTcmax = modSimResultA.dtDiTcmax;
            //温度上昇差分
            modSimResultB.dtdTc_f = modSimResultA.dtdTc_f;
            //ＦＲＤ平均ｄＴｊ
            modSimResultB.dtdTjFRD = modSimResultA.dtdTjFRD;
            //ＩＧＢＴ平均ｄＴｊ
            modSimResultB.dtdTjIGBT = modSimResultA.dtdTjIGBT;
            //ＥＤＳＷ１パルス当りエネルギ
            modSimResultB.dtEdsw = modSimResultA.dtEdsw;
            //ターンオフエネルギ
            modSimResultB.dtEoff = modSimResultA.dtEoff;
            //ターンオンオフエネルギ
            modSimResultB.dtEon_Eoff = modSimResultA.dtEon_Eoff;
            //ターンオンエネルギ
            modSimResultB.dtEon = modSimResultA.dtEon;
            //アーム平均損失
            modSimResultB.dtParm = modSimResultA.dtParm;
            //ＦＲＤ平均損失
            modSimResultB.dtPFRD = modSimResultA.dtPFRD;
            //ＩＧＢＴ平均損失
            modSimResultB.dtPIGBT = modSimResultA.dtPIGBT;
            //導通損失（ＩＧＢＴのみ）
            modSimResultB.dtPVCE = modSimResultA.dtPVCE;
            //導通損失（ＦＲＤのみ）
            modSimResultB.dtPVF = modSimResultA.dtPVF;
            //導通損失（ＳＢＤのみ）
            modSimResultB.dtPVF_sbd = modSimResultA.dtPVF_sbd;
            //ＦＲＤのＴｊ
            modSimResultB.dtTjFRD = modSimResultA.dtTjFRD;
            //ＩＧＢＴのＴｊ
            modSimResultB.dtTjIGBT = modSimResultA.dtTjIGBT;
            //最大Ｔｊ
            modSimResultB.dtTjmax = modSimResultA.dtTjmax;
            //ＦＲＤ最大Ｔｊ
            modSimResultB.dtTjmaxDi = modSimResultA.dtTjmaxDi;
            //ＩＧＢＴ平均温度
            modSimResultB.dtTrAveTemp = modSimResultA.dtTrAveTemp;
            //Ｔｒ推定電圧（Ｔｒの電圧降下）
            modSimResultB.dtTrFcProperty = modSimResultA.dtTrFcProperty;
            //IGBT最大温度
            modSimResultB.dtTrMaxTemp = modSimResultA.dtTrMaxTemp;
            //IGBT最低温度
            modSimResultB.dtTrMinTemp = modSimResultA.dtTrMinTemp;
            //IGBT Tcmax
            modSimResultB.dtTrTcmax = modSimResultA.dtTrTcmax;
        }
        #endregion
    }
}
