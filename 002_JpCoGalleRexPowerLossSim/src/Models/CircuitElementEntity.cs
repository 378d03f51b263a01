/*
 * Holds the identity of one circuit element: its kind, its 1-based number, its name, the circuit
 * it was created for and the module it is mapped to. The constructor sends every argument through
 * the private setters, so the same checks run at construction as on any later internal assignment.
 * Only Module can be changed from outside, and it starts out unmapped.
 */
using System;
using System.ComponentModel;

namespace Jp.Co.GalleRex.PowerLossSim.Models {

    /// <summary>
    /// 回路素子エンティティ
    /// </summary>
    public abstract class CircuitElementEntity {

        #region Fields

        /// <summary>
        /// Backing fields. All but _module are written only by the constructor, through the private
        /// setters.
        /// </summary>
        private CircuitElementType _type;
        private int _number;
        private string _name;
        private CircuitEntity _owningCircuit;
        private ModuleEntity _module;

        #endregion

        #region Constructors

        /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        /// <param name="type">回路素子の種別</param>
        /// <param name="number">回路素子の番号</param>
        /// <param name="name">回路素子の名称</param>
        /// <param name="owningCircuit">回路エンティティ</param>
        /// <exception cref="InvalidEnumArgumentException">
        /// <para>type に未定義値が指定された場合。</para>
        /// </exception>
        /// <exception cref="ArgumentOutOfRangeException">
        /// <para>number に 1 より小さい値が指定された場合。</para>
        /// </exception>
        /// <exception cref="ArgumentNullException">
        /// <para>name に null が指定された場合。</para>
        /// </exception>
        public CircuitElementEntity(CircuitElementType type, int number, string name, CircuitEntity owningCircuit) {
            // The order decides which exception surfaces first: an undefined type is reported
            // before a bad number, and a bad number before a null name. owningCircuit is stored
            // without a null check.
            this.Type = type;
            this.Number = number;
            this.Name = name;
            this.OwningCircuit = owningCircuit;
            this.Module = null;
        }

        #endregion

        #region Properties

        /// <summary>
        /// 回路素子の種別を取得する
        /// </summary>
        public CircuitElementType Type {
            get { return this._type; }

            private set {
                // Enum.IsDefined rejects integers cast to the enum that name no member, so a value
                // such as (CircuitElementType)99 throws here instead of being stored.
                if(!Enum.IsDefined(typeof(CircuitElementType), value)) {
                    throw new InvalidEnumArgumentException("Type", (int) value, typeof(CircuitElementType));
                }

                if(value == this._type) {
                    return;
                }

                this._type = value;
            }
        }

        /// <summary>
        /// 回路素子の番号を取得する
        /// </summary>
        public int Number {
            get { return this._number; }

            private set {
                // Numbers start at 1, and 0 or any negative value throws. This matches the
                // numbering the circuit uses when it creates Tr1, Di1 and so on.
                if(value < 1) {
                    throw new ArgumentOutOfRangeException("Number", value, "1 より小さい値です。");
                }

                if(value == this._number) {
                    return;
                }

                this._number = value;
            }
        }

        /// <summary>
        /// 回路素子の名称を取得する
        /// </summary>
        public string Name {
            get { return this._name; }

            private set {
                // An empty string is accepted; only null is rejected.
                if(value == null) {
                    throw new ArgumentNullException("Name");
                }

                if(value == this._name) {
                    return;
                }

                this._name = value;
            }
        }

        /// <summary>
        /// 回路素子エンティティが属する回路エンティティを取得する
        /// </summary>
        public CircuitEntity OwningCircuit {
            get { return this._owningCircuit; }

            private set {
                if(value == this._owningCircuit) {
                    return;
                }

                this._owningCircuit = value;
            }
        }

        /// <summary>
        /// 回路素子エンティティがマッピングされるモジュールエンティティを取得または設定する
        /// </summary>
        public ModuleEntity Module {
            get { return this._module; }

            set {
                // No check is made here, and assigning null unmaps the element. The setter only
                // stores the reference and does not touch the module object itself.
                if(value == this._module) {
                    return;
                }

                this._module = value;
            }
        }

        #endregion

    }

}
