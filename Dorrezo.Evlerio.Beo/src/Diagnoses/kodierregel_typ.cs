using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Beo.Diagnoses
{
	[SerializableAttribute()]
	[DebuggerStepThrough()]
	[DesignerCategoryAttribute("code")]
	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[XmlTypeAttribute(Namespace="urn:ehd/krw/001")]
	public class kodierregel_typ
	{
		private id idField;
		private service_tmr service_tmrField;
		private beschreibung beschreibungField;
		private regelkategorie regelkategorieField;
		private regelquelle[] regelquelle_listeField;
		private regelanwendung regelanwendungField;
		private bezugsraum bezugsraumField;
		private echtzeitpruefung_liste echtzeitpruefung_listeField;
		private pruefgrundlage_liste pruefgrundlage_listeField;
		private bedingung bedingungField;
		private pruefung pruefungField;
		private fehlerbehandlung_typ fehlerbehandlungField;
		private kurz_beschreibung kurz_beschreibungField;
		
		public id id
		{
			get
			{
				return this.idField;
			}
			set
			{
				this.idField = value;
			}
		}
		
		public service_tmr service_tmr
		{
			get
			{
				return this.service_tmrField;
			}
			set
			{
				this.service_tmrField = value;
			}
		}
		
		public beschreibung beschreibung
		{
			get
			{
				return this.beschreibungField;
			}
			set
			{
				this.beschreibungField = value;
			}
		}
		
		public regelkategorie regelkategorie
		{
			get
			{
				return this.regelkategorieField;
			}
			set
			{
				this.regelkategorieField = value;
			}
		}
		
		[XmlArrayItemAttribute("regelquelle", IsNullable=false)]
		public regelquelle[] regelquelle_liste
		{
			get
			{
				return this.regelquelle_listeField;
			}
			set
			{
				this.regelquelle_listeField = value;
			}
		}
		
		public regelanwendung regelanwendung
		{
			get
			{
				return this.regelanwendungField;
			}
			set
			{
				this.regelanwendungField = value;
			}
		}
		
		public bezugsraum bezugsraum
		{
			get
			{
				return this.bezugsraumField;
			}
			set
			{
				this.bezugsraumField = value;
			}
		}
		
		public echtzeitpruefung_liste echtzeitpruefung_liste
		{
			get
			{
				return this.echtzeitpruefung_listeField;
			}
			set
			{
				this.echtzeitpruefung_listeField = value;
			}
		}
		
		public pruefgrundlage_liste pruefgrundlage_liste
		{
			get
			{
				return this.pruefgrundlage_listeField;
			}
			set
			{
				this.pruefgrundlage_listeField = value;
			}
		}
		
		public bedingung bedingung
		{
			get
			{
				return this.bedingungField;
			}
			set
			{
				this.bedingungField = value;
			}
		}
		
		public pruefung pruefung
		{
			get
			{
				return this.pruefungField;
			}
			set
			{
				this.pruefungField = value;
			}
		}
		
		public fehlerbehandlung_typ fehlerbehandlung
		{
			get
			{
				return this.fehlerbehandlungField;
			}
			set
			{
				this.fehlerbehandlungField = value;
			}
		}
		
		public kurz_beschreibung kurz_beschreibung
		{
			get
			{
				return this.kurz_beschreibungField;
			}
			set
			{
				this.kurz_beschreibungField = value;
			}
		}
	}
	
	[SerializableAttribute()]
	[DebuggerStepThrough()]
	[DesignerCategoryAttribute("code")]
	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/krw/001")]
	[XmlRootAttribute("id", Namespace="urn:ehd/krw/001", IsNullable=false)]
	public class id : id_typ
	{
	}
	
	[SerializableAttribute()]
	[DebuggerStepThrough()]
	[DesignerCategoryAttribute("code")]
	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[XmlTypeAttribute(Namespace="urn:ehd/krw/001")]
	public class id_typ
	{
		private string vField;
		
		[XmlAttributeAttribute]
		public string V
		{
			get
			{
				return this.vField;
			}
			set
			{
				this.vField = value;
			}
		}
	}
	
	[SerializableAttribute()]
	[DebuggerStepThrough()]
	[DesignerCategoryAttribute("code")]
	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[XmlTypeAttribute(Namespace="urn:ehd/krw/001")]
	public class korrektur_typ
	{
	}
	
	[SerializableAttribute()]
	[DebuggerStepThrough()]
	[DesignerCategoryAttribute("code")]
	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[XmlTypeAttribute(Namespace="urn:ehd/krw/001")]
	public class value_liste_typ
	{
		private value_typ[] valueField;
		
		[XmlElementAttribute("value")]
		public value_typ[] value
		{
			get
			{
				return this.valueField;
			}
			set
			{
				this.valueField = value;
			}
		}
	}
	
	[SerializableAttribute()]
	[DebuggerStepThrough()]
	[DesignerCategoryAttribute("code")]
	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[XmlTypeAttribute(Namespace="urn:ehd/krw/001")]
	[XmlRootAttribute("value", Namespace="urn:ehd/krw/001", IsNullable=false)]
	public class value_typ
	{
		private string vField;
		
		[XmlAttributeAttribute]
		public string V
		{
			get
			{
				return this.vField;
			}
			set
			{
				this.vField = value;
			}
		}
	}
	
	[SerializableAttribute()]
	[DebuggerStepThrough()]
	[DesignerCategoryAttribute("code")]
	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[XmlTypeAttribute(Namespace="urn:ehd/krw/001")]
	public class bedingung_typ
	{
	}
	
	[SerializableAttribute()]
	[DebuggerStepThrough()]
	[DesignerCategoryAttribute("code")]
	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[XmlTypeAttribute(Namespace="urn:ehd/krw/001")]
	public class pruefgrundlage_liste_typ
	{
		private pruefgrundlage[] pruefgrundlageField;
		
		[XmlElementAttribute("pruefgrundlage")]
		public pruefgrundlage[] pruefgrundlage
		{
			get
			{
				return this.pruefgrundlageField;
			}
			set
			{
				this.pruefgrundlageField = value;
			}
		}
	}
	
	[SerializableAttribute()]
	[DebuggerStepThrough()]
	[DesignerCategoryAttribute("code")]
	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/krw/001")]
	[XmlRootAttribute("pruefgrundlage", Namespace="urn:ehd/krw/001", IsNullable=false)]
	public class pruefgrundlage
	{
		private string vField;
		
		private string dnField;
		
		private string sField;
		
		public pruefgrundlage()
		{
			this.sField = "1.2.276.0.76.3.1.1.5.2.53";
		}
		
		[XmlAttributeAttribute()]
		public string V
		{
			get
			{
				return this.vField;
			}
			set
			{
				this.vField = value;
			}
		}
		
		[XmlAttributeAttribute()]
		public string DN
		{
			get
			{
				return this.dnField;
			}
			set
			{
				this.dnField = value;
			}
		}
		
		[XmlAttributeAttribute()]
		public string S
		{
			get
			{
				return this.sField;
			}
			set
			{
				this.sField = value;
			}
		}
	}
	
	[SerializableAttribute()]
	[DebuggerStepThrough()]
	[DesignerCategoryAttribute("code")]
	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[XmlTypeAttribute(Namespace="urn:ehd/krw/001")]
	public class echtzeitpruefung_liste_typ
	{
		private echtzeitpruefung_typ[] echtzeitpruefungField;
		
		[XmlElementAttribute("echtzeitpruefung")]
		public echtzeitpruefung_typ[] echtzeitpruefung
		{
			get
			{
				return this.echtzeitpruefungField;
			}
			set
			{
				this.echtzeitpruefungField = value;
			}
		}
	}
	
	[SerializableAttribute()]
	[DebuggerStepThrough()]
	[DesignerCategoryAttribute("code")]
	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[XmlTypeAttribute(Namespace="urn:ehd/krw/001")]
	[XmlRootAttribute("echtzeitpruefung", Namespace="urn:ehd/krw/001", IsNullable=false)]
	public class echtzeitpruefung_typ
	{
		private string vField;
		
		private string dnField;
		
		private string sField;
		
		public echtzeitpruefung_typ()
		{
			this.sField = "1.2.276.0.76.3.1.1.5.2.54";
		}
		
		[XmlAttributeAttribute()]
		public string V
		{
			get
			{
				return this.vField;
			}
			set
			{
				this.vField = value;
			}
		}
		
		[XmlAttributeAttribute()]
		public string DN
		{
			get
			{
				return this.dnField;
			}
			set
			{
				this.dnField = value;
			}
		}
		
		[XmlAttributeAttribute()]
		public string S
		{
			get
			{
				return this.sField;
			}
			set
			{
				this.sField = value;
			}
		}
	}
	
	[SerializableAttribute()]
	[DebuggerStepThrough()]
	[DesignerCategoryAttribute("code")]
	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[XmlTypeAttribute(Namespace="urn:ehd/krw/001")]
	public class bezugsraum_typ
	{
		private anzahl_quartale anzahl_quartaleField;
		
		private string vField;
		
		private string dnField;
		
		private string sField;
		
		public bezugsraum_typ()
		{
			this.sField = "1.2.276.0.76.3.1.1.5.2.18";
		}
		
		public anzahl_quartale anzahl_quartale
		{
			get
			{
				return this.anzahl_quartaleField;
			}
			set
			{
				this.anzahl_quartaleField = value;
			}
		}
		
		[XmlAttributeAttribute()]
		public string V
		{
			get
			{
				return this.vField;
			}
			set
			{
				this.vField = value;
			}
		}
		
		[XmlAttributeAttribute()]
		public string DN
		{
			get
			{
				return this.dnField;
			}
			set
			{
				this.dnField = value;
			}
		}
		
		[XmlAttributeAttribute()]
		public string S
		{
			get
			{
				return this.sField;
			}
			set
			{
				this.sField = value;
			}
		}
	}
	
	[SerializableAttribute()]
	[DebuggerStepThrough()]
	[DesignerCategoryAttribute("code")]
	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/krw/001")]
	[XmlRootAttribute("anzahl_quartale", Namespace="urn:ehd/krw/001", IsNullable=false)]
	public class anzahl_quartale
	{
		private int vField;
		
		[XmlAttributeAttribute()]
		public int V
		{
			get
			{
				return this.vField;
			}
			set
			{
				this.vField = value;
			}
		}
	}
	
	[SerializableAttribute()]
	[DebuggerStepThrough()]
	[DesignerCategoryAttribute("code")]
	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/krw/001")]
	[XmlRootAttribute("service_tmr", Namespace="urn:ehd/krw/001", IsNullable=false)]
	public class service_tmr
	{
		private string vField;
		
		[XmlAttributeAttribute()]
		public string V
		{
			get
			{
				return this.vField;
			}
			set
			{
				this.vField = value;
			}
		}
	}
	
	[SerializableAttribute()]
	[DebuggerStepThrough()]
	[DesignerCategoryAttribute("code")]
	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/krw/001")]
	[XmlRootAttribute("beschreibung", Namespace="urn:ehd/krw/001", IsNullable=false)]
	public class beschreibung
	{
		private string vField;
		
		[XmlAttributeAttribute()]
		public string V
		{
			get
			{
				return this.vField;
			}
			set
			{
				this.vField = value;
			}
		}
	}
	
	[SerializableAttribute()]
	[DebuggerStepThrough()]
	[DesignerCategoryAttribute("code")]
	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/krw/001")]
	[XmlRootAttribute("regelkategorie", Namespace="urn:ehd/krw/001", IsNullable=false)]
	public class regelkategorie
	{
		private string vField;
		
		private string dnField;
		
		private string sField;
		
		public regelkategorie()
		{
			this.sField = "1.2.276.0.76.3.1.1.5.2.50";
		}
		
		[XmlAttributeAttribute()]
		public string V
		{
			get
			{
				return this.vField;
			}
			set
			{
				this.vField = value;
			}
		}
		
		[XmlAttributeAttribute()]
		public string DN
		{
			get
			{
				return this.dnField;
			}
			set
			{
				this.dnField = value;
			}
		}
		
		[XmlAttributeAttribute()]
		public string S
		{
			get
			{
				return this.sField;
			}
			set
			{
				this.sField = value;
			}
		}
	}
	
	[SerializableAttribute()]
	[DebuggerStepThrough()]
	[DesignerCategoryAttribute("code")]
	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/krw/001")]
	[XmlRootAttribute("regelquelle", Namespace="urn:ehd/krw/001", IsNullable=false)]
	public class regelquelle
	{
		private regelthema[] regelthema_listeField;
		
		private string vField;
		
		private string dnField;
		
		private string sField;
		
		public regelquelle()
		{
			this.sField = "1.2.276.0.76.3.1.1.5.2.51";
		}
		
		[XmlArrayItemAttribute("regelthema", IsNullable=false)]
		public regelthema[] regelthema_liste
		{
			get
			{
				return this.regelthema_listeField;
			}
			set
			{
				this.regelthema_listeField = value;
			}
		}
		
		[XmlAttributeAttribute()]
		public string V
		{
			get
			{
				return this.vField;
			}
			set
			{
				this.vField = value;
			}
		}
		
		[XmlAttributeAttribute()]
		public string DN
		{
			get
			{
				return this.dnField;
			}
			set
			{
				this.dnField = value;
			}
		}
		
		[XmlAttributeAttribute()]
		public string S
		{
			get
			{
				return this.sField;
			}
			set
			{
				this.sField = value;
			}
		}
	}
	
	[SerializableAttribute()]
	[DebuggerStepThrough()]
	[DesignerCategoryAttribute("code")]
	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/krw/001")]
	[XmlRootAttribute("regelthema", Namespace="urn:ehd/krw/001", IsNullable=false)]
	public class regelthema
	{
		private string vField;
		
		private string dnField;
		
		private string sField;
		
		public regelthema()
		{
			this.sField = "1.2.276.0.76.3.1.1.5.2.55";
		}
		
		[XmlAttributeAttribute()]
		public string V
		{
			get
			{
				return this.vField;
			}
			set
			{
				this.vField = value;
			}
		}
		
		[XmlAttributeAttribute()]
		public string DN
		{
			get
			{
				return this.dnField;
			}
			set
			{
				this.dnField = value;
			}
		}
		
		[XmlAttributeAttribute()]
		public string S
		{
			get
			{
				return this.sField;
			}
			set
			{
				this.sField = value;
			}
		}
	}
	
	[SerializableAttribute()]
	[DebuggerStepThrough()]
	[DesignerCategoryAttribute("code")]
	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/krw/001")]
	[XmlRootAttribute("regelanwendung", Namespace="urn:ehd/krw/001", IsNullable=false)]
	public class regelanwendung
	{
		private string vField;
		
		private string dnField;
		
		private string sField;
		
		public regelanwendung()
		{
			this.sField = "1.2.276.0.76.3.1.1.5.2.52";
		}
		
		[XmlAttributeAttribute()]
		public string V
		{
			get
			{
				return this.vField;
			}
			set
			{
				this.vField = value;
			}
		}
		
		[XmlAttributeAttribute()]
		public string DN
		{
			get
			{
				return this.dnField;
			}
			set
			{
				this.dnField = value;
			}
		}
		
		[XmlAttributeAttribute()]
		public string S
		{
			get
			{
				return this.sField;
			}
			set
			{
				this.sField = value;
			}
		}
	}
	
	[SerializableAttribute()]
	[DebuggerStepThrough()]
	[DesignerCategoryAttribute("code")]
	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/krw/001")]
	[XmlRootAttribute("bezugsraum", Namespace="urn:ehd/krw/001", IsNullable=false)]
	public class bezugsraum : bezugsraum_typ
	{
	}
	
	[SerializableAttribute()]
	[DebuggerStepThrough()]
	[DesignerCategoryAttribute("code")]
	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/krw/001")]
	[XmlRootAttribute("echtzeitpruefung_liste", Namespace="urn:ehd/krw/001", IsNullable=false)]
	public class echtzeitpruefung_liste : echtzeitpruefung_liste_typ
	{
	}
	
	[SerializableAttribute()]
	[DebuggerStepThrough()]
	[DesignerCategoryAttribute("code")]
	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/krw/001")]
	[XmlRootAttribute("pruefgrundlage_liste", Namespace="urn:ehd/krw/001", IsNullable=false)]
	public class pruefgrundlage_liste : pruefgrundlage_liste_typ
	{
	}
	
	[SerializableAttribute()]
	[DebuggerStepThrough()]
	[DesignerCategoryAttribute("code")]
	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/krw/001")]
	[XmlRootAttribute("bedingung", Namespace="urn:ehd/krw/001", IsNullable=false)]
	public class bedingung : bedingung_typ
	{
		private parameter parameterField;
		
		private operator_typ operatorField;
		
		private existenz existenzField;
		
		private value_liste value_listeField;
		
		private subbedingung subbedingungField;
		
		public parameter parameter
		{
			get
			{
				return this.parameterField;
			}
			set
			{
				this.parameterField = value;
			}
		}
		
		public operator_typ @operator
		{
			get
			{
				return this.operatorField;
			}
			set
			{
				this.operatorField = value;
			}
		}
		
		public existenz existenz
		{
			get
			{
				return this.existenzField;
			}
			set
			{
				this.existenzField = value;
			}
		}
		
		public value_liste value_liste
		{
			get
			{
				return this.value_listeField;
			}
			set
			{
				this.value_listeField = value;
			}
		}
		
		public subbedingung subbedingung
		{
			get
			{
				return this.subbedingungField;
			}
			set
			{
				this.subbedingungField = value;
			}
		}
	}
	
	[SerializableAttribute()]
	[DebuggerStepThrough()]
	[DesignerCategoryAttribute("code")]
	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/krw/001")]
	[XmlRootAttribute("parameter", Namespace="urn:ehd/krw/001", IsNullable=false)]
	public class parameter
	{
		private string vField;
		
		private string sField;
		
		private string dnField;
		
		public parameter()
		{
			this.sField = "1.2.276.0.76.3.1.1.5.2.16";
		}
		
		[XmlAttributeAttribute()]
		public string V
		{
			get
			{
				return this.vField;
			}
			set
			{
				this.vField = value;
			}
		}
		
		[XmlAttributeAttribute()]
		public string S
		{
			get
			{
				return this.sField;
			}
			set
			{
				this.sField = value;
			}
		}
		
		[XmlAttributeAttribute()]
		public string DN
		{
			get
			{
				return this.dnField;
			}
			set
			{
				this.dnField = value;
			}
		}
	}
	
	[SerializableAttribute()]
	[DebuggerStepThrough()]
	[DesignerCategoryAttribute("code")]
	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[XmlTypeAttribute(Namespace="urn:ehd/krw/001")]
	[XmlRootAttribute("operator", Namespace="urn:ehd/krw/001", IsNullable=false)]
	public class operator_typ
	{
		private operator_typV vField;
		
		[XmlAttributeAttribute()]
		public operator_typV V
		{
			get
			{
				return this.vField;
			}
			set
			{
				this.vField = value;
			}
		}
	}
	
	[SerializableAttribute()]
	[DebuggerStepThrough()]
	[DesignerCategoryAttribute("code")]
	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/krw/001")]
	[XmlRootAttribute("existenz", Namespace="urn:ehd/krw/001", IsNullable=false)]
	public class existenz
	{
		private existenzV vField;
		
		[XmlAttributeAttribute()]
		public existenzV V
		{
			get
			{
				return this.vField;
			}
			set
			{
				this.vField = value;
			}
		}
	}
	
	[SerializableAttribute()]
	[DebuggerStepThrough()]
	[DesignerCategoryAttribute("code")]
	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/krw/001")]
	[XmlRootAttribute("value_liste", Namespace="urn:ehd/krw/001", IsNullable=false)]
	public class value_liste : value_liste_typ
	{
	}
	
	[SerializableAttribute()]
	[DebuggerStepThrough()]
	[DesignerCategoryAttribute("code")]
	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/krw/001")]
	[XmlRootAttribute("subbedingung", Namespace="urn:ehd/krw/001", IsNullable=false)]
	public class subbedingung : bedingung_typ
	{
		private parameter parameterField;
		
		private operator_typ operatorField;
		
		private existenz existenzField;
		
		private value_liste value_listeField;
		
		public parameter parameter
		{
			get
			{
				return this.parameterField;
			}
			set
			{
				this.parameterField = value;
			}
		}
		
		public operator_typ @operator
		{
			get
			{
				return this.operatorField;
			}
			set
			{
				this.operatorField = value;
			}
		}
		
		public existenz existenz
		{
			get
			{
				return this.existenzField;
			}
			set
			{
				this.existenzField = value;
			}
		}
		
		public value_liste value_liste
		{
			get
			{
				return this.value_listeField;
			}
			set
			{
				this.value_listeField = value;
			}
		}
	}
	
	[SerializableAttribute()]
	[DebuggerStepThrough()]
	[DesignerCategoryAttribute("code")]
	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/krw/001")]
	[XmlRootAttribute("pruefung", Namespace="urn:ehd/krw/001", IsNullable=false)]
	public class pruefung : bedingung_typ
	{
		private parameter parameterField;
		
		private operator_typ operatorField;
		
		private pruefung_existenz pruefung_existenzField;
		
		private value_liste value_listeField;
		
		private subpruefung subpruefungField;
		
		public parameter parameter
		{
			get
			{
				return this.parameterField;
			}
			set
			{
				this.parameterField = value;
			}
		}
		
		public operator_typ @operator
		{
			get
			{
				return this.operatorField;
			}
			set
			{
				this.operatorField = value;
			}
		}
		
		public pruefung_existenz pruefung_existenz
		{
			get
			{
				return this.pruefung_existenzField;
			}
			set
			{
				this.pruefung_existenzField = value;
			}
		}
		
		public value_liste value_liste
		{
			get
			{
				return this.value_listeField;
			}
			set
			{
				this.value_listeField = value;
			}
		}
		
		public subpruefung subpruefung
		{
			get
			{
				return this.subpruefungField;
			}
			set
			{
				this.subpruefungField = value;
			}
		}
	}
	
	[SerializableAttribute()]
	[DebuggerStepThrough()]
	[DesignerCategoryAttribute("code")]
	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/krw/001")]
	[XmlRootAttribute("pruefung_existenz", Namespace="urn:ehd/krw/001", IsNullable=false)]
	public class pruefung_existenz
	{
		private pruefung_existenzV vField;
		
		[XmlAttributeAttribute()]
		public pruefung_existenzV V
		{
			get
			{
				return this.vField;
			}
			set
			{
				this.vField = value;
			}
		}
	}
	
	[SerializableAttribute()]
	[DebuggerStepThrough()]
	[DesignerCategoryAttribute("code")]
	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/krw/001")]
	[XmlRootAttribute("subpruefung", Namespace="urn:ehd/krw/001", IsNullable=false)]
	public class subpruefung
	{
		private parameter parameterField;
		
		private operator_typ operatorField;
		
		private existenz existenzField;
		
		private value_liste value_listeField;
		
		public parameter parameter
		{
			get
			{
				return this.parameterField;
			}
			set
			{
				this.parameterField = value;
			}
		}
		
		public operator_typ @operator
		{
			get
			{
				return this.operatorField;
			}
			set
			{
				this.operatorField = value;
			}
		}
		
		public existenz existenz
		{
			get
			{
				return this.existenzField;
			}
			set
			{
				this.existenzField = value;
			}
		}
		
		public value_liste value_liste
		{
			get
			{
				return this.value_listeField;
			}
			set
			{
				this.value_listeField = value;
			}
		}
	}
	
	[SerializableAttribute()]
	[DebuggerStepThrough()]
	[DesignerCategoryAttribute("code")]
	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[XmlTypeAttribute(Namespace="urn:ehd/krw/001")]
	[XmlRootAttribute("fehlerbehandlung", Namespace="urn:ehd/krw/001", IsNullable=false)]
	public class fehlerbehandlung_typ
	{
		private hinweis hinweisField;
		
		private vorschlag vorschlagField;
		
		private korrektur korrekturField;
		
		public hinweis hinweis
		{
			get
			{
				return this.hinweisField;
			}
			set
			{
				this.hinweisField = value;
			}
		}
		
		public vorschlag vorschlag
		{
			get
			{
				return this.vorschlagField;
			}
			set
			{
				this.vorschlagField = value;
			}
		}
		
		public korrektur korrektur
		{
			get
			{
				return this.korrekturField;
			}
			set
			{
				this.korrekturField = value;
			}
		}
	}
	
	[SerializableAttribute()]
	[DebuggerStepThrough()]
	[DesignerCategoryAttribute("code")]
	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/krw/001")]
	[XmlRootAttribute("hinweis", Namespace="urn:ehd/krw/001", IsNullable=false)]
	public class hinweis
	{
		private string vField;
		
		[XmlAttributeAttribute()]
		public string V
		{
			get
			{
				return this.vField;
			}
			set
			{
				this.vField = value;
			}
		}
	}
	
	[SerializableAttribute()]
	[DebuggerStepThrough()]
	[DesignerCategoryAttribute("code")]
	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/krw/001")]
	[XmlRootAttribute("vorschlag", Namespace="urn:ehd/krw/001", IsNullable=false)]
	public class vorschlag
	{
		private string vField;
		
		[XmlAttributeAttribute()]
		public string V
		{
			get
			{
				return this.vField;
			}
			set
			{
				this.vField = value;
			}
		}
	}
	
	[SerializableAttribute()]
	[DebuggerStepThrough()]
	[DesignerCategoryAttribute("code")]
	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/krw/001")]
	[XmlRootAttribute("korrektur", Namespace="urn:ehd/krw/001", IsNullable=false)]
	public class korrektur : korrektur_typ
	{
		private parameter parameterField;
		
		private regel regelField;
		
		private value_liste value_listeField;
		
		private subkorrektur subkorrekturField;
		
		public parameter parameter
		{
			get
			{
				return this.parameterField;
			}
			set
			{
				this.parameterField = value;
			}
		}
		
		public regel regel
		{
			get
			{
				return this.regelField;
			}
			set
			{
				this.regelField = value;
			}
		}
		
		public value_liste value_liste
		{
			get
			{
				return this.value_listeField;
			}
			set
			{
				this.value_listeField = value;
			}
		}
		
		public subkorrektur subkorrektur
		{
			get
			{
				return this.subkorrekturField;
			}
			set
			{
				this.subkorrekturField = value;
			}
		}
	}
	
	[SerializableAttribute()]
	[DebuggerStepThrough()]
	[DesignerCategoryAttribute("code")]
	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/krw/001")]
	[XmlRootAttribute("regel", Namespace="urn:ehd/krw/001", IsNullable=false)]
	public class regel
	{
		private regelV vField;
		
		[XmlAttributeAttribute()]
		public regelV V
		{
			get
			{
				return this.vField;
			}
			set
			{
				this.vField = value;
			}
		}
	}
}
