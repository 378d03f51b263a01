/*
 * Serializes a ThreeLevelDesignView into the XML layout that the matching reader expects. The
 * output has a Design element with a Type attribute and a Phase, a Circuit Type attribute, Module
 * elements keyed by Number, and Condition values with one Tr entry per transistor condition. Write
 * checks its arguments and saves a freshly built document. GetXmlDocument can instead add a Design
 * element to a caller's document in parametric mode, nested under a Parametric root. The phase
 * written is resolved first, so a view at Calculated or later is saved as ConditionSetting. How
 * much is written grows with the phase, in the same steps the reader uses.
 */
using System;
using System.Linq;
using System.Xml;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Views;
using Jp.Co.GalleRex.PowerLossSim.Utility;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.IO
{
    /// <summary>
    ///  評価対象装置から、ファイルを書き込むクラスです。
    /// </summary>
    public class ThreeLevelDesignFileWriter
    {
        /// <summary>
        /// 評価対象装置から、ファイルを書き込みます。
        /// </summary>
        /// <param name="destFilePath">ファイルパス</param>
        /// <param name="designView">評価対象装置</param>
        public void Write(string destFilePath, ThreeLevelDesignView designView)
        {
            if (destFilePath == null)
            {
                throw new ArgumentNullException("destFilePath");
            }

            if (designView == null)
            {
                throw new ArgumentNullException("designView");
            }

            // No document is passed, so each call builds a new document. Save then writes it to
            // the path, replacing any existing file.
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
        public XmlDocument GetXmlDocument(ThreeLevelDesignView designView, XmlDocument document = null, bool isParametric = false, bool isFirst = false)
        {
            XmlElement xmlElement4;
            XmlAttribute xmlAttribute;
            // The resolved phase, not designView.Phase, decides every section written below.
            DesignPhase phase = this.ResolvePhase(designView);
            if (document == null)
            {
                document = new XmlDocument();
            }
            // Both elements are created on each call. The Parametric element enters the tree only
            // on the first parametric call.
            XmlElement xmlDesignElement = document.CreateElement("Design");
            XmlElement xmlParametricElement = document.CreateElement("Parametric");

            if (isParametric)
            {
                //パラメトリック計算用の場合

                //ルート要素を作成
                if (isFirst)
                {
                    //宣言部を作成
                    XmlDeclaration xmldecl;
                    // On the first parametric call, the declaration and the Parametric root are
                    // added and Design is placed under Parametric. The later append to LastChild
                    // then moves that same Design node, because appending a node already in the
                    // tree removes it from its old place first. The result is still one Design
                    // under Parametric. On later calls with isFirst false, Design is appended to
                    // whatever node is last in the caller's document.
                    xmldecl = document.CreateXmlDeclaration("1.0", "UTF-8", null);
                    document.AppendChild(xmldecl);

                    //最初に作成するときは<Parametric>要素
                    document.AppendChild(xmlParametricElement);

                    //<Design>要素をParametric要素のリストの末尾にAppend
                    xmlParametricElement.AppendChild(xmlDesignElement);
                }

                //全然条件が違う回路定数の時はLastChildがParametric要素になることを確認済
                //セットするタイミングを変更したら、「Cannot create element with '' prefix and '' namespace.」
                //の原因となるので注意
                document.LastChild.AppendChild(xmlDesignElement);
            }
            else
            {
                // In normal mode, Design becomes the document element. A supplied document that
                // already has a root element would be rejected, since XmlDocument allows only one.
                XmlDeclaration xmldecl;
                xmldecl = document.CreateXmlDeclaration("1.0", "UTF-8", null);
                document.AppendChild(xmldecl);
                document.AppendChild(xmlDesignElement);
            }

            XmlAttribute xmlTypeAttribute = document.CreateAttribute("Type");
            // The Type attribute is always written as the integer 1, whatever the view holds.
            xmlTypeAttribute.Value = ConvertUtility.Int32ToString(1);
            xmlDesignElement.Attributes.Append(xmlTypeAttribute);
            XmlElement xmlPhaseElement = document.CreateElement("Phase");
            xmlDesignElement.AppendChild(xmlPhaseElement);
            // The phase is written as its integer value, which the reader parses back into the
            // enum.
            xmlPhaseElement.InnerXml = ConvertUtility.Int32ToString((int)phase);
            // Circuit carries its type as an attribute, which matches the reader's "@Type" lookup.
            if (phase >= DesignPhase.CircuitSetting)
            {
                xmlElement4 = document.CreateElement("Circuit");
                xmlDesignElement.AppendChild(xmlElement4);
                xmlAttribute = document.CreateAttribute("Type");
                xmlAttribute.Value = ConvertUtility.Int32ToString((int)designView.CircuitType);
                xmlElement4.Attributes.Append(xmlAttribute);
            }

            if (phase >= DesignPhase.ModuleSetting)
            {
                // An unlisted circuit type writes no Module elements, but the Condition section is
                // still written.
                switch (designView.CircuitType)
                {
                    case CircuitType.ThreePhaseNpcType1:
                        this.WriteThreePhaseNpcType1CircuitModules(designView.CircuitView, document, xmlDesignElement);
                        break;
                    case CircuitType.ThreePhaseNpcType2:
                        this.WriteThreePhaseNpcType2CircuitModules(designView.CircuitView, document, xmlDesignElement);
                        break;
                    case CircuitType.ThreePhaseAnpc:
                        this.WriteThreePhaseAnpcCircuitModules(designView.CircuitView, document, xmlDesignElement);
                        break;
                    default:
                        break;
                }

                // The values go under Condition/Common. The reader finds each by element name, so
                // their order does not affect reading.
                XmlElement xmlElement6 = document.CreateElement("Condition");
                xmlDesignElement.AppendChild(xmlElement6);
                XmlElement xmlElement7 = document.CreateElement("Common");
                xmlElement6.AppendChild(xmlElement7);
                XmlElement xmlElement8 = document.CreateElement("Vcc");
                xmlElement8.InnerText = designView.ConditionView.VccValue;
                xmlElement7.AppendChild(xmlElement8);
                XmlElement xmlElement9 = document.CreateElement("Io");
                xmlElement9.InnerText = designView.ConditionView.IoValue;
                xmlElement7.AppendChild(xmlElement9);
                XmlElement xmlElement10 = document.CreateElement("PF");
                xmlElement10.InnerText = designView.ConditionView.PfValue;
                xmlElement7.AppendChild(xmlElement10);
                XmlElement xmlElement11 = document.CreateElement("M");
                xmlElement11.InnerText = designView.ConditionView.MValue;
                xmlElement7.AppendChild(xmlElement11);
                XmlElement xmlElement12 = document.CreateElement("Fc");
                xmlElement12.InnerText = designView.ConditionView.FcValue;
                xmlElement7.AppendChild(xmlElement12);
                XmlElement xmlElement13 = document.CreateElement("Fo");
                xmlElement13.InnerText = designView.ConditionView.FoValue;
                xmlElement7.AppendChild(xmlElement13);

                XmlElement xmlElement15 = document.CreateElement("Tc");
                xmlElement15.InnerText = designView.ConditionView.TcValue;
                xmlElement7.AppendChild(xmlElement15);

                XmlElement xmlElement16 = document.CreateElement("Tj");
                // Tj is always written, even though the reader treats it as optional and defaults
                // it.
                xmlElement16.InnerText = designView.ConditionView.TjValue;
                xmlElement7.AppendChild(xmlElement16);

                // One Tr element is written per entry, in list order. The reader maps them back by
                // position.
                foreach (ThreeLevelDesignTransistorConditionView view in designView.ConditionView.TransistorConditionViews)
                {
                    XmlElement xmlElement14 = document.CreateElement("Tr");
                    xmlElement6.AppendChild(xmlElement14);
                    XmlElement xmlElement17 = document.CreateElement("RgOn");
                    xmlElement17.InnerText = view.RgOnValue;
                    xmlElement14.AppendChild(xmlElement17);
                    XmlElement xmlElement18 = document.CreateElement("RgOff");
                    xmlElement18.InnerText = view.RgOffValue;
                    xmlElement14.AppendChild(xmlElement18);
                }
            }

            return document;
        }

        /// <summary>
        /// 書き込みを実行
        /// </summary>
        /// <param name="circuitView">回路構成ビュー</param>
        /// <param name="document">カタログから配置されたXMLドキュメント</param>
        /// <param name="rootElement">ルートエレメント</param>
        private void WriteThreePhaseNpcType1CircuitModules(ThreeLevelDesignCircuitView circuitView, XmlDocument document, XmlElement rootElement)
        {
            // Only a name equal to string.Empty skips a slot. This circuit writes slots 1, 2 and
            // 5, matching the reader.
            if (circuitView.Module1Name != string.Empty)
            {
                this.SetModule(
                    circuitView.Module1Name,
                    circuitView.Module1TchValue,
                    1,
                    document,
                    rootElement);
            }

            if (circuitView.Module2Name != string.Empty)
            {
                this.SetModule(
                    circuitView.Module2Name,
                    circuitView.Module2TchValue,
                    2,
                    document,
                    rootElement);
            }

            if (circuitView.Module5Name != string.Empty)
            {
                this.SetModule(
                    circuitView.Module5Name,
                    circuitView.Module5TchValue,
                    5,
                    document,
                    rootElement);
            }
        }

        /// <summary>
        /// 書き込みを実行
        /// </summary>
        /// <param name="circuitView">回路構成ビュー</param>
        /// <param name="document">カタログから配置されたXMLドキュメント</param>
        /// <param name="rootElement">ルートエレメント</param>
        private void WriteThreePhaseNpcType2CircuitModules(ThreeLevelDesignCircuitView circuitView, XmlDocument document, XmlElement rootElement)
        {
            // Only the upper module names are written. For chopper segments, the reader finds the
            // lower partner again from the catalog by this name.
            if (circuitView.Module1Name != string.Empty)
            {
                this.SetModule(
                    circuitView.Module1Name,
                    circuitView.Module1TchValue,
                    1,
                    document,
                    rootElement);
            }

            if (circuitView.Module2Name != string.Empty)
            {
                this.SetModule(
                    circuitView.Module2Name,
                    circuitView.Module2TchValue,
                    2,
                    document,
                    rootElement);
            }
        }

        /// <summary>
        /// 書き込みを実行
        /// </summary>
        /// <param name="circuitView">回路構成ビュー</param>
        /// <param name="document">カタログから配置されたXMLドキュメント</param>
        /// <param name="rootElement">ルートエレメント</param>
        private void WriteThreePhaseAnpcCircuitModules(ThreeLevelDesignCircuitView circuitView, XmlDocument document, XmlElement rootElement)
        {
            // Slots 1 and 3 are written. The Ttype lower module that the reader places in slot 3
            // is not written and is found again by name.
            if (circuitView.Module1Name != string.Empty)
            {
                this.SetModule(
                    circuitView.Module1Name,
                    circuitView.Module1TchValue,
                    1,
                    document,
                    rootElement);
            }

            if (circuitView.Module3Name != string.Empty)
            {
                this.SetModule(
                    circuitView.Module3Name,
                    circuitView.Module3TchValue,
                    3,
                    document,
                    rootElement);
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
            // Module elements are appended directly under Design, where the reader looks for
            // Module[@Number='n'].
            XmlElement xmlElement = document.CreateElement("Module");
            rootElement.AppendChild(xmlElement);

            // 型番の書き込み
            XmlAttribute numberAttribute = document.CreateAttribute("Number");
            // The Number attribute is the slot key the reader uses to select this element.
            numberAttribute.Value = ConvertUtility.Int32ToString(moduleNumber);
            xmlElement.Attributes.Append(numberAttribute);

            // カタログ名の書き込み
            XmlAttribute nameAttribute = document.CreateAttribute("Name");
            // Name and TchValue together form the catalog key that the reader passes to
            // FindModule.
            nameAttribute.Value = moduleName;
            xmlElement.Attributes.Append(nameAttribute);

            // フィン温度ベース温度　を書き込み
            XmlAttribute xmlAttribute4 = document.CreateAttribute("TchValue");
            // The Tch text is written unchanged. The reader treats a missing attribute as a null
            // Tch value.
            xmlAttribute4.Value = moduleTchValue;
            xmlElement.Attributes.Append(xmlAttribute4);
        }
        
        /// <summary>
        /// 評価対象装置のステータスから設計フェーズを取得し返却する
        /// </summary>
        /// <param name="designView">評価対象装置</param>
        /// <returns>設計フェーズ</returns>
        private DesignPhase ResolvePhase(ThreeLevelDesignView designView)
        {
            //最終確定処理したときのステータスを取得
            if (designView.Phase >= DesignPhase.Calculated)
            {
                // A view at Calculated or a later phase is saved as ConditionSetting, so
                // calculated results are not claimed in the file.
                return DesignPhase.ConditionSetting;
            }

            // Phases before Calculated are written unchanged.
            return designView.Phase;
        }
    }
}
