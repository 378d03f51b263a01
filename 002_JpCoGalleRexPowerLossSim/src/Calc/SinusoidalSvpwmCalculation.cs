/*
 * Computes, for one angle, the duties of the six switches of a three-phase bridge using
 * sector-based formulas that add a shared offset per sector. doCalculationOne finds the 60-degree
 * sector, gets the upper duty of phases U, V and W from getDutyFromSector, and sets each lower
 * duty to its complement. It then derives average phase voltages, their U–V difference and the
 * phase current at that angle. The helpers keep no state, so each call stands alone.
 */
using System;

namespace Jp.Co.GalleRex.PowerLossSim.Calc
{
    public class SinusoidalSvpwmCalculation
    {
        #region メソッド

        /// <summary>
        /// 電源パターンがSPWMの場合のデュティ計算を行います。
        /// </summary>
        /// <param name="con2">入力条件</param>
        public static MutableCondition doCalculationOne(InputCondition con2)
        {
            // The indexing below needs TrIoDuty to hold at least six entries and VaultAve at least
            // three. Even indexes get the upper duties and odd indexes their complements.
            MutableCondition ret = new MutableCondition();

            double dtSector = getSector(con2.RadDelta); //矩形波の角度からセクターを取得する
            ret.TrIoDuty[0] = getDutyFromSector(dtSector, con2.RadDelta, con2.InputM, 1); //Tr_P_U
            ret.TrIoDuty[1] = 1 - ret.TrIoDuty[0]; //1 - Tr_P_U
            ret.TrIoDuty[2] = getDutyFromSector(dtSector, con2.RadDelta, con2.InputM, 3); //Tr_P_V
            ret.TrIoDuty[3] = 1 - ret.TrIoDuty[2]; //Tr_P_V_sa
            ret.TrIoDuty[4] = getDutyFromSector(dtSector, con2.RadDelta, con2.InputM, 5); //Tr_P_W
            ret.TrIoDuty[5] = 1 - ret.TrIoDuty[4]; //Tr_P_W_sa

            // Average phase voltage is duty times input voltage. At 30 degrees with modulation 1,
            // the U and V duties are about 0.933 and 0.5, so with 600 V the difference is about
            // 260 V.
            ret.VaultAve[0] = ret.TrIoDuty[0] * con2.InputV;
            ret.VaultAve[1] = ret.TrIoDuty[2] * con2.InputV;
            ret.VaultAve[2] = ret.TrIoDuty[4] * con2.InputV;
            ret.ValutDiff = ret.VaultAve[0] - ret.VaultAve[1];
            // Phase current is IoAp times the cosine of the angle minus PFN, both in degrees.
            // Angle 30 with PFN 30 gives the full IoAp, and angle 120 with PFN 30 gives zero.
            ret.Io = (con2.IoAp * Math.Cos(((con2.RadDelta - con2.PFN) * Math.PI) / 180.0));

            return ret;
        }

        /// <summary>
        /// 電源パターンがSPWMの場合のセクターを取得します。
        /// </summary>
        /// <param name="dtRadBuffer">矩形波角度</param>
        /// <returns></returns>
        private static double getSector(double dtRadBuffer)
        {
            // Sectors are 60-degree bands numbered 1 to 6. Angles from 360 up to 420 wrap to 1,
            // any angle below 60 (negatives included) gives 1, and 420 or more gives 0, for which
            // getDutyFromSector returns 0.
            double ret = 0.0;

            //三相デュティのセクターを求める
            if (dtRadBuffer < 60) { ret = 1; }
            else if (dtRadBuffer >= 60 && dtRadBuffer < 120) { ret = 2; }
            else if (dtRadBuffer >= 120 && dtRadBuffer < 180) { ret = 3; }
            else if (dtRadBuffer >= 180 && dtRadBuffer < 240) { ret = 4; }
            else if (dtRadBuffer >= 240 && dtRadBuffer < 300) { ret = 5; }
            else if (dtRadBuffer >= 300 && dtRadBuffer < 360) { ret = 6; }
            else if (dtRadBuffer >= 360 && dtRadBuffer < 420) { ret = 1; }
            else { ret = 0; }

            return ret;
        }

        /// <summary>
        /// セクターからIGBT,FRDのデュティを求める関数
        /// </summary>
        /// <param name="dtSector">セクター</param>
        /// <param name="dtRad">角度</param>
        /// <param name="inputM">変調率</param>
        /// <param name="iTrType">Trの種類(Tr_P_U Tr_P_V Tr_P_W Tr_P_U_sa Tr_P_V_sa Tr_P_W_sa)の1〜6</param>
        /// <returns></returns>
        private static double getDutyFromSector(double dtSector, double dtRad, double inputM, int iTrType)
        {
            double result = 0.0;
            // The modulation is scaled by √3/2 before use, so 1 becomes about 0.866.
            inputM = inputM * Math.Sqrt(3.0) / 2.0;

            //Tr_P_U または Tr_P_U_sa の場合
            if (iTrType == 1)
            {
                // Within one sector all three phases share the offset (1 − m·cos(θ − centre))/2,
                // where centre is 30, 90, 150, 210, 270 or 330. The phases differ only by an added
                // sine or cosine term, and the phase with no added term sits at the offset. At 30
                // degrees with m 0.866, U gets 0.866 + 0.067 = 0.933.
                switch ((int)dtSector)
                {
                    case 1:
                        result = (((inputM * Math.Cos(((dtRad - 30) / 180) * Math.PI)) + ((1 - (inputM * Math.Cos(((dtRad - 30) / 180) * Math.PI))) / 2)));
                        break;
                    case 2:
                        result = (((inputM * Math.Sin(((120 - dtRad) / 180) * Math.PI)) + ((1 - (inputM * Math.Cos(((dtRad - 90) / 180) * Math.PI))) / 2)));
                        break;
                    case 3:
                        result = (((1 - (inputM * Math.Cos(((dtRad - 150) / 180) * Math.PI))) / 2));
                        break;
                    case 4:
                        result = (((1 - (inputM * Math.Cos(((dtRad - 210) / 180) * Math.PI))) / 2));
                        break;
                    case 5:
                        result = (((inputM * Math.Sin(((dtRad - 240) / 180) * Math.PI)) + ((1 - (inputM * Math.Cos(((dtRad - 270) / 180) * Math.PI))) / 2)));
                        break;
                    case 6:
                        result = (((inputM * Math.Cos(((dtRad - 330) / 180) * Math.PI)) + ((1 - (inputM * Math.Cos(((dtRad - 330) / 180) * Math.PI))) / 2)));
                        break;
                    default:
                        break;
                }
            }

            //Tr_P_V または Tr_P_V_sa の場合
            else if (iTrType == 3)
            {
                // At 30 degrees with modulation 1 this gives 0.866·sin 30 + 0.067 = 0.5.
                switch ((int)dtSector)
                {
                    case 1:
                        result = (((inputM * Math.Sin(((dtRad) / 180) * Math.PI)) + ((1 - (inputM * Math.Cos(((dtRad - 30) / 180) * Math.PI))) / 2)));
                        break;
                    case 2:
                        result = (((inputM * Math.Cos(((dtRad - 90) / 180) * Math.PI)) + ((1 - (inputM * Math.Cos(((dtRad - 90) / 180) * Math.PI))) / 2)));
                        break;
                    case 3:
                        result = (((inputM * Math.Cos(((dtRad - 150) / 180) * Math.PI)) + ((1 - (inputM * Math.Cos(((dtRad - 150) / 180) * Math.PI))) / 2)));
                        break;
                    case 4:
                        result = (((inputM * Math.Sin(((240 - dtRad) / 180) * Math.PI)) + ((1 - (inputM * Math.Cos(((dtRad - 210) / 180) * Math.PI))) / 2)));
                        break;
                    case 5:
                        result = (((1 - (inputM * Math.Cos(((dtRad - 270) / 180) * Math.PI))) / 2));
                        break;
                    case 6:
                        result = (((1 - (inputM * Math.Cos(((dtRad - 330) / 180) * Math.PI))) / 2));
                        break;
                    default:
                        break;
                }
            }

            //Tr_P_W または Tr_P_W_sa の場合
            else if (iTrType == 5)
            {
                // At 30 degrees with modulation 1, phase W is just the offset, about 0.067.
                switch ((int)dtSector)
                {
                    case 1:
                        result = (((1 - (inputM * Math.Cos(((dtRad - 30) / 180) * Math.PI))) / 2));
                        break;
                    case 2:
                        result = (((1 - (inputM * Math.Cos(((dtRad - 90) / 180) * Math.PI))) / 2));
                        break;
                    case 3:
                        result = (((inputM * Math.Sin(((dtRad - 120) / 180) * Math.PI)) + ((1 - (inputM * Math.Cos(((dtRad - 150) / 180) * Math.PI))) / 2)));
                        break;
                    case 4:
                        result = (((inputM * Math.Cos(((dtRad - 210) / 180) * Math.PI)) + ((1 - (inputM * Math.Cos(((dtRad - 210) / 180) * Math.PI))) / 2)));
                        break;
                    case 5:
                        result = (((inputM * Math.Cos(((dtRad - 270) / 180) * Math.PI)) + ((1 - (inputM * Math.Cos(((dtRad - 270) / 180) * Math.PI))) / 2)));
                        break;
                    case 6:
                        result = (((inputM * Math.Sin(((360 - dtRad) / 180) * Math.PI)) + ((1 - (inputM * Math.Cos(((dtRad - 330) / 180) * Math.PI))) / 2)));
                        break;
                    default:
                        break;
                }
            }
            // Any iTrType other than 1, 3 or 5, or a sector of 0, leaves the result at 0.
            return result;
        }

        #endregion

    }
}
