/*
 * Collects the search criteria of the daily statistic and daily overview views and runs the
 * statistic query through the daily statistic service. Init fills the lists from the selected cost
 * center and from fixed values; picking a fee schedule rebuilds the Schein type list, and picking
 * a Schein type rebuilds the subgroup list. On search, the Get helpers turn each control into one
 * service argument, and the result array is assigned to the hosting view, taken from the sender or
 * from the control's grandparent. UpdatePatientStatistic re-queries a single patient and merges
 * those rows into the existing results. The control also listens to the user management and
 * insurer search services, reopening the insurer search window with a date taken from the chosen
 * quarter or day, and detaches those handlers in Dispose.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using System.Windows.Forms;
using Dorrezo.Evlerio.Module.Accounting.DailyStatistic.ListItems;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.Accounting.DailyStatistics;
using Dorrezo.Evlerio.Services.Legacy.Contract.Accounting;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.ScheinManagement;


namespace Dorrezo.Evlerio.Module.Accounting.DailyStatistic
{
    using IDailyStatisticService = Dorrezo.Evlerio.Services.Legacy.Contract.Accounting.IDailyStatisticService;
	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
	[ToolboxItem(false)]
    public partial class SearchCriteriaControl : System.Windows.Forms.UserControl
    {
        #region [ Variables ]
        #region [ Variables ]
            /// <summary>
            /// Set by GetPatientSearchString while the search arguments are built, and passed to
            /// the service right after it. It is true only when the patient text was '#' followed
            /// by a number.
            /// </summary>
            private Boolean _SearchPatientId = false;
            /// <summary>
            /// Assigned only by the constructor that takes a DisplayType. It decides the single-day
            /// layout, which date feeds the insurer search filter, and which view type
            /// KtService_KTSearchWindowCreated expects as host.
            /// </summary>
            private DisplayType _DisplayType;
            /// <summary>
            /// Lowered by StartSearch for the length of one programmatic search, so an empty result
            /// raises no dialog; a click on the search button sees it true.
            /// </summary>
            private bool _ShowSearchResultMessage = true;
		#endregion
		#endregion
		#region [ Properties ]
			/// <summary>
			/// Happens when the search window was either closed by double clicking on a search result item or by pressing the 'OK' button.
			/// </summary>
			public System.EventHandler<KTSearchFlyWindowResultValidatedEventArgs> Handler;
		#endregion

		#region [ Methods ]
			#region [ Constructor ]
			/// <summary>
			/// Initializes a new instance of the <see cref="SearchCriteriaControl"/> class.
			/// </summary>
			public SearchCriteriaControl()
			{
				InitializeComponent();
			}



			/// <summary>
			/// Initializes a new instance of the <see cref="SearchCriteriaControl"/> class.
			/// </summary>
			/// <param name="type">The type.</param>
			public SearchCriteriaControl(DisplayType type) : this()
			{
				// For DailyOverview the layout collapses to a single day. The time span radio
				// takes the quarter radio's place and is checked, which through its CheckedChanged
				// handler enables the date editors. Both radios and the quarter list are then
				// hidden, the start date editor moves into the freed spot, and the end date editor
				// is hidden, so GetStartDate and GetEndDate work from one day.
				_DisplayType = type;
				if (_DisplayType == DisplayType.DailyOverview)
				{
					_rbTimeSpan.Location = _rbQuarter.Location;
					_rbTimeSpan.Checked = true;
					_rbQuarter.Visible = false;
					_dtpStartDate.Location = _rbTimeSpan.Location;
					_cbQuartal.Visible = false;
					_rbTimeSpan.Visible = false;
					_dtpMaxDate.Visible = false;
					_lblTime.Text = SR.DailyOverview_Day;
					this.chkLeistungInsteadOfPatVisit.Visible = true;
				}

			    // These subscriptions exist only when this constructor is used. Both handlers keep
			    // the control reachable from the services until Dispose removes them again.
			    var umService = ServiceManager.GetService<IUserManagementService>();
                umService.CostCenterSelectionChanged += UmService_CostCenterSelectionChanged;

			    var ktService = ServiceManager.GetService<IKTService>();
			    ktService.NewSearchWindowAdded +=
			        KtService_KTSearchWindowCreated;
			}

		    /// <summary>
		    /// A cost center change alters which fee schedules are billed, so the fee schedule
		    /// list, and through its change event the Schein type list, is rebuilt.
		    /// </summary>
		    private void UmService_CostCenterSelectionChanged(object sender, EventArgs e)
		    {
		        SetGebOrdSelection();
		    }

		    /// <summary>
		    /// Sets the geb ord selection.
		    /// </summary>
		    private void SetGebOrdSelection()
		    {
		        // Builds the fee schedule list from the selected cost center. Each accounting mode
		        // is taken once, no matter how many billing entries share it.
		        BindingList<ComboBoxItem> datasource = new BindingList<ComboBoxItem>();
		        List<AccountingMode> kategories = new List<AccountingMode>();

		        IUserManagementService um = ServiceManager.GetService<IUserManagementService>();
		        List<AbrechnungsInfo> l = new List<AbrechnungsInfo>(um.GetSelectedCostCenter().AbrechnungsInfos);
		        foreach (AbrechnungsInfo a in l)
		        {
		            if (kategories.Contains(a.AbrechnungsArt))
		                continue;

		            kategories.Add(a.AbrechnungsArt);
		        }

              

		        // Items are added in a fixed order, statutory, private, IGeL, BG, independent of
		        // the order of the billing entries. Other modes found on the cost center are not
		        // offered.
		        if (kategories.Contains(AccountingMode.Gesetzlich))
		        {
		            datasource.Add(new ComboBoxItem(SR.GesetzlichGebuehrenordnung, AccountingMode.Gesetzlich));
		        }
		        if (kategories.Contains(AccountingMode.Privat))
		        {
		            datasource.Add(new ComboBoxItem(SR.PrivatGebuehrenordnung, AccountingMode.Privat));
		        }
                if (kategories.Contains(AccountingMode.IGEL))
		        {
		            datasource.Add(new ComboBoxItem(SR.IGeLGebuehrenordnung, AccountingMode.IGEL));
		        }
		        if (kategories.Contains(AccountingMode.BG))
		        {
		            datasource.Add(new ComboBoxItem(SR.BGGebuehrenordnung, AccountingMode.BG));
		        }

		        // The entry for all fee schedules is offered only when there is a real choice.
		        // Example: statutory and private give three items with 'all' first; statutory
		        // alone gives one item, and the list is then disabled.
		        if (datasource.Count > 1)
		        {
		            datasource.Insert(0, new ComboBoxItem(SR.AllGebuehrenOrdnung, AccountingMode.All));
		        }

		        //add kategories to geb-ord-comboBox
		        _cbGebOrd.DataSource = datasource;
		        // DataSource is assigned before DisplayMember and ValueMember. Until ValueMember
		        // is set, SelectedValue yields the bound item itself rather than an
		        // AccountingMode, which is why _cbGebOrd_SelectedValueChanged checks the type
		        // before casting. The final SelectedIndex assignment leaves the first entry chosen
		        // and the Schein types built for it.
		        _cbGebOrd.DisplayMember = "Text";
		        _cbGebOrd.ValueMember = "Tag";
		        _cbGebOrd.SelectedIndex = 0;
		        _cbGebOrd.Enabled = _cbGebOrd.Items.Count > 1;
		    }

            /// <summary>
            /// Inits the care provider.
            /// </summary>
		    internal void InitCareProvider()
		    {
                // Lists each care provider of the selected cost center that bills in at least one
                // of the modes BG, statutory, private or IGeL. The break stops after the first
                // matching entry, so a provider is listed only once even if it has several such
                // billing entries.
                BindingList<ComboBoxItem> datasource = new BindingList<ComboBoxItem>();
                IUserManagementService um = ServiceManager.GetService<IUserManagementService>();
                foreach (CareProvider cp in um.GetSelectedCostCenter().GetCareProviders(AccountingMode.All))
                {
                    CareProviderAccounting cpa = um.GetSelectedCostCenter().GetAccountingRelationForCP(cp);
                    foreach (AbrechnungsInfo ai in cpa.AbrechnungsInfos)
                    {
                        // The negated conjunction is true when the mode is BG, statutory or
                        // private, and the added IGeL check widens that to four modes; any other
                        // mode alone does not list the provider.
                        if (!(ai.AbrechnungsArt != AccountingMode.BG
                            && ai.AbrechnungsArt != AccountingMode.Gesetzlich
                            && ai.AbrechnungsArt != AccountingMode.Privat)
                            || ai.AbrechnungsArt == AccountingMode.IGEL)
                        {
                            datasource.Add(new ComboBoxItem(cp.ToString(), cp.ID));
                            break;
                        }
                    }
                }

                // With more than one provider, an extra first entry with a null value is inserted.
                // GetCareProviderSelection sends 0 for it. Example: two providers give three
                // items, and choosing the first one queries with the array {0}.
                if (datasource.Count > 1)
                {
                    datasource.Insert(0, new ComboBoxItem(SR.AllGebuehrenOrdnung, null));
                }

                // The search button is enabled here only when at least one provider was found.
                // Without any provider the list stays empty and the button keeps its previous
                // state.
                this.cbCareProvider.DataSource = datasource;

                if (datasource.Count > 0)
                {
                    this.cbCareProvider.DisplayMember = "Text";
                    this.cbCareProvider.ValueMember = "Tag";
                    this._btnStartSearch.Enabled = true;
                    // The index is first cleared and then set to 0 so that the selection really
                    // changes and its change events fire even if index 0 was already selected
                    // after binding.
                    this.cbCareProvider.SelectedIndex = -1;
                }

                if (datasource.Count > 0)
                {
                    this.cbCareProvider.SelectedIndex = 0;
                }
                this.cbCareProvider.Enabled = this.cbCareProvider.Items.Count > 1;
		    }
            
            /// <summary>
            /// Init
            /// </summary>
		    internal void Init()
			{
				#region GebOrd

			    // The fee schedule list is filled first, since its change event fills the Schein
			    // type list, which in turn fills the subgroup list.
			    SetGebOrdSelection();

                #endregion

			    InitCareProvider();
                // Setting these radio buttons fires their CheckedChanged handlers, which enable
                // either the quarter list or both date editors; the lines below then override the
                // editors' enabled state again.
                this._rbQuarter.Checked = !(this._DisplayType == DisplayType.DailyOverview);
                this._rbTimeSpan.Checked = this._DisplayType == DisplayType.DailyOverview;
                // The items are appended, not replaced; calling Init a second time adds a second
                // set of quarters, genders and sort orders.
                this._cbQuartal.Items.AddRange(GetQuarterItems());
                this._cbQuartal.SelectedIndex = 0; 
                // Setting the start date fires _dtpStartDate_ValueChanged, which copies the same
                // day into the end date, so both start on today.
                this._dtpStartDate.Value = DateTime.Today;  
                this._dtpStartDate.Enabled = (this._DisplayType == DisplayType.DailyOverview);
				this._dtpMaxDate.Value = DateTime.Today;
				// The end date editor starts disabled in both layouts; it is only enabled when the
				// time span radio is checked by the user.
				this._dtpMaxDate.Enabled = false;
				this._cbScheinUnterGruppe.Enabled = false;
				this._cbGender.Items.AddRange(GetGenderItems());
				this._cbGender.SelectedIndex = 0;
                this._cbDisplay.Items.Add(SR.DisplayAscending);
				this._cbDisplay.Items.Add(SR.DisplayDescending);
				this._cbDisplay.SelectedIndex = 0;
			}
		#endregion


			#region [ Ui - Events ]
			#region [ Insurance ]
            private void _btnKtSearch_Click(object sender, EventArgs e)
            {
                // The insurer search is filtered by a reference date: the chosen day in the
                // overview, otherwise the first date of the chosen quarter.
                if (_DisplayType == DisplayType.DailyOverview)
                {
                    ServiceManager.GetService<IKTService>()
                        .ShowSearchFlyWindow(new SearchWindowFilter(this._dtpStartDate.DateTime, false, false));
                }
                else
                {
                    // The quarter text loses its second character and the rest is read as an
                    // integer for GetFirstDateOfQuarter; the same conversion is used in
                    // _cbQuartal_SelectedIndexChanged and KtService_KTSearchWindowCreated.
                    ServiceManager.GetService<IKTService>().ShowSearchFlyWindow(
                        new SearchWindowFilter(ServiceManager.GetService<IScheinManagementService>().GetFirstDateOfQuarter(Convert.ToInt32(_cbQuartal.Text.Remove(1, 1))), false, false));
                }
            }

            /// <summary>
            /// Handles the Validated event of the Service control.
            /// </summary>
            /// <param name="sender">The source of the event.</param>
            /// <param name="e">The <see cref="Dorrezo.Evlerio.Client.Services.KTSearchFlyWindowResultValidatedEventArgs"/> instance containing the event data.</param>
            internal void Service_SearchFlyWindowResultValidated(object sender, KTSearchFlyWindowResultValidatedEventArgs e)
            {
                // Several views can have a search window open; the result is only taken when the
                // active sub view is the view hosting this control, compared by reference. The
                // billing IK is kept in Tag for GetIk, and the insurer's search name is shown as
                // text.
                if ((object)AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView == (object)this.Parent.Parent)
                {
                    this._tbKtSearch.Tag = e.KTValidationResult.KTIkValidationResult.AbrechnungsIk;
                    this._tbKtSearch.Text = e.KTValidationResult.KTKostentraegerValidationResult.Kassensuchname;
                }

            }

			#endregion

			#region [ ScheinType ]
			/// <summary>
			/// Gets the schein type items.
			/// </summary>
			/// <param name="gebOrd">The geb ord.</param>
			/// <returns> </returns>
            private object[] GetScheinTypeItems(AccountingMode gebOrd)
            {
                // The list is chosen from the current selected value of the fee schedule list; the
                // gebOrd argument is not read.
                ScheinType[] types = null;

                switch ((AccountingMode)this._cbGebOrd.SelectedValue)
                {
                    case AccountingMode.Privat:
                        types = new ScheinType[2];
                        types[0] = ScheinType.Privat;
                        types[1] = ScheinType.StationaryPrivat;
                        break;
                    case AccountingMode.Gesetzlich:
                        types = new ScheinType[4];
                        types[0] = ScheinType.AmbulanteBehandlung;
                        types[1] = ScheinType.Ueberweisung;
                        types[2] = ScheinType.BelegaerztlicheBehandlung;
                        types[3] = ScheinType.Notfallschein;
                        break;
                    case AccountingMode.BG:
                        types = new ScheinType[1];
                        types[0] = ScheinType.BGSchein;
                        break;
                    case AccountingMode.IGEL:
                        types = new ScheinType[1];
                        types[0] = ScheinType.IGel;
                        break;
                    case AccountingMode.Auslagen:
                        types = new ScheinType[1];
                        types[0] = ScheinType.Auslagen;
                        break;
                    case AccountingMode.All:
                        types = new ScheinType[8];
                        types[0] = ScheinType.AmbulanteBehandlung;
                        types[1] = ScheinType.Ueberweisung;
                        types[2] = ScheinType.BelegaerztlicheBehandlung;
                        types[3] = ScheinType.Notfallschein;
                        types[4] = ScheinType.Privat;
                        types[5] = ScheinType.IGel;
                        types[6] = ScheinType.StationaryPrivat;
                        types[7] = ScheinType.BGSchein;
                        break;
                }

                // j walks the Schein types and j2 walks the result items. When a leading
                // parameterless item is added, j2 starts at 1, so items[1] holds types[0].
                // Example: statutory gives four types and five items; BG gives one type and,
                // unless the selected entry's text is the all entry, one item.
                int j = 0;
                int j2 = 0;
                ScheinTypeItem[] items = null;
                if (SR.AllGebuehrenOrdnung.Equals(this._cbGebOrd.SelectedItem.ToString()) || types.Length > 1)
                {
                    items = new ScheinTypeItem[1 + types.Length];
                    items[0] = new ScheinTypeItem();
                    j2 = 1;
                }
                else
                {
                    items = new ScheinTypeItem[types.Length];
                }

                for (; j2 < items.Length; j2++, j++)
                {
                    items[j2] = new ScheinTypeItem(types[j], ContainerTools.GetDisplayText(types[j]));
                }


                return items;
            }

			#endregion

			#region [ Gender ]
            /// <summary>
            /// Gets the gender items.
            /// </summary>
            /// <returns> </returns>
            private GenderItem[] GetGenderItems()
            {
                // Index 0 is the parameterless item; GetGenderDefs returns null when the selected
                // item reports IsAll, so no gender filter is sent.
                GenderItem[] items = new GenderItem[5];
                items[0] = new GenderItem();
                items[1] = new GenderItem(GenderDef.Male);
                items[2] = new GenderItem(GenderDef.Female);
                items[3] = new GenderItem(GenderDef.Divers);
                items[4] = new GenderItem(GenderDef.None);

                return items;
            }
			#endregion

		    #region [ Quarter ]
            /// <summary>
            /// Gets the quarter items.
            /// </summary>
            /// <returns></returns>
            private QuarterItem[] GetQuarterItems()
            {
                // Builds eight quarter items, newest first. For i from 1 to 8 the base date is two
                // years before today plus 3*i months, stored at index 8-i. So i = 8 gives today at
                // index 0, and i = 1 gives today minus 21 months at index 7.
                QuarterItem[] items = new QuarterItem[8];

                DateTime twoYearsBefore = DateTime.Today.AddYears(-2);
                for (int i = 1; i <= items.Length; i++)
                    items[items.Length - i] = new QuarterItem(twoYearsBefore.AddMonths(3 * i));

                return items;
            }
			#endregion
			#region [ RadioButtons ]

            /// <summary>
            /// Handles the CheckedChanged event of the _rbQuarter control.
            /// </summary>
            /// <param name="sender">The source of the event.</param>
            /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
            private void _rbQuarter_CheckedChanged(object sender, EventArgs e)
            {
                // The two radio buttons form one group, so when one turns on the other turns off;
                // each handler enables only its own inputs.
                _cbQuartal.Enabled = _rbQuarter.Checked;
            }

        /// <summary>
        /// Handles the CheckedChanged event of the _rbTimeSpan control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void _rbTimeSpan_CheckedChanged(object sender, EventArgs e)
            {
                // Both editors follow the time span radio, but Init afterwards disables the end
                // date again and, outside the overview, also the start date.
                _dtpStartDate.Enabled = _rbTimeSpan.Checked;
                _dtpMaxDate.Enabled = _rbTimeSpan.Checked;
            }
			#endregion
			#region [ ScheinType ]
			/// <summary>
			/// Handles the SelectedIndexChanged event of the _cbScheinType control.
			/// </summary>
			/// <param name="sender">The source of the event.</param>
			/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
			private void _cbScheinType_SelectedIndexChanged(object sender, EventArgs e)
			{
				// The subgroup list depends on the Schein type: 'all' shows a fixed text and
				// disables it, types with subgroups load them from a new instance of the matching
				// Schein class, and the other types leave it empty.
				ScheinTypeItem item = _cbScheinType.SelectedItem as ScheinTypeItem;
				if (item == null)
					return;

				if (item.IsAll == true)
				{
					_cbScheinUnterGruppe.Items.Clear();
					_cbScheinUnterGruppe.Text = SR.AllScheinTypes;
					_cbScheinUnterGruppe.Enabled = false;
					return;
				}

				switch (item.Type)
				{
					case ScheinType.AmbulanteBehandlung:
						_cbScheinUnterGruppe.Items.Clear();
						_cbScheinUnterGruppe.Items.AddRange(
							GetScheinSubTypeItems(new AmbulanteBehandlung().GetScheinSubGroups()));
						_cbScheinUnterGruppe.SelectedIndex = 0;
						break;
					case ScheinType.BelegaerztlicheBehandlung:
						{
							_cbScheinUnterGruppe.Items.Clear();
							_cbScheinUnterGruppe.Items.AddRange(
								GetScheinSubTypeItems(new BelegaerztlicheBehandlung().
									GetScheinSubGroups()));
							_cbScheinUnterGruppe.SelectedIndex = 0;
							break;
						}
				    case ScheinType.Privat:
				    case ScheinType.IGel:
				    case ScheinType.StationaryPrivat:
				    case ScheinType.BGSchein:
				    case ScheinType.Auslagen:
						{
							_cbScheinUnterGruppe.Items.Clear();
							_cbScheinUnterGruppe.Text = string.Empty;
							break;
						}
					case ScheinType.Notfallschein:
						{
							_cbScheinUnterGruppe.Items.Clear();
							_cbScheinUnterGruppe.Items.AddRange(GetScheinSubTypeItems(new NotfallSchein().GetScheinSubGroups()));
							_cbScheinUnterGruppe.SelectedIndex = 0;
							break;
						}
					case ScheinType.Ueberweisung:
						{
							_cbScheinUnterGruppe.Items.Clear();
							_cbScheinUnterGruppe.Items.AddRange(GetScheinSubTypeItems(new Ueberweisung().GetScheinSubGroups()));
							_cbScheinUnterGruppe.SelectedIndex = 0;
							break;
						}
					default:
						_cbScheinUnterGruppe.Items.Clear();
						_cbScheinUnterGruppe.Enabled = false;
						break;
				}
				// This last line decides the enabled state in every case that does not return
				// early: the list is usable only with more than one item. Example: a type with
				// three subgroups gives four items and is enabled; a type with one subgroup gives
				// one preselected item and is disabled.
				_cbScheinUnterGruppe.Enabled = _cbScheinUnterGruppe.Items.Count > 1;
			}

            /// <summary>
            /// Gets the schein sub type items.
            /// </summary>
            /// <param name="list">The array.</param>
            /// <returns></returns>
            private object[] GetScheinSubTypeItems(List<ScheinUntergruppe> list)
            {
                // With more than one subgroup a leading parameterless item is added and the rest
                // shift by one. Example: three subgroups give four items with list[0] at index 1.
                // One subgroup maps one to one, and an empty list gives an empty array.
                if (list.Count > 1)
                {
                    ScheinSubTypeItem[] items = new ScheinSubTypeItem[1 + list.Count];
                    items[0] = new ScheinSubTypeItem();
                    for (int i = 1; i < items.Length; i++)
                        items[i] = new ScheinSubTypeItem(list[i - 1], ContainerTools.GetDisplayText(list[i - 1]));
                    return items;
                }
                else
                {
                    ScheinSubTypeItem[] items = new ScheinSubTypeItem[list.Count];
                    for (int i = 0; i < items.Length; i++)
                        items[i] = new ScheinSubTypeItem(list[i], ContainerTools.GetDisplayText(list[i]));
                    return items;
                }
            }

            #endregion
			#region [ Search ]
            /// <summary>
            /// Handles the Click event of the _btnStartSearch control.
            /// </summary>
            /// <param name="sender">The source of the event.</param>
            /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
            [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
            private void _btnStartSearch_Click(object sender, EventArgs e)
            {
                // The target view comes from the sender when StartSearch passes a view, otherwise
                // from the grandparent of this control. The daily statistic view is tried first,
                // then the daily overview view.
                DailyStatisticView view = sender as DailyStatisticView;
                if (view == null)
                {
                    view = this.Parent.Parent as DailyStatisticView;
                }

                if (view != null)
                {
                    using (IDailyStatisticService service = Dorrezo.Common.Services.ServiceManager.GetService<IDailyStatisticService>())
                    {
                        Cursor = Cursors.WaitCursor;
                        try
                        {
                            // Arguments are evaluated left to right, so GetPatientSearchString
                            // sets _SearchPatientId before that field is read a few arguments
                            // later. A getter that throws, such as the patient length check, lands
                            // in the catch below and is shown as an error. The check box only
                            // counts while it is visible, which the DailyOverview constructor
                            // arranges.
                            view.StatisticResults = service.GetDailyStatistic(GetGebOrdSelection(),
                                                                                GetSurgeriesSelection(),
                                                                                GetCareProviderSelection(),
                                                                                GetStartDate(), GetEndDate(),
                                                                                GetPatientSearchString(),
                                                                                GetScheinTypes(),
                                                                                GetScheinSubTypes(), GetIk(),
                                                                                _SearchPatientId, GetGenderDefs(),
                                                                                GetBirthDate(), GetSortOrder(),
                                                                                this.chkLeistungInsteadOfPatVisit.Visible?
                                                                                this.chkLeistungInsteadOfPatVisit.Checked:false);
                            if (view.StatisticResults == null || view.StatisticResults.Length == 0)
                            {
                                if (_ShowSearchResultMessage)
                                {
                                    MessageDialog.Show(this, SR.NoSearchResults);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageDialog.ShowError(this, ex.Message);
                        }
                        finally
                        {
                            // The cursor is restored whether the query succeeds, returns nothing
                            // or fails.
                            this.Cursor = Cursors.Default;
                        }
                    }
                }
                else
                {
                    // Same query as above for the daily overview view; the only difference is the
                    // empty-result message check.
                    DailyOverviewView view2 = sender as DailyOverviewView;
                    if (view2 == null)
                    {
                        view2 = this.Parent.Parent as DailyOverviewView;
                    }

                    if (view2 != null)
                    {
                        using (IDailyStatisticService service = Dorrezo.Common.Services.ServiceManager.GetService<IDailyStatisticService>())
                        {
                            Cursor = Cursors.WaitCursor;
                            try
                            {
                                view2.StatisticResults = service.GetDailyStatistic(GetGebOrdSelection(),
                                                                                    GetSurgeriesSelection(),
                                                                                    GetCareProviderSelection(),
                                                                                    GetStartDate(), GetEndDate(),
                                                                                    GetPatientSearchString(),
                                                                                    GetScheinTypes(),
                                                                                    GetScheinSubTypes(), GetIk(),
                                                                                    _SearchPatientId, GetGenderDefs(),
                                                                                    GetBirthDate(), GetSortOrder(),
                                                                                    this.chkLeistungInsteadOfPatVisit.Visible?
                                                                                    this.chkLeistungInsteadOfPatVisit.Checked:false);
                                if (view2.StatisticResults == null || view2.StatisticResults.Length == 0)
                                {
                                    // Besides the flag, an empty EventArgs suppresses the message
                                    // here. StartSearch passes EventArgs.Empty, while a button
                                    // click passes a different instance.
                                    if (!e.Equals(EventArgs.Empty) && _ShowSearchResultMessage)
                                    {
                                        MessageDialog.Show(this, SR.NoSearchResults);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageDialog.ShowError(this, ex.Message);
                            }
                            finally
                            {
                                this.Cursor = Cursors.Default;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Gets the birth date.
            /// </summary>
            /// <returns></returns>
            private string GetBirthDate()
            {
                // The mask keeps prompt characters but drops literals from Text, so an unfilled
                // position shows PromptChar and is turned into '0'. Only text exactly 8 characters
                // long is passed on; anything else yields null.
                if (!String.Empty.Equals(_tbBirthDate.Text) && _tbBirthDate.Text != null && _tbBirthDate.Text.Length == 8)
                {
                    return _tbBirthDate.Text.Replace(_tbBirthDate.PromptChar, '0');
                }
                return null;
            }

            /// <summary>
            /// Gets the gender defs.
            /// </summary>
            /// <returns></returns>
            private GenderDef[] GetGenderDefs()
            {
                // Returns null when nothing or the leading all item is selected, otherwise a
                // one-element array with the chosen gender.
                GenderItem item = _cbGender.SelectedItem as GenderItem;
                if (item == null || item.IsAll == true)
                    return null;

                return new GenderDef[] {
					item.Gender
				};
            }
            /// <summary>
            /// Gets the ik.
            /// </summary>
            /// <returns></returns>
            private string GetIk()
            {
                // The IK is stored in the Tag by Service_SearchFlyWindowResultValidated and
                // cleared by the Delete or Back key handler, so this is null whenever no insurer
                // is chosen.
                return _tbKtSearch.Tag as string;
            }

            /// <summary>
            /// Gets the schein types.
            /// </summary>
            /// <returns></returns>
            private ScheinType[] GetScheinTypes()
            {
                // Returns null for no selection or the leading all item, otherwise a one-element
                // array with the chosen type.
                ScheinTypeItem item = _cbScheinType.SelectedItem as ScheinTypeItem;
                if (item == null || item.IsAll == true)
                    return null;

                return new ScheinType[] { item.Type };
            }

            /// <summary>
            /// Gets the schein subgroups: null for all, otherwise the one chosen.
            /// </summary>
            private ScheinUntergruppe[] GetScheinSubTypes()
            {
                // When the subgroup list was cleared and only shows text, there is no selected
                // item, so null is returned as well.
                ScheinSubTypeItem item = _cbScheinUnterGruppe.SelectedItem as ScheinSubTypeItem;
                if (item == null || item.IsAll)
                    return null;

                return new ScheinUntergruppe[] { item.SubType };
            }
            /// <summary>
            /// Gets the patient search string.
            /// </summary>
            /// <returns></returns>
            private string GetPatientSearchString()
            {
            
                // A single character is rejected by throwing; the caller's catch shows the
                // message. Empty text passes the check and is handed on to
                // CreateFindPatientSearchString.
                if ((_tbPatient.Text.Length != 0) && (_tbPatient.Text.Length < 2))
					throw new Exception(SR.PatientSearchFieldToShort);

				long id;
				// Text such as '#123' is treated as a patient id: the flag is set and '123' is
				// returned. '#abc' fails the number parse and falls through to the normal name
				// search.
				if (_tbPatient.Text.StartsWith("#", StringComparison.OrdinalIgnoreCase)
					&& long.TryParse(_tbPatient.Text.Substring(1), out id))
				{
					_SearchPatientId = true;
					return _tbPatient.Text.Substring(1);				
				}

				_SearchPatientId = false;

				return ServiceManager.GetService<IPatientManagementService>().CreateFindPatientSearchString(_tbPatient.Text);
            }

            /// <summary>
            /// Gets the End date.
            /// </summary>
            /// <returns></returns>
            private DateTime GetEndDate()
            {
                // In quarter mode the end is one second before the next quarter starts. Example: a
                // quarter beginning on day 1 of month 4 ends at 23:59:59 on day 30 of month 6.
                // Without a selected item the current calendar quarter is used.
                if (_rbQuarter.Checked)
                {
                    QuarterItem item = _cbQuartal.SelectedItem as QuarterItem;
                    if (item != null)
                        return item.StartDate.AddMonths(3).Subtract(new TimeSpan(0, 0, 0, 1));
                    else
                        return new DateTime(DateTime.Today.Year, ((DateTime.Today.Month - 1) / 3) * 3 + 1, 1).AddMonths(3).Subtract(new TimeSpan(0, 0, 0, 1));
                }
                // The overview ends at 23:59:59 of its single chosen day; the time span ends at
                // 23:59:59 of the end date.
                if (_DisplayType == DisplayType.DailyOverview)
                    return (_dtpStartDate.DateTime.Date.AddHours(23).AddMinutes(59).AddSeconds(59));
                else
                    return (_dtpMaxDate.DateTime.Date.AddHours(23).AddMinutes(59).AddSeconds(59));
            }

            /// <summary>
            /// Gets the start date.
            /// </summary>
            /// <returns></returns>
            private DateTime GetStartDate()
            {
                // Without a selected quarter item the start of the current calendar quarter is
                // computed. Example: month 5 gives ((5-1)/3)*3+1 = 4, so day 1 of month 4; month
                // 12 gives month 10.
                if (_rbQuarter.Checked)
                {
                    QuarterItem item = _cbQuartal.SelectedItem as QuarterItem;
                    if (item != null)
                        return item.StartDate;
                    else
                        return new DateTime(DateTime.Today.Year, ((DateTime.Today.Month - 1) / 3) * 3 + 1, 1);
                }

                // The time span start is midnight of the editor's date, while the end is pushed
                // to 23:59:59.
                return _dtpStartDate.DateTime.Date;
            }

            /// <summary>
            /// Gets the surgeries selection.
            /// </summary>
            /// <returns></returns>
            private long[] GetSurgeriesSelection()
            {
                // The search is limited to the selected cost center as a one-element array;
                // without a service or selection no limit array is sent.
                IUserManagementService userManager = ServiceManager.GetService<IUserManagementService>();
                
                if (userManager == null || userManager.GetSelectedCostCenter() == null)
                {
                    return null;
                }
                else
                {
                    return new long[] {userManager.GetSelectedCostCenter().ID};
                }
            }

            /// <summary>
            /// Gets the Care Provider selection.
            /// </summary>
            /// <returns></returns>
            private long[] GetCareProviderSelection()
            {
                // The leading all entry of InitCareProvider has a null value and is sent as 0; any
                // other entry sends its provider id.
                return new long[] { this.cbCareProvider.SelectedValue != null ? (long)this.cbCareProvider.SelectedValue : 0 };
            }
            /// <summary>
            /// Gets the geb ord selection.
            /// </summary>
            /// <returns></returns>
            private AccountingMode GetGebOrdSelection()
            {
                // The selected value is the accounting mode bound as ValueMember by
                // SetGebOrdSelection.
                return (AccountingMode)_cbGebOrd.SelectedValue;
            }

            /// <summary>
            /// Gets the sort order.
            /// </summary>
            /// <returns></returns>
            private bool GetSortOrder()
            {
                // true means ascending; any other selection, including none, means descending.
                if (_cbDisplay.SelectedItem as string == SR.DisplayAscending)
                    return true;
                else
                    return false;
            }
			#endregion
			#region [ SelectedIndexChanged ]
			/// <summary>
			/// Handles the SelectedValueChanged event of the _cbGebOrd control.
			/// </summary>
			/// <param name="sender">The source of the event.</param>
			/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
			private void _cbGebOrd_SelectedValueChanged(object sender, EventArgs e)
			{		
				// During binding in SetGebOrdSelection the selected value can be null or the bound
				// item itself, because ValueMember is not yet set; in that case the Schein type
				// list is emptied and disabled instead of casting.
				if (_cbGebOrd.SelectedValue == null || !(_cbGebOrd.SelectedValue is AccountingMode))
				{
					_cbScheinType.Items.Clear();
					_cbScheinType.Enabled = false;	
				}
				else
				{
					_cbScheinType.Items.Clear();
					_cbScheinType.Items.AddRange(GetScheinTypeItems((AccountingMode)_cbGebOrd.SelectedValue));
					_cbScheinType.Enabled = _cbScheinType.Items.Count > 1;
					// Selecting the first Schein type fires _cbScheinType_SelectedIndexChanged,
					// which rebuilds the subgroup list to match.
					_cbScheinType.SelectedIndex = 0;
				}
			}
			#endregion
			#region [ KeyDown ]
			#region [ TextBoxKtSearch ]
			/// <summary>
			/// If the insurance textbox contains text, a delete or back keydown clears the text and the tag value.
			/// </summary>
			/// <param name="sender">The source of the event.</param>
			/// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs" /> instance containing the event data.</param>
			private void _tbKtSearch_KeyDown(object sender, KeyEventArgs e)
			{
				// The text box is read only, so these keys are the only way to drop a chosen
				// insurer.
				if(e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
				{
					if (string.IsNullOrEmpty(this._tbKtSearch.Text) == false)
					{
						this._tbKtSearch.Text = string.Empty;
						this._tbKtSearch.Tag = null;
					}
				}
			}
			#endregion
			#endregion
			#region [ ValueChanged ]
			#region [ _DtpStartDate ]
			/// <summary>
			/// Handles the ValueChanged event of the _dtpStartDate control.
			/// </summary>
			/// <param name="sender">The source of the event.</param>
			/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
			private void _dtpStartDate_ValueChanged(object sender, EventArgs e)
			{
				// Resetting Value below fires this handler again; with today's date that pass
				// takes the last branch and copies the value into the end date.
				if(_dtpStartDate.Value == null)
                {
                    MessageDialog.Show(this, SR.DateMissing);
                    _dtpStartDate.Value = DateTime.Now;
				}
				else if(_dtpStartDate.DateTime.Date > DateTime.Today)
                {
					// The calendar drop-down is closed before the dialog is shown.
					_dtpStartDate.CloseUp();   // close 
                    MessageDialog.Show(this, SR.SearchCriteriaControlDateForwardError);
					_dtpStartDate.Value = DateTime.Now;
				}
				else 
					_dtpMaxDate.Value = _dtpStartDate.Value;
			}
			#endregion
			#region [ _DtpMaxDate ]
			/// <summary>
			/// Handles the ValueChanged event of the _dtpMaxDate control.
			/// </summary>
			/// <param name="sender">The source of the event.</param>
			/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
			private void _dtpMaxDate_ValueChanged(object sender, EventArgs e)
			{
				// An end date before the start date or in the future is reset to the start date.
				// That reset fires this handler again, and since the two dates are then equal it
				// passes without a further message.
				if(_dtpMaxDate.Value != null)
				{
					if(_dtpStartDate.Value == null || _dtpMaxDate.DateTime.Date < _dtpStartDate.DateTime.Date)
					{
						_dtpMaxDate.CloseUp();   // schließt nur Kalenderpicker
                        MessageDialog.Show(this, SR.DateFailure);
						_dtpMaxDate.Value = _dtpStartDate.Value;
					}
					else if(_dtpMaxDate.DateTime.Date > DateTime.Today)
					{
						_dtpMaxDate.CloseUp();   // closes only calendarpicker
                        MessageDialog.Show(this, SR.SearchCriteriaControlDateForwardError);
						_dtpMaxDate.Value = _dtpStartDate.Value;
					}
				}
				else
				{
                    MessageDialog.Show(this, SR.DateMissing);
					_dtpMaxDate.Value = _dtpStartDate.Value;
				}
			}
			#endregion
			#endregion
			#endregion
		#endregion	

        #region UpdatePatientStatistic
        /// <summary>
        /// Updates the patient statistic.
        /// </summary>
        /// <param name="patientId">The patient id.</param>
        internal void UpdatePatientStatistic(long patientId)
        {
            // Refreshes the rows of one patient without re-running the whole search. The service
            // is called only if the patient already occurs in the current results; it is queried
            // by patient id with the id flag set and without gender or birth date filters.
            DailyStatisticView view = this.Parent.Parent as DailyStatisticView;
            if (view == null)
            {
                DailyOverviewView view2 = this.Parent.Parent as DailyOverviewView;
                if (view2 != null)
                {
                    List<DailyStatisticResult> updated = null;
                    using (IDailyStatisticService service = Dorrezo.Common.Services.ServiceManager.GetService<IDailyStatisticService>())
                    {
                        if (view2 != null && view2.StatisticResults != null)
                        {
                            for (int i = 0; i < view2.StatisticResults.Length; i++)
                                if (view2.StatisticResults[i].Patient.PatientID == patientId)
                                {
                                    updated = new List<DailyStatisticResult>(service.GetDailyStatistic(
                                            GetGebOrdSelection(),
                                            GetSurgeriesSelection(),
                                            GetCareProviderSelection(),
                                            GetStartDate(), GetEndDate(),
                                            patientId.ToString(CultureInfo.InvariantCulture),
                                            GetScheinTypes(),
                                            GetScheinSubTypes(), GetIk(), true,
                                            null, null, GetSortOrder(),
                                            this.chkLeistungInsteadOfPatVisit.Visible ? this.chkLeistungInsteadOfPatVisit.Checked : false));
                                    break;
                                }
                        }
                    }
                    // Merge by Schein id: each existing row of the patient is updated from its
                    // fresh row, which is then removed from the fresh list; fresh rows left over
                    // are appended. Example: existing Scheins 1 and 2, fresh rows 2 and 3, so row
                    // 2 is updated, 3 is added and 1 stays as it was.
                    if (updated != null)
                    {
                        List<DailyStatisticResult> list = new List<DailyStatisticResult>(view2.StatisticResults);
                        foreach (DailyStatisticResult r in list)
                            if (r.Patient.PatientID == patientId)
                            {
                                for (int i = 0; i < updated.Count; i++)
                                    if (r.Schein.ScheinId == updated[i].Schein.ScheinId)
                                    {
                                        r.Update(updated[i]);
                                        updated.RemoveAt(i);
                                        break;
                                    }
                            }
                        if (updated.Count > 0)
                        {
                            list.AddRange(updated);
                        }
                        // The merged list is assigned back as a new array, not changed in place.
                        view2.StatisticResults = list.ToArray();
                    }
                }
            }
            else
            {
                // For the daily statistic view the results are read from and written back to its
                // document rather than the view.
                DailyStatisticDocument document = view.Document as DailyStatisticDocument;
                List<DailyStatisticResult> updated = null;
                using (IDailyStatisticService service = Dorrezo.Common.Services.ServiceManager.GetService<IDailyStatisticService>())
                {
                    if (document != null && document.StatisticResults != null)
                    {
                        for (int i = 0; i < document.StatisticResults.Length; i++)
                            if (document.StatisticResults[i].Patient.PatientID == patientId)
                            {
                                updated = new List<DailyStatisticResult>(service.GetDailyStatistic(
                                        GetGebOrdSelection(), 
                                        GetSurgeriesSelection(), 
                                        GetCareProviderSelection(),
                                        GetStartDate(), GetEndDate(), 
                                        patientId.ToString(CultureInfo.InvariantCulture), 
                                        GetScheinTypes(), 
                                        GetScheinSubTypes(), GetIk(), true,
                                        null, null, GetSortOrder(),
                                        this.chkLeistungInsteadOfPatVisit.Visible ? this.chkLeistungInsteadOfPatVisit.Checked : false));
                                break;
                            }
                    }
                }
                if (updated != null)
                {
                    // Same merge by Schein id as in the overview branch above.
                    List<DailyStatisticResult> list = new List<DailyStatisticResult>(document.StatisticResults);
                    foreach (DailyStatisticResult r in list)
                        if (r.Patient.PatientID == patientId)
                        {
                            for (int i = 0; i < updated.Count; i++)
                                if (r.Schein.ScheinId == updated[i].Schein.ScheinId)
                                {
                                    r.Update(updated[i]);
                                    updated.RemoveAt(i);
                                    break;
                                }
                        }
                    if (updated.Count > 0)
                    {
                        list.AddRange(updated);
                    }
                    document.StatisticResults = list.ToArray();
                }
            }
        }
        #endregion
        /// <summary>
        /// Starts the search.
        /// </summary>
        /// <param name="sender">The sender.</param>
        internal void StartSearch(object sender)
        {
            // Runs a search without the empty-result dialog. The flag and the empty EventArgs both
            // suppress it, and the flag is set back afterwards.
            _ShowSearchResultMessage = false;
            _btnStartSearch_Click(sender, EventArgs.Empty);
            _ShowSearchResultMessage = true;
        }
        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
	    {
            // Removes the handlers added by the DisplayType constructor so the services no longer
            // hold this control through them.
            var umService = ServiceManager.GetService<IUserManagementService>();
            umService.CostCenterSelectionChanged -= UmService_CostCenterSelectionChanged;

            var ktService = ServiceManager.GetService<IKTService>();
	        ktService.NewSearchWindowAdded -=
	            KtService_KTSearchWindowCreated;

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the _cbQuartal control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void _cbQuartal_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only when an insurer search window already exists is it shown again, so its date
            // filter follows the newly chosen quarter.
            IKTService kTService = ServiceManager.GetService<IKTService>();

            if (kTService == null)
            {
                return;
            }

            if (kTService.ExistsSearchFlyWindow())
            {
                if (_DisplayType == DisplayType.DailyOverview)
                {
                    kTService.ShowSearchFlyWindow(new SearchWindowFilter(this._dtpStartDate.DateTime, true, false), false);
                }
                else
                {
                    kTService.ShowSearchFlyWindow(
                        new SearchWindowFilter(ServiceManager.GetService<IScheinManagementService>().GetFirstDateOfQuarter(Convert.ToInt32(_cbQuartal.Text.Remove(1, 1))), true, false), false);
                }
            }
        }

        /// <summary>
        /// Reacts when the insurer service adds a search window for some sub view. Only the window
        /// created for the view that hosts this control, matched by key, is shown with this
        /// control's date filter; the expected host type follows _DisplayType.
        /// </summary>
        private void KtService_KTSearchWindowCreated(SubView subView)
        {
            IKTService kTService = ServiceManager.GetService<IKTService>();

            // Before the control is placed in a view there is no host to compare keys with, so
            // nothing is done.
            if (this.Parent == null || this.Parent.Parent == null)
            {
                // window is not yet embedded in any parent, then we do not need to do anything here
                return;
            }

            SubView parentView = null;

            switch (_DisplayType)
            {
                case DisplayType.All:
                    parentView = this.Parent.Parent as DailyStatisticView;
                    break;
                case DisplayType.DiagnosisErrors:
                    parentView = this.Parent.Parent as MissingDiagnosesView;
                    break;

                case DisplayType.LeistungErrors:
                    parentView = this.Parent.Parent as MissingLeistungView;
                    break;

                case DisplayType.ScheinErrors:
                    parentView = this.Parent.Parent as MissingScheinDataView;
                    break;

                case DisplayType.DailyOverview:
                    parentView = this.Parent.Parent as DailyOverviewView;
                    break;

                default:
                    parentView = null;
                    break;
            }

            if (parentView != null)
            {
                if (subView.Key.Equals(parentView.Key))
                {
                    if (_DisplayType == DisplayType.DailyOverview)
                    {
                        kTService.ShowSearchFlyWindow(new SearchWindowFilter(this._dtpStartDate.DateTime, false, false));
                    }
                    else
                    {
                        kTService.ShowSearchFlyWindow(
                            new SearchWindowFilter(ServiceManager.GetService<IScheinManagementService>().GetFirstDateOfQuarter(Convert.ToInt32(_cbQuartal.Text.Remove(1, 1))), false, false));
                    }
                }
            }
        }
    }
}
