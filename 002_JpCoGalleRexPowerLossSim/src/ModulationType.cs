/*
 * Lists the modulation and chopper operating modes; zero is NotSet, and the others count up from
 * one.
 */
namespace Jp.Co.GalleRex.PowerLossSim
{
    /// <summary>
    /// 2レベル回路の変調方式です。
    /// </summary>
    public enum ModulationType
    {
        NotSet = 0,
        ThreePhase,
        TwoPhase,
        TwoPhase2,
        Svpwm,
        HighSideChopping,
        FirstHalfChopping,
        Boost,
        Down,
        MotorLock,
    }
}
