/*
 * Loads the form identities into the view's toolbox as named groups. LoadFormIdentities reads the
 * selected cost center, clears the groups and fetches the identities from the service. Each
 * identity then goes through CreateToolBoxGroup into AddItem, once per matching contract region or
 * once under its FormGroup. SortEntries then reorders the groups and the result becomes the view's
 * data source. _FormItems and _CostCenter are the state these calls share, and _CostCenter must be
 * read before any group is built.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.General.Print.PrintingSettings.FormProfilesSettings.Gui;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Fxr.Common.Extensions;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.FormProfilesSettings
{
  public class FormProfilesSelectionListPresenter
  {
    #region Fields

    private readonly IFormProfilesSelectionList _View;
    private readonly IFormProfilesSettingsService _Service;
    /// <summary>
    /// Keyed by group name, which is also the group's shown text. SortEntries replaces it with a
    /// dictionary built only by additions, in the order the groups are to be shown.
    /// </summary>
    private Dictionary<string, ToolBoxGroup<FormIdentity>> _FormItems = new Dictionary<string, ToolBoxGroup<FormIdentity>>();
    private CostCenterBase _CostCenter;
    /// <summary>
    /// Groups named here are placed after all other groups, in this order; the others are sorted by
    /// name.
    /// </summary>
    private string[] _FormItemsSortSequence;
    private readonly Dictionary<string, string> _GroupRegions = new Dictionary<string, string>();
    private readonly IUserManagementService umService = ServiceManager.GetService<IUserManagementService>();

    #endregion

    #region Ctor

    public FormProfilesSelectionListPresenter(IFormProfilesSelectionList view) : this(view, ServiceManager.GetService<IFormProfilesSettingsService>())
    {
    }

    public FormProfilesSelectionListPresenter(IFormProfilesSelectionList view, IFormProfilesSettingsService service)
    {
      Guard.ArgumentNotNull(view, "view");
      InitSortSequences();
      InitGroupRegions();
      _View = view;
      _Service = service;
    }

    #endregion

    #region Private Methods

    private void InitSortSequences()
    {
      _FormItemsSortSequence = new[] { SR.GroupFacharztVertraege, SR.GroupRezepte, SR.GroupBevorzugteForms, SR.GroupWeitereForms, SR.GroupSonstForms, SR.GroupBG , SR.GroupNichtZugeordneteFormulare, SR.GroupHzVPatientDocuments};
    }

    private void InitGroupRegions()
    {
      _GroupRegions.Add("01", "Schleswig");
      _GroupRegions.Add("02", "Hamburg");
      _GroupRegions.Add("03", "Bremen");
      _GroupRegions.Add("17", "Niedersachsen");
      _GroupRegions.Add("20", "Westfalen");
      _GroupRegions.Add("38", "Nordrhein");
      _GroupRegions.Add("46", "Hessen");
      _GroupRegions.Add("51", "Rheinland");
      _GroupRegions.Add("52", "Baden");
      _GroupRegions.Add("71", "Bayern");
      _GroupRegions.Add("72", "Berlin");
      _GroupRegions.Add("93", "Thüringen");
      _GroupRegions.Add("98", "Sachsen");
    }

    #endregion

    #region Public Properties

    public void LoadFormIdentities()
    {
      // Read before the groups are built because CreateToolBoxGroup checks each contract against
      // this cost center.
      _CostCenter = umService.GetSelectedCostCenter();
      _FormItems.Clear();

      var formIdenties = _Service.GetFormIdentities();
      // On null, the groups stay cleared but DataSource is not reassigned, so the view keeps
      // showing the previous list.
      if (formIdenties == null)
        return;

      formIdenties.Each(formidentity => CreateToolBoxGroup(formidentity));

      SortEntries();
      _View.ToolBoxControl.DataSource = new List<ToolBoxGroup<FormIdentity>>(_FormItems.Values);
      SelectControl();
    }

    /// <summary>
    /// Erzeugt die Gruppen, auf die die Formular zugeordnet werden.
    /// Ein Formular kann anhand seines Eintrags auch auf mehrere Gruppen (z.b. verschiedene KV-regionen) aufgeteilt werden.
    /// In der Identifyingname auf dem Formteil können dann mehrere Regins-Namen stehen, getrennt durch ;
    /// </summary>
    /// <param name="identity"></param>
    private void CreateToolBoxGroup(FormIdentity identity)
    {
      Guard.ArgumentNotNull(identity, "identity");

      if (!string.IsNullOrEmpty(identity.IdentifyingNames))
      {
        // For example "A;;B" gives "A" and "B". The identity joins the group of each named
        // contract that is in region for the cost center today. If none matches, the identity
        // appears in no group, because the return below skips the FormGroup fallback.
        var names = identity.IdentifyingNames.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
        foreach (var regionname in names)
        {
          var firstRegion = World.Instance.IntegratedCareContracts.getIntegratedCareContract(regionname);
          if (firstRegion != null && firstRegion.IsInRegion(_CostCenter, DateTime.Today))
            AddItem(firstRegion.Name, identity);
            }
        return;
      }

      AddItem(identity.FormGroup, identity);
    }

    private void AddItem(string groupName, FormIdentity identity)
    {
      // Identities with no group name are collected under the default group.
      if (string.IsNullOrEmpty(groupName))
          groupName = SR.DefaultFormIdentitiesGroup;

      var tbItem = new ToolBoxItem<FormIdentity>();
      tbItem.Item = identity;
      tbItem.ItemKey = identity.FormularUniqueName;
      tbItem.ItemValue = identity.FormDisplayName;

      ToolBoxGroup<FormIdentity> tbGroup = null;

      // On a miss TryGetValue leaves tbGroup null, so a new group is created and registered under
      // the same key.
      _FormItems.TryGetValue(groupName, out tbGroup);
      if (tbGroup == null)
      {
        tbGroup = new ToolBoxGroup<FormIdentity>();
        tbGroup.GroupKey = groupName;
        tbGroup.GroupValue = groupName;

        _FormItems[groupName] = tbGroup;
      }

      // doppelte Fromulare in einer Gruppe vermeiden.
      // das kann der Fall sein, wenn in der InfoXnl (IdentifyingName) Zuordnungen auf verschiedene bundesländer stehen 
      if (_FormItems[groupName].Items.FindFirst(p => p.Item.FormularUniqueName.Equals(identity.FormularUniqueName) && p.Item.ValidFrom.Equals(identity.ValidFrom)) == null)
      {
        // Several names can lead to the same contract name and so to the same group. The check
        // uses both FormularUniqueName and ValidFrom, so other versions of a form with a different
        // ValidFrom are still added.
        tbGroup.Items.Add(tbItem);
      }

    }

    #endregion

    #region Internal Methods

    internal void SelectControl()
    {
      // Called after every load and from the view's OnEnter, so focus lands on the list.
      _View.ToolBoxControl.Select();
    }

    #endregion

    #region Sort

    /// <summary>
    /// Example: with groups "Zeta", "Alpha", S2 and S1, where S1 comes before S2 in the sort
    /// sequence, the result is Alpha, Zeta, S1, S2.
    /// </summary>
    private void SortEntries()
    {
      if (_FormItems == null || _FormItems.Count <= 0)
        return;

      var tempSelectedItems = new Dictionary<string, ToolBoxGroup<FormIdentity>>();
      for (int i = 0; i < _FormItemsSortSequence.Length; ++i)
      {
        if (_FormItems.ContainsKey(_FormItemsSortSequence[i]))
        {
          tempSelectedItems[_FormItemsSortSequence[i]] = _FormItems[_FormItemsSortSequence[i]];

          _FormItems.Remove(_FormItemsSortSequence[i]);
        }
      }

      var tempSortedItems = new SortedList<string, ToolBoxGroup<FormIdentity>>();
      if (_FormItems.Count > 0)
      {
        foreach (string key in _FormItems.Keys)
        {
          // SortedList orders the keys with the default string comparer.
          tempSortedItems.Add(key, _FormItems[key]);
        }
      }

      var tempFormIdentities = new Dictionary<string, ToolBoxGroup<FormIdentity>>();
      foreach (var tempFormGroup in tempSortedItems)
      {
        tempFormIdentities.Add(tempFormGroup.Key, tempFormGroup.Value);
      }

      foreach (var tempSelectedGroup in tempSelectedItems)
      {
        tempFormIdentities.Add(tempSelectedGroup.Key, tempSelectedGroup.Value);
      }
      _FormItems = tempFormIdentities;
    }

    #endregion
  }
}
