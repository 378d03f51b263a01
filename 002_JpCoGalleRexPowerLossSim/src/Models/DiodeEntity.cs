namespace Jp.Co.GalleRex.PowerLossSim.Models
{
    /// <summary>
    /// ダイオードのエンティティです。
    /// </summary>
    public class DiodeEntity : CircuitElementEntity
    {
        /// <summary>
        /// オブジェクトを初期化します。
        /// </summary>
        /// <param name="number">回路要素番号</param>
        /// <param name="name">回路要素名称</param>
        /// <param name="owningCircuit">回路エンティティ</param>
        public DiodeEntity(int number, string name, CircuitEntity owningCircuit)
            : base(CircuitElementType.Diode, number, name, owningCircuit)
        {
        }
    }
}
