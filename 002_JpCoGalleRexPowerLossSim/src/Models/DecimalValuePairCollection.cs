/*
 * Holds an ordered list of (Value1, Value2) points and reads values off it by piecewise-linear
 * interpolation between neighbouring points, extrapolating along an end segment when the query
 * lies outside the points. The calculation method passed to the constructor selects one of three
 * strategies, kept in a delegate, for putting a point at a given minimum Value1 at the front of
 * the list. CorrectMinValues and TryCorrectMinValues first drop leading points below that minimum
 * and then run the strategy. The lookups expect points sorted ascending by the coordinate being
 * searched, and CalculateValue2 and CalculateValue_RgErr can overwrite stored Value2 values while
 * they scan.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Jp.Co.GalleRex.PowerLossSim.Models
{
  /// <summary>
  /// 2つの10進数値のペアのコレクション
  /// </summary>
  public class DecimalValuePairCollection : List<DecimalValuePair>
  {
    #region フィールド

    /// <summary>
    /// リミット値算出方法
    /// </summary>
    private BorderlineValueCalculationMethod _borderlineValueCalculationMethod;

    /// <summary>
    /// リミット値算出処理
    /// </summary>
    private Func<decimal, bool, bool> _addMinValueAction;

    #endregion

    #region コンストラクタ

    /// <summary>
    /// 新しいインスタンスを初期化する
    /// </summary>
    /// <param name="borderlineValueCalculationMethod">リミット値算出方法</param>
    public DecimalValuePairCollection(BorderlineValueCalculationMethod borderlineValueCalculationMethod)
    {
      // Assigned through the property so the enum value is validated and the matching strategy
      // delegate is selected.
      BorderlineValueCalculationMethod = borderlineValueCalculationMethod;
    }

    #endregion

    #region プロパティ

    /// <summary>
    /// リミット値算出方法
    /// </summary>
    public BorderlineValueCalculationMethod BorderlineValueCalculationMethod
    {
      get { return _borderlineValueCalculationMethod; }
      private set
      {
        if (!Enum.IsDefined(typeof(BorderlineValueCalculationMethod), value))
        {
          throw new InvalidEnumArgumentException("BorderlineValueCalculationMethod", (int)value, typeof(BorderlineValueCalculationMethod));
        }

        _borderlineValueCalculationMethod = value;
        // A defined value with no case here leaves _addMinValueAction null, so AddMinValue does
        // nothing and TryAddMinValue returns true.
        switch (value)
        {
          case BorderlineValueCalculationMethod.By90PercentSlope:
            _addMinValueAction = AddMinValueBy90PercentSlope;
            break;
          case BorderlineValueCalculationMethod.By0mJSlope:
            _addMinValueAction = AddMinValueBy0mJSlope;
            break;
          case BorderlineValueCalculationMethod.ByTerminalSlope:
            _addMinValueAction = AddMinValueByTerminalSlope;
            break;
        }
      }
    }

    #endregion

    #region メソッド

    #region CalculateValue1

    /// <summary>
    /// 値2を指定して値1を算出する
    /// </summary>
    /// <param name="value2">値2</param>
    /// <returns>値1</returns>
    public decimal CalculateValue1(decimal value2)
    {
      // With fewer than two points the loop never runs, both pairs stay null, and the slope line
      // throws NullReferenceException.
      DecimalValuePair valuePair1 = null;
      DecimalValuePair valuePair2 = null;
      for (int index = 0; index < Count - 1; index++)
      {
        valuePair1 = this[index];
        valuePair2 = this[index + 1];

        if (valuePair2.Value2 == value2)
        {
          return valuePair2.Value1;
        }

        if (valuePair1.Value2 == value2)
        {
          return valuePair1.Value1;
        }

        // Breaking at the first segment whose upper Value2 exceeds the target also covers targets
        // below the first point, which extrapolate from the first segment; targets beyond the last
        // point fall through and use the last segment.
        if (value2 < valuePair2.Value2)
        {
          break;
        }
      }

      // Inverse of the segment line. For example, with points (0,0) and (10,50), the slope is 5
      // and the intercept 0, so value2 25 gives 5. Two adjacent points with equal Value1 make the
      // decimal division throw DivideByZeroException.
      var slope = (valuePair1.Value2 - valuePair2.Value2) / (valuePair1.Value1 - valuePair2.Value1);
      // A flat segment has no single inverse, so the upper point's Value1 is returned.
      if (slope == decimal.Zero)
      {
        return valuePair2.Value1;
      }

      var intercept = valuePair1.Value2 - slope * valuePair1.Value1;
      return (value2 - intercept) / slope;
    }
    #endregion

    #region CalculateValue2

    /// <summary>
    /// 値1を指定して値2を算出する
    /// </summary>
    /// <param name="value1">値1</param>
    /// <returns>値2</returns>
    public decimal CalculateValue2(decimal value1, bool allowDecrease = false)
    {
      // Negative inputs return zero before any lookup, even for an empty list.
      if(value1 < decimal.Zero)
      {
        return decimal.Zero;
      }

      DecimalValuePair valuePair1 = null;
      DecimalValuePair valuePair2 = null;
      for (int index = 0; index < Count - 1; index++)
      {
        valuePair1 = this[index];
        valuePair2 = this[index + 1];

        // Unless allowDecrease is set, a drop is flattened by raising the later pair to the
        // earlier Value2; for example, (0,5),(1,3) becomes (0,5),(1,5). This changes the stored
        // pair permanently, but only for pairs reached before the break.
        if (valuePair1.Value2 > valuePair2.Value2 && !allowDecrease)
        {
          valuePair2.Value2 = valuePair1.Value2;
        }

        if (valuePair2.Value1 == value1)
        {
          return valuePair2.Value2;
        }

        if (valuePair1.Value1 == value1)
        {
          return valuePair1.Value2;
        }

        if (value1 < valuePair2.Value1)
        {
          break;
        }
      }

      // Example: for points (2,10) and (4,20) with value1 3, the slope is 5 and the intercept 0,
      // so the result is 15.
      var slope = (valuePair1.Value2 - valuePair2.Value2) / (valuePair1.Value1 - valuePair2.Value1);
      var intercept = valuePair1.Value2 - slope * valuePair1.Value1;
      return slope * value1 + intercept;
    }

    /// <summary>
    /// 値1を指定して値2を算出する
    /// </summary>
    /// <param name="value1">値1</param>
    /// <returns>値2</returns>
    public decimal CalculateValue_RgErr(decimal value1)
    {
      if(value1 < decimal.Zero)
      {
        return decimal.Zero;
      }

      DecimalValuePair valuePair1 = null;
      DecimalValuePair valuePair2 = null;
      for (int index = 0; index < Count - 1; index++)
      {
        valuePair1 = this[index];
        valuePair2 = this[index + 1];

        // Mirror of the clamp in CalculateValue2, applied every time with no flag: a rise is
        // lowered to the earlier Value2, so the scanned part becomes non-increasing.
        if (valuePair1.Value2 < valuePair2.Value2)
        {
          valuePair2.Value2 = valuePair1.Value2;
        }

        if (valuePair2.Value1 == value1)
        {
          return valuePair2.Value2;
        }

        if (valuePair1.Value1 == value1)
        {
          return valuePair1.Value2;
        }

        if (value1 < valuePair2.Value1)
        {
          break;
        }
      }

      var slope = (valuePair1.Value2 - valuePair2.Value2) / (valuePair1.Value1 - valuePair2.Value1);
      var intercept = valuePair1.Value2 - slope * valuePair1.Value1;
      return slope * value1 + intercept;
    }
    #endregion

    #region CorrectMinValues

    /// <summary>
    /// 最小値を補正する
    /// </summary>
    public void CorrectMinValues(decimal minValue1)
    {
      // Removing first leaves the front point at or above the minimum, so the strategy inserts
      // only when that point lies strictly above it. If every point is removed, the strategy
      // throws because the list is too short.
      RemoveOverMinRangeValues(minValue1);
      AddMinValue(minValue1);
    }

    /// <summary>
    /// 最小値を補正する(失敗したら何も起こらない)
    /// </summary>
    public bool TryCorrectMinValues(decimal minValue1)
    {
      RemoveOverMinRangeValues(minValue1);
      // The removal stays in effect even when the insertion fails and false is returned.
      return TryAddMinValue(minValue1);
    }

    #endregion

    #region RemoveOverRangeValues

    /// <summary>
    /// 最小値未満の値1を持つ要素を削除する
    /// </summary>
    public void RemoveOverMinRangeValues(decimal minValue1)
    {
      // Relies on ascending Value1: it stops at the first point at or above the minimum and keeps
      // every point after it.
      while (0 < Count)
      {
        if (minValue1 <= this[0].Value1)
        {
          break;
        }

        RemoveAt(0);
      }
    }

    /// <summary>
    /// 最大値を超える値1を持つ要素を削除する
    /// </summary>
    public void RemoveOverMaxRangeValues(decimal maxValue1)
    {
      // Trims from the tail in the same way, stopping at the first point from the end that is
      // within the maximum.
      while (0 < Count)
      {
        if (this[Count - 1].Value1 <= maxValue1)
        {
          break;
        }

        RemoveAt(Count - 1);
      }
    }

    #endregion

    #region AddMinValue

    /// <summary>
    /// 最小値を追加する
    /// </summary>
    public void AddMinValue(decimal minValue1)
    {
      // Passes true, so a list that is too short raises InvalidOperationException instead of
      // returning false.
      _addMinValueAction?.Invoke(minValue1, true);
    }

    /// <summary>
    /// 最小値を追加する(失敗したら何も起こらない)
    /// </summary>
    public bool TryAddMinValue(decimal minValue1)
    {
      // A null strategy counts as success.
      return _addMinValueAction == null || _addMinValueAction.Invoke(minValue1, false);
    }

    /// <summary>
    /// 最小値を追加する(最小値の値2は先頭要素の値2の90%とする)
    /// </summary>
    /// <param name="minValue1">値1の最小値</param>
    /// <param name="throwOnError">エラー時に例外をスローするかどうか</param>
    /// <returns>成功したかどうか</returns>
    private bool AddMinValueBy90PercentSlope(decimal minValue1, bool throwOnError)
    {
      if (Count < 1)
      {
        if (throwOnError)
        {
          throw new InvalidOperationException("要素数が足りません。");
        }
        return false;
      }

      var valuePair = this[0];
      // A front point already at or below the minimum needs no new point, and this counts as
      // success.
      if (valuePair.Value1 <= minValue1)
      {
        return true;
      }

      // For example, a front point (5,100) with minimum 2 inserts (2,90).
      var minValuePair = new DecimalValuePair(minValue1, valuePair.Value2 * 0.9m);
      Insert(0, minValuePair);
      return true;
    }

    /// <summary>
    /// 最小値を追加する(最小値の値2は0とする)
    /// </summary>
    /// <param name="minValue1">値1の最小値</param>
    /// <param name="throwOnError">エラー時に例外をスローするかどうか</param>
    /// <returns>成功したかどうか</returns>
    private bool AddMinValueBy0mJSlope(decimal minValue1, bool throwOnError)
    {
      if (Count < 1)
      {
        if (throwOnError)
        {
          throw new InvalidOperationException("要素数が足りません。");
        }
        return false;
      }

      if (this[0].Value1 <= minValue1)
      {
        return true;
      }

      // The new point is anchored at a Value2 of zero, whatever the front point holds.
      var minValuePair = new DecimalValuePair(minValue1, decimal.Zero);
      Insert(0, minValuePair);
      return true;
    }

    /// <summary>
    /// 最小値を追加する(最小値の傾きが最小値直近の傾きのものとする)
    /// </summary>
    /// <param name="minValue1">値1の最小値</param>
    /// <param name="throwOnError">エラー時に例外をスローするかどうか</param>
    /// <returns>成功したかどうか</returns>
    private bool AddMinValueByTerminalSlope(decimal minValue1, bool throwOnError)
    {
      // Two points are needed to define the slope that is extended.
      if (Count < 2)
      {
        if (throwOnError)
        {
          throw new InvalidOperationException("要素数が足りません。");
        }
        return false;
      }

      var valuePair1 = this[0];
      if (valuePair1.Value1 <= minValue1)
      {
        return true;
      }

      var valuePair2 = this[1];

      // Extends the first segment back to the minimum. For example, (2,10) and (4,20) with minimum
      // 0 give a slope of 5 and an intercept of 0, so (0,0) is inserted. Equal Value1 in the first
      // two points throws DivideByZeroException.
      var slope = (valuePair1.Value2 - valuePair2.Value2) / (valuePair1.Value1 - valuePair2.Value1);
      var intercept = valuePair1.Value2 - slope * valuePair1.Value1;
      var minValue2 = slope * minValue1 + intercept;

      var minValuePair = new DecimalValuePair(minValue1, minValue2);
      Insert(0, minValuePair);
      return true;
    }

    /// <summary>
    /// 最大値を追加する(最大値の傾きが最大値直近の傾きのものとする)
    /// </summary>
    /// <param name="maxValue1">値1の最大値</param>
    /// <param name="throwOnError">エラー時に例外をスローするかどうか</param>
    /// <returns>成功したかどうか</returns>
    private bool AddMaxValueByTerminalSlope(decimal maxValue1, bool throwOnError)
    {
      if (Count < 2)
      {
        if (throwOnError)
        {
          throw new InvalidOperationException("要素数が足りません。");
        }
        return false;
      }

      var valuePair1 = this[Count - 1];
      if (maxValue1 <= valuePair1.Value1)
      {
        return true;
      }

      var valuePair2 = this[Count - 2];

      // Extends the last segment forward. For example, a last pair of (4,20) preceded by (2,10)
      // with maximum 6 gives a slope of 5, so (6,30) is appended.
      var slope = (valuePair1.Value2 - valuePair2.Value2) / (valuePair1.Value1 - valuePair2.Value1);
      var intercept = valuePair1.Value2 - slope * valuePair1.Value1;
      var maxValue2 = slope * maxValue1 + intercept;

      var maxValuePair = new DecimalValuePair(maxValue1, maxValue2);
      Add(maxValuePair);
      return true;
    }

    #endregion

    #endregion
  }
}
