/*
 * Groups module segments for circuit-image lookup: segments in the 1in1 group share id 10,
 * segments in the 2in1 group share id 20, and every other segment uses its own enum value.
 */
using System;

namespace Jp.Co.GalleRex.PowerLossSim.Utility
{
    /// <summary>
    /// セグメントユーティリティです。
    /// </summary>
    public static class SegmentUtility
    {
        /// <summary>
        /// キャッシュされた回路画像に対するIDを取得します。
        /// </summary>
        /// <param name="segment">セグメント</param>
        /// <returns>キャッシュされた回路画像IDです</returns>
        public static int CircuitImageId(ModuleSegment segment)
        {
            if (SegmentUtility.IsOneInOneGroup(segment))
            {
                return 10;
            }
            if (SegmentUtility.IsTwoInOneGroup(segment))
            {
                return 20;
            }

            // Segments outside both groups map one-to-one to their numeric enum value.
            return (int)segment;
        }

        /// <summary>
        /// セグメントが1in1グループに属するかを判定します。
        /// </summary>
        /// <param name="segment">セグメント</param>
        /// <returns>1in1グループに属するなら真、それ以外なら偽</returns>
        public static bool IsOneInOneGroup(ModuleSegment segment)
        {
            // 1in1 and 1in1(D) form one group and therefore share an image id.
            return Array.IndexOf(new ModuleSegment[] { ModuleSegment.OneInOne, ModuleSegment.OneInOneDiode }, segment) >= 0;
        }

        /// <summary>
        /// セグメントが2in1グループに属するかを判定します。
        /// </summary>
        /// <param name="segment">セグメント</param>
        /// <returns>2in1グループに属するなら真、それ以外なら偽</returns>
        public static bool IsTwoInOneGroup(ModuleSegment segment)
        {
            // ChopperDSeparate counts as 2in1 here, so it shares the 2in1 image id.
            return Array.IndexOf(new ModuleSegment[] { ModuleSegment.TwoInOne, ModuleSegment.TwoInOneDiode, ModuleSegment.ChopperDSeparate }, segment) >= 0;
        }
    }
}
