/*
 * Holds a catalogue of power modules as divisions, series and modules, and turns each module's
 * characteristic curves into loss and thermal lookups. ModuleDivisionEntity.AddSeries and
 * ModuleSeriesEntity.AddModule build the owner chain. ModuleDataEntity.RegisterModule then copies
 * a module into the catalogue's flat lists, adding its series and division when they are not yet
 * known by name, and callers see those lists only through read-only wrappers. Correct or
 * TryCorrect then applies a zero minimum-value correction to most curve collections of every
 * registered module. Lookups by name, by name and tch value, or by upper-arm pairing return
 * modules whose Get methods pass their arguments to DecimalValuePairCollection calculations.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;

namespace Jp.Co.GalleRex.PowerLossSim.Models
{
    // モジュール データを表現します。
    public class ModuleDataEntity
    {
        // バージョンを表す正規表現
        private static readonly Regex VersionRegex = new Regex(@"^Program_Version=(?<ProgramVersion>.*);Data_Version=(?<DataVersion>.*);Customer_Info=(?<CustomerInfo>.*)$");

        // フィールド
        private string _version = null;                             // バージョン
        private string _copyright = null;                           // 著作権
        private string _dataSheetUrlJa = null;                      // 日本語版のデータシートのURL
        private string _dataSheetUrlEn = null;                      // 英語版のデータシートのURL
        private List<ModuleDivisionEntity> _divisions = null;       // 部リスト
        /// <summary>
        /// The List fields are changed only by RegisterModule. The IF fields are what the public
        /// properties hand out, so outside code can read the lists but cannot change them.
        /// </summary>
        private IList<ModuleDivisionEntity> _ifDivisions = null;    // 部リストのIFアクセス用コレクション
        private List<ModuleSeriesEntity> _series = null;            // シリーズリスト
        private IList<ModuleSeriesEntity> _ifSeries = null;         // シリーズリストのIFアクセス用コレクション
        private List<ModuleEntity> _modules = null;                 // モジュールリスト
        private IList<ModuleEntity> _ifModules = null;              // モジュールリストのIFアクセス用コレクション

        // バージョンが有効であるかどうかを示す値を返します。
        public static bool IsValidVersion(string value)
        {
            // Null is rejected with an exception rather than reported as invalid. Any other string
            // must match VersionRegex as a whole: all three keys in that exact order, separated by
            // semicolons, with nothing before or after.
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            return VersionRegex.IsMatch(value);
        }

        // データシートのURLが有効であるかどうかを示す値を返します。
        public static bool IsValidDataSheetUrl(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            if (value.StartsWith("http://"))
            {
                return true;
            }

            if (value.StartsWith("https://"))
            {
                return true;
            }

            return false;
        }

        // インスタンスを初期化します。
        public ModuleDataEntity()
        {
            // リストを初期化します。
            _divisions = new List<ModuleDivisionEntity>();
            // The wrappers are made once here and never replaced, so Divisions, Series and Modules
            // always return the same objects. They wrap the lists instead of copying them, so
            // later RegisterModule calls show through at once.
            _ifDivisions = new ReadOnlyCollection<ModuleDivisionEntity>(_divisions);
            _series = new List<ModuleSeriesEntity>();
            _ifSeries = new ReadOnlyCollection<ModuleSeriesEntity>(_series);
            _modules = new List<ModuleEntity>();
            _ifModules = new ReadOnlyCollection<ModuleEntity>(_modules);

            // プロパティを初期化します。
            this.Version = null;
            // These assignments leave the fields null, as they already are, because each setter
            // returns early when the value is unchanged.
            this.Copyright = null;
            this.DataSheetUrlJa = null;
            this.DataSheetUrlEn = null;
        }

        // バージョンを取得または設定します。
        public string Version
        {
            get
            {
                return _version;
            }

            // No format check happens here. An invalid string is stored, and it only makes
            // ProgramVersion, DataVersion and CustomerInfo return null, so call IsValidVersion
            // first when the format matters.
            set
            {
                // 同じ値をセットした場合は何もしません。
                if (value == _version)
                {
                    return;
                }

                _version = value;
            }
        }

        // プログラムバージョンを取得します。
        public string ProgramVersion
        {
            get
            {
                if (this.Version == null)
                {
                    // A null version and a non-matching version both give null, so callers cannot
                    // tell them apart. A key with an empty value, as in "Program_Version=;...",
                    // gives an empty string instead.
                    return null;
                }

                // The string is parsed again on every read and nothing is cached. For
                // "Program_Version=1.0;Data_Version=2;Customer_Info=X" this returns "1.0".
                Match match = VersionRegex.Match(this.Version);
                if (!match.Success)
                {
                    return null;
                }

                return match.Groups["ProgramVersion"].Value;
            }
        }

        // データバージョンを取得します。
        public string DataVersion
        {
            get
            {
                if (this.Version == null)
                {
                    return null;
                }

                // This is the same parse as ProgramVersion. For the example string there, it
                // returns "2".
                Match match = VersionRegex.Match(this.Version);
                if (!match.Success)
                {
                    return null;
                }

                return match.Groups["DataVersion"].Value;
            }
        }

        // カスタマインフォを取得します。
        public string CustomerInfo
        {
            get
            {
                if (this.Version == null)
                {
                    return null;
                }

                // This is the same parse again. For the example string under ProgramVersion, it
                // returns "X".
                Match match = VersionRegex.Match(this.Version);
                if (!match.Success)
                {
                    return null;
                }

                return match.Groups["CustomerInfo"].Value;
            }
        }

        // 著作権を取得または設定します。
        public string Copyright
        {
            get
            {
                return _copyright;
            }

            set
            {
                // 同じ値をセットした場合は何もしません。
                if (value == _copyright)
                {
                    return;
                }

                _copyright = value;
            }
        }

        // 日本語版のデータシートのURLを取得または設定します。
        public string DataSheetUrlJa
        {
            get
            {
                return _dataSheetUrlJa;
            }

            // Nothing calls IsValidDataSheetUrl here. Any string, null included, is stored as
            // given, and the same holds for the English URL.
            set
            {
                // 同じ値をセットした場合は何もしません。
                if (value == _dataSheetUrlJa)
                {
                    return;
                }

                _dataSheetUrlJa = value;
            }
        }

        // 英語版のデータシートのURLを取得または設定します。
        public string DataSheetUrlEn
        {
            get
            {
                return _dataSheetUrlEn;
            }

            set
            {
                // 同じ値をセットした場合は何もしません。
                if (value == _dataSheetUrlEn)
                {
                    return;
                }

                _dataSheetUrlEn = value;
            }
        }

        // 部リストを取得します。
        public IList<ModuleDivisionEntity> Divisions
        {
            get
            {
                // This returns the read-only view, and calling Add or Remove on it throws
                // NotSupportedException. Entries therefore come in only through RegisterModule,
                // and the same holds for Series and Modules.
                return _ifDivisions;
            }
        }

        // シリーズリストを取得します。
        public IList<ModuleSeriesEntity> Series
        {
            get
            {
                return _ifSeries;
            }
        }

        // モジュールリストを取得します。
        public IList<ModuleEntity> Modules
        {
            get
            {
                return _ifModules;
            }
        }

        // モジュールを登録します。
        public void RegisterModule(ModuleEntity module)
        {
            // module が null の場合は例外をスローします。
            if (module == null)
            {
                // Only null is refused here. The module must already have an owning series with an
                // owning division, because both are read without a null check. Series and division
                // are matched by name, not by reference. If a series with the same division name
                // and series name is already listed, the module's own series object is not added
                // and the division check is skipped. The module itself is always appended with no
                // duplicate check, so registering it twice lists it twice. The series' own Modules
                // list and the division's own Series list are not touched.
                throw new ArgumentNullException("module");
            }

            // module が属するシリーズが既にリストに存在しない場合は、
            if (FindSeries(module.OwningSeries.OwningDivision.Name, module.OwningSeries.Name) == null)
            {
                // リストに追加します。
                _series.Add(module.OwningSeries);

                // module が属する部が既にリストに存在しない場合は、
                if (FindDivision(module.OwningSeries.OwningDivision.Name) == null)
                {
                    // リストに追加します。
                    _divisions.Add(module.OwningSeries.OwningDivision);
                }
            }

            // リストに追加します。
            _modules.Add(module);
        }

        // 部リストから指定した名前の部を検索します。
        public ModuleDivisionEntity FindDivision(string divisionName)
        {
            // The == comparison is ordinal and case-sensitive. When names repeat, the earliest
            // registered division wins, and a name that is unknown or null returns null.
            return _divisions.FirstOrDefault(
                delegate(ModuleDivisionEntity item)
                {
                    return item.Name == divisionName;
                });
        }

        // モジュール シリーズリストから指定した部とシリーズ名のシリーズを検索します。
        public ModuleSeriesEntity FindSeries(string divisionName, string seriesName)
        {
            return _series.FirstOrDefault(
                delegate(ModuleSeriesEntity item)
                {
                    // Both names must match, because RegisterModule keys series by division name
                    // and series name together, so the same series name can appear under different
                    // divisions.
                    return item.OwningDivision.Name == divisionName && item.Name == seriesName;
                });
        }

        // モジュールリストから指定した名前のモジュールを検索します。
        // テーブルにmoduleTchValue が存在しない場合は、名前のみで検索されます。
        public ModuleEntity FindModule(string moduleName, string moduleTchValue = null)
        {
            ModuleEntity result;
            // A null or empty tch value skips the tch comparison entirely and returns the first
            // module with that name in registration order.
            if (String.IsNullOrEmpty(moduleTchValue))
            {
                return _modules.FirstOrDefault(
                                delegate(ModuleEntity item)
                                {
                                    return item.Name == moduleName;
                                });
            }
            // TchValue is compared by its ToString() text. A caller must pass that exact text, and
            // the same number written another way does not match.
            result = _modules.FirstOrDefault(
                delegate(ModuleEntity item)
                {
                    return (item.Name == moduleName) && (item.BaseInfo.TchValue.ToString() == moduleTchValue);
                });
            // When no module matches both name and tch text, the search falls back to the name
            // alone. A tch mismatch never causes null by itself; null comes only when no module
            // has that name. Example: modules A with tch 600 and A with tch 1200, where ToString
            // gives "600" and "1200", asked for A with "900", return the first A registered.
            if (result != null)
            {
                return result;
            }

            return _modules.FirstOrDefault(
                            delegate (ModuleEntity item)
                            {
                                return item.Name == moduleName;
                            });
        }

        // モジュールリストから指定した名前のチョッパ下アームのモジュールを検索します。
        public ModuleEntity FindChopperLower(string moduleName)
        {
            // 上アームを探す
            ModuleEntity upperModule =
                _modules.FirstOrDefault(
                    delegate(ModuleEntity item)
                    {
                        // Only a module flagged ChopperH_IGBT counts as the upper arm. A module
                        // with the same name but another segment is ignored, and the method
                        // returns null.
                        return item.Name == moduleName && item.Segment == ModuleSegment.ChopperH_IGBT;
                    });

            // 上アームが見つからなかった場合は null を返す
            if (upperModule == null)
            {
                return null;
            }

            // 対になる下アームを返す
            return _modules.FirstOrDefault(
                    delegate(ModuleEntity item)
                    {
                        // The pair is linked only through the upper module's LowerName. Name can
                        // never be null, so a null LowerName makes this return null. The partner
                        // must also be flagged ChopperL_IGBT.
                        return item.Name == upperModule.LowerName && item.Segment == ModuleSegment.ChopperL_IGBT;
                    });
        }

        // モジュールリストから指定した名前のチョッパ下アーム分離のモジュールを検索します。
        public ModuleEntity FindChopperSeparateLower(string moduleName)
        {
            // 上アームを探す
            ModuleEntity upperModule =
                _modules.FirstOrDefault(
                    delegate(ModuleEntity item)
                    {
                        // Here the starting module must be flagged ChopperDSeparate, not
                        // ChopperH_IGBT.
                        return item.Name == moduleName && item.Segment == ModuleSegment.ChopperDSeparate;
                    });

            // 上アームが見つからなかった場合は null を返す
            if (upperModule == null)
            {
                return null;
            }

            // 対になる下アームを返す
            return _modules.FirstOrDefault(
                    delegate(ModuleEntity item)
                    {
                        // Unlike FindChopperLower, the partner may be either ChopperL_IGBT or
                        // ChopperDSeparate. The first module in registration order with the
                        // matching name wins.
                        return item.Name == upperModule.LowerName && (item.Segment == ModuleSegment.ChopperL_IGBT || item.Segment == ModuleSegment.ChopperDSeparate);
                    });
        }

        // モジュールリストから指定した名前の4in1(T-type)の下アームのモジュールを検索します。
        public ModuleEntity FindFourInOneTtypeLower(string moduleName)
        {
            // 上アームを探す
            ModuleEntity upperModule =
                _modules.FirstOrDefault(
                    delegate(ModuleEntity item)
                    {
                        // This starts from a module flagged FourInOneTtypeINV. Any other segment
                        // with this name yields null.
                        return item.Name == moduleName && item.Segment == ModuleSegment.FourInOneTtypeINV;
                    });

            // 上アームが見つからなかった場合は null を返す
            if (upperModule == null)
            {
                return null;
            }

            // 対になる下アームを返す
            return _modules.FirstOrDefault(
                    delegate(ModuleEntity item)
                    {
                        // The partner is found through LowerName and must be flagged
                        // FourInOneTtypeACSW. With no such module, the result is null even though
                        // the upper module exists.
                        return item.Name == upperModule.LowerName && item.Segment == ModuleSegment.FourInOneTtypeACSW;
                    });
        }

        // データを補正します。
        public void Correct()
        {
            // Each module's Correct runs in registration order. If one throws, the loop stops,
            // modules before it stay corrected and modules after it are untouched.
            foreach (ModuleEntity item in _modules)
            {
                item.Correct();
            }
        }

        // 補正を試みます
        public bool TryCorrect()
        {
            // The loop stops at the first module whose TryCorrect returns false and reports false.
            // Modules after it are not visited, and modules before it keep whatever their
            // TryCorrect did. An empty module list returns true.
            foreach (ModuleEntity item in _modules)
            {
                if (!item.TryCorrect())
                {
                    return false;
                }
            }

            return true;
        }
    }

    // モジュール データの部を表現します。
    public class ModuleDivisionEntity
    {
        // フィールド
        private string _name;                                       // 名前
        private List<ModuleSeriesEntity> _series = null;            // シリーズリスト
        private IList<ModuleSeriesEntity> _ifSeries = null;         // シリーズリストのIFアクセス用コレクション

        // インスタンスを初期化します。
        public ModuleDivisionEntity(string name)
        {
            // リストを初期化します。
            _series = new List<ModuleSeriesEntity>();
            // Series is a live read-only view of _series, and AddSeries is the only path that
            // fills it.
            _ifSeries = new ReadOnlyCollection<ModuleSeriesEntity>(_series);

            // プロパティを初期化します。
            this.Name = name;
        }

        // 名前を取得します。
        public string Name
        {
            get
            {
                return _name;
            }

            private set
            {
                // null をセットしてはいけません。
                if (value == null)
                {
                    // The setter is private, so the name is fixed at construction. Passing null to
                    // the constructor throws ArgumentNullException.
                    throw new ArgumentNullException("Name");
                }

                // 同じ値をセットした場合は何もしません。
                if (value == _name)
                {
                    return;
                }

                _name = value;
            }
        }

        // シリーズリストを取得します。
        public IList<ModuleSeriesEntity> Series
        {
            get
            {
                return _ifSeries;
            }
        }

        // シリーズリストにモジュール シリーズを追加します。
        public ModuleSeriesEntity AddSeries(string seriesName)
        {
            // seriesName が null の場合は例外をスローします。
            if (seriesName == null)
            {
                throw new ArgumentNullException("seriesName");
            }

            // 指定した名前のモジュール シリーズが既に存在する場合は例外をスローします。
            if (FindModuleSeries(seriesName) != null)
            {
                // Names are unique only within this division, compared with ==, so another
                // division may hold a series of the same name. The new series gets this division
                // as its owner, which is what RegisterModule later reads through
                // OwningSeries.OwningDivision.
                throw new ArgumentException("同じ名前のモジュール シリーズが、既に存在します。", "seriesName");
            }

            // モジュール シリーズを新規作成します。
            ModuleSeriesEntity newSeries = new ModuleSeriesEntity(seriesName, this);

            // 新規作成したモジュール シリーズをリストに追加します。
            _series.Add(newSeries);

            // 新規作成したモジュール シリーズを返します。
            return newSeries;
        }

        // シリーズリストから指定した名前のモジュール シリーズを検索します。
        private ModuleSeriesEntity FindModuleSeries(string seriesName)
        {
            // List.Find returns null when nothing matches, which AddSeries takes to mean the name
            // is free.
            return _series.Find(
                delegate(ModuleSeriesEntity item)
                {
                    return item.Name == seriesName;
                });
        }
    }

    // モジュール データのモジュールを表現します。
    public class ModuleEntity
    {
        // フィールド
        private string _name;                                               // 名前
        private ModuleSeriesEntity _owningSeries;                           // モジュールが属するシリーズ
        /// <summary>
        /// The segment is what the Find...Lower methods of ModuleDataEntity filter on when they
        /// pair an upper module with its partner.
        /// </summary>
        private ModuleSegment _segment;                                     // チョッパ下アーム ステータス
        private SwitchingElement _switchingElement;                         // スイッチング素子
        /// <summary>
        /// This holds the partner module's name, not a reference to it. The pairing is resolved
        /// only when a Find...Lower method searches the catalogue by this name.
        /// </summary>
        private string _lowerName;                                          // チョッパ下アームのモジュールの名前    
        private ModuleBaseInfo _baseInfo;                                   // モジュールの基本情報
        /// <summary>
        /// The on-state voltage curves and the thermal curves use By90PercentSlope. The
        /// current-to-energy curves use By0mJSlope, and the gate-resistance and applied-voltage
        /// curves use ByTerminalSlope. Each collection is created with its field and never
        /// replaced, because none of the curve properties has a setter.
        /// </summary>
        private DecimalValuePairCollection _icVceInfos = new DecimalValuePairCollection(BorderlineValueCalculationMethod.By90PercentSlope);             // [コレクタ電流]-[コレクタ・エミッタ間電圧]の値のペアのリスト
        private DecimalValuePairCollection _icVfInfos = new DecimalValuePairCollection(BorderlineValueCalculationMethod.By90PercentSlope);              // [コレクタ電流]-[FWD 順電圧]の値のペアのリスト
        private DecimalValuePairCollection _idVsdOnInfos = new DecimalValuePairCollection(BorderlineValueCalculationMethod.By90PercentSlope);           // [ドレイン電流]-[ソース・ドレイン順電圧]の値のペアのリスト
        private DecimalValuePairCollection _icEswOnInfos = new DecimalValuePairCollection(BorderlineValueCalculationMethod.By0mJSlope);                // [コレクタ電流]-[ターンオン損失]の値のペアのリスト
        private DecimalValuePairCollection _icEswOffInfos = new DecimalValuePairCollection(BorderlineValueCalculationMethod.By0mJSlope);               // [コレクタ電流]-[ターンオフ損失]の値のペアのリスト
        private DecimalValuePairCollection _icErrInfos = new DecimalValuePairCollection(BorderlineValueCalculationMethod.By0mJSlope);                  // [コレクタ電流]-[FWD 逆回復損失]の値のペアのリスト　　
        private DecimalValuePairCollection _rgEswOnInfos = new DecimalValuePairCollection(BorderlineValueCalculationMethod.ByTerminalSlope);           // [ゲート抵抗]-[ターンオン損失]の値のペアのリスト
        private DecimalValuePairCollection _rgEswOffInfos = new DecimalValuePairCollection(BorderlineValueCalculationMethod.ByTerminalSlope);          // [ゲート抵抗]-[ターンオフ損失]の値のペアのリスト
        private DecimalValuePairCollection _rgErrInfos = new DecimalValuePairCollection(BorderlineValueCalculationMethod.ByTerminalSlope);             // [ゲート抵抗]-[FWD 逆回復損失]の値のペアのリスト　　
        private DecimalValuePairCollection _vccEswOnInfos = new DecimalValuePairCollection(BorderlineValueCalculationMethod.ByTerminalSlope);          // [印加電圧]-[ターンオン損失]の値のペアのリスト
        private DecimalValuePairCollection _vccEswOffInfos = new DecimalValuePairCollection(BorderlineValueCalculationMethod.ByTerminalSlope);         // [印加電圧]-[ターンオフ損失]の値のペアのリスト
        private DecimalValuePairCollection _vccErrInfos = new DecimalValuePairCollection(BorderlineValueCalculationMethod.ByTerminalSlope);            // [印加電圧]-[FWD 逆回復損失]の値のペアのリスト　　
        private DecimalValuePairCollection _rthJcInfos = new DecimalValuePairCollection(BorderlineValueCalculationMethod.By90PercentSlope);            // [機能素子]-[熱過渡インピーダンス曲線]の値のペアのリスト
        private DecimalValuePairCollection _rthJcHslessInfos = new DecimalValuePairCollection(BorderlineValueCalculationMethod.By90PercentSlope);      // [機能素子]-[熱過渡インピーダンス曲線、Hsが無い場合]の値のペアのリスト
        private DecimalValuePairCollection _rthJaHslessInfos = new DecimalValuePairCollection(BorderlineValueCalculationMethod.By90PercentSlope);      // [機能素子]-[熱過渡インピーダンス曲線、Hsが無い場合]の値のペアのリスト

        // インスタンスを初期化します。
        public ModuleEntity(string name, ModuleSeriesEntity owningSeries)
        {
            // プロパティを初期化します。
            this.Name = name;
            // The owner is stored as passed, with no null check. ModuleSeriesEntity.AddModule
            // passes itself here.
            this.OwningSeries = owningSeries;
            // Segment starts as OneInOne and goes through its validating setter. SwitchingElement
            // is not set here, so it keeps the enum's default value until a caller assigns one.
            this.Segment = ModuleSegment.OneInOne;
            this.LowerName = null;
            // BaseInfo receives a back-reference to this module. Its setter is private and used
            // only here, so the object is never replaced.
            this.BaseInfo = new ModuleBaseInfo(this);
            this.UseVfForced = false;
        }

        // 名前を取得します。
        public string Name
        {
            get
            {
                return _name;
            }

            private set
            {
                // null をセットしてはいけません。
                if (value == null)
                {
                    throw new ArgumentNullException("Name");
                }

                // 同じ値をセットした場合は何もしません。
                if (value == _name)
                {
                    return;
                }

                _name = value;
            }
        }

        // シリーズを取得または設定します。
        public ModuleSeriesEntity OwningSeries
        {
            get
            {
                return _owningSeries;
            }

            private set
            {
                // 同じ値をセットした場合は何もしません。
                if (value == _owningSeries)
                {
                    return;
                }

                _owningSeries = value;
            }
        }

        // チョッパ下アーム ステータスを取得または設定します。
        public ModuleSegment Segment
        {
            get
            {
                return _segment;
            }

            set
            {
                // 無効な値をセットした場合は例外がスローされます。
                if (!Enum.IsDefined(typeof(ModuleSegment), value))
                {
                    // Enum.IsDefined rejects an integer cast to a value that is not a declared
                    // member, such as (ModuleSegment)999, before it can be stored.
                    throw new System.ComponentModel.InvalidEnumArgumentException("Segment", (int)value, typeof(ModuleSegment));
                }

                // 同じ値をセットした場合は何もしません。
                if (value == _segment)
                {
                    return;
                }

                _segment = value;
            }
        }

        // チョッパ下アームのモジュールの名前を取得または設定します。
        public string LowerName
        {
            get
            {
                return _lowerName;
            }

            set
            {
                // 同じ値をセットした場合は何もしません。
                if (value == _lowerName)
                {
                    return;
                }

                // There is no check that a module with this name exists. A wrong name only shows
                // up as a null result from the Find...Lower methods.
                _lowerName = value;
            }
        }

        // スイッチング素子を取得または設定します。
        public SwitchingElement SwitchingElement
        {
            get
            {
                return _switchingElement;
            }

            set
            {
                // 無効な値をセットした場合は例外がスローされます。
                if (!Enum.IsDefined(typeof(SwitchingElement), value))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException("SwitchingElement", (int)value, typeof(SwitchingElement));
                }

                // 同じ値をセットした場合は何もしません。
                if (value == _switchingElement)
                {
                    return;
                }

                _switchingElement = value;
            }
        }

        // モジュールの基本情報を取得します。
        public ModuleBaseInfo BaseInfo
        {
            get
            {
                return _baseInfo;
            }

            private set
            {
                // 同じ値をセットした場合は何もしません。
                if (value == _baseInfo)
                {
                    return;
                }

                _baseInfo = value;
            }
        }

        // [コレクタ電流]-[コレクタ・エミッタ間電圧]の値のペアのリストを取得します。
        public DecimalValuePairCollection IcVceInfos
        {
            get
            {
                // Each curve property returns the module's own collection object. Anything added
                // through it changes this module's data, and later corrections change what every
                // holder of the reference sees.
                return _icVceInfos;
            }
        }

        // [コレクタ電流]-[FWD 順電圧]の値のペアのリストを取得します。
        public DecimalValuePairCollection IcVfInfos
        {
            get
            {
                return _icVfInfos;
            }
        }

        // [ドレイン電流]-[ソース・ドレイン順電圧]の値のペアのリストを取得します。
        public DecimalValuePairCollection IdVsdOnInfos
        {
            get
            {
                return _idVsdOnInfos;
            }
        }

        // [コレクタ電流]-[ターンオン損失]の値のペアのリストを取得します。
        public DecimalValuePairCollection IcEswOnInfos
        {
            get
            {
                return _icEswOnInfos;
            }
        }

        // [コレクタ電流]-[ターンオフ損失]の値のペアのリストを取得します。
        public DecimalValuePairCollection IcEswOffInfos
        {
            get
            {
                return _icEswOffInfos;
            }
        }

        // [コレクタ電流]-[FWD 逆回復損失]の値のペアのリストを取得します。
        public DecimalValuePairCollection IcErrInfos
        {
            get
            {
                return _icErrInfos;
            }
        }

        // [ゲート抵抗]-[ターンオン損失]の値のペアのリストを取得します。
        public DecimalValuePairCollection RgEswOnInfos
        {
            get
            {
                return _rgEswOnInfos;
            }
        }

        // [ゲート抵抗]-[ターンオフ損失]の値のペアのリストを取得します。
        public DecimalValuePairCollection RgEswOffInfos
        {
            get
            {
                return _rgEswOffInfos;
            }
        }

        // [ゲート抵抗]-[FWD 逆回復損失]の値のペアのリストを取得します。
        public DecimalValuePairCollection RgErrInfos
        {
            get
            {
                return _rgErrInfos;
            }
        }

        // [印加電圧]-[ターンオン損失]の値のペアのリストを取得します。
        public DecimalValuePairCollection VccEswOnInfos
        {
            get
            {
                return _vccEswOnInfos;
            }
        }

        // [印加電圧]-[ターンオフ損失]の値のペアのリストを取得します。
        public DecimalValuePairCollection VccEswOffInfos
        {
            get
            {
                return _vccEswOffInfos;
            }
        }

        // [印加電圧]-[FWD 逆回復損失]の値のペアのリストを取得します。
        public DecimalValuePairCollection VccErrInfos
        {
            get
            {
                return _vccErrInfos;
            }
        }

        // [機能素子]-[熱過渡インピーダンス曲線]の値のペアのリストを取得します。
        public DecimalValuePairCollection RthJcInfos
        {
            get
            {
                return _rthJcInfos;
            }
        }

        // [機能素子]-[熱過渡インピーダンス曲線、Hsが無い場合]の値のペアのリストを取得します
        public DecimalValuePairCollection RthJcHslessInfos
        {
            get
            {
                return _rthJcHslessInfos;
            }
        }

        // [機能素子]-[熱過渡インピーダンス曲線、Hsが無い場合]の値のペアのリストを取得します
        public DecimalValuePairCollection RthJaHslessInfos
        {
            get
            {
                return _rthJaHslessInfos;
            }
        }

        // チャネルの Vf をかならず使用するかどうかを示す値を取得または設定します。
        public bool UseVfForced
        {
            get;
            // When true, GetIcFromIcVf and GetVfFromIcVf use the Ic-Vf curve even for a MOSFET.
            set;
        }

        // A種類の場合trueを示す値を取得します。
        public bool IsUnited
        {
            get
            {
                // This is true only for MOSFET and RCIGBT. Every other SwitchingElement value,
                // including the default left by the constructor, gives false.
                if (SwitchingElement == SwitchingElement.MOSFET || SwitchingElement == SwitchingElement.RCIGBT)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

		// データを補正する
		public void Correct()
        {
            // Every step calls CorrectMinValues with decimal.Zero as the minimum. The three
            // gate-resistance collections are not part of this pass, and any exception from a step
            // stops the later steps.
            this.CorrectIcVceInfos();
            this.CorrectIcVfInfos();
            this.CorrectIdVsdOnInfos();

            this.CorrectIcEswOnInfos();
            this.CorrectIcEswOffInfos();
            this.CorrectIcErrInfos();

            this.CorrectVccEswOnInfos();
            this.CorrectVccEswOffInfos();
            this.CorrectVccErrInfos();

            this.CorrectRthJcInfos();
            this.CorrectRthJcHslessInfos();
            this.CorrectRthJaHslessInfos();
        }

        // [コレクタ電流]-[コレクタ・エミッタ間電圧]の値のペアのリストを補正します。
        private void CorrectIcVceInfos()
        {
            this.IcVceInfos.CorrectMinValues(decimal.Zero);
        }

        // [コレクタ電流]-[FWD 順電圧]の値のペアのリストを補正します。
        private void CorrectIcVfInfos()
        {
            this.IcVfInfos.CorrectMinValues(decimal.Zero);
        }

        // [ドレイン電流]-[ソース・ドレイン順電圧]の値のペアのリストを補正します。
        private void CorrectIdVsdOnInfos()
        {
            this.IdVsdOnInfos.CorrectMinValues(decimal.Zero);
        }

        // [コレクタ電流]-[ターンオン損失]の値のペアのリストを補正します。
        private void CorrectIcEswOnInfos()
        {
            this.IcEswOnInfos.CorrectMinValues(decimal.Zero);
        }

        // [コレクタ電流]-[ターンオフ損失]の値のペアのリストを補正します。
        private void CorrectIcEswOffInfos()
        {
            this.IcEswOffInfos.CorrectMinValues(decimal.Zero);
        }

        // [コレクタ電流]-[FWD 逆回復損失]の値のペアのリストを補正します。
        private void CorrectIcErrInfos()
        {
            this.IcErrInfos.CorrectMinValues(decimal.Zero);
        }

        // [印加電圧]-[ターンオン損失]の値のペアのリストを補正します。
        private void CorrectVccEswOnInfos()
        {
            this.VccEswOnInfos.CorrectMinValues(decimal.Zero);
        }

        // [印加電圧]-[ターンオフ損失]の値のペアのリストを補正します。
        private void CorrectVccEswOffInfos()
        {
            this.VccEswOffInfos.CorrectMinValues(decimal.Zero);
        }

        // [印加電圧]-[FWD 逆回復損失]の値のペアのリストを補正します。
        private void CorrectVccErrInfos()
        {
            this.VccErrInfos.CorrectMinValues(decimal.Zero);
        }

        // [機能素子]-[熱過渡インピーダンス曲線]。
        private void CorrectRthJcInfos()
        {
            this.RthJcInfos.CorrectMinValues(decimal.Zero);
        }

        // [機能素子]-[熱過渡インピーダンス曲線、Hsが無い場合]。
        private void CorrectRthJcHslessInfos()
        {
            this.RthJcHslessInfos.CorrectMinValues(decimal.Zero);
        }

        // [機能素子]-[熱過渡インピーダンス曲線、Hsが無い場合]。
        private void CorrectRthJaHslessInfos()
        {
            this.RthJaHslessInfos.CorrectMinValues(decimal.Zero);
        }

		// 補正を試みます
		public bool TryCorrect()
		{
			// The checks run in the same order as in Correct and stop at the first false.
			// Collections later in the order are then not touched at all.
			if (!this.TryCorrectIcVceInfos())
			{
				return false;
			}
			if (!this.TryCorrectIcVfInfos())
			{
				return false;
			}
			if (!this.TryCorrectIdVsdOnInfos())
			{
				return false;
			}
			if (!this.TryCorrectIcEswOnInfos())
			{
				return false;
			}
			if (!this.TryCorrectIcEswOffInfos())
			{
				return false;
			}
			if (!this.TryCorrectIcErrInfos())
			{
				return false;
			}
			if (!this.TryCorrectVccEswOnInfos())
			{
				return false;
			}
			if (!this.TryCorrectVccEswOffInfos())
			{
				return false;
			}
			if (!this.TryCorrectVccErrInfos())
			{
				return false;
			}
			if (!this.TryCorrectRthJcInfos())
			{
				return false;
			}
			if (!this.TryCorrectRthJcHslessInfos())
			{
				return false;
			}
			if (!this.TryCorrectRthJaHslessInfos())
			{
				return false;
			}
			return true;
		}

		// [コレクタ電流]-[コレクタ・エミッタ間電圧]の値のペアのリストを補正します。
		private bool TryCorrectIcVceInfos()
		{
			// This returns exactly what TryCorrectMinValues returned, so a failure here fails the
			// whole TryCorrect.
			if (!this.IcVceInfos.TryCorrectMinValues(decimal.Zero))
			{
				return false;
			}
			return true;
		}

		// [コレクタ電流]-[FWD 順電圧]の値のペアのリストを補正します。
		private bool TryCorrectIcVfInfos()
		{
			if (!this.IcVfInfos.TryCorrectMinValues(decimal.Zero))
			{
				return false;
			}
			return true;
		}

		// [ドレイン電流]-[ソース・ドレイン順電圧]の値のペアのリストを補正します。
		private bool TryCorrectIdVsdOnInfos()
		{
			// The result of TryCorrectMinValues is ignored here, so the drain-source curve can
			// never make TryCorrect fail.
			this.IdVsdOnInfos.TryCorrectMinValues(decimal.Zero);
			return true;
		}

		// [コレクタ電流]-[ターンオン損失]の値のペアのリストを補正します。
		private bool TryCorrectIcEswOnInfos()
		{
			if (!this.IcEswOnInfos.TryCorrectMinValues(decimal.Zero))
			{
				return false;
			}
			return true;
		}

		// [コレクタ電流]-[ターンオフ損失]の値のペアのリストを補正します。
		private bool TryCorrectIcEswOffInfos()
		{
			if (!this.IcEswOffInfos.TryCorrectMinValues(decimal.Zero))
			{
				return false;
			}
			return true;
		}

		// [コレクタ電流]-[FWD 逆回復損失]の値のペアのリストを補正します。
		private bool TryCorrectIcErrInfos()
		{
			if (!this.IcErrInfos.TryCorrectMinValues(decimal.Zero))
			{
				return false;
			}
			return true;
		}

		// [印加電圧]-[ターンオン損失]の値のペアのリストを補正します。
		private bool TryCorrectVccEswOnInfos()
		{
			if (!this.VccEswOnInfos.TryCorrectMinValues(decimal.Zero))
			{
				return false;
			}
			return true;
		}

		// [印加電圧]-[ターンオフ損失]の値のペアのリストを補正します。
		private bool TryCorrectVccEswOffInfos()
		{
			if (!this.VccEswOffInfos.TryCorrectMinValues(decimal.Zero))
			{
				return false;
			}
			return true;
		}

		// [印加電圧]-[FWD 逆回復損失]の値のペアのリストを補正します。
		private bool TryCorrectVccErrInfos()
		{
			if (!this.VccErrInfos.TryCorrectMinValues(decimal.Zero))
			{
				return false;
			}
			return true;
		}

		// [機能素子]-[熱過渡インピーダンス曲線]。
		private bool TryCorrectRthJcInfos()
		{
			// As with the drain-source curve, the outcome is discarded and true is returned. The
			// same holds for all three thermal curves.
			this.RthJcInfos.TryCorrectMinValues(decimal.Zero);
			return true;
		}

		// [機能素子]-[熱過渡インピーダンス曲線、Hsが無い場合]。
		private bool TryCorrectRthJcHslessInfos()
		{
			this.RthJcHslessInfos.TryCorrectMinValues(decimal.Zero);
			return true;
		}

		// [機能素子]-[熱過渡インピーダンス曲線、Hsが無い場合]。
		private bool TryCorrectRthJaHslessInfos()
		{
			this.RthJaHslessInfos.TryCorrectMinValues(decimal.Zero);
			return true;
		}

		// 指定した [コレクタ電流] から対応する [コレクタ・エミッタ間電圧] を求めます。
		public decimal GetIcFromIcVce(decimal vce)
        {
            // This takes a vce and returns what CalculateValue1 gives for it, the reverse
            // direction of GetVceFromIcVce.
            return this.IcVceInfos.CalculateValue1(vce);
        }

        // 指定した [コレクタ電流] から対応する [コレクタ・エミッタ間電圧] を求めます。
        public decimal GetVceFromIcVce(decimal ic)
        {
            // Every CalculateValue2 call in this class passes false except the one in
            // GetErrFromIcErr.
            return this.IcVceInfos.CalculateValue2(ic, false);
        }

        // 指定した [コレクタ電流] から対応する [FWD 順電圧] を求めます。
        public decimal GetIcFromIcVf(decimal vf)
        {
            // UseVfForced is checked first and selects the Ic-Vf curve. Otherwise a MOSFET uses
            // the Id-Vsd curve and every other element uses the Ic-Vf curve. GetVfFromIcVf follows
            // the same order.
            if (this.UseVfForced == true)
            {
                return this.IcVfInfos.CalculateValue1(vf);
            }

            if(this.SwitchingElement == SwitchingElement.MOSFET)
            {
                return this.IdVsdOnInfos.CalculateValue1(vf);
            }
            else
            {
                return this.IcVfInfos.CalculateValue1(vf);
            }
        }

        // 指定した [コレクタ電流] から対応する [FWD 順電圧] を求めます。
        public decimal GetVfFromIcVf(decimal ic)
        {
            if (this.UseVfForced == true)
            {
                return this.IcVfInfos.CalculateValue2(ic, false);
            }

            if (this.SwitchingElement == SwitchingElement.MOSFET)
            {
                return this.IdVsdOnInfos.CalculateValue2(ic, false);
            }
            else
            {
                return this.IcVfInfos.CalculateValue2(ic, false);
            }
        }

        // 指定された [ドレイン電流] から チャネル比 を計算して返します。
        public decimal GetChannelRatio(decimal ic)
        {
            // Only the drain-source curve's count is checked, and an empty one gives 0. Otherwise
            // ic must be nonzero, because decimal division by zero throws DivideByZeroException.
            if(this._idVsdOnInfos.Count == 0 ) 
            {
                return decimal.Zero;
            }

            // The Vsd that carries ic on the drain-source curve is fed to the Ic-Vf curve to get a
            // current at that voltage, and the ratio is the share of ic left over. Example: ic 100
            // and a current of 30 at that voltage give (100 - 30) / 100 = 0.7.
            decimal result = ( ic - this.IcVfInfos.CalculateValue1(this.IdVsdOnInfos.CalculateValue2(ic, false)) ) / ic;

            // The two clamps keep the ratio within 0 to 1. A current of 120 at that voltage would
            // give -0.2, which becomes 0. A negative ic can push the value above 1, which becomes
            // 1.
            result = (result > decimal.One ) ? decimal.One : result;
            result = (result < decimal.Zero) ? decimal.Zero : result;

            return result;
        }

        // 指定した [コレクタ電流] から対応する [ターンオン損失] を求めます。
        public decimal GetIcFromIcEswOn(decimal eswOn)
        {
            return this.IcEswOnInfos.CalculateValue1(eswOn);
        }

        // 指定した [コレクタ電流] から対応する [ターンオン損失] を求めます。
        public decimal GetEswOnFromIcEswOn(decimal ic)
        {
            return this.IcEswOnInfos.CalculateValue2(ic, false);
        }

        // 指定した [コレクタ電流] から対応する [ターンオフ損失] を求めます。
        public decimal GetIcFromIcEswOff(decimal eswOff)
        {
            return this.IcEswOffInfos.CalculateValue1(eswOff);
        }

        // 指定した [コレクタ電流] から対応する [ターンオフ損失] を求めます。
        public decimal GetEswOffFromIcEswOff(decimal ic)
        {
            return this.IcEswOffInfos.CalculateValue2(ic, false);
        }

        // 指定した [コレクタ電流] から対応する [FWD 逆回復損失] を求めます。
        public decimal GetIcFromIcErr(decimal err)
        {
            return this.IcErrInfos.CalculateValue1(err);
        }

        // 指定した [コレクタ電流] から対応する [FWD 逆回復損失] を求めます
        public decimal GetErrFromIcErr(decimal ic)
        {
            // This is the only CalculateValue2 call in the class that passes true.
            return this.IcErrInfos.CalculateValue2(ic, true);
        }

        // 指定した [ゲート抵抗] から対応する [ターンオン損失] を求めます。
        public decimal GetRgFromRgEswOn(decimal eswOn)
        {
            return this.RgEswOnInfos.CalculateValue1(eswOn);
        }

        // 指定した [ゲート抵抗] から対応する [ターンオン損失] を求めます。
        public decimal GetEswOnFromRgEswOn(decimal rg)
        {
            decimal useTargetRg;

            // A gate resistance below BaseInfo.RgOnMinValue is raised to that minimum before the
            // lookup, and larger values pass unchanged. Example: with a minimum of 5, rg 2 looks
            // up 5 and rg 8 looks up 8.
            if(rg < BaseInfo.RgOnMinValue ) {
                useTargetRg = BaseInfo.RgOnMinValue;
            } else {
                useTargetRg = rg;
            }

            return this.RgEswOnInfos.CalculateValue2(useTargetRg, false);
        }

        // 指定した [ゲート抵抗] から対応する [ターンオフ損失] を求めます。
        public decimal GetRgFromRgEswOff(decimal eswOff)
        {
            return this.RgEswOffInfos.CalculateValue1(eswOff);
        }

        // 指定した [ゲート抵抗] から対応する [ターンオフ損失] を求めます。
        public decimal GetEswOffFromRgEswOff(decimal rg)
        {
            decimal useTargetRg;

            // This is the same lower clamp as for turn-on, but against BaseInfo.RgOffMinValue.
            if (rg < BaseInfo.RgOffMinValue)
            {
                useTargetRg = BaseInfo.RgOffMinValue;
            }
            else
            {
                useTargetRg = rg;
            }

            return this.RgEswOffInfos.CalculateValue2(useTargetRg, false);
        }

        // 指定した [ゲート抵抗] から対応する [FWD 逆回復損失] を求めます。
        public decimal GetRgFromRgErr(decimal err)
        {
            return this.RgErrInfos.CalculateValue1(err);
        }

        // 指定した [ゲート抵抗] から対応する [FWD 逆回復損失] を求めます
        public decimal GetErrFromRgErr(decimal rg, bool forced=false)
        {
            // With forced set, the limits are skipped and rg goes straight to
            // CalculateValue_RgErr.
            if (forced) {
                return this.RgErrInfos.CalculateValue_RgErr(rg);
            }

            decimal useTargetRg;
            // Only the upper limit changes the value. An rg above BaseInfo.RgErrMaxValue becomes
            // that maximum, while an rg below RgErrMinValue passes through as is, the same as an
            // in-range value. Example: with a maximum of 20, rg 30 looks up 20; with a minimum of
            // 5, rg 2 looks up 2.
            if (rg < BaseInfo.RgErrMinValue)
            {
                useTargetRg = rg;
            }
            else if (BaseInfo.RgErrMaxValue < rg)
            {
                useTargetRg = BaseInfo.RgErrMaxValue;
            }
            else
            {
                useTargetRg = rg;
            }

            return this.RgErrInfos.CalculateValue_RgErr(useTargetRg);
        }

        // 指定した [印加電圧] から対応する [ターンオン損失] を求めます。
        public decimal GetVccFromVccEswOn(decimal eswOn)
        {
            return this.VccEswOnInfos.CalculateValue1(eswOn);
        }

        // 指定した [印加電圧] から対応する [ターンオン損失] を求めます。
        public decimal GetEswOnFromVccEswOn(decimal vcc)
        {
            return this.VccEswOnInfos.CalculateValue2(vcc, false);
        }

        // 指定した [印加電圧] から対応する [ターンオフ損失] を求めます。
        public decimal GetVccFromVccEswOff(decimal eswOff)
        {
            return this.VccEswOffInfos.CalculateValue1(eswOff);
        }

        // 指定した [印加電圧] から対応する [ターンオフ損失] を求めます。
        public decimal GetEswOffFromVccEswOff(decimal vcc)
        {
            return this.VccEswOffInfos.CalculateValue2(vcc, false);
        }

        // 指定した [印加電圧] から対応する [FWD 逆回復損失] を求めます。
        public decimal GetVccFromVccErr(decimal err)
        {
            return this.VccErrInfos.CalculateValue1(err);
        }

        // 指定した [印加電圧] から対応する [FWD 逆回復損失] を求めます
        public decimal GetErrFromVccErr(decimal vcc)
        {
            return this.VccErrInfos.CalculateValue2(vcc, false);
        }

        // 指定した ジャンクションとケース間のインピーダンスの時間経過から、温度変化を求める
        public decimal GetTimeFromRthJc(decimal Zth)
        {
            // The Zth argument goes to CalculateValue1, the reverse direction of GetZthFromRthJc,
            // which calls CalculateValue2(Time, false).
            return this.RthJcInfos.CalculateValue1(Zth);
        }

        // 指定した 温度変化から 指定した ジャンクションとケース間のインピーダンスの時間経過を求める
        public decimal GetZthFromRthJc(decimal Time)
        {
            return this.RthJcInfos.CalculateValue2(Time, false);
        }

        // 指定した ジャンクションからケースのインピーダンスの時間経過から、温度変化を求める Hsが無い場合
        public decimal GetTimeFromRthJcHsless(decimal Zth)
        {
            // This is the same pair of calls as for RthJcInfos, made on RthJcHslessInfos.
            return this.RthJcHslessInfos.CalculateValue1(Zth);
        }

        // 指定した ジャンクションからケースのインピーダンスの時間経過から、温度変化を求める Hsが無い場合
        public decimal GetZthFromRthJcHsless(decimal Time)
        {
            return this.RthJcHslessInfos.CalculateValue2(Time, false);
        }

        // 指定した ジャンクションからケースのインピーダンスの時間経過から、温度変化を求める Hsが無い場合
        public decimal GetTimeFromRthJaHsless(decimal Zth)
        {
            // This is the same pair of calls again, made on RthJaHslessInfos.
            return this.RthJaHslessInfos.CalculateValue1(Zth);
        }

        // 指定した ジャンクションからケースのインピーダンスの時間経過から、温度変化を求める Hsが無い場合
        public decimal GetZthFromRthJaHsless(decimal Time)
        {
            return this.RthJaHslessInfos.CalculateValue2(Time, false);
        }
    }

    // モジュール データのモジュール シリーズを表現します。
    public class ModuleSeriesEntity
    {
        // フィールド
        private string _name;                                       // 名前
        private ModuleDivisionEntity _owningDivision;               // シリーズが属する部
        private List<ModuleEntity> _modules = null;                 // モジュールリスト
        private IList<ModuleEntity> _ifModules = null;              // モジュールリストのIFアクセス用コレクション

        // インスタンスを初期化します。
        public ModuleSeriesEntity(string name, ModuleDivisionEntity owningDivision)
        {
            // モジュールリスト
            // リストを初期化します。
            _modules = new List<ModuleEntity>();
            // Modules is a live read-only view, and AddModule is the only way to fill it.
            // ModuleDataEntity.RegisterModule does not add here.
            _ifModules = new ReadOnlyCollection<ModuleEntity>(_modules);

            // プロパティを初期化します。
            this.Name = name;
            // The division is stored without a null check. ModuleDivisionEntity.AddSeries passes
            // itself here.
            this.OwningDivision = owningDivision;
        }

        // 名前を取得します。
        public string Name
        {
            get
            {
                return _name;
            }

            private set
            {
                // null をセットしてはいけません。
                if (value == null)
                {
                    throw new ArgumentNullException("Name");
                }

                // 同じ値をセットした場合は何もしません。
                if (value == _name)
                {
                    return;
                }

                _name = value;
            }
        }

        // 部を取得します。
        public ModuleDivisionEntity OwningDivision
        {
            get
            {
                return _owningDivision;
            }

            private set
            {
                // 同じ値をセットした場合は何もしません。
                if (value == _owningDivision)
                {
                    return;
                }

                _owningDivision = value;
            }
        }

        // モジュールリストを取得します。
        public IList<ModuleEntity> Modules
        {
            get
            {
                return _ifModules;
            }
        }

        // モジュールリストにモジュールを追加します。
        public ModuleEntity AddModule(string moduleName)
        {
            // moduleName が null の場合は例外をスローします。
            if (moduleName == null)
            {
                throw new ArgumentNullException("moduleName");
            }

            // 指定した名前のモジュールが既に存在する場合は例外をスローします。
            if (this.FindModule(moduleName) != null)
            {
                // Names are unique only within this series. The new module is created with this
                // series as its owner but is not yet in any ModuleDataEntity, so RegisterModule
                // must still be called before the catalogue's lookups can find it.
                throw new ArgumentException("同じ名前のモジュールが、既に存在します。", "moduleName");
            }

            // モジュールを新規作成します。
            ModuleEntity newModule = new ModuleEntity(moduleName, this);

            // 新規作成したモジュールをリストに追加します。
            _modules.Add(newModule);


            // 新規作成したモジュールを返します。
            return newModule;
        }

        // モジュールリストから指定した名前のモジュールを検索します。
        private ModuleEntity FindModule(string moduleName)
        {
            // List.Find returns null on no match, and names are compared with ==, which is ordinal
            // and case-sensitive.
            return _modules.Find(
                delegate(ModuleEntity item)
                {
                    return item.Name == moduleName;
                });
        }
    }

    // モジュールの選択条件を表現します。
    public class SelectModuleCriteria
    {
        // 1in1セグメントを含める場合は true をセットします。
        public bool IncludeOneInOneSegment
        {
            // Each flag is an auto-property that starts false, so a fresh criteria object includes
            // no segment until flags are set.
            get;
            set;
        }

        // 1in1 grade up -ダイオードセグメントを含める場合は true をセットします。
        public bool IncludeOneInOneDiodeSegment
        {
            get;
            set;
        }

        // 2in1セグメントを含める場合は true をセットします。
        public bool IncludeTwoInOneSegment
        {
            get;
            set;
        }

        // 2in1(C-common)セグメントを含める場合は true をセットします。
        public bool IncludeTwoInOneCCommonSegment
        {
            get;
            set;
        }

        // 2in1(E-common)セグメントを含める場合は true をセットします。
        public bool IncludeTwoInOneECommonSegment
        {
            get;
            set;
        }

        // 2in1 grade up -ダイオードセグメントを含める場合は true をセットします。
        public bool IncludeTwoInOneDiodeSegment
        {
            get;
            set;
        }

        // チョッパH-IGBTセグメントを含める場合は true をセットします。
        public bool IncludeChopperH_IGBTSegment
        {
            // The H-IGBT and L-IGBT flags correspond to the two segments that FindChopperLower
            // pairs as upper and lower arm.
            get;
            set;
        }

        // チョッパL-IGBTセグメントを含める場合は true をセットします。
        public bool IncludeChopperL_IGBTSegment
        {
            get;
            set;
        }

        // チョッパD分離 grade up -ダイオードセグメントを含める場合は true をセットします。
        public bool IncludeChopperDSeparateSegment
        {
            get;
            set;
        }

        // 4in1セグメントを含める場合は true をセットします。
        public bool IncludeFourInOneSegment
        {
            get;
            set;
        }

        // 4in1+1セグメントを含める場合は true をセットします。
        public bool IncludeFourInOneWithOneChopperSegment
        {
            get;
            set;
        }

        // 4in1+2セグメントを含める場合は true をセットします。
        public bool IncludeFourInOneWithTwoChopperSegment
        {
            get;
            set;
        }

        // 4in1(T-type)INVセグメントを含める場合は true をセットします。
        public bool IncludeFourInOneTtypeINVSegment
        {
            // The T-type INV and AC-SW flags are separate, matching the two segments that
            // FindFourInOneTtypeLower pairs.
            get;
            set;
        }

        // 4in1(T-type)AC-SWセグメントを含める場合は true をセットします。
        public bool IncludeFourInOneTtypeACSWSegment
        {
            get;
            set;
        }

        // 6in1セグメントを含める場合は true をセットします。
        public bool IncludeSixInOneSegment
        {
            get;
            set;
        }

        // 7in1セグメントを含める場合は true をセットします。
        public bool IncludeSevenInOneSegment
        {
            get;
            set;
        }

        // CIBセグメントを含める場合は true をセットします。
        public bool IncludeCIBSegment
        {
            get;
            set;
        }
    }
}
