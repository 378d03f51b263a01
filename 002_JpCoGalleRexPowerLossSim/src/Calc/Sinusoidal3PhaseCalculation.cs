using System;
using System.Windows.Forms;

namespace Jp.Co.GalleRex.PowerLossSim.Calc
{
	//@*************************************************
	/// <summary>
	/// <sinusoidal 3 phase calculation class name="Sinusoidal3PhaseCalculation">
	/// The calculation is mainly for 3-phase calculation method.
	/// </sinusoidal 3 phase calculation class>
	/// </summary>
	public class Sinusoidal3PhaseCalculation
	{
		/// <summary>
		/// This function calculate for one time and return result.
		/// </summary>
		/// <param name="con2">the mutable calculate param</param>
		/// <returns>The calculated one time result of MutableCondition
		/// class</returns>
		public static MutableCondition doCalculationOne(InputCondition con2)
		{
			// Each leg's duty is (1 + M·sin)/2, shifted by 0, 120 and 240 degrees. For example M
			// 0.8 at 90° gives 0.9 for TR1.
			MutableCondition ret = new MutableCondition();
			// IGBTデューティ計算

			// TR1デューティ
			ret.TrIoDuty[0] = (1 + con2.InputM * Math.Sin((con2.RadDelta) / 180 * Math.PI)) / 2;

			// TR2デューティ
			ret.TrIoDuty[1] = 1 - ret.TrIoDuty[0];

			// TR3デューティ
			ret.TrIoDuty[2] = (1 + con2.InputM * Math.Sin((con2.RadDelta - 120) / 180 * Math.PI)) / 2;

			// TR4デューティ
			ret.TrIoDuty[3] = 1 - ret.TrIoDuty[2];

			// TR5デューティ
			ret.TrIoDuty[4] = (1 + con2.InputM * Math.Sin((con2.RadDelta - 240) / 180 * Math.PI)) / 2;

			// TR6デューティ
			ret.TrIoDuty[5] = 1 - ret.TrIoDuty[4];

			// 直流電圧値計算
			ret.VaultAve[0] = ret.TrIoDuty[0] * con2.InputV;
			ret.VaultAve[1] = ret.TrIoDuty[2] * con2.InputV;
			ret.VaultAve[2] = ret.TrIoDuty[4] * con2.InputV;

			if (ret.TrIoDuty[0] == 0 && ret.TrIoDuty[1] > 0)
			{
				ret.VaultAve[0] = ret.VaultAve[0] + (1 - ret.TrIoDuty[1]) * con2.InputV;
			}
			else if (ret.TrIoDuty[0] == 0 && ret.TrIoDuty[1] == 0)
			{
				// This uses the leg-1 average before leg 1 is adjusted below, so swapping the two
				// blocks changes the result.
				ret.VaultAve[0] = ret.VaultAve[0] + (ret.VaultAve[1] + ret.VaultAve[2]) / 2;
			}

			if (ret.TrIoDuty[2] == 0 && ret.TrIoDuty[3] > 0)
			{
				ret.VaultAve[1] = ret.VaultAve[1] + (1 - ret.TrIoDuty[3]) * con2.InputV;
			}
			else if (ret.TrIoDuty[2] == 0 && ret.TrIoDuty[3] == 0)
			{
				// This reads the leg-0 value already adjusted above. The third leg's average is
				// never adjusted.
				ret.VaultAve[1] = ret.VaultAve[1] + (ret.VaultAve[0] + ret.VaultAve[2]) / 2;
			}

			// 平均負荷線計算
			ret.ValutDiff = ret.VaultAve[0] - ret.VaultAve[1];

			// 負荷線計算
			ret.Io = (con2.IoAp) * Math.Sin((con2.RadDelta - con2.PFN) * Math.PI / 180.0);
			
			return ret;
		}
	}
}
