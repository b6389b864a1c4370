/*
 * Captures one dated wound assessment: location, measurements, antibiosis, dressing, and the five
 * nested finding groups for border, depth, surroundings, infection and care. The constructor
 * creates each nested group so its flags can be read and set right away. It also defaults to the
 * current time, weekly documentation and an active-ingredient-free salve dressing. DressingText
 * turns the dressing choice into localized text and is left out of XML serialization. CompareTo
 * orders assessments newest first.
 */
using System;
using System.Data.SqlClient;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Beo.WoundDocumentation.SpecificDocumentation
{
	[Serializable]
	public class WoundSpecificDocumentation : IComparable<WoundSpecificDocumentation>
	{
		#region Members

		private DateTime _DocumentationDate;
		private WoundDocumentationType _DocumentationType;
		private string _Localisation;
		private bool _Antibiosis;
		private string _AntibiosisText;
		private ConfinementType _Confinement;
		private int _WoundLength;
		private int _WoundWidth;
		private int _WoundSurface;
		private DressingType _Dressing;
		private string _DressingMisc;
		private WoundBorder _WoundBorder;
		private WoundDepth _WoundDepth;
		private WoundSurroundings _WoundSurroundings;
		private InfectionDegree _InfectionDegree;
		private WoundCare _WoundCare;



		#endregion Members

		#region Constructor

		public WoundSpecificDocumentation()
		{
            // Creating every nested group here lets code set flags such as WoundDepth.Bones
            // without null checks. Assigning null through a property later removes that guarantee.
            _WoundSurroundings = new WoundSurroundings();
			_WoundDepth = new WoundDepth();
			_InfectionDegree = new InfectionDegree();
			_WoundCare = new WoundCare();
			_WoundBorder = new WoundBorder();

			// A new assessment is dated to the current local time and typed as weekly until the
			// caller overrides it.
			_DocumentationDate = DateTime.Now;
			_DocumentationType = WoundDocumentationType.Weekly;
			_Dressing = DressingType.ActiveIngedientFreeSalve;
		}

		#endregion Constructor

		#region Properties

		public WoundBorder WoundBorder
		{
			get { return _WoundBorder; }
			set { _WoundBorder = value; }
		}

		public WoundDepth WoundDepth
		{
			get { return _WoundDepth; }
			set { _WoundDepth = value; }
		}

		public WoundSurroundings WoundSurroundings
		{
			get { return _WoundSurroundings; }
			set { _WoundSurroundings = value; }
		}

		public InfectionDegree InfectionDegree
		{
			get { return _InfectionDegree; }
			set { _InfectionDegree = value; }
		}

		public DateTime DocumentationDate
		{
			get { return _DocumentationDate; }
			set { _DocumentationDate = value; }
		}

		public WoundDocumentationType DocumentationType
		{
			get { return _DocumentationType; }
			set { _DocumentationType = value; }
		}

		public string Localisation
		{
			get { return _Localisation; }
			set { _Localisation = value; }
		}

		public bool Antibiosis
		{
			get { return _Antibiosis; }
			set { _Antibiosis = value; }
		}

		public string AntibiosisText
		{
			get { return _AntibiosisText; }
			set { _AntibiosisText = value; }
		}

		public ConfinementType Confinement
		{
			get { return _Confinement; }
			set { _Confinement = value; }
		}

		public int WoundLength
		{
			get { return _WoundLength; }
			set { _WoundLength = value; }
		}

		public int WoundWidth
		{
			get { return _WoundWidth; }
			set { _WoundWidth = value; }
		}

		/// <summary>
		/// WoundSurface is stored as given; nothing here derives it from WoundLength and
		/// WoundWidth.
		/// </summary>
		public int WoundSurface
		{
			get { return _WoundSurface; }
			set { _WoundSurface = value; }
		}

		public DressingType Dressing
		{
			get { return _Dressing; }
			set { _Dressing = value; }
		}

		/// <summary>
		/// Free text that goes with the Misc dressing choice. It is kept regardless of the selected
		/// Dressing.
		/// </summary>
		public string DressingMisc
		{
			get { return _DressingMisc; }
			set { _DressingMisc = value; }
		}

		public WoundCare WoundCare
		{
			get { return _WoundCare; }
			set { _WoundCare = value; }
		}

		#endregion Properties

		#region Not-Serialized Properties

		[XmlIgnore]
		public string DressingText
		{
			get
			{
				string dressingText = string.Empty;

				// Dressing values outside the five listed cases give an empty string.
				switch (_Dressing)
				{
					case DressingType.ActiveIngedientFreeSalve:
						dressingText = SR.DressingType_ActiveIngedientFreeSalve;
						break;
					case DressingType.SalvePlusActiveIngredient:
						dressingText = SR.DressingType_SalvePlusActiveIngredient;
						break;
					case DressingType.Hydrokolloid:
						dressingText = SR.DressingType_Hydrokolloid;
						break;
					case DressingType.Silver:
						dressingText = SR.DressingType_Silver;
						break;
					case DressingType.Misc:
						dressingText = SR.DressingType_Misc;
						break;
				}

				return dressingText;
			}
		}

		#endregion Not-Serialized Properties

		#region IComparable<WoundSpecificDocumentation> Member

		/// <summary>
		/// Sorts in descending date order. A later DocumentationDate returns -1, so after List.Sort
		/// the newest assessment comes first, and equal dates compare as 0. The other argument must
		/// not be null, since its date is read directly.
		/// </summary>
		public int CompareTo(WoundSpecificDocumentation other)
		{
			if (this.DocumentationDate == other.DocumentationDate)
				return 0;

			else if (this.DocumentationDate > other.DocumentationDate)
				return -1;

			else
				return 1;
		}

		#endregion IComparable<WoundSpecificDocumentation> Member
	}
}
