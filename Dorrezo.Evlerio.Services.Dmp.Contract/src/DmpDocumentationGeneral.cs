/*
 * Holds the general part of a DMP documentation record as mostly nullable values, where null
 * stands for not yet entered, plus three nested sub-objects. Every property setter stores its
 * value in a private backing field and then raises PropertyChanged with the property's name, so a
 * bound view or any other listener learns of each assignment. The constructor fills the three
 * nested objects so they start non-null; what they contain is up to their own classes.
 */
using System;
using System.ComponentModel;

namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
	
	/// <summary>
	/// Setters never compare the old and new values, so assigning the same value again still fires
	/// PropertyChanged.
	/// </summary>
	public class DmpDocumentationGeneral: INotifyPropertyChanged
	{
		#region
		private Nullable<int> _BloodPressureDiastolic;
		private Nullable<int> _BloodPressureSystolic;
		private Nullable<decimal> _BodyHeight;
		private Nullable<DmpDocumentationInterval> _DocumentationInterval;
		private Nullable<bool> _IsSmoker;
		private DmpModuleParticipation _ModuleParticipation;
		private Nullable<DateTime> _NextDocumentationPlanned;
		private DmpOfferOfInformation _OfferOfInformation;
		private DmpSecondaryDisorders _SecondaryDisorders;
		/// <summary>
		/// Serum creatinine can be recorded in two units, a decimal mg value and an integer mol
		/// value; nothing in this class converts between them or keeps them consistent, so callers
		/// must set whichever they need.
		/// </summary>
		private Nullable<decimal> _SerumCreatinineMg;
		private Nullable<int> _SerumCreatinineMol;
		/// <summary>
		/// This is the only field with a non-null start value: a new record reads
		/// SerumCreatinineNotSpecified as false, while every other nullable field starts as null.
		/// </summary>
		private Nullable<bool> _SerumCreatinineNotSpecified = false;
		private Nullable<int> _Weight;
		
        #endregion		
		
		#region Constructor
		public DmpDocumentationGeneral()
		{
			// These assignments go through the property setters and so raise PropertyChanged, but
			// no handler can be attached while the constructor runs, so in practice they only set
			// the fields.
			this.ModuleParticipation = new DmpModuleParticipation();
			this.OfferOfInformation = new DmpOfferOfInformation();
			this.SecondaryDisorders = new DmpSecondaryDisorders();
		}
        #endregion
        
        #region Properties
		public Nullable<int> BloodPressureDiastolic
		{
			get { return _BloodPressureDiastolic; }
			set 
			{ 
				_BloodPressureDiastolic = value;
				// The string passed must match the property name exactly; if the property is
				// renamed and the string is not, notifications go out under the old name.
				this.OnPropertyChanged("BloodPressureDiastolic");
			}
		}
		public Nullable<int> BloodPressureSystolic
		{
			get { return _BloodPressureSystolic; }
			set 
			{ 
				_BloodPressureSystolic = value;
				this.OnPropertyChanged("BloodPressureSystolic");
			}
		}
		public Nullable<decimal> BodyHeight
		{
			get { return _BodyHeight; }
			set 
			{ 
				_BodyHeight = value;
				this.OnPropertyChanged("BodyHeight");
			}
		}
		public Nullable<DmpDocumentationInterval> DocumentationInterval
		{
			get { return _DocumentationInterval; }
			set 
			{ 
				_DocumentationInterval = value;
				this.OnPropertyChanged("DocumentationInterval");
			}
		}
		public Nullable<bool> IsSmoker
		{
			get { return _IsSmoker; }
			set 
			{ 
				_IsSmoker = value;
				this.OnPropertyChanged("IsSmoker");
			}
		}
		public DmpModuleParticipation ModuleParticipation
		{
			get { return _ModuleParticipation; }
			set 
			{ 
				_ModuleParticipation = value;
				this.OnPropertyChanged("ModuleParticipation");
			}
		}
		public Nullable<DateTime> NextDocumentationPlanned
		{
			get { return _NextDocumentationPlanned; }
			set 
			{ 
				_NextDocumentationPlanned = value;
				this.OnPropertyChanged("NextDocumentationPlanned");
			}
		}
		public DmpOfferOfInformation OfferOfInformation
		{
			get { return _OfferOfInformation; }
			set 
			{ 
				_OfferOfInformation = value;
				this.OnPropertyChanged("OfferOfInformation");
			}
		}
		public DmpSecondaryDisorders SecondaryDisorders
		{
			get { return _SecondaryDisorders; }
			set 
			{ 
				_SecondaryDisorders = value;
				this.OnPropertyChanged("SecondaryDisorders");
			}
		}
		public Nullable<decimal> SerumCreatinineMg
		{
			get { return _SerumCreatinineMg; }
			set 
			{ 
				_SerumCreatinineMg = value;
				this.OnPropertyChanged("SerumCreatinineMg");
			}
		}
		public Nullable<int> SerumCreatinineMol
		{
			get { return _SerumCreatinineMol; }
			set 
			{ 
				_SerumCreatinineMol = value;
				this.OnPropertyChanged("SerumCreatinineMol");
			}
		}
		public Nullable<bool> SerumCreatinineNotSpecified
		{
			get { return _SerumCreatinineNotSpecified; }
			set
			{
				_SerumCreatinineNotSpecified = value;
				this.OnPropertyChanged("SerumCreatinineNotSpecified");
			}
		}
		public Nullable<int> Weight
		{
			get { return _Weight; }
			set { 
				_Weight = value;
				this.OnPropertyChanged("Weight");
			}
		}
        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        void OnPropertyChanged(string name)
        {
            // When no handler is subscribed the event field is null, and this check skips the call
            // instead of throwing.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
