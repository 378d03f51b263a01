namespace Jp.Co.GalleRex.PowerLossSim.Models
{
    /// <summary>
    /// トランジスタのエンティティ
    /// </summary>
    public class TransistorEntity : CircuitElementEntity
    {
        #region Constructors
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="number">素子番号</param>
        /// <param name="name">名称</param>
        /// <param name="owningCircuit">所属する回路エンティティ</param>
        public TransistorEntity(int number, string name, CircuitEntity owningCircuit) : base(CircuitElementType.Transistor, number, name, owningCircuit)
        {
        }
        #endregion
    }
}
