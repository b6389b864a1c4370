/*
 * Edits one external contact, either a single doctor or a group practice, held in _Item as a
 * ContactEntry that wraps an ExternalDoctor or a GroupPraxis. Each constructor that takes
 * arguments narrows _AllowedContactTypes and optionally sets _Item, then calls InitControls.
 * InitControls binds the combo boxes, checks a radio button, creates a blank contact if none was
 * given, copies the contact into the visible panel and sets which name fields are required.
 * Switching the radio button replaces _Item with a new contact of the other type and carries the
 * shared fields over. On OK the extenders and the BSNR check run first, then SetValues writes the
 * controls back into _Item, which callers read through Item. For a practice, a grid lists its
 * child doctors: the context menu adds and removes them, and a double-click opens a nested dialog
 * that saves straight through the contact service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.LeistungService;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Library;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender;
using Dorrezo.Common.DataContainer;
using Dorrezo.Common.Util;
using Infragistics.Win.UltraWinGrid;
using IPatientManagementService = Dorrezo.Evlerio.Client.Services.IPatientManagementService;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs;

/// <summary>
/// Builds on DialogBase, whose OkBtn, ContentPanel and OnOkButtonClick are used below.
/// </summary>
public class ExternalDoctorDialog : DialogBase
{
    /// <summary>
    /// The entry being edited in place. FillFields, SetValues, the grid handlers and the radio
    /// handlers all read it, and CheckItem replaces it when the type is switched. Its
    /// EntryContact.ContactType, not the entry type, decides which panel and which code path apply.
    /// </summary>
    private ContactEntry _Item;

    /// <summary>
    /// Read by InitControls to fill the section combo and by getSectionDescription for grid rows.
    /// Both check it for null.
    /// </summary>
    private Dictionary<string, string> _FachgruppenDictionary;

    /// <summary>
    /// Starts with both types. The typed constructors strip it down to one, and InitControls uses
    /// it only to choose which radio button starts checked.
    /// </summary>
    private List<ContactTypes> _AllowedContactTypes;

    /// <summary>
    /// Backing field for PmService. It stays null until a practice child is added through the
    /// context menu.
    /// </summary>
    private IPatientManagementService _PmService;

    /// <summary>
    /// Set while InitControls fills the controls. The salutation and radio-button handlers check
    /// it, so loading data neither rebuilds the salutation nor swaps the contact object.
    /// </summary>
    private bool _SetByPrg;

    /// <summary>
    /// Owns the two extenders and the context menu, so Dispose releases them together.
    /// </summary>
    private IContainer components;

    /// <summary>
    /// The designer makes both doctor name fields and the practice name field required. FillFields
    /// then turns the set for the hidden panel off, and OnOkButtonClick reads its error text.
    /// </summary>
    private MandatoryFieldExtender mandatoryFieldExtender;

    /// <summary>
    /// Its patterns and messages come from the resource file. It is evaluated only when OK is
    /// pressed, through ProcessRegexMatching.
    /// </summary>
    private RegexExtender regexExtender;

    /// <summary>
    /// Attached to ugData, so it opens only over the practice's doctor grid.
    /// </summary>
    private ContextMenuStrip cmsContext;

    private ToolStripMenuItem tsmiAdd;

    private ToolStripMenuItem tsmiRemove;

    private TabControl tabControl1;

    private TabPage tabPage1;

    private Panel panel1;

    private TabPage tabPage2;

    private Panel panel2;

    private RadioButton rbGroupPraxis;

    private RadioButton rbDoctor;

    /// <summary>
    /// Panel1 holds the doctor group box and Panel2 the practice group box. FillFields and the
    /// radio handlers keep exactly one of them collapsed.
    /// </summary>
    private SplitContainer spContainer;

    private GroupBox _gbDocData;

    private TextBox _tbCountry;

    private TextBox _tbDepartment;

    private Label label26;

    private TextBox _tbEMail;

    private Label label25;

    private TextBox _tbEMailComment;

    private TextBox _tbFaxComment;

    private TextBox _tbTelephoneComment;

    private TextBox _tbNameAffix;

    private Label label24;

    private TextBox _tbTitle;

    private Label label13;

    private TextBox _tbGreetings;

    private Label label12;

    private TextBox _tbSalutation;

    private Label label11;

    private TextBox _tbBSNR;

    private Label label10;

    private TextBox _tbLANR;

    private Label label9;

    private TextBox _tbCellPhone;

    private Label label8;

    private TextBox _tbFax;

    private Label label7;

    private TextBox _tbCity;

    private TextBox _tbZipCode;

    private Label label1;

    private TextBox _tbAddress;

    private TextBox _tbName;

    private Label label6;

    private TextBox _tbTelephone;

    private Label label5;

    private Label label4;

    private Label label3;

    private TextBox _tbFirstName;

    /// <summary>
    /// Bound to TextObjectPair items: Text is the display name and Tag is the section code that
    /// SetValues stores.
    /// </summary>
    private ComboBox _cbTypes;

    private Label label2;

    private GroupBox _gbGroupPraxis;

    private TextBox _tbGPEMailComment;

    private TextBox _tbGPFaxComment;

    private TextBox _tbGPTelephoneComment;

    private Label label23;

    private TextBox _tbGPEMail;

    private TextBox _tbGPCountry;

    /// <summary>
    /// Lists the child doctors of a group practice. It is filled only by FillGrid, so for a doctor
    /// it stays empty.
    /// </summary>
    private UltraGrid ugData;

    private TextBox _tbGPName1;

    private Label label18;

    private Label label15;

    private Label label16;

    private Label label17;

    private Label label19;

    private Label label20;

    private Label label21;

    private Label label22;

    private TextBox _tbGPGreetings;

    private TextBox _tbGPSalutation;

    private TextBox _tbGPBSNR;

    private TextBox _tbGPFax;

    private TextBox _tbGPCity;

    private TextBox _tbGPZipCode;

    private TextBox _tbGPAddress;

    private TextBox _tbGPName;

    private Label label14;

    private TextBox _tbGPTelephone;

    /// <summary>
    /// Holds GenderDef values as its ValueMember. Its SelectedIndexChanged handler rebuilds the
    /// salutation.
    /// </summary>
    private ComboBox _cmbGender;

    private Label label27;

    private Panel panel3;

    /// <summary>
    /// Shared by both contact types and placed on the second tab, so FillFields and SetValues use
    /// it in either case.
    /// </summary>
    private TextBox _tbLetterAddress;

    private Label label28;

    private TextBox _tbLink;

    private Label label30;

    private TextBox _tbConsultationHours;

    private Label label29;

    /// <summary>
    /// Generates the letter address from the current field values.
    /// </summary>
    private Button pbCreateLetterAddress;

    private TextBox _tbCellPhoneComment;

    private TextBox _tbKim;

    private Label label31;

    private TextBox _tbKimComment;

    /// <summary>
    /// Exposes the edited entry. After a successful OK it carries the values written by SetValues.
    /// Setting it swaps the entry without refilling any control.
    /// </summary>
    public ContactEntry Item
    {
        get
        {
            return _Item;
        }
        set
        {
            _Item = value;
        }
    }

    /// <summary>
    /// Hidden from the debugger so that inspecting the dialog does not trigger the service lookup
    /// in the getter.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private IPatientManagementService PmService
    {
        get
        {
            // Resolved on first use. A missing service throws instead of returning null.
            if (_PmService == null)
            {
                _PmService = ServiceManager.GetService<IPatientManagementService>();
                if (_PmService == null)
                {
                    throw new InvalidOperationException("PM service not found");
                }
            }
            return _PmService;
        }
    }

    /// <summary>
    /// Creates the controls and the shared lists only. The other constructors chain here and then
    /// call InitControls; this one does not, so the combos stay unbound and _Item stays null.
    /// </summary>
    public ExternalDoctorDialog()
    {
        InitializeComponent();
        // Keys are section codes, matched against ExternalDoctor.Section and stored back into it.
        // Values are the display texts used in the combo and grid.
        _FachgruppenDictionary = ServiceManager.GetService<ILeistungsvergabeService>().GetFachgruppenInfo(FachgruppenOrderColumn.Code);
        _AllowedContactTypes = new List<ContactTypes>();
        _AllowedContactTypes.Add(ContactTypes.ExternalDoctor);
        _AllowedContactTypes.Add(ContactTypes.GroupPraxis);
        // Every constructor starts from a null entry. The overloads that take an item assign it
        // afterwards.
        _Item = null;
    }

    /// <summary>
    /// Both types stay allowed, so the doctor button is checked and CheckItem builds a blank
    /// doctor. Passing false disables both buttons and fixes the type as doctor.
    /// </summary>
    public ExternalDoctorDialog(bool enableSelector)
        : this()
    {
        InitControls();
        // The radio buttons stay enabled only when enableSelector is true.
        DisableSelector(!enableSelector);
    }

    /// <summary>
    /// The buttons stay enabled, so the user can still switch to the other type. The narrowed list
    /// only picks the button that starts checked.
    /// </summary>
    public ExternalDoctorDialog(ContactTypes contactType)
        : this()
    {
        // Narrows the allowed types to the one requested. InitControls then checks the matching
        // radio button.
        _AllowedContactTypes.RemoveAll((ContactTypes p) => p != contactType);
        InitControls();
        DisableSelector(disable: false);
    }

    /// <summary>
    /// If the item's type is neither doctor nor practice, the list ends up empty and no button is
    /// checked by InitControls. FillFields and SetInitialFocus then match no case, and the controls
    /// stay blank.
    /// </summary>
    public ExternalDoctorDialog(ContactEntry item)
        : this()
    {
        // item must not be null, since its EntryContact is read here.
        _AllowedContactTypes.RemoveAll((ContactTypes p) => p != item.EntryContact.ContactType);
        _Item = item;
        InitControls();
        DisableSelector(disable: false);
    }

    /// <summary>
    /// Here item may be null, and CheckItem then builds a blank contact of contactType. If the
    /// item's own type differs from contactType, the radio button follows contactType while
    /// FillFields follows the item.
    /// </summary>
    public ExternalDoctorDialog(ContactEntry item, ContactTypes contactType)
        : this()
    {
        _AllowedContactTypes.RemoveAll((ContactTypes p) => p != contactType);
        _Item = item;
        InitControls();
        DisableSelector(disable: false);
    }

    /// <summary>
    /// Creates a blank contact only when none was passed in. The type follows the checked radio
    /// button.
    /// </summary>
    private void CheckItem()
    {
        if (_Item == null)
        {
            // If neither button is checked, _Item stays null.
            if (rbDoctor.Checked)
            {
                CreateExternalDoctor();
            }
            else if (rbGroupPraxis.Checked)
            {
                CreateGroupPraxis();
            }
        }
    }

    /// <summary>
    /// Fills every optional constructor argument with null and sets enabled to true. The new entry
    /// is both stored in _Item and returned.
    /// </summary>
    private ContactEntry CreateExternalDoctor(bool force = true)
    {
        ContactEntry result = null;
        ExternalDoctor container = new ExternalDoctor(-1L, enabled: true, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, ContactTypes.ExternalDoctor, null, null, null, null, null, null, null, null, false, null, null, null, 0L, null, null, null, null, null, null);
        // With force false nothing is built and null is returned. Callers here always use the
        // default.
        if (force)
        {
            // The caption starts empty; SetValues sets the real caption on OK.
            _Item = new ContactEntry((string.Empty + " " + string.Empty).Trim(), null, ContactDataEntryType.Doctor, container);
            result = _Item;
        }
        return result;
    }

    private ContactEntry CreateGroupPraxis(bool force = true)
    {
        ContactEntry result = null;
        // Uses ContactDataEntryType.Doctor just like the doctor factory, so only
        // EntryContact.ContactType tells the two kinds apart.
        GroupPraxis container = new GroupPraxis(-1L, enabled: true, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, ContactTypes.GroupPraxis, null, null, null, null, null, null, false, null, null, null, 0L, null, null);
        if (force)
        {
            _Item = new ContactEntry((string.Empty + " " + string.Empty).Trim(), null, ContactDataEntryType.Doctor, container);
            result = _Item;
        }
        return result;
    }

    /// <summary>
    /// The parameter is inverted: true turns both radio buttons off.
    /// </summary>
    private void DisableSelector(bool disable)
    {
        rbDoctor.Enabled = !disable;
        rbGroupPraxis.Enabled = !disable;
    }

    /// <summary>
    /// Copies one contact into its panel and flips the mandatory-field set to match. It is called
    /// at load and after every type switch, and does nothing while _Item is null.
    /// </summary>
    private void FillFields()
    {
        if (_Item == null)
        {
            return;
        }
        switch (_Item.EntryContact.ContactType)
        {
            case ContactTypes.ExternalDoctor:
            {
                // Collapsing the practice panel leaves only the doctor group box visible. The doctor
                // panel is expanded first: Mono's SplitContainer, unlike .NET's, does not expand the
                // other panel when one is collapsed, so after "Praxis" both stayed collapsed.
                spContainer.Panel1Collapsed = false;
                spContainer.Panel2Collapsed = true;
                Text = "Ärzte";
                // The required fields follow the visible panel, so the hidden panel's name fields
                // cannot block OK.
                mandatoryFieldExtender.SetIsMandatoryField(_tbName, true);
                mandatoryFieldExtender.SetIsMandatoryField(_tbFirstName, true);
                mandatoryFieldExtender.SetForceInput(_tbName, true);
                mandatoryFieldExtender.SetForceInput(_tbFirstName, true);
                mandatoryFieldExtender.SetDescriptionControl(_tbName, label6);
                mandatoryFieldExtender.SetDescriptionControl(_tbFirstName, label3);
                mandatoryFieldExtender.SetDescription(_tbName, "Name");
                mandatoryFieldExtender.SetDescription(_tbFirstName, "Vorname");
                mandatoryFieldExtender.SetIsMandatoryField(_tbGPName, false);
                mandatoryFieldExtender.SetForceInput(_tbGPName, false);
                // Falls back to the first specialty when the doctor's section matches no entry. It
                // is applied only after the text fields are filled, and only when the list is
                // non-empty, since SelectedIndex 0 on an empty list throws.
                int selectedIndex = 0;
                // The ContactType case already guarantees the cast succeeds.
                ExternalDoctor externalDoctor = _Item.EntryContact as ExternalDoctor;
                // The first match wins. For example, with codes "A", "B" and "C" in the list and a
                // section of "B", selectedIndex is 1. A null section matches nothing and leaves
                // the index at 0.
                for (int j = 0; j < _cbTypes.Items.Count; j++)
                {
                    TextObjectPair<string> sectionItem = (TextObjectPair<string>)_cbTypes.Items[j];
                    if (sectionItem.Tag.Equals(externalDoctor.Section))
                    {
                        selectedIndex = j;
                        break;
                    }
                }
                // The gender list offers only None, Male and Female. Unbekannt is shown as None so
                // SelectedValue matches an item, which means saving stores None.
                if (externalDoctor.Gender == GenderDef.Unbekannt)
                {
                    _cmbGender.SelectedValue = GenderDef.None;
                }
                else
                {
                    _cmbGender.SelectedValue = externalDoctor.Gender;
                }
                _tbAddress.Text = externalDoctor.Street;
                _tbBSNR.Text = externalDoctor.BSNR;
                _tbCellPhone.Text = externalDoctor.CellPhone;
                _tbCity.Text = externalDoctor.City;
                _tbCountry.Text = externalDoctor.Country;
                _tbDepartment.Text = externalDoctor.Department;
                _tbEMail.Text = externalDoctor.Email;
                _tbEMailComment.Text = externalDoctor.EMailComment;
                _tbFax.Text = externalDoctor.Fax;
                _tbFaxComment.Text = externalDoctor.FaxComment;
                _tbFirstName.Text = externalDoctor.FirstName;
                _tbGreetings.Text = externalDoctor.Greetings;
                _tbKim.Text = externalDoctor.Kim;
                _tbKimComment.Text = externalDoctor.KimComment;
                _tbLANR.Text = externalDoctor.LANR;
                _tbName.Text = externalDoctor.Name;
                _tbNameAffix.Text = externalDoctor.NameAffix;
                _tbSalutation.Text = externalDoctor.LetterSalutation;
                _tbTelephone.Text = externalDoctor.Telephone;
                _tbTelephoneComment.Text = externalDoctor.TelephoneComment;
                _tbCellPhoneComment.Text = externalDoctor.CellPhoneComment;
                _tbTitle.Text = externalDoctor.Title;
                _tbZipCode.Text = externalDoctor.ZipCode;
                _tbConsultationHours.Text = externalDoctor.ConsultationHours;
                _tbLetterAddress.Text = externalDoctor.LetterAddress;
                _tbLink.Text = externalDoctor.WebSiteURL;
                if (_cbTypes.Items.Count > 0)
                {
                    _cbTypes.SelectedIndex = selectedIndex;
                }
                // A doctor inside a group practice shows the practice's BSNR, and the field is
                // locked. On OK, SetValues writes that value into the doctor's own BSNR.
                if (externalDoctor.HasParent)
                {
                    Contact parent = externalDoctor.Parent;
                    if (parent is GroupPraxis)
                    {
                        GroupPraxis groupPraxis = parent as GroupPraxis;
                        // This replaces the doctor's own BSNR that was shown a few lines above.
                        _tbBSNR.Text = groupPraxis.BSNR;
                        _tbBSNR.Enabled = false;
                    }
                }
                break;
            }
            // The practice panel has no gender, title or LANR fields, and its salutation is never
            // generated. After the fields are filled, the child grid is rebuilt.
            case ContactTypes.GroupPraxis:
            {
                spContainer.Panel2Collapsed = false;
                spContainer.Panel1Collapsed = true;
                Text = "Praxisgemeinschaft";
                mandatoryFieldExtender.SetIsMandatoryField(_tbName, false);
                mandatoryFieldExtender.SetIsMandatoryField(_tbFirstName, false);
                mandatoryFieldExtender.SetForceInput(_tbName, false);
                mandatoryFieldExtender.SetForceInput(_tbFirstName, false);
                mandatoryFieldExtender.SetIsMandatoryField(_tbGPName, true);
                mandatoryFieldExtender.SetForceInput(_tbGPName, true);
                mandatoryFieldExtender.SetDescriptionControl(_tbGPName, label14);
                mandatoryFieldExtender.SetDescription(_tbGPName, "Name");
                // The cast is safe because the ContactType case selects it.
                GroupPraxis groupPraxis2 = _Item.EntryContact as GroupPraxis;
                _tbGPAddress.Text = groupPraxis2.Street;
                _tbGPBSNR.Text = groupPraxis2.BSNR;
                _tbGPCity.Text = groupPraxis2.City;
                _tbGPCountry.Text = groupPraxis2.Country;
                _tbGPEMail.Text = groupPraxis2.Email;
                _tbGPEMailComment.Text = groupPraxis2.EMailComment;
                _tbGPFax.Text = groupPraxis2.Fax;
                _tbGPFaxComment.Text = groupPraxis2.FaxComment;
                _tbGPGreetings.Text = groupPraxis2.Greetings;
                _tbGPName.Text = groupPraxis2.Name;
                _tbGPName1.Text = groupPraxis2.FirstName;
                _tbGPSalutation.Text = groupPraxis2.LetterSalutation;
                _tbGPTelephone.Text = groupPraxis2.Telephone;
                _tbGPTelephoneComment.Text = groupPraxis2.TelephoneComment;
                _tbGPZipCode.Text = groupPraxis2.ZipCode;
                _tbConsultationHours.Text = groupPraxis2.ConsultationHours;
                _tbLetterAddress.Text = groupPraxis2.LetterAddress;
                _tbLink.Text = groupPraxis2.WebSiteURL;
                FillGrid();
                break;
            }
        }
    }

    /// <summary>
    /// Rebuilds the whole table from the practice's children each time. The hidden "container"
    /// column holds the ExternalDoctor object so getSelectedEntry can return it. The first row is
    /// made active so Remove and double-click have a target.
    /// </summary>
    private void FillGrid()
    {
        DataTable dataTable = new DataTable("externaldoctors");
        dataTable.Columns.Add("container", typeof(ExternalDoctor));
        dataTable.Columns.Add("name", typeof(string));
        dataTable.Columns.Add("section", typeof(string));
        dataTable.Columns.Add("lanr", typeof(string));
        GroupPraxis groupPraxis = _Item.EntryContact as GroupPraxis;
        if (groupPraxis != null && groupPraxis.HasChildren)
        {
            // Each child is cast to ExternalDoctor, so every child must be a doctor, or the loop
            // throws InvalidCastException.
            foreach (ExternalDoctor child in groupPraxis.Children)
            {
                DataRow dataRow = dataTable.NewRow();
                dataRow["container"] = child;
                // The name column is sorted ascending by GridInitializeLayout, so the row order
                // need not follow Children.
                dataRow["name"] = child.TitleFullName;
                // Shows an empty cell when the section code is unknown or the dictionary is null.
                dataRow["section"] = getSectionDescription(child.Section);
                dataRow["lanr"] = child.LANR;
                dataTable.Rows.Add(dataRow);
            }
        }
        // Binding a new DataSource lets the grid raise InitializeLayout, which
        // GridInitializeLayout uses to hide the container column and set the captions.
        ugData.DataSource = dataTable;
        if (ugData.Rows.Count > 0)
        {
            ugData.ActiveRow = ugData.Rows[0];
        }
    }

    /// <summary>
    /// Returns null when no row is active. tsmiRemove_Click and ugData_MouseDoubleClick both check
    /// for that.
    /// </summary>
    internal ExternalDoctor getSelectedEntry()
    {
        ExternalDoctor result = null;
        UltraGridRow ultraGridRow = ugData.ActiveRow;
        // Only band-0 rows carry the "container" cell.
        if (ultraGridRow != null && ultraGridRow.Band.Index == 0)
        {
            result = (ExternalDoctor)ultraGridRow.Cells["container"].Value;
        }
        return result;
    }

    /// <summary>
    /// Layout errors are only traced, so a failure still leaves the grid shown.
    /// </summary>
    private void GridInitializeLayout(object sender, InitializeLayoutEventArgs e)
    {
        try
        {
            e.Layout.Override.AllowRowSummaries = AllowRowSummaries.False;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            e.Layout.Override.ExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
            e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            e.Layout.Override.MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Override.MergedCellContentArea = MergedCellContentArea.VisibleRect;
            e.Layout.Override.RowAlternateAppearance.BackColor = Color.FromArgb(222, 231, 245);
            e.Layout.Override.SelectTypeCell = SelectType.Single;
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Bands[0].Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            e.Layout.Bands[0].Columns["container"].Hidden = true;
            // Clearing first keeps a repeated layout pass from stacking extra sort columns on top
            // of the name sort.
            e.Layout.Bands[0].SortedColumns.Clear();
            e.Layout.Bands[0].SortedColumns.Add("name", descending: false);
            e.Layout.Bands[0].Columns["name"].Header.Caption = "Bezeichnung";
            e.Layout.Bands[0].Columns["section"].Header.Caption = "Fachrichtung";
            e.Layout.Bands[0].Columns["lanr"].Header.Caption = "LANR";
            // Widths are fitted to the rows visible at layout time, and autofit is turned off
            // after the loop.
            foreach (UltraGridColumn current in e.Layout.Bands[0].Columns)
            {
                current.PerformAutoResize(PerformAutoSizeType.VisibleRows);
                // Disabled cells make the grid read-only. Doctors are edited only through the
                // double-click dialog.
                current.CellActivation = Activation.Disabled;
            }
            e.Layout.AutoFitStyle = AutoFitStyle.None;
        }
        catch (Exception ex)
        {
            Trace.WriteLine(ex.Message);
        }
    }

    /// <summary>
    /// Order matters. Both combo boxes are bound before CheckItem and FillFields, because
    /// FillFields selects entries by index and value. _SetByPrg stays true throughout, so checking
    /// a radio button here does not run its CheckedChanged handler, which would replace _Item.
    /// </summary>
    private void InitControls()
    {
        // Stays true until the end of this method. Each handler that could rebuild the salutation
        // or replace _Item checks it.
        _SetByPrg = true;
        List<TextObjectPair<string>> list = new List<TextObjectPair<string>>();
        _cbTypes.Enabled = true;
        if (_FachgruppenDictionary != null)
        {
            foreach (KeyValuePair<string, string> item in _FachgruppenDictionary)
            {
                // The dictionary value becomes the display text and the key becomes the Tag. For
                // example, the pair "X" → "Xname" shows "Xname" and stores "X".
                list.Add(new TextObjectPair<string>(item.Value, item.Key));
            }
        }
        _cbTypes.DataSource = list;
        _cbTypes.DisplayMember = "Text";
        _cbTypes.ValueMember = "Tag";
        BindingList<ComboBoxItem> genderItems = new BindingList<ComboBoxItem>();
        ComboBoxItem comboBoxItem = new ComboBoxItem("nicht festgelegt", GenderDef.None);
        genderItems.Add(comboBoxItem);
        comboBoxItem = new ComboBoxItem("Herr", GenderDef.Male);
        genderItems.Add(comboBoxItem);
        comboBoxItem = new ComboBoxItem("Frau", GenderDef.Female);
        genderItems.Add(comboBoxItem);
        // Binding raises the gender handler, but _SetByPrg keeps it from overwriting the
        // salutation loaded from the contact.
        _cmbGender.DataSource = genderItems;
        _cmbGender.DisplayMember = "Text";
        _cmbGender.ValueMember = "Tag";
        // Defaults to None. FillFields later selects the contact's own gender.
        _cmbGender.SelectedIndex = 0;
        // With the three fixed entries this is always true.
        _cmbGender.Enabled = _cmbGender.Items.Count > 1;
        // When both types are allowed, the doctor form wins.
        if (_AllowedContactTypes.Contains(ContactTypes.ExternalDoctor))
        {
            // The designer already checks rbDoctor. Checking rbGroupPraxis instead unchecks
            // rbDoctor and raises both CheckedChanged handlers, which _SetByPrg turns away.
            rbDoctor.Checked = true;
        }
        else if (_AllowedContactTypes.Contains(ContactTypes.GroupPraxis))
        {
            rbGroupPraxis.Checked = true;
        }
        CheckItem();
        FillFields();
        SetInitialFocus();
        // From here on, typing in title, name or name affix, or changing gender, rebuilds the
        // salutation.
        _SetByPrg = false;
    }

    /// <summary>
    /// All checks run before SetValues, so a cancelled OK leaves the entry unchanged. If both
    /// extenders report, the text is the header, a newline, the mandatory-field text, a newline and
    /// the regex text. Otherwise it is whichever one is non-empty.
    /// </summary>
    protected override void OnOkButtonClick(CancelEventArgs e)
    {
        string mandatoryFieldMessage = mandatoryFieldExtender.CreateDefaultErrorMessage();
        string regexMessage = regexExtender.ProcessRegexMatching();
        string errorMessage = null;
        if (!string.IsNullOrEmpty(mandatoryFieldMessage) || !string.IsNullOrEmpty(regexMessage))
        {
            errorMessage = ((string.IsNullOrEmpty(mandatoryFieldMessage) || string.IsNullOrEmpty(regexMessage)) ? (string.IsNullOrEmpty(mandatoryFieldMessage) ? regexMessage : mandatoryFieldMessage) : string.Format("{0}{1}{2}{1}{3}", new object[4]
            {
                SR.ContactDetailsDialog_MultipleErrors,
                Environment.NewLine,
                mandatoryFieldMessage,
                regexMessage
            }));
        }
        // The two cases differ only in which BSNR box is checked. The doctor case reads _tbBSNR,
        // which holds the locked practice BSNR when the doctor belongs to a group practice.
        switch (_Item.EntryContact.ContactType)
        {
            case ContactTypes.ExternalDoctor:
                // An empty BSNR is accepted; only a non-empty one must pass the validator.
                if (!string.IsNullOrEmpty(_tbBSNR.Text) && !BSNRValidator.ValidateBsnr(_tbBSNR.Text, false))
                {
                    // errorMessage may still be null here. Concatenating null yields a message that
                    // starts with a newline.
                    errorMessage = errorMessage + Environment.NewLine + "Die BSNR hat ein fehlerhaftes Format";
                }
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    MessageDialog.ShowError(this, errorMessage);
                    // Cancelling keeps the dialog open and skips both SetValues and the base
                    // handler.
                    e.Cancel = true;
                    return;
                }
                break;
            case ContactTypes.GroupPraxis:
                if (!string.IsNullOrEmpty(_tbGPBSNR.Text) && !BSNRValidator.ValidateBsnr(_tbGPBSNR.Text, false))
                {
                    errorMessage = errorMessage + Environment.NewLine + "Die BSNR hat ein fehlerhaftes Format";
                }
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    MessageDialog.ShowError(this, errorMessage);
                    e.Cancel = true;
                    return;
                }
                break;
        }
        // Runs before the base handler so that Item holds the edited values when the dialog closes
        // with OK.
        SetValues();
        base.OnOkButtonClick(e);
    }

    /// <summary>
    /// Returns an empty string when the dictionary is null or the code is unknown.
    /// </summary>
    private string getSectionDescription(string section)
    {
        // A null section never equals a key, so it returns the empty string. The loop does not
        // stop at a match.
        string result = string.Empty;
        if (_FachgruppenDictionary != null)
        {
            foreach (KeyValuePair<string, string> item in _FachgruppenDictionary)
            {
                if (item.Key.Equals(section))
                {
                    result = item.Value;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Doctors get focus on gender or section, and practices on the name field.
    /// </summary>
    private void SetInitialFocus()
    {
        switch (_Item.EntryContact.ContactType)
        {
            case ContactTypes.ExternalDoctor:
                if (_Item == null && _cbTypes.Items.Count > 0)
                {
                    _cbTypes.Select();
                }
                else
                {
                    _cmbGender.Select();
                }
                break;
            case ContactTypes.GroupPraxis:
                _tbGPName.Select();
                break;
        }
    }

    /// <summary>
    /// Rebuilt from gender, title, name affix and surname. The first name is left out. Any hand
    /// edit in the salutation box is overwritten. Only an external doctor gets this; the group
    /// practice salutation is never generated. For example, Female, title "Dr." and name "Meier"
    /// build "Sehr geehrte Frau  Dr. Meier", which Trim and Replace turn into "Sehr geehrte Frau
    /// Dr. Meier".
    /// </summary>
    private void SetSalutation()
    {
        if (_Item != null && _Item.EntryContact is ExternalDoctor)
        {
            string salutationText = string.Empty;
            // With None or no selection there is no prefix. For example, None, title "Dr." and
            // name "Meier" give " Dr. Meier", which Trim turns into "Dr. Meier".
            if (_cmbGender.SelectedValue != null)
            {
                switch ((GenderDef)_cmbGender.SelectedValue)
                {
                    case GenderDef.Female:
                        salutationText = "Sehr geehrte Frau ";
                        break;
                    case GenderDef.Male:
                        salutationText = "Sehr geehrter Herr ";
                        break;
                }
            }
            if (!string.IsNullOrWhiteSpace(_tbTitle.Text))
            {
                salutationText = salutationText + " " + _tbTitle.Text.Trim();
            }
            if (!string.IsNullOrWhiteSpace(_tbNameAffix.Text))
            {
                salutationText = salutationText + " " + _tbNameAffix.Text.Trim();
            }
            if (!string.IsNullOrWhiteSpace(_tbName.Text))
            {
                salutationText = salutationText + " " + _tbName.Text.Trim();
            }
            // The prefix ends in a space and each part adds one more, so joins carry exactly two
            // spaces. A single Replace pass collapses them.
            _tbSalutation.Text = salutationText.Trim().Replace("  ", " ");
        }
    }

    /// <summary>
    /// Copies the visible panel back into the entry. The section stores the code (Tag), while
    /// TypeText gets the display text. Both stay empty when no section is selected.
    /// </summary>
    private void SetValues()
    {
        // Writes the fields of the visible panel only. Controls of the other panel are ignored,
        // even if they hold text.
        switch (_Item.EntryContact.ContactType)
        {
            case ContactTypes.ExternalDoctor:
            {
                string tag = string.Empty;
                string typeText = string.Empty;
                // SelectedIndex is -1 only when the section list is empty, so Section and TypeText
                // become empty strings.
                if (_cbTypes.SelectedIndex > -1)
                {
                    tag = ((TextObjectPair<string>)_cbTypes.SelectedItem).Tag;
                    typeText = ((TextObjectPair<string>)_cbTypes.SelectedItem).Text;
                }
                // With no selected value the gender already stored on the contact is kept.
                if (_cmbGender.SelectedValue != null)
                {
                    ((ExternalDoctor)_Item.EntryContact).Gender = (GenderDef)_cmbGender.SelectedValue;
                }
                ((ExternalDoctor)_Item.EntryContact).BSNR = _tbBSNR.Text;
                _Item.EntryContact.CellPhone = _tbCellPhone.Text;
                _Item.EntryContact.City = _tbCity.Text;
                ((ExternalDoctor)_Item.EntryContact).ConsultationHours = _tbConsultationHours.Text;
                _Item.EntryContact.Country = _tbCountry.Text;
                ((ExternalDoctor)_Item.EntryContact).Department = _tbDepartment.Text;
                _Item.EntryContact.Email = _tbEMail.Text;
                _Item.EntryContact.EMailComment = _tbEMailComment.Text;
                ((ExternalDoctor)_Item.EntryContact).Kim = _tbKim.Text;
                ((ExternalDoctor)_Item.EntryContact).KimComment = _tbKimComment.Text;
                _Item.EntryContact.Fax = _tbFax.Text;
                _Item.EntryContact.FaxComment = _tbFaxComment.Text;
                _Item.EntryContact.FirstName = _tbFirstName.Text;
                _Item.EntryContact.Greetings = _tbGreetings.Text;
                _Item.EntryContact.EMailComment = _tbEMailComment.Text;
                ((ExternalDoctor)_Item.EntryContact).LANR = _tbLANR.Text;
                _Item.EntryContact.LetterAddress = _tbLetterAddress.Text;
                _Item.EntryContact.LetterSalutation = _tbSalutation.Text;
                _Item.EntryContact.Name = _tbName.Text;
                _Item.EntryContact.NameAffix = _tbNameAffix.Text;
                ((ExternalDoctor)_Item.EntryContact).Section = tag;
                _Item.EntryContact.Street = _tbAddress.Text;
                _Item.EntryContact.Telephone = _tbTelephone.Text;
                _Item.EntryContact.TelephoneComment = _tbTelephoneComment.Text;
                _Item.EntryContact.CellPhoneComment = _tbCellPhoneComment.Text;
                _Item.EntryContact.Title = _tbTitle.Text;
                _Item.EntryContact.WebSiteURL = _tbLink.Text;
                _Item.EntryContact.ZipCode = _tbZipCode.Text;
                // The caption is recomputed from the saved name fields, so list displays follow
                // edits.
                _Item.Caption = ((Contact)(ExternalDoctor)_Item.EntryContact).TitleFullName;
                _Item.TypeText = typeText;
                break;
            }
            case ContactTypes.GroupPraxis:
                ((GroupPraxis)_Item.EntryContact).BSNR = _tbGPBSNR.Text;
                _Item.EntryContact.City = _tbGPCity.Text;
                ((GroupPraxis)_Item.EntryContact).ConsultationHours = _tbConsultationHours.Text;
                _Item.EntryContact.Country = _tbGPCountry.Text;
                _Item.EntryContact.Email = _tbGPEMail.Text;
                _Item.EntryContact.EMailComment = _tbGPEMailComment.Text;
                _Item.EntryContact.Fax = _tbGPFax.Text;
                _Item.EntryContact.FaxComment = _tbGPFaxComment.Text;
                // The practice's second name line is stored in FirstName.
                _Item.EntryContact.FirstName = _tbGPName1.Text;
                _Item.EntryContact.Greetings = _tbGPGreetings.Text;
                _Item.EntryContact.Name = _tbGPName.Text;
                _Item.EntryContact.LetterAddress = _tbLetterAddress.Text;
                _Item.EntryContact.LetterSalutation = _tbGPSalutation.Text;
                _Item.EntryContact.Street = _tbGPAddress.Text;
                _Item.EntryContact.Telephone = _tbGPTelephone.Text;
                _Item.EntryContact.TelephoneComment = _tbGPTelephoneComment.Text;
                _Item.EntryContact.ZipCode = _tbGPZipCode.Text;
                _Item.EntryContact.WebSiteURL = _tbLink.Text;
                // A practice takes its caption from the contact's own ToString.
                _Item.Caption = _Item.EntryContact.ToString();
                break;
        }
    }

    /// <summary>
    /// The handlers below share one rule: while InitControls is loading, the stored salutation is
    /// kept. Afterwards every change to gender, title, name affix or surname overwrites it.
    /// </summary>
    private void _cmbGender_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!_SetByPrg)
        {
            SetSalutation();
        }
    }

    private void PhoneNumber_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar != Convert.ToChar(Keys.Back, CultureInfo.InvariantCulture) && e.KeyChar != Convert.ToChar(Keys.Space, CultureInfo.InvariantCulture) && Tools.IsInvalidTelephoneNumberCharacter(e.KeyChar))
        {
            e.Handled = true;
        }
    }

    private void cmsContext_Opening(object sender, CancelEventArgs e)
    {
        // Remove is offered only when a row is active.
        tsmiRemove.Enabled = ugData.ActiveRow != null;
    }

    private void _tbTitle_TextChanged(object sender, EventArgs e)
    {
        if (!_SetByPrg)
        {
            SetSalutation();
        }
    }

    private void _tbName_TextChanged(object sender, EventArgs e)
    {
        if (!_SetByPrg)
        {
            SetSalutation();
        }
    }

    private void _tbNameAffix_TextChanged(object sender, EventArgs e)
    {
        if (!_SetByPrg)
        {
            SetSalutation();
        }
    }

    /// <summary>
    /// SetValues runs first so the letter address is built from what is on screen. The entry is
    /// changed at once and stays changed even if the dialog is then cancelled.
    /// </summary>
    private void pbCreateLetterAddress_Click(object sender, EventArgs e)
    {
        SetValues();
        // The result lands only in the text box. It reaches the contact on the next SetValues,
        // either on OK or on another click here.
        _tbLetterAddress.Text = _Item.EntryContact.CreateLetterAddress();
    }

    /// <summary>
    /// Only a group practice has children. A null result from the search means nothing was chosen.
    /// The child is added to the in-memory practice and the grid is rebuilt.
    /// </summary>
    private void tsmiAdd_Click(object sender, EventArgs e)
    {
        // PmService throws InvalidOperationException if the service cannot be resolved, and the
        // handler does not catch it.
        if (_Item.EntryContact is GroupPraxis)
        {
            Contact contact = PmService.SearchContact(ContactTypes.ExternalDoctor, true);
            if (contact != null)
            {
                (_Item.EntryContact as GroupPraxis)?.AddChild(contact);
                FillGrid();
            }
        }
    }

    private void tsmiRemove_Click(object sender, EventArgs e)
    {
        // Null when no row is active, in which case nothing happens.
        ExternalDoctor selectedEntry = getSelectedEntry();
        if (selectedEntry != null)
        {
            // Only the in-memory practice changes. It is persisted only when the caller saves the
            // entry after OK.
            if (_Item.EntryContact is GroupPraxis groupPraxis && groupPraxis.HasChildren)
            {
                // Removed by ContactID, not by object reference.
                groupPraxis.RemoveChild(selectedEntry.ContactID);
            }
            FillGrid();
        }
    }

    /// <summary>
    /// Reloads the doctor from the contact service by ID and falls back to the grid's copy when
    /// nothing comes back. Changes are saved through UpdateContact right away, apart from this
    /// dialog's OK.
    /// </summary>
    private void ugData_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        if (ugData.ActiveRow == null)
        {
            return;
        }
        ExternalDoctor externalDoctor = getSelectedEntry();
        if (externalDoctor == null)
        {
            return;
        }
        // Each service instance is disposed as soon as its single call returns.
        using (IContactService contactService = Dorrezo.Common.Services.ServiceManager.GetService<IContactService>())
        {
            ContactListRequest contactListRequest = new ContactListRequest();
            contactListRequest.ContactTypes.Add(ContactTypes.ExternalDoctor);
            contactListRequest.ContactId = externalDoctor.ContactID;
            // Only the first returned contact is used. If it is not an ExternalDoctor, the as-cast
            // yields null and no dialog opens.
            List<Contact> contactsBy = new List<Contact>(contactService.GetContactsBy(contactListRequest));
            if (contactsBy.Count > 0)
            {
                externalDoctor = contactsBy[0] as ExternalDoctor;
            }
        }
        if (externalDoctor != null)
        {
            // The caption is surname, a space and first name, for example "Meier Anna".
            ContactEntry item = new ContactEntry(externalDoctor.Name + " " + externalDoctor.FirstName, "Bearbeiten", ContactDataEntryType.Doctor, externalDoctor);
            // The nested dialog uses the type-fixed constructor, so it opens in doctor mode with
            // the fetched data.
            using (ExternalDoctorDialog externalDoctorDialog = new ExternalDoctorDialog(item, ContactTypes.ExternalDoctor))
            {
                if (externalDoctorDialog.ShowDialog(this) == DialogResult.OK)
                {
                    using (IContactService contactService2 = Dorrezo.Common.Services.ServiceManager.GetService<IContactService>())
                    {
                        // Saved right away, so cancelling this outer dialog afterwards does not
                        // undo the doctor's changes.
                        contactService2.UpdateContact(externalDoctorDialog.Item.EntryContact, 0L);
                    }
                    // Rows are rebuilt from the practice's Children.
                    FillGrid();
                }
            }
        }
    }

    /// <summary>
    /// A right click makes the row under the cursor active, so the context menu's Remove acts on
    /// that row.
    /// </summary>
    private void ugData_MouseDown(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Right)
        {
            // Left clicks are ignored here. Clicking empty grid space leaves the active row
            // unchanged.
            UltraGridRow rowAtPoint = GridHelper.GetRowAtPoint(ugData, e.Location);
            if (rowAtPoint != null)
            {
                rowAtPoint.Selected = true;
                ugData.ActiveRow = rowAtPoint;
            }
        }
    }

    /// <summary>
    /// Each radio change fires twice, once for the button losing the check and once for the one
    /// gaining it. Only the gaining side is handled, and programmatic changes are ignored. The
    /// current entry is thrown away and a new external doctor is built.
    /// </summary>
    private void rbDoctor_CheckedChanged(object sender, EventArgs e)
    {
        if (_SetByPrg || !rbDoctor.Checked)
        {
            return;
        }
        // FillFields sets both collapse flags again, so this first collapse only hides the
        // practice panel early.
        spContainer.Panel2Collapsed = true;
        Contact contact = null;
        if (_Item != null)
        {
            contact = _Item.EntryContact;
        }
        // Cleared so CheckItem builds a fresh doctor instead of keeping the previous object.
        _Item = null;
        CheckItem();
        if (_Item != null)
        {
            GroupPraxis groupPraxis = contact as GroupPraxis;
            ExternalDoctor externalDoctor = _Item.EntryContact as ExternalDoctor;
            // ContactID and the shared address and contact fields carry over from the previous
            // practice. Fields a doctor has but a practice lacks, such as first name, LANR and
            // section, start empty.
            externalDoctor.ContactID = groupPraxis.ContactID;
            externalDoctor.Street = groupPraxis.Street;
            externalDoctor.BSNR = groupPraxis.BSNR;
            externalDoctor.City = groupPraxis.City;
            externalDoctor.Country = groupPraxis.Country;
            externalDoctor.Email = groupPraxis.Email;
            externalDoctor.EMailComment = groupPraxis.EMailComment;
            externalDoctor.Fax = groupPraxis.Fax;
            externalDoctor.FaxComment = groupPraxis.FaxComment;
            externalDoctor.Greetings = groupPraxis.Greetings;
            externalDoctor.Name = groupPraxis.Name;
            externalDoctor.LetterSalutation = groupPraxis.LetterSalutation;
            externalDoctor.Telephone = groupPraxis.Telephone;
            externalDoctor.TelephoneComment = groupPraxis.TelephoneComment;
            externalDoctor.ZipCode = groupPraxis.ZipCode;
            externalDoctor.ConsultationHours = groupPraxis.ConsultationHours;
            externalDoctor.LetterAddress = groupPraxis.LetterAddress;
            externalDoctor.WebSiteURL = groupPraxis.WebSiteURL;
        }
        FillFields();
        SetInitialFocus();
    }

    private void rbGroupPraxis_CheckedChanged(object sender, EventArgs e)
    {
        if (_SetByPrg || !rbGroupPraxis.Checked)
        {
            return;
        }
        // As in the doctor switch, FillFields sets both flags again afterwards.
        spContainer.Panel1Collapsed = true;
        Contact contact = null;
        if (_Item != null)
        {
            contact = _Item.EntryContact;
        }
        _Item = null;
        CheckItem();
        // Mirror of the doctor switch. Copies ContactID and the shared fields from the previous
        // doctor into the new practice, and the doctor-only fields are dropped.
        if (_Item != null)
        {
            ExternalDoctor externalDoctor = contact as ExternalDoctor;
            GroupPraxis groupPraxis = _Item.EntryContact as GroupPraxis;
            groupPraxis.ContactID = externalDoctor.ContactID;
            groupPraxis.Street = externalDoctor.Street;
            groupPraxis.BSNR = externalDoctor.BSNR;
            groupPraxis.City = externalDoctor.City;
            groupPraxis.Country = externalDoctor.Country;
            groupPraxis.Email = externalDoctor.Email;
            groupPraxis.EMailComment = externalDoctor.EMailComment;
            groupPraxis.Fax = externalDoctor.Fax;
            groupPraxis.FaxComment = externalDoctor.FaxComment;
            groupPraxis.Greetings = externalDoctor.Greetings;
            groupPraxis.Name = externalDoctor.Name;
            groupPraxis.LetterSalutation = externalDoctor.LetterSalutation;
            groupPraxis.Telephone = externalDoctor.Telephone;
            groupPraxis.TelephoneComment = externalDoctor.TelephoneComment;
            groupPraxis.ZipCode = externalDoctor.ZipCode;
            groupPraxis.ConsultationHours = externalDoctor.ConsultationHours;
            groupPraxis.LetterAddress = externalDoctor.LetterAddress;
            groupPraxis.WebSiteURL = externalDoctor.WebSiteURL;
        }
        FillFields();
        SetInitialFocus();
    }

    /// <summary>
    /// While the letter address has focus, Enter stays in the field instead of pressing OK. Leave
    /// restores OkBtn.
    /// </summary>
    private void _tbLetterAddress_Enter(object sender, EventArgs e)
    {
        base.AcceptButton = null;
    }

    private void _tbLetterAddress_Leave(object sender, EventArgs e)
    {
        base.AcceptButton = OkBtn;
    }

    /// <summary>
    /// Same Enter handling as the letter address field.
    /// </summary>
    private void _tbConsultationHours_Enter(object sender, EventArgs e)
    {
        base.AcceptButton = null;
    }

    private void _tbConsultationHours_Leave(object sender, EventArgs e)
    {
        base.AcceptButton = OkBtn;
    }

    /// <summary>
    /// Disposing components also disposes the extenders and the context menu created on it.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Sets the design-time defaults that FillFields later overrides for the mandatory name fields.
    /// rbDoctor is checked before its CheckedChanged handler is attached, so that initial check
    /// runs no handler. The regex and mandatory settings for each control come from the resource
    /// file.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs.ExternalDoctorDialog));
        this.mandatoryFieldExtender = new Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender.MandatoryFieldExtender(this.components);
        this._tbCountry = new System.Windows.Forms.TextBox();
        this._tbDepartment = new System.Windows.Forms.TextBox();
        this._tbEMail = new System.Windows.Forms.TextBox();
        this._tbEMailComment = new System.Windows.Forms.TextBox();
        this._tbFaxComment = new System.Windows.Forms.TextBox();
        this._tbTelephoneComment = new System.Windows.Forms.TextBox();
        this._tbNameAffix = new System.Windows.Forms.TextBox();
        this._tbTitle = new System.Windows.Forms.TextBox();
        this._tbGreetings = new System.Windows.Forms.TextBox();
        this._tbSalutation = new System.Windows.Forms.TextBox();
        this._tbBSNR = new System.Windows.Forms.TextBox();
        this._tbLANR = new System.Windows.Forms.TextBox();
        this._tbCellPhone = new System.Windows.Forms.TextBox();
        this._tbFax = new System.Windows.Forms.TextBox();
        this._tbCity = new System.Windows.Forms.TextBox();
        this._tbZipCode = new System.Windows.Forms.TextBox();
        this._tbAddress = new System.Windows.Forms.TextBox();
        this._tbName = new System.Windows.Forms.TextBox();
        this.label6 = new System.Windows.Forms.Label();
        this._tbTelephone = new System.Windows.Forms.TextBox();
        this._tbFirstName = new System.Windows.Forms.TextBox();
        this.label3 = new System.Windows.Forms.Label();
        this._cbTypes = new System.Windows.Forms.ComboBox();
        this._tbGPEMailComment = new System.Windows.Forms.TextBox();
        this._tbGPFaxComment = new System.Windows.Forms.TextBox();
        this._tbGPTelephoneComment = new System.Windows.Forms.TextBox();
        this._tbGPEMail = new System.Windows.Forms.TextBox();
        this._tbGPCountry = new System.Windows.Forms.TextBox();
        this._tbGPName1 = new System.Windows.Forms.TextBox();
        this._tbGPGreetings = new System.Windows.Forms.TextBox();
        this._tbGPSalutation = new System.Windows.Forms.TextBox();
        this._tbGPBSNR = new System.Windows.Forms.TextBox();
        this._tbGPFax = new System.Windows.Forms.TextBox();
        this._tbGPCity = new System.Windows.Forms.TextBox();
        this._tbGPZipCode = new System.Windows.Forms.TextBox();
        this._tbGPAddress = new System.Windows.Forms.TextBox();
        this._tbGPName = new System.Windows.Forms.TextBox();
        this.label14 = new System.Windows.Forms.Label();
        this._tbGPTelephone = new System.Windows.Forms.TextBox();
        this._cmbGender = new System.Windows.Forms.ComboBox();
        this._tbLetterAddress = new System.Windows.Forms.TextBox();
        this._tbConsultationHours = new System.Windows.Forms.TextBox();
        this._tbLink = new System.Windows.Forms.TextBox();
        this._tbCellPhoneComment = new System.Windows.Forms.TextBox();
        this._tbKim = new System.Windows.Forms.TextBox();
        this._tbKimComment = new System.Windows.Forms.TextBox();
        this.regexExtender = new Dorrezo.Evlerio.Win.RegexExtender(this.components);
        this.label26 = new System.Windows.Forms.Label();
        this.label25 = new System.Windows.Forms.Label();
        this.label12 = new System.Windows.Forms.Label();
        this.label11 = new System.Windows.Forms.Label();
        this.label10 = new System.Windows.Forms.Label();
        this.label9 = new System.Windows.Forms.Label();
        this.label8 = new System.Windows.Forms.Label();
        this.label7 = new System.Windows.Forms.Label();
        this.label5 = new System.Windows.Forms.Label();
        this.cmsContext = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.tsmiAdd = new System.Windows.Forms.ToolStripMenuItem();
        this.tsmiRemove = new System.Windows.Forms.ToolStripMenuItem();
        this.tabControl1 = new System.Windows.Forms.TabControl();
        this.tabPage1 = new System.Windows.Forms.TabPage();
        this.panel1 = new System.Windows.Forms.Panel();
        this.spContainer = new System.Windows.Forms.SplitContainer();
        this._gbDocData = new System.Windows.Forms.GroupBox();
        this.label31 = new System.Windows.Forms.Label();
        this.label27 = new System.Windows.Forms.Label();
        this.label24 = new System.Windows.Forms.Label();
        this.label13 = new System.Windows.Forms.Label();
        this.label1 = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this._gbGroupPraxis = new System.Windows.Forms.GroupBox();
        this.label23 = new System.Windows.Forms.Label();
        this.ugData = new Infragistics.Win.UltraWinGrid.UltraGrid();
        this.label18 = new System.Windows.Forms.Label();
        this.label15 = new System.Windows.Forms.Label();
        this.label16 = new System.Windows.Forms.Label();
        this.label17 = new System.Windows.Forms.Label();
        this.label19 = new System.Windows.Forms.Label();
        this.label20 = new System.Windows.Forms.Label();
        this.label21 = new System.Windows.Forms.Label();
        this.label22 = new System.Windows.Forms.Label();
        this.panel2 = new System.Windows.Forms.Panel();
        this.rbGroupPraxis = new System.Windows.Forms.RadioButton();
        this.rbDoctor = new System.Windows.Forms.RadioButton();
        this.tabPage2 = new System.Windows.Forms.TabPage();
        this.panel3 = new System.Windows.Forms.Panel();
        this.pbCreateLetterAddress = new System.Windows.Forms.Button();
        this.label30 = new System.Windows.Forms.Label();
        this.label29 = new System.Windows.Forms.Label();
        this.label28 = new System.Windows.Forms.Label();
        this.ContentPanel.SuspendLayout();
        this.cmsContext.SuspendLayout();
        this.tabControl1.SuspendLayout();
        this.tabPage1.SuspendLayout();
        this.panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.spContainer)).BeginInit();
        this.spContainer.Panel1.SuspendLayout();
        this.spContainer.Panel2.SuspendLayout();
        this.spContainer.SuspendLayout();
        this._gbDocData.SuspendLayout();
        this._gbGroupPraxis.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ugData)).BeginInit();
        this.panel2.SuspendLayout();
        this.tabPage2.SuspendLayout();
        this.panel3.SuspendLayout();
        base.SuspendLayout();
        this.regexExtender.SetAutoCheck(this.ContentPanel, false);
        this.ContentPanel.Controls.Add(this.tabControl1);
        this.regexExtender.SetCustomErrorMessage(this.ContentPanel, resources.GetString("ContentPanel.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.ContentPanel, resources.GetString("ContentPanel.Description"));
        this.regexExtender.SetDescriptionControl(this.ContentPanel, null);
        this.regexExtender.SetRegex(this.ContentPanel, resources.GetString("ContentPanel.Regex"));
        resources.ApplyResources(this.ContentPanel, "ContentPanel");
        this.regexExtender.SetAutoCheck(this.BtnPanel, false);
        this.regexExtender.SetCustomErrorMessage(this.BtnPanel, resources.GetString("BtnPanel.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.BtnPanel, resources.GetString("BtnPanel.Description"));
        this.regexExtender.SetDescriptionControl(this.BtnPanel, null);
        resources.ApplyResources(this.BtnPanel, "BtnPanel");
        this.regexExtender.SetRegex(this.BtnPanel, resources.GetString("BtnPanel.Regex"));
        this.regexExtender.SetCustomErrorMessage(this.CancelBtn, resources.GetString("CancelBtn.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.CancelBtn, resources.GetString("CancelBtn.Description"));
        this.regexExtender.SetDescriptionControl(this.CancelBtn, null);
        resources.ApplyResources(this.CancelBtn, "CancelBtn");
        this.regexExtender.SetRegex(this.CancelBtn, resources.GetString("CancelBtn.Regex"));
        this.regexExtender.SetCustomErrorMessage(this.OkBtn, resources.GetString("OkBtn.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.OkBtn, resources.GetString("OkBtn.Description"));
        this.regexExtender.SetDescriptionControl(this.OkBtn, null);
        resources.ApplyResources(this.OkBtn, "OkBtn");
        this.regexExtender.SetRegex(this.OkBtn, resources.GetString("OkBtn.Regex"));
        this.regexExtender.SetAutoCheck(this._tbCountry, false);
        this.regexExtender.SetCustomErrorMessage(this._tbCountry, resources.GetString("_tbCountry.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._tbCountry, resources.GetString("_tbCountry.Description"));
        this.mandatoryFieldExtender.SetDescription(this._tbCountry, resources.GetString("_tbCountry.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._tbCountry, null);
        this.regexExtender.SetDescriptionControl(this._tbCountry, null);
        this.mandatoryFieldExtender.SetForceInput(this._tbCountry, false);
        this.mandatoryFieldExtender.SetIsMandatoryField(this._tbCountry, false);
        resources.ApplyResources(this._tbCountry, "_tbCountry");
        this._tbCountry.Name = "_tbCountry";
        this.regexExtender.SetRegex(this._tbCountry, resources.GetString("_tbCountry.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._tbCountry, -1);
        resources.ApplyResources(this._tbDepartment, "_tbDepartment");
        this.regexExtender.SetCustomErrorMessage(this._tbDepartment, resources.GetString("_tbDepartment.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._tbDepartment, resources.GetString("_tbDepartment.Description"));
        this.mandatoryFieldExtender.SetDescription(this._tbDepartment, resources.GetString("_tbDepartment.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._tbDepartment, null);
        this.regexExtender.SetDescriptionControl(this._tbDepartment, this.label26);
        this.mandatoryFieldExtender.SetForceInput(this._tbDepartment, false);
        this.mandatoryFieldExtender.SetIsMandatoryField(this._tbDepartment, false);
        this._tbDepartment.Name = "_tbDepartment";
        this.regexExtender.SetRegex(this._tbDepartment, resources.GetString("_tbDepartment.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._tbDepartment, -1);
        this.regexExtender.SetAutoCheck(this._tbEMail, false);
        this.regexExtender.SetCustomErrorMessage(this._tbEMail, resources.GetString("_tbEMail.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._tbEMail, resources.GetString("_tbEMail.Description"));
        this.mandatoryFieldExtender.SetDescription(this._tbEMail, resources.GetString("_tbEMail.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._tbEMail, null);
        this.regexExtender.SetDescriptionControl(this._tbEMail, this.label25);
        this.mandatoryFieldExtender.SetForceInput(this._tbEMail, false);
        this.mandatoryFieldExtender.SetIsMandatoryField(this._tbEMail, false);
        resources.ApplyResources(this._tbEMail, "_tbEMail");
        this._tbEMail.Name = "_tbEMail";
        this.regexExtender.SetRegex(this._tbEMail, resources.GetString("_tbEMail.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._tbEMail, -1);
        resources.ApplyResources(this._tbEMailComment, "_tbEMailComment");
        this.regexExtender.SetAutoCheck(this._tbEMailComment, false);
        this.regexExtender.SetCustomErrorMessage(this._tbEMailComment, resources.GetString("_tbEMailComment.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._tbEMailComment, resources.GetString("_tbEMailComment.Description"));
        this.mandatoryFieldExtender.SetDescription(this._tbEMailComment, resources.GetString("_tbEMailComment.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._tbEMailComment, null);
        this.regexExtender.SetDescriptionControl(this._tbEMailComment, null);
        this.mandatoryFieldExtender.SetForceInput(this._tbEMailComment, false);
        this.mandatoryFieldExtender.SetIsMandatoryField(this._tbEMailComment, false);
        this._tbEMailComment.Name = "_tbEMailComment";
        this.regexExtender.SetRegex(this._tbEMailComment, resources.GetString("_tbEMailComment.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._tbEMailComment, -1);
        resources.ApplyResources(this._tbFaxComment, "_tbFaxComment");
        this.regexExtender.SetAutoCheck(this._tbFaxComment, false);
        this.regexExtender.SetCustomErrorMessage(this._tbFaxComment, resources.GetString("_tbFaxComment.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._tbFaxComment, resources.GetString("_tbFaxComment.Description"));
        this.mandatoryFieldExtender.SetDescription(this._tbFaxComment, resources.GetString("_tbFaxComment.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._tbFaxComment, null);
        this.regexExtender.SetDescriptionControl(this._tbFaxComment, null);
        this.mandatoryFieldExtender.SetForceInput(this._tbFaxComment, false);
        this.mandatoryFieldExtender.SetIsMandatoryField(this._tbFaxComment, false);
        this._tbFaxComment.Name = "_tbFaxComment";
        this.regexExtender.SetRegex(this._tbFaxComment, resources.GetString("_tbFaxComment.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._tbFaxComment, -1);
        resources.ApplyResources(this._tbTelephoneComment, "_tbTelephoneComment");
        this.regexExtender.SetAutoCheck(this._tbTelephoneComment, false);
        this.regexExtender.SetCustomErrorMessage(this._tbTelephoneComment, resources.GetString("_tbTelephoneComment.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._tbTelephoneComment, resources.GetString("_tbTelephoneComment.Description"));
        this.mandatoryFieldExtender.SetDescription(this._tbTelephoneComment, resources.GetString("_tbTelephoneComment.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._tbTelephoneComment, null);
        this.regexExtender.SetDescriptionControl(this._tbTelephoneComment, null);
        this.mandatoryFieldExtender.SetForceInput(this._tbTelephoneComment, false);
        this.mandatoryFieldExtender.SetIsMandatoryField(this._tbTelephoneComment, false);
        this._tbTelephoneComment.Name = "_tbTelephoneComment";
        this.regexExtender.SetRegex(this._tbTelephoneComment, resources.GetString("_tbTelephoneComment.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._tbTelephoneComment, -1);
        resources.ApplyResources(this._tbNameAffix, "_tbNameAffix");
        this.regexExtender.SetCustomErrorMessage(this._tbNameAffix, resources.GetString("_tbNameAffix.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._tbNameAffix, resources.GetString("_tbNameAffix.Description"));
        this.mandatoryFieldExtender.SetDescription(this._tbNameAffix, resources.GetString("_tbNameAffix.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._tbNameAffix, null);
        this.regexExtender.SetDescriptionControl(this._tbNameAffix, null);
        this.mandatoryFieldExtender.SetForceInput(this._tbNameAffix, false);
        this.mandatoryFieldExtender.SetIsMandatoryField(this._tbNameAffix, false);
        this._tbNameAffix.Name = "_tbNameAffix";
        this.regexExtender.SetRegex(this._tbNameAffix, resources.GetString("_tbNameAffix.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._tbNameAffix, -1);
        this._tbNameAffix.TextChanged += new System.EventHandler(_tbNameAffix_TextChanged);
        this.regexExtender.SetAutoCheck(this._tbTitle, false);
        this.regexExtender.SetCustomErrorMessage(this._tbTitle, resources.GetString("_tbTitle.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._tbTitle, resources.GetString("_tbTitle.Description"));
        this.mandatoryFieldExtender.SetDescription(this._tbTitle, resources.GetString("_tbTitle.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._tbTitle, null);
        this.regexExtender.SetDescriptionControl(this._tbTitle, null);
        this.mandatoryFieldExtender.SetForceInput(this._tbTitle, false);
        this.mandatoryFieldExtender.SetIsMandatoryField(this._tbTitle, false);
        resources.ApplyResources(this._tbTitle, "_tbTitle");
        this._tbTitle.Name = "_tbTitle";
        this.regexExtender.SetRegex(this._tbTitle, resources.GetString("_tbTitle.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._tbTitle, -1);
        this._tbTitle.TextChanged += new System.EventHandler(_tbTitle_TextChanged);
        resources.ApplyResources(this._tbGreetings, "_tbGreetings");
        this.regexExtender.SetCustomErrorMessage(this._tbGreetings, resources.GetString("_tbGreetings.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._tbGreetings, resources.GetString("_tbGreetings.Description"));
        this.mandatoryFieldExtender.SetDescription(this._tbGreetings, resources.GetString("_tbGreetings.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._tbGreetings, null);
        this.regexExtender.SetDescriptionControl(this._tbGreetings, this.label12);
        this.mandatoryFieldExtender.SetForceInput(this._tbGreetings, false);
        this.mandatoryFieldExtender.SetIsMandatoryField(this._tbGreetings, false);
        this._tbGreetings.Name = "_tbGreetings";
        this.regexExtender.SetRegex(this._tbGreetings, resources.GetString("_tbGreetings.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._tbGreetings, -1);
        resources.ApplyResources(this._tbSalutation, "_tbSalutation");
        this.regexExtender.SetCustomErrorMessage(this._tbSalutation, resources.GetString("_tbSalutation.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._tbSalutation, resources.GetString("_tbSalutation.Description"));
        this.mandatoryFieldExtender.SetDescription(this._tbSalutation, resources.GetString("_tbSalutation.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._tbSalutation, null);
        this.regexExtender.SetDescriptionControl(this._tbSalutation, this.label11);
        this.mandatoryFieldExtender.SetForceInput(this._tbSalutation, false);
        this.mandatoryFieldExtender.SetIsMandatoryField(this._tbSalutation, false);
        this._tbSalutation.Name = "_tbSalutation";
        this.regexExtender.SetRegex(this._tbSalutation, resources.GetString("_tbSalutation.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._tbSalutation, -1);
        this.regexExtender.SetCustomErrorMessage(this._tbBSNR, resources.GetString("_tbBSNR.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._tbBSNR, resources.GetString("_tbBSNR.Description"));
        this.mandatoryFieldExtender.SetDescription(this._tbBSNR, resources.GetString("_tbBSNR.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._tbBSNR, null);
        this.regexExtender.SetDescriptionControl(this._tbBSNR, this.label10);
        this.mandatoryFieldExtender.SetForceInput(this._tbBSNR, false);
        this.mandatoryFieldExtender.SetIsMandatoryField(this._tbBSNR, false);
        resources.ApplyResources(this._tbBSNR, "_tbBSNR");
        this._tbBSNR.Name = "_tbBSNR";
        this.regexExtender.SetRegex(this._tbBSNR, resources.GetString("_tbBSNR.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._tbBSNR, -1);
        this.regexExtender.SetCustomErrorMessage(this._tbLANR, resources.GetString("_tbLANR.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._tbLANR, resources.GetString("_tbLANR.Description"));
        this.mandatoryFieldExtender.SetDescription(this._tbLANR, resources.GetString("_tbLANR.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._tbLANR, null);
        this.regexExtender.SetDescriptionControl(this._tbLANR, this.label9);
        this.mandatoryFieldExtender.SetForceInput(this._tbLANR, false);
        this.mandatoryFieldExtender.SetIsMandatoryField(this._tbLANR, false);
        resources.ApplyResources(this._tbLANR, "_tbLANR");
        this._tbLANR.Name = "_tbLANR";
        this.regexExtender.SetRegex(this._tbLANR, resources.GetString("_tbLANR.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._tbLANR, -1);
        this.regexExtender.SetCustomErrorMessage(this._tbCellPhone, resources.GetString("_tbCellPhone.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._tbCellPhone, resources.GetString("_tbCellPhone.Description"));
        this.mandatoryFieldExtender.SetDescription(this._tbCellPhone, resources.GetString("_tbCellPhone.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._tbCellPhone, null);
        this.regexExtender.SetDescriptionControl(this._tbCellPhone, this.label8);
        this.mandatoryFieldExtender.SetForceInput(this._tbCellPhone, false);
        this.mandatoryFieldExtender.SetIsMandatoryField(this._tbCellPhone, false);
        resources.ApplyResources(this._tbCellPhone, "_tbCellPhone");
        this._tbCellPhone.Name = "_tbCellPhone";
        this.regexExtender.SetRegex(this._tbCellPhone, resources.GetString("_tbCellPhone.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._tbCellPhone, -1);
        this.regexExtender.SetCustomErrorMessage(this._tbFax, resources.GetString("_tbFax.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._tbFax, resources.GetString("_tbFax.Description"));
        this.mandatoryFieldExtender.SetDescription(this._tbFax, resources.GetString("_tbFax.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._tbFax, null);
        this.regexExtender.SetDescriptionControl(this._tbFax, this.label7);
        this.mandatoryFieldExtender.SetForceInput(this._tbFax, false);
        this.mandatoryFieldExtender.SetIsMandatoryField(this._tbFax, false);
        resources.ApplyResources(this._tbFax, "_tbFax");
        this._tbFax.Name = "_tbFax";
        this.regexExtender.SetRegex(this._tbFax, resources.GetString("_tbFax.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._tbFax, -1);
        resources.ApplyResources(this._tbCity, "_tbCity");
        this.regexExtender.SetAutoCheck(this._tbCity, false);
        this.regexExtender.SetCustomErrorMessage(this._tbCity, resources.GetString("_tbCity.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._tbCity, resources.GetString("_tbCity.Description"));
        this.mandatoryFieldExtender.SetDescription(this._tbCity, resources.GetString("_tbCity.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._tbCity, null);
        this.regexExtender.SetDescriptionControl(this._tbCity, null);
        this.mandatoryFieldExtender.SetForceInput(this._tbCity, false);
        this.mandatoryFieldExtender.SetIsMandatoryField(this._tbCity, false);
        this._tbCity.Name = "_tbCity";
        this.regexExtender.SetRegex(this._tbCity, resources.GetString("_tbCity.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._tbCity, -1);
        this.regexExtender.SetAutoCheck(this._tbZipCode, false);
        this.regexExtender.SetCustomErrorMessage(this._tbZipCode, resources.GetString("_tbZipCode.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._tbZipCode, resources.GetString("_tbZipCode.Description"));
        this.mandatoryFieldExtender.SetDescription(this._tbZipCode, resources.GetString("_tbZipCode.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._tbZipCode, null);
        this.regexExtender.SetDescriptionControl(this._tbZipCode, null);
        this.mandatoryFieldExtender.SetForceInput(this._tbZipCode, false);
        this.mandatoryFieldExtender.SetIsMandatoryField(this._tbZipCode, false);
        resources.ApplyResources(this._tbZipCode, "_tbZipCode");
        this._tbZipCode.Name = "_tbZipCode";
        this.regexExtender.SetRegex(this._tbZipCode, resources.GetString("_tbZipCode.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._tbZipCode, -1);
        resources.ApplyResources(this._tbAddress, "_tbAddress");
        this.regexExtender.SetAutoCheck(this._tbAddress, false);
        this.regexExtender.SetCustomErrorMessage(this._tbAddress, resources.GetString("_tbAddress.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._tbAddress, resources.GetString("_tbAddress.Description"));
        this.mandatoryFieldExtender.SetDescription(this._tbAddress, resources.GetString("_tbAddress.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._tbAddress, null);
        this.regexExtender.SetDescriptionControl(this._tbAddress, null);
        this.mandatoryFieldExtender.SetForceInput(this._tbAddress, false);
        this.mandatoryFieldExtender.SetIsMandatoryField(this._tbAddress, false);
        this._tbAddress.Name = "_tbAddress";
        this.regexExtender.SetRegex(this._tbAddress, resources.GetString("_tbAddress.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._tbAddress, -1);
        resources.ApplyResources(this._tbName, "_tbName");
        this.regexExtender.SetCustomErrorMessage(this._tbName, resources.GetString("_tbName.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._tbName, resources.GetString("_tbName.Description"));
        this.mandatoryFieldExtender.SetDescription(this._tbName, resources.GetString("_tbName.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._tbName, this.label6);
        this.regexExtender.SetDescriptionControl(this._tbName, null);
        this.mandatoryFieldExtender.SetForceInput(this._tbName, true);
        this.mandatoryFieldExtender.SetIsMandatoryField(this._tbName, true);
        this._tbName.Name = "_tbName";
        this.regexExtender.SetRegex(this._tbName, resources.GetString("_tbName.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._tbName, 0);
        this._tbName.TextChanged += new System.EventHandler(_tbName_TextChanged);
        this.regexExtender.SetAutoCheck(this.label6, false);
        resources.ApplyResources(this.label6, "label6");
        this.regexExtender.SetCustomErrorMessage(this.label6, resources.GetString("label6.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.label6, resources.GetString("label6.Description"));
        this.regexExtender.SetDescriptionControl(this.label6, null);
        this.label6.ForeColor = System.Drawing.Color.Red;
        this.label6.Name = "label6";
        this.regexExtender.SetRegex(this.label6, resources.GetString("label6.Regex"));
        this.regexExtender.SetCustomErrorMessage(this._tbTelephone, resources.GetString("_tbTelephone.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._tbTelephone, resources.GetString("_tbTelephone.Description"));
        this.mandatoryFieldExtender.SetDescription(this._tbTelephone, resources.GetString("_tbTelephone.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._tbTelephone, null);
        this.regexExtender.SetDescriptionControl(this._tbTelephone, this.label5);
        this.mandatoryFieldExtender.SetForceInput(this._tbTelephone, false);
        this.mandatoryFieldExtender.SetIsMandatoryField(this._tbTelephone, false);
        resources.ApplyResources(this._tbTelephone, "_tbTelephone");
        this._tbTelephone.Name = "_tbTelephone";
        this.regexExtender.SetRegex(this._tbTelephone, resources.GetString("_tbTelephone.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._tbTelephone, -1);
        resources.ApplyResources(this._tbFirstName, "_tbFirstName");
        this.regexExtender.SetCustomErrorMessage(this._tbFirstName, resources.GetString("_tbFirstName.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._tbFirstName, resources.GetString("_tbFirstName.Description"));
        this.mandatoryFieldExtender.SetDescription(this._tbFirstName, resources.GetString("_tbFirstName.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._tbFirstName, this.label3);
        this.regexExtender.SetDescriptionControl(this._tbFirstName, null);
        this.mandatoryFieldExtender.SetForceInput(this._tbFirstName, true);
        this.mandatoryFieldExtender.SetIsMandatoryField(this._tbFirstName, true);
        this._tbFirstName.Name = "_tbFirstName";
        this.regexExtender.SetRegex(this._tbFirstName, resources.GetString("_tbFirstName.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._tbFirstName, 0);
        this.regexExtender.SetAutoCheck(this.label3, false);
        resources.ApplyResources(this.label3, "label3");
        this.regexExtender.SetCustomErrorMessage(this.label3, resources.GetString("label3.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.label3, resources.GetString("label3.Description"));
        this.regexExtender.SetDescriptionControl(this.label3, null);
        this.label3.ForeColor = System.Drawing.Color.Red;
        this.label3.Name = "label3";
        this.regexExtender.SetRegex(this.label3, resources.GetString("label3.Regex"));
        resources.ApplyResources(this._cbTypes, "_cbTypes");
        this.regexExtender.SetAutoCheck(this._cbTypes, false);
        this.regexExtender.SetCustomErrorMessage(this._cbTypes, resources.GetString("_cbTypes.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._cbTypes, resources.GetString("_cbTypes.Description"));
        this.mandatoryFieldExtender.SetDescription(this._cbTypes, resources.GetString("_cbTypes.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._cbTypes, null);
        this.regexExtender.SetDescriptionControl(this._cbTypes, null);
        this._cbTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.mandatoryFieldExtender.SetForceInput(this._cbTypes, false);
        this._cbTypes.FormattingEnabled = true;
        this.mandatoryFieldExtender.SetIsMandatoryField(this._cbTypes, false);
        this._cbTypes.Name = "_cbTypes";
        this.regexExtender.SetRegex(this._cbTypes, resources.GetString("_cbTypes.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._cbTypes, -1);
        resources.ApplyResources(this._tbGPEMailComment, "_tbGPEMailComment");
        this.regexExtender.SetAutoCheck(this._tbGPEMailComment, false);
        this.regexExtender.SetCustomErrorMessage(this._tbGPEMailComment, resources.GetString("_tbGPEMailComment.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._tbGPEMailComment, resources.GetString("_tbGPEMailComment.Description"));
        this.mandatoryFieldExtender.SetDescription(this._tbGPEMailComment, resources.GetString("_tbGPEMailComment.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._tbGPEMailComment, null);
        this.regexExtender.SetDescriptionControl(this._tbGPEMailComment, null);
        this.mandatoryFieldExtender.SetForceInput(this._tbGPEMailComment, false);
        this.mandatoryFieldExtender.SetIsMandatoryField(this._tbGPEMailComment, false);
        this._tbGPEMailComment.Name = "_tbGPEMailComment";
        this.regexExtender.SetRegex(this._tbGPEMailComment, resources.GetString("_tbGPEMailComment.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._tbGPEMailComment, -1);
        resources.ApplyResources(this._tbGPFaxComment, "_tbGPFaxComment");
        this.regexExtender.SetAutoCheck(this._tbGPFaxComment, false);
        this.regexExtender.SetCustomErrorMessage(this._tbGPFaxComment, resources.GetString("_tbGPFaxComment.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._tbGPFaxComment, resources.GetString("_tbGPFaxComment.Description"));
        this.mandatoryFieldExtender.SetDescription(this._tbGPFaxComment, resources.GetString("_tbGPFaxComment.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._tbGPFaxComment, null);
        this.regexExtender.SetDescriptionControl(this._tbGPFaxComment, null);
        this.mandatoryFieldExtender.SetForceInput(this._tbGPFaxComment, false);
        this.mandatoryFieldExtender.SetIsMandatoryField(this._tbGPFaxComment, false);
        this._tbGPFaxComment.Name = "_tbGPFaxComment";
        this.regexExtender.SetRegex(this._tbGPFaxComment, resources.GetString("_tbGPFaxComment.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._tbGPFaxComment, -1);
        resources.ApplyResources(this._tbGPTelephoneComment, "_tbGPTelephoneComment");
        this.regexExtender.SetAutoCheck(this._tbGPTelephoneComment, false);
        this.regexExtender.SetCustomErrorMessage(this._tbGPTelephoneComment, resources.GetString("_tbGPTelephoneComment.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._tbGPTelephoneComment, resources.GetString("_tbGPTelephoneComment.Description"));
        this.mandatoryFieldExtender.SetDescription(this._tbGPTelephoneComment, resources.GetString("_tbGPTelephoneComment.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._tbGPTelephoneComment, null);
        this.regexExtender.SetDescriptionControl(this._tbGPTelephoneComment, null);
        this.mandatoryFieldExtender.SetForceInput(this._tbGPTelephoneComment, false);
        this.mandatoryFieldExtender.SetIsMandatoryField(this._tbGPTelephoneComment, false);
        this._tbGPTelephoneComment.Name = "_tbGPTelephoneComment";
        this.regexExtender.SetRegex(this._tbGPTelephoneComment, resources.GetString("_tbGPTelephoneComment.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._tbGPTelephoneComment, -1);
        this.regexExtender.SetAutoCheck(this._tbGPEMail, false);
        this.regexExtender.SetCustomErrorMessage(this._tbGPEMail, resources.GetString("_tbGPEMail.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._tbGPEMail, resources.GetString("_tbGPEMail.Description"));
        this.mandatoryFieldExtender.SetDescription(this._tbGPEMail, resources.GetString("_tbGPEMail.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._tbGPEMail, null);
        this.regexExtender.SetDescriptionControl(this._tbGPEMail, null);
        this.mandatoryFieldExtender.SetForceInput(this._tbGPEMail, false);
        this.mandatoryFieldExtender.SetIsMandatoryField(this._tbGPEMail, false);
        resources.ApplyResources(this._tbGPEMail, "_tbGPEMail");
        this._tbGPEMail.Name = "_tbGPEMail";
        this.regexExtender.SetRegex(this._tbGPEMail, resources.GetString("_tbGPEMail.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._tbGPEMail, -1);
        this.regexExtender.SetAutoCheck(this._tbGPCountry, false);
        this.regexExtender.SetCustomErrorMessage(this._tbGPCountry, resources.GetString("_tbGPCountry.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._tbGPCountry, resources.GetString("_tbGPCountry.Description"));
        this.mandatoryFieldExtender.SetDescription(this._tbGPCountry, resources.GetString("_tbGPCountry.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._tbGPCountry, null);
        this.regexExtender.SetDescriptionControl(this._tbGPCountry, null);
        this.mandatoryFieldExtender.SetForceInput(this._tbGPCountry, false);
        this.mandatoryFieldExtender.SetIsMandatoryField(this._tbGPCountry, false);
        resources.ApplyResources(this._tbGPCountry, "_tbGPCountry");
        this._tbGPCountry.Name = "_tbGPCountry";
        this.regexExtender.SetRegex(this._tbGPCountry, resources.GetString("_tbGPCountry.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._tbGPCountry, -1);
        resources.ApplyResources(this._tbGPName1, "_tbGPName1");
        this.regexExtender.SetAutoCheck(this._tbGPName1, false);
        this.regexExtender.SetCustomErrorMessage(this._tbGPName1, resources.GetString("_tbGPName1.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._tbGPName1, resources.GetString("_tbGPName1.Description"));
        this.mandatoryFieldExtender.SetDescription(this._tbGPName1, resources.GetString("_tbGPName1.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._tbGPName1, null);
        this.regexExtender.SetDescriptionControl(this._tbGPName1, null);
        this.mandatoryFieldExtender.SetForceInput(this._tbGPName1, false);
        this.mandatoryFieldExtender.SetIsMandatoryField(this._tbGPName1, false);
        this._tbGPName1.Name = "_tbGPName1";
        this.regexExtender.SetRegex(this._tbGPName1, resources.GetString("_tbGPName1.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._tbGPName1, -1);
        resources.ApplyResources(this._tbGPGreetings, "_tbGPGreetings");
        this.regexExtender.SetCustomErrorMessage(this._tbGPGreetings, resources.GetString("_tbGPGreetings.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._tbGPGreetings, resources.GetString("_tbGPGreetings.Description"));
        this.mandatoryFieldExtender.SetDescription(this._tbGPGreetings, resources.GetString("_tbGPGreetings.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._tbGPGreetings, null);
        this.regexExtender.SetDescriptionControl(this._tbGPGreetings, null);
        this.mandatoryFieldExtender.SetForceInput(this._tbGPGreetings, false);
        this.mandatoryFieldExtender.SetIsMandatoryField(this._tbGPGreetings, false);
        this._tbGPGreetings.Name = "_tbGPGreetings";
        this.regexExtender.SetRegex(this._tbGPGreetings, resources.GetString("_tbGPGreetings.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._tbGPGreetings, -1);
        resources.ApplyResources(this._tbGPSalutation, "_tbGPSalutation");
        this.regexExtender.SetCustomErrorMessage(this._tbGPSalutation, resources.GetString("_tbGPSalutation.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._tbGPSalutation, resources.GetString("_tbGPSalutation.Description"));
        this.mandatoryFieldExtender.SetDescription(this._tbGPSalutation, resources.GetString("_tbGPSalutation.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._tbGPSalutation, null);
        this.regexExtender.SetDescriptionControl(this._tbGPSalutation, null);
        this.mandatoryFieldExtender.SetForceInput(this._tbGPSalutation, false);
        this.mandatoryFieldExtender.SetIsMandatoryField(this._tbGPSalutation, false);
        this._tbGPSalutation.Name = "_tbGPSalutation";
        this.regexExtender.SetRegex(this._tbGPSalutation, resources.GetString("_tbGPSalutation.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._tbGPSalutation, -1);
        resources.ApplyResources(this._tbGPBSNR, "_tbGPBSNR");
        this.regexExtender.SetCustomErrorMessage(this._tbGPBSNR, resources.GetString("_tbGPBSNR.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._tbGPBSNR, resources.GetString("_tbGPBSNR.Description"));
        this.mandatoryFieldExtender.SetDescription(this._tbGPBSNR, resources.GetString("_tbGPBSNR.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._tbGPBSNR, null);
        this.regexExtender.SetDescriptionControl(this._tbGPBSNR, null);
        this.mandatoryFieldExtender.SetForceInput(this._tbGPBSNR, false);
        this.mandatoryFieldExtender.SetIsMandatoryField(this._tbGPBSNR, false);
        this._tbGPBSNR.Name = "_tbGPBSNR";
        this.regexExtender.SetRegex(this._tbGPBSNR, resources.GetString("_tbGPBSNR.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._tbGPBSNR, -1);
        this.regexExtender.SetAutoCheck(this._tbGPFax, false);
        this.regexExtender.SetCustomErrorMessage(this._tbGPFax, resources.GetString("_tbGPFax.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._tbGPFax, resources.GetString("_tbGPFax.Description"));
        this.mandatoryFieldExtender.SetDescription(this._tbGPFax, resources.GetString("_tbGPFax.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._tbGPFax, null);
        this.regexExtender.SetDescriptionControl(this._tbGPFax, null);
        this.mandatoryFieldExtender.SetForceInput(this._tbGPFax, false);
        this.mandatoryFieldExtender.SetIsMandatoryField(this._tbGPFax, false);
        resources.ApplyResources(this._tbGPFax, "_tbGPFax");
        this._tbGPFax.Name = "_tbGPFax";
        this.regexExtender.SetRegex(this._tbGPFax, resources.GetString("_tbGPFax.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._tbGPFax, -1);
        resources.ApplyResources(this._tbGPCity, "_tbGPCity");
        this.regexExtender.SetAutoCheck(this._tbGPCity, false);
        this.regexExtender.SetCustomErrorMessage(this._tbGPCity, resources.GetString("_tbGPCity.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._tbGPCity, resources.GetString("_tbGPCity.Description"));
        this.mandatoryFieldExtender.SetDescription(this._tbGPCity, resources.GetString("_tbGPCity.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._tbGPCity, null);
        this.regexExtender.SetDescriptionControl(this._tbGPCity, null);
        this.mandatoryFieldExtender.SetForceInput(this._tbGPCity, false);
        this.mandatoryFieldExtender.SetIsMandatoryField(this._tbGPCity, false);
        this._tbGPCity.Name = "_tbGPCity";
        this.regexExtender.SetRegex(this._tbGPCity, resources.GetString("_tbGPCity.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._tbGPCity, -1);
        this.regexExtender.SetAutoCheck(this._tbGPZipCode, false);
        this.regexExtender.SetCustomErrorMessage(this._tbGPZipCode, resources.GetString("_tbGPZipCode.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._tbGPZipCode, resources.GetString("_tbGPZipCode.Description"));
        this.mandatoryFieldExtender.SetDescription(this._tbGPZipCode, resources.GetString("_tbGPZipCode.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._tbGPZipCode, null);
        this.regexExtender.SetDescriptionControl(this._tbGPZipCode, null);
        this.mandatoryFieldExtender.SetForceInput(this._tbGPZipCode, false);
        this.mandatoryFieldExtender.SetIsMandatoryField(this._tbGPZipCode, false);
        resources.ApplyResources(this._tbGPZipCode, "_tbGPZipCode");
        this._tbGPZipCode.Name = "_tbGPZipCode";
        this.regexExtender.SetRegex(this._tbGPZipCode, resources.GetString("_tbGPZipCode.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._tbGPZipCode, -1);
        resources.ApplyResources(this._tbGPAddress, "_tbGPAddress");
        this.regexExtender.SetAutoCheck(this._tbGPAddress, false);
        this.regexExtender.SetCustomErrorMessage(this._tbGPAddress, resources.GetString("_tbGPAddress.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._tbGPAddress, resources.GetString("_tbGPAddress.Description"));
        this.mandatoryFieldExtender.SetDescription(this._tbGPAddress, resources.GetString("_tbGPAddress.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._tbGPAddress, null);
        this.regexExtender.SetDescriptionControl(this._tbGPAddress, null);
        this.mandatoryFieldExtender.SetForceInput(this._tbGPAddress, false);
        this.mandatoryFieldExtender.SetIsMandatoryField(this._tbGPAddress, false);
        this._tbGPAddress.Name = "_tbGPAddress";
        this.regexExtender.SetRegex(this._tbGPAddress, resources.GetString("_tbGPAddress.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._tbGPAddress, -1);
        resources.ApplyResources(this._tbGPName, "_tbGPName");
        this.regexExtender.SetCustomErrorMessage(this._tbGPName, resources.GetString("_tbGPName.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._tbGPName, resources.GetString("_tbGPName.Description"));
        this.mandatoryFieldExtender.SetDescription(this._tbGPName, resources.GetString("_tbGPName.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._tbGPName, this.label14);
        this.regexExtender.SetDescriptionControl(this._tbGPName, null);
        this.mandatoryFieldExtender.SetForceInput(this._tbGPName, true);
        this.mandatoryFieldExtender.SetIsMandatoryField(this._tbGPName, true);
        this._tbGPName.Name = "_tbGPName";
        this.regexExtender.SetRegex(this._tbGPName, resources.GetString("_tbGPName.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._tbGPName, 0);
        this.regexExtender.SetAutoCheck(this.label14, false);
        resources.ApplyResources(this.label14, "label14");
        this.regexExtender.SetCustomErrorMessage(this.label14, resources.GetString("label14.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.label14, resources.GetString("label14.Description"));
        this.regexExtender.SetDescriptionControl(this.label14, null);
        this.label14.ForeColor = System.Drawing.Color.Red;
        this.label14.Name = "label14";
        this.regexExtender.SetRegex(this.label14, resources.GetString("label14.Regex"));
        this.regexExtender.SetCustomErrorMessage(this._tbGPTelephone, resources.GetString("_tbGPTelephone.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._tbGPTelephone, resources.GetString("_tbGPTelephone.Description"));
        this.mandatoryFieldExtender.SetDescription(this._tbGPTelephone, resources.GetString("_tbGPTelephone.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._tbGPTelephone, null);
        this.regexExtender.SetDescriptionControl(this._tbGPTelephone, null);
        this.mandatoryFieldExtender.SetForceInput(this._tbGPTelephone, false);
        this.mandatoryFieldExtender.SetIsMandatoryField(this._tbGPTelephone, false);
        resources.ApplyResources(this._tbGPTelephone, "_tbGPTelephone");
        this._tbGPTelephone.Name = "_tbGPTelephone";
        this.regexExtender.SetRegex(this._tbGPTelephone, resources.GetString("_tbGPTelephone.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._tbGPTelephone, -1);
        this.regexExtender.SetAutoCheck(this._cmbGender, false);
        this.regexExtender.SetCustomErrorMessage(this._cmbGender, resources.GetString("_cmbGender.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._cmbGender, resources.GetString("_cmbGender.Description"));
        this.mandatoryFieldExtender.SetDescription(this._cmbGender, resources.GetString("_cmbGender.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._cmbGender, null);
        this.regexExtender.SetDescriptionControl(this._cmbGender, null);
        this._cmbGender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.mandatoryFieldExtender.SetForceInput(this._cmbGender, false);
        this._cmbGender.FormattingEnabled = true;
        this.mandatoryFieldExtender.SetIsMandatoryField(this._cmbGender, false);
        resources.ApplyResources(this._cmbGender, "_cmbGender");
        this._cmbGender.Name = "_cmbGender";
        this.regexExtender.SetRegex(this._cmbGender, resources.GetString("_cmbGender.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._cmbGender, -1);
        this._cmbGender.SelectedIndexChanged += new System.EventHandler(_cmbGender_SelectedIndexChanged);
        resources.ApplyResources(this._tbLetterAddress, "_tbLetterAddress");
        this.regexExtender.SetCustomErrorMessage(this._tbLetterAddress, resources.GetString("_tbLetterAddress.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._tbLetterAddress, resources.GetString("_tbLetterAddress.Description"));
        this.mandatoryFieldExtender.SetDescription(this._tbLetterAddress, resources.GetString("_tbLetterAddress.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._tbLetterAddress, null);
        this.regexExtender.SetDescriptionControl(this._tbLetterAddress, null);
        this.mandatoryFieldExtender.SetForceInput(this._tbLetterAddress, false);
        this.mandatoryFieldExtender.SetIsMandatoryField(this._tbLetterAddress, false);
        this._tbLetterAddress.Name = "_tbLetterAddress";
        this.regexExtender.SetRegex(this._tbLetterAddress, resources.GetString("_tbLetterAddress.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._tbLetterAddress, -1);
        this._tbLetterAddress.Enter += new System.EventHandler(_tbLetterAddress_Enter);
        this._tbLetterAddress.Leave += new System.EventHandler(_tbLetterAddress_Leave);
        resources.ApplyResources(this._tbConsultationHours, "_tbConsultationHours");
        this.regexExtender.SetCustomErrorMessage(this._tbConsultationHours, resources.GetString("_tbConsultationHours.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._tbConsultationHours, resources.GetString("_tbConsultationHours.Description"));
        this.mandatoryFieldExtender.SetDescription(this._tbConsultationHours, resources.GetString("_tbConsultationHours.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._tbConsultationHours, null);
        this.regexExtender.SetDescriptionControl(this._tbConsultationHours, null);
        this.mandatoryFieldExtender.SetForceInput(this._tbConsultationHours, false);
        this.mandatoryFieldExtender.SetIsMandatoryField(this._tbConsultationHours, false);
        this._tbConsultationHours.Name = "_tbConsultationHours";
        this.regexExtender.SetRegex(this._tbConsultationHours, resources.GetString("_tbConsultationHours.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._tbConsultationHours, -1);
        this._tbConsultationHours.Enter += new System.EventHandler(_tbConsultationHours_Enter);
        this._tbConsultationHours.Leave += new System.EventHandler(_tbConsultationHours_Leave);
        resources.ApplyResources(this._tbLink, "_tbLink");
        this.regexExtender.SetCustomErrorMessage(this._tbLink, resources.GetString("_tbLink.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._tbLink, resources.GetString("_tbLink.Description"));
        this.mandatoryFieldExtender.SetDescription(this._tbLink, resources.GetString("_tbLink.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._tbLink, null);
        this.regexExtender.SetDescriptionControl(this._tbLink, null);
        this.mandatoryFieldExtender.SetForceInput(this._tbLink, false);
        this.mandatoryFieldExtender.SetIsMandatoryField(this._tbLink, false);
        this._tbLink.Name = "_tbLink";
        this.regexExtender.SetRegex(this._tbLink, resources.GetString("_tbLink.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._tbLink, -1);
        resources.ApplyResources(this._tbCellPhoneComment, "_tbCellPhoneComment");
        this.regexExtender.SetAutoCheck(this._tbCellPhoneComment, false);
        this.regexExtender.SetCustomErrorMessage(this._tbCellPhoneComment, resources.GetString("_tbCellPhoneComment.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._tbCellPhoneComment, resources.GetString("_tbCellPhoneComment.Description"));
        this.mandatoryFieldExtender.SetDescription(this._tbCellPhoneComment, resources.GetString("_tbCellPhoneComment.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._tbCellPhoneComment, null);
        this.regexExtender.SetDescriptionControl(this._tbCellPhoneComment, null);
        this.mandatoryFieldExtender.SetForceInput(this._tbCellPhoneComment, false);
        this.mandatoryFieldExtender.SetIsMandatoryField(this._tbCellPhoneComment, false);
        this._tbCellPhoneComment.Name = "_tbCellPhoneComment";
        this.regexExtender.SetRegex(this._tbCellPhoneComment, resources.GetString("_tbCellPhoneComment.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._tbCellPhoneComment, -1);
        this.regexExtender.SetAutoCheck(this._tbKim, false);
        this.regexExtender.SetCustomErrorMessage(this._tbKim, resources.GetString("_tbKim.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._tbKim, resources.GetString("_tbKim.Description"));
        this.mandatoryFieldExtender.SetDescription(this._tbKim, resources.GetString("_tbKim.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._tbKim, null);
        this.regexExtender.SetDescriptionControl(this._tbKim, this.label31);
        this.mandatoryFieldExtender.SetForceInput(this._tbKim, false);
        this.mandatoryFieldExtender.SetIsMandatoryField(this._tbKim, false);
        resources.ApplyResources(this._tbKim, "_tbKim");
        this._tbKim.Name = "_tbKim";
        this.regexExtender.SetRegex(this._tbKim, resources.GetString("_tbKim.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._tbKim, -1);
        resources.ApplyResources(this._tbKimComment, "_tbKimComment");
        this.regexExtender.SetAutoCheck(this._tbKimComment, false);
        this.regexExtender.SetCustomErrorMessage(this._tbKimComment, resources.GetString("_tbKimComment.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._tbKimComment, resources.GetString("_tbKimComment.Description"));
        this.mandatoryFieldExtender.SetDescription(this._tbKimComment, resources.GetString("_tbKimComment.Description1"));
        this.mandatoryFieldExtender.SetDescriptionControl(this._tbKimComment, null);
        this.regexExtender.SetDescriptionControl(this._tbKimComment, null);
        this.mandatoryFieldExtender.SetForceInput(this._tbKimComment, false);
        this.mandatoryFieldExtender.SetIsMandatoryField(this._tbKimComment, false);
        this._tbKimComment.Name = "_tbKimComment";
        this.regexExtender.SetRegex(this._tbKimComment, resources.GetString("_tbKimComment.Regex"));
        this.mandatoryFieldExtender.SetSortIndex(this._tbKimComment, -1);
        this.regexExtender.SetAutoCheck(this.label26, false);
        resources.ApplyResources(this.label26, "label26");
        this.regexExtender.SetCustomErrorMessage(this.label26, resources.GetString("label26.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.label26, resources.GetString("label26.Description"));
        this.regexExtender.SetDescriptionControl(this.label26, null);
        this.label26.Name = "label26";
        this.regexExtender.SetRegex(this.label26, resources.GetString("label26.Regex"));
        this.regexExtender.SetAutoCheck(this.label25, false);
        resources.ApplyResources(this.label25, "label25");
        this.regexExtender.SetCustomErrorMessage(this.label25, resources.GetString("label25.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.label25, resources.GetString("label25.Description"));
        this.regexExtender.SetDescriptionControl(this.label25, null);
        this.label25.Name = "label25";
        this.regexExtender.SetRegex(this.label25, resources.GetString("label25.Regex"));
        this.regexExtender.SetAutoCheck(this.label12, false);
        resources.ApplyResources(this.label12, "label12");
        this.regexExtender.SetCustomErrorMessage(this.label12, resources.GetString("label12.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.label12, resources.GetString("label12.Description"));
        this.regexExtender.SetDescriptionControl(this.label12, null);
        this.label12.Name = "label12";
        this.regexExtender.SetRegex(this.label12, resources.GetString("label12.Regex"));
        this.regexExtender.SetAutoCheck(this.label11, false);
        resources.ApplyResources(this.label11, "label11");
        this.regexExtender.SetCustomErrorMessage(this.label11, resources.GetString("label11.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.label11, resources.GetString("label11.Description"));
        this.regexExtender.SetDescriptionControl(this.label11, null);
        this.label11.Name = "label11";
        this.regexExtender.SetRegex(this.label11, resources.GetString("label11.Regex"));
        this.regexExtender.SetAutoCheck(this.label10, false);
        resources.ApplyResources(this.label10, "label10");
        this.regexExtender.SetCustomErrorMessage(this.label10, resources.GetString("label10.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.label10, resources.GetString("label10.Description"));
        this.regexExtender.SetDescriptionControl(this.label10, null);
        this.label10.Name = "label10";
        this.regexExtender.SetRegex(this.label10, resources.GetString("label10.Regex"));
        this.regexExtender.SetAutoCheck(this.label9, false);
        resources.ApplyResources(this.label9, "label9");
        this.regexExtender.SetCustomErrorMessage(this.label9, resources.GetString("label9.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.label9, resources.GetString("label9.Description"));
        this.regexExtender.SetDescriptionControl(this.label9, null);
        this.label9.Name = "label9";
        this.regexExtender.SetRegex(this.label9, resources.GetString("label9.Regex"));
        this.regexExtender.SetAutoCheck(this.label8, false);
        resources.ApplyResources(this.label8, "label8");
        this.regexExtender.SetCustomErrorMessage(this.label8, resources.GetString("label8.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.label8, resources.GetString("label8.Description"));
        this.regexExtender.SetDescriptionControl(this.label8, null);
        this.label8.Name = "label8";
        this.regexExtender.SetRegex(this.label8, resources.GetString("label8.Regex"));
        this.regexExtender.SetAutoCheck(this.label7, false);
        resources.ApplyResources(this.label7, "label7");
        this.regexExtender.SetCustomErrorMessage(this.label7, resources.GetString("label7.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.label7, resources.GetString("label7.Description"));
        this.regexExtender.SetDescriptionControl(this.label7, null);
        this.label7.Name = "label7";
        this.regexExtender.SetRegex(this.label7, resources.GetString("label7.Regex"));
        this.regexExtender.SetAutoCheck(this.label5, false);
        resources.ApplyResources(this.label5, "label5");
        this.regexExtender.SetCustomErrorMessage(this.label5, resources.GetString("label5.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.label5, resources.GetString("label5.Description"));
        this.regexExtender.SetDescriptionControl(this.label5, null);
        this.label5.Name = "label5";
        this.regexExtender.SetRegex(this.label5, resources.GetString("label5.Regex"));
        this.regexExtender.SetCustomErrorMessage(this.cmsContext, resources.GetString("cmsContext.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.cmsContext, resources.GetString("cmsContext.Description"));
        this.regexExtender.SetDescriptionControl(this.cmsContext, null);
        this.cmsContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[2] { this.tsmiAdd, this.tsmiRemove });
        this.cmsContext.Name = "cmsContext";
        this.regexExtender.SetRegex(this.cmsContext, resources.GetString("cmsContext.Regex"));
        resources.ApplyResources(this.cmsContext, "cmsContext");
        this.cmsContext.Opening += new System.ComponentModel.CancelEventHandler(cmsContext_Opening);
        this.tsmiAdd.Name = "tsmiAdd";
        resources.ApplyResources(this.tsmiAdd, "tsmiAdd");
        this.tsmiAdd.Click += new System.EventHandler(tsmiAdd_Click);
        this.tsmiRemove.Name = "tsmiRemove";
        resources.ApplyResources(this.tsmiRemove, "tsmiRemove");
        this.tsmiRemove.Click += new System.EventHandler(tsmiRemove_Click);
        this.tabControl1.Controls.Add(this.tabPage1);
        this.tabControl1.Controls.Add(this.tabPage2);
        this.regexExtender.SetCustomErrorMessage(this.tabControl1, resources.GetString("tabControl1.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.tabControl1, resources.GetString("tabControl1.Description"));
        this.regexExtender.SetDescriptionControl(this.tabControl1, null);
        resources.ApplyResources(this.tabControl1, "tabControl1");
        this.tabControl1.Name = "tabControl1";
        this.regexExtender.SetRegex(this.tabControl1, resources.GetString("tabControl1.Regex"));
        this.tabControl1.SelectedIndex = 0;
        this.tabPage1.Controls.Add(this.panel1);
        this.regexExtender.SetCustomErrorMessage(this.tabPage1, resources.GetString("tabPage1.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.tabPage1, resources.GetString("tabPage1.Description"));
        this.regexExtender.SetDescriptionControl(this.tabPage1, null);
        resources.ApplyResources(this.tabPage1, "tabPage1");
        this.tabPage1.Name = "tabPage1";
        this.regexExtender.SetRegex(this.tabPage1, resources.GetString("tabPage1.Regex"));
        this.tabPage1.UseVisualStyleBackColor = true;
        this.panel1.Controls.Add(this.spContainer);
        this.panel1.Controls.Add(this.panel2);
        this.regexExtender.SetCustomErrorMessage(this.panel1, resources.GetString("panel1.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.panel1, resources.GetString("panel1.Description"));
        this.regexExtender.SetDescriptionControl(this.panel1, null);
        resources.ApplyResources(this.panel1, "panel1");
        this.panel1.Name = "panel1";
        this.regexExtender.SetRegex(this.panel1, resources.GetString("panel1.Regex"));
        resources.ApplyResources(this.spContainer, "spContainer");
        this.regexExtender.SetCustomErrorMessage(this.spContainer, resources.GetString("spContainer.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.spContainer, resources.GetString("spContainer.Description"));
        this.regexExtender.SetDescriptionControl(this.spContainer, null);
        this.spContainer.Name = "spContainer";
        this.spContainer.Panel1.Controls.Add(this._gbDocData);
        this.regexExtender.SetCustomErrorMessage(this.spContainer.Panel1, resources.GetString("spContainer.Panel1.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.spContainer.Panel1, resources.GetString("spContainer.Panel1.Description"));
        this.regexExtender.SetDescriptionControl(this.spContainer.Panel1, null);
        this.regexExtender.SetRegex(this.spContainer.Panel1, resources.GetString("spContainer.Panel1.Regex"));
        this.spContainer.Panel2.Controls.Add(this._gbGroupPraxis);
        this.regexExtender.SetCustomErrorMessage(this.spContainer.Panel2, resources.GetString("spContainer.Panel2.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.spContainer.Panel2, resources.GetString("spContainer.Panel2.Description"));
        this.regexExtender.SetDescriptionControl(this.spContainer.Panel2, null);
        this.regexExtender.SetRegex(this.spContainer.Panel2, resources.GetString("spContainer.Panel2.Regex"));
        this.regexExtender.SetRegex(this.spContainer, resources.GetString("spContainer.Regex"));
        this.regexExtender.SetAutoCheck(this._gbDocData, false);
        this._gbDocData.Controls.Add(this._tbKim);
        this._gbDocData.Controls.Add(this.label31);
        this._gbDocData.Controls.Add(this._tbKimComment);
        this._gbDocData.Controls.Add(this._tbCellPhoneComment);
        this._gbDocData.Controls.Add(this._cmbGender);
        this._gbDocData.Controls.Add(this.label27);
        this._gbDocData.Controls.Add(this._tbCountry);
        this._gbDocData.Controls.Add(this._tbDepartment);
        this._gbDocData.Controls.Add(this.label26);
        this._gbDocData.Controls.Add(this._tbEMail);
        this._gbDocData.Controls.Add(this.label25);
        this._gbDocData.Controls.Add(this._tbEMailComment);
        this._gbDocData.Controls.Add(this._tbFaxComment);
        this._gbDocData.Controls.Add(this._tbTelephoneComment);
        this._gbDocData.Controls.Add(this._tbNameAffix);
        this._gbDocData.Controls.Add(this.label24);
        this._gbDocData.Controls.Add(this._tbTitle);
        this._gbDocData.Controls.Add(this.label13);
        this._gbDocData.Controls.Add(this._tbGreetings);
        this._gbDocData.Controls.Add(this.label12);
        this._gbDocData.Controls.Add(this._tbSalutation);
        this._gbDocData.Controls.Add(this.label11);
        this._gbDocData.Controls.Add(this._tbBSNR);
        this._gbDocData.Controls.Add(this.label10);
        this._gbDocData.Controls.Add(this._tbLANR);
        this._gbDocData.Controls.Add(this.label9);
        this._gbDocData.Controls.Add(this._tbCellPhone);
        this._gbDocData.Controls.Add(this.label8);
        this._gbDocData.Controls.Add(this._tbFax);
        this._gbDocData.Controls.Add(this.label7);
        this._gbDocData.Controls.Add(this._tbCity);
        this._gbDocData.Controls.Add(this._tbZipCode);
        this._gbDocData.Controls.Add(this.label1);
        this._gbDocData.Controls.Add(this._tbAddress);
        this._gbDocData.Controls.Add(this._tbName);
        this._gbDocData.Controls.Add(this.label6);
        this._gbDocData.Controls.Add(this._tbTelephone);
        this._gbDocData.Controls.Add(this.label5);
        this._gbDocData.Controls.Add(this.label4);
        this._gbDocData.Controls.Add(this.label3);
        this._gbDocData.Controls.Add(this._tbFirstName);
        this._gbDocData.Controls.Add(this._cbTypes);
        this._gbDocData.Controls.Add(this.label2);
        this.regexExtender.SetCustomErrorMessage(this._gbDocData, resources.GetString("_gbDocData.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._gbDocData, resources.GetString("_gbDocData.Description"));
        this.regexExtender.SetDescriptionControl(this._gbDocData, null);
        resources.ApplyResources(this._gbDocData, "_gbDocData");
        this._gbDocData.Name = "_gbDocData";
        this.regexExtender.SetRegex(this._gbDocData, resources.GetString("_gbDocData.Regex"));
        this._gbDocData.TabStop = false;
        this.regexExtender.SetAutoCheck(this.label31, false);
        resources.ApplyResources(this.label31, "label31");
        this.regexExtender.SetCustomErrorMessage(this.label31, resources.GetString("label31.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.label31, resources.GetString("label31.Description"));
        this.regexExtender.SetDescriptionControl(this.label31, null);
        this.label31.Name = "label31";
        this.regexExtender.SetRegex(this.label31, resources.GetString("label31.Regex"));
        this.regexExtender.SetAutoCheck(this.label27, false);
        resources.ApplyResources(this.label27, "label27");
        this.regexExtender.SetCustomErrorMessage(this.label27, resources.GetString("label27.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.label27, resources.GetString("label27.Description"));
        this.regexExtender.SetDescriptionControl(this.label27, null);
        this.label27.Name = "label27";
        this.regexExtender.SetRegex(this.label27, resources.GetString("label27.Regex"));
        this.regexExtender.SetAutoCheck(this.label24, false);
        resources.ApplyResources(this.label24, "label24");
        this.regexExtender.SetCustomErrorMessage(this.label24, resources.GetString("label24.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.label24, resources.GetString("label24.Description"));
        this.regexExtender.SetDescriptionControl(this.label24, null);
        this.label24.ForeColor = System.Drawing.SystemColors.ControlText;
        this.label24.Name = "label24";
        this.regexExtender.SetRegex(this.label24, resources.GetString("label24.Regex"));
        this.regexExtender.SetAutoCheck(this.label13, false);
        resources.ApplyResources(this.label13, "label13");
        this.regexExtender.SetCustomErrorMessage(this.label13, resources.GetString("label13.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.label13, resources.GetString("label13.Description"));
        this.regexExtender.SetDescriptionControl(this.label13, null);
        this.label13.Name = "label13";
        this.regexExtender.SetRegex(this.label13, resources.GetString("label13.Regex"));
        this.regexExtender.SetAutoCheck(this.label1, false);
        resources.ApplyResources(this.label1, "label1");
        this.regexExtender.SetCustomErrorMessage(this.label1, resources.GetString("label1.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.label1, resources.GetString("label1.Description"));
        this.regexExtender.SetDescriptionControl(this.label1, null);
        this.label1.Name = "label1";
        this.regexExtender.SetRegex(this.label1, resources.GetString("label1.Regex"));
        this.regexExtender.SetAutoCheck(this.label4, false);
        resources.ApplyResources(this.label4, "label4");
        this.regexExtender.SetCustomErrorMessage(this.label4, resources.GetString("label4.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.label4, resources.GetString("label4.Description"));
        this.regexExtender.SetDescriptionControl(this.label4, null);
        this.label4.Name = "label4";
        this.regexExtender.SetRegex(this.label4, resources.GetString("label4.Regex"));
        this.regexExtender.SetAutoCheck(this.label2, false);
        resources.ApplyResources(this.label2, "label2");
        this.regexExtender.SetCustomErrorMessage(this.label2, resources.GetString("label2.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.label2, resources.GetString("label2.Description"));
        this.regexExtender.SetDescriptionControl(this.label2, null);
        this.label2.Name = "label2";
        this.regexExtender.SetRegex(this.label2, resources.GetString("label2.Regex"));
        this._gbGroupPraxis.Controls.Add(this._tbGPEMailComment);
        this._gbGroupPraxis.Controls.Add(this._tbGPFaxComment);
        this._gbGroupPraxis.Controls.Add(this._tbGPTelephoneComment);
        this._gbGroupPraxis.Controls.Add(this.label23);
        this._gbGroupPraxis.Controls.Add(this._tbGPEMail);
        this._gbGroupPraxis.Controls.Add(this._tbGPCountry);
        this._gbGroupPraxis.Controls.Add(this.ugData);
        this._gbGroupPraxis.Controls.Add(this._tbGPName1);
        this._gbGroupPraxis.Controls.Add(this.label18);
        this._gbGroupPraxis.Controls.Add(this.label15);
        this._gbGroupPraxis.Controls.Add(this.label16);
        this._gbGroupPraxis.Controls.Add(this.label17);
        this._gbGroupPraxis.Controls.Add(this.label19);
        this._gbGroupPraxis.Controls.Add(this.label20);
        this._gbGroupPraxis.Controls.Add(this.label21);
        this._gbGroupPraxis.Controls.Add(this.label22);
        this._gbGroupPraxis.Controls.Add(this._tbGPGreetings);
        this._gbGroupPraxis.Controls.Add(this._tbGPSalutation);
        this._gbGroupPraxis.Controls.Add(this._tbGPBSNR);
        this._gbGroupPraxis.Controls.Add(this._tbGPFax);
        this._gbGroupPraxis.Controls.Add(this._tbGPCity);
        this._gbGroupPraxis.Controls.Add(this._tbGPZipCode);
        this._gbGroupPraxis.Controls.Add(this._tbGPAddress);
        this._gbGroupPraxis.Controls.Add(this._tbGPName);
        this._gbGroupPraxis.Controls.Add(this.label14);
        this._gbGroupPraxis.Controls.Add(this._tbGPTelephone);
        this.regexExtender.SetCustomErrorMessage(this._gbGroupPraxis, resources.GetString("_gbGroupPraxis.CustomErrorMessage"));
        this.regexExtender.SetDescription(this._gbGroupPraxis, resources.GetString("_gbGroupPraxis.Description"));
        this.regexExtender.SetDescriptionControl(this._gbGroupPraxis, null);
        resources.ApplyResources(this._gbGroupPraxis, "_gbGroupPraxis");
        this._gbGroupPraxis.Name = "_gbGroupPraxis";
        this.regexExtender.SetRegex(this._gbGroupPraxis, resources.GetString("_gbGroupPraxis.Regex"));
        this._gbGroupPraxis.TabStop = false;
        this.regexExtender.SetAutoCheck(this.label23, false);
        resources.ApplyResources(this.label23, "label23");
        this.regexExtender.SetCustomErrorMessage(this.label23, resources.GetString("label23.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.label23, resources.GetString("label23.Description"));
        this.regexExtender.SetDescriptionControl(this.label23, null);
        this.label23.Name = "label23";
        this.regexExtender.SetRegex(this.label23, resources.GetString("label23.Regex"));
        resources.ApplyResources(this.ugData, "ugData");
        this.ugData.ContextMenuStrip = this.cmsContext;
        this.regexExtender.SetCustomErrorMessage(this.ugData, resources.GetString("ugData.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.ugData, resources.GetString("ugData.Description"));
        this.regexExtender.SetDescriptionControl(this.ugData, null);
        this.ugData.DisplayLayout.MaxColScrollRegions = 1;
        this.ugData.DisplayLayout.MaxRowScrollRegions = 1;
        this.ugData.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
        this.ugData.Name = "ugData";
        this.regexExtender.SetRegex(this.ugData, resources.GetString("ugData.Regex"));
        this.ugData.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(GridInitializeLayout);
        this.ugData.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(ugData_MouseDoubleClick);
        this.ugData.MouseDown += new System.Windows.Forms.MouseEventHandler(ugData_MouseDown);
        this.regexExtender.SetAutoCheck(this.label18, false);
        resources.ApplyResources(this.label18, "label18");
        this.regexExtender.SetCustomErrorMessage(this.label18, resources.GetString("label18.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.label18, resources.GetString("label18.Description"));
        this.regexExtender.SetDescriptionControl(this.label18, null);
        this.label18.ForeColor = System.Drawing.SystemColors.ControlText;
        this.label18.Name = "label18";
        this.regexExtender.SetRegex(this.label18, resources.GetString("label18.Regex"));
        this.regexExtender.SetAutoCheck(this.label15, false);
        resources.ApplyResources(this.label15, "label15");
        this.regexExtender.SetCustomErrorMessage(this.label15, resources.GetString("label15.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.label15, resources.GetString("label15.Description"));
        this.regexExtender.SetDescriptionControl(this.label15, null);
        this.label15.Name = "label15";
        this.regexExtender.SetRegex(this.label15, resources.GetString("label15.Regex"));
        this.regexExtender.SetAutoCheck(this.label16, false);
        resources.ApplyResources(this.label16, "label16");
        this.regexExtender.SetCustomErrorMessage(this.label16, resources.GetString("label16.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.label16, resources.GetString("label16.Description"));
        this.regexExtender.SetDescriptionControl(this.label16, null);
        this.label16.Name = "label16";
        this.regexExtender.SetRegex(this.label16, resources.GetString("label16.Regex"));
        this.regexExtender.SetAutoCheck(this.label17, false);
        resources.ApplyResources(this.label17, "label17");
        this.regexExtender.SetCustomErrorMessage(this.label17, resources.GetString("label17.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.label17, resources.GetString("label17.Description"));
        this.regexExtender.SetDescriptionControl(this.label17, null);
        this.label17.Name = "label17";
        this.regexExtender.SetRegex(this.label17, resources.GetString("label17.Regex"));
        this.regexExtender.SetAutoCheck(this.label19, false);
        resources.ApplyResources(this.label19, "label19");
        this.regexExtender.SetCustomErrorMessage(this.label19, resources.GetString("label19.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.label19, resources.GetString("label19.Description"));
        this.regexExtender.SetDescriptionControl(this.label19, null);
        this.label19.Name = "label19";
        this.regexExtender.SetRegex(this.label19, resources.GetString("label19.Regex"));
        this.regexExtender.SetAutoCheck(this.label20, false);
        resources.ApplyResources(this.label20, "label20");
        this.regexExtender.SetCustomErrorMessage(this.label20, resources.GetString("label20.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.label20, resources.GetString("label20.Description"));
        this.regexExtender.SetDescriptionControl(this.label20, null);
        this.label20.Name = "label20";
        this.regexExtender.SetRegex(this.label20, resources.GetString("label20.Regex"));
        this.regexExtender.SetAutoCheck(this.label21, false);
        resources.ApplyResources(this.label21, "label21");
        this.regexExtender.SetCustomErrorMessage(this.label21, resources.GetString("label21.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.label21, resources.GetString("label21.Description"));
        this.regexExtender.SetDescriptionControl(this.label21, null);
        this.label21.Name = "label21";
        this.regexExtender.SetRegex(this.label21, resources.GetString("label21.Regex"));
        this.regexExtender.SetAutoCheck(this.label22, false);
        resources.ApplyResources(this.label22, "label22");
        this.regexExtender.SetCustomErrorMessage(this.label22, resources.GetString("label22.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.label22, resources.GetString("label22.Description"));
        this.regexExtender.SetDescriptionControl(this.label22, null);
        this.label22.Name = "label22";
        this.regexExtender.SetRegex(this.label22, resources.GetString("label22.Regex"));
        resources.ApplyResources(this.panel2, "panel2");
        this.panel2.Controls.Add(this.rbGroupPraxis);
        this.panel2.Controls.Add(this.rbDoctor);
        this.regexExtender.SetCustomErrorMessage(this.panel2, resources.GetString("panel2.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.panel2, resources.GetString("panel2.Description"));
        this.regexExtender.SetDescriptionControl(this.panel2, null);
        this.panel2.Name = "panel2";
        this.regexExtender.SetRegex(this.panel2, resources.GetString("panel2.Regex"));
        resources.ApplyResources(this.rbGroupPraxis, "rbGroupPraxis");
        this.regexExtender.SetCustomErrorMessage(this.rbGroupPraxis, resources.GetString("rbGroupPraxis.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.rbGroupPraxis, resources.GetString("rbGroupPraxis.Description"));
        this.regexExtender.SetDescriptionControl(this.rbGroupPraxis, null);
        this.rbGroupPraxis.Name = "rbGroupPraxis";
        this.regexExtender.SetRegex(this.rbGroupPraxis, resources.GetString("rbGroupPraxis.Regex"));
        this.rbGroupPraxis.UseVisualStyleBackColor = true;
        this.rbGroupPraxis.CheckedChanged += new System.EventHandler(rbGroupPraxis_CheckedChanged);
        resources.ApplyResources(this.rbDoctor, "rbDoctor");
        this.rbDoctor.Checked = true;
        this.regexExtender.SetCustomErrorMessage(this.rbDoctor, resources.GetString("rbDoctor.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.rbDoctor, resources.GetString("rbDoctor.Description"));
        this.regexExtender.SetDescriptionControl(this.rbDoctor, null);
        this.rbDoctor.Name = "rbDoctor";
        this.regexExtender.SetRegex(this.rbDoctor, resources.GetString("rbDoctor.Regex"));
        this.rbDoctor.TabStop = true;
        this.rbDoctor.UseVisualStyleBackColor = true;
        this.rbDoctor.CheckedChanged += new System.EventHandler(rbDoctor_CheckedChanged);
        this.tabPage2.Controls.Add(this.panel3);
        this.regexExtender.SetCustomErrorMessage(this.tabPage2, resources.GetString("tabPage2.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.tabPage2, resources.GetString("tabPage2.Description"));
        this.regexExtender.SetDescriptionControl(this.tabPage2, null);
        resources.ApplyResources(this.tabPage2, "tabPage2");
        this.tabPage2.Name = "tabPage2";
        this.regexExtender.SetRegex(this.tabPage2, resources.GetString("tabPage2.Regex"));
        this.tabPage2.UseVisualStyleBackColor = true;
        this.panel3.Controls.Add(this.pbCreateLetterAddress);
        this.panel3.Controls.Add(this._tbLink);
        this.panel3.Controls.Add(this.label30);
        this.panel3.Controls.Add(this._tbConsultationHours);
        this.panel3.Controls.Add(this.label29);
        this.panel3.Controls.Add(this._tbLetterAddress);
        this.panel3.Controls.Add(this.label28);
        this.regexExtender.SetCustomErrorMessage(this.panel3, resources.GetString("panel3.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.panel3, resources.GetString("panel3.Description"));
        this.regexExtender.SetDescriptionControl(this.panel3, null);
        resources.ApplyResources(this.panel3, "panel3");
        this.panel3.Name = "panel3";
        this.regexExtender.SetRegex(this.panel3, resources.GetString("panel3.Regex"));
        this.regexExtender.SetCustomErrorMessage(this.pbCreateLetterAddress, resources.GetString("pbCreateLetterAddress.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.pbCreateLetterAddress, resources.GetString("pbCreateLetterAddress.Description"));
        this.regexExtender.SetDescriptionControl(this.pbCreateLetterAddress, null);
        resources.ApplyResources(this.pbCreateLetterAddress, "pbCreateLetterAddress");
        this.pbCreateLetterAddress.Name = "pbCreateLetterAddress";
        this.regexExtender.SetRegex(this.pbCreateLetterAddress, resources.GetString("pbCreateLetterAddress.Regex"));
        this.pbCreateLetterAddress.UseVisualStyleBackColor = true;
        this.pbCreateLetterAddress.Click += new System.EventHandler(pbCreateLetterAddress_Click);
        resources.ApplyResources(this.label30, "label30");
        this.regexExtender.SetCustomErrorMessage(this.label30, resources.GetString("label30.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.label30, resources.GetString("label30.Description"));
        this.regexExtender.SetDescriptionControl(this.label30, null);
        this.label30.Name = "label30";
        this.regexExtender.SetRegex(this.label30, resources.GetString("label30.Regex"));
        resources.ApplyResources(this.label29, "label29");
        this.regexExtender.SetCustomErrorMessage(this.label29, resources.GetString("label29.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.label29, resources.GetString("label29.Description"));
        this.regexExtender.SetDescriptionControl(this.label29, null);
        this.label29.Name = "label29";
        this.regexExtender.SetRegex(this.label29, resources.GetString("label29.Regex"));
        resources.ApplyResources(this.label28, "label28");
        this.regexExtender.SetCustomErrorMessage(this.label28, resources.GetString("label28.CustomErrorMessage"));
        this.regexExtender.SetDescription(this.label28, resources.GetString("label28.Description"));
        this.regexExtender.SetDescriptionControl(this.label28, null);
        this.label28.Name = "label28";
        this.regexExtender.SetRegex(this.label28, resources.GetString("label28.Regex"));
        this.regexExtender.SetAutoCheck(this, false);
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ControlBox = false;
        this.regexExtender.SetCustomErrorMessage(this, resources.GetString("$this.CustomErrorMessage"));
        this.regexExtender.SetDescription(this, resources.GetString("$this.Description"));
        this.regexExtender.SetDescriptionControl(this, null);
        this.Name = "ExternalDoctorDialog";
        this.regexExtender.SetRegex(this, resources.GetString("$this.Regex"));
        base.Controls.SetChildIndex(this.ContentPanel, 0);
        this.ContentPanel.ResumeLayout(false);
        this.cmsContext.ResumeLayout(false);
        this.tabControl1.ResumeLayout(false);
        this.tabPage1.ResumeLayout(false);
        this.panel1.ResumeLayout(false);
        this.spContainer.Panel1.ResumeLayout(false);
        this.spContainer.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.spContainer)).EndInit();
        this.spContainer.ResumeLayout(false);
        this._gbDocData.ResumeLayout(false);
        this._gbDocData.PerformLayout();
        this._gbGroupPraxis.ResumeLayout(false);
        this._gbGroupPraxis.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ugData)).EndInit();
        this.panel2.ResumeLayout(false);
        this.panel2.PerformLayout();
        this.tabPage2.ResumeLayout(false);
        this.panel3.ResumeLayout(false);
        this.panel3.PerformLayout();
        base.ResumeLayout(false);
    }
}
