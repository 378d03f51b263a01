namespace Jp.Co.GalleRex.PowerLossSim.Models
{
  /// <summary>
  /// 2つの10進数値のペア
  /// </summary>
  public class DecimalValuePair
  {
    #region フィールド

    /// <summary>
    /// 値1
    /// </summary>
    private decimal _value1;

    /// <summary>
    /// 値2
    /// </summary>
    private decimal _value2;

    #endregion

    #region コンストラクタ

    /// <summary>
    /// 新しいインスタンスを初期化する(値1, 値2共に0)
    /// </summary>
    public DecimalValuePair()
      : this(decimal.Zero, decimal.Zero)
    {
    }

    /// <summary>
    /// 新しいインスタンスを初期化する
    /// </summary>
    public DecimalValuePair(decimal value1, decimal value2)
    {
      // Both go through the setters. A pair is a shared reference, so the collection's lookup
      // methods can overwrite a stored Value2 in place.
      Value1 = value1;
      Value2 = value2;
    }

    #endregion

    #region プロパティ

    /// <summary>
    /// 値1
    /// </summary>
    public decimal Value1
    {
      get { return _value1; }
      set
      {
        // decimal equality ignores scale, so setting 1.00 over 1.0 keeps the stored 1.0.
        if (value == _value1)
        {
          return;
        }

        _value1 = value;
      }
    }

    /// <summary>
    /// 値2
    /// </summary>
    public decimal Value2
    {
      get { return _value2; }
      set
      {
        // As with Value1, an equal value of another scale leaves the stored scale unchanged.
        if (value == _value2)
        {
          return;
        }

        _value2 = value;
      }
    }

    #endregion
  }
}
