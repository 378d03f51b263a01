/*
 * Groups shared constant strings: CircuitElementNames holds twelve element names, Tr1 to Tr6 for
 * transistors and Di1 to Di6 for diodes, each equal to its own field name.
 */
namespace Jp.Co.GalleRex.PowerLossSim
{
    /// <summary>
    /// 定数です。
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// 回路素子名です (<see cref="Models.CircuitEntity"/> が素子に付ける名前)。
        /// </summary>
        public static class CircuitElementNames
        {
            public const string Tr1 = "Tr1";
            public const string Tr2 = "Tr2";
            public const string Tr3 = "Tr3";
            public const string Tr4 = "Tr4";
            public const string Tr5 = "Tr5";
            public const string Tr6 = "Tr6";
            /// <summary>
            /// The diode names use the same 1 to 6 numbering as the transistor names.
            /// </summary>
            public const string Di1 = "Di1";
            public const string Di2 = "Di2";
            public const string Di3 = "Di3";
            public const string Di4 = "Di4";
            public const string Di5 = "Di5";
            public const string Di6 = "Di6";
        }
    }
}
