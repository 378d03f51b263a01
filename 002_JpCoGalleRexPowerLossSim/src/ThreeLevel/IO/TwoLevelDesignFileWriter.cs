/*
 * Serializes a two-level design view into XML and saves it to a file. GetXmlDocument builds a
 * Design element whose content grows with the design phase. Type and Phase are always written, a
 * Circuit element from CircuitSelection on, and Module, Condition/Common and Tr elements from
 * CircuitConfirmed on. In parametric mode, calls that share one document add several Design
 * elements under a single Parametric root; the first call passes isFirst true to create the
 * declaration and the root. Write is the single-file path: it builds a fresh document and saves
 * it.
 */
using System;
using System.Xml;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Views;
using Jp.Co.GalleRex.PowerLossSim.Utility;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.IO
{
    /// <summary>
    ///  2レベル評価対象装置から、ファイルを書き込むクラスです。
    ///  書き込む内容は<see cref="TwoLevelDesignFileReader"/>が読み込む内容と同じです。
    /// </summary>
    public class TwoLevelDesignFileWriter
    {
        /// <summary>
        /// 評価対象装置から、ファイルを書き込みます。
        /// </summary>
        /// <param name="destFilePath">ファイルパス</param>
        /// <param name="designView">評価対象装置</param>
        public void Write(string destFilePath, TwoLevelDesignView designView)
        {
            // Both arguments are checked before any XML is built.
            if (destFilePath == null)
            {
                throw new ArgumentNullException("destFilePath");
            }

            if (designView == null)
            {
                throw new ArgumentNullException("designView");
            }

            // No document is passed, so a new one is created; XmlDocument.Save creates or
            // overwrites the file at the path.
            this.GetXmlDocument(designView).Save(destFilePath);
        }

        /// <summary>
        /// 評価対象装置から、XMLドキュメントを作成します。
        /// </summary>
        /// <param name="designView">評価対象装置</param>
        /// <param name="document">カタログから配置されたXMLドキュメント</param>
        /// <param name="isParametric">パラメトリック計算用の場合、true</param>
        /// <param name="isFirst">
        /// パラメトリック計算用ファイルを作成時のSaveFile以外 'false'
        /// 通常のSaveFile時 'true'
        /// </param>
        /// <returns>XMLドキュメント</returns>
        public XmlDocument GetXmlDocument(TwoLevelDesignView designView, XmlDocument document = null, bool isParametric = false, bool isFirst = false)
        {
            // Phase is read once and used for all the phase gates below.
            DesignPhase phase = designView.Phase;
            if (document == null)
            {
                document = new XmlDocument();
            }
            XmlElement xmlDesignElement = document.CreateElement("Design");

            if (isParametric)
            {
                //パラメトリック計算用の場合
                if (isFirst)
                {
                    //宣言部と<Parametric>要素を作成
                    document.AppendChild(document.CreateXmlDeclaration("1.0", "UTF-8", null));
                    // Parametric is appended last, so it is the document's LastChild, and this
                    // call and later ones append their Design element under it.
                    document.AppendChild(document.CreateElement("Parametric"));
                }

                //<Design>要素をParametric要素のリストの末尾にAppend
                document.LastChild.AppendChild(xmlDesignElement);
            }
            else
            {
                // The given document must not already have a root element, because XmlDocument
                // allows only one document element.
                document.AppendChild(document.CreateXmlDeclaration("1.0", "UTF-8", null));
                document.AppendChild(xmlDesignElement);
            }

            // 設計種別: the reader accepts only DesignType.TwoLevel.
            XmlAttribute xmlTypeAttribute = document.CreateAttribute("Type");
            // The design type is stored as its integer value in text form.
            xmlTypeAttribute.Value = ConvertUtility.Int32ToString((int)DesignType.TwoLevel);
            xmlDesignElement.Attributes.Append(xmlTypeAttribute);

            // 設計段階
            this.AppendText(document, xmlDesignElement, "Phase", ConvertUtility.Int32ToString((int)phase));

            // The gates use >=, so they depend on the order of DesignPhase: a later phase writes
            // everything an earlier one does.
            if (phase >= DesignPhase.CircuitSelection)
            {
                // 回路-変調方式
                XmlElement xmlCircuitElement = document.CreateElement("Circuit");
                xmlDesignElement.AppendChild(xmlCircuitElement);
                XmlAttribute xmlAttribute = document.CreateAttribute("ModulationType");
                // The modulation type is stored as its integer value.
                xmlAttribute.Value = ConvertUtility.Int32ToString((int)designView.ModulationType);
                xmlCircuitElement.Attributes.Append(xmlAttribute);
            }

            if (phase >= DesignPhase.CircuitConfirmed)
            {
                // 回路-回路: every two-level circuit reads modules 1 and 2.
                switch (designView.CircuitType)
                {
                    case CircuitType.Sinusoidal:
                    case CircuitType.SixSteps:
                    case CircuitType.Chopper:
                        // Module elements are appended to the Design element, not to Circuit;
                        // other circuit types write no Module element.
                        this.WriteCircuitModules(designView.CircuitView, document, xmlDesignElement);
                        break;
                    default:
                        break;
                }

                // 条件-Common
                var conditionView = designView.ConditionView;
                XmlElement xmlConditionElement = document.CreateElement("Condition");
                xmlDesignElement.AppendChild(xmlConditionElement);
                XmlElement xmlCommonElement = document.CreateElement("Common");
                xmlConditionElement.AppendChild(xmlCommonElement);
                // Condition values are the view's strings, written as they are without numeric
                // conversion.
                this.AppendText(document, xmlCommonElement, "Vcc", conditionView.VccValue);
                this.AppendText(document, xmlCommonElement, "Io", conditionView.IoValue);
                if (designView.CircuitType == CircuitType.Sinusoidal)
                {
                    // The reader reads IoUnit only for sinusoidal circuits.
                    this.AppendText(document, xmlCommonElement, "IoUnit", conditionView.IoValueUnit);
                }
                this.AppendText(document, xmlCommonElement, "PF", conditionView.PfValue);
                this.AppendText(document, xmlCommonElement, "M", conditionView.MValue);
                this.AppendText(document, xmlCommonElement, "Fc", conditionView.FcValue);
                this.AppendText(document, xmlCommonElement, "Fo", conditionView.FoValue);
                this.AppendText(document, xmlCommonElement, "Tc", conditionView.TcValue);
                this.AppendText(document, xmlCommonElement, "Ts", conditionView.TsValue);
                this.AppendText(document, xmlCommonElement, "Tj", conditionView.TjValue);
                this.AppendText(document, xmlCommonElement, "Duty", conditionView.DutyValue);
                this.AppendText(document, xmlCommonElement, "Vi", conditionView.ViValue);
                this.AppendText(document, xmlCommonElement, "Vo", conditionView.VoValue);
                this.AppendText(document, xmlCommonElement, "Ii", conditionView.IiValue);

                // 条件-Tr: in list order, because the reader maps them back by position.
                foreach (TwoLevelDesignTransistorConditionView view in conditionView.TransistorConditionViews)
                {
                    // One Tr element is written per transistor view, each holding its RgOn and
                    // RgOff.
                    XmlElement xmlTrElement = document.CreateElement("Tr");
                    xmlConditionElement.AppendChild(xmlTrElement);
                    this.AppendText(document, xmlTrElement, "RgOn", view.RgOnValue);
                    this.AppendText(document, xmlTrElement, "RgOff", view.RgOffValue);
                }
            }

            // Returns the document that was passed in, or the new one, so parametric callers can
            // keep appending to it.
            return document;
        }

        /// <summary>
        /// 書き込みを実行
        /// </summary>
        /// <param name="circuitView">回路構成ビュー</param>
        /// <param name="document">カタログから配置されたXMLドキュメント</param>
        /// <param name="rootElement">ルートエレメント</param>
        private void WriteCircuitModules(TwoLevelDesignCircuitView circuitView, XmlDocument document, XmlElement rootElement)
        {
            // An empty name marks an unused slot: no Module element, and the reader leaves it empty.
            if (circuitView.Module1Name != string.Empty)
            {
                // Slot numbers are fixed at 1 and 2, so module 2 can be written without module 1.
                this.SetModule(circuitView.Module1Name, circuitView.Module1TchValue, 1, document, rootElement);
            }

            if (circuitView.Module2Name != string.Empty)
            {
                this.SetModule(circuitView.Module2Name, circuitView.Module2TchValue, 2, document, rootElement);
            }
        }

        /// <summary>
        /// オブジェクトに指定したモジュールからにセットする。
        /// </summary>
        /// <param name="moduleName">モジュール名</param>
        /// <param name="moduleTchValue">モジュールのTc値</param>
        /// <param name="moduleNumber">モジュール番号</param>
        /// <param name="document">XMLドキュメント</param>
        /// <param name="rootElement">ルートエレメント</param>
        private void SetModule(string moduleName, string moduleTchValue, int moduleNumber, XmlDocument document, XmlElement rootElement)
        {
            // Each module is written as one element whose attributes hold its number, name and Tch
            // value.
            XmlElement xmlElement = document.CreateElement("Module");
            rootElement.AppendChild(xmlElement);
            xmlElement.SetAttribute("Number", ConvertUtility.Int32ToString(moduleNumber));
            xmlElement.SetAttribute("Name", moduleName);
            xmlElement.SetAttribute("TchValue", moduleTchValue);
        }

        /// <summary>
        /// テキストを持つ子要素を追加する。
        /// </summary>
        /// <param name="document">XMLドキュメント</param>
        /// <param name="parentElement">親エレメント</param>
        /// <param name="name">要素名</param>
        /// <param name="text">テキスト</param>
        private void AppendText(XmlDocument document, XmlElement parentElement, string name, string text)
        {
            // InnerText escapes markup characters, so a value containing "<" or "&" stays plain
            // text.
            XmlElement xmlElement = document.CreateElement(name);
            xmlElement.InnerText = text;
            parentElement.AppendChild(xmlElement);
        }
    }
}
