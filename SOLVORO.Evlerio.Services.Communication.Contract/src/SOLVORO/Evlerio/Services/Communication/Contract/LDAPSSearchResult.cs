/*
 * Extends a directory entry with raw certificate bytes and a Clone method that copies every
 * property into a new instance.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Common.Util;

namespace SOLVORO.Evlerio.Services.Communication.Contract
{
    public class LDAPSSearchResult : LDAPSEntry
    {
        public byte[] Certificatebytes { get; set; }

        /// <summary>
        /// Certificatebytes gets its own copy, so changing the clone's bytes leaves the source as
        /// it was. When the extension reports the source array as null or empty, the clone's array
        /// stays null. Mailaddresses is assigned by reference, so both instances share one array
        /// and a change to an element shows in both.
        /// </summary>
        public LDAPSSearchResult Clone()
        {
            LDAPSSearchResult result = new LDAPSSearchResult();

            result.BSNR = this.BSNR;
            if (!Certificatebytes.IsNullOrEmpty())
            {
                result.Certificatebytes = new byte[this.Certificatebytes.Length];
                Certificatebytes.CopyTo(result.Certificatebytes, 0);
            }
            result.Fachgruppe = this.Fachgruppe;
            result.IsDoctor = this.IsDoctor;
            result.Lanr = this.Lanr;
            result.Location = this.Location;
            result.LoginNameOrCommonName = this.LoginNameOrCommonName;
            result.Mailaddresses = this.Mailaddresses;
            result.Mandant = this.Mandant;
            result.Nachname = this.Nachname;
            result.Organisation = this.Organisation;
            result.Streetaddress = this.Streetaddress;
            result.Uid = this.Uid;
            result.Vorname = this.Vorname;
            result.Zipcode = this.Zipcode;

            return result;
        }
    }
}
