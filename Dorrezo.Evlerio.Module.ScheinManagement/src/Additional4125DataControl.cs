/*
 * Collects the data for a 4125 specification, either as a from/until date range in two
 * Infragistics date editors or as a text value for 4126. Assigning Required4125Value shows one of
 * the two groups: BefreiungSV shows the text box, and any other value shows the date range.
 * Constructing with initWithOptionalValues shows both groups. Optional4125Value works out a
 * specification from what was entered, but only while no required value is set. Registering and
 * unregistering with the mandatory-field extender choose their controls by the current required
 * value.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Sdkv;
using Infragistics.Win.UltraWinEditors;
using Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender;

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
	/// <summary>
	/// Zeigt als Additional Data des 4125 'Zuzahlungsstatus/Gültigkeitszeitraum' den Gültigkeitszeitraum an.
	/// </summary>
	[global::System.ComponentModel.ToolboxItem(false)]
	public partial class Additional4125DataControl : UserControl, IMandatoryFieldExtendable
	{

		/// <summary>
		/// Kontruktor.
		/// </summary>
		public Additional4125DataControl()
			: this(false)
		{
		}

		/// <summary>
		/// Kontruktor.
		/// </summary>
		/// <param name="initWithOptionalValues">Zeigt die entsprechenden Beschreibung der gültigen Werte an.</param>
		public Additional4125DataControl(bool initWithOptionalValues)
		{
			InitializeComponent();
			if (initWithOptionalValues)
			{
				// Unlike the Required4125Value setter, no colon is appended to this label text.
				this.labelInputDescription.Text = ContainerTools.GetDisplayText(AdditionalData4125Spec.Valid);
				labelInputDescription.Visible = true;
				label1.Visible = true;
				label2.Visible = true;
				ultraDateTimeEditor4125From.Visible = true;
				ultraDateTimeEditor4125Until.Visible = true;
				lblFK4126.Visible = true;
				txtFK4126.Visible = true;
				
			}
		}

		#region public methods
		/// <summary>
		/// Defaults to None, the only state in which Optional4125Value looks at the inputs.
		/// </summary>
		private AdditionalData4125Spec _Required4125Value;
		/// <summary>
		/// Setzt oder holt den gültigen Wert.
		/// </summary>
		public AdditionalData4125Spec Required4125Value
		{
			get { return _Required4125Value; }
			set
			{
				_Required4125Value = value;

				// BefreiungSV shows only the 4126 text box and its label; labelInputDescription
				// keeps its previous text.
				if (value == AdditionalData4125Spec.BefreiungSV)
				{
					lblFK4126.Visible = true;
					txtFK4126.Visible = true;
					
					labelInputDescription.Visible = false;
					label1.Visible = false;
					label2.Visible = false;
					ultraDateTimeEditor4125From.Visible = false;
					ultraDateTimeEditor4125Until.Visible = false;
				}
				else
				{
					labelInputDescription.Text = string.Format("{0}:", _Required4125Value.GetDisplayText());
					labelInputDescription.Visible = true;
					label1.Visible = true;
					label2.Visible = true;
					ultraDateTimeEditor4125From.Visible = true;
					ultraDateTimeEditor4125Until.Visible = true;
					lblFK4126.Visible = false;
					txtFK4126.Visible = false;
				}
			}
		}

		/// <summary>
		/// Gibt den 4125 Wert zurück.
		/// </summary>
		public AdditionalData4125Spec Optional4125Value
		{
			get
			{
				// Once a required value is set this returns None. A non-blank 4126 text comes
				// first and yields BefreiungSV, even when both dates are filled.
				if (_Required4125Value == AdditionalData4125Spec.None)
				{
					if (!string.IsNullOrWhiteSpace(txtFK4126.Text))
						return AdditionalData4125Spec.BefreiungSV;

					// Valid needs both dates; an until date without a from date, or the reverse,
					// yields None.
					if ((ultraDateTimeEditor4125Until.Value as DateTime?).HasValue)
					{
						if ((ultraDateTimeEditor4125From.Value as DateTime?).HasValue)
						{
							return AdditionalData4125Spec.Valid;
						}
					}
				}
				return AdditionalData4125Spec.None;
			}
		}

		/// <summary>
		/// Ausgewähltes Von-Datum.
		/// </summary>
		[Bindable(true, BindingDirection.TwoWay)]
		public DateTime? Selected4125ValueFrom
		{
			// The as-cast yields null whenever the editor's Value is not a DateTime.
			get { return this.ultraDateTimeEditor4125From.Value as DateTime?; }
			set { this.ultraDateTimeEditor4125From.Value = value; }
		}

		/// <summary>
		/// Ausgewähltes Bis-Datum.
		/// </summary>
		[Bindable(true, BindingDirection.TwoWay)]
		public DateTime? Selected4125ValueUntil
		{
			get { return this.ultraDateTimeEditor4125Until.Value as DateTime?; }
			set { this.ultraDateTimeEditor4125Until.Value = value; }
		}
    
		/// <summary>
		/// Ausgewählter Wert für FK 4126
		/// </summary>
		[Bindable(true, BindingDirection.TwoWay)]
		public string Selected4126Value
		{
			get { return this.txtFK4126.Text; }
			set { txtFK4126.Text = value; }
		}

		/// <summary>
		/// gibt das Infragistics-Von-Datum zurück.
		/// </summary>
        public UltraDateTimeEditor Udte4125From
		{
            get { return this.ultraDateTimeEditor4125From; }
		}	

		/// <summary>
		/// gibt das Infragistics-Bis-Datum zurück.
		/// </summary>
        public UltraDateTimeEditor Udte4125Until
		{	
			get { return this.ultraDateTimeEditor4125Until; }
		}	

		/// <summary>
		/// Gibt die FK 4126 Textbox zurück
		/// </summary>
		public TextBox FK4126Text
		{
			get { return this.txtFK4126; }
		}
		#endregion

		#region IMandatoryFieldExtendable Members

		/// <see cref="IMandatoryFieldExtendable.RegisterAtMandatoryFieldExtender(MandatoryFieldExtender)"/>
		public void RegisterAtMandatoryFieldExtender(MandatoryFieldExtender extender)
		{
			if (extender == null)
			{
				throw new System.ArgumentNullException("extender");
			}

			// Only one group is registered: the 4126 text box for BefreiungSV, and the two date
			// editors for every other value, including None.
			if (_Required4125Value == AdditionalData4125Spec.BefreiungSV)
			{
				extender.SetDescription(txtFK4126, labelInputDescription.Text.TrimEnd(new[] { ':' }));
			}
			else
			{
				// Each date description joins the trimmed labelInputDescription text with the
				// label text minus trailing dots; with 'A:' and 'B.' this gives 'A B'.
				extender.SetDescription(ultraDateTimeEditor4125From, string.Format("{0} {1}", labelInputDescription.Text.TrimEnd(new[] { ':' }), label1.Text.TrimEnd(new[] { '.' })));
				extender.SetDescription(ultraDateTimeEditor4125Until, string.Format("{0} {1}", labelInputDescription.Text.TrimEnd(new[] { ':' }), label2.Text.TrimEnd(new[] { '.' })));
			}
		}

		/// <summary>
		/// Nicht unterstützt.
		/// </summary>
		public void RegisterAtMandatoryFieldExtender(MandatoryFieldExtender extender, int sortIndexOffset)
		{
			throw new System.NotSupportedException();
		}

		/// <see cref="IMandatoryFieldExtendable.UnregisterFromMandatoryFieldExtender(MandatoryFieldExtender)"/>
		public void UnregisterFromMandatoryFieldExtender(MandatoryFieldExtender extender)
		{
			if (extender == null)
			{
				throw new System.ArgumentNullException("extender");
			}

			// The branch follows the current _Required4125Value, so it clears the controls that
			// registration marked only if that value has not changed in between.
			if (_Required4125Value == AdditionalData4125Spec.BefreiungSV)
			{
				extender.SetIsMandatoryField(txtFK4126, false);
			}
			else
			{
				extender.SetIsMandatoryField(ultraDateTimeEditor4125From, false);
				extender.SetIsMandatoryField(ultraDateTimeEditor4125Until, false);
			}
		}
		#endregion
	}
}
