/*
 * Loads a saved three-level design from XML into a ThreeLevelDesignView and reports any missing or
 * unusable part by returning false instead of throwing. Only null arguments throw. Read parses the
 * same file twice: first into a separate view built from the caller's Index, then, only if that
 * succeeds, into the caller's own view. ReadFile resets the target view and checks the Design
 * root, Type and Phase. The phase decides how much more it reads: the circuit type, then that
 * circuit's modules through one of the per-circuit readers, then the Condition values. Each
 * per-circuit reader fetches catalog modules by slot number through TryGetModule and copies their
 * name and Tch value into the circuit view.
 */
using System;
using System.Linq;
using System.Xml;
using Jp.Co.GalleRex.PowerLossSim.Models;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Views;
using Jp.Co.GalleRex.PowerLossSim.Utility;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.IO
{
    /// <summary>
    ///  3レベル評価対象装置 ファイルを読み込むクラスです。
    /// </summary>
    public class ThreeLevelDesignFileReader
    {
        /// <summary>
        /// ファイルを読み込みます。
        /// ファイルが不正値だった場合、読み込みを中止しfalseを返却します。
        /// </summary>
        /// <param name="sourceFilePath">ファイルパス</param>
        /// <param name="designView">評価対象装置</param>
        /// <returns>読み込みの成否がBoolean値で返却されます。</returns>
        public bool Read(string sourceFilePath, ThreeLevelDesignView designView)
        {
            //パラメトリック計算用ファイルを作成
            ThreeLevelDesignView parametricDesignView = new ThreeLevelDesignView(designView.Index);
            //読み込みを実行
            if (!this.ReadFile(sourceFilePath, parametricDesignView))
            {
                // When the trial read fails, the caller's view has not been touched, because only
                // its Index was read to build the trial view.
                return false;
            }

            //設計モードの装置を読んでいれば
            if (!this.ReadFile(sourceFilePath, designView))
            {
                // This parses the file from disk a second time rather than reusing the first
                // document.
                return false;
            }

            // Both reads succeeded, and designView now holds the file's contents.
            return true;
        }

        /// <summary>
        /// ファイルを読み込みます。
        /// ファイルが不正値だった場合、読み込みを中止しfalseを返却します。
        /// </summary>
        /// <param name="sourceFilePath">ファイルパス</param>
        /// <param name="designView">評価対象装置</param>
        /// <param name="document">カタログから配置されたXMLドキュメント</param>
        /// <returns>読み込みの成否がBoolean値で返却されます。</returns>
        public bool ReadFile(string sourceFilePath, ThreeLevelDesignView designView, XmlDocument document = null)
        {
            // A null path is allowed only when a ready document is passed in. When both are given,
            // the document wins and the path is ignored.
            if (sourceFilePath == null && document == null)
            {
                throw new ArgumentNullException("sourceFilePath");
            }

            if (designView == null)
            {
                throw new ArgumentNullException("designView");
            }

            // Reset runs before any parsing. A later false return therefore leaves the view
            // holding only the fields set before the failing step.
            designView.Reset();

            if (document == null)
            {
                document = new XmlDocument();
                // Clearing the resolver stops Load from fetching external resources referenced
                // inside the file.
                document.XmlResolver = null;
                try
                {
                    document.Load(sourceFilePath);
                }
                catch (XmlException)
                {
                    // Only malformed XML becomes false here. File-system errors such as a missing
                    // file propagate to the caller as exceptions.
                    return false;
                }
            }

            string text;
            int num;
            // The path is relative to the document node, so Design must be the root element. A
            // document whose root is a Parametric element fails here.
            XmlElement xmlElement = (XmlElement)document.SelectSingleNode("Design");
            if (xmlElement == null)
            {
                return false;
            }

            // Type is optional. If it is absent or cannot be parsed, the check passes, and only a
            // parsed value other than ThreeLevelMonitor rejects the file.
            if (XmlUtility.TryGetAttributeAsEnum<DesignType>(xmlElement, "Type", out num) && (DesignType)num != DesignType.ThreeLevelMonitor)
            {
                return false;
            }

            // Phase is mandatory, and its numeric order drives every later branch.
            if (!XmlUtility.TryGetElementTextAsEnum<DesignPhase>(xmlElement, "Phase", out num))
            {
                return false;
            }

            DesignPhase designPhase = (DesignPhase)num;
            // Phases from CircuitSetting on must carry a Circuit element.
            if (designPhase >= DesignPhase.CircuitSetting)
            {
                XmlElement xmlElement2 = (XmlElement)xmlElement.SelectSingleNode("Circuit");
                if (xmlElement2 == null)
                {
                    return false;
                }

                // "@Type" selects the Type attribute of the Circuit element rather than a child
                // element.
                if (!XmlUtility.TryGetElementTextAsEnum<CircuitType>(xmlElement2, "@Type", out num))
                {
                    return false;
                }

                designView.CircuitType = (CircuitType)num;
            }

            if (designPhase >= DesignPhase.ModuleSetting)
            {
                // The circuit must be acceptable before modules and conditions are read. Otherwise
                // the whole read fails after the circuit type has already been stored.
                if (!designView.CanAcceptCircuit)
                {
                    return false;
                }

                //ここまで来ると、もう（仮）ではなくなる
                designView.AcceptCircuit();
                // For a circuit type not listed here, no modules are read, but the Condition
                // section is still required.
                switch (designView.CircuitType)
                {
                    case CircuitType.ThreePhaseNpcType1:
                        if (!this.ReadThreePhaseNpcType1CircuitModules(designView.CircuitView, xmlElement))
                        {
                            return false;
                        }

                        break;
                    case CircuitType.ThreePhaseNpcType2:
                        if (!this.ReadThreePhaseNpcType2CircuitModules(designView.CircuitView, xmlElement))
                        {
                            return false;
                        }

                        break;
                    case CircuitType.ThreePhaseAnpc:
                        if (!this.ReadThreePhaseAnpcCircuitModules(designView.CircuitView, xmlElement))
                        {
                            return false;
                        }

                        break;
                    default:
                        break;
                }

                // Condition and its Common child are both required once the phase reaches
                // ModuleSetting.
                XmlElement xmlElement3 = (XmlElement)xmlElement.SelectSingleNode("Condition");
                if (xmlElement3 == null)
                {
                    return false;
                }

                XmlElement xmlElement4 = (XmlElement)xmlElement3.SelectSingleNode("Common");
                if (xmlElement4 == null)
                {
                    return false;
                }

                // Vcc, Io, PF, M, Fc, Fo and Tc are all required. They are stored as raw text with
                // no numeric parsing at this point.
                if (!XmlUtility.TryGetElementTextAsString(xmlElement4, "Vcc", out text))
                {
                    return false;
                }

                designView.ConditionView.VccValue = text;
                if (!XmlUtility.TryGetElementTextAsString(xmlElement4, "Io", out text))
                {
                    return false;
                }

                designView.ConditionView.IoValue = text;
                if (!XmlUtility.TryGetElementTextAsString(xmlElement4, "PF", out text))
                {
                    return false;
                }

                designView.ConditionView.PfValue = text;
                if (!XmlUtility.TryGetElementTextAsString(xmlElement4, "M", out text))
                {
                    return false;
                }

                designView.ConditionView.MValue = text;
                if (!XmlUtility.TryGetElementTextAsString(xmlElement4, "Fc", out text))
                {
                    return false;
                }

                designView.ConditionView.FcValue = text;
                if (!XmlUtility.TryGetElementTextAsString(xmlElement4, "Fo", out text))
                {
                    return false;
                }

                designView.ConditionView.FoValue = text;

                if (!XmlUtility.TryGetElementTextAsString(xmlElement4, "Tc", out text))
                {
                    return false;
                }

                designView.ConditionView.TcValue = text;

                // Tj alone is optional. Files without it get "125.0".
                if (!XmlUtility.TryGetElementTextAsString(xmlElement4, "Tj", out text))
                {
                    text = "125.0";
                }

                designView.ConditionView.TjValue = text;

                // Each Tr element is matched by position to TransistorConditionViews, so the third
                // Tr fills index 2. The view's list must have at least as many entries as the file
                // has Tr elements. Zero Tr elements is accepted.
                XmlNodeList xmlNodeList = xmlElement3.SelectNodes("Tr");
                for (int i = 0; i < xmlNodeList.Count; i++)
                {
                    XmlElement xmlElement5 = (XmlElement)xmlNodeList[i];
                    if (!XmlUtility.TryGetElementTextAsString(xmlElement5, "RgOn", out text))
                    {
                        return false;
                    }

                    // RgOn and RgOff are both required for every Tr element.
                    designView.ConditionView.TransistorConditionViews[i].RgOnValue = text;
                    if (!XmlUtility.TryGetElementTextAsString(xmlElement5, "RgOff", out text))
                    {
                        return false;
                    }

                    designView.ConditionView.TransistorConditionViews[i].RgOffValue = text;
                }
            }

            return true;
        }

        /// <summary>
        /// ファイルからを読み込みます。
        /// ファイルが不正値だった場合、読み込みを中止しfalseを返却します。
        /// </summary>
        /// <param name="circuitView">回路構成ビュー</param>
        /// <param name="rootElement">ルートエレメント</param>
        /// <returns>読み込みの成否がBoolean値で返却されます。</returns>
        private bool ReadThreePhaseNpcType1CircuitModules(ThreeLevelDesignCircuitView circuitView, XmlElement rootElement)
        {
            // The circuit entity is local. It serves only to check, through TrySetModuleN, that
            // each module fits its slot, and is not stored in circuitView. This circuit uses slots
            // 1, 2 and 5.
            ThreePhaseNpcType1CircuitEntity entity = new ThreePhaseNpcType1CircuitEntity();
            ModuleEntity entity2;
            if (entity.Module1Enabled)
            {
                if (!this.TryGetModule(rootElement, 1, out entity2))
                {
                    return false;
                }

                // A null module means the file has no Module element for this slot. The slot is
                // then left as Reset left it, and the read still succeeds.
                if (entity2 != null)
                {
                    if (!entity.TrySetModule1(entity2))
                    {
                        return false;
                    }

                    circuitView.Module1Name = entity2.Name;
                    // The Tch value shown comes from the catalog entity returned by FindModule,
                    // not straight from the file's attribute.
                    circuitView.Module1TchValue = entity2.BaseInfo.TchValue.ToString();
                }
            }

            if (entity.Module2Enabled)
            {
                if (!this.TryGetModule(rootElement, 2, out entity2))
                {
                    return false;
                }

                if (entity2 != null)
                {
                    if (!entity.TrySetModule2(entity2))
                    {
                        return false;
                    }

                    circuitView.Module2Name = entity2.Name;
                    circuitView.Module2TchValue = entity2.BaseInfo.TchValue.ToString();
                    // Slots 2 and 5 also record the name as the original name. Slot 1 does not.
                    circuitView.OriginalModule2Name = entity2.Name;
                }
            }

            if (entity.Module5Enabled)
            {
                if (!this.TryGetModule(rootElement, 5, out entity2))
                {
                    return false;
                }

                if (entity2 != null)
                {
                    if (!entity.TrySetModule5(entity2))
                    {
                        return false;
                    }

                    circuitView.Module5Name = entity2.Name;
                    circuitView.Module5TchValue = entity2.BaseInfo.TchValue.ToString();
                    circuitView.OriginalModule5Name = entity2.Name;
                }
            }

            return true;
        }

        /// <summary>
        /// ファイルからを読み込みます。
        /// ファイルが不正値だった場合、読み込みを中止しfalseを返却します。
        /// </summary>
        /// <param name="circuitView">回路構成ビュー</param>
        /// <param name="rootElement">ルートエレメント</param>
        /// <returns>読み込みの成否がBoolean値で返却されます。</returns>
        private bool ReadThreePhaseNpcType2CircuitModules(ThreeLevelDesignCircuitView circuitView, XmlElement rootElement)
        {
            // This circuit uses slots 1 and 2. Slot 1 may need a lower partner module taken from
            // the catalog.
            ThreePhaseNpcType2CircuitEntity entity = new ThreePhaseNpcType2CircuitEntity();
            if (entity.Module1Enabled)
            {
                ModuleEntity module;
                if (!this.TryGetModule(rootElement, 1, out module))
                {
                    return false;
                }

                if (module != null)
                {
                    // A ChopperH_IGBT module in slot 1 is set together with its lower partner,
                    // found in the catalog by the upper module's name. If no partner exists, the
                    // read fails.
                    if (module.Segment == ModuleSegment.ChopperH_IGBT)
                    {
                        ModuleEntity module2 = AppEnvironments.ModuleData.FindChopperLower(module.Name);
                        if (module2 == null)
                        {
                            return false;
                        }

                        if (!entity.TrySetModule1(module, module2))
                        {
                            return false;
                        }
                    }
                    else if (module.Segment == ModuleSegment.ChopperDSeparate)
                    {
                        // ChopperDSeparate works the same way, using the separate-lower lookup.
                        ModuleEntity module3 = AppEnvironments.ModuleData.FindChopperSeparateLower(module.Name);
                        if (module3 == null)
                        {
                            return false;
                        }

                        if (!entity.TrySetModule1(module, module3))
                        {
                            return false;
                        }
                    }
                    else if (!entity.TrySetModule1(module))
                    {
                        return false;
                    }

                    // Only the upper module's name and Tch value reach the view. The lower partner
                    // is not recorded and is found again from the catalog on every read.
                    circuitView.Module1Name = module.Name;
                    circuitView.Module1TchValue = module.BaseInfo.TchValue.ToString();
                }
            }

            if (entity.Module2Enabled)
            {
                if (!this.TryGetModule(rootElement, 2, out ModuleEntity module4))
                {
                    return false;
                }

                if (module4 != null)
                {
                    if (!entity.TrySetModule2(module4))
                    {
                        return false;
                    }

                    circuitView.Module2Name = module4.Name;
                    circuitView.Module2TchValue = module4.BaseInfo.TchValue.ToString();
                    circuitView.OriginalModule2Name = module4.Name;
                }
            }

            return true;
        }

        /// <summary>
        /// ファイルからを読み込みます。
        /// ファイルが不正値だった場合、読み込みを中止しfalseを返却します。
        /// </summary>
        /// <param name="circuitView">回路構成ビュー</param>
        /// <param name="rootElement">ルートエレメント</param>
        /// <returns>読み込みの成否がBoolean値で返却されます。</returns>
        private bool ReadThreePhaseAnpcCircuitModules(ThreeLevelDesignCircuitView circuitView, XmlElement rootElement)
        {
            // This circuit uses slots 1 and 3.
            ThreePhaseAnpcCircuitEntity entity = new ThreePhaseAnpcCircuitEntity();
            if (entity.Module1Enabled)
            {
                if (!this.TryGetModule(rootElement, 1, out ModuleEntity module))
                {
                    return false;
                }

                if (module != null)
                {
                    if (!entity.TrySetModule1(module))
                    {
                        return false;
                    }

                    circuitView.Module1Name = module.Name;
                    circuitView.Module1TchValue = module.BaseInfo.TchValue.ToString();

                    // 4in1_Ttype_INVの場合、下アームにsubモジュールを選択可能です。
                    if (module.Segment == ModuleSegment.FourInOneTtypeINV)
                    {
                        // For a FourInOneTtypeINV module in slot 1, the catalog's lower module for
                        // that name goes into the entity's slot 3 before the file's own slot 3 is
                        // considered.
                        ModuleEntity module2 = AppEnvironments.ModuleData.FindFourInOneTtypeLower(module.Name);
                        if (module2 == null)
                        {
                            return false;
                        }

                        if (!entity.TrySetModule3(module2))
                        {
                            return false;
                        }
                    }
                }
            }

            // The file's Module 3 is read only when slot 3 is enabled. Only this path sets
            // Module3Name and OriginalModule3Name in the view.
            if (entity.Module3Enabled)
            {
                if (!this.TryGetModule(rootElement, 3, out ModuleEntity module3))
                {
                    return false;
                }

                if (module3 != null)
                {
                    if (!entity.TrySetModule3(module3))
                    {
                        return false;
                    }

                    circuitView.Module3Name = module3.Name;
                    circuitView.Module3TchValue = module3.BaseInfo.TchValue.ToString();
                    circuitView.OriginalModule3Name = module3.Name;
                }
            }

            return true;
        }

        /// <summary>
        /// XMLデータからモジュールの取得する。
        /// ファイルが不正値だった場合、読み込みを中止しfalseを返却します。
        /// </summary>
        /// <param name="rootElement">ルートエレメント</param>
        /// <param name="moduleNumber">モジュール番号</param>
        /// <param name="result">モジュール</param>
        /// <returns>読み込みの成否がBoolean値で返却されます。</returns>
        private bool TryGetModule(XmlElement rootElement, int moduleNumber, out ModuleEntity result)
        {
            // Result starts as null, so every early return leaves a defined value.
            result = null;

            // The lookup uses the Number attribute, and only the first matching Module element is
            // used.
            XmlElement element = (XmlElement)rootElement.SelectSingleNode(string.Format("Module[@Number='{0}']", moduleNumber));
            if (element == null)
            {
                // A missing Module element counts as success with a null module, so optional slots
                // do not fail the read.
                return true;
            }

            string text;
            // Name is required once the Module element exists.
            if (!XmlUtility.TryGetElementTextAsString(element, "@Name", out text))
            {
                return false;
            }

            if (!XmlUtility.TryGetElementTextAsString(element, "@TchValue", out string text2))
            {
                // TchValue is optional, and when it is absent FindModule receives null as the Tch
                // value.
                text2 = null;
            }

            ModuleEntity module = AppEnvironments.ModuleData.FindModule(text, text2);
            if (module == null)
            {
                // A name and Tch pair not found in the catalog fails the whole read.
                return false;
            }

            result = module;
            return true;
        }
    }
}
