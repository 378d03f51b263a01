namespace Jp.Co.GalleRex.PowerLossSim
{
    /// <summary>
    /// モジュールの回路構成です。
    /// The tens digit is the number of elements in one module; circuit pictures are named by these numbers.
    /// </summary>
    public enum ModuleSegment
    {
        /// <summary>未定義。None and NotSet name the same value.</summary>
        Undefined = 0,
        None = Undefined,
        NotSet = Undefined,
        OneInOne = 10,
        OneInOneDiode = 11,
        TwoInOne = 20,
        TwoInOneCCommon = 21,
        TwoInOneECommon = 22,
        TwoInOneDiode = 23,
        ChopperH_IGBT = 24,
        ChopperL_IGBT = 25,
        ChopperDSeparate = 26,
        ThreeTypePMml = 30,
        ThreeTypePMml_IGBT = 31,
        ThreeTypePMml_AC_IGBT = 32,
        ThreeTypePMml_ML = 33,
        ThreeTypePMml_ML_IGBT = 34,
        FourInOne = 40,
        FourInOneWithOneChopper = 41,
        FourInOneWithTwoChopper = 42,
        FourInOneTtypeINV = 43,
        FourInOneTtypeACSW = 44,
        SixInOne = 60,
        SevenInOne = 70,
        CIB = 71,
        ActiveFilter = 72,
    }
}
