/*
 * Event data carrying one integer, set in the constructor and read-only to callers.
 */
using System;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms {
	public class ModuleEventArgs : EventArgs{
		private int _number;
		
		public ModuleEventArgs(int number) {
			Number = number;
		}

		public int Number {
			get {
				return _number;
			}
			private set {
				_number = value;
			}
		}
	}
}
