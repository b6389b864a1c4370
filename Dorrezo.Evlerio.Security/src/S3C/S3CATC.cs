/*
 * Holds one ATC entry with its description, colour name, flags and priority, on top of the ID and
 * Date kept by S3CBaseInformation. The two derived properties read the Color string and turn it
 * into a category label and a display colour. Both use the same four exact colour names.
 */
using System;
using Dorrezo.Evlerio.Security;
using System.Diagnostics;
using System.Drawing;
using System.Linq.Expressions;


namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable, DebuggerDisplay("S3CATC -> ATC: {ATC}")]
    public class S3CATC : S3CBaseInformation
    {
        public string ATC { get; set; }

        public string Description { get; set; }

        public string Color { get; set; }

        public bool MeToo { get; set; }

        public bool Rebated { get; set; }

        public int Priority { get; set; }

        /// <summary>
        /// The match is exact and case-sensitive, so "blue", a misspelt value or a null Color all
        /// fall to the default branch and yield an empty string rather than an exception.
        /// </summary>
        public string RebatesCategory
        {
            get
            {
                switch(Color)
                {
                    case "Blue":
                        return "Blau";

                    case "Green":
                        return "Gruen";

                    case "Orange":
                        return "Orange";

                    case "Red":
                        return "Rot";

                    default:
                        return string.Empty;
                }
            }
        }


        /// <summary>
        /// The same four Color values map to fixed RGB colours, and FromArgb with three arguments
        /// gives full opacity. Any other value, including null, yields White, so unknown entries
        /// still get a usable background.
        /// </summary>
        public System.Drawing.Color DrugColor
        {
            get
            {
                switch (Color)
                {
                    case "Blue":
                        return  System.Drawing.Color.FromArgb(125, 189, 255);

                    case "Green":
                        return System.Drawing.Color.FromArgb(144, 238, 144);

                    case "Orange":
                        return System.Drawing.Color.FromArgb(255, 215, 53);

                    case "Red":
                        return System.Drawing.Color.FromArgb(255, 182, 193);

                    default:
                        return  System.Drawing.Color.White;
                }
            }
        }

        public S3CATC()
            : base()
        {
        }

        /// <summary>
        /// Only ID, Date and ATC are set. Description and Color stay null, so RebatesCategory
        /// returns an empty string and DrugColor returns White until Color is assigned, and the
        /// flags and Priority keep their defaults of false and 0.
        /// </summary>
        public S3CATC(string id, DateTime date, string atc)
            : base()
        {
            this.ID = id;
            this.Date = date;
            this.ATC = atc;
        }
    }
}
