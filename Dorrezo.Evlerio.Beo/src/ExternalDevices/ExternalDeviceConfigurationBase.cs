/*
 * Describes external device settings as XML-serializable classes. The abstract base holds a name,
 * an ID and a shared-use flag, and it makes each subclass report its ExternalDeviceType.
 * SerialSwitcherConfiguration adds serial port settings and switch flags.
 */
namespace Dorrezo.Evlerio.Beo.ExternalDevices
{
    using System.IO.Ports;
    using System.Xml.Serialization;

    /// <summary>
    /// XmlInclude lets XmlSerializer handle SerialSwitcherConfiguration instances through a
    /// base-typed reference; any further subclass needs its own attribute.
    /// </summary>
    [XmlInclude(typeof(SerialSwitcherConfiguration))]
    public abstract class ExternalDeviceConfigurationBase
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        public long ID { get; set; }

        public bool InUseOnOtherClients { get; set; }

        public abstract ExternalDeviceType DeviceType { get; }
    }

    public class SerialSwitcherConfiguration : ExternalDeviceConfigurationBase
    {
        #region Properties

        public string ComPortName { get; set; }
        public int Baudrate { get; set; }
        public Parity ParityValue { get; set; }
        public int DataBits { get; set; }
        public StopBits StopBitsValue { get; set; }

        public Switches ActivatedSwitches { get; set; }

        public bool SwitchesInverted { get; set; }

        #endregion Properties

        #region Constructors

        public SerialSwitcherConfiguration()
        {
            Name = "Neues Profil";
            // A new profile starts with ID -1 on COM1 at 9600 baud, with 8 data bits, no parity
            // and one stop bit.
            ID = -1;
            ComPortName = "COM1";
            Baudrate = 9600;
            ParityValue = Parity.None;
            DataBits = 8;
            StopBitsValue = StopBits.One;

            ActivatedSwitches = Switches.None;
            SwitchesInverted = false;
            InUseOnOtherClients = false;
        }

        public override ExternalDeviceType DeviceType
        {
            get { return ExternalDeviceType.SerialDevice; }
        }

        #endregion Constructors
    }
}
