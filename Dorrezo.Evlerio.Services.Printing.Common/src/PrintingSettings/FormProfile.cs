using System;

namespace Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings
{
    /// <summary>
    /// Stores the profile for a form instance job identity
    /// </summary>
    public class FormProfile : ICloneable
    {
        #region Fields

        private int _LeftMargin;
        private int _TopMargin;

        #endregion /Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FormProfile"/> class.
        /// </summary>
        public FormProfile()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FormProfile"/> class.
        /// </summary>
        /// <param name="identity">The identity of the form.</param>
        /// <param name="clientName">Name of the client.</param>
        /// <param name="standardPrinterProfile">The standard printer profile.</param>
        public FormProfile(FormIdentity identity, string clientName, PrinterProfile standardPrinterProfile)
        {
            ClientName = clientName;
            PrinterProfile = standardPrinterProfile;

            if (identity != null)
            {
                FormularDisplayName = identity.FormDisplayName;
                FormUniqueName = identity.UniqueName;
                FormValidFrom = identity.ValidFrom;
            }
        }

        #endregion /Constructors

        #region Properties

        /// <summary>
        /// Primary key property.
        /// </summary>
        public long ID { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [landscape].
        /// </summary>
        /// <value><c>true</c> if [landscape]; otherwise, <c>false</c>.</value>
        public bool Landscape { get; set; }

        /// <summary>
        /// Gets or sets the name of the formular display.
        /// </summary>
        /// <value>The name of the formular display.</value>
        public string FormularDisplayName { get; set; }

        /// <summary>
        /// Gets or sets the form unique name.
        /// </summary>
        /// <value>The form unique name.</value>
        public string FormUniqueName { get; set; }

        /// <summary>
        /// Gets or sets the form valid from.
        /// </summary>
        /// <value>The form valid from.</value>
        public DateTime FormValidFrom { get; set; }

        /// <summary>
        /// Gets or sets the name of the client.
        /// </summary>
        /// <value>The name of the client.</value>
        public string ClientName { get; set; }

        /// <summary>
        /// Gets or sets the printer profile.
        /// </summary>
        /// <value>The printer profile.</value>
        public PrinterProfile PrinterProfile { get; set; }

        /// <summary>
        /// Gets or sets the copies.
        /// </summary>
        /// <value>The copies.</value>
        public int Copies { get; set; }

        /// <summary>
        /// Gets or sets the left margin of the form.
        /// </summary>      
        public int LeftMargin
        {
            get { return _LeftMargin; }
            set { _LeftMargin = value; }
        }

        /// <summary>
        /// Gets or sets the top margin of the form.
        /// </summary>
        public int TopMargin
        {
            get { return _TopMargin; }
            set { _TopMargin = value; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is new.
        /// </summary>
        /// <value><c>true</c> if this instance is new; otherwise, <c>false</c>.</value>
        public bool IsNew
        {
            get { return ID <= 0; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is standard form profile.
        /// </summary>
        /// <value><c>true</c> if this instance is standard form profile; otherwise, <c>false</c>.</value>
        public bool IsStandardFormProfile { get; set; }

        /// <summary>
        /// Property indicates whether to print the practice stamp.
        /// </summary>
        public bool PrintStamp { get; set; }

        /// <summary>
        /// Property indicates whether to print the background with pre-print ink.
        /// </summary>
        public bool PrintBackground { get; set; }

        /// <summary>
        /// Property indicates, whether for the selected printer the data should be printed without
        /// any practice or company specific stamp
        /// </summary>
        public bool PrintWithoutPracticeDocument { get; set; }

        /// <summary>
        /// Prints the data as blanko formular.
        /// </summary>
        public bool PrintAsBlankoFormular { get; set; }

        #endregion /Properties

        #region Methods

        /// <summary>
        /// Stringified method.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return FormUniqueName + FormValidFrom.ToString("yyyyMMdd");
        }

        /// <inheritdoc />
        public virtual object Clone()
        {
            FormProfile clonedObject = (FormProfile)this.MemberwiseClone();

            clonedObject.ID = 0;
            return clonedObject;
        }

        #endregion /Methods

        #region Properties

        public string ToolTipText { get; set; }

        #endregion /Properties
    }
}
