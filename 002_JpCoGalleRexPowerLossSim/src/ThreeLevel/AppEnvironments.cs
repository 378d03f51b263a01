/*
 * Holds process-wide application state and constants as static members: paths beside the entry
 * executable, file extensions and dialog filters, registry names, limits, and flags read from user
 * environment variables. Initialize must run once at startup before the rest is relied on. It sets
 * the thread's UI culture, reads the two simulation flags, and loads module data from the
 * encrypted module file, zeroing each module's thermal contact resistance when the simulation flag
 * is on. The expiry check counts the days between the executing assembly file's creation time and
 * a window of AppValidDays ending at the stored launch date.
 */
using Jp.Co.GalleRex.PowerLossSim.IO;
using Jp.Co.GalleRex.PowerLossSim.Models;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties;
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel
{
    /// <summary>
    /// アプリケーションの環境情報クラスです。
    /// </summary>
    public static class AppEnvironments
    {
        /// <summary>
        /// Null until LoadModuleData replaces it with a new entity, which stays in place even when
        /// reading fails.
        /// </summary>
        private static ModuleDataEntity __moduleData;
        private static bool __useMileriaSimulation;
        private static bool __canChangeAllTrConditions;
        /// <summary>
        /// Captured once by the static constructor, so the expiry calculation is measured from the
        /// launch day rather than the current day.
        /// </summary>
        private static DateTime __executedDateTime;
        /// <summary>
        /// Set from the registry by AppSettings.LoadIsEliminateNonRecommend and written back by
        /// AppSettings.SaveIsEliminateNonRecommend; false until then.
        /// </summary>
        private static bool _isEliminateNonRecommend;

        /// <summary>
        /// <see cref="AppEnvironments"/> クラスの静的コンストラクタです。
        /// </summary>
        static AppEnvironments()
        {
            // Gives every flag a known value before Initialize runs; the simulation flags stay
            // false if Initialize is never called.
            ModuleData = null;
            UseMileriaSimulation = false;
            CanChangeAllTrConditions = false;
            ExecutedDateTime = DateTime.Now;
        }

        /// <summary>
        /// アプリケーションタイトルを取得します。
        /// </summary>
        public static string AppTitle
        {
            get { return Resources.App_Title; }
        }

        /// <summary>
        /// アプリケーションタイトルとバージョンを組み合せた文字列を取得します。
        /// </summary>
        public static string AppTitleWithVersion
        {
            get
            {
                FileVersionInfo info = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
                return string.Format(Resources.App_TitleWithVersion, info.FileMajorPart.ToString() + "." + info.FileMinorPart.ToString() + "." + info.FileBuildPart.ToString());
            }
        }

        /// <summary>
        /// アプリケーションの有効期限を取得します。
        /// ここで返す日数は、アプリケーションを起動したタイミングでの有効日数であり、
        /// アプリケーションの起動時間が経過すると <see cref="AppRemainDays"/> の値と乖離が生じます。
        /// </summary>
        public static Int32 AppValidDays
        {
            get
            {
                return 730;
            }
        }

        /// <summary>
        /// アプリケーションの有効期限の残日数を取得します。
        /// <para>アプリケーションの有効期限の残日数は、汎用ファイルのバージョン差のみでは特定が難しいため、
        /// アプリケーションのビルド日時を取得し、数えることによって特定する。</para>
        /// </summary>
        public static Int32 AppRemainDays
        {
            get
            {
                // ビルド日時を取得することで、アプリケーションインストール日とする。
                // https://stackoverflow.com/questions/1600962/displaying-the-build-date?noredirect=1&lq=1
                DateTime buildDate = File.GetCreationTime(Assembly.GetExecutingAssembly().Location);
                // The window starts AppValidDays before midnight of the launch date; the result is
                // how far the assembly file's creation time lies after that start, in whole days.
                DateTime executedDate = AppEnvironments.ExecutedDateTime.Date;
                DateTime validSince = executedDate.AddDays(-1 * AppValidDays);
                // Example: a file created 10 days before launch, at 15:00, gives 720 days 15
                // hours, so 720; a file created 730 or more days before launch gives 0 or less.
                return (buildDate - validSince).Days;
            }
        }

        /// <summary>
        /// アプリケーションが有効期間であるかどうかを取得する。
        /// </summary>
        public static bool IsAppValid
        {
            // Zero remaining days counts as expired, so a file created on the day exactly
            // AppValidDays before launch already fails the check.
            get { return 0 < AppRemainDays; }
        }

        /// <summary>
        /// 言語名を取得します。
        /// </summary>
        public static string LanguageName
        {
            // Two-letter code of the current UI culture, so after SetUiCulture selects "zh-CN"
            // this returns "zh".
            get { return Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName; }
        }

        /// <summary>
        /// モジュールデータを取得または設定します。
        /// </summary>
        public static ModuleDataEntity ModuleData
        {
            get { return __moduleData; }
            set { __moduleData = value; }
        }

        /// <summary>
        /// シミュレータを使用するかどうかを示す値を取得します。
        /// </summary>
        public static bool UseMileriaSimulation
        {
            get { return __useMileriaSimulation; }
            // The flags have private setters, so they change only through Initialize's helpers.
            private set { __useMileriaSimulation = value; }
        }

        /// <summary>
        /// アプリケーション上ですべてのデバイスパラメータの変更を行いたい場合はTrue。
        /// </summary>
        public static bool CanChangeAllTrConditions
        {
            get { return __canChangeAllTrConditions; }
            private set { __canChangeAllTrConditions = value; }
        }

        /// <summary>
        /// アプリケーションが実行された日時を取得します。
        /// </summary>
        public static DateTime ExecutedDateTime
        {
            get { return __executedDateTime; }
            private set { __executedDateTime = value; }
        }

        /// <summary>
        /// Public read-write, filled from the registry by AppSettings.Load and stored back by
        /// AppSettings.Save.
        /// </summary>
        public static bool IsEliminateNonRecommend
        {
            get { return _isEliminateNonRecommend; }
            set { _isEliminateNonRecommend = value; }
        }

        /// <summary>
        /// メインウィンドウのメニューから開くことができる設計ファイルデータ数の最大値を取得します。
        /// </summary>
        public static int RecentDesignMaxCount
        {
            // Upper bound on recent paths AppSettings keeps and stores as registry values Design1
            // to Design3.
            get { return 3; }
        }

        /// <summary>
        /// 並列計算が動作する最大数。
        /// </summary>
        public static int ConcurrentDesignMaxCount
        {
            get { return 10; }
        }

        /// <summary>
        /// レジストリのサブキー名を取得します。
        /// </summary>
        public static string RegistrySubKeyName
        {
            // Subkey opened under HKEY_CURRENT_USER by AppSettings; it holds the recent design
            // paths and the non-recommend setting.
            get { return @"Software\3LevelLossSimurator"; }
        }

        /// <summary>
        /// 推奨外品の取り扱いに関する設定を記録する際のレジストリ値名を取得します。
        /// </summary>
        public static string IsEliminateNonRecommendKeyName
        {
            get { return @"IsEliminateNonRecommendKey"; }
        }

        /// <summary>
        /// モジュールデータファイルのパスを取得します。
        /// </summary>
        public static string ModuleDataFilePath
        {
            // These paths are built on GetExecutableFolderPath, so they point at the entry
            // assembly's folder, not the current working directory.
            get { return Path.Combine(AppEnvironments.GetExecutableFolderPath(), "modules.dll"); }
        }

        /// <summary>
        /// 英語のガイドファイルのパスを取得します。
        /// </summary>
        public static string EnGuideFilePath
        {
            get { return Path.Combine(AppEnvironments.GetExecutableFolderPath(), "manual_en.pdf"); }
        }

        /// <summary>
        /// 日本語のガイドファイルのパスを取得します。
        /// </summary>
        public static string JaGuideFilePath
        {
            get { return Path.Combine(AppEnvironments.GetExecutableFolderPath(), "manual_ja.pdf"); }
        }

        /// <summary>
        /// 設計ファイルの拡張子を取得します。
        /// </summary>
        public static string DesignFileExtension
        {
            get { return ".xml"; }
        }

        /// <summary>
        /// 2レベル時の設計ファイルの拡張子を取得します。
        /// </summary>
        public static string DesignFileExtensionAsTwoLevel
        {
            // Same value as DesignFileExtension, so two-level and three-level design files share
            // the ".xml" extension and filter.
            get { return ".xml"; }
        }

        /// <summary>
        /// 設計ファイルのファイルダイアログ用フィルタを取得します。
        /// </summary>
        public static string DesignFileFilter
        {
            // Produces "description (*.xml)|*.xml": the part before "|" is shown in the dialog and
            // the part after is the match pattern.
            get { return string.Format("{0} (*{1})|*{1}", Resources.FileType_DesignFile, AppEnvironments.DesignFileExtension); }
        }

        /// <summary>
        /// 2レベル時の設計ファイルのファイルダイアログ用フィルタを取得します。
        /// </summary>
        public static string DesignFileFilterAsTwoLevel
        {
            get { return string.Format("{0} (*{1})|*{1}", Resources.FileType_DesignFile, AppEnvironments.DesignFileExtensionAsTwoLevel); }
        }

        /// <summary>
        /// グラフ画像ファイルの拡張子を取得します。
        /// </summary>
        public static string PngGraphFileExtension
        {
            get { return ".png"; }
        }

        /// <summary>
        /// 既定グラフ画像ファイルのファイル名書式を取得します。
        /// </summary>
        public static string DefaultPngGraphFileNameFormat
        {
            // The resource format string followed by ".png"; the CSV and design name formats
            // follow the same pattern.
            get { return Resources.FileNameFormat_PngGraphFile + AppEnvironments.PngGraphFileExtension; }
        }

        /// <summary>
        /// PNG画像ファイルのファイルダイアログ用フィルタを取得します。
        /// </summary>
        public static string PngGraphFileFilter
        {
            get { return string.Format("{0} (*{1})|*{1}", Resources.FileType_PngGraphFile, AppEnvironments.PngGraphFileExtension); }
        }

        /// <summary>
        /// CSV結果ファイルの拡張子を取得します。
        /// </summary>
        public static string CsvResultFileAndGraphFileExtension
        {
            get { return ".csv"; }
        }

        /// <summary>
        /// 既定CSV結果ファイルとグラフファイルのファイル名書式を取得します。
        /// </summary>
        public static string DefaultCsvResultFileAndGraphFileNameFormat
        {
            get { return Resources.FileNameFormat_CsvResultFileAndGraphFile; }
        }

        /// <summary>
        /// 既定CSV結果ファイルのファイル名書式を取得します。
        /// </summary>
        public static string CsvResultFileNameFormat
        {
            get { return Resources.FileNameFormat_CsvResultFile; }
        }

        /// <summary>
        /// 既定CSVグラフファイルのファイル名書式を取得します。
        /// </summary>
        public static string CsvGraphFileNameFormat
        {
            get { return Resources.FileNameFormat_CsvGraphFile; }
        }

        /// <summary>
        /// CSVファイルのファイルダイアログ用フィルタを取得します。
        /// </summary>
        public static string CsvResultFileFilter
        {
            get { return string.Format("{0} (*{1})|*{1}", Resources.FileType_CsvResultFileAndGraphFile, AppEnvironments.CsvResultFileAndGraphFileExtension); }
        }

        /// <summary>
        /// 既定設計ファイルのファイル名書式を取得します。
        /// </summary>
        public static string DefaultDesignFileNameFormat
        {
            get { return Resources.FileNameFormat_DesignFile + AppEnvironments.DesignFileExtension; }
        }

        /// <summary>
        /// 2レベル時の既定設計ファイルのファイル名書式を取得します。
        /// </summary>
        public static string DefaultDesignFileNameFormatAsTwoLevel
        {
            get { return Resources.FileNameFormat_DesignFile + AppEnvironments.DesignFileExtensionAsTwoLevel; }
        }

        /// <summary>
        /// アプリケーションのコンテキストを初期化し、
        /// アプリケーションを利用する場合に必要な情報を取得する処理を実行します。
        /// </summary>
        /// <returns>処理結果</returns>
        public static LogicResult Initialize()
        {
            // Order matters: the culture is set first, and the simulation flag must be set before
            // LoadModuleData, which reads it to decide whether to zero thermal resistance.
            SetUiCulture();
            SetUseMileriaSimulation();
            SetCanChangeAllTrConditions();
            // A read failure returns failure with error ID "E0000", which EntryPoint turns into a
            // message through ResourceUtility.GetMessage.
            if (!LoadModuleData()) { return LogicResult.CreateFailed("E0000"); }
            return LogicResult.CreateSucceeded();
        }

        /// <summary>
        /// モジュールデータの取得を試行します。
        /// </summary>
        /// <returns>取得できた場合は true。それ以外は false。</returns>
        private static bool LoadModuleData()
        {
            // A fresh entity replaces any previous one before reading, so ModuleData is non-null
            // even when the read fails.
            ModuleData = new ModuleDataEntity();
            var reader = new ModuleDataFileReader();
            if (!reader.ReadWithDecrypt(ModuleDataFilePath, ModuleData)) { return false; }

            // シミュレーター利用時は熱抵抗値を0にする
            if (UseMileriaSimulation)
            {
                foreach (var module in ModuleData.Modules)
                {
                    // Applied to every loaded module whenever the simulation flag is set.
                    module.BaseInfo.ThermalContactResistanceValue = 0.0M;
                }
            }
            return true;
        }

        /// <summary>
        /// プライマリの言語を設定します。
        /// </summary>
        private static void SetUiCulture()
        {
            // Only the user-level variable is read; an unset variable gives null, which the switch
            // sends to the English default along with any unlisted value.
            string culture = Environment.GetEnvironmentVariable("POWER_LOSS_3LEVEL_LANG", EnvironmentVariableTarget.User);
            switch (culture)
            {
                // Codes are matched case-sensitively, so "pt" in lower case also falls through to
                // English; "JP" maps to "ja" and "CH" to "zh-CN".
                case "PT":
                     System.Threading.Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfoByIetfLanguageTag("pt"); // ポルトガル語
                     break;

                case "JP":
                    Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfoByIetfLanguageTag("ja"); // 日本語
                    break;
                case "DE":
                     Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfoByIetfLanguageTag("de"); // ドイツ語
                    break;
                case "ES":
                    Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfoByIetfLanguageTag("es"); // スペイン語
                    break;
                case "CH":
                     Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfoByIetfLanguageTag("zh-CN"); // 中国語
                    break;
                case "KO":
                     Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfoByIetfLanguageTag("ko"); // 韓国語
                    break;
                case "EN":
                default:
                    Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfoByIetfLanguageTag("en"); // 英語
                    break;
            }
        }

        /// <summary>
        /// シミュレーターの使用フラグを設定します。
        /// </summary>
        private static void SetUseMileriaSimulation()
        {
            // Only the exact value "T" enables simulation; "t", "True" or an unset variable leave
            // it false.
            UseMileriaSimulation = (Environment.GetEnvironmentVariable("USE_MILERIA_SIMULATION", EnvironmentVariableTarget.User) == "T") ? true : false;
        }

        /// <summary>
        /// アプリケーション上ですべてのデバイスパラメータの変更を行いたい場合はTrue。
        /// </summary>
        private static void SetCanChangeAllTrConditions()
        {
            // Same rule as the simulation flag: only "T" in the user-level USE_MILERIA_TRRGONOFF
            // variable turns it on.
            CanChangeAllTrConditions = (Environment.GetEnvironmentVariable("USE_MILERIA_TRRGONOFF", EnvironmentVariableTarget.User) == "T") ? true : false;
        }

        /// <summary>
        /// 実行ファイルが格納されているフォルダ名を取得します。
        /// </summary>
        private static string GetExecutableFolderPath()
        {
            Assembly entry = Assembly.GetEntryAssembly();
            // Returns null when there is no entry assembly.
            if (entry == null) { return null; }
            return Path.GetDirectoryName(entry.Location);
        }
    }
}
