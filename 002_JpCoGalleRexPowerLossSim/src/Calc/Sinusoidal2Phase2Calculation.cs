using System;

namespace Jp.Co.GalleRex.PowerLossSim.Calc
{
	//@*************************************************
	/// <summary>
	/// <sinusoidal 2 phase calculation class name="Sinusoidal2Phase2Calculation">
	/// Two-phase modulation II: in every 120° one leg is held at the lower rail (duty 0) while the
	/// other two switch, so the lower arms conduct more than the upper ones.
	/// </sinusoidal 2 phase calculation class>
	/// </summary>
	public class Sinusoidal2Phase2Calculation
	{
		/// <summary>
		///This function calculate for one time and return result.
		/// </summary>
		/// <param name="con2">the mutable calculate param</param>
		/// <returns>
		/// The calculated one time result of MutableCondition class
		/// </returns>
		public static MutableCondition doCalculationOne(InputCondition con2)
		{
			MutableCondition ret = new MutableCondition();
			// IGBTduty
			double dtSector = getSector(con2.RadDelta);
			// TR1 
			ret.TrIoDuty[0] = getDutyFromSector(dtSector, con2.RadDelta, con2.InputM, 1);
			// TR2 
			ret.TrIoDuty[1] = 1 - ret.TrIoDuty[0];
			// TR3 
			ret.TrIoDuty[2] = getDutyFromSector(dtSector, con2.RadDelta, con2.InputM, 3);
			// TR4 
			ret.TrIoDuty[3] = 1 - ret.TrIoDuty[2];
			// TR5 
			ret.TrIoDuty[4] = getDutyFromSector(dtSector, con2.RadDelta, con2.InputM, 5);
			// TR6 
			ret.TrIoDuty[5] = 1 - ret.TrIoDuty[4];

			// voltage
			ret.VaultAve[0] = ret.TrIoDuty[0] * con2.InputV;
			ret.VaultAve[1] = ret.TrIoDuty[2] * con2.InputV;
			ret.VaultAve[2] = ret.TrIoDuty[4] * con2.InputV;
			ret.ValutDiff = ret.VaultAve[0] - ret.VaultAve[1];

			// load current
			ret.Io = (con2.IoAp) * Math.Sin((con2.RadDelta - con2.PFN) * Math.PI / 180.0);

			return ret;
		}

		/// <summary>
		/// The 120° sector whose lowest phase voltage is clamped: 1 for V (330° to 90°), 2 for W (90°
		/// to 210°), 3 for U (210° to 330°).
		/// </summary>
		/// <param name="dtRadBuffer">For the base vector angle (0 to 360).</param>
		/// <returns>1-3 for Sector 1-3</returns>
		private static double getSector(double dtRadBuffer)
		{
			if (dtRadBuffer >= 90 && dtRadBuffer < 210)
			{
				return 2;
			}
			else if (dtRadBuffer >= 210 && dtRadBuffer < 330)
			{
				return 3;
			}
			return 1;
		}

		/// <summary>
		/// For calculating IGBT DUTY: the leg's phase reference minus that of the clamped leg, so the
		/// clamped leg gets 0 and the line voltages stay sinusoidal.
		/// </summary>
		/// <param name="dtSector">If the sector.</param>
		/// <param name="dtRad">Radian.</param>
		/// <param name="inputM">modulate rate.</param>
		/// <param name="iTrType">1 for TR1;3 for TR3;5 for TR5</param>
		/// <returns>IGBT DUTY</returns>
		private static double getDutyFromSector(double dtSector, double dtRad, double inputM, int iTrType)
		{
			// Phase references are M/2·sin(θ − 0°, 120°, 240°). For example at 30° with M 0.8 (V
			// clamped): TR1 = 0.4 × (sin 30° − sin(−90°)) = 0.6, as in Sinusoidal2PhaseCalculation.
			double dtLeg = (iTrType - 1) / 2 * 120;
			double dtClamped = (dtSector == 1) ? 120 : (dtSector == 2) ? 240 : 0;
			return inputM / 2 * (Math.Sin((dtRad - dtLeg) / 180 * Math.PI) - Math.Sin((dtRad - dtClamped) / 180 * Math.PI));
		}
	}
}
