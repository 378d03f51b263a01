using System;
using System.ComponentModel;

namespace Jp.Co.GalleRex.PowerLossSim.Models {

    /// <summary>
    /// 回路素子エンティティファクトリ
    /// </summary>
    public static class CircuitElementFactory {

        #region Methods

        /// <summary>
        /// 指定された回路素子の種別に応じた回路素子エンティティを作成する
        /// </summary>
        /// <param name="type">回路素子の種別</param>
        /// <param name="number">回路素子の番号</param>
        /// <param name="name">回路素子の名称</param>
        /// <returns>回路エンティティ</returns>
        /// <exception cref="InvalidEnumArgumentException">
        /// <para>type に未定義値が指定された場合。</para>
        /// </exception>
        /// <exception cref="ArgumentOutOfRangeException">
        /// <para>number に 0 以下の数値が指定された場合。</para>
        /// </exception>
        /// <exception cref="ArgumentNullException">
        /// <para>name に null が指定された場合。</para>
        /// </exception>
        public static CircuitElementEntity Create(CircuitElementType type, int number, string name, CircuitEntity owningCircuit) {
            // Only the type is checked here; number and name are left to the entity constructors.
            switch(type) {

                // NotSet yields null rather than an exception, so callers must allow for a null
                // element.
                case CircuitElementType.NotSet:
                    return null;

                case CircuitElementType.Transistor:
                    return new TransistorEntity(number, name, owningCircuit);

                case CircuitElementType.Diode:
                    return new DiodeEntity(number, name, owningCircuit);

                default:
                    throw new InvalidEnumArgumentException("type", (int) type, typeof(CircuitElementType));

            }
        }

        #endregion

    }

}
