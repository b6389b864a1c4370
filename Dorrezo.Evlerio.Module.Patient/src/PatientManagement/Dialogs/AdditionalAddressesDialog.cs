/*
 * Lets the user create or edit one additional contact address of type employer, secondary
 * residence or other, held as a ContactEntry. The constructor stores the entry and then
 * InitControls fills the country and type lists, copies an existing contact into the fields, and
 * shows or hides the employer-only controls. Changing the type combo box runs
 * _TypeComboBox_SelectedIndexChanged, which swaps visibility, read-only and mandatory flags and
 * the dialog height. On OK, the mandatory and regex extenders are checked first. Only then is a
 * new contact built or the existing one updated, and Item exposes the result to the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Library;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Evlerio.Services;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender;

using Dorrezo.Common.DataContainer;
using Dorrezo.Common.Services;
using Dorrezo.Common.Util;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs
{
    public partial class AdditionalAddressesDialog : DialogBase
    {
        /// <summary>
        /// A null value means the dialog is in create mode. OnOkButtonClick replaces null with a
        /// newly built entry, so after OK this field always holds the result.
        /// </summary>
        private ContactEntry _Item;
        public ContactEntry Item
        {
            get { return _Item; }
            set { _Item = value; }
        }

        /// <summary>
        /// Set to true while InitControls selects the type from code, so
        /// _TypeComboBox_SelectedIndexChanged ignores that selection and does not reset the fields
        /// prepared for the existing contact.
        /// </summary>
        private bool _SetByPrg = false;

        /// <summary>
        /// Pass null to create a new contact, or an existing entry to edit its EntryContact in
        /// place.
        /// </summary>
        public AdditionalAddressesDialog(ContactEntry item)
        {
            // Must be assigned before InitControls runs, because InitControls decides between
            // create and edit mode from _Item.
            _Item = item;
            // Creates the controls and extenders that InitControls fills, so it has to run first.
            InitializeComponent();
            // initiate the dialog
            InitControls();

            // adjust the dialog size according to dpi SystemDpiX if it is not the normal
            if (ScreenSettings.IsSystemDpiGreater96())
                Width = 550;
            else
                Width = 398;
            
            // preset the initial focus
            SetInitialFocus();

            // preset the default country
            if (item == null)
                _cbCountry.SelectedValue = "D";
        }

        /// <summary>
        /// Fills the combo boxes and, in edit mode only, copies the contact into the fields and
        /// sets which controls are visible for its type. In create mode the fields stay empty and
        /// the type handler sets up the layout.
        /// </summary>
        private void InitControls()
        {
            // prepare countries combobox
            using (IContactService svc = ServiceManager.GetService<IContactService>())
            {
                // The countries are copied into a list so they can be counted. When the service
                // returns none, the country combo box gets no data source.
                List<Country> countries = new List<Country>(svc.GetCountries());
                List<ComboBoxItem> items = new List<ComboBoxItem>();

                if (countries.Count > 0)
                {
                    foreach (Country entry in countries)
                    {
                        // Each item carries the country name as its text and the country code as
                        // its tag. With ValueMember "Tag", SelectedValue is that code string,
                        // which OnOkButtonClick casts back to string.
                        items.Add(new ComboBoxItem(entry.Name, entry.Code));
                    }

                    _cbCountry.DataSource = items;
                    _cbCountry.DisplayMember = "Text";
                    _cbCountry.ValueMember = "Tag";
                }
            }

            // preset the items for the type combobox
            List<TextObjectPair<ContactTypes>> items2 = new List<TextObjectPair<ContactTypes>>();
            // The three types the user can choose for a new contact, each shown with its display
            // string from Library.Tools.
            items2.Add(new TextObjectPair<ContactTypes>(Dorrezo.Evlerio.Module.Patient.PatientManagement.Library.Tools.GetContactTypeString(ContactTypes.Employer), ContactTypes.Employer));
            items2.Add(new TextObjectPair<ContactTypes>(Dorrezo.Evlerio.Module.Patient.PatientManagement.Library.Tools.GetContactTypeString(ContactTypes.Secondary_Residence), ContactTypes.Secondary_Residence));
            items2.Add(new TextObjectPair<ContactTypes>(Dorrezo.Evlerio.Module.Patient.PatientManagement.Library.Tools.GetContactTypeString(ContactTypes.Other), ContactTypes.Other));
            if (_Item != null)
            {
                // In edit mode the contact's own type is added as well. If that type is one of the
                // three above, the list holds it twice, and the loop below selects the first
                // match.
                items2.Add(new TextObjectPair<ContactTypes>(Dorrezo.Evlerio.Module.Patient.PatientManagement.Library.Tools.GetContactTypeString(_Item.EntryContact.ContactType), _Item.EntryContact.ContactType));
            }
            _TypeComboBox.DataSource = items2;
            _TypeComboBox.DisplayMember = "Text";
            _TypeComboBox.ValueMember = "Tag";

            // preset the entered values from the previous dialog
            if (_Item != null)
            {
                // disable the combobox if the type is set by the dialog
                ApplicationAppearance.SetComboBoxReadOnly(_TypeComboBox, true, true);
                // set the type in the combobox
                _SetByPrg = true;
                // Selects the item whose tag equals the contact type. The combo box is made
                // read-only above, so the type of an existing contact cannot be changed.
                foreach (TextObjectPair<ContactTypes> pair in _TypeComboBox.Items)
                {
                    if (pair.Tag == _Item.EntryContact.ContactType)
                    {
                        _TypeComboBox.SelectedItem = pair;
                        break;
                    }
                }
                _SetByPrg = false;

                // set the controls
                Contact contact = _Item.EntryContact;
                // The group box title shows the contact type, and the same string is used as the
                // type text of new entries.
                _gbGroup.Text = Library.Tools.GetContactTypeString(contact.ContactType);
                _tbName.Text = contact.Name; // company name
                _tbName1.Text = contact.FirstName; // company name 1
                _tbAddress.Text = contact.Street; // street
                // An empty country falls back to the preset code also used for new contacts.
                if (!string.IsNullOrEmpty(contact.Country))
                    _cbCountry.SelectedValue = contact.Country; // languange code of country
                else
                    _cbCountry.SelectedValue = "D";
                _tbZipCode.Text = contact.ZipCode; // zip code
                _tbCity.Text = contact.City; // city
                _tbTelephone.Text = contact.Telephone; // phone number
                _tbFax.Text = contact.Fax; // fax number
                _tbCellPhone.Text = contact.CellPhone; // cellphone
                _tbEMail.Text = contact.Email; // emailaddress

                // preset optional controls default
                _tbContactPerson.Visible = false;
                // Every optional control is hidden first, so only the cases in the switch below
                // decide what becomes visible again.
                _tbDepartment.Visible = false;
                label2.Visible = false;
                label9.Visible = false;
                label10.Visible = false;
                _tbBGIK.Visible = false;
                _pbBGSearch.Visible = false;
                _pbErase.Visible = false;

                // adjust some visibilities according to the contact type
                switch (contact.ContactType)
                {
                    case ContactTypes.Employer:
                        // The employer case reads the employer-only fields from the same contact
                        // object.
                        Employer employer = _Item.EntryContact as Employer;
                        _tbContactPerson.Text = employer.ContactPerson; // person for contact
                        _tbDepartment.Text = employer.Department; // department

                        _tbContactPerson.Visible = true;
                        _tbDepartment.Visible = true;

                        // add bg group
                        if (!string.IsNullOrEmpty(employer.BG_IK))
                        {
                            // The insurer is found by fetching all Insurer_BG contacts and
                            // matching BG_IK. If none matches, the text box stays empty and its
                            // Tag stays null, so a later OK stores an empty BG_IK.
                            using (IContactService svc = ServiceManager.GetService<IContactService>())
                            {
                                ContactListRequest criteria = new ContactListRequest();
                                criteria.ContactTypes.Add(ContactTypes.Insurer_BG);

                                List<Contact> contactlist = new List<Contact>(svc.GetContactsBy(criteria));
                                if (contactlist.Count > 0)
                                {
                                    BG bg = contactlist.Find(delegate(Contact p) { BG bg1 = p as BG; return bg1.BG_IK.Equals(employer.BG_IK); }) as BG;
                                    if (bg != null)
                                    {
                                        // The Text shows the insurer for reading, while the Tag
                                        // keeps the BG_IK string that OnOkButtonClick writes back
                                        // to the employer.
                                        _tbBGIK.Text = bg.ToString();
                                        _tbBGIK.Tag = bg.BG_IK; // save the entry id for the selected bg for save

                                        // preset the tooltip
                                        toolTip1.SetToolTip(_tbBGIK, bg.BGFullName);
                                    }
                                }
                            }
                        }
                        // The BG field is filled only through the search and erase buttons, never
                        // by typing.
                        ApplicationAppearance.SetTextBoxReadOnly(_tbBGIK, true);

                        _tbBGIK.Visible = true;
                        _pbBGSearch.Visible = true;
                        _pbErase.Visible = true;

                        label2.Visible = true;
                        label9.Visible = true;
                        label10.Visible = true;
                        break;

                    case ContactTypes.Other:
                        // nothing needs to be done here
                        break;

                    case ContactTypes.Secondary_Residence:
                        // A secondary residence has no name, so the name fields are locked and no
                        // longer mandatory. This matches the new SecondaryResidence, which is
                        // built with null names.
                        ApplicationAppearance.SetTextBoxReadOnly(_tbName, true);
                        ApplicationAppearance.SetTextBoxReadOnly(_tbName1, true);

                        mandatoryFieldExtender.SetIsMandatoryField(_tbName, false);
                        mandatoryFieldExtender.SetIsMandatoryField(_tbName1, false);
                        break;
                }
            }
        }

        /// <summary>
        /// Validation runs first and cancels the close on any error. Only after it passes are the
        /// field values turned into a contact, and the base class is called last.
        /// </summary>
        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            // check mandatory fields and restrictions
            string message = mandatoryFieldExtender.CreateDefaultErrorMessage();
            // Do the regex matching
            string regExMessage = regexExtender.ProcessRegexMatching();
            string error = null;

            if (!string.IsNullOrEmpty(message) || !string.IsNullOrEmpty(regExMessage))
            {
                if (!string.IsNullOrEmpty(message) && !string.IsNullOrEmpty(regExMessage))
                {
                    // When both checks fail, the text is the multiple-errors header, a newline,
                    // the mandatory message, a newline, and then the regex message.
                    error = string.Format("{0}{1}{2}{1}{3}",
                                          SR.ContactDetailsDialog_MultipleErrors,
                                          Environment.NewLine,
                                          message,
                                          regExMessage);
                }
                else
                {
                    // Only one of the two messages is non-empty here, so that message is used on
                    // its own.
                    error = string.IsNullOrEmpty(message) ? regExMessage : message;
                }
            }

            if (!string.IsNullOrEmpty(error))
            {
                MessageDialog.ShowError(this, error);
                // Setting Cancel keeps the dialog open with the user's input, and the return skips
                // building the contact.
                e.Cancel = true;
                return;
            }

            TextObjectPair<ContactTypes> selitem = _TypeComboBox.SelectedItem as TextObjectPair<ContactTypes>;
            // Reads the chosen type from the item's tag.
            ContactTypes type = selitem.Tag;

            string caption = string.Empty;
            // Create mode: a new contact of the chosen type is built with id -1, and its caption
            // is made from the entered fields.
            if (_Item == null)
            {
                Contact contact = null;
                ContactDataEntryType cdet = ContactDataEntryType.Unknown;
                switch (type)
                {
                    case ContactTypes.Employer:
                        contact = new Employer(-1, true, null, _tbEMail.Text, null,
                                               string.Empty, _tbName.Text, _tbName1.Text,
                                               _tbAddress.Text, null, null, _tbZipCode.Text,
                                               _tbCity.Text, (string)_cbCountry.SelectedValue, _tbTelephone.Text,
                                               null, _tbCellPhone.Text, _tbFax.Text, _tbEMail.Text,
                                               null, ContactTypes.Employer, null, null,
                                               _tbContactPerson.Text, _tbDepartment.Text, (_tbBGIK.Tag != null ? _tbBGIK.Tag.ToString() : string.Empty));
                        // For example, name "North" and name 1 "Works" give the caption "North
                        // Works".
                        caption = _tbName.Text + " " + _tbName1.Text;
                        cdet = ContactDataEntryType.Employer;
                        break;

                    case ContactTypes.Other:
                        contact = new OtherContact(-1, true, null, null, null,
                                                    null, _tbName.Text, _tbName1.Text,
                                                    _tbAddress.Text, null, null, _tbZipCode.Text,
                                                    _tbCity.Text, (string)_cbCountry.SelectedValue, _tbTelephone.Text,
                                                    null, _tbCellPhone.Text, _tbFax.Text, _tbEMail.Text,
                                                    null, ContactTypes.Other, null);
                        caption = _tbName.Text + " " + _tbName1.Text;
                        cdet = ContactDataEntryType.Employer;
                        break;

                    case ContactTypes.Secondary_Residence:
                        contact = new SecondaryResidence(-1, true, null, null, null,
                                                         null, null, null, _tbAddress.Text, null, null, _tbZipCode.Text,
                                                         _tbCity.Text, (string)_cbCountry.SelectedValue, _tbTelephone.Text,
                                                         null, _tbCellPhone.Text, _tbFax.Text, _tbEMail.Text,
                                                         null, ContactTypes.Secondary_Residence, null);
                        // For example, street "Main St 1", zip "12345" and city "Town" give "Main
                        // St 1, 12345 Town".
                        caption = _tbAddress.Text + ", " + _tbZipCode.Text + " " + _tbCity.Text;
                        cdet = ContactDataEntryType.Employer;
                        break;
                }
                // Wraps the new contact with its caption, type display string and entry type. From
                // now on Item returns this entry.
                _Item = new ContactEntry(caption, Library.Tools.GetContactTypeString(contact.ContactType), cdet, contact);
            }
            else
            {
                // Edit mode: the common fields are written straight into the existing contact
                // object rather than into a new one.
                _Item.EntryContact.Name = _tbName.Text;
                _Item.EntryContact.FirstName = _tbName1.Text;
                _Item.EntryContact.Telephone = _tbTelephone.Text;
                _Item.EntryContact.Fax = _tbFax.Text;
                _Item.EntryContact.CellPhone = _tbCellPhone.Text;
                _Item.EntryContact.City = _tbCity.Text;
                _Item.EntryContact.Street = _tbAddress.Text;
                _Item.EntryContact.ZipCode = _tbZipCode.Text;
                _Item.EntryContact.Country = (string)_cbCountry.SelectedValue;
                _Item.EntryContact.Email = _tbEMail.Text;

                switch (type)
                {
                    // Only employers carry contact person, department and BG_IK. The Tag holds a
                    // BG_IK from the search, or null after erase, which is stored as an empty
                    // string.
                    case ContactTypes.Employer:
                        ((Employer)_Item.EntryContact).ContactPerson = _tbContactPerson.Text;
                        ((Employer)_Item.EntryContact).Department = _tbDepartment.Text;
                        ((Employer)_Item.EntryContact).BG_IK = (_tbBGIK.Tag != null ? _tbBGIK.Tag.ToString() : string.Empty);
                        caption = _tbName.Text + " " + _tbName1.Text;
                        break;
                    case ContactTypes.Other:
                        // This caption puts the first name before the name, both read back from
                        // the contact just updated.
                        caption = _Item.EntryContact.FirstName + " " + _Item.EntryContact.Name;
                        break;
                    case ContactTypes.Secondary_Residence:
                        caption = _tbAddress.Text + ", " + _tbZipCode.Text + " " + _tbCity.Text;
                        break;
                    default:
                        caption = _Item.EntryContact.FirstName + " " + _Item.EntryContact.Name;
                        break;
                }
                // The caption is recomputed on every OK, so a changed name or address is reflected
                // in the entry.
                _Item.Caption = caption;
            }

            base.OnOkButtonClick(e);
        }

        /// <summary>
        /// Backspace and space are always let through. Any other key that Library.Tools rejects as
        /// a telephone character is marked handled, so it never reaches the text box.
        /// </summary>
        private void _tbTelephone_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != Convert.ToChar(Keys.Back, CultureInfo.InvariantCulture) &&
                e.KeyChar != Convert.ToChar(Keys.Space, CultureInfo.InvariantCulture))
            {
                if (Library.Tools.IsInvalidTelephoneNumberCharacter(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }

        private void SetInitialFocus()
        {
            this._tbName.Select();
        }

        /// <summary>
        /// Rebuilds the layout for the chosen type. Employer shows the extra fields and uses height
        /// 446; the other types hide them and use 366, keeping the width set in the constructor.
        /// Name is mandatory for employer and other only; name 1 is never mandatory.
        /// </summary>
        private void _TypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips changes made from code and the -1 index reported when nothing is selected.
            if (_SetByPrg || (_TypeComboBox.SelectedIndex < 0))
                return;

            TextObjectPair<ContactTypes> selitem = _TypeComboBox.SelectedItem as TextObjectPair<ContactTypes>;
            if (selitem != null)
            {
                _gbGroup.Text = Library.Tools.GetContactTypeString(selitem.Tag);

                switch (selitem.Tag)
                {
                    case ContactTypes.Employer:
                        _tbContactPerson.Visible = true;
                        _tbDepartment.Visible = true;

                        _tbBGIK.Visible = true;

                        ApplicationAppearance.SetTextBoxReadOnly(_tbName, false);
                        ApplicationAppearance.SetTextBoxReadOnly(_tbName1, false);

                        mandatoryFieldExtender.SetIsMandatoryField(_tbName, true);
                        mandatoryFieldExtender.SetIsMandatoryField(_tbName1, false);

                        Size = new Size(Width, 446);
                        break;

                    case ContactTypes.Other:
                        _tbContactPerson.Visible = false;
                        _tbDepartment.Visible = false;

                        _tbBGIK.Visible = false;

                        ApplicationAppearance.SetTextBoxReadOnly(_tbName, false);
                        ApplicationAppearance.SetTextBoxReadOnly(_tbName1, false);

                        mandatoryFieldExtender.SetIsMandatoryField(_tbName, true);
                        mandatoryFieldExtender.SetIsMandatoryField(_tbName1, false);

                        Size = new Size(Width, 366);
                        break;

                    case ContactTypes.Secondary_Residence:
                        _tbContactPerson.Visible = false;
                        _tbDepartment.Visible = false;

                        _tbBGIK.Visible = false;

                        ApplicationAppearance.SetTextBoxReadOnly(_tbName, true);
                        ApplicationAppearance.SetTextBoxReadOnly(_tbName1, true);

                        mandatoryFieldExtender.SetIsMandatoryField(_tbName, false);
                        mandatoryFieldExtender.SetIsMandatoryField(_tbName1, false);

                        Size = new Size(Width, 366);
                        break;
                }
            }
        }

        /// <summary>
        /// Opens the contact search limited to Insurer_BG. A cancelled search, or a result that is
        /// not a BG, gives null and leaves the current BG unchanged.
        /// </summary>
        private void pbBGSearch_Click(object sender, EventArgs e)
        {
            PatientManagementService svc = new PatientManagementService();
            BG bg = svc.SearchContact(ContactTypes.Insurer_BG, true) as BG;
            if (bg != null)
            {
                // preset the bg
                _tbBGIK.Text = bg.ToString();
                // OnOkButtonClick reads BG_IK from this Tag, not from the displayed text.
                _tbBGIK.Tag = bg.BG_IK; // save the entry id for the selected bg for save

                // preset the tooltip
                toolTip1.SetToolTip(_tbBGIK, bg.BGFullName);
            }
        }

        /// <summary>
        /// Clears both the display text and the Tag, so the next OK stores an empty BG_IK.
        /// RemoveAll removes every tooltip set on toolTip1, which in this dialog is only the one on
        /// the BG field.
        /// </summary>
        private void pbErase_Click(object sender, EventArgs e)
        {
            _tbBGIK.Text = string.Empty;
            _tbBGIK.Tag = null;

            // remove the tooltip
            toolTip1.RemoveAll();
        }
    }
}
