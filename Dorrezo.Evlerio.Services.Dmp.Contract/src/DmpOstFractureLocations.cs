using System;

namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    /// <summary>
    /// Where the osteoporosis fractures were located.
    /// </summary>
    public class DmpOstFractureLocations
    {
        public bool? ProximalFemur { get; set; }

        public bool? SingularVertebral { get; set; }

        public bool? MultipleVertebral { get; set; }

        public bool? Pelvis { get; set; }

        public bool? Humerus { get; set; }

        public bool? Radius { get; set; }

        public bool? Other { get; set; }

        /// <summary>
        /// True where at least one location is checked.
        /// </summary>
        public bool HasAnySelection
        {
            get
            {
                return ProximalFemur == true || SingularVertebral == true || MultipleVertebral == true
                    || Pelvis == true || Humerus == true || Radius == true || Other == true;
            }
        }
    }
}
