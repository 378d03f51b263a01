namespace Jp.Co.GalleRex.PowerLossSim.Models
{
    /// <summary>
    /// 6ステップインバータ回路エンティティです。
    /// </summary>
    /// <remarks>
    /// The six-step bridge has the same two module slots and arms as the sinusoidal one; only the
    /// switching pattern (the modulation) differs.
    /// </remarks>
    public class SixStepsCircuitEntity : SinusoidalCircuitEntity
    {
        /// <summary>
        /// <code>SixStepsCircuitEntity</code>の新しいインスタンスを初期化します。
        /// </summary>
        public SixStepsCircuitEntity()
            : base(CircuitType.SixSteps)
        {
        }
    }
}
