/*
 * Carries a module number, passed to the ModuleEventArgs base constructor, along with seventeen
 * independent true/false flags, one for each segment kind named in the properties. Every flag
 * starts false when the object is built, so nothing counts as allowed until code sets flags
 * itself. Each property reads and writes its own private field with no checks and no link between
 * flags, so any combination can be set in any order.
 */
namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    /// <summary>
    /// Handle ModuleSelect Event
    /// </summary>
    public class ModuleSelectEventArgs : ModuleEventArgs
    {
        /// <summary>
        /// Backing fields for the flags. Each is touched only by its matching property, and the
        /// constructor sets them through those properties rather than directly.
        /// </summary>
        private bool _allowOneInOneSegment;
        private bool _allowOneInOneDiodeSegment;
        private bool _allowTwoInOneSegment;
        private bool _allowTwoInOneCCommonSegment;
        private bool _allowTwoInOneECommonSegment;
        private bool _allowTwoInOneDiodeSegment;
        private bool _allowChopperH_IGBTSegment;
        private bool _allowChopperL_IGBTSegment;
        private bool _allowChopperDSeparateSegment;
        private bool _allowFourInOneSegment;
        private bool _allowFourInOneWithOneChopperSegment;
        private bool _allowFourInOneWithTwoChopperSegment;
        private bool _allowFourInOneTtypeINVSegment;
        private bool _allowFourInOneTtypeACSWSegment;
        private bool _allowSixInOneSegment;
        private bool _allowSevenInOneSegment;
        private bool _allowCIBSegment;

        /// <summary>
        /// Forwards number unchanged to the base class; this class keeps no copy of it.
        /// </summary>
        public ModuleSelectEventArgs(int number)
            : base(number)
        {
            // C# bool fields already default to false, so an empty constructor would leave the
            // same state. These assignments make the cleared starting point explicit and keep
            // every flag's initial value visible in one place.
            AllowOneInOneSegment = false;
            AllowOneInOneDiodeSegment = false;
            AllowTwoInOneSegment = false;
            AllowTwoInOneCCommonSegment = false;
            AllowTwoInOneECommonSegment = false;
            AllowTwoInOneDiodeSegment = false;
            AllowChopperH_IGBTSegment = false;
            AllowChopperL_IGBTSegment = false;
            AllowChopperDSeparateSegment = false;
            AllowFourInOneSegment = false;
            AllowFourInOneWithOneChopperSegment = false;
            AllowFourInOneWithTwoChopperSegment = false;
            AllowFourInOneTtypeINV = false;
            AllowFourInOneTtypeACSW = false;
            AllowSixInOneSegment = false;
            AllowSevenInOneSegment = false;
            AllowCIBSegment = false;
        }

        /// <summary>
        /// Each property below reads and writes only its own field, so setting one flag never
        /// changes another.
        /// </summary>
        public bool AllowOneInOneSegment
        {
            get { return _allowOneInOneSegment; }
            set { _allowOneInOneSegment = value; }
        }

        public bool AllowOneInOneDiodeSegment
        {
            get { return _allowOneInOneDiodeSegment; }
            set { _allowOneInOneDiodeSegment = value; }
        }

        public bool AllowTwoInOneSegment
        {
            get { return _allowTwoInOneSegment; }
            set { _allowTwoInOneSegment = value; }
        }

        public bool AllowTwoInOneCCommonSegment
        {
            get { return _allowTwoInOneCCommonSegment; }
            set { _allowTwoInOneCCommonSegment = value; }
        }

        public bool AllowTwoInOneECommonSegment
        {
            get { return _allowTwoInOneECommonSegment; }
            set { _allowTwoInOneECommonSegment = value; }
        }

        public bool AllowTwoInOneDiodeSegment
        {
            get { return _allowTwoInOneDiodeSegment; }
            set { _allowTwoInOneDiodeSegment = value; }
        }

        /// <summary>
        /// The two chopper IGBT flags and the diode-separate flag are separate values, and the code
        /// does not tie them together.
        /// </summary>
        public bool AllowChopperH_IGBTSegment
        {
            get { return _allowChopperH_IGBTSegment; }
            set { _allowChopperH_IGBTSegment = value; }
        }

        public bool AllowChopperL_IGBTSegment
        {
            get { return _allowChopperL_IGBTSegment; }
            set { _allowChopperL_IGBTSegment = value; }
        }

        public bool AllowChopperDSeparateSegment
        {
            get { return _allowChopperDSeparateSegment; }
            set { _allowChopperDSeparateSegment = value; }
        }

        public bool AllowFourInOneSegment
        {
            get { return _allowFourInOneSegment; }
            set { _allowFourInOneSegment = value; }
        }

        public bool AllowFourInOneWithOneChopperSegment
        {
            get { return _allowFourInOneWithOneChopperSegment; }
            set { _allowFourInOneWithOneChopperSegment = value; }
        }

        public bool AllowFourInOneWithTwoChopperSegment
        {
            get { return _allowFourInOneWithTwoChopperSegment; }
            set { _allowFourInOneWithTwoChopperSegment = value; }
        }

        /// <summary>
        /// This property and the next drop the Segment suffix, but they still store into the fields
        /// named with it, _allowFourInOneTtypeINVSegment and _allowFourInOneTtypeACSWSegment.
        /// </summary>
        public bool AllowFourInOneTtypeINV
        {
            get { return _allowFourInOneTtypeINVSegment; }
            set { _allowFourInOneTtypeINVSegment = value; }
        }
        
        public bool AllowFourInOneTtypeACSW
        {
            get { return _allowFourInOneTtypeACSWSegment; }
            set { _allowFourInOneTtypeACSWSegment = value; }
        }
        
        public bool AllowSixInOneSegment
        {
            get { return _allowSixInOneSegment; }
            set { _allowSixInOneSegment = value; }
        }

        public bool AllowSevenInOneSegment
        {
            get { return _allowSevenInOneSegment; }
            set { _allowSevenInOneSegment = value; }
        }
        
        /// <summary>
        /// Last flag; like the rest, it stays false unless it is set after construction.
        /// </summary>
        public bool AllowCIBSegment
        {
            get { return _allowCIBSegment; }
            set { _allowCIBSegment = value; }
        }
    }
}
