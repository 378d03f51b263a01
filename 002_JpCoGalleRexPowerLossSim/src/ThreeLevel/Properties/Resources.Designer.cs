namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder によって自動生成されました
    // クラスがメンバーの追加または削除を行う場合は、.ResX ファイルを編集して、
    // /str オプションを指定して ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての資源ルックアップの
        ///   現在のスレッドの CurrentUICulture プロパティを上書きします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string AboutDialog {
            get {
                return ResourceManager.GetString("AboutDialog", resourceCulture);
            }
        }
        
        internal static string AboutDialog_lblCopyright2 {
            get {
                return ResourceManager.GetString("AboutDialog_lblCopyright2", resourceCulture);
            }
        }
        
        internal static string AboutDialog_lblDataVersion {
            get {
                return ResourceManager.GetString("AboutDialog_lblDataVersion", resourceCulture);
            }
        }
        
        internal static string AboutDialog_lblProgramVersion {
            get {
                return ResourceManager.GetString("AboutDialog_lblProgramVersion", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap AcceptedImage {
            get {
                object obj = ResourceManager.GetObject("AcceptedImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Icon App {
            get {
                object obj = ResourceManager.GetObject("App", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static string App_Title {
            get {
                return ResourceManager.GetString("App_Title", resourceCulture);
            }
        }
        
        internal static string App_TitleWithVersion {
            get {
                return ResourceManager.GetString("App_TitleWithVersion", resourceCulture);
            }
        }
        
        internal static System.Drawing.Icon AppIcon {
            get {
                object obj = ResourceManager.GetObject("AppIcon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static string AppNoteStandardUrlEn {
            get {
                return ResourceManager.GetString("AppNoteStandardUrlEn", resourceCulture);
            }
        }
        
        internal static string AppNoteStandardUrlJa {
            get {
                return ResourceManager.GetString("AppNoteStandardUrlJa", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap ChopperBoostImage_00 {
            get {
                object obj = ResourceManager.GetObject("ChopperBoostImage_00", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ChopperBoostImage_10 {
            get {
                object obj = ResourceManager.GetObject("ChopperBoostImage_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ChopperBoostImage_20 {
            get {
                object obj = ResourceManager.GetObject("ChopperBoostImage_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ChopperCircuit_Boost {
            get {
                object obj = ResourceManager.GetObject("ChopperCircuit_Boost", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ChopperCircuit_Down_Motor {
            get {
                object obj = ResourceManager.GetObject("ChopperCircuit_Down_Motor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ChopperDownMotorLockImage_00 {
            get {
                object obj = ResourceManager.GetObject("ChopperDownMotorLockImage_00", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ChopperDownMotorLockImage_10 {
            get {
                object obj = ResourceManager.GetObject("ChopperDownMotorLockImage_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ChopperDownMotorLockImage_20 {
            get {
                object obj = ResourceManager.GetObject("ChopperDownMotorLockImage_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CircuitCtrl_btnSelectModule {
            get {
                return ResourceManager.GetString("CircuitCtrl_btnSelectModule", resourceCulture);
            }
        }
        
        internal static string CircuitCtrl_btnSelectTopology {
            get {
                return ResourceManager.GetString("CircuitCtrl_btnSelectTopology", resourceCulture);
            }
        }
        
        internal static string CircuitCtrl_chkComplementalAction {
            get {
                return ResourceManager.GetString("CircuitCtrl_chkComplementalAction", resourceCulture);
            }
        }
        
        internal static string CircuitCtrl_chkSynchronousRectifier {
            get {
                return ResourceManager.GetString("CircuitCtrl_chkSynchronousRectifier", resourceCulture);
            }
        }
        
        internal static string CircuitCtrl_lblModulePValue {
            get {
                return ResourceManager.GetString("CircuitCtrl_lblModulePValue", resourceCulture);
            }
        }
        
        internal static string CircuitCtrl_lblSinusoidalMessage {
            get {
                return ResourceManager.GetString("CircuitCtrl_lblSinusoidalMessage", resourceCulture);
            }
        }
        
        internal static string CircuitCtrl_lblTempData {
            get {
                return ResourceManager.GetString("CircuitCtrl_lblTempData", resourceCulture);
            }
        }
        
        internal static string CircuitName_Chopper {
            get {
                return ResourceManager.GetString("CircuitName_Chopper", resourceCulture);
            }
        }
        
        internal static string CircuitName_Others {
            get {
                return ResourceManager.GetString("CircuitName_Others", resourceCulture);
            }
        }
        
        internal static string CircuitName_Sinusoidal {
            get {
                return ResourceManager.GetString("CircuitName_Sinusoidal", resourceCulture);
            }
        }
        
        internal static string CircuitName_SixSteps {
            get {
                return ResourceManager.GetString("CircuitName_SixSteps", resourceCulture);
            }
        }
        
        internal static string CircuitName_ThreePhaseAnpc {
            get {
                return ResourceManager.GetString("CircuitName_ThreePhaseAnpc", resourceCulture);
            }
        }
        
        internal static string CircuitName_ThreePhaseNpcType1 {
            get {
                return ResourceManager.GetString("CircuitName_ThreePhaseNpcType1", resourceCulture);
            }
        }
        
        internal static string CircuitName_ThreePhaseNpcType2 {
            get {
                return ResourceManager.GetString("CircuitName_ThreePhaseNpcType2", resourceCulture);
            }
        }
        
        internal static string ConditionCtrl_chkComplimentalAction {
            get {
                return ResourceManager.GetString("ConditionCtrl_chkComplimentalAction", resourceCulture);
            }
        }
        
        internal static string ConditionCtrl_chkKeepValues {
            get {
                return ResourceManager.GetString("ConditionCtrl_chkKeepValues", resourceCulture);
            }
        }
        
        internal static string ConditionCtrl_chkSynchronousRectifier {
            get {
                return ResourceManager.GetString("ConditionCtrl_chkSynchronousRectifier", resourceCulture);
            }
        }
        
        internal static string ConditionCtrl_grpCommon {
            get {
                return ResourceManager.GetString("ConditionCtrl_grpCommon", resourceCulture);
            }
        }
        
        internal static string ConditionCtrl_grpRthMain {
            get {
                return ResourceManager.GetString("ConditionCtrl_grpRthMain", resourceCulture);
            }
        }
        
        internal static string ConditionCtrl_grpTr {
            get {
                return ResourceManager.GetString("ConditionCtrl_grpTr", resourceCulture);
            }
        }
        
        internal static string ConditionCtrl_lblDutyValue {
            get {
                return ResourceManager.GetString("ConditionCtrl_lblDutyValue", resourceCulture);
            }
        }
        
        internal static string ConditionCtrl_lblFcValue {
            get {
                return ResourceManager.GetString("ConditionCtrl_lblFcValue", resourceCulture);
            }
        }
        
        internal static string ConditionCtrl_lblFoValue {
            get {
                return ResourceManager.GetString("ConditionCtrl_lblFoValue", resourceCulture);
            }
        }
        
        internal static string ConditionCtrl_lblIiValue {
            get {
                return ResourceManager.GetString("ConditionCtrl_lblIiValue", resourceCulture);
            }
        }
        
        internal static string ConditionCtrl_lblIoValue {
            get {
                return ResourceManager.GetString("ConditionCtrl_lblIoValue", resourceCulture);
            }
        }
        
        internal static string ConditionCtrl_lblMValue {
            get {
                return ResourceManager.GetString("ConditionCtrl_lblMValue", resourceCulture);
            }
        }
        
        internal static string ConditionCtrl_lblPfValue {
            get {
                return ResourceManager.GetString("ConditionCtrl_lblPfValue", resourceCulture);
            }
        }
        
        internal static string ConditionCtrl_lblRgOffValue {
            get {
                return ResourceManager.GetString("ConditionCtrl_lblRgOffValue", resourceCulture);
            }
        }
        
        internal static string ConditionCtrl_lblRgOnValue {
            get {
                return ResourceManager.GetString("ConditionCtrl_lblRgOnValue", resourceCulture);
            }
        }
        
        internal static string ConditionCtrl_lblRthCSValue {
            get {
                return ResourceManager.GetString("ConditionCtrl_lblRthCSValue", resourceCulture);
            }
        }
        
        internal static string ConditionCtrl_lblRthDiValue {
            get {
                return ResourceManager.GetString("ConditionCtrl_lblRthDiValue", resourceCulture);
            }
        }
        
        internal static string ConditionCtrl_lblRthTrValue {
            get {
                return ResourceManager.GetString("ConditionCtrl_lblRthTrValue", resourceCulture);
            }
        }

        internal static string ConditionCtrl_lblSelectModule {
            get {
                return ResourceManager.GetString("ConditionCtrl_lblSelectModule", resourceCulture);
            }
        }
        
        internal static string ConditionCtrl_lblTcValue {
            get {
                return ResourceManager.GetString("ConditionCtrl_lblTcValue", resourceCulture);
            }
        }
        
        internal static string ConditionCtrl_lblTcValue2 {
            get {
                return ResourceManager.GetString("ConditionCtrl_lblTcValue2", resourceCulture);
            }
        }
        
        internal static string ConditionCtrl_lblTcValue3 {
            get {
                return ResourceManager.GetString("ConditionCtrl_lblTcValue3", resourceCulture);
            }
        }
        
        internal static string ConditionCtrl_lblTjValue {
            get {
                return ResourceManager.GetString("ConditionCtrl_lblTjValue", resourceCulture);
            }
        }
        
        internal static string ConditionCtrl_lblTopologyValue {
            get {
                return ResourceManager.GetString("ConditionCtrl_lblTopologyValue", resourceCulture);
            }
        }
        
        internal static string ConditionCtrl_lblTrRgOffValue {
            get {
                return ResourceManager.GetString("ConditionCtrl_lblTrRgOffValue", resourceCulture);
            }
        }
        
        internal static string ConditionCtrl_lblTrRgOnValue {
            get {
                return ResourceManager.GetString("ConditionCtrl_lblTrRgOnValue", resourceCulture);
            }
        }
        
        internal static string ConditionCtrl_lblTsValue {
            get {
                return ResourceManager.GetString("ConditionCtrl_lblTsValue", resourceCulture);
            }
        }
        
        internal static string ConditionCtrl_lblTypeNameValue {
            get {
                return ResourceManager.GetString("ConditionCtrl_lblTypeNameValue", resourceCulture);
            }
        }
        
        internal static string ConditionCtrl_lblVccValue {
            get {
                return ResourceManager.GetString("ConditionCtrl_lblVccValue", resourceCulture);
            }
        }
        
        internal static string ConditionCtrl_lblViValue {
            get {
                return ResourceManager.GetString("ConditionCtrl_lblViValue", resourceCulture);
            }
        }
        
        internal static string ConditionCtrl_lblVoValue {
            get {
                return ResourceManager.GetString("ConditionCtrl_lblVoValue", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap CreateNewDesignImage {
            get {
                object obj = ResourceManager.GetObject("CreateNewDesignImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string DataSheetCtrl_lblAppNote {
            get {
                return ResourceManager.GetString("DataSheetCtrl_lblAppNote", resourceCulture);
            }
        }
        
        internal static string DataSheetCtrl_lblDataSheet {
            get {
                return ResourceManager.GetString("DataSheetCtrl_lblDataSheet", resourceCulture);
            }
        }
        
        internal static string DataSheetCtrl_lnkOpenEnAppNote {
            get {
                return ResourceManager.GetString("DataSheetCtrl_lnkOpenEnAppNote", resourceCulture);
            }
        }
        
        internal static string DataSheetCtrl_lnkOpenEnDataSheet {
            get {
                return ResourceManager.GetString("DataSheetCtrl_lnkOpenEnDataSheet", resourceCulture);
            }
        }
        
        internal static string DataSheetCtrl_lnkOpenJaAppNote {
            get {
                return ResourceManager.GetString("DataSheetCtrl_lnkOpenJaAppNote", resourceCulture);
            }
        }
        
        internal static string DataSheetCtrl_lnkOpenJaDataSheet {
            get {
                return ResourceManager.GetString("DataSheetCtrl_lnkOpenJaDataSheet", resourceCulture);
            }
        }
        
        internal static string DesignForm_btnAcceptCircuit {
            get {
                return ResourceManager.GetString("DesignForm_btnAcceptCircuit", resourceCulture);
            }
        }
        
        internal static string DesignForm_btnAcceptCircuit_ToolTip {
            get {
                return ResourceManager.GetString("DesignForm_btnAcceptCircuit_ToolTip", resourceCulture);
            }
        }
        
        internal static string DesignForm_btnCopyGraphAsImage {
            get {
                return ResourceManager.GetString("DesignForm_btnCopyGraphAsImage", resourceCulture);
            }
        }
        
        internal static string DesignForm_btnLoadDesign_ToolTip {
            get {
                return ResourceManager.GetString("DesignForm_btnLoadDesign_ToolTip", resourceCulture);
            }
        }
        
        internal static string DesignForm_btnResetGraphRange {
            get {
                return ResourceManager.GetString("DesignForm_btnResetGraphRange", resourceCulture);
            }
        }
        
        internal static string DesignForm_btnSaveDesign_ToolTip {
            get {
                return ResourceManager.GetString("DesignForm_btnSaveDesign_ToolTip", resourceCulture);
            }
        }
        
        internal static string DesignForm_btnSaveDesignAs_ToolTip {
            get {
                return ResourceManager.GetString("DesignForm_btnSaveDesignAs_ToolTip", resourceCulture);
            }
        }
        
        internal static string DesignForm_btnSaveGraphAsPng {
            get {
                return ResourceManager.GetString("DesignForm_btnSaveGraphAsPng", resourceCulture);
            }
        }
        
        internal static string DesignForm_btnSaveResultAndGraphAsCsv {
            get {
                return ResourceManager.GetString("DesignForm_btnSaveResultAndGraphAsCsv", resourceCulture);
            }
        }
        
        internal static string DesignForm_btnSaveResultAsCsv {
            get {
                return ResourceManager.GetString("DesignForm_btnSaveResultAsCsv", resourceCulture);
            }
        }
        
        internal static string DesignForm_btnSelectGraphDevice {
            get {
                return ResourceManager.GetString("DesignForm_btnSelectGraphDevice", resourceCulture);
            }
        }
        
        internal static string DesignForm_btnSimulate {
            get {
                return ResourceManager.GetString("DesignForm_btnSimulate", resourceCulture);
            }
        }
        
        internal static string DesignForm_btnSimulate_ToolTip {
            get {
                return ResourceManager.GetString("DesignForm_btnSimulate_ToolTip", resourceCulture);
            }
        }
        
        internal static string DesignForm_lblConditionEnDataSheet {
            get {
                return ResourceManager.GetString("DesignForm_lblConditionEnDataSheet", resourceCulture);
            }
        }
        
        internal static string DesignForm_lblConditionJaDataSheet {
            get {
                return ResourceManager.GetString("DesignForm_lblConditionJaDataSheet", resourceCulture);
            }
        }
        
        internal static string DesignForm_lblGraphAxisX {
            get {
                return ResourceManager.GetString("DesignForm_lblGraphAxisX", resourceCulture);
            }
        }
        
        internal static string DesignForm_lblGraphAxisXMaxRange {
            get {
                return ResourceManager.GetString("DesignForm_lblGraphAxisXMaxRange", resourceCulture);
            }
        }
        
        internal static string DesignForm_lblGraphAxisXMinRange {
            get {
                return ResourceManager.GetString("DesignForm_lblGraphAxisXMinRange", resourceCulture);
            }
        }
        
        internal static string DesignForm_lblGraphAxisY {
            get {
                return ResourceManager.GetString("DesignForm_lblGraphAxisY", resourceCulture);
            }
        }
        
        internal static string DesignForm_lblGraphAxisY2 {
            get {
                return ResourceManager.GetString("DesignForm_lblGraphAxisY2", resourceCulture);
            }
        }
        
        internal static string DesignForm_lblGraphAxisY2MaxRange {
            get {
                return ResourceManager.GetString("DesignForm_lblGraphAxisY2MaxRange", resourceCulture);
            }
        }
        
        internal static string DesignForm_lblGraphAxisY2MinRange {
            get {
                return ResourceManager.GetString("DesignForm_lblGraphAxisY2MinRange", resourceCulture);
            }
        }
        
        internal static string DesignForm_lblGraphAxisYMaxRange {
            get {
                return ResourceManager.GetString("DesignForm_lblGraphAxisYMaxRange", resourceCulture);
            }
        }
        
        internal static string DesignForm_lblGraphAxisYMinRange {
            get {
                return ResourceManager.GetString("DesignForm_lblGraphAxisYMinRange", resourceCulture);
            }
        }
        
        internal static string DesignForm_lblGraphType {
            get {
                return ResourceManager.GetString("DesignForm_lblGraphType", resourceCulture);
            }
        }
        
        internal static string DesignForm_lblResultAlert {
            get {
                return ResourceManager.GetString("DesignForm_lblResultAlert", resourceCulture);
            }
        }
        
        internal static string DesignForm_ofdDesignFile {
            get {
                return ResourceManager.GetString("DesignForm_ofdDesignFile", resourceCulture);
            }
        }
        
        internal static string DesignForm_sfdCsvResultFile {
            get {
                return ResourceManager.GetString("DesignForm_sfdCsvResultFile", resourceCulture);
            }
        }
        
        internal static string DesignForm_sfdDesignFile {
            get {
                return ResourceManager.GetString("DesignForm_sfdDesignFile", resourceCulture);
            }
        }
        
        internal static string DesignForm_sfdPngGraphFile {
            get {
                return ResourceManager.GetString("DesignForm_sfdPngGraphFile", resourceCulture);
            }
        }
        
        internal static string DesignForm_tabpCircuit {
            get {
                return ResourceManager.GetString("DesignForm_tabpCircuit", resourceCulture);
            }
        }
        
        internal static string DesignForm_tabpCondition {
            get {
                return ResourceManager.GetString("DesignForm_tabpCondition", resourceCulture);
            }
        }
        
        internal static string DesignForm_tabpDiodeSimulationReuslt {
            get {
                return ResourceManager.GetString("DesignForm_tabpDiodeSimulationReuslt", resourceCulture);
            }
        }
        
        internal static string DesignForm_tabpGraph {
            get {
                return ResourceManager.GetString("DesignForm_tabpGraph", resourceCulture);
            }
        }
        
        internal static string DesignForm_tabpResult {
            get {
                return ResourceManager.GetString("DesignForm_tabpResult", resourceCulture);
            }
        }
        
        internal static string DesignForm_tabpTransistorSimulationReuslt {
            get {
                return ResourceManager.GetString("DesignForm_tabpTransistorSimulationReuslt", resourceCulture);
            }
        }
        
        internal static string DiodeSimulationResultCtrl_lblPValue {
            get {
                return ResourceManager.GetString("DiodeSimulationResultCtrl_lblPValue", resourceCulture);
            }
        }
        
        internal static string DiodeSimulationResultCtrl_lblTjAveValue {
            get {
                return ResourceManager.GetString("DiodeSimulationResultCtrl_lblTjAveValue", resourceCulture);
            }
        }

        internal static string DiodeSimulationResultCtrl_lblTjCAveValue {
            get {
                return ResourceManager.GetString("DiodeSimulationResultCtrl_lblTjCAveValue", resourceCulture);
            }
        }
        
        internal static string DiodeSimulationResultCtrl_lblTjCMaxValue {
            get {
                return ResourceManager.GetString("DiodeSimulationResultCtrl_lblTjCMaxValue", resourceCulture);
            }
        }
        
        internal static string DiodeSimulationResultCtrl_lblTjMaxValue {
            get {
                return ResourceManager.GetString("DiodeSimulationResultCtrl_lblTjMaxValue", resourceCulture);
            }
        }
        
        internal static string FileNameFormat_CsvGraphFile {
            get {
                return ResourceManager.GetString("FileNameFormat_CsvGraphFile", resourceCulture);
            }
        }
        
        internal static string FileNameFormat_CsvResultFile {
            get {
                return ResourceManager.GetString("FileNameFormat_CsvResultFile", resourceCulture);
            }
        }
        
        internal static string FileNameFormat_CsvResultFileAndGraphFile {
            get {
                return ResourceManager.GetString("FileNameFormat_CsvResultFileAndGraphFile", resourceCulture);
            }
        }
        
        internal static string FileNameFormat_DesignFile {
            get {
                return ResourceManager.GetString("FileNameFormat_DesignFile", resourceCulture);
            }
        }
        
        internal static string FileNameFormat_PngGraphFile {
            get {
                return ResourceManager.GetString("FileNameFormat_PngGraphFile", resourceCulture);
            }
        }
        
        internal static string FileType_CsvResultFileAndGraphFile {
            get {
                return ResourceManager.GetString("FileType_CsvResultFileAndGraphFile", resourceCulture);
            }
        }
        
        internal static string FileType_DesignFile {
            get {
                return ResourceManager.GetString("FileType_DesignFile", resourceCulture);
            }
        }
        
        internal static string FileType_PngGraphFile {
            get {
                return ResourceManager.GetString("FileType_PngGraphFile", resourceCulture);
            }
        }
        
        internal static string Form_btnAccept {
            get {
                return ResourceManager.GetString("Form_btnAccept", resourceCulture);
            }
        }
        
        internal static string Form_btnCancel {
            get {
                return ResourceManager.GetString("Form_btnCancel", resourceCulture);
            }
        }
        
        internal static string Form_btnClear {
            get {
                return ResourceManager.GetString("Form_btnClear", resourceCulture);
            }
        }
        
        internal static string GraphAxisItem_Angle {
            get {
                return ResourceManager.GetString("GraphAxisItem_Angle", resourceCulture);
            }
        }
        
        internal static string GraphAxisItem_Current {
            get {
                return ResourceManager.GetString("GraphAxisItem_Current", resourceCulture);
            }
        }
        
        internal static string GraphAxisItem_CurrentMax {
            get {
                return ResourceManager.GetString("GraphAxisItem_CurrentMax", resourceCulture);
            }
        }
        
        internal static string GraphAxisItem_Fc {
            get {
                return ResourceManager.GetString("GraphAxisItem_Fc", resourceCulture);
            }
        }
        
        internal static string GraphAxisItem_Io {
            get {
                return ResourceManager.GetString("GraphAxisItem_Io", resourceCulture);
            }
        }
        
        internal static string GraphAxisItem_PowerLoss {
            get {
                return ResourceManager.GetString("GraphAxisItem_PowerLoss", resourceCulture);
            }
        }
        
        internal static string GraphAxisItem_Result {
            get {
                return ResourceManager.GetString("GraphAxisItem_Result", resourceCulture);
            }
        }
        
        internal static string GraphAxisItem_TcMax {
            get {
                return ResourceManager.GetString("GraphAxisItem_TcMax", resourceCulture);
            }
        }
        
        internal static string GraphAxisItem_TemperatureAverage {
            get {
                return ResourceManager.GetString("GraphAxisItem_TemperatureAverage", resourceCulture);
            }
        }
        
        internal static string GraphAxisItem_TemperatureRipple {
            get {
                return ResourceManager.GetString("GraphAxisItem_TemperatureRipple", resourceCulture);
            }
        }
        
        internal static string GraphAxisItem_TemperatureRippleDelta {
            get {
                return ResourceManager.GetString("GraphAxisItem_TemperatureRippleDelta", resourceCulture);
            }
        }
        
        internal static string GraphAxisItem_TemperatureRippleMax {
            get {
                return ResourceManager.GetString("GraphAxisItem_TemperatureRippleMax", resourceCulture);
            }
        }
        
        internal static string GraphAxisItem_TemperatureRiseAverage {
            get {
                return ResourceManager.GetString("GraphAxisItem_TemperatureRiseAverage", resourceCulture);
            }
        }
        
        internal static string GraphAxisItem_TemperatureRiseRipple {
            get {
                return ResourceManager.GetString("GraphAxisItem_TemperatureRiseRipple", resourceCulture);
            }
        }
        
        internal static string GraphAxisItem_TemperatureRiseRippleMax {
            get {
                return ResourceManager.GetString("GraphAxisItem_TemperatureRiseRippleMax", resourceCulture);
            }
        }
        
        internal static string GraphAxisItem_Time {
            get {
                return ResourceManager.GetString("GraphAxisItem_Time", resourceCulture);
            }
        }
        
        internal static string GraphAxisItem_Tr1Rg {
            get {
                return ResourceManager.GetString("GraphAxisItem_Tr1Rg", resourceCulture);
            }
        }
        
        internal static string GraphAxisItem_Tr1RgOff {
            get {
                return ResourceManager.GetString("GraphAxisItem_Tr1RgOff", resourceCulture);
            }
        }
        
        internal static string GraphAxisItem_Tr1RgOn {
            get {
                return ResourceManager.GetString("GraphAxisItem_Tr1RgOn", resourceCulture);
            }
        }
        
        internal static string GraphAxisItem_Tr2Rg {
            get {
                return ResourceManager.GetString("GraphAxisItem_Tr2Rg", resourceCulture);
            }
        }
        
        internal static string GraphAxisItem_Tr2RgOff {
            get {
                return ResourceManager.GetString("GraphAxisItem_Tr2RgOff", resourceCulture);
            }
        }
        
        internal static string GraphAxisItem_Tr2RgOn {
            get {
                return ResourceManager.GetString("GraphAxisItem_Tr2RgOn", resourceCulture);
            }
        }
        
        internal static string GraphAxisName_Angle {
            get {
                return ResourceManager.GetString("GraphAxisName_Angle", resourceCulture);
            }
        }
        
        internal static string GraphAxisName_Current {
            get {
                return ResourceManager.GetString("GraphAxisName_Current", resourceCulture);
            }
        }
        
        internal static string GraphAxisName_CurrentMax {
            get {
                return ResourceManager.GetString("GraphAxisName_CurrentMax", resourceCulture);
            }
        }
        
        internal static string GraphAxisName_Fc {
            get {
                return ResourceManager.GetString("GraphAxisName_Fc", resourceCulture);
            }
        }
        
        internal static string GraphAxisName_Io {
            get {
                return ResourceManager.GetString("GraphAxisName_Io", resourceCulture);
            }
        }
        
        internal static string GraphAxisName_IoApeak {
            get {
                return ResourceManager.GetString("GraphAxisName_IoApeak", resourceCulture);
            }
        }
        
        internal static string GraphAxisName_IoArms {
            get {
                return ResourceManager.GetString("GraphAxisName_IoArms", resourceCulture);
            }
        }
        
        internal static string GraphAxisName_PowerLoss {
            get {
                return ResourceManager.GetString("GraphAxisName_PowerLoss", resourceCulture);
            }
        }
        
        internal static string GraphAxisName_TcMax {
            get {
                return ResourceManager.GetString("GraphAxisName_TcMax", resourceCulture);
            }
        }
        
        internal static string GraphAxisName_TemperatureAverage {
            get {
                return ResourceManager.GetString("GraphAxisName_TemperatureAverage", resourceCulture);
            }
        }
        
        internal static string GraphAxisName_TemperatureRipple {
            get {
                return ResourceManager.GetString("GraphAxisName_TemperatureRipple", resourceCulture);
            }
        }
        
        internal static string GraphAxisName_TemperatureRippleDelta {
            get {
                return ResourceManager.GetString("GraphAxisName_TemperatureRippleDelta", resourceCulture);
            }
        }
        
        internal static string GraphAxisName_TemperatureRippleMax {
            get {
                return ResourceManager.GetString("GraphAxisName_TemperatureRippleMax", resourceCulture);
            }
        }
        
        internal static string GraphAxisName_TemperatureRiseAverage {
            get {
                return ResourceManager.GetString("GraphAxisName_TemperatureRiseAverage", resourceCulture);
            }
        }
        
        internal static string GraphAxisName_TemperatureRiseRipple {
            get {
                return ResourceManager.GetString("GraphAxisName_TemperatureRiseRipple", resourceCulture);
            }
        }
        
        internal static string GraphAxisName_TemperatureRiseRippleMax {
            get {
                return ResourceManager.GetString("GraphAxisName_TemperatureRiseRippleMax", resourceCulture);
            }
        }
        
        internal static string GraphAxisName_Time {
            get {
                return ResourceManager.GetString("GraphAxisName_Time", resourceCulture);
            }
        }
        
        internal static string GraphAxisName_Tr1Rg {
            get {
                return ResourceManager.GetString("GraphAxisName_Tr1Rg", resourceCulture);
            }
        }
        
        internal static string GraphAxisName_Tr1RgOff {
            get {
                return ResourceManager.GetString("GraphAxisName_Tr1RgOff", resourceCulture);
            }
        }
        
        internal static string GraphAxisName_Tr1RgOn {
            get {
                return ResourceManager.GetString("GraphAxisName_Tr1RgOn", resourceCulture);
            }
        }
        
        internal static string GraphAxisName_Tr2Rg {
            get {
                return ResourceManager.GetString("GraphAxisName_Tr2Rg", resourceCulture);
            }
        }
        
        internal static string GraphAxisName_Tr2RgOff {
            get {
                return ResourceManager.GetString("GraphAxisName_Tr2RgOff", resourceCulture);
            }
        }
        
        internal static string GraphAxisName_Tr2RgOn {
            get {
                return ResourceManager.GetString("GraphAxisName_Tr2RgOn", resourceCulture);
            }
        }
        
        internal static string GraphSeries_Current {
            get {
                return ResourceManager.GetString("GraphSeries_Current", resourceCulture);
            }
        }
        
        internal static string GraphSeries_CurrentMax {
            get {
                return ResourceManager.GetString("GraphSeries_CurrentMax", resourceCulture);
            }
        }
        
        internal static string GraphSeries_PowerLoss {
            get {
                return ResourceManager.GetString("GraphSeries_PowerLoss", resourceCulture);
            }
        }
        
        internal static string GraphSeries_TcMax {
            get {
                return ResourceManager.GetString("GraphSeries_TcMax", resourceCulture);
            }
        }
        
        internal static string GraphSeries_TemperatureAverage {
            get {
                return ResourceManager.GetString("GraphSeries_TemperatureAverage", resourceCulture);
            }
        }
        
        internal static string GraphSeries_TemperatureRipple {
            get {
                return ResourceManager.GetString("GraphSeries_TemperatureRipple", resourceCulture);
            }
        }
        
        internal static string GraphSeries_TemperatureRippleDelta {
            get {
                return ResourceManager.GetString("GraphSeries_TemperatureRippleDelta", resourceCulture);
            }
        }
        
        internal static string GraphSeries_TemperatureRippleMax {
            get {
                return ResourceManager.GetString("GraphSeries_TemperatureRippleMax", resourceCulture);
            }
        }
        
        internal static string GraphSeries_TemperatureRiseAverage {
            get {
                return ResourceManager.GetString("GraphSeries_TemperatureRiseAverage", resourceCulture);
            }
        }
        
        internal static string GraphSeries_TemperatureRiseRipple {
            get {
                return ResourceManager.GetString("GraphSeries_TemperatureRiseRipple", resourceCulture);
            }
        }
        
        internal static string GraphSeries_TemperatureRiseRippleMax {
            get {
                return ResourceManager.GetString("GraphSeries_TemperatureRiseRippleMax", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap IGBT1 {
            get {
                object obj = ResourceManager.GetObject("IGBT1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap IGBT1Boost {
            get {
                object obj = ResourceManager.GetObject("IGBT1Boost", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap IGBT1Down {
            get {
                object obj = ResourceManager.GetObject("IGBT1Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap IGBT2 {
            get {
                object obj = ResourceManager.GetObject("IGBT2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap IGBT2Boost {
            get {
                object obj = ResourceManager.GetObject("IGBT2Boost", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap IGBT2Down {
            get {
                object obj = ResourceManager.GetObject("IGBT2Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap IGBT2L {
            get {
                object obj = ResourceManager.GetObject("IGBT2L", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap IGBT2R {
            get {
                object obj = ResourceManager.GetObject("IGBT2R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap IGBT3 {
            get {
                object obj = ResourceManager.GetObject("IGBT3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap IGBT3L {
            get {
                object obj = ResourceManager.GetObject("IGBT3L", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap IGBT3R {
            get {
                object obj = ResourceManager.GetObject("IGBT3R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap IGBT4 {
            get {
                object obj = ResourceManager.GetObject("IGBT4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap IGBT5 {
            get {
                object obj = ResourceManager.GetObject("IGBT5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap IGBT6 {
            get {
                object obj = ResourceManager.GetObject("IGBT6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string MainForm_btnClose {
            get {
                return ResourceManager.GetString("MainForm_btnClose", resourceCulture);
            }
        }
        
        internal static string MainForm_btnCreateThreeLevelDesign {
            get {
                return ResourceManager.GetString("MainForm_btnCreateThreeLevelDesign", resourceCulture);
            }
        }
        
        internal static string MainForm_btnCreateTwoLevelDesign {
            get {
                return ResourceManager.GetString("MainForm_btnCreateTwoLevelDesign", resourceCulture);
            }
        }
        
        internal static string MainForm_btnOpenDesign {
            get {
                return ResourceManager.GetString("MainForm_btnOpenDesign", resourceCulture);
            }
        }
        
        internal static string MainForm_btnOpenEnGuide {
            get {
                return ResourceManager.GetString("MainForm_btnOpenEnGuide", resourceCulture);
            }
        }
        
        internal static string MainForm_btnOpenJaGuide {
            get {
                return ResourceManager.GetString("MainForm_btnOpenJaGuide", resourceCulture);
            }
        }
        
        internal static string MainForm_btnOpenRecentDesign1 {
            get {
                return ResourceManager.GetString("MainForm_btnOpenRecentDesign1", resourceCulture);
            }
        }
        
        internal static string MainForm_btnOpenRecentDesign2 {
            get {
                return ResourceManager.GetString("MainForm_btnOpenRecentDesign2", resourceCulture);
            }
        }
        
        internal static string MainForm_btnOpenRecentDesign3 {
            get {
                return ResourceManager.GetString("MainForm_btnOpenRecentDesign3", resourceCulture);
            }
        }
        
        internal static string MainForm_btnParametricSimulation {
            get {
                return ResourceManager.GetString("MainForm_btnParametricSimulation", resourceCulture);
            }
        }
        
        internal static string MainForm_grpNew {
            get {
                return ResourceManager.GetString("MainForm_grpNew", resourceCulture);
            }
        }
        
        internal static string MainForm_grpRecent {
            get {
                return ResourceManager.GetString("MainForm_grpRecent", resourceCulture);
            }
        }
        
        internal static string MainForm_lnkShowAbout {
            get {
                return ResourceManager.GetString("MainForm_lnkShowAbout", resourceCulture);
            }
        }
        
        internal static string MainForm_ofdDesignFile {
            get {
                return ResourceManager.GetString("MainForm_ofdDesignFile", resourceCulture);
            }
        }
        
        internal static string MessageText_E0000 {
            get {
                return ResourceManager.GetString("MessageText_E0000", resourceCulture);
            }
        }
        
        internal static string MessageText_E0001 {
            get {
                return ResourceManager.GetString("MessageText_E0001", resourceCulture);
            }
        }
        
        internal static string MessageText_E0002 {
            get {
                return ResourceManager.GetString("MessageText_E0002", resourceCulture);
            }
        }
        
        internal static string MessageText_E0003 {
            get {
                return ResourceManager.GetString("MessageText_E0003", resourceCulture);
            }
        }
        
        internal static string MessageText_I0000 {
            get {
                return ResourceManager.GetString("MessageText_I0000", resourceCulture);
            }
        }
        
        internal static string MessageText_Q0000 {
            get {
                return ResourceManager.GetString("MessageText_Q0000", resourceCulture);
            }
        }
        
        internal static string MessageText_W0001 {
            get {
                return ResourceManager.GetString("MessageText_W0001", resourceCulture);
            }
        }
        
        internal static string MessageText_W0002 {
            get {
                return ResourceManager.GetString("MessageText_W0002", resourceCulture);
            }
        }
        
        internal static string MessageText_W0003 {
            get {
                return ResourceManager.GetString("MessageText_W0003", resourceCulture);
            }
        }
        
        internal static string MessageText_W0004 {
            get {
                return ResourceManager.GetString("MessageText_W0004", resourceCulture);
            }
        }
        
        internal static string MessageText_W0005 {
            get {
                return ResourceManager.GetString("MessageText_W0005", resourceCulture);
            }
        }
        
        internal static string MessageText_W0007 {
            get {
                return ResourceManager.GetString("MessageText_W0007", resourceCulture);
            }
        }
        
        internal static string MessageText_W0008 {
            get {
                return ResourceManager.GetString("MessageText_W0008", resourceCulture);
            }
        }
        
        internal static string MessageText_W0009 {
            get {
                return ResourceManager.GetString("MessageText_W0009", resourceCulture);
            }
        }
        
        internal static string MessageText_W0016 {
            get {
                return ResourceManager.GetString("MessageText_W0016", resourceCulture);
            }
        }
        
        internal static string MessageText_W0018 {
            get {
                return ResourceManager.GetString("MessageText_W0018", resourceCulture);
            }
        }
        
        internal static string MessageText_W0019 {
            get {
                return ResourceManager.GetString("MessageText_W0019", resourceCulture);
            }
        }
        
        internal static string MessageText_W0020 {
            get {
                return ResourceManager.GetString("MessageText_W0020", resourceCulture);
            }
        }
        
        internal static string MessageText_W0021 {
            get {
                return ResourceManager.GetString("MessageText_W0021", resourceCulture);
            }
        }
        
        internal static string MessageText_W0022 {
            get {
                return ResourceManager.GetString("MessageText_W0022", resourceCulture);
            }
        }
        
        internal static string ModulationName_Boost {
            get {
                return ResourceManager.GetString("ModulationName_Boost", resourceCulture);
            }
        }
        
        internal static string ModulationName_Down {
            get {
                return ResourceManager.GetString("ModulationName_Down", resourceCulture);
            }
        }
        
        internal static string ModulationName_FirstHalfChopping {
            get {
                return ResourceManager.GetString("ModulationName_FirstHalfChopping", resourceCulture);
            }
        }
        
        internal static string ModulationName_HighSideChopping {
            get {
                return ResourceManager.GetString("ModulationName_HighSideChopping", resourceCulture);
            }
        }
        
        internal static string ModulationName_MotorLock {
            get {
                return ResourceManager.GetString("ModulationName_MotorLock", resourceCulture);
            }
        }
        
        internal static string ModulationName_Svpwm {
            get {
                return ResourceManager.GetString("ModulationName_Svpwm", resourceCulture);
            }
        }
        
        internal static string ModulationName_ThreePhase {
            get {
                return ResourceManager.GetString("ModulationName_ThreePhase", resourceCulture);
            }
        }
        
        internal static string ModulationName_TwoPhase {
            get {
                return ResourceManager.GetString("ModulationName_TwoPhase", resourceCulture);
            }
        }
        
        internal static string ModulationName_TwoPhase2 {
            get {
                return ResourceManager.GetString("ModulationName_TwoPhase2", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap MOSFET1 {
            get {
                object obj = ResourceManager.GetObject("MOSFET1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MOSFET1Boost {
            get {
                object obj = ResourceManager.GetObject("MOSFET1Boost", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MOSFET1Down {
            get {
                object obj = ResourceManager.GetObject("MOSFET1Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MOSFET2 {
            get {
                object obj = ResourceManager.GetObject("MOSFET2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MOSFET2Boost {
            get {
                object obj = ResourceManager.GetObject("MOSFET2Boost", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MOSFET2Down {
            get {
                object obj = ResourceManager.GetObject("MOSFET2Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MOSFET2L {
            get {
                object obj = ResourceManager.GetObject("MOSFET2L", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MOSFET2R {
            get {
                object obj = ResourceManager.GetObject("MOSFET2R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MOSFET3 {
            get {
                object obj = ResourceManager.GetObject("MOSFET3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MOSFET3L {
            get {
                object obj = ResourceManager.GetObject("MOSFET3L", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MOSFET3R {
            get {
                object obj = ResourceManager.GetObject("MOSFET3R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MOSFET4 {
            get {
                object obj = ResourceManager.GetObject("MOSFET4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MOSFET5 {
            get {
                object obj = ResourceManager.GetObject("MOSFET5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MOSFET6 {
            get {
                object obj = ResourceManager.GetObject("MOSFET6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MOSFETS2Boost {
            get {
                object obj = ResourceManager.GetObject("MOSFETS2Boost", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MOSFETS2Down {
            get {
                object obj = ResourceManager.GetObject("MOSFETS2Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MotorLockCircuit {
            get {
                object obj = ResourceManager.GetObject("MotorLockCircuit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MotorLockImage_00 {
            get {
                object obj = ResourceManager.GetObject("MotorLockImage_00", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MotorLockImage_10 {
            get {
                object obj = ResourceManager.GetObject("MotorLockImage_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MotorLockImage_20 {
            get {
                object obj = ResourceManager.GetObject("MotorLockImage_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MotorLockImage_40 {
            get {
                object obj = ResourceManager.GetObject("MotorLockImage_40", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MotorLockImage_60 {
            get {
                object obj = ResourceManager.GetObject("MotorLockImage_60", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OpenDesignImage {
            get {
                object obj = ResourceManager.GetObject("OpenDesignImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OpenUserGuideImage {
            get {
                object obj = ResourceManager.GetObject("OpenUserGuideImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RCIGBT1 {
            get {
                object obj = ResourceManager.GetObject("RCIGBT1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RCIGBT1Boost {
            get {
                object obj = ResourceManager.GetObject("RCIGBT1Boost", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RCIGBT1Down {
            get {
                object obj = ResourceManager.GetObject("RCIGBT1Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RCIGBT2 {
            get {
                object obj = ResourceManager.GetObject("RCIGBT2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RCIGBT2Boost {
            get {
                object obj = ResourceManager.GetObject("RCIGBT2Boost", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RCIGBT2Down {
            get {
                object obj = ResourceManager.GetObject("RCIGBT2Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RCIGBT2L {
            get {
                object obj = ResourceManager.GetObject("RCIGBT2L", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RCIGBT2R {
            get {
                object obj = ResourceManager.GetObject("RCIGBT2R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RCIGBT3 {
            get {
                object obj = ResourceManager.GetObject("RCIGBT3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RCIGBT3L {
            get {
                object obj = ResourceManager.GetObject("RCIGBT3L", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RCIGBT3R {
            get {
                object obj = ResourceManager.GetObject("RCIGBT3R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RCIGBT4 {
            get {
                object obj = ResourceManager.GetObject("RCIGBT4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RCIGBT5 {
            get {
                object obj = ResourceManager.GetObject("RCIGBT5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RCIGBT6 {
            get {
                object obj = ResourceManager.GetObject("RCIGBT6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SaveDesignAsImage {
            get {
                object obj = ResourceManager.GetObject("SaveDesignAsImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SaveDesignImage {
            get {
                object obj = ResourceManager.GetObject("SaveDesignImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string SelectGraphDeviceDialog {
            get {
                return ResourceManager.GetString("SelectGraphDeviceDialog", resourceCulture);
            }
        }
        
        internal static string SelectGraphDeviceDialog_btnAddDevices {
            get {
                return ResourceManager.GetString("SelectGraphDeviceDialog_btnAddDevices", resourceCulture);
            }
        }
        
        internal static string SelectGraphDeviceDialog_btnRemoveDevices {
            get {
                return ResourceManager.GetString("SelectGraphDeviceDialog_btnRemoveDevices", resourceCulture);
            }
        }
        
        internal static string SelectGraphDeviceDialog_chkCurrent {
            get {
                return ResourceManager.GetString("SelectGraphDeviceDialog_chkCurrent", resourceCulture);
            }
        }
        
        internal static string SelectGraphDeviceDialog_lblDevices {
            get {
                return ResourceManager.GetString("SelectGraphDeviceDialog_lblDevices", resourceCulture);
            }
        }
        
        internal static string SelectGraphDeviceDialog_lblSelectedDevices {
            get {
                return ResourceManager.GetString("SelectGraphDeviceDialog_lblSelectedDevices", resourceCulture);
            }
        }
        
        internal static string SelectModuleDialog {
            get {
                return ResourceManager.GetString("SelectModuleDialog", resourceCulture);
            }
        }
        
        internal static string SelectModuleDialog_chkEliminateNotRecommended {
            get {
                return ResourceManager.GetString("SelectModuleDialog_chkEliminateNotRecommended", resourceCulture);
            }
        }
        
        internal static string SelectModuleDialog_lblCurrentByVoltage {
            get {
                return ResourceManager.GetString("SelectModuleDialog_lblCurrentByVoltage", resourceCulture);
            }
        }
        
        internal static string SelectModuleDialog_lblCurrentFromToByVoltage {
            get {
                return ResourceManager.GetString("SelectModuleDialog_lblCurrentFromToByVoltage", resourceCulture);
            }
        }
        
        internal static string SelectModuleDialog_lblDivisionBySeries {
            get {
                return ResourceManager.GetString("SelectModuleDialog_lblDivisionBySeries", resourceCulture);
            }
        }
        
        internal static string SelectModuleDialog_lblModuleBySeries {
            get {
                return ResourceManager.GetString("SelectModuleDialog_lblModuleBySeries", resourceCulture);
            }
        }
        
        internal static string SelectModuleDialog_lblModuleByVoltage {
            get {
                return ResourceManager.GetString("SelectModuleDialog_lblModuleByVoltage", resourceCulture);
            }
        }
        
        internal static string SelectModuleDialog_lblSeriesBySeries {
            get {
                return ResourceManager.GetString("SelectModuleDialog_lblSeriesBySeries", resourceCulture);
            }
        }
        
        internal static string SelectModuleDialog_lblVoltageByVoltage {
            get {
                return ResourceManager.GetString("SelectModuleDialog_lblVoltageByVoltage", resourceCulture);
            }
        }
        
        internal static string SelectModuleDialog_lblVoltageFromToByVoltage {
            get {
                return ResourceManager.GetString("SelectModuleDialog_lblVoltageFromToByVoltage", resourceCulture);
            }
        }
        
        internal static string SelectModuleDialog_rdoBySeries {
            get {
                return ResourceManager.GetString("SelectModuleDialog_rdoBySeries", resourceCulture);
            }
        }
        
        internal static string SelectModuleDialog_rdoByVoltage {
            get {
                return ResourceManager.GetString("SelectModuleDialog_rdoByVoltage", resourceCulture);
            }
        }
        
        internal static string SimulationResultCtrl_lblDcValue {
            get {
                return ResourceManager.GetString("SimulationResultCtrl_lblDcValue", resourceCulture);
            }
        }
        
        internal static string SimulationResultCtrl_lblSwValue {
            get {
                return ResourceManager.GetString("SimulationResultCtrl_lblSwValue", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Sinusoidal2Phase2Circuit {
            get {
                object obj = ResourceManager.GetObject("Sinusoidal2Phase2Circuit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Sinusoidal2PhaseCircuit {
            get {
                object obj = ResourceManager.GetObject("Sinusoidal2PhaseCircuit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Sinusoidal3PhaseCircuit {
            get {
                object obj = ResourceManager.GetObject("Sinusoidal3PhaseCircuit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SinusoidalCircuit {
            get {
                object obj = ResourceManager.GetObject("SinusoidalCircuit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SinusoidalImage_00 {
            get {
                object obj = ResourceManager.GetObject("SinusoidalImage_00", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SinusoidalImage_10 {
            get {
                object obj = ResourceManager.GetObject("SinusoidalImage_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SinusoidalImage_20 {
            get {
                object obj = ResourceManager.GetObject("SinusoidalImage_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SinusoidalImage_40 {
            get {
                object obj = ResourceManager.GetObject("SinusoidalImage_40", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SinusoidalImage_60 {
            get {
                object obj = ResourceManager.GetObject("SinusoidalImage_60", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SinusoidalSvpwmCircuit {
            get {
                object obj = ResourceManager.GetObject("SinusoidalSvpwmCircuit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SixStepsCircuit {
            get {
                object obj = ResourceManager.GetObject("SixStepsCircuit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SixStepsFastHalfChoppingCircuit {
            get {
                object obj = ResourceManager.GetObject("SixStepsFastHalfChoppingCircuit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SixStepsFastHalfChoppingMCircuit {
            get {
                object obj = ResourceManager.GetObject("SixStepsFastHalfChoppingMCircuit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SixStepsHighSideChoppingCircuit {
            get {
                object obj = ResourceManager.GetObject("SixStepsHighSideChoppingCircuit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SixStepsHighSideChoppingMCircuit {
            get {
                object obj = ResourceManager.GetObject("SixStepsHighSideChoppingMCircuit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SixStepsImage_00 {
            get {
                object obj = ResourceManager.GetObject("SixStepsImage_00", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SixStepsImage_10 {
            get {
                object obj = ResourceManager.GetObject("SixStepsImage_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SixStepsImage_20 {
            get {
                object obj = ResourceManager.GetObject("SixStepsImage_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SixStepsImage_40 {
            get {
                object obj = ResourceManager.GetObject("SixStepsImage_40", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SixStepsImage_60 {
            get {
                object obj = ResourceManager.GetObject("SixStepsImage_60", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ThreeLevelDesignForm_txtCircuitManual {
            get {
                return ResourceManager.GetString("ThreeLevelDesignForm_txtCircuitManual", resourceCulture);
            }
        }
        
        internal static string ThreeLevelDesignForm_txtConditionManual {
            get {
                return ResourceManager.GetString("ThreeLevelDesignForm_txtConditionManual", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap ThreePhaseAnpcCircuitImage {
            get {
                object obj = ResourceManager.GetObject("ThreePhaseAnpcCircuitImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ThreePhaseAnpcCircuitImage_0_0 {
            get {
                object obj = ResourceManager.GetObject("ThreePhaseAnpcCircuitImage_0_0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ThreePhaseAnpcCircuitImage_10_0 {
            get {
                object obj = ResourceManager.GetObject("ThreePhaseAnpcCircuitImage_10_0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ThreePhaseAnpcCircuitImage_10_10 {
            get {
                object obj = ResourceManager.GetObject("ThreePhaseAnpcCircuitImage_10_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ThreePhaseAnpcCircuitImage_10_21 {
            get {
                object obj = ResourceManager.GetObject("ThreePhaseAnpcCircuitImage_10_21", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ThreePhaseAnpcCircuitImage_10_22 {
            get {
                object obj = ResourceManager.GetObject("ThreePhaseAnpcCircuitImage_10_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ThreePhaseAnpcCircuitImage_20_0 {
            get {
                object obj = ResourceManager.GetObject("ThreePhaseAnpcCircuitImage_20_0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ThreePhaseAnpcCircuitImage_20_10 {
            get {
                object obj = ResourceManager.GetObject("ThreePhaseAnpcCircuitImage_20_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ThreePhaseAnpcCircuitImage_20_21 {
            get {
                object obj = ResourceManager.GetObject("ThreePhaseAnpcCircuitImage_20_21", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ThreePhaseAnpcCircuitImage_20_22 {
            get {
                object obj = ResourceManager.GetObject("ThreePhaseAnpcCircuitImage_20_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ThreePhaseAnpcCircuitImage_43_44 {
            get {
                object obj = ResourceManager.GetObject("ThreePhaseAnpcCircuitImage_43_44", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ThreePhaseAnpcCircuitImage_Selected {
            get {
                object obj = ResourceManager.GetObject("ThreePhaseAnpcCircuitImage_Selected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ThreePhaseNpcType1CircuitImage {
            get {
                object obj = ResourceManager.GetObject("ThreePhaseNpcType1CircuitImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ThreePhaseNpcType1CircuitImage_0_0_0 {
            get {
                object obj = ResourceManager.GetObject("ThreePhaseNpcType1CircuitImage_0_0_0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ThreePhaseNpcType1CircuitImage_0_0_10 {
            get {
                object obj = ResourceManager.GetObject("ThreePhaseNpcType1CircuitImage_0_0_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ThreePhaseNpcType1CircuitImage_0_0_20 {
            get {
                object obj = ResourceManager.GetObject("ThreePhaseNpcType1CircuitImage_0_0_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ThreePhaseNpcType1CircuitImage_10_10_0 {
            get {
                object obj = ResourceManager.GetObject("ThreePhaseNpcType1CircuitImage_10_10_0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ThreePhaseNpcType1CircuitImage_10_10_10 {
            get {
                object obj = ResourceManager.GetObject("ThreePhaseNpcType1CircuitImage_10_10_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ThreePhaseNpcType1CircuitImage_10_10_20 {
            get {
                object obj = ResourceManager.GetObject("ThreePhaseNpcType1CircuitImage_10_10_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ThreePhaseNpcType1CircuitImage_10_20_0 {
            get {
                object obj = ResourceManager.GetObject("ThreePhaseNpcType1CircuitImage_10_20_0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ThreePhaseNpcType1CircuitImage_10_20_10 {
            get {
                object obj = ResourceManager.GetObject("ThreePhaseNpcType1CircuitImage_10_20_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ThreePhaseNpcType1CircuitImage_10_20_20 {
            get {
                object obj = ResourceManager.GetObject("ThreePhaseNpcType1CircuitImage_10_20_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ThreePhaseNpcType1CircuitImage_20_20_0 {
            get {
                object obj = ResourceManager.GetObject("ThreePhaseNpcType1CircuitImage_20_20_0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ThreePhaseNpcType1CircuitImage_20_20_10 {
            get {
                object obj = ResourceManager.GetObject("ThreePhaseNpcType1CircuitImage_20_20_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ThreePhaseNpcType1CircuitImage_20_20_20 {
            get {
                object obj = ResourceManager.GetObject("ThreePhaseNpcType1CircuitImage_20_20_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ThreePhaseNpcType1CircuitImage_Selected {
            get {
                object obj = ResourceManager.GetObject("ThreePhaseNpcType1CircuitImage_Selected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ThreePhaseNpcType2CircuitImage {
            get {
                object obj = ResourceManager.GetObject("ThreePhaseNpcType2CircuitImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ThreePhaseNpcType2CircuitImage_0_0 {
            get {
                object obj = ResourceManager.GetObject("ThreePhaseNpcType2CircuitImage_0_0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ThreePhaseNpcType2CircuitImage_20_0 {
            get {
                object obj = ResourceManager.GetObject("ThreePhaseNpcType2CircuitImage_20_0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ThreePhaseNpcType2CircuitImage_20_10 {
            get {
                object obj = ResourceManager.GetObject("ThreePhaseNpcType2CircuitImage_20_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ThreePhaseNpcType2CircuitImage_20_20 {
            get {
                object obj = ResourceManager.GetObject("ThreePhaseNpcType2CircuitImage_20_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ThreePhaseNpcType2CircuitImage_Selected {
            get {
                object obj = ResourceManager.GetObject("ThreePhaseNpcType2CircuitImage_Selected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string TransistorSimulationResultCtrl_lblDCDiValue {
            get {
                return ResourceManager.GetString("TransistorSimulationResultCtrl_lblDCDiValue", resourceCulture);
            }
        }
        
        internal static string TransistorSimulationResultCtrl_lblDCSDValue {
            get {
                return ResourceManager.GetString("TransistorSimulationResultCtrl_lblDCSDValue", resourceCulture);
            }
        }
        
        internal static string TransistorSimulationResultCtrl_lblErrValue {
            get {
                return ResourceManager.GetString("TransistorSimulationResultCtrl_lblErrValue", resourceCulture);
            }
        }
        
        internal static string TransistorSimulationResultCtrl_lblPValue {
            get {
                return ResourceManager.GetString("TransistorSimulationResultCtrl_lblPValue", resourceCulture);
            }
        }

        internal static string TransistorSimulationResultCtrl_lblSwOffValue {
            get {
                return ResourceManager.GetString("TransistorSimulationResultCtrl_lblSwOffValue", resourceCulture);
            }
        }

        internal static string TransistorSimulationResultCtrl_lblSwOnValue {
            get {
                return ResourceManager.GetString("TransistorSimulationResultCtrl_lblSwOnValue", resourceCulture);
            }
        }

        internal static string TransistorSimulationResultCtrl_lblTjAveValue {
            get {
                return ResourceManager.GetString("TransistorSimulationResultCtrl_lblTjAveValue", resourceCulture);
            }
        }
        
        internal static string TransistorSimulationResultCtrl_lblTjCAveValue {
            get {
                return ResourceManager.GetString("TransistorSimulationResultCtrl_lblTjCAveValue", resourceCulture);
            }
        }
        
        internal static string TransistorSimulationResultCtrl_lblTjCMaxValue {
            get {
                return ResourceManager.GetString("TransistorSimulationResultCtrl_lblTjCMaxValue", resourceCulture);
            }
        }
        
        internal static string TransistorSimulationResultCtrl_lblTjMaxValue {
            get {
                return ResourceManager.GetString("TransistorSimulationResultCtrl_lblTjMaxValue", resourceCulture);
            }
        }
        
        internal static string TwoLevelDesignForm_txtCircuitManual {
            get {
                return ResourceManager.GetString("TwoLevelDesignForm_txtCircuitManual", resourceCulture);
            }
        }
        
        internal static string TwoLevelDesignForm_txtConditionManual {
            get {
                return ResourceManager.GetString("TwoLevelDesignForm_txtConditionManual", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap TwoPhaseCircuitImage {
            get {
                object obj = ResourceManager.GetObject("TwoPhaseCircuitImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Unit_Ampere {
            get {
                return ResourceManager.GetString("Unit_Ampere", resourceCulture);
            }
        }
        
        internal static string Unit_Apeak {
            get {
                return ResourceManager.GetString("Unit_Apeak", resourceCulture);
            }
        }
        
        internal static string Unit_Arms {
            get {
                return ResourceManager.GetString("Unit_Arms", resourceCulture);
            }
        }
        
        internal static string Unit_DegreeCelsius {
            get {
                return ResourceManager.GetString("Unit_DegreeCelsius", resourceCulture);
            }
        }
        
        internal static string Unit_Hertz {
            get {
                return ResourceManager.GetString("Unit_Hertz", resourceCulture);
            }
        }
        
        internal static string Unit_Kelvin {
            get {
                return ResourceManager.GetString("Unit_Kelvin", resourceCulture);
            }
        }
        
        internal static string Unit_Kilohertz {
            get {
                return ResourceManager.GetString("Unit_Kilohertz", resourceCulture);
            }
        }
        
        internal static string Unit_Ohm {
            get {
                return ResourceManager.GetString("Unit_Ohm", resourceCulture);
            }
        }
        
        internal static string Unit_Rth {
            get {
                return ResourceManager.GetString("Unit_Rth", resourceCulture);
            }
        }
        
        internal static string Unit_Volt {
            get {
                return ResourceManager.GetString("Unit_Volt", resourceCulture);
            }
        }
        
        internal static string Unit_Watt {
            get {
                return ResourceManager.GetString("Unit_Watt", resourceCulture);
            }
        }
        
        internal static string Unit_WattPerDi {
            get {
                return ResourceManager.GetString("Unit_WattPerDi", resourceCulture);
            }
        }
        
        internal static string Unit_WattPerTr {
            get {
                return ResourceManager.GetString("Unit_WattPerTr", resourceCulture);
            }
        }
    }
}
