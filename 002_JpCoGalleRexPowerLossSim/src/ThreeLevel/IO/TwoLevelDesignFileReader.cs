/*
 * Loads a saved two-level design from XML into a TwoLevelDesignView, returning false when the XML
 * is malformed or a required part is missing or does not match the module data. ReadFile resets
 * the view, checks the Design root and its TwoLevel type, then reads more the further the saved
 * Phase has gone: the modulation type from CircuitSelection on, and the circuit modules, common
 * conditions and per-transistor gate resistances from CircuitConfirmed on. Modules are looked up
 * by name and Tch value in AppEnvironments.ModuleData and checked against a circuit entity of the
 * confirmed circuit type. Read wraps ReadFile with a trial load into a scratch view.
 */
using System;
using System.Linq;
using System.Xml;
using Jp.Co.GalleRex.PowerLossSim.Models;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Views;
using Jp.Co.GalleRex.PowerLossSim.Utility;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.IO
{
	public class TwoLevelDesignFileReader
	{
		public bool Read(string sourceFilePath, TwoLevelDesignView designView)
		{
			// The trial read fills a scratch view with the same Index; if it fails, false is
			// returned before the caller's view is reset or changed, while a failure in the second
			// read leaves the caller's view reset and partly filled.
			var originalTransistorConditionView = new TwoLevelDesignView(designView.Index);
			if (!ReadFile(sourceFilePath, originalTransistorConditionView)) { return false; }

			if (!ReadFile(sourceFilePath, designView)) { return false; }

			return true;
		}

		public bool ReadFile(string sourceFilePath, TwoLevelDesignView designView, XmlDocument document = null)
		{
			// A null path is allowed when an already loaded document is passed, and then no file
			// is opened.
			if (sourceFilePath == null && document == null) { throw new ArgumentNullException("sourceFilePath"); }
			if (designView == null) { throw new ArgumentNullException("designView"); }

			// Reset runs before any check, so every false return below leaves the view cleared and
			// filled only up to the point reached.
			designView.Reset();

			if (document == null)
			{
				document = new XmlDocument();
				// With no resolver, external resources the XML refers to, such as a DTD, are not
				// fetched.
				document.XmlResolver = null;
				try
				{
					// Only XmlException becomes false; file errors such as a missing file or
					// denied access are thrown to the caller.
					document.Load(sourceFilePath);
				}
				catch (XmlException)
				{
					return false;
				}
			}

			string value;
			int propertyValueAsInt;

			// The path is relative to the document, so the root element itself must be named
			// Design.
			var element = (XmlElement)document.SelectSingleNode("Design");
			if (element == null) { return false; }

			// 設計種別
			if (!element.TryGetAttributeAsEnum<DesignType>("Type", out propertyValueAsInt)) { return false; }
			if (propertyValueAsInt != (int)DesignType.TwoLevel) { return false; }

			// 設計段階
			if (!element.TryGetElementTextAsEnum<DesignPhase>("Phase", out propertyValueAsInt)) { return false; }
			var designPhase = (DesignPhase)propertyValueAsInt;

			// Phases compare by enum order: at or past CircuitSelection the modulation type is
			// read, at or past CircuitConfirmed the rest too, and an earlier phase returns true
			// with only the reset view.
			if (DesignPhase.CircuitSelection <= designPhase)
			{
				// 回路-変調方式
				var circuitElement = (XmlElement)element.SelectSingleNode("Circuit");
				if (circuitElement == null) { return false; }
				if (!circuitElement.TryGetElementTextAsEnum<ModulationType>("@ModulationType", out propertyValueAsInt)) { return false; }
				designView.ModulationType = (ModulationType)propertyValueAsInt;
			}

			if (DesignPhase.CircuitConfirmed <= designPhase)
			{
				// 回路を確定する
				if (!designView.CanAcceptCircuit) { return false; }
				// AcceptCircuit runs after the modulation type is set, and the switch reads
				// CircuitType after it; a circuit type other than the three listed reads no
				// modules.
				designView.AcceptCircuit();

				// 回路-回路
				switch (designView.CircuitType)
				{
					case CircuitType.Sinusoidal:
						if (!ReadSinusoidalCircuitModules(designView.CircuitView, element)) { return false; }
						break;
					case CircuitType.SixSteps:
						if (!ReadSixStepsCircuitModules(designView.CircuitView, element)) { return false; }
						break;
					case CircuitType.Chopper:
						if (!ReadChopperCircuitModules(designView.CircuitView, element)) { return false; }
						break;
				}

				var conditionElement = (XmlElement)element.SelectSingleNode("Condition");
				if (conditionElement == null) { return false; }

				// 条件-Common
				var subElement = (XmlElement)conditionElement.SelectSingleNode("Common");
				if (subElement == null) { return false; }

				if (!subElement.TryGetElementTextAsString("Vcc", out value)) { return false; }
				designView.ConditionView.VccValue = value;
				if (!subElement.TryGetElementTextAsString("Io", out value)) { return false; }
				designView.ConditionView.IoValue = value;

				// IoUnit is required only for a Sinusoidal circuit, and its value sets both the
				// current and the original unit.
				if (designView.CircuitType == CircuitType.Sinusoidal)
				{
					if (!subElement.TryGetElementTextAsString("IoUnit", out value)) { return false; }
					designView.ConditionView.IoValueUnit = value;
					designView.ConditionView.OriginalIoValueUnit = value;
				}
				
				if (!subElement.TryGetElementTextAsString("PF", out value)) { return false; }
				designView.ConditionView.PfValue = value;
				if (!subElement.TryGetElementTextAsString("M", out value)) { return false; }
				designView.ConditionView.MValue = value;
				if (!subElement.TryGetElementTextAsString("Fc", out value)) { return false; }
				designView.ConditionView.FcValue = value;
				if (!subElement.TryGetElementTextAsString("Fo", out value)) { return false; }
				designView.ConditionView.FoValue = value;
				if (!subElement.TryGetElementTextAsString("Tc", out value)) { return false; }
				designView.ConditionView.TcValue = value;
				if (!subElement.TryGetElementTextAsString("Ts", out value)) { return false; }
				designView.ConditionView.TsValue = value;
				if (!subElement.TryGetElementTextAsString("Tj", out value)) { return false; }
				designView.ConditionView.TjValue = value;

				// 条件-Duty
				if (!subElement.TryGetElementTextAsString("Duty", out value)) { return false; }
				designView.ConditionView.DutyValue = value;
				// 条件-Vi
				if (!subElement.TryGetElementTextAsString("Vi", out value)) { return false; }
				designView.ConditionView.ViValue = value;
				// 条件-Vo
				if (!subElement.TryGetElementTextAsString("Vo", out value)) { return false; }
				designView.ConditionView.VoValue = value;
				// 条件-Ii
				if (!subElement.TryGetElementTextAsString("Ii", out value)) { return false; }
				designView.ConditionView.IiValue = value;

				// 条件-Tr
				var trElements = conditionElement.SelectNodes("Tr");
				// The i-th Tr element fills TransistorConditionViews[i] in document order; more Tr
				// elements than views throws, and fewer leave the remaining views as reset. Only
				// RgOn and RgOff are read here.
				for (int i = 0; i < trElements.Count; i++)
				{
					var trElement = (XmlElement)trElements[i];
					if (!trElement.TryGetElementTextAsString("RgOn", out value)) { return false; }
					designView.ConditionView.TransistorConditionViews[i].RgOnValue = value;

					if (!trElement.TryGetElementTextAsString("RgOff", out value)) { return false; }
					designView.ConditionView.TransistorConditionViews[i].RgOffValue = value;
				}
			}

			return true;
		}

		/// <summary>
		/// As in the SixSteps and Chopper readers, a fresh circuit entity only decides which module
		/// slots are enabled and, through TrySetModule, whether a found module fits; then only the
		/// name and Tch string go into the circuit view. A missing Module element is no error and
		/// leaves that slot as reset.
		/// </summary>
		private bool ReadSinusoidalCircuitModules(TwoLevelDesignCircuitView circuitView, XmlElement rootElement)
		{
			var circuit = new SinusoidalCircuitEntity();
			ModuleEntity module;

			if (circuit.Module1Enabled)
			{
				if (!TryGetModule(rootElement, 1, out module)) { return false; }
				if (module != null)
				{
					if (!circuit.TrySetModule1(module)) { return false; }
					circuitView.Module1Name = module.Name;
					circuitView.Module1TchValue = module.BaseInfo.TchValue.ToString();
				}
			}

			if (circuit.Module2Enabled)
			{
				if (!TryGetModule(rootElement, 2, out module)) { return false; }
				if (module != null)
				{
					if (!circuit.TrySetModule2(module)) { return false; }
					circuitView.Module2Name = module.Name;
					circuitView.Module2TchValue = module.BaseInfo.TchValue.ToString();
					// Module 2 also records its name as OriginalModule2Name, which module 1 has no
					// counterpart for.
					circuitView.OriginalModule2Name = module.Name;
				}
			}

			return true;
		}

		private bool ReadSixStepsCircuitModules(TwoLevelDesignCircuitView circuitView, XmlElement rootElement)
		{
			var circuit = new SixStepsCircuitEntity();
			ModuleEntity module;

			if (circuit.Module1Enabled)
			{
				if (!TryGetModule(rootElement, 1, out module)) { return false; }
				if (module != null)
				{
					if (!circuit.TrySetModule1(module)) { return false; }
					circuitView.Module1Name = module.Name;
					circuitView.Module1TchValue = module.BaseInfo.TchValue.ToString();
				}
			}

			if (circuit.Module2Enabled)
			{
				if (!TryGetModule(rootElement, 2, out module)) { return false; }
				if (module != null)
				{
					if (!circuit.TrySetModule2(module)) { return false; }
					circuitView.Module2Name = module.Name;
					circuitView.Module2TchValue = module.BaseInfo.TchValue.ToString();
					circuitView.OriginalModule2Name = module.Name;
				}
			}

			return true;
		}

		private bool ReadChopperCircuitModules(TwoLevelDesignCircuitView circuitView, XmlElement rootElement)
		{
			// The chopper entity is built with ModulationType.NotSet, not the view's modulation
			// type, so its enabled flags and TrySetModule checks run under NotSet.
			var circuit = new ChopperCircuitEntity(ModulationType.NotSet);
			ModuleEntity module;

			if (circuit.Module1Enabled)
			{
				if (!TryGetModule(rootElement, 1, out module)) { return false; }
				if (module != null)
				{
					if (!circuit.TrySetModule1(module)) { return false; }
					circuitView.Module1Name = module.Name;
					circuitView.Module1TchValue = module.BaseInfo.TchValue.ToString();
				}
			}

			if (circuit.Module2Enabled)
			{
				if (!TryGetModule(rootElement, 2, out module)) { return false; }
				if (module != null)
				{
					if (!circuit.TrySetModule2(module)) { return false; }
					circuitView.Module2Name = module.Name;
					circuitView.Module2TchValue = module.BaseInfo.TchValue.ToString();
					circuitView.OriginalModule2Name = module.Name;
				}
			}
			return true;
		}

		/// <summary>
		/// Returns true with a null result when no Module element has the number, and false when
		/// the element has no Name attribute or the module data has no match; with several elements
		/// of the same number the first is used.
		/// </summary>
		private bool TryGetModule(XmlElement rootElement, int moduleNumber, out ModuleEntity result)
		{
			result = null;

			var moduleElement = (XmlElement)rootElement.SelectSingleNode(string.Format("Module[@Number='{0}']", moduleNumber));
			if (moduleElement == null) { return true; }

			string name;
			if (!moduleElement.TryGetElementTextAsString("@Name", out name)) { return false; }
			string tchValue;
			// TchValue is optional: without it null is passed on, so a Module element with Number
			// "2" and Name "X" only looks up FindModule("X", null).
			if (!moduleElement.TryGetElementTextAsString("@TchValue", out tchValue)) { tchValue = null; }

			var module = AppEnvironments.ModuleData.FindModule(name, tchValue);
			if (module == null) { return false; }

			result = module;

			return true;
		}
	}
}
