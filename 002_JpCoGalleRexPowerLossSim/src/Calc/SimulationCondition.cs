using System;
using System.Windows.Forms;

namespace Jp.Co.GalleRex.PowerLossSim.Calc {
    //@*************************************************
    /// <summary>
    /// <simulation condition class>
    /// This is the simulation condition parameter class, it mainly
    /// includes the following parameters:
    ///   1.Input condition.
    ///   2.Power module resistance.
    ///   3.Drive condition.
    ///   4.Simulation result.
    /// </simulation condition  class>
    /// </summary>
    public class SimulationCondition {
        // Simulation parameter setting.

        /// <summary>
        /// Sinusoidal peak or rms
        /// </summary>
        public String stInputPeakRmsFlag = "rms";

        /// <summary>
        /// Three phase or two phase.
        /// </summary>
        public ModulationType modType;
        
        /// <summary>
        /// Tj max.
        /// </summary>
        public double dtInputTempJunctionMax = 120;
        /// <summary>
        /// Input voltage.
        /// </summary>
        public double dtInputV = 600;

        /// <summary>
        /// vi rms.
        /// </summary>
        public double dtInputVi = 600;

        /// <summary>
        /// vo rms.
        /// </summary>
        public double dtInputVo = 600;
        
        /// <summary>
        /// Output current.
        /// </summary>
        public double dtInputArms = 75;

        /// <summary>
        /// Power factor.
        /// </summary>
        public double dtInputPF = 0.9;

        /// <summary>
        /// Modulation rate.
        /// </summary>
        public double dtInputM = 0.8;

        /// <summary>
        /// Carrier frequency.
        /// </summary>
        public double dtInputFc = 20;

        /// <summary>
        /// Output frequency.
        /// </summary>
        public double dtInputFo = 60;

        /// <summary>
        /// Duty.
        /// </summary>
        public double dtInputDuty = 0.5;

        /// <summary>
        /// Case temperature.
        /// </summary>
        public double dtInputCaseTemp = 100;

        /// <summary>
        /// Gate resistanceTr1 On.
        /// </summary>
        public double dtInputGateRegisterTr1On = 10;

        /// <summary>
        /// Gate resistanceTr1 Off.
        /// </summary>
        public double dtInputGateRegisterTr1Off = 10;

        /// <summary>
        /// Gate resistanceTr2 On.
        /// </summary>
        public double dtInputGateRegisterTr2On = 10;

        /// <summary>
        /// Gate resistanceTr2 Off.
        /// </summary>
        public double dtInputGateRegisterTr2Off = 10;

        /// <summary>
        /// Gate resistanceTr3 On.
        /// </summary>
        public double dtInputGateRegisterTr3On = 10;

        /// <summary>
        /// Gate resistanceTr3 Off.
        /// </summary>
        public double dtInputGateRegisterTr3Off = 10;

        /// <summary>
        /// Gate resistanceTr4 On.
        /// </summary>
        public double dtInputGateRegisterTr4On = 10;

        /// <summary>
        /// Gate resistanceTr4 Off.
        /// </summary>
        public double dtInputGateRegisterTr4Off = 10;

        /// <summary>
        /// The thermal resistance(Tr1).
        /// </summary>
        public double dtInputRthTr1;

        /// <summary>
        /// The thermal resistance(Tr2).
        /// </summary>
        public double dtInputRthTr2;

        /// <summary>
        /// The thermal resistance(Tr3).
        /// </summary>
        public double dtInputRthTr3;

        /// <summary>
        /// The thermal resistance(Tr4).
        /// </summary>
        public double dtInputRthTr4;

        /// <summary>
        /// The thermal resistance(Di1).
        /// </summary>
        public double dtInputRthDi1;

        /// <summary>
        /// The thermal resistance(Di2).
        /// </summary>
        public double dtInputRthDi2;

        /// <summary>
        /// The thermal resistance(Di3).
        /// </summary>
        public double dtInputRthDi3;

        /// <summary>
        /// The thermal resistance(Di4).
        /// </summary>
        public double dtInputRthDi4;

        /// <summary>
        /// The contact thermal resistance(Cs1).
        /// </summary>
        public double dtInputRthCs1;

        /// <summary>
        /// The contact thermal resistance(Cs2).
        /// </summary>
        public double dtInputRthCs2;

        /// <summary>
        /// The contact thermal resistance(Cs3).
        /// </summary>
        public double dtInputRthCs3;

        /// <summary>
        /// The contact thermal resistance(Cs4).
        /// </summary>
        public double dtInputRthCs4;

        /// <summary>
        /// The hsMode for the CalclationCommonMethods
        /// </summary>
        public int[] hsMode = new int[6];
    }
}
