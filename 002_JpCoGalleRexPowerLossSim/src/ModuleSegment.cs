namespace Jp.Co.GalleRex.PowerLossSim
{
    /// <summary>
    /// モジュールの回路構成です。
    /// </summary>
    public enum ModuleSegment
    {
        /// <summary>未定義。None and NotSet name the same value.</summary>
        Undefined = 0,
        None = Undefined,
        NotSet = Undefined,
        OneInOne,
        OneInOneDiode,
        TwoInOne,
        TwoInOneCCommon,
        TwoInOneECommon,
        TwoInOneDiode,
        FourInOne,
        FourInOneWithOneChopper,
        FourInOneWithTwoChopper,
        FourInOneTtypeINV,
        FourInOneTtypeACSW,
        SixInOne,
        SevenInOne,
        CIB,
        ActiveFilter,
        ChopperH_IGBT,
        ChopperL_IGBT,
        ChopperDSeparate,
        ThreeTypePMml,
        ThreeTypePMml_IGBT,
        ThreeTypePMml_AC_IGBT,
        ThreeTypePMml_ML,
        ThreeTypePMml_ML_IGBT,
    }
}
