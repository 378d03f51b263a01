using System;
using System.Windows.Forms;

namespace Jp.Co.GalleRex.PowerLossSim.Calc
{
	//@*************************************************
	/// <summary>
	/// <sinusoidal 2 phase calculation class name="Sinusoidal2PhaseCalculation">
	/// The calculation is mainly for 3-phase calculation method.
	/// </sinusoidal 2 phase calculation class>
	/// </summary>
	public class Sinusoidal2PhaseCalculation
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
			// TR1 
			double dtSector = getSector(con2.RadDelta);
			// The sector is found once and shared by all three legs, so every leg's duty uses the
			// same 60° segment.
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
			// Line-to-line average voltage between the first two legs, taken from the unmodified
			// leg averages.
			ret.ValutDiff = ret.VaultAve[0] - ret.VaultAve[1];

			// load current
			ret.Io = (con2.IoAp) * Math.Sin((con2.RadDelta - con2.PFN) * Math.PI / 180.0);
			
			return ret;
		}

		/// <summary>
		/// If the base vector angle, and vector belongs to sector.
		/// </summary>
		/// <param name="dtRadBuffer">
		/// For the base vector angle.
		/// </param>
		/// <returns>1-6 for Sector 1-6</returns>
		private static double getSector(double dtRadBuffer)
		{
			// Angles of 420 and above fall to sector 0. For sector 0
			// getDutyFromSector returns 0 for every leg. Angles below 60, including negative ones,
			// count as sector 1, and 360 to 420 wraps to 1.
			double dtSector = 0;
			if (dtRadBuffer < 60)
			{
				dtSector = 1;
			}
			else if (dtRadBuffer >= 60 && dtRadBuffer < 120)
			{
				dtSector = 2;
			}
			else if (dtRadBuffer >= 120 && dtRadBuffer < 180)
			{
				dtSector = 3;
			}
			else if (dtRadBuffer >= 180 && dtRadBuffer < 240)
			{
				dtSector = 4;
			}
			else if (dtRadBuffer >= 240 && dtRadBuffer < 300)
			{
				dtSector = 5;
			}
			else if (dtRadBuffer >= 300 && dtRadBuffer < 360)
			{
				dtSector = 6;
			}
			else if (dtRadBuffer >= 360 && dtRadBuffer < 420)
			{
				dtSector = 1;
			}
			else
			{
				dtSector = 0;
			}

			return dtSector;
		}

		/// <summary>
		/// For calculating IGBT DUTY.
		/// </summary>
		/// <param name="dtSector">If the sector.</param>
		/// <param name="dtRad">Radian.</param>
		/// <param name="inputM">modulate rate.</param>
		/// <param name="iTrType">1 for TR1;3 for TR3;5 for TR5</param>
		/// <returns>IGBT DUTY</returns>
		private static double getDutyFromSector(double dtSector, double dtRad, double inputM, int iTrType)
		{
			double dtGetDutyBuffer = 0;

			// Scale the modulation rate by √3/2.
			inputM = inputM * Math.Sqrt(3) / 2;
			// In every sector exactly one leg is held at duty 1 or 0 and does not switch. For
			// example TR1 is 1 in sector 2 and 0 in sector 5.
			if (iTrType == 1)
			{
				if (dtSector == 1)
				{
					// Example at 30° with M 0.8: 0.693 × sin 60° ≈ 0.6.
					dtGetDutyBuffer = inputM * Math.Sin((dtRad + 30) / 180 * Math.PI);
				}
				else if (dtSector == 2)
				{
					dtGetDutyBuffer = 1;
				}
				else if (dtSector == 3)
				{
					dtGetDutyBuffer = -(inputM) * Math.Sin((dtRad - 210) / 180 * Math.PI);
				}
				else if (dtSector == 4)
				{
					dtGetDutyBuffer = 1 + (inputM) * Math.Sin((dtRad + 30) / 180 * Math.PI);
				}
				else if (dtSector == 5)
				{
					dtGetDutyBuffer = 0;
				}
				else if (dtSector == 6)
				{
					dtGetDutyBuffer = 1 - inputM * Math.Sin((dtRad - 210) / 180 * Math.PI);
				}
			}
			else if (iTrType == 3)
			{
				if (dtSector == 1)
				{
					dtGetDutyBuffer = 0;
				}
				else if (dtSector == 2)
				{
					dtGetDutyBuffer = 1 - inputM * Math.Sin((dtRad + 30) / 180 * Math.PI);
				}
				else if (dtSector == 3)
				{
					dtGetDutyBuffer = (inputM) * Math.Sin((dtRad - 90) / 180 * Math.PI);
				}
				else if (dtSector == 4)
				{
					dtGetDutyBuffer = 1;
				}
				else if (dtSector == 5)
				{
					dtGetDutyBuffer = -(inputM) * Math.Sin((dtRad + 30) / 180 * Math.PI);
				}
				else if (dtSector == 6)
				{
					dtGetDutyBuffer = 1 + (inputM) * Math.Sin((dtRad - 90) / 180 * Math.PI);
				}
			}
			else if (iTrType == 5)
			{
				if (dtSector == 1)
				{
					dtGetDutyBuffer = -inputM * Math.Sin((dtRad - 90) / 180 * Math.PI);
				}
				else if (dtSector == 2)
				{
					dtGetDutyBuffer = 1 + inputM * Math.Sin((dtRad - 210) / 180 * Math.PI);
				}
				else if (dtSector == 3)
				{
					dtGetDutyBuffer = 0;
				}
				else if (dtSector == 4)
				{
					dtGetDutyBuffer = 1 - inputM * Math.Sin((dtRad - 90) / 180 * Math.PI);
				}
				else if (dtSector == 5)
				{
					dtGetDutyBuffer = (inputM) * Math.Sin((dtRad - 210) / 180 * Math.PI);
				}
				else if (dtSector == 6)
				{
					dtGetDutyBuffer = 1;
				}
			}
			return dtGetDutyBuffer;
		}
	}
}
