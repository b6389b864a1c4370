/*
 * Drives the Datenannahmestelle edit view. Once the view is attached, it makes sure a record
 * exists, binds it to the view, sets one validity flag per field, and fills the KT, KV and DMP
 * selection lists. The service argument is required, while the record may be null and is then
 * replaced by a new empty one.
 */
using Dorrezo.Evlerio.Services.Dmp.Contract.Dto;
using Dorrezo.Common;

using System;

namespace Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.EditDialog
{
    public class DatenannahmestelleEditPresenter : Presenter<IDatenannahmestelleEditView>
    {
        private Dorrezo.Evlerio.Services.Dmp.Contract.DmpDatenannahmestelle _Datenannahmestelle;
        private Dorrezo.Evlerio.Services.Dmp.Contract.IDmpService _DMPService;
       
        /// <summary>
        /// Only dmpService is guarded; a null datenannahmestelle is handled later in
        /// InitDatenannahmestellenData.
        /// </summary>
        public DatenannahmestelleEditPresenter(Dorrezo.Evlerio.Services.Dmp.Contract.IDmpService dmpService, Dorrezo.Evlerio.Services.Dmp.Contract.DmpDatenannahmestelle datenannahmestelle)
        {
            Guard.ArgumentNotNull(dmpService, "dmpService");
            _DMPService = dmpService;
            _Datenannahmestelle = datenannahmestelle;
        }

        public void SaveDatenannahmestelle()
        {
        }
        /// <summary>
        /// Runs when the view is set. The record is created and bound before validation reads it,
        /// and the lists are assigned afterwards in KT, KV, DMP order.
        /// </summary>
        protected override void OnViewSet()
        {
            base.OnViewSet();
            InitDatenannahmestellenData();
            View.KTs = InitKT();
            View.KVs = InitKV();
            View.DMPs = InitDMP();
            
        }

        private void InitDatenannahmestellenData()
        {
            // Replacing a missing record here lets ValidateDatenannahmestelle read fields without
            // checking the record for null.
            if (_Datenannahmestelle == null)
            {
                _Datenannahmestelle = new Dorrezo.Evlerio.Services.Dmp.Contract.DmpDatenannahmestelle();
            }
           
            this.View.BindDatenannahmestellenSource(this._Datenannahmestelle);

            ValidateDatenannahmestelle();
        }

        /// <summary>
        /// Builds six unselected items with ids 0 to 5 and a display text made from the index.
        /// </summary>
        private Controls.DatenannahmestelleSelectionDataList InitDMP()
        {
            var DMPs = new Controls.DatenannahmestelleSelectionDataList();
            for (int i = 0; i < 6; i++)
            {
                var item = new Controls.DatenannahmestelleSelectionDataItem();
                item.DisplayText = "DMP Item " + i;
                item.Id = i;
                item.ItemSelected = false;
                DMPs.Add(item);
            }
            return DMPs;
        }

        /// <summary>
        /// Ten unselected items with ids 0 to 9, built the same way as InitDMP.
        /// </summary>
        private Controls.DatenannahmestelleSelectionDataList InitKT()
        {
            var KTs = new Controls.DatenannahmestelleSelectionDataList();
            for (int i = 0; i < 10; i++)
            {
                var item = new Controls.DatenannahmestelleSelectionDataItem();
                item.DisplayText = "KT Item " + i;
                item.Id = i;
                item.ItemSelected = false;
                KTs.Add(item);
            }
            return KTs;
        }

        /// <summary>
        /// Ten unselected items with ids 0 to 9, built the same way as InitKT.
        /// </summary>
        private Controls.DatenannahmestelleSelectionDataList InitKV()
        {
            var KVs = new Controls.DatenannahmestelleSelectionDataList();
            for (int i = 0; i < 10; i++)
            {
                var item = new Controls.DatenannahmestelleSelectionDataItem();
                item.DisplayText = "KV Item " + i;
                item.Id = i;
                item.ItemSelected = false;
                KVs.Add(item);
            }
            return KVs;
        }

        /// <summary>
        /// Sets each view flag to true when its field is neither null nor empty. No format is
        /// checked, and every listed field is treated alike, the contact and web fields included.
        /// </summary>
        public void ValidateDatenannahmestelle()
        {
            View.OrganisationIKIsValid = !String.IsNullOrEmpty(_Datenannahmestelle.OrganizationIK);
            View.NameIsValid = !String.IsNullOrEmpty(_Datenannahmestelle.Organization);
            View.StreetIsValid = !String.IsNullOrEmpty(_Datenannahmestelle.Street);
            View.HouseNummerIsValid = !String.IsNullOrEmpty(_Datenannahmestelle.HouseNumber);
            View.ZipCodeIsValid = !String.IsNullOrEmpty(_Datenannahmestelle.ZIP);
            View.CityIsValid = !String.IsNullOrEmpty(_Datenannahmestelle.City);
           
            View.POBIsValid = !String.IsNullOrEmpty(_Datenannahmestelle.POBox);
            View.ContactPersonNameIsValid = !String.IsNullOrEmpty(_Datenannahmestelle.Lastname);
            View.ContactPersonFirstNameIsValid = !String.IsNullOrEmpty(_Datenannahmestelle.Firstname);
            View.PhoneNummerIsValid = !String.IsNullOrEmpty(_Datenannahmestelle.Phone);
            View.EMailAddressIsValid = !String.IsNullOrEmpty(_Datenannahmestelle.Email);
            View.HomePageIsValid = !String.IsNullOrEmpty(_Datenannahmestelle.Http);
        }
    }
}
