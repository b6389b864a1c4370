namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Contract {
        /// <summary>
        /// Kinds of field checks. Undefined is -1 and NoCheck is 0; values are explicit, and some
        /// member names are German.
        /// </summary>
        public enum FieldType {
                Undefined = -1,
                NoCheck = 0,
                Diagnosis = 1,
                Medicament = 2,
                Remedy = 3,
                Indikationsschlüssel = 4,
                LeitSymptomatik = 5,
                NeuroPhysOrthop = 6,
                DiagnoseAuswahl = 7,
                TherapieDauerProSitzung = 8,
                HeilmittelMenge = 9,
                Continuity = 10,
                Ignore = 11,
                SignatureField,
                HyperTextField,
                // Fields holding serialized catalogue data (049's record service does not prefill them).
                CatalogSerializedData,
                CatalogSerializedDataBase,
                // 049's forms search: a button, whose value is never copied.
                Button
        }
}
