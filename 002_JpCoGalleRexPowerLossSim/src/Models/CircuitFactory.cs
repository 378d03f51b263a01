/*
 * Builds the concrete circuit entity for a chosen circuit type or modulation mode. When both are
 * given, a set modulation mode wins, and the circuit type is used only if the mode is NotSet.
 * NotSet on whichever path is taken yields null rather than an exception.
 */
using System.ComponentModel;

namespace Jp.Co.GalleRex.PowerLossSim.Models {
    /// <summary>
    /// 回路エンティティファクトリ
    /// </summary>
    public static class CircuitFactory {

        #region Methods

        /// <summary>
        /// 指定された回路の種別に応じた回路エンティティを作成する
        /// </summary>
        /// <param name="circuitType">回路の種別</param>
        /// <param name="modulationType">変調方式</param>
        /// <returns>回路エンティティ</returns>
        /// <exception cref="InvalidEnumArgumentException">
        /// <para>type に未定義値が指定された場合。</para>
        /// </exception>
        public static CircuitEntity Create(CircuitType circuitType, ModulationType modulationType) {
            if (modulationType != ModulationType.NotSet) {
                return CircuitFactory.Create(modulationType);
            }
            return CircuitFactory.Create(circuitType);
        }

        public static CircuitEntity Create(CircuitType type) {
            switch(type) {

                case CircuitType.NotSet:
                    return null;

                case CircuitType.ThreePhaseNpcType1:
                    return new ThreePhaseNpcType1CircuitEntity();

                case CircuitType.ThreePhaseNpcType2:
                    return new ThreePhaseNpcType2CircuitEntity();

                case CircuitType.ThreePhaseAnpc:
                    return new ThreePhaseAnpcCircuitEntity();

                // Only the two NPC types and the ANPC type are built here; any other value,
                // Chopper included, throws.
                default:
                    throw new InvalidEnumArgumentException("type", (int) type, typeof(CircuitType));
            }
        }

        public static CircuitEntity Create(ModulationType type) {
            switch(type) {

                case ModulationType.NotSet:
                    return null;

                case ModulationType.ThreePhase:
                case ModulationType.TwoPhase:
                case ModulationType.Svpwm:
                case ModulationType.TwoPhase2:
                    // The object initializer assigns the mode after the constructor has run,
                    // replacing the NotSet that the base constructor stores for these circuit
                    // types.
                    return new SinusoidalCircuitEntity { ModulationType = type };

                case ModulationType.HighSideChopping:
                case ModulationType.FirstHalfChopping:
                    return new SixStepsCircuitEntity { ModulationType = type };

                case ModulationType.Boost:
                case ModulationType.Down:
                case ModulationType.MotorLock:
                    // The chopper receives the mode as a constructor argument, so the mode is
                    // already set when the base constructor reads the element counts.
                    return new ChopperCircuitEntity(type);

                default:
                    throw new InvalidEnumArgumentException("type", (int) type, typeof(CircuitType));
            }
        }

        #endregion

    }

}
