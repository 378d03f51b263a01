/*
 * Computes one phase-angle point of a six-step drive. Elements 1, 3 and 5 are pulse-width
 * modulated over their whole 120° span, and elements 2, 4 and 6 are held fully on over theirs. For
 * that point it gives the element duties, the averaged phase voltages, the line voltage between
 * the first two phases and the output current. doCalculationOne converts the angle into a 60°
 * sector with getSector, takes each element's duty from getDutyFromSector, and derives voltage and
 * current from those duties. No state is kept between calls.
 */
using Jp.Co.GalleRex.PowerLossSim.Models;

namespace Jp.Co.GalleRex.PowerLossSim.Calc
{
    /// <summary>
    /// 6STEP(上側PWM)算出用のクラスです
    /// </summary>
    public class SixStepHighSideCalculation
    {
        /// <summary>
        /// 1点分のデューティ・区間平均電圧・出力電流の計算
        /// </summary>
        /// <param name="con2"></param>
        /// <returns></returns>
        public static MutableCondition doCalculationOne(InputCondition con2)
        {
            MutableCondition ret = new MutableCondition();
            // Angles of 420° and above give sector 0, with all duties 0 and Io unchanged.
            double dtSector = getSector(con2.RadDelta);

            //素子毎のデューティ
            for (int iTr = 0; iTr < 6; iTr++)
            {
                // TrIoDuty[i] holds element i + 1. At 30° (sector 1), element 1 gets the input
                // duty, element 4 gets 1.0 and all others are 0.
                ret.TrIoDuty[iTr] = getDutyFromSector(dtSector, con2.RadDelta, con2.InputDuty, iTr + 1);
            }

            //区間平均電圧
            ret.VaultAve[0] = ret.TrIoDuty[0] * con2.InputV;
            ret.VaultAve[1] = ret.TrIoDuty[2] * con2.InputV;
            ret.VaultAve[2] = ret.TrIoDuty[4] * con2.InputV;
            // Phase averages start from elements 1, 3 and 5. An off phase takes its lower
            // element's off-time share of InputV, or the mean of the other two phases when both of
            // its elements are off.
            if (ret.TrIoDuty[0] == 0.0d && ret.TrIoDuty[1] > 0.0d)
            {
                ret.VaultAve[0] += (1.0d - ret.TrIoDuty[1]) * con2.InputV;
            }
            else if (ret.TrIoDuty[0] == 0.0d && ret.TrIoDuty[1] == 0.0d)
            {
                ret.VaultAve[0] += (ret.VaultAve[1] + ret.VaultAve[2]) / 2.0d;
            }
            // Phase 2 is filled after phase 1, using phase 1's adjusted value. At 75° (sector 2)
            // with duty 0.8 and InputV 300, phase 1 is 0.8 × 300 = 240 and elements 3 and 4 are
            // off, so phase 2 becomes 240 / 2 = 120 and the line voltage is 120.
            if (ret.TrIoDuty[2] == 0.0d && ret.TrIoDuty[3] > 0.0d)
            {
                ret.VaultAve[1] += (1.0d - ret.TrIoDuty[3]) * con2.InputV;
            }
            else if (ret.TrIoDuty[2] == 0.0d && ret.TrIoDuty[3] == 0.0d)
            {
                ret.VaultAve[1] += (ret.VaultAve[0] + ret.VaultAve[2]) / 2.0d;
            }

            //線間電圧
            ret.ValutDiff = ret.VaultAve[0] - ret.VaultAve[1];

            //出力電流
            if (dtSector == 1 || dtSector == 2)
            {
                // Io is +IoAp in sectors 1–2 and −IoAp in sectors 4–5. In sectors 3 and 6 it is
                // not set here.
                ret.Io = con2.IoAp;
            }
            else if (dtSector == 4 || dtSector == 5)
            {
                ret.Io = -con2.IoAp;
            }

            return ret;
        }

        /// <summary>
        /// 位相角からセクタ(1～6)を取得
        /// </summary>
        /// <param name="dtRadBuffer"></param>
        /// <returns></returns>
        private static double getSector(double dtRadBuffer)
        {
            double dtSector = 0.0d;

            // Sector bands are 60° wide and measured in degrees. Negative angles map to 1, and
            // 360–420 wraps back to 1.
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

            return dtSector;
        }

        /// <summary>
        /// セクタと素子番号からデューティを取得
        /// </summary>
        /// <param name="dtSector"></param>
        /// <param name="dtRad"></param>
        /// <param name="inputM"></param>
        /// <param name="iTrType"></param>
        /// <returns></returns>
        private static double getDutyFromSector(double dtSector, double dtRad, double inputM, int iTrType)
        {
            double dtDuty = 0.0d;

            // The modulated elements take InputDuty across both sectors of their span, while
            // elements 2, 4 and 6 take 1.0 across theirs. Any other sector or element number
            // leaves 0.
            switch (iTrType)
            {
                case 1:
                    if (dtSector == 1 || dtSector == 2) dtDuty = inputM;
                    break;
                case 2:
                    if (dtSector == 4 || dtSector == 5) dtDuty = 1.0d;
                    break;
                case 3:
                    if (dtSector == 3 || dtSector == 4) dtDuty = inputM;
                    break;
                case 4:
                    if (dtSector == 1 || dtSector == 6) dtDuty = 1.0d;
                    break;
                case 5:
                    if (dtSector == 5 || dtSector == 6) dtDuty = inputM;
                    break;
                case 6:
                    if (dtSector == 2 || dtSector == 3) dtDuty = 1.0d;
                    break;
            }

            return dtDuty;
        }
    }
}
