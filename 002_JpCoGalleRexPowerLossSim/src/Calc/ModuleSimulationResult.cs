/*
 * Holds one module's simulation output: period-total losses and temperatures as public fields and,
 * for the chopper path, parallel per-step lists. The chopper calculation appends one value per
 * step to the lists and fills the loss totals. Later thermal stages read and write the temperature
 * fields, so one instance is shared and changed across all stages. toConsoleFromData prints a
 * subset as tab-separated text.
 */
using System;
using System.Collections.Generic;

namespace Jp.Co.GalleRex.PowerLossSim.Calc
{
    /// <summary>
    /// モジュールごとのシミュレーション結果を格納します。
    /// </summary>
    public class ModuleSimulationResult
    {
        public double dtPVCE = 0.0;        //IGBT ON Loss
        public double dtEon = 0.0;        //IGBT SW ON Loss
        public double dtEoff = 0.0;       //IGBT SW OFF Loss
        /// <summary>
        /// These four fields are sums the loss calculation rebuilds: dtEon_Eoff is Eon+Eoff,
        /// dtPIGBT is PVCE+Eon_Eoff, dtPFRD is PVF+Edsw and dtParm is PIGBT+PFRD.
        /// </summary>
        public double dtEon_Eoff = 0.0;   //SW Loss
        public double dtPVF = 0.0;         //FRD ON Loss
        /// <summary>
        /// Holds dtPVF scaled by one minus the channel ratio. It is not added into dtPFRD.
        /// </summary>
        public double dtPVF_sbd = 0.0;     //SBD ON Loss
        public double dtEdsw = 0.0;        //FRD SW Loss
        public double dtPIGBT = 0.0;       //Sum(IGBT Loss))
        public double dtPFRD = 0.0;        //Sum(FRD Loss))
        public double dtParm = 0.0;        //Module Loss

        /// <summary>
        /// Junction temperature rises. The Tcmax calculation subtracts them from the rated junction
        /// maximum.
        /// </summary>
        public double dtdTjIGBT = 0.0;    // IGBT Tj=ON+Swich
        public double dtdTjFRD = 0.0;     //Di Tj=ON+Swich
        public double dtdTc_f = 0.0;       //Tc-f
        public double dtTc = 0.0;        // Tc
        public double dtTa = 0.0;        //雰囲気温度＞Setting Ambient値
        public double dtdTsa = 0.0;       //温度上昇
        public double dtTs = 0.0;        //接合部温度
        public double dtTjIGBT = 0.0;     //接合部温度の
        public double dtTjFRD = 0.0;      //接合部温度の
        public double dtTjmax = 0.0;      //最大Tj
        public double dtTjmaxDi = 0.0;   //最大Tj
        /// <summary>
        /// Case-temperature limits. After the Tcmax calculation both hold the lower of the two
        /// values.
        /// </summary>
        public double dtTrTcmax = 0.0;    //Tr
        public double dtDiTcmax = 0.0;    //Di
        /// <summary>
        /// Factors by which the present switching losses could scale before the junction margin is
        /// used up.
        /// </summary>
        public double dtTrFcProperty = 0.0;   //Fc特性               2015_Ver05.16
        public double dtDiFcProperty = 0.0;   //Fc特性
        public double dtTrAveTemp = 0.0;      //Tr Average Temperature 2016.5.11
        public double dtDiAveTemp = 0.0;     //Di Average Temperature 2016.5.11

        public void toConsoleFromData()
        {
            // The header names 15 columns, and the value line prints those 15 fields in the same
            // order. Values use five decimals in the current culture's format, and the SBD loss
            // and later temperature fields are not printed.
            Console.WriteLine("dtPVCE:\tdtEon:\tdtEoff:\tdtEon_Eoff:\tdtPVF:\tdtEdsw:\tdtPIGBT:\tdtPFRD:\tdtParm:\tdtdTjIGBT:\tdtdTjFRD:\tdtdTc_f:\tdtTjIGBT:\tdtTjFRD:\tdtTjmax:\t");
            Console.WriteLine(
                this.dtPVCE.ToString("0.00000") + "\t"  //PVCE
                + this.dtEon.ToString("0.00000") + "\t"    //Eon
                + this.dtEoff.ToString("0.00000") + "\t"    //Eoff
                + this.dtEon_Eoff.ToString("0.00000") + "\t"    //Eon_Eoff
                + this.dtPVF.ToString("0.00000") + "\t"   //PVF
                + this.dtEdsw.ToString("0.00000") + "\t"    //Ear
                + this.dtPIGBT.ToString("0.00000") + "\t"   //PIGBT
                + this.dtPFRD.ToString("0.00000") + "\t"    //PFRD
                + this.dtParm.ToString("0.00000") + "\t"    //dtParm
                + this.dtdTjIGBT.ToString("0.00000") + "\t" //dtdTjIGBT
                + this.dtdTjFRD.ToString("0.00000") + "\t"  //dtdTjFRD
                + this.dtdTc_f.ToString("0.00000") + "\t"   //dtdTc_f
                + this.dtTjIGBT.ToString("0.00000") + "\t"  //dtTjIGBT
                + this.dtTjFRD.ToString("0.00000") + "\t"   //dtTjFRD
                + this.dtTjmax.ToString("0.00000")   //dtTjmax
            );
        }

        //Temp算出用
        public double dtTrMaxTemp = -99999;
        /// <summary>
        /// Start values lie far outside any real temperature, so the first max or min comparison
        /// against a real value takes that value.
        /// </summary>
        public double dtDiMaxTemp = -99999;
        public double dtTrMinTemp = 99999;
        public double dtDiMinTemp = 99999;

        #region Chopper専用

        /// <summary>
        /// The chopper cycle appends one value per one-degree step to ltDivRad, ltTime, the voltage
        /// and current lists, lt_Tr_Io, lt_Di_Io and both power-loss lists. These lists therefore
        /// stay index-aligned at 360 entries per cycle.
        /// </summary>
        public List<double> ltDivRad = new List<double>();
        public List<double> ltCenterRad = new List<double>();
        public List<double> ltTime = new List<double>();
        public List<double> ltConVole = new List<double>();
        public List<double> ltConVoleU = new List<double>();
        public List<double> ltConVoleV = new List<double>();
        public List<double> ltConVoleUV = new List<double>();
        public List<double> ltConIout = new List<double>();
        public List<double> ltConIoutDi = new List<double>();
        public List<double> ltDuty_P = new List<double>();
        public List<double> ltDuty_N = new List<double>();
        public List<double> lt_Tr_Io = new List<double>();
        public List<double> lt_Tr_Vce = new List<double>();
        public List<double> lt_Tr_Pvce = new List<double>();
        public List<double> lt_Tr_Eon = new List<double>();
        public List<double> lt_Tr_Eon_fc = new List<double>();
        public List<double> lt_Tr_Eoff = new List<double>();
        public List<double> lt_Tr_Eoff_fc = new List<double>();
        /// <summary>
        /// After the cycle, the positive entries here are overwritten with the average of those
        /// entries.
        /// </summary>
        public List<double> lt_Tr_Powerloss = new List<double>();
        public List<double> lt_Di_Io = new List<double>();
        public List<double> lt_Di_Vf = new List<double>();
        public List<double> lt_Di_Pvf = new List<double>();
        public List<double> lt_Di_Err = new List<double>();
        public List<double> lt_Di_Err_fc = new List<double>();
        public List<double> lt_Di_Powerloss = new List<double>();
        public List<double> lt_Temp_Time = new List<double>();
        public List<double> lt_Temp_Rad = new List<double>();
        public List<double> lt_Tr_Temp = new List<double>();
        public List<double> lt_Di_Temp = new List<double>();
        public List<double> lt_Tr_Temp_Powerloss = new List<double>();
        public List<double> lt_Di_Temp_Powerloss = new List<double>();

        #endregion
    }
}
