/*
 * Loads, saves and deletes certificates tied to cost centers and materials, and includes a small
 * helper that turns id lists into a flat XML attribute document. RoundRobinData runs stored
 * procedures through one DbContext. GetMaterials loads the material list, and GetRVCertificates
 * falls back on it when no material was picked, sending the chosen ids as an XML parameter built
 * by SimpleXmlSerializer. Rows from both certificate queries go through GetRVCertificateByData,
 * which builds a placeholder certificate when a row has no certificate id. Several methods rewrap
 * errors in a plain Exception that keeps the original as its inner exception.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using Dorrezo.Evlerio.Beo.RoundRobin;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common.Data;
using System.Xml;
using System.Data;
using System.Text;

namespace Dorrezo.Evlerio.Dal.RoundRobin
{
    /// <summary>
    /// Both overloads build the same shape; the only difference is that long items are written with
    /// ToString.
    /// </summary>
    internal static class SimpleXmlSerializer
    {
        /// <summary>
        /// Serializes the specified items as attribute.
        /// 
        /// Example:
        ///     paramters: rootName = "Items", nodeName = "Item", attrName = "ID"
        ///
        ///     xml:
        ///         <Items>
        ///             <Item ID="1" />
        ///             <Item ID="2" />
        ///             <Item ID="3" />
        ///         </Items>
        /// </summary>
        /// <param name="items">The items to serial.</param>
        /// <param name="rootName">Name of the root node.</param>
        /// <param name="nodeName">Name of the node.</param>
        /// <param name="attrName">Name of the attribute.</param>
        /// <returns></returns>
        public static string SerializeAsAttribute(string[] items, string rootName, string nodeName, string attrName)
        {
            // Empty names are refused with ArgumentNullException as well, since an element or
            // attribute cannot have an empty name. A null items array is not checked and fails
            // with NullReferenceException at the foreach.
            if (String.IsNullOrEmpty(rootName))
                throw new ArgumentNullException("rootName");
            if (String.IsNullOrEmpty(nodeName))
                throw new ArgumentNullException("nodeName");
            if (String.IsNullOrEmpty(attrName))
                throw new ArgumentNullException("attrName");

            StringBuilder sb = new StringBuilder();
            // Writing to a StringBuilder with default settings puts an XML declaration that names
            // utf-16 in front of the root. Disposing the writer closes the document before the
            // text is read.
            using (XmlWriter writer = XmlWriter.Create(sb))
            {
                writer.WriteStartElement(rootName);
                foreach (string item in items)
                {
                    writer.WriteStartElement(nodeName);
                    // The writer escapes attribute values, so quotes or ampersands in an item come
                    // out as entities.
                    writer.WriteAttributeString(attrName, item);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.Flush();
            }

            // An empty items array yields just the declaration and an empty root element, such as
            // <Items />.
            return sb.ToString();
        }

        /// <summary>
        /// Serializes the specified items as attribute.
        /// 
        /// Example:
        ///     paramters: rootName = "Items", nodeName = "Item", attrName = "ID"
        ///
        ///     xml:
        ///         <Items>
        ///             <Item ID="1" />
        ///             <Item ID="2" />
        ///             <Item ID="3" />
        ///         </Items>
        /// </summary>
        /// <param name="items">The items like ID.</param>
        /// <param name="rootName">Name of the root node.</param>
        /// <param name="nodeName">Name of the node.</param>
        /// <param name="attrName">Name of the attribute.</param>
        /// <returns></returns>
        public static string SerializeAsAttribute(long[] items, string rootName, string nodeName, string attrName)
        {
            if (String.IsNullOrEmpty(rootName))
                throw new ArgumentNullException("rootName");
            if (String.IsNullOrEmpty(nodeName))
                throw new ArgumentNullException("nodeName");
            if (String.IsNullOrEmpty(attrName))
                throw new ArgumentNullException("attrName");

            StringBuilder sb = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(sb))
            {
                writer.WriteStartElement(rootName);
                foreach (long item in items)
                {
                    writer.WriteStartElement(nodeName);
                    // Example: items {5, 7} with the names Materials, Material and MaterialID
                    // gives <Materials><Material MaterialID="5" /><Material MaterialID="7"
                    // /></Materials> after the declaration.
                    writer.WriteAttributeString(attrName, item.ToString());
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.Flush();
            }

            return sb.ToString();
        }
    }
	/// <summary>
	/// Keeps no state besides the context; each method builds and disposes its own commands.
	/// </summary>
	public class RoundRobinData
	{
        private DbContext   _Context            = null;

        public RoundRobinData(DbContext ctx)
        {
            if (ctx == null)
                throw new ArgumentNullException("ctx");

            _Context        = ctx;
        }

        #region Material
        /// <summary>
        /// Loads every material row; the null StammDateiID parameter is sent as a value rather than
        /// left off.
        /// </summary>
        public List<Material> GetMaterials()
        {
            List<Material> ret = new List<Material>();


            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("C_RV_MATERIAL_GetAll"))
            {
                command.AddInParameter("StammDateiID", System.Data.DbType.Int64, null);
                using (IDataReader dataReader = _Context.ExecuteReader(command))
                {
                    DataReaderHelper drh = new DataReaderHelper(dataReader);

                    try
                    {
                        while (dataReader.Read())
                        {
                            Material m = GetMaterialByData(drh);
                            ret.Add(m);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Rethrowing as a new Exception keeps the message and nests the original
                        // as InnerException, so callers see the base Exception type instead of the
                        // specific one.
                        throw new Exception(ex.Message, ex);
                    }

                    return ret;
                }
            }
        }

        /// <summary>
        /// MATERIAL_ID is read as nullable, so a row without it yields a Material whose Material_ID
        /// has no value.
        /// </summary>
        private Material GetMaterialByData(DataReaderHelper drh)
        {
            return new Material(
                drh.GetInt64("M_ID"),
                drh.GetInt64("MATERIAL_ID", default(long?)),
                drh.GetString("Description", 0)
                );
        }
        #endregion

        #region Certificate
        public long SaveRVCertificate(RVCertificate rvcertificate)
        {
            DBCommandWrapper dbcWrapper = null;

            // An id of 0 means a new certificate. Only the insert takes CostCenterID, Z_ID and
            // M_ID; the update changes just the four fields added below for the given id.
            if (rvcertificate.RVCertificateID == 0)
            {
                dbcWrapper = _Context.GetStoredProcCommandWrapper("RVZertifikate_Insert");
                dbcWrapper.AddInParameter("CostCenterID", System.Data.DbType.Int64, rvcertificate.CostCenterID);
                dbcWrapper.AddInParameter("Z_ID", System.Data.DbType.Int64, rvcertificate.Z_ID);
                dbcWrapper.AddInParameter("M_ID", System.Data.DbType.Int64, rvcertificate.M_ID);
            }
            else
            {
                dbcWrapper = _Context.GetStoredProcCommandWrapper("RVZertifikate_Update");
                dbcWrapper.AddInParameter("RVZertifikat_ID", System.Data.DbType.Int64, rvcertificate.RVCertificateID);
            }
            dbcWrapper.AddInParameter("Typ", DbType.Int32, rvcertificate.Typ);
            dbcWrapper.AddInParameter("GeraeteTyp", DbType.String, rvcertificate.Unittyp);
            dbcWrapper.AddInParameter("Hersteller", DbType.String, rvcertificate.Manufacturer);
            dbcWrapper.AddInParameter("ZertifikatNr", DbType.String, rvcertificate.CertificateNo);

            Int64 ret = 0;

            try
            {
                // Convert.ToInt64 turns a null scalar into 0, so a procedure that returns no row
                // gives 0 here.
                ret = Convert.ToInt64(_Context.ExecuteScalar(dbcWrapper));
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                // Dispose runs whether or not ExecuteScalar throws.
                dbcWrapper.Dispose();
            }

            return ret;
        }

        public bool DeleteRVCertificate(long rvCertificateID)
        {
            DBCommandWrapper dbcWrapper = null;

            // For an ID of 0 or less no command is built and false is returned.
            if (rvCertificateID > 0)
            {
                dbcWrapper = _Context.GetStoredProcCommandWrapper("RVZertifikate_Delete");
                dbcWrapper.AddInParameter("RVZertifikat_ID", System.Data.DbType.Int64, rvCertificateID);
            }
            else
            {
                return false;
            }

            Int64 ret = 0;

            try
            {
                ret = Convert.ToInt64(_Context.ExecuteScalar(dbcWrapper));
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                dbcWrapper.Dispose();
            }

            // Only a scalar of exactly 1 counts as success; 0 or any other count returns false.
            return ret == 1;
        }

        public List<RVCertificate> GetRVCertificates(long CostCenterID, string GOP, long[] MaterialID, DateTime Date)
        {
            List<RVCertificate> ret = new List<RVCertificate>();

            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("RVZertifikat_GetAll"))
            {
                command.AddInParameter("CostCenterID", System.Data.DbType.Int64, CostCenterID);
                command.AddInParameter("GOP", System.Data.DbType.String, GOP);

                //Materialien-Xml
                List<long> materialIDs = new List<long>();
                for (int i = 0; i < MaterialID.Length; i++)
                {
                    if (MaterialID[i].ToString() != "0")
                        materialIDs.Add(i + 1);
                }

                // Alle Materialien holen, falls User nicht expliziet 
                // welche selektiert hat!
                if (materialIDs.Count == 0)
                {
                    // With nothing selected, every material's MATERIAL_ID is sent, so the query
                    // covers all materials instead of none. A material whose Material_ID has no
                    // value makes .Value throw InvalidOperationException.
                    List<Material> ml = GetMaterials();

                    foreach (Material m in ml)
                        materialIDs.Add(m.Material_ID.Value);
                }

                // The ids travel as one XML parameter, for example <Materials><Material
                // MaterialID="4" /></Materials>.
                string mats = SimpleXmlSerializer.SerializeAsAttribute(materialIDs.ToArray(), "Materials", "Material", "MaterialID");
                command.AddInParameter("Materials", System.Data.DbType.Xml, mats);
                
                // DateTime.MinValue stands for no date, and in that case the parameter is left off
                // the command.
                if (!Date.Equals(DateTime.MinValue))
                    command.AddInParameter("Date", System.Data.DbType.DateTime, Date);

                try
                {
                    using (IDataReader dataReader = _Context.ExecuteReader(command))
                    {
                        DataReaderHelper drh = new DataReaderHelper(dataReader);

                        try
                        {
                            while (dataReader.Read())
                            {
                                RVCertificate cert = GetRVCertificateByData(drh);
                                ret.Add(cert);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure while reading is wrapped here and wrapped again by the
                            // outer catch, so it reaches the caller two Exception levels above the
                            // original.
                            throw new Exception(ex.Message, ex);
                        }

                        return ret;
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Only the first row is read; null is returned when the query yields no rows.
        /// </summary>
        public RVCertificate GetRVCertificateByID(long rvCertificateId)
        {
            RVCertificate ret = null;

            using (DBCommandWrapper command =
                _Context.GetStoredProcCommandWrapper("RVZertifikat_GetByID"))
            {
                command.AddInParameter("RVZertifikat_ID", System.Data.DbType.Int64, rvCertificateId);

                using (IDataReader dataReader = _Context.ExecuteReader(command))
                {
                    DataReaderHelper drh = new DataReaderHelper(dataReader);

                    try
                    {
                        if (dataReader.Read())
                        {
                            ret = GetRVCertificateByData(drh);
                            return ret;
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message, ex);
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Rows with a null or non-positive RVZertifikat_ID describe an analyte and material that
        /// have no saved certificate. Example: a row with RVZertifikat_ID null and Z_ID 9 yields a
        /// certificate with id 0, empty texts and DateTime.MinValue, but with Z_ID 9 and the row's
        /// material fields.
        /// </summary>
        private RVCertificate GetRVCertificateByData(DataReaderHelper drh)
        {
            // Comparing a null long? with 0 yields false, so a missing id takes the else branch.
            if (drh.GetInt64("RVZertifikat_ID", default(long?)) > 0)
            {
                return new RVCertificate(drh.GetInt64("RVZertifikat_ID"),
                    drh.GetInt64("CostCenterID"),
                    drh.GetInt64("Z_ID"),
                    drh.GetInt64("M_ID"),
                    drh.GetInt32("Typ"),
                    drh.GetString("GeraeteTyp"),
                    drh.GetString("Hersteller"),
                    drh.GetString("ZertifikatNr"),
                    drh.GetDateTime("ZertifikatGueltigAb", DateTime.MinValue),
                    drh.GetString("ANALYT_ID"),
                    drh.GetString("ZDescription"),
                    drh.GetInt64("MATERIAL_ID"),
                    drh.GetString("MDescription"),
                    drh.GetString("BSNR"),
                    drh.GetString("GOP"));
            }
            else
            {
                // The id, cost center and type are 0 and the texts are empty, while Z_ID, M_ID and
                // the analyte, material, BSNR and GOP columns still come from the row.
                return new RVCertificate(0,
                    0,
                    drh.GetInt64("Z_ID"),
                    drh.GetInt64("M_ID"),
                    0,
                    "",
                    "",
                    "",
                    DateTime.MinValue,
                    drh.GetString("ANALYT_ID"),
                    drh.GetString("ZDescription"),
                    drh.GetInt64("MATERIAL_ID"),
                    drh.GetString("MDescription"),
                    drh.GetString("BSNR"),
                    drh.GetString("GOP"));
            }
        }
        #endregion
    }
}
