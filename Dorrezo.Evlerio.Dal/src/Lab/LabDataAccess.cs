/*
 * Loads and stores laboratory data through named stored procedures on one shared DbContext: labs
 * with their cost-center cooperations and test idents, orders, findings, results, LDT detail
 * strings and fee numbers (Gebuehrennummer). Loading cascades: a lab row pulls its cooperations
 * and test idents; an order row pulls its lab, patient, Schein and findings; each finding pulls
 * its lab, its results and their details and fee numbers. Most inserts and updates call
 * CheckRequiredTransaction on the context before touching the database. Imported packages go
 * through MapDataPackage, which picks a lab per finding and tries to match it to a stored order,
 * then through SaveDataPackage, which stores the findings and creates or refreshes PHR entries and
 * services for mapped orders. The lab-slip path instead reads four result sets from one reader and
 * stitches orders, findings, results and details together in memory.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.Web;
using System.Xml;
using System.Web.Services.Protocols;

using Dorrezo;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio;
using Dorrezo.Evlerio.Beo.Analyses;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Dal.PatientManagement;
using Dorrezo.Evlerio.Dal.Phr;
using Dorrezo.Evlerio.Dal.ScheinManagement;
using Dorrezo.Evlerio.Dal.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;

namespace Dorrezo.Evlerio.Dal.Lab
{
    /// <summary>
    /// Data Access Layer for all classes related to Lab
    /// </summary>
    public class LabDataAccess
    {
        /// <summary>
        /// Every method runs its stored procedures through the context given here. A null context
        /// is rejected at once, and the field is assigned nowhere else, so _Context is never null
        /// in any later call.
        /// </summary>
        public LabDataAccess(DbContext context)
        {
            if (context == null)
            {
                throw new ArgumentNullException("context");
            }

            _Context = context;
        }

        /// <summary>
        /// Load a lab
        /// </summary>
        /// <param name="pLabID">ID of the lab</param>
        /// <returns>The Laboratory with the given ID</returns>
        public Laboratory LoadLab(long pLabID)
        {
            // Stays null when the procedure returns no row, so callers get null for an unknown id
            // rather than an exception. With several rows, each one is written into the same
            // object by SetLabDataAttributes and the last row wins.
            Laboratory lab = null;

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spLoadLab))
            {
                try
                {
                    wrapper.AddInParameter("LabID", DbType.Int64, pLabID);
                    DataSet labDataSet = _Context.ExecuteDataSet(wrapper);
                    // Each row also triggers the nested cooperation and test-ident loads inside
                    // SetLabDataAttributes, so loading one lab runs at least three procedures in
                    // sequence.
                    foreach (DataRow dataRow in labDataSet.Tables[0].Rows)
                    {
                        SetLabDataAttributes(dataRow, ref lab);
                    }
                }
                catch (SqlException sqlExcep)
                {
                    // Only SQL and invalid-operation errors are translated to LabLoadException
                    // here; anything else, such as an InvalidCastException from a NULL in a
                    // required column, or a SoapException from the test-ident load, passes through
                    // unchanged.
                    throw new LabLoadException(SR.LoadException_SQLException, sqlExcep);
                }
                catch (InvalidOperationException invOpExcep)
                {
                    throw new LabLoadException(SR.InternalException, invOpExcep);
                }
            }

            return lab;
        }

        /// <summary>
        /// Loads all labs
        /// </summary>
        /// <returns>List of all labs</returns>
        public List<Laboratory> LoadLabList()
        {
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spLoadLabList))
            {
                List<Laboratory> labList = new List<Laboratory>();
                // The list is scoped to the organisation of the current user in World.Instance, so
                // the result depends on who is logged in and the call needs a current user with an
                // organisation set.
                wrapper.AddInParameter("OrganisationID", DbType.Int64, World.Instance.CurrentUser.Organisation.ID);
                DataSet labDataSet = _Context.ExecuteDataSet(wrapper);
                // A null DataSet or one without tables yields an empty list instead of an
                // exception.
                if (labDataSet != null && labDataSet.Tables.Count > 0)
                {
                    Laboratory tmpLab;
                    foreach (DataRow dataRow in labDataSet.Tables[0].Rows)
                    {
                        try
                        {
                            // Reset to null on each pass so SetLabDataAttributes creates a new
                            // Laboratory; reusing the previous instance would overwrite the object
                            // already added to the list.
                            tmpLab = null;
                            SetLabDataAttributes(dataRow, ref tmpLab);
                            labList.Add(tmpLab);
                        }
                        catch (Exception ex)
                        {
                            // Any failure while mapping a row, including the nested cooperation
                            // and test-ident loads, aborts the whole list and surfaces as a
                            // LabLoadException wrapping the cause.
                            throw new LabLoadException(SR.LoadException_SQLException, ex);
                        }
                    }
                }
                return labList;
            }
        }

        /// <summary>
        /// Loads all lab for costcenter as list of Laboratory objects.
        /// </summary>
        /// <param name="pCostCenterID">ID of the costcenter</param>
        /// <returns>Lab as list of Laboratory objects</returns>
        public List<Laboratory> LoadLabListForCostCenter(long pCostCenterID)
        {
            // Same row handling as LoadLabList, but filtered by the given cost center instead of
            // by the current user's organisation, so no current user is needed here.
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spLoadLabListForCostCenter))
            {
                List<Laboratory> labList = new List<Laboratory>();
                wrapper.AddInParameter("CostCenterID", DbType.Int64, pCostCenterID);
                DataSet labDataSet = _Context.ExecuteDataSet(wrapper);
                if (labDataSet != null && labDataSet.Tables.Count > 0)
                {
                    Laboratory tmpLab;
                    foreach (DataRow dataRow in labDataSet.Tables[0].Rows)
                    {
                        try
                        {
                            tmpLab = null;
                            SetLabDataAttributes(dataRow, ref tmpLab);
                            labList.Add(tmpLab);
                        }
                        catch (Exception ex)
                        {
                            throw new LabLoadException(SR.LoadException_SQLException, ex);
                        }
                    }
                }
                return labList;
            }
        }

        /// <summary>
        /// Saves a lab
        /// </summary>
        public void SaveLab(Laboratory pLab)
        {
            if (pLab == null)
            {
                throw new ArgumentNullException("pLab");
            }

            // Context guard that runs before any database work; the same call opens most insert
            // and update methods of this class.
            _Context.CheckRequiredTransaction();

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spSaveLab))
            {
                try
                {
                    AddLabDataParameters(wrapper, pLab);
                    // The insert procedure returns the new key as a scalar; it is written back at
                    // once because every cooperation below is linked to this id before it is
                    // saved.
                    pLab.LabID = Convert.ToInt64(_Context.ExecuteScalar(wrapper));
                    // Change tracking on the lab is reset as soon as its own row is stored, before
                    // cooperations and test idents are written.
                    pLab.ResetHasChanges();

                    // Every cooperation in the list goes through SaveCooperation, which inserts
                    // it, whatever CooperationID it already carries; its LabID is overwritten with
                    // the new lab key first.
                    foreach (LabCostCenterCooperation coop in pLab.LabCostCenterCooperationList)
                    {
                        coop.LabID = pLab.LabID;
                        SaveCooperation(coop);
                    }

                    // Test idents are written only when the list exists and is non-empty;
                    // SaveLaboratoryTestIdents then further restricts the writes to non-empty,
                    // valid entries with changes.
                    if (pLab.TestIdents != null && pLab.TestIdents.Count > 0)
                        SaveLaboratoryTestIdents(pLab);
                }
                catch (SqlException sqlExcep)
                {
                    throw new LabSaveException(SR.SaveException_SQLException, sqlExcep);
                }
                catch (InvalidOperationException invOpExcep)
                {
                    throw new LabSaveException(SR.InternalException, invOpExcep);
                }
            }
        }

        /// <summary>
        /// Updates a lab
        /// </summary>
        public void UpdateLab(Laboratory pLab)
        {
            if (pLab == null)
            {
                throw new ArgumentNullException("pLab");
            }

            _Context.CheckRequiredTransaction();

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spUpdateLab))
            {
                try
                {
                    // Shares the parameter builder with SaveLab and then adds LabID, so the update
                    // procedure receives the same column set plus the key.
                    AddLabDataParameters(wrapper, pLab);
                    wrapper.AddInParameter("LabID", DbType.Int64, pLab.LabID);
                    _Context.ExecuteNonQuery(wrapper);

                    // Cooperations without a CooperationID are inserted and all others are
                    // updated; cooperations that are no longer in the list are not deleted by this
                    // method.
                    foreach (LabCostCenterCooperation coop in pLab.LabCostCenterCooperationList)
                    {
                        if (coop.CooperationID.HasValue != true)
                        {
                            SaveCooperation(coop);
                        }
                        else
                        {
                            UpdateCooperation(coop);
                        }
                    }

                    // Same filtered test-ident save as in SaveLab.
                    if (pLab.TestIdents != null && pLab.TestIdents.Count > 0)
                        SaveLaboratoryTestIdents(pLab);
                }
                catch (SqlException sqlExcep)
                {
                    throw new LabSaveException(SR.SaveException_SQLException, sqlExcep);
                }
                catch (InvalidOperationException invOpExcep)
                {
                    throw new LabSaveException(SR.InternalException, invOpExcep);
                }
            }
        }

        /// <summary>
        /// Deletes a lab
        /// </summary>
        /// <param name="pLabID">ID of the lab</param>
        public void DeleteLab(long pLabID)
        {
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spDeleteLab))
            {
                try
                {
                    // Cooperations are removed first, so no cooperation rows are left referring to
                    // the lab id once the lab row itself is deleted; DeleteCooperation reloads the
                    // lab to find them.
                    DeleteCooperation(pLabID);

                    wrapper.AddInParameter("LabID", DbType.Int64, pLabID);
                    _Context.ExecuteNonQuery(wrapper);
                }
                catch (SqlException sqlExcep)
                {
                    // Only SqlException is translated here; exceptions from DeleteCooperation,
                    // including a LabLoadException from its LoadLab call or its own
                    // LabDeletionException, pass through unchanged.
                    throw new LabDeletionException(SR.DeleteException_DeleteFailed, sqlExcep);
                }
            }
        }

        /// <summary>
        /// Loads all cooperations for the given lab
        /// </summary>
        /// <param name="pLabID">ID of the lab</param>
        /// <returns>List of all cooperations</returns>
        public List<LabCostCenterCooperation> LoadCooperationList(long pLabID)
        {
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spLoadCooperationList))
            {
                wrapper.AddInParameter("LabID", DbType.Int64, pLabID);
                List<LabCostCenterCooperation> coopList = new List<LabCostCenterCooperation>();
                DataSet coopDataSet = _Context.ExecuteDataSet(wrapper);
                LabCostCenterCooperation coop;
                foreach (DataRow dataRow in coopDataSet.Tables[0].Rows)
                {
                    try
                    {
                        // A fresh object per row, for the same reason as in LoadLabList.
                        coop = null;
                        // SetCoopDataAttributes casts every column directly, so a NULL CustomerNo
                        // or flag fails the row and turns the whole call into a LabLoadException.
                        SetCoopDataAttributes(dataRow, ref coop);
                        coopList.Add(coop);
                    }
                    catch (Exception ex)
                    {
                        throw new LabLoadException(SR.LoadException_SQLException, ex);
                    }
                }
                return coopList;
            }
        }

        /// <summary>
        /// Saves a cooperation
        /// </summary>
        public void SaveCooperation(LabCostCenterCooperation pCooperation)
        {
            _Context.CheckRequiredTransaction();

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spSaveCooperation))
            {
                try
                {
                    // Parameters carry only lab, cost center, cooperation flag and customer
                    // number; the scalar result becomes the new CooperationID, which UpdateLab
                    // later uses to choose update over insert.
                    AddCoopDataAttributes(wrapper, pCooperation);
                    pCooperation.CooperationID = Convert.ToInt64(_Context.ExecuteScalar(wrapper));
                    // Resetting change tracking only after the key is assigned means a cooperation
                    // that failed to insert still reports pending changes.
                    pCooperation.ResetHasChanges();
                }
                catch (InvalidOperationException invOpExcep)
                {
                    throw new LabSaveException(SR.InternalException, invOpExcep);
                }
                catch (Exception ex)
                {
                    // Everything else is wrapped in a LabSaveException with the
                    // cooperation-assignment message; an exception that already is a
                    // LabSaveException is rethrown as is so it is not wrapped twice.
                    if (ex is LabSaveException)
                        throw;
                    else
                        throw new LabSaveException(SR.SaveException_LaborMandantenZuordnungException, ex);
                }
            }
        }

        /// <summary>
        /// Updates a cooperation
        /// </summary>
        public void UpdateCooperation(LabCostCenterCooperation pCooperation)
        {
            _Context.CheckRequiredTransaction();

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spUpdateCooperation))
            {
                try
                {
                    // Uses the same four columns as SaveCooperation plus the existing key; the
                    // procedure returns nothing, so CooperationID stays as it was and change
                    // tracking is not reset here.
                    wrapper.AddInParameter("LabCostCenterCooperationID", DbType.Int64, pCooperation.CooperationID);
                    AddCoopDataAttributes(wrapper, pCooperation);
                    _Context.ExecuteNonQuery(wrapper);
                }
                catch (InvalidOperationException invOpExcep)
                {
                    throw new LabSaveException(SR.InternalException, invOpExcep);
                }
                catch (Exception ex)
                {
                    if (ex is LabSaveException)
                        throw;
                    else
                        throw new LabSaveException(SR.SaveException_LaborMandantenZuordnungException, ex);
                }
            }
        }

        /// <summary>
        /// Deletes all cooperations from the given lab
        /// </summary>
        /// <param name="pLabID">ID of the lab</param>
        public void DeleteCooperation(long pLabID)
        {
            // Alle Cooperations holen
            Laboratory lab = LoadLab(pLabID);

            // One command is built once and executed once per cooperation, with only its key value
            // replaced before each run.
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spDeleteCooperation))
            {
                try
                {
                    // The parameter is declared once here and its value is overwritten in each
                    // loop pass before the procedure runs; a lab with an empty cooperation list
                    // executes nothing.
                    wrapper.AddInParameter("LabCostCenterCooperationID", DbType.Int64, 0);

                    foreach (LabCostCenterCooperation coop in lab.LabCostCenterCooperationList)
                    {
                        wrapper.SetParameterValue("LabCostCenterCooperationID", coop.CooperationID);
                        _Context.ExecuteNonQuery(wrapper);
                    }
                }
                catch (InvalidOperationException invOpExcep)
                {
                    throw new LabDeletionException(SR.InternalException, invOpExcep);
                }
                catch (Exception ex)
                {
                    if (ex is LabSaveException)
                    {
                        throw;
                    }
                    else
                    {
                        throw new LabDeletionException(SR.DeleteException_LaborMandantenZuordnungDeleteFailed, ex);
                    }
                }
            }
        }

        /// <summary>
        /// Lädt Liste der Kooperationen mit allen zustehenden Laboren.
        /// </summary>
        /// <param name="pCostCenterID">Kostenstelle, für die die Labor-Kooperationen geladen werden sollen.</param>
        /// <returns>[0] = Anzahl der Labore mit Kooperation; [1] = Anzahl der Labore ohne Kooperation für Kostenstelle.</returns>
        public int[] CheckForCooperation(long pCostCenterID)
        {
            // Both counts start at 0, which is exactly what the caller gets back when the
            // procedure yields no row.
            int[] totalSum = new int[2];

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spCheckForCooperation))
            {
                try
                {
                    wrapper.AddInParameter("CostCenterID", DbType.Int64, pCostCenterID);
                    DataSet labDataSet = _Context.ExecuteDataSet(wrapper);
                    // Columns are read by position, the first as the count with cooperation and
                    // the second as the count without. If several rows come back, the last row's
                    // values win; the direct int casts require 32-bit integer columns.
                    foreach (DataRow dataRow in labDataSet.Tables[0].Rows)
                    {
                        totalSum[0] = (int)dataRow[0];
                        totalSum[1] = (int)dataRow[1];
                    }
                }
                catch (SqlException sqlexcep)
                {
                    throw new LabLoadException(SR.LoadException_SQLException, sqlexcep);
                }
                catch (InvalidOperationException invopexcep)
                {
                    throw new LabLoadException(SR.InternalException, invopexcep);
                }
            }

            return totalSum;
        }

        /// <summary>
        /// Loads a order
        /// </summary>
        /// <param name="pOrderID">ID of the order</param>
        /// <returns>The Order with the given ID</returns>
        public Order LoadOrder(long pOrderID)
        {
            // Stays null for an unknown id; otherwise the row is expanded by
            // SetOrderDataAttributes, which also loads the lab, the patient, the Schein if present
            // and all findings of the order.
            Order order = null;

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spLoadOrder))
            {
                try
                {
                    wrapper.AddInParameter("OrderID", DbType.Int64, pOrderID);
                    DataSet labDataSet = _Context.ExecuteDataSet(wrapper);
                    foreach (DataRow dataRow in labDataSet.Tables[0].Rows)
                    {
                        SetOrderDataAttributes(dataRow, ref order);
                    }
                }
                catch (SqlException sqlExcep)
                {
                    throw new LabLoadException(SR.LoadException_SQLException, sqlExcep);
                }
                catch (InvalidOperationException invOpExcep)
                {
                    throw new LabLoadException(SR.InternalException, invOpExcep);
                }
            }

            return order;
        }

        /// <summary>
        /// Loads the oldest order
        /// </summary>
        /// <param name="pLabID">ID of the lab</param>
        /// <returns>The Order with the given ID</returns>
        public Order LoadOldestOrder(long pLabID)
        {
            // Same expansion as LoadOrder. Which order counts as the oldest is decided by the
            // procedure; the code maps whatever row or rows come back, with the last row winning.
            Order order = null;

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spLoadOldestOrder))
            {
                try
                {
                    wrapper.AddInParameter("LabID", DbType.Int64, pLabID);
                    DataSet labDataSet = _Context.ExecuteDataSet(wrapper);
                    foreach (DataRow dataRow in labDataSet.Tables[0].Rows)
                    {
                        SetOrderDataAttributes(dataRow, ref order);
                    }
                }
                catch (SqlException sqlExcep)
                {
                    throw new LabLoadException(SR.LoadException_SQLException, sqlExcep);
                }
                catch (InvalidOperationException invOpExcep)
                {
                    throw new LabLoadException(SR.InternalException, invOpExcep);
                }
            }

            return order;
        }

        /// <summary>
        /// Loads a list of orders.
        /// </summary>
        /// <param name="pSearchCriteria">Criteria the orders are filtered by (lab, cost center, patient, period, finding type, request code, care provider).</param>
        /// <returns>List of orders that match the given criteria</returns>
        public List<Order> LoadOrderList(OrderSearchCriteria pSearchCriteria)
        {
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spLoadOrderList))
            {
                List<Order> orderList = new List<Order>();
                // Every criterion is passed through as it stands, nulls included, and the
                // procedure decides how empty criteria filter; FindingTypes is sent as one
                // parameter of DbType.String.
                wrapper.AddInParameter("LabID", DbType.Int64, pSearchCriteria.LabID);
                wrapper.AddInParameter("CostCenterID", DbType.Int64, pSearchCriteria.CostCenterID);
                wrapper.AddInParameter("PatientNumber", DbType.Int64, pSearchCriteria.PatientNumber);
                wrapper.AddInParameter("PeriodBegin", DbType.DateTime, pSearchCriteria.PeriodBegin);
                wrapper.AddInParameter("PeriodEnd", DbType.DateTime, pSearchCriteria.PeriodEnd);
                wrapper.AddInParameter("FindingType", DbType.String, pSearchCriteria.FindingTypes);
                wrapper.AddInParameter("AnforderungsIdent", DbType.String, pSearchCriteria.AnforderungsIdent);
                wrapper.AddInParameter("CareProviderID", DbType.Int64, pSearchCriteria.CareProviderID);
                wrapper.AddInParameter("LANR", DbType.String, pSearchCriteria.LANR);
                wrapper.AddInParameter("WithoutFindings", DbType.Boolean, pSearchCriteria.WithoutFindings);

                DataSet orderDataSet = _Context.ExecuteDataSet(wrapper);
                Order order;
                // Each row becomes a fully expanded order, so a long list runs many nested
                // queries: lab, patient, Schein, and every finding with its results, details and
                // fee numbers.
                foreach (DataRow dataRow in orderDataSet.Tables[0].Rows)
                {
                    try
                    {
                        order = null;
                        SetOrderDataAttributes(dataRow, ref order);
                        orderList.Add(order);
                    }
                    catch (Exception ex)
                    {
                        throw new LabLoadException(SR.LoadException_SQLException, ex);
                    }
                }
                return orderList;
            }
        }

        /// <summary>
        /// First stage of the lab slip: one Order per row of the reader's current result set, kept
        /// only when GetOrderData reads the row without error, so unreadable rows are dropped
        /// silently.
        /// </summary>
        private void GetOrderList(List<Order> l, IDataReader data)
        {
            if (data == null)
                throw new ArgumentNullException("data");
            if (l == null)
                throw new ArgumentNullException("order list");

            while (data.Read())
            {
                Order o = new Order();
                if (GetOrderData(o, data))
                    l.Add(o);
            }
        }

        /// <summary>
        /// Builds a lightweight order straight from the reader: the patient carries only its id and
        /// the lab only id, name, type and internal flag, unlike the full graph
        /// SetOrderDataAttributes loads. Any exception while reading makes it return false, so the
        /// caller drops the row instead of aborting the slip.
        /// </summary>
        private bool GetOrderData(Order o, IDataReader data)
        {
            if (data == null)
                throw new ArgumentNullException("data");
            if (o == null)
                throw new ArgumentNullException("order");

            Boolean isOk = true;
            DataReaderHelper h = new DataReaderHelper(data);

            try
            {
                o.OrderID = h.GetInt64Safe("OrderId", 0);
                o.Patient = new Dorrezo.Evlerio.Beo.PatientManagement.Patient();
                o.Patient.PatientID = h.GetInt64Safe("PatientId", 0);
                o.AnforderungsIdent = h.GetStringSafe("AnforderungsIdent", 0);
                o.OrderDate = h.GetDateTimeSafe("OrderDate", 0);
                o.CostCenterID = h.GetInt64Safe("CostCenterId", 0);
                // The lab is attached only when the row carries a positive LabId; otherwise o.Lab
                // is left as the Order constructor set it.
                if (h.GetInt64Safe("LabId", 0) > 0)
                {
                    o.Lab = new Dorrezo.Evlerio.Beo.Lab.Laboratory();
                    o.Lab.LabID = h.GetInt64Safe("LabId", 0);
                    o.Lab.Name = h.GetStringSafe("Name", 0);
                    o.Lab.LabType = (Dorrezo.Evlerio.Beo.Lab.LabType)h.GetInt64Safe("LabType", 0);
                    o.Lab.Internal = h.GetBooleanSafe("Internal", 0);
                }
            }
            catch (Exception)
            {
                isOk = false;
            }

            return isOk;
        }

        /// <summary>
        /// Linear search of the orders read so far by the first stage; returns null when the id is
        /// not among them. An id of 0 is rejected before searching.
        /// </summary>
        private Order getOrder(List<Order> l, Int64 orderId)
        {
            if (orderId == 0)
                throw new ArgumentNullException("order id");
            if (l == null)
                throw new ArgumentNullException("order list");

            return (Order)l.Find(
                    delegate(Order p)
                    {
                        return p.OrderID.Equals(orderId);
                    }
            );
        }

        /// <summary>
        /// Second stage of the lab slip: each finding row is attached to the order with the same
        /// OrderId. The order found last is cached while consecutive rows share its OrderId, so
        /// rows grouped by order need one search per group. Rows for an order not in the list, or
        /// rows that fail to read, are skipped.
        /// </summary>
        private void GetFindingList(List<Order> l, IDataReader data)
        {
            if (data == null)
                throw new ArgumentNullException("data");
            if (l == null)
                throw new ArgumentNullException("order list");

            Order o = null;
            Int64 tmpId = 0;
            while (data.Read())
            {
                DataReaderHelper h = new DataReaderHelper(data);

                Int64 currId = h.GetInt64("OrderId");
                // The o == null test forces a new search after a miss. Rows with OrderId 5, 5, 7
                // search once for 5 and once for 7 when 5 is known; if 5 is unknown, o stays null
                // and the second 5 row searches again.
                if (tmpId != currId || o == null)
                {
                    o = getOrder(l, currId);
                    tmpId = currId;
                }
                if (o != null)
                {
                    Finding f = GetFindingData(data);
                    if (f != null)
                        o.FindingList.Add(f);
                }
            }
        }

        /// <summary>
        /// Reads one finding row into a Finding constructed with its record type; a NULL or empty
        /// SatzArt gives type 0. Errors inside the try make it return null, which GetFindingList
        /// drops.
        /// </summary>
        private Finding GetFindingData(IDataReader data)
        {
            if (data == null)
                throw new ArgumentNullException("data");

            DataReaderHelper h = new DataReaderHelper(data);

            int sa = 0;
            // SatzArt is parsed before the try, so a non-numeric value escapes as an exception
            // instead of producing null, and the whole slip load then ends in null.
            if (!string.IsNullOrEmpty(h.GetStringSafe("SatzArt", 0)))
                sa = Convert.ToInt32(h.GetStringSafe("SatzArt", 0));

            Finding f = new Finding(sa);

            try
            {
                f.AnforderungsIdent = h.GetStringSafe("AnforderungsIdent", 0);
                f.CostCenterID = h.GetInt64Safe("CostCenterId", 0);
                f.CurrentMappingState = (MappingState)h.GetInt32Safe("CurrentMappingState", 0);
                f.CustomerNumber = h.GetStringSafe("CustomerNumber", 0);
                f.FindingDate = h.GetStringSafe("FindingDate", 0);
                f.FindingID = h.GetInt64Safe("FindingId", 0);
                f.FindingTime = h.GetStringSafe("FindingTime", 0);
                f.FindingTypeAsRead = h.GetStringSafe("FindingType", 0);
                f.OrderDate = h.GetStringSafe("OrderDate", 0);
                f.OrderNumber = h.GetStringSafe("OrderNumber", 0);
                f.SequenceNumber = h.GetInt32Safe("SequenceNumber", 0);

                // As in GetOrderData, the lab is attached only for a positive LabId; LabType is
                // read here as a 32-bit value before the enum cast.
                if (h.GetInt64Safe("LabId", 0) > 0)
                {
                    f.Laboratory = new Dorrezo.Evlerio.Beo.Lab.Laboratory();
                    f.Laboratory.LabID = h.GetInt64Safe("LabId", 0);
                    f.Laboratory.Name = h.GetStringSafe("Name", 0);
                    f.Laboratory.LabType = (LabType)h.GetInt32Safe("LabType", 0);
                    f.Laboratory.Internal = h.GetBooleanSafe("Internal", 0);
                }
            }
            catch (Exception)
            {
                f = null;
            }

            return f;
        }

        /// <summary>
        /// Searches the FindingList of each order in turn and stops at the first order that holds
        /// the id; returns null when none does. The cost grows with the total number of findings,
        /// which the result stages reduce by caching the last hit.
        /// </summary>
        private Finding getFinding(List<Order> l, Int64 findingId)
        {
            if (findingId == 0)
                throw new ArgumentNullException("finding id");
            if (l == null)
                throw new ArgumentNullException("order list");

            Finding f = null;

            foreach (Order o in l)
            {
                f = o.FindingList.Find(
                        delegate(Finding p)
                        {
                            return p.FindingID.Equals(findingId);
                        }
                );
                if (f != null)
                {
                    break;
                }
            }
            return f;
        }

        /// <summary>
        /// Third stage of the lab slip: attaches each result row to its finding by FindingId,
        /// caching the last finding while consecutive rows share an id, in the same way
        /// GetFindingList caches orders.
        /// </summary>
        private void GetResultList(List<Order> l, IDataReader data)
        {
            if (data == null)
                throw new ArgumentNullException("data");
            if (l == null)
                throw new ArgumentNullException("order list");

            Finding f = null;
            Int64 tmpId = 0;
            while (data.Read())
            {
                DataReaderHelper h = new DataReaderHelper(data);

                Int64 currId = h.GetInt64("FindingId");
                if (tmpId != currId || f == null)
                {
                    f = getFinding(l, currId);
                    tmpId = currId;
                }
                // The row is parsed even when no finding matched, and the result is then discarded
                // unless both finding and result exist.
                Result r = GetResultData(data);
                if (f != null && r != null) f.Results.Add(r);
            }
        }

        private Result getResult(Finding f, Int64 resultId)
        {
            if (resultId == 0)
                throw new ArgumentNullException("result id");
            if (f == null)
                throw new ArgumentNullException("finding");

            Result res = f.Results.Find(
                    delegate(Result p)
                    {
                        return p.ResultID.Equals(resultId);
                    }
            );
            
            return res;
        }

        /// <summary>
        /// Fourth stage of the lab slip: each detail row is routed to a result, found first by
        /// FindingId among all orders and then by ResultId within that finding's Results; rows
        /// whose finding or result is absent are skipped.
        /// </summary>
        private void GetResultDetailList(List<Order> l, IDataReader data)
        {
            if (data == null)
                throw new ArgumentNullException("data");
            if (l == null)
                throw new ArgumentNullException("order list");

            Finding f = null;
            Int64 tmpId = 0;
            while (data.Read())
            {
                DataReaderHelper h = new DataReaderHelper(data);

                Int64 currId = h.GetInt64("FindingId");
                if (tmpId != currId || f == null)
                {
                    f = getFinding(l, currId);
                    tmpId = currId;
                }
                if (f != null)
                {
                    Int64 resultId = h.GetInt64("ResultId");
                    Result r = f.Results.Find(
                            delegate(Result p)
                            {
                                return p.ResultID.Equals(resultId);
                            }
                    );
                    if (r != null)
                    {
                        // Only the two detail types below are applied to the result; any other
                        // LDTDetailType value in the row is ignored without error.
                        switch (h.GetString("LDTDetailType", 0))
                        {
                            case "ReferenceValueDescription":
                                r.AddReferenceValueDescription(h.GetString("LDTDetailValue", 0));
                                break;
                            case "ResultDescription":
                                r.AddResultDescription(h.GetString("LDTDetailValue", 0));
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills a plain Result, never a SpecialistResult, from the slip columns; any read error
        /// yields null. Detail strings are not read here, since the fourth result set supplies
        /// them, and fee numbers are not loaded on this path.
        /// </summary>
        private Result GetResultData(IDataReader data)
        {
            if (data == null)
                throw new ArgumentNullException("data");

            Result r = new Result();
            DataReaderHelper h = new DataReaderHelper(data);

            try
            {
                r.BoundaryValueIndicator = h.GetStringSafe("BoundaryValueIndicator", 0);
                r.FindingID = h.GetInt64Safe("FindingId", 0);
                r.ResultID = h.GetInt64Safe("ResultId", 0);
                r.ResultValue = h.GetStringSafe("ResultValue", 0);
                r.Testdescription = h.GetStringSafe("Testdescription", 0);
                r.TestIdent = h.GetStringSafe("TestIdent", 0);
                r.Teststatus = h.GetStringSafe("Teststatus", 0);
                r.UnitOfMeasure = h.GetStringSafe("UnitOfMeasure", 0);
                r.ReferenceRangeLowerBound = h.GetStringSafe("ReferenceRangeLowerBound", 0);
                r.ReferenceRangeUpperBound = h.GetStringSafe("ReferenceRangeUpperBound", 0);
            }
            catch (Exception)
            {
                r = null;
            }

            return r;
        }

        /// <summary>
        /// Loads a lab slip.
        /// </summary>
        /// <returns>List of Orders.</returns>
        public LabSlipData LoadLabSlip(LabSlipRequest r)
        {
            // Starts empty; it is returned filled on success and replaced by null on any failure
            // in the try below.
            LabSlipData lsd = new LabSlipData();
            try{
                // Limitiere die Anzahl Monate zwischen beiden Daten
                if (r.From.HasValue)
                    r.From = r.From.Value.Date;
                // Both bounds are cut to midnight first, so the month arithmetic below works on
                // whole days.
                if (r.Until.HasValue)
                    r.Until = r.Until.Value.Date;

                // Absent bounds are filled from each other: neither given makes the window end
                // today; only Until given sets From to Until minus NumberOfMonth months; only From
                // given sets Until to From plus that many months.
                if (r.From == null && r.Until == null) r.Until = DateTime.Today;
                if (r.From == null && r.Until != null) r.From = r.Until.Value.AddMonths(-r.NumberOfMonth);
                if (r.From != null && r.Until == null) r.Until = r.From.Value.Date.AddMonths(r.NumberOfMonth);
                // Caps the span: with NumberOfMonth 3, From set and Until five months later, Until
                // is pulled back to From plus 3 months; a span of 3 months or less is left alone.
                if (r.From.Value.Date.AddMonths(r.NumberOfMonth) < r.Until.Value.Date)
                    r.Until = r.From.Value.Date.AddMonths(r.NumberOfMonth);
                // A window ending after today is cut back to today before the end-of-day
                // adjustment.
                if (r.Until.Value.Date > DateTime.Today) r.Until = DateTime.Today;

                // Until is moved to the last second of its day so findings from that whole day
                // match, then capped at the current time, so a window ending today ends now.
                r.Until = r.Until.Value.Date.AddHours(23).AddMinutes(59).AddSeconds(59);
                if (r.Until > DateTime.Now) r.Until = DateTime.Now;

                // The procedure returns four result sets in fixed order: orders, findings, results
                // and result details. Each later stage looks up parents built by an earlier one,
                // so the reading order below must match that order.
                using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spGetLabSlip))
                {
                    wrapper.AddInParameter("CostCenterID", DbType.Int64, r.CostCenterId);
                    wrapper.AddInParameter("PatientId", DbType.Int64, r.PatientId);
                    wrapper.AddInParameter("From", DbType.DateTime, r.From.Value);
                    wrapper.AddInParameter("Until", DbType.DateTime, r.Until.Value);

                    using (IDataReader data = _Context.ExecuteReader(wrapper))
                    {
                        try
                        {
                            GetOrderList(lsd.Orders, data);
                        }
                        catch (Exception ex)
                        {
                            // Each stage rewraps its failure in a plain Exception with the same
                            // message; the outer catch then turns every failure into a null
                            // return.
                            throw new Exception(ex.Message, ex);
                        }
                        try
                        {
                            // A result set that is not there is not an error: NextResult returns
                            // false, that stage is skipped, and since further calls also return
                            // false, the later stages are skipped too.
                            if (data.NextResult())
                            {
                                GetFindingList(lsd.Orders, data);
                            }
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(ex.Message, ex);
                        }
                        try
                        {
                            if (data.NextResult())
                            {
                                GetResultList(lsd.Orders, data);
                            }
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(ex.Message,ex);
                        }
                        try
                        {
                            if (data.NextResult())
                            {
                                GetResultDetailList(lsd.Orders, data);
                            }
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(ex.Message,ex);
                        }
                        
                    } // using ...

                    return lsd;
                    
                } // using ...
            }
            catch (Exception ex)
            {
                // Any failure, including errors from the date handling above, ends in a null
                // return with only the message written to debug output; callers have to treat null
                // as failure.
                lsd = null;
                Debug.Write(ex.Message);
            }
            
            return lsd;
        }

        /// <summary>
        /// Saves a order
        /// </summary>
        public void SaveOrder(Order pOrder)
        {
            if (pOrder == null)
            {
                throw new ArgumentNullException("pOrder");
            }

            _Context.CheckRequiredTransaction();

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spSaveOrder))
            {
                try
                {
                    // AddOrderDataParameters dereferences Lab and Patient, so both must be set;
                    // the scalar result becomes the new OrderID.
                    AddOrderDataParameters(wrapper, pOrder);
                    pOrder.OrderID = Convert.ToInt64(_Context.ExecuteScalar(wrapper));
                    
                    // A PHR entry is created only when the order asks for one;
                    // SavePatientRecordEntry relies on the OrderID assigned just above.
                    if (pOrder.CreatePatientRecordEntry)
                        SavePatientRecordEntry(pOrder);
                }
                catch (SqlException sqlExcep)
                {
                    throw new LabSaveException(SR.SaveException_SQLException, sqlExcep);
                }
                catch (InvalidOperationException invOpExcep)
                {
                    throw new LabSaveException(SR.InternalException, invOpExcep);
                }
            }
        }

        /// <summary>
        /// Updates a order
        /// </summary>
        public void UpdateOrder(Order pOrder)
        {
            if (pOrder == null)
            {
                throw new ArgumentNullException("pOrder");
            }

            _Context.CheckRequiredTransaction();

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spUpdateOrder))
            {
                try
                {
                    AddOrderDataParameters(wrapper, pOrder);
                    // The key is added after the shared parameter set, as in UpdateLab.
                    wrapper.AddInParameter("OrderID", DbType.Int64, pOrder.OrderID);
                    _Context.ExecuteNonQuery(wrapper);
                }
                catch (SqlException sqlExcep)
                {
                    throw new LabSaveException(SR.SaveException_SQLException, sqlExcep);
                }
                catch (InvalidOperationException invOpExcep)
                {
                    throw new LabSaveException(SR.InternalException, invOpExcep);
                }
            }

            // Patienten Informationn updaten.
            try
            {
                // update patient phr entry patient informations
                PatientRecordEntryDataAccess lPatientRecordEntryDac = new PatientRecordEntryDataAccess(_Context);
                if (lPatientRecordEntryDac != null)
                {
                    // The PHR entry is looked up by the order's IdDetail and SystemEntryType; when
                    // no entry matches, the order update stands alone and nothing else happens.
                    PatientRecordEntry lOrderPatientRecordEntry = lPatientRecordEntryDac.GetPatientRecordEntryByIdEntryDetail(pOrder.IdDetail, pOrder.SystemEntryType);
                    if (lOrderPatientRecordEntry != null)
                    {
                        // Only the date part of the insertion time is compared, so a changed time
                        // of day alone does not rewrite the entry; when the condition holds, both
                        // patient and insertion time are copied from the order and saved.
                        if((pOrder.Patient != null && lOrderPatientRecordEntry.PatientId != pOrder.Patient.PatientID) ||      // wurde der PHR-Eintrag auf einen anderen Patienten gelegt
                            (lOrderPatientRecordEntry.TimeInserted.Date != pOrder.OrderDate.Date)   // wurde das Auftragsdatum geändert
                            )
                        {
                            lOrderPatientRecordEntry.PatientId = pOrder.Patient.PatientID;
                            lOrderPatientRecordEntry.TimeInserted = pOrder.OrderDate;
                            lPatientRecordEntryDac.SaveEntry(lOrderPatientRecordEntry);
                        }
                    }
                }
            }
            catch (SqlException sqlExcep)
            {
                // Failures of the PHR step are translated the same way as failures of the order
                // update above, after the order row has already been written.
                throw new LabSaveException(SR.SaveException_SQLException, sqlExcep);
            }
            catch (InvalidOperationException invOpExcep)
            {
                throw new LabSaveException(SR.InternalException, invOpExcep);
            }
        }

        /// <summary>
        /// Deletes a Order
        /// </summary>
        /// <param name="pOrder">Order to delete</param>
        public void DeleteOrder(Order pOrder)
        {
            // Delegates entirely to DeleteOrderAndPhrEntry, so deleting an order also removes its
            // PHR entry and the services booked for its fee numbers, and rolls the context back on
            // failure.
            DeleteOrderAndPhrEntry(pOrder);
        }

        /// <summary>
        /// Deletes a specific finding of a order and the corresponding PHR Entry.
        /// </summary>
        /// <param name="order">Order to remove a finding from</param>
        public void DeleteFinding(Order order, Finding pFinding, bool pScheinAccounted)
        {
            // Steps run in this order: services for the finding's fee numbers, then the order's
            // PHR entry, then the finding row itself.
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spDeleteFinding))
            {
                DataAccessBezifferung lDac = new DataAccessBezifferung(_Context);

                try
                {
                    // Services are removed only while the Schein is not accounted; once the caller
                    // reports it as accounted, the booked services stay in place.
                    if (!pScheinAccounted)
                    {
                        // entferne die Leistungen (GNR) aus dem Schein
                        foreach (Result r in pFinding.Results)
                        {
                            foreach(Gebuehrennummer gnr in r.Gebuehrennummern)
                            {
                                // Fee numbers without a service id, or with LeistungID 0, have
                                // nothing to delete and are passed over.
                                if (gnr.LeistungID.HasValue && gnr.LeistungID.Value != 0)
                                {
                                    lDac.DeleteLeistungAndPhrEntry(gnr.LeistungID.Value);
                                }
                            }
                        }
                    }

                    // A null order skips the PHR step; HandleFindingInsertionAndPhr passes null,
                    // so replacing a notification keeps the order's PHR entry.
                    if (order != null)
                    {
                        // den Order aus dem Schein entfernen
                        PatientRecordEntryDataAccess lPhrDAC = new PatientRecordEntryDataAccess(_Context);
                        PatientRecordEntry lMatchingOrderPhrEntry = lPhrDAC.GetPatientRecordEntryByIdEntryDetail(order.OrderID.Value, SystemEntryType.LaborauftragsDetail);
                        if (lMatchingOrderPhrEntry != null)
                        {
                            lPhrDAC.DeleteEntry(lMatchingOrderPhrEntry.IdEntry);
                        }
                    }

                    wrapper.AddInParameter("FindingID", DbType.Int64, pFinding.FindingID);
                    _Context.ExecuteNonQuery(wrapper);
                }
                catch (SqlException sqlExcep)
                {
                    // Only SqlException is translated; errors raised by the PHR or service data
                    // access classes pass through unchanged.
                    throw new LabDeletionException(SR.DeleteException_DeleteFailed, sqlExcep);
                }
            }
        }

        /// <summary>
        /// Checks whether the lab has findings
        /// </summary>
        /// <param name="pLabID">ID of the lab</param>
        /// <returns>true if findings exist for the lab</returns>
        public bool HasFindings(long pLabID)
        {
            // The scalar is converted with Convert.ToBoolean, so a nonzero number maps to true,
            // zero to false, and a null scalar from an empty result to false.
            Boolean count;

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spHasLabFindings))
            {
                try
                {
                    wrapper.AddInParameter("LabID", DbType.Int64, pLabID);
                    count = Convert.ToBoolean(_Context.ExecuteScalar(wrapper));
                }
                catch (SqlException sqlExcep)
                {
                    throw new LabLoadException(SR.LoadException_SQLException, sqlExcep);
                }
                catch (InvalidOperationException invOpExcep)
                {
                    throw new LabLoadException(SR.InternalException, invOpExcep);
                }
            }

            return count;
        }


        /// <summary>
        /// Loads a finding
        /// </summary>
        /// <param name="pFindingID">ID of the finding</param>
        /// <returns>The finding with the given ID</returns>
        public Finding LoadFinding(long pFindingID)
        {
            // Null for an unknown id and for a Satzart value SetFindingDataAttributes does not
            // handle; otherwise pLoadOrder true attaches the fully loaded owning order.
            Finding finding = null;

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spLoadFinding))
            {
                try
                {
                    wrapper.AddInParameter("FindingID", DbType.Int64, pFindingID);
                    DataSet findingDataSet = _Context.ExecuteDataSet(wrapper);
                    foreach (DataRow dataRow in findingDataSet.Tables[0].Rows)
                    {
                        SetFindingDataAttributes(dataRow, ref finding, true);
                    }
                }
                catch (SqlException sqlExcep)
                {
                    throw new LabLoadException(SR.LoadException_SQLException, sqlExcep);
                }
                catch (InvalidOperationException invOpExcep)
                {
                    throw new LabLoadException(SR.InternalException, invOpExcep);
                }
            }

            return finding;
        }

        /// <summary>
        /// Load all finding-entries from order
        /// </summary>
        /// <param name="pOrder">order</param>
        public void LoadFindingListForOrder(Order pOrder)
        {
            // Passes pLoadOrder false: the order is already at hand, and loading it again would go
            // back through SetOrderDataAttributes into this method without end.
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spLoadFindingListForOrder))
            {
                wrapper.AddInParameter("OrderID", DbType.Int64, pOrder.OrderID);
                DataSet findingDataSet = _Context.ExecuteDataSet(wrapper);
                Finding finding;
                foreach (DataRow dataRow in findingDataSet.Tables[0].Rows)
                {
                    try
                    {
                        finding = null;
                        SetFindingDataAttributes(dataRow, ref finding, false);
                        // Rows with an unhandled Satzart come back as null and are skipped rather
                        // than added to the order.
                        if (finding != null)
                            pOrder.AddFinding(finding);
                    }
                    catch (Exception ex)
                    {
                        throw new LabLoadException(SR.LoadException_SQLException, ex);
                    }
                }
            }
        }

        /// <summary>
        /// Lädt alle nicht zugewiesenen Laborbefunde.
        /// </summary>
        /// <param name="pCostCenterID">Kostenstelle</param>
        /// <returns>Liste der nicht zugewiesenen Befunde</returns>
        public List<Finding> LoadUnmappedFindingList(long pCostCenterID)
        {
            // Which findings count as unmapped is decided by the procedure; each returned finding
            // is loaded with its order, lab, results and details.
            List<Finding> findingList = new List<Finding>();
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spLoadUnmappedFindingList))
            {
                wrapper.AddInParameter("CostCenterID", DbType.Int64, pCostCenterID);
                DataSet findingDataSet = _Context.ExecuteDataSet(wrapper);
                Finding finding;
                foreach (DataRow dataRow in findingDataSet.Tables[0].Rows)
                {
                    try
                    {
                        finding = null;
                        SetFindingDataAttributes(dataRow, ref finding, true);
                        if (finding != null)
                            findingList.Add(finding);
                    }
                    catch (Exception ex)
                    {
                        throw new LabLoadException(SR.LoadException_SQLException, ex);
                    }
                }
            }
            return findingList;
        }

        /// <summary>
        /// Loads a list of finding dates.
        /// </summary>
        /// <param name="pCostCenterID">Illuminate by costcenter.</param>
        /// <returns>List of finding dates.</returns>
        public List<DateTime> GetImportDates(long pCostCenterID)
        {
            // Collects distinct import timestamps in the order the reader yields them; the
            // Contains check compares full DateTime values, so two imports on the same day at
            // different times stay separate entries.
            DateTime tmpDate;
            List<DateTime> dateList = new List<DateTime>();
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spGetImportDates))
            {
                wrapper.AddInParameter("CostCenterID", DbType.Int64, pCostCenterID);
                
                using (IDataReader reader = _Context.ExecuteReader(wrapper))
                {
                    while (reader.Read())
                    {
                        DataReaderHelper helper = new DataReaderHelper(reader);
                        tmpDate = helper.GetDateTime("ImportDate", 0);
                        if (!dateList.Contains(tmpDate)) dateList.Add(tmpDate);
                    }
                }
            }
            return dateList;
        }
        
        /// <summary>
        /// Loads a list of findings.
        /// </summary>
        /// <param name="pCostCenterID">Illuminate by costcenter.</param>
        /// <param name="date">Illuminate by date.</param>
        /// <returns>List of findings.</returns>
        public List<Finding> LoadFindingList(long pCostCenterID, DateTime date)
        {
            // Same row mapping as LoadUnmappedFindingList, filtered by cost center and the given
            // date; how that date is matched is left to the procedure.
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spLoadFindingList))
            {
                List<Finding> findingList = new List<Finding>();
                wrapper.AddInParameter("CostCenterID", DbType.Int64, pCostCenterID);
                wrapper.AddInParameter("Date", DbType.DateTime, date);
                DataSet findingDataSet = _Context.ExecuteDataSet(wrapper);
                Finding finding;
                foreach (DataRow dataRow in findingDataSet.Tables[0].Rows)
                {
                    try
                    {
                        finding = null;
                        SetFindingDataAttributes(dataRow, ref finding, true);
                        if (finding != null)
                            findingList.Add(finding);
                    }
                    catch (Exception ex)
                    {
                        throw new LabLoadException(SR.LoadException_SQLException, ex);
                    }
                }
                return findingList;
            }
        }

        /// <summary>
        /// Saves a finding
        /// </summary>
        public void SaveFinding(Finding pFinding)
        {
            if (pFinding == null)
            {
                throw new ArgumentNullException("pFinding");
            }

            _Context.CheckRequiredTransaction();

            // A FindingID means the finding is already stored, so it is updated; without one it is
            // inserted and gets its id from the scalar result.
            if (pFinding.FindingID.HasValue)
            {
                using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spUpdateFinding))
                {
                    try
                    {
                        AddFindingDataParameters(wrapper, pFinding);
                        wrapper.AddInParameter("FindingID", DbType.Int64, pFinding.FindingID);
                        _Context.ExecuteNonQuery(wrapper);

                        // In the update path only results without an id are inserted; results that
                        // already have one are not rewritten here, unlike in UpdateFinding.
                        foreach (Result result in pFinding.Results)
                        {
                            if (result.ResultID.HasValue != true)
                            {
                                result.FindingID = pFinding.FindingID;
                                SaveResult(result);
                            }

                            // Every fee number of every result is saved, new ones first linked to
                            // their result. For a result inserted just above, SaveResult has
                            // already inserted its fee numbers, so they now carry ids and go
                            // through SaveGebuehrennummer again as updates.
                            foreach (Gebuehrennummer g in result.Gebuehrennummern)
                            {
                                if (!g.GebuehrennummerID.HasValue)
                                {
                                    g.ResultID = result.ResultID;
                                }
                                SaveGebuehrennummer(g);
                            }
                        }
                    }
                    catch (SqlException sqlExcep)
                    {
                        throw new LabSaveException(SR.SaveException_SQLException, sqlExcep);
                    }
                    catch (InvalidOperationException invOpExcep)
                    {
                        throw new LabSaveException(SR.InternalException, invOpExcep);
                    }
                }
            }
            else
            {
                using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spSaveFinding))
                {
                    try
                    {
                        AddFindingDataParameters(wrapper, pFinding);
                        // The new id is assigned before any child is saved, because results and
                        // the order-related LDT details below all reference it.
                        pFinding.FindingID = Convert.ToInt64(_Context.ExecuteScalar(wrapper));

                        foreach (Result result in pFinding.Results)
                        {
                            result.FindingID = pFinding.FindingID;
                            SaveResult(result);
                        }

                        // Order-related information lines are stored only when the finding is
                        // first inserted, each as its own LDT detail keyed by the finding id.
                        foreach (String info in pFinding.OrderRelatedInformation)
                        {
                            LDTDetail detail = new LDTDetail(LDTDetail.Type.OrderRelatedInformation, info, pFinding.FindingID.Value);
                            SaveLDTDetail(detail);
                        }
                    }
                    catch (SqlException sqlExcep)
                    {
                        throw new LabSaveException(SR.SaveException_SQLException, sqlExcep);
                    }
                    catch (InvalidOperationException invOpExcep)
                    {
                        throw new LabSaveException(SR.InternalException, invOpExcep);
                    }
                }
            }
        }

        /// <summary>
        /// Saves a list of findings from a finding package.
        /// </summary>
        /// <param name="pFindingList">List of findings.</param>
        public void SaveFindingList(List<Finding> pFindingList)
        {
            // Goes through the same mapping-aware path as package imports, including PHR entries
            // and services for mapped findings, so callers must set each finding's mapping state
            // and, for mapped findings, its Order.
            HandleFindingInsertionAndPhr(pFindingList);
        }

        /// <summary>
        /// Updates a finding
        /// </summary>
        public void UpdateFinding(Finding pFinding)
        {
            if (pFinding == null)
            {
                throw new ArgumentNullException("pFinding");
            }

            _Context.CheckRequiredTransaction();

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spUpdateFinding))
            {
                try
                {
                    AddFindingDataParameters(wrapper, pFinding);
                    wrapper.AddInParameter("FindingID", DbType.Int64, pFinding.FindingID);
                    _Context.ExecuteNonQuery(wrapper);

                    // New results are inserted and existing ones updated; fee numbers and LDT
                    // details are not touched by this method.
                    foreach (Result result in pFinding.Results)
                    {
                        if (result.ResultID.HasValue != true)
                        {
                            result.FindingID = pFinding.FindingID;
                            SaveResult(result);
                        }
                        else
                        {
                            UpdateResult(result);
                        }
                    }
                }
                catch (SqlException sqlExcep)
                {
                    throw new LabSaveException(SR.SaveException_SQLException, sqlExcep);
                }
                catch (InvalidOperationException invOpExcep)
                {
                    throw new LabSaveException(SR.InternalException, invOpExcep);
                }
            }
        }

        /// <summary>
        /// Returns a result attached to a finding. The finding has to be created first!
        /// </summary>
        /// <param name="pResultID">ID of the result.</param>
        /// <returns>Result</returns>
        public Result LoadResult(long pResultID)
        {
            // Stays null for an unknown id; the row is expanded with its detail strings and fee
            // numbers by SetResultDataAttributes.
            Result result = null;

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spLoadResult))
            {
                try
                {
                    wrapper.AddInParameter("ResultID", DbType.Int64, pResultID);
                    DataSet resultDataSet = _Context.ExecuteDataSet(wrapper);
                    foreach (DataRow dataRow in resultDataSet.Tables[0].Rows)
                    {
                        SetResultDataAttributes(dataRow, ref result);
                    }
                }
                catch (SqlException sqlExcep)
                {
                    throw new LabLoadException(SR.LoadException_SQLException, sqlExcep);
                }
                catch (InvalidOperationException invOpExcep)
                {
                    throw new LabLoadException(SR.InternalException, invOpExcep);
                }
            }

            return result;
        }

        /// <summary>
        /// Saves a new result for a finding.
        /// </summary>
        /// <param name="pResult">Result.</param>
        public void SaveResult(Result pResult)
        {
            if (pResult == null)
            {
                throw new ArgumentNullException("pResult");
            }

            _Context.CheckRequiredTransaction();

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spSaveResult))
            {
                try
                {
                    AddResultDataParameters(wrapper, pResult);
                    // The new ResultID is needed before any child row, since each LDT detail and
                    // fee number below references it.
                    pResult.ResultID = Convert.ToInt64(_Context.ExecuteScalar(wrapper));

                    // The four detail lists are stored as separate LDT detail rows tagged with
                    // their type, the same four types LoadLDTDetailList reads back for a result.
                    foreach (String spec in pResult.SampleSpecs)
                    {
                        LDTDetail detail = new LDTDetail(LDTDetail.Type.SampleSpecs, spec, pResult.ResultID.Value);
                        SaveLDTDetail(detail);
                    }
                    foreach (String description in pResult.ResultDescriptions)
                    {
                        LDTDetail detail = new LDTDetail(LDTDetail.Type.ResultDescription, description, pResult.ResultID.Value);
                        SaveLDTDetail(detail);
                    }
                    foreach (String info in pResult.TestInformation)
                    {
                        LDTDetail detail = new LDTDetail(LDTDetail.Type.TestInformation, info, pResult.ResultID.Value);
                        SaveLDTDetail(detail);
                    }
                    foreach (String description in pResult.ReferenceValueDescriptions)
                    {
                        LDTDetail detail = new LDTDetail(LDTDetail.Type.ReferenceValueDescription, description, pResult.ResultID.Value);
                        SaveLDTDetail(detail);
                    }
                    // Fee numbers are linked to the new result and then inserted or updated by
                    // SaveGebuehrennummer, depending on whether they already carry an id.
                    foreach (Gebuehrennummer g in pResult.Gebuehrennummern)
                    {
                        g.ResultID = pResult.ResultID;
                        SaveGebuehrennummer(g);
                    }
                }
                catch (SqlException sqlExcep)
                {
                    throw new LabSaveException(SR.SaveException_SQLException, sqlExcep);
                }
                catch (InvalidOperationException invOpExcep)
                {
                    throw new LabSaveException(SR.InternalException, invOpExcep);
                }
            }
        }

        /// <summary>
        /// Updates a result.
        /// </summary>
        /// <param name="pResult">Result.</param>
        public void UpdateResult(Result pResult)
        {
            if (pResult == null)
            {
                throw new ArgumentNullException("pResult");
            }

            _Context.CheckRequiredTransaction();

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spUpdateResult))
            {
                try
                {
                    // Only the result row is updated; its detail lists and fee numbers stay as
                    // stored.
                    AddResultDataParameters(wrapper, pResult);
                    wrapper.AddInParameter("ResultID", DbType.Int64, pResult.ResultID);
                    _Context.ExecuteNonQuery(wrapper);
                }
                catch (SqlException sqlExcep)
                {
                    throw new LabSaveException(SR.SaveException_SQLException, sqlExcep);
                }
                catch (InvalidOperationException invOpExcep)
                {
                    throw new LabSaveException(SR.InternalException, invOpExcep);
                }
            }
        }

        /// <summary>
        /// Tries to match a received dataPackage to an order of the database.
        /// </summary>
        /// <param name="pLabs">The list of labs, that match a given internal constant: Lab_Internal, Lab_External_MB, LB_External_LGPKrebs.</param>
        /// <param name="pDataPackageHeader">Header of the datapackage.</param>
        /// <returns>The given datapackage header with mapped findings.</returns>
        public DataPackageHeader MapDataPackage(List<Laboratory> pLabs, DataPackageHeader pDataPackageHeader)
        {
            if (pLabs == null)
            {
                throw new ArgumentNullException("pLabs");
            }
            if (pDataPackageHeader == null)
            {
                throw new ArgumentNullException("pDataPackageHeader");
            }

            try
            {
                // Findings are updated in place with lab, order and mapping state, using the
                // package's single customer number for all of them; the same header object is
                // returned.
                foreach (Finding lFinding in pDataPackageHeader.FindingList)
                {
                    MapFindingToOrder(lFinding, pDataPackageHeader.CustomerNumber, pLabs);
                }
            }
            catch (SqlException sqlExcep)
            {
                // An unknown Satzart raises LabSaveException in MapFindingToOrder; it is not
                // caught here and reaches the caller unchanged.
                throw new LabSaveException(SR.SaveException_SQLException, sqlExcep);
            }
            catch (InvalidOperationException invOpExcep)
            {
                throw new LabSaveException(SR.InternalException, invOpExcep);
            }

            return pDataPackageHeader;
        }

        /// <summary>
        /// Saves a given datapackage.
        /// </summary>
        /// <param name="pLab">Laboratory.</param>
        /// <param name="pDataPackageHeader">DataPackageHeader.</param>
        public void SaveDataPackage(Laboratory pLab, DataPackageHeader pDataPackageHeader)
        {
            if (pLab == null)
            {
                throw new ArgumentNullException("pLab");
            }
            if (pDataPackageHeader == null)
            {
                throw new ArgumentNullException("pDataPackageHeader");
            }

            _Context.CheckRequiredTransaction();

            try
            {
                // Every finding is stamped with the current time, the given lab and the package's
                // practice name before storing; this replaces the lab MapFindingToOrder assigned.
                foreach (Finding lFindingEntry in pDataPackageHeader.FindingList)
                {
                    lFindingEntry.ImportDate = DateTime.Now;
                    lFindingEntry.Laboratory = pLab;
                    lFindingEntry.FK0203Praxisbez = pDataPackageHeader.NbsnrBezeichnung;
                }

                HandleFindingInsertionAndPhr(pDataPackageHeader.FindingList);
            }
            catch (SqlException sqlExcep)
            {
                // On SQL or invalid-operation failures the context is rolled back before
                // rethrowing; other exception types, such as the LabSaveException that nested
                // saves raise, propagate without this rollback.
                _Context.Rollback();
                throw new LabSaveException(SR.SaveException_SQLException, sqlExcep);
            }
            catch (InvalidOperationException invOpExcep)
            {
                _Context.Rollback();
                throw new LabSaveException(SR.InternalException, invOpExcep);
            }
        }

        /// <summary>
        /// Delegates the insertions to the correct methods and takes care of the phr entries.
        /// </summary>
        /// <param name="pFindingList">List of findings.</param>
        private void HandleFindingInsertionAndPhr(List<Finding> pFindingList)
        {
            // Groups mapped findings by order so each order's findings are sorted and applied
            // together. The dictionary orders its keys with Order's default comparer, so Order
            // must be comparable, and orders that compare equal share one list.
            SortedDictionary<Order, List<Finding>> ordersWithoutSchein2Finding = new SortedDictionary<Order, List<Finding>>();

            foreach (Finding finding in pFindingList)
            {
                // Findings in these four states have no usable order, so they are stored as they
                // are, without any PHR or service work.
                if (finding.CurrentMappingState.Equals(MappingState.Unmapped) ||
                    finding.CurrentMappingState.Equals(MappingState.Filed) ||
                    finding.CurrentMappingState.Equals(MappingState.UnknownOrder) ||
                    finding.CurrentMappingState.Equals(MappingState.UnknownPatient))
                {
                    SaveFinding(finding);
                }
                else
                {
                    // Mapped findings record the current user as the one who mapped them.
                    finding.MappedBy = World.Instance.CurrentUser.ID;

                    //prüfe ob Schein schon abgerechnet/versendet wurde.
                    if (finding.Order.Schein != null && (finding.Order.Schein.Accounted || finding.Order.Schein.Deleted))
                    {
                        // With an accounted or deleted Schein the finding is stored, but no PHR
                        // entry or service is created for it.
                        SaveFinding(finding);
                    }
                    else
                    {
                        if (!ordersWithoutSchein2Finding.ContainsKey(finding.Order))
                        {
                            List<Finding> lFindingList = new List<Finding>();
                            lFindingList.Add(finding);
                            ordersWithoutSchein2Finding.Add(finding.Order,lFindingList);
                        }
                        else
                        {
                            List<Finding> lFindingList = ordersWithoutSchein2Finding[finding.Order];
                            lFindingList.Add(finding);
                        }
                    }
                }
            }

            foreach(KeyValuePair<Order,List<Finding>> orderWithoutSchein2FindingEntry in ordersWithoutSchein2Finding)
            {
                Order order = orderWithoutSchein2FindingEntry.Key;
                List<Finding> findingList = orderWithoutSchein2FindingEntry.Value;

                Boolean patientRecordEntryChanged = false;

                // sortiere die Befunde
                // DataPackageHeader.compare 
                findingList.Sort(new DataPackageHeader());

                // DataPackageHeader serves as the comparer for the sort above, and the order
                // matters: a notification processed after a lab, microbiology or misc finding of
                // the same order is skipped, while one processed earlier is saved and later
                // deleted by a microbiology or misc finding.
                foreach (Finding finding in findingList)
                {
                    #region Speichere Ergebnisse
                    switch (finding.FindingType)
                    {
                        // Lab findings are attached to the order and stored, then the order's PHR
                        // entry is created or refreshed.
                        case FindingType.LaborFindings:
                            order.AddFinding(finding);
                            SaveFinding(finding);
                            SavePatientRecordEntry(order);
                            break;

                        case FindingType.Mikrobiologie:
                        case FindingType.Misc:

                            // Für alle Gebuehrennummern in den einzelnen Ergebnissen, wenn es auch solche gibt, die mit dem Labor in Verbindung stehen und noch nicht in der Datenbank gespeichert sind, legen wir sie zuerst an
                            // Das ist wichtig, weil das PHR(Behandlungsfalldetails) für das Befunddokument als Schlagwort genau auf die angelegte Gebuehrennummer referenziert.
                            List<Finding> deleteList = new List<Finding>(order.FindingList);

                            // Both data access objects share this class's context.
                            PatientRecordEntryDataAccess lPhrDac = new PatientRecordEntryDataAccess(_Context);
                            DataAccessBezifferung lDac = new DataAccessBezifferung(_Context);

                            // A fee number gets a new service and PHR entry only when its Leistung
                            // is set and its LeistungID is exactly 0; a LeistungID with no value
                            // or any other number is left alone.
                            foreach (Result r in finding.Results)
                            {
                                foreach (Gebuehrennummer g in r.Gebuehrennummern)
                                {
                                    if (g.Leistung != null && (g.LeistungID.HasValue && g.LeistungID.Value == 0))
                                    {
                                        // lege den Phr Entry an, das speichert auch gleichzeitig die neue Leistung in die Datenbank.
                                        PatientRecordEntry phrEntry = CreatePhrEntryFromLeistung(g.Leistung, order.Patient,order.CostCenterID,order.CareProviderID);
                                        phrEntry = lDac.InsertLeistungAndPhrEntry(phrEntry);
                                        // The id of the new service detail is written back so the
                                        // fee number saved with the finding refers to it.
                                        g.LeistungID = phrEntry.EntryDetail.IdDetail;
                                    }
                                }
                            }

                            // Notifications and status results already on the order are deleted,
                            // services included unless the Schein is accounted, and removed from
                            // the order; deleteList is a copy, so RemoveFinding does not change
                            // the list being enumerated.
                            foreach (Finding findingToDelete in deleteList)
                            {
                                if (findingToDelete.FindingType == FindingType.Notification || findingToDelete.FindingType == FindingType.LaborStatusResult)
                                {
                                    DeleteFinding(null, findingToDelete, order.Schein != null && order.Schein.Accounted ? true : false);
                                    order.RemoveFinding(findingToDelete);
                                }
                            }

                            order.AddFinding(finding);                        
                            SaveFinding(finding);
                            SavePatientRecordEntry(order);
                            break;

                        case FindingType.Notification:
                        case FindingType.LaborStatusResult:
                            // A notification or status result is kept only while the order holds
                            // no lab, microbiology or misc finding; once one is present, it is
                            // skipped without being saved.
                            Boolean saveNotification = true;
                            foreach (Finding finding4Order in order.FindingList)
                            {
                                if (finding4Order.FindingType == FindingType.LaborFindings || finding4Order.FindingType == FindingType.Mikrobiologie || finding4Order.FindingType == FindingType.Misc)
                                {
                                    saveNotification = false;
                                    break;
                                }
                            }
                            if (!saveNotification)
                            {
                                // continue also skips the AccountingHasChanges check below for
                                // this finding.
                                continue;
                            }
                            order.AddFinding(finding);
                            SaveFinding(finding);
                            SavePatientRecordEntry(order);
                            
                            break;
                    }
                    #endregion

                    // One finding with changed accounting values is enough for the order to be
                    // updated once, after all its findings are processed.
                    if (finding.AccountingHasChanges)
                    {
                        patientRecordEntryChanged = true;
                    }
                }

                // update phr entry, wenn sich die accounting Werte geändert haben.
                if (patientRecordEntryChanged)
                {
                    // update Order
                    UpdateOrder(order);
                }
            }
        }
        /// <summary>
        /// Deletes a Laboratory Order.
        /// </summary>
        /// <param name="pOrder">Order.</param>
        public void DeleteOrderAndPhrEntry(Order pOrder)
        {
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spDeleteOrder))
            {
                _Context.CheckRequiredTransaction();

                try
                {
                    // OrderID.Value throws when the order was never stored; the PHR and service
                    // deletes below run before the order row itself is removed.
                    wrapper.AddInParameter("OrderID", DbType.Int64, pOrder.OrderID.Value);

                    // Order aus PHR löschen.
                    PatientRecordEntryDataAccess lPhrDac = new PatientRecordEntryDataAccess(_Context);
                    PatientRecordEntry lMatchingOrderPhrEntry = lPhrDac.GetPatientRecordEntryByIdEntryDetail(pOrder.OrderID.Value, SystemEntryType.LaborauftragsDetail);
                    if(lMatchingOrderPhrEntry != null)
                    {
                        lPhrDac.DeleteEntry(lMatchingOrderPhrEntry.IdEntry);
                    }
                            
                    // Leistungen ebenfalls löschen, falls vorhanden
                    DataAccessBezifferung lDac = new DataAccessBezifferung(_Context);
                    // Services are deleted for every fee number with a nonzero LeistungID, whether
                    // or not the Schein is accounted, unlike DeleteFinding.
                    foreach (Finding lFinding in pOrder.FindingList)
                    {
                        foreach (Result r in lFinding.Results)
                        {
                            foreach (Gebuehrennummer gnr in r.Gebuehrennummern)
                            {
                                if (gnr.LeistungID.HasValue && gnr.LeistungID.Value != 0)
                                {
                                    lDac.DeleteLeistungAndPhrEntry(gnr.LeistungID.Value);
                                }
                            }
                        }
                    }

                    _Context.ExecuteNonQuery(wrapper);
                }
                catch (SqlException sqlExcep)
                {
                    // Failures roll the context back before being translated into
                    // LabDeletionException.
                    _Context.Rollback();
                    throw new LabDeletionException(SR.DeleteException_DeleteFailed, sqlExcep);
                }
                catch (InvalidOperationException invOpExcep)
                {
                    _Context.Rollback();
                    throw new LabDeletionException(SR.InternalException, invOpExcep);
                }
            }
        }

        /// <summary>
        /// Load a list of all preloaded TestIdents
        /// </summary>
        /// <returns>List of TestIdents</returns>
        public List<TestIdent> LoadAllTestIdents(long costCenterId)
        {
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spLoadAllTestIdents))
            {
                List<TestIdent> testIdents = new List<TestIdent>();
                wrapper.AddInParameter("CostCenterID", DbType.Int64, costCenterId);
                DataSet testIdentDataSet = _Context.ExecuteDataSet(wrapper);

                foreach (DataRow dataRow in testIdentDataSet.Tables[0].Rows)
                {
                    try
                    {
                        // A NULL description becomes an empty string; a NULL TestIdent fails the
                        // cast and ends the whole call.
                        if (!dataRow["Testdescription"].Equals(DBNull.Value))
                            testIdents.Add(new TestIdent((string)dataRow["TestIdent"], (string)dataRow["Testdescription"]));
                        else
                            testIdents.Add(new TestIdent((string)dataRow["TestIdent"], string.Empty));
                    }
                    catch (Exception ex)
                    {
                        // Errors are raised as SoapException carrying the exception type's full
                        // name, instead of the Lab exceptions used elsewhere in this class.
                        throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().FullName));
                    }
                }
                return testIdents;
            }
        }

        /// <summary>
        /// Save laboratorys TestIdents
        /// </summary>
        /// <param name="lab">Input lab</param>
        /// <returns>data from the db</returns>
        public Laboratory SaveLaboratoryTestIdents(Laboratory lab)
        {
            // Only test idents that are non-empty, valid and changed are written, each with its
            // own procedure call.
            foreach (TestIdent ti in lab.TestIdents)
                if (!ti.IsEmpty && ti.IsValid && ti.HasChanges)
                {
                    try
                    {
                        using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spSaveLaboratoryTestIdents))
                        {
                            // A positive Id means the row already exists: the Id parameter is
                            // added only then, so the procedure sees no Id for new rows.
                            bool update = ti.Id > 0;
                            if (update) wrapper.AddInParameter("Id", DbType.Int64, ti.Id);

                            wrapper.AddInParameter("LabId", DbType.Int64, lab.LabID);
                            wrapper.AddInParameter("TestIdent", DbType.String, ti.Short);
                            wrapper.AddInParameter("Testdescription", DbType.String, ti.Description);
                            wrapper.AddInParameter("UnitOfMeasure", DbType.String, ti.UnitOfMeasure);
                            wrapper.AddInParameter("ReferenceRangeLowerBound", DbType.String, ti.ReferenceRangeLowerBound);
                            wrapper.AddInParameter("ReferenceRangeUpperBound", DbType.String, ti.ReferenceRangeUpperBound);

                            object ret = _Context.ExecuteScalar(wrapper);
                            // A returned key replaces the local Id, so a newly inserted entry gets
                            // its database id; a null or DBNull result leaves Id unchanged.
                            if (ret != null && !ret.Equals(DBNull.Value))
                            {
                                ti.Id = Convert.ToInt64(ret, CultureInfo.InvariantCulture);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().FullName));
                    }
                }
            // The same lab instance is returned, with the Ids of its test idents updated in place.
            return lab;
        }

        /// <summary>
        /// Load laboratorys all TestIdents
        /// </summary>
        /// <param name="lab">Input lab</param>
        /// <returns>data from db</returns>
        public Laboratory LoadLaboratoryTestIdents(Laboratory lab)
        {
            List<TestIdent> TestIdentses = new List<TestIdent>();

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spLoadLaboratoryTestIdents))
            {
                wrapper.AddInParameter("LabId", DbType.Int64, lab.LabID);

                using (IDataReader reader = _Context.ExecuteReader(wrapper))
                {
                    try
                    {
                        while (reader.Read())
                        {
                            DataReaderHelper helper = new DataReaderHelper(reader);

                            TestIdent ti = new TestIdent();
                            ti.Id = helper.GetInt64Safe("Id", 0);
                            ti.Short = helper.GetStringSafe("TestIdent", 0);
                            ti.Description = helper.GetStringSafe("Testdescription", 0);
                            ti.UnitOfMeasure = helper.GetStringSafe("UnitOfMeasure", 0);
                            ti.ReferenceRangeLowerBound = helper.GetStringSafe("ReferenceRangeLowerBound", 0);
                            ti.ReferenceRangeUpperBound = helper.GetStringSafe("ReferenceRangeUpperBound", 0);

                            TestIdentses.Add(ti);
                        }

                        // The lab's list is replaced as a whole, and only after all rows were
                        // read, so a failure leaves the previous list in place.
                        lab.TestIdents = TestIdentses;
                    }
                    catch (Exception ex)
                    {
                        throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().FullName));
                    }
                }
            }
            return lab;
        }

        /// <summary>
        /// Delete laboratorys TestIdent
        /// </summary>
        /// <param name="Id">Input id</param>
        /// <returns>bool</returns>
        public bool DeleteLaboratoryTestIdents(long Id)
        {
            // Returns true whenever the procedure ran; every failure becomes a SoapException, so
            // false is never returned.
            bool ret = false;
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spDeleteLaboratoryTestIdents))
            {
                try
                {
                    wrapper.AddInParameter("Id", DbType.Int64, Id);
                    _Context.ExecuteNonQuery(wrapper);
                    ret = true;
                }
                catch (Exception ex)
                {
                    throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().FullName));
                }
            }

            return ret;
        }

        /// <summary>
        /// Fills or creates a lab from a row. Required columns are cast directly, so a NULL in any
        /// of them throws, while phone, fax, e-mail and the two directories fall back to empty
        /// strings.
        /// </summary>
        private void SetLabDataAttributes(DataRow pDataRow, ref Laboratory pLab)
        {
            if (pLab == null)
            {
                pLab = new Laboratory();
            }

            pLab.LabID = (Int64)pDataRow["LabID"];
            pLab.OrganisationID = (Int64)pDataRow["OrganisationID"];
            // LabType is stored as a 64-bit value and narrowed to int before the enum cast.
            pLab.LabType = (LabType)Convert.ToInt32((Int64)pDataRow["LabType"]);
            pLab.Name = (String)pDataRow["Name"];
            pLab.ShortKey = (String)pDataRow["ShortKey"];
            pLab.Street = (String)pDataRow["Street"];
            pLab.HouseNumber = (String)pDataRow["HouseNumber"];
            pLab.PostalCode = (String)pDataRow["PostalCode"];
            pLab.City = (String)pDataRow["City"];
            pLab.Phone = pDataRow["Phone"] == DBNull.Value ? string.Empty : (String)pDataRow["Phone"];
            pLab.Fax = pDataRow["Fax"] == DBNull.Value ? string.Empty : (String)pDataRow["Fax"];
            pLab.EMail = pDataRow["EMail"] == DBNull.Value ? string.Empty : (String)pDataRow["EMail"];
            pLab.LdtDirectory = pDataRow["LdtDirectory"] == DBNull.Value ? string.Empty : (String)pDataRow["LdtDirectory"];
            pLab.CurrentDirectory = pDataRow["CurrentDirectory"] == DBNull.Value ? string.Empty : (String)pDataRow["CurrentDirectory"];
            pLab.TolerateLDTErrors = (Boolean)pDataRow["TolerateLDTErrors"];
            pLab.DontAddEBMCyphers = (Boolean)pDataRow["DontAddEBMCyphers"];
            pLab.Internal = (Boolean)pDataRow["Internal"];

            // Cooperations and test idents are loaded for each lab row, two extra procedure calls
            // every time a lab is materialised.
            pLab.LabCostCenterCooperationList = LoadCooperationList(pLab.LabID.Value);

            // Load LaboratoryTestIdents
            LoadLaboratoryTestIdents(pLab);

            // Reset last, after the nested loads, so a freshly loaded lab reports no changes.
            pLab.ResetHasChanges();

        }

        /// <summary>
        /// Shared by SaveLab and UpdateLab; the key is not included, and UpdateLab adds it
        /// afterwards.
        /// </summary>
        private void AddLabDataParameters(DBCommandWrapper wrapper, Laboratory pLab)
        {
            wrapper.AddInParameter("LabType", DbType.Int32, Convert.ToInt32(pLab.LabType));
            wrapper.AddInParameter("OrganisationID", DbType.Int64, pLab.OrganisationID);
            wrapper.AddInParameter("Name", DbType.String, pLab.Name);
            wrapper.AddInParameter("ShortKey", DbType.String, pLab.ShortKey);
            wrapper.AddInParameter("Street", DbType.String, pLab.Street);
            wrapper.AddInParameter("HouseNumber", DbType.String, pLab.HouseNumber);
            wrapper.AddInParameter("PostalCode", DbType.String, pLab.PostalCode);
            wrapper.AddInParameter("City", DbType.String, pLab.City);
            wrapper.AddInParameter("Phone", DbType.String, pLab.Phone);
            wrapper.AddInParameter("Fax", DbType.String, pLab.Fax);
            wrapper.AddInParameter("EMail", DbType.String, pLab.EMail);
            wrapper.AddInParameter("LdtDirectory", DbType.String, pLab.LdtDirectory);
            wrapper.AddInParameter("CurrentDirectory", DbType.String, pLab.CurrentDirectory);
            wrapper.AddInParameter("TolerateLDTErrors", DbType.Boolean, pLab.TolerateLDTErrors);
            wrapper.AddInParameter("DontAddEBMCyphers", DbType.Boolean, pLab.DontAddEBMCyphers);
            wrapper.AddInParameter("Internal", DbType.Boolean, pLab.Internal);
        }

        /// <summary>
        /// Every column is cast directly, so NULLs are not tolerated; the object ends with change
        /// tracking reset.
        /// </summary>
        private void SetCoopDataAttributes(DataRow pDataRow, ref LabCostCenterCooperation pCoop)
        {
            if (pCoop == null)
            {
                pCoop = new LabCostCenterCooperation();
            }

            pCoop.CooperationID = (Int64)pDataRow["LabCostCenterCooperationID"];
            pCoop.LabID = (Int64)pDataRow["LabID"];
            pCoop.CostCenterID = (Int64)pDataRow["CostCenterID"];
            pCoop.AreCooperating = (Boolean)pDataRow["AreCooperating"];
            pCoop.CustomerNo = (String)pDataRow["CustomerNo"];

            pCoop.ResetHasChanges();
        }

        /// <summary>
        /// Shared by SaveCooperation and UpdateCooperation; it carries no key.
        /// </summary>
        private void AddCoopDataAttributes(DBCommandWrapper wrapper, LabCostCenterCooperation pCoop)
        {
            wrapper.AddInParameter("LabID", DbType.Int64, pCoop.LabID);
            wrapper.AddInParameter("CostCenterID", DbType.Int64, pCoop.CostCenterID);
            wrapper.AddInParameter("AreCooperating", DbType.Boolean, pCoop.AreCooperating);
            wrapper.AddInParameter("CustomerNo", DbType.String, pCoop.CustomerNo);
        }

        /// <summary>
        /// Builds the full order graph: the lab via LoadLab, the patient via DataAccessPatient, the
        /// Schein when the row has one, and all findings via LoadFindingListForOrder.
        /// </summary>
        private void SetOrderDataAttributes(DataRow pDataRow, ref Order pOrder)
        {
            if (pOrder == null)
            {
                pOrder = new Order();
            }

            pOrder.OrderID = (Int64)pDataRow["OrderID"];
            pOrder.Lab = LoadLab((Int64)pDataRow["LabID"]);
           
            //Care Provider
            pOrder.CostCenterID = (Int64)pDataRow["CostCenterID"];
            pOrder.CareProviderID = (Int64)pDataRow["CareProviderID"];
            pOrder.LANR = pDataRow["LANR"] != DBNull.Value ? (String)pDataRow["LANR"] : string.Empty;

            pOrder.AnforderungsIdent = pDataRow["AnforderungsIdent"] == DBNull.Value ? string.Empty : (String)pDataRow["AnforderungsIdent"];
            // HasUeberweisung is set to true exactly when AnforderungsIdent is empty or NULL.
            pOrder.HasUeberweisung = string.IsNullOrEmpty(pOrder.AnforderungsIdent);

            pOrder.OrderDate = (DateTime)pDataRow["OrderDate"];
            pOrder.AbrechnungsTyp = pDataRow["AbrechnungsTyp"] == DBNull.Value ? string.Empty : (String)pDataRow["AbrechnungsTyp"];

            // The patient lookup is scoped to the current user's organisation; the photo is
            // cleared right after, so orders loaded here carry none.
            DataAccessPatient patientDataAccess = new DataAccessPatient(_Context, World.Instance.CurrentUser.Organisation.ID);
            pOrder.Patient = patientDataAccess.GetPatientByID((Int64)pDataRow["PatientID"]);
            pOrder.Patient.Photo = null;

            // das kann null sein
            ScheinDataAccess scheinDataAccess = new ScheinDataAccess(_Context);
            // Without a ScheinId the Schein property is not assigned at all.
            if (!(pDataRow["ScheinId"] == DBNull.Value))
            {
                pOrder.Schein = scheinDataAccess.GetScheinById((Int64)pDataRow["ScheinId"]);
            }

            // Findings are loaded last, once OrderID is set, because LoadFindingListForOrder
            // queries by it and attaches the findings to this order.
            LoadFindingListForOrder(pOrder);

            pOrder.ResetHasChanges();
        }

        /// <summary>
        /// Shared by SaveOrder and UpdateOrder; Lab and Patient must be non-null, and a null Schein
        /// is sent as a null ScheinId.
        /// </summary>
        private void AddOrderDataParameters(DBCommandWrapper wrapper, Order pOrder)
        {
            wrapper.AddInParameter("LabID", DbType.Int64, pOrder.Lab.LabID);
            wrapper.AddInParameter("CostCenterID", DbType.Int64, pOrder.CostCenterID);
            wrapper.AddInParameter("AnforderungsIdent", DbType.String, pOrder.AnforderungsIdent);
            wrapper.AddInParameter("OrderDate", DbType.DateTime, pOrder.OrderDate);
            wrapper.AddInParameter("PatientID", DbType.Int64, pOrder.Patient.PatientID);
            wrapper.AddInParameter("LANR", DbType.String, pOrder.LANR);
            if (pOrder.Schein != null)
                wrapper.AddInParameter("ScheinId", DbType.Int64, pOrder.Schein.ScheinId);
            else
                wrapper.AddInParameter("ScheinId", DbType.Int64, null);
            wrapper.AddInParameter("CareProviderID", DbType.Int64, pOrder.CareProviderID);
            wrapper.AddInParameter("AbrechnungsTyp", DbType.String, pOrder.AbrechnungsTyp);
        }

        private void SetFindingDataAttributes(DataRow pDataRow, ref Finding pFinding, bool pLoadOrder)
        {
            // A NULL Satzart is treated as 8202, the plain Finding case below.
            int satzart = 8202;
            if (!(pDataRow["Satzart"] == DBNull.Value))
            {
                satzart = Convert.ToInt32((String)pDataRow["Satzart"]);
            }

            // The Satzart picks the subclass only when a new object is needed; an unlisted value
            // returns early with pFinding still null, which the list loaders skip.
            if (pFinding == null)
            {
                switch (satzart)
                {
                    case 8201:
                        pFinding = new SpecialistFinding(satzart);
                        break;
                    case 8202:
                        pFinding = new Finding(satzart);
                        break;
                    case 8203:
                    case 8204:
                        pFinding = new MicrobiologyFinding(satzart);
                        break;
                    default:
                        return;
                }
            }

            pFinding.Satzart = satzart;
            pFinding.FindingID = (Int64)pDataRow["FindingID"];
            // A NULL SequenceNumber becomes -1.
            pFinding.SequenceNumber = pDataRow["SequenceNumber"] == DBNull.Value ? -1 : (Int32)pDataRow["SequenceNumber"];
            pFinding.AnforderungsIdent = pDataRow["AnforderungsIdent"] == DBNull.Value ? string.Empty : (String)pDataRow["AnforderungsIdent"];
            pFinding.OrderNumber = pDataRow["OrderNumber"] == DBNull.Value ? string.Empty : (String)pDataRow["OrderNumber"];
            pFinding.OrderDate = pDataRow["OrderDate"] == DBNull.Value ? string.Empty : (String)pDataRow["OrderDate"];

            pFinding.FindingTypeAsRead = Convert.ToString(pDataRow["FindingType"]);

            pFinding.FindingDate = pDataRow["FindingDate"] == DBNull.Value ? string.Empty : (String)pDataRow["FindingDate"];
            pFinding.FindingTime = pDataRow["FindingTime"] == DBNull.Value ? string.Empty : (String)pDataRow["FindingTime"];

            pFinding.Abrechnungstyp = pDataRow["Abrechnungstyp"] == DBNull.Value ? string.Empty : (String)pDataRow["Abrechnungstyp"];
            pFinding.Gebuehrenordnung = pDataRow["Gebuehrenordnung"] == DBNull.Value ? string.Empty : (String)pDataRow["Gebuehrenordnung"];

            pFinding.PatientBirthDate = pDataRow["PatientBirthDate"] == DBNull.Value ? string.Empty : (String)pDataRow["PatientBirthDate"];
            pFinding.PatientInformation = pDataRow["PatientInformation"] == DBNull.Value ? string.Empty : (String)pDataRow["PatientInformation"];
            pFinding.PatientGender = pDataRow["PatientGender"] == DBNull.Value ? string.Empty : (String)pDataRow["PatientGender"];

            // RecordLength is cast directly and must not be NULL.
            pFinding.RecordLength = (Int32)pDataRow["RecordLength"];
            pFinding.ImportDate = pDataRow["ImportDate"] == DBNull.Value ? new Nullable<DateTime>() : (DateTime)pDataRow["ImportDate"];
            pFinding.MappingDate = pDataRow["MappingDate"] == DBNull.Value ? new Nullable<DateTime>() : (DateTime)pDataRow["MappingDate"];
            pFinding.MappedBy = pDataRow["MappedBy"] == DBNull.Value ? new Nullable<Int64>() : (Int64)pDataRow["MappedBy"];

            pFinding.CustomerNumber = pDataRow["CustomerNumber"] == DBNull.Value ? string.Empty : (String)pDataRow["CustomerNumber"];
            pFinding.CostCenterID = (Int64)pDataRow["CostCenterID"];
            pFinding.FK0203Praxisbez = pDataRow["FK0203Praxisbez"] == DBNull.Value ? string.Empty : (String)pDataRow["FK0203Praxisbez"];

            pFinding.PatientNameAffix = pDataRow["PatientNameAffix"] == DBNull.Value ? string.Empty : (String)pDataRow["PatientNameAffix"];
            pFinding.PatientFamilyName = pDataRow["PatientFamilyName"] == DBNull.Value ? string.Empty : (String)pDataRow["PatientFamilyName"];
            pFinding.PatientFirstName = pDataRow["PatientFirstName"] == DBNull.Value ? string.Empty : (String)pDataRow["PatientFirstName"];
            pFinding.PatientTitle = pDataRow["PatientTitle"] == DBNull.Value ? string.Empty : (String)pDataRow["PatientTitle"];

            pFinding.OrderRelatedInformation = new List<string>(); // Die Daten kommen aus dem Order, hier muss nix extra geladen werden.

            // pLoadOrder decides whether the owning order is loaded; LoadFindingListForOrder
            // passes false to break the order-finding recursion.
            if (!(pDataRow["OrderID"] == DBNull.Value) && pLoadOrder)
                pFinding.Order = LoadOrder((Int64)pDataRow["OrderID"]);

            // The lab is loaded in full, including its cooperations and test idents, for every
            // finding row.
            if (!(pDataRow["LabID"] == DBNull.Value))
                pFinding.Laboratory = LoadLab((Int64)pDataRow["LabID"]);

            if (!(pDataRow["CurrentMappingState"] == DBNull.Value))
            {
                pFinding.CurrentMappingState = (MappingState)pDataRow["CurrentMappingState"];
            }

            // Both follow-up loads query by FindingID, so it has to be set above.
            LoadLDTDetailList(pFinding,LDTDetail.Type.OrderRelatedInformation);
            
            LoadResultList(pFinding);
        }

        /// <summary>
        /// Shared by insert and update; Laboratory must be non-null, and a null Order sends a null
        /// OrderID.
        /// </summary>
        private void AddFindingDataParameters(DBCommandWrapper wrapper, Finding pFinding)
        {
            if (pFinding.Order != null)
            {
                wrapper.AddInParameter("OrderID", DbType.Int64, pFinding.Order.OrderID);
            }
            else
            {
                wrapper.AddInParameter("OrderID", DbType.Int64, null);
            }
            wrapper.AddInParameter("SequenceNumber", DbType.Int32, pFinding.SequenceNumber);
            wrapper.AddInParameter("AnforderungsIdent", DbType.String, pFinding.AnforderungsIdent);
            wrapper.AddInParameter("OrderNumber", DbType.String, pFinding.OrderNumber);
            wrapper.AddInParameter("OrderDate", DbType.String, pFinding.OrderDate);
            wrapper.AddInParameter("FindingDate", DbType.String, pFinding.FindingDate);
            wrapper.AddInParameter("FindingType", DbType.String, pFinding.FindingTypeAsRead);
            wrapper.AddInParameter("FindingTime", DbType.String, pFinding.FindingTime);
            wrapper.AddInParameter("PatientBirthDate", DbType.String, pFinding.PatientBirthDate);
            wrapper.AddInParameter("Abrechnungstyp", DbType.String, pFinding.Abrechnungstyp);
            wrapper.AddInParameter("Gebuehrenordnung", DbType.String, pFinding.Gebuehrenordnung);
            wrapper.AddInParameter("PatientInformation", DbType.String, pFinding.PatientInformation);
            wrapper.AddInParameter("PatientGender", DbType.String, pFinding.PatientGender);
            wrapper.AddInParameter("Satzart", DbType.Int16, pFinding.Satzart);
            wrapper.AddInParameter("RecordLength", DbType.String, pFinding.RecordLength);
            wrapper.AddInParameter("CurrentMappingState", DbType.Int32, Convert.ToInt32(pFinding.CurrentMappingState));
            wrapper.AddInParameter("ImportDate", DbType.DateTime, pFinding.ImportDate);
            wrapper.AddInParameter("MappingDate", DbType.DateTime, pFinding.MappingDate);
            wrapper.AddInParameter("LabID", DbType.Int64, pFinding.Laboratory.LabID);
            // Convert.ToInt64 turns a MappedBy without value into 0, so such findings are stored
            // with MappedBy 0 rather than NULL.
            wrapper.AddInParameter("MappedBy", DbType.Int64, Convert.ToInt64(pFinding.MappedBy));
            wrapper.AddInParameter("CustomerNumber", DbType.String, pFinding.CustomerNumber);
            wrapper.AddInParameter("CostCenterID", DbType.Int64, pFinding.CostCenterID);
            wrapper.AddInParameter("FK0203Praxisbez", DbType.String, pFinding.FK0203Praxisbez);
            wrapper.AddInParameter("PatientNameAffix", DbType.String, pFinding.PatientNameAffix);
            wrapper.AddInParameter("PatientFamilyName", DbType.String, pFinding.PatientFamilyName);
            wrapper.AddInParameter("PatientFirstName", DbType.String, pFinding.PatientFirstName);
            wrapper.AddInParameter("PatientTitle", DbType.String, pFinding.PatientTitle);
        }

        /// <summary>
        /// Every result of the finding is loaded with its details and fee numbers and added through
        /// AddResult; any row failure aborts the load as LabLoadException.
        /// </summary>
        private void LoadResultList(Finding pFinding)
        {
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spLoadResultList))
            {
                wrapper.AddInParameter("FindingID", DbType.Int64, pFinding.FindingID.Value);
                DataSet resultDataSet = _Context.ExecuteDataSet(wrapper);
                Result result;
                foreach (DataRow dataRow in resultDataSet.Tables[0].Rows)
                {
                    try
                    {
                        result = null;
                        SetResultDataAttributes(dataRow, ref result);
                        pFinding.AddResult(result);
                    }
                    catch (Exception ex)
                    {
                        throw new LabLoadException(SR.LoadException_SQLException, ex);
                    }
                }
            }
        }

        private void SetResultDataAttributes(DataRow pDataRow, ref Result pResult)
        {
            if (pResult == null)
            {
                // A new result becomes a SpecialistResult when any of Requirement, SampleDate or
                // SampleTime is present; those extra fields are filled at the end.
                if(pDataRow["Requirement"] != DBNull.Value || pDataRow["SampleDate"] != DBNull.Value || pDataRow["SampleTime"] != DBNull.Value)
                {
                    pResult = new SpecialistResult();
                }
                else
                {
                    pResult = new Result();
                }
            }

            pResult.ResultID = (Int64)pDataRow["ResultID"];
            pResult.FindingID = pDataRow["FindingID"] == DBNull.Value ? new Nullable<Int64>() : (Int64)pDataRow["FindingID"];
            pResult.TestIdent = pDataRow["TestIdent"] == DBNull.Value ? string.Empty : (String)pDataRow["TestIdent"];
            pResult.Testdescription = pDataRow["Testdescription"] == DBNull.Value ? string.Empty : (String)pDataRow["Testdescription"];
            pResult.Teststatus = pDataRow["Teststatus"] == DBNull.Value ? string.Empty : (String)pDataRow["Teststatus"];
            pResult.SampleIdent = pDataRow["SampleIdent"] == DBNull.Value ? string.Empty : (String)pDataRow["SampleIdent"];
            pResult.SampleIndex = pDataRow["SampleIndex"] == DBNull.Value ? string.Empty : (String)pDataRow["SampleIndex"];
            pResult.SampleDescription = pDataRow["SampleDescription"] == DBNull.Value ? string.Empty : (String)pDataRow["SampleDescription"];
            pResult.ResultValue = pDataRow["ResultValue"] == DBNull.Value ? string.Empty : (String)pDataRow["ResultValue"];
            pResult.UnitOfMeasure = pDataRow["UnitOfMeasure"] == DBNull.Value ? string.Empty : (String)pDataRow["UnitOfMeasure"];
            pResult.ReferenceRangeLowerBound = pDataRow["ReferenceRangeLowerBound"] == DBNull.Value ? string.Empty : (String)pDataRow["ReferenceRangeLowerBound"];
            pResult.ReferenceRangeUpperBound = pDataRow["ReferenceRangeUpperBound"] == DBNull.Value ? string.Empty : (String)pDataRow["ReferenceRangeUpperBound"];
            pResult.BoundaryValueIndicator = pDataRow["BoundaryValueIndicator"] == DBNull.Value ? string.Empty : (String)pDataRow["BoundaryValueIndicator"];

            // The detail and fee-number loads need ResultID, set above; each is its own procedure
            // call, five per result.
            LoadLDTDetailList(pResult,LDTDetail.Type.SampleSpecs);
            LoadLDTDetailList(pResult, LDTDetail.Type.ResultDescription);
            LoadLDTDetailList(pResult, LDTDetail.Type.TestInformation);
            LoadLDTDetailList(pResult, LDTDetail.Type.ReferenceValueDescription);
            LoadGebuehrennummerList(pResult);            

            if (pResult is SpecialistResult)
            {
                SpecialistResult specRes = pResult as SpecialistResult;

                specRes.SampleDate = pDataRow["SampleDate"] == DBNull.Value ? new Nullable<DateTime>() : (DateTime)pDataRow["SampleDate"];
                specRes.SampleTime = pDataRow["SampleTime"] == DBNull.Value ? string.Empty : (String)pDataRow["SampleTime"];
                specRes.Requirement = pDataRow["Requirement"] == DBNull.Value ? string.Empty : (String)pDataRow["Requirement"];
            }
        }

        /// <summary>
        /// Shared by SaveResult and UpdateResult; the key is not included.
        /// </summary>
        private void AddResultDataParameters(DBCommandWrapper wrapper, Result pResult)
        {
            wrapper.AddInParameter("FindingID", DbType.Int64, pResult.FindingID);
            wrapper.AddInParameter("TestIdent", DbType.String, pResult.TestIdent);
            wrapper.AddInParameter("Testdescription", DbType.String, pResult.Testdescription);
            wrapper.AddInParameter("Teststatus", DbType.String, pResult.Teststatus);
            wrapper.AddInParameter("SampleIdent", DbType.String, pResult.SampleIdent);
            wrapper.AddInParameter("SampleIndex", DbType.String, pResult.SampleIndex);
            wrapper.AddInParameter("SampleDescription", DbType.String, pResult.SampleDescription);
            wrapper.AddInParameter("ResultValue", DbType.String, pResult.ResultValue);
            wrapper.AddInParameter("UnitOfMeasure", DbType.String, pResult.UnitOfMeasure);
            wrapper.AddInParameter("ReferenceRangeLowerBound", DbType.String, pResult.ReferenceRangeLowerBound);
            wrapper.AddInParameter("ReferenceRangeUpperBound", DbType.String, pResult.ReferenceRangeUpperBound);
            wrapper.AddInParameter("BoundaryValueIndicator", DbType.String, pResult.BoundaryValueIndicator);

            // The three specialist parameters are always added, as NULL for plain results, so both
            // procedures receive a fixed parameter set.
            if (pResult is SpecialistResult)
            {
                SpecialistResult specRes = pResult as SpecialistResult;

                wrapper.AddInParameter("SampleDate", DbType.DateTime, specRes.SampleDate);
                wrapper.AddInParameter("SampleTime", DbType.String, specRes.SampleTime);
                wrapper.AddInParameter("Requirement", DbType.String, specRes.Requirement);
            }
            else
            {
                wrapper.AddInParameter("SampleDate", DbType.DateTime, null);
                wrapper.AddInParameter("SampleTime", DbType.String, null);
                wrapper.AddInParameter("Requirement", DbType.String, null);
            }

        }

        /// <summary>
        /// Only OrderRelatedInformation is applied to a finding; rows for any other type passed
        /// here would be read and ignored.
        /// </summary>
        private void LoadLDTDetailList(Finding pFinding, LDTDetail.Type pLDTDetailType)
        {
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spLoadLDTDetailList))
            {
                wrapper.AddInParameter("ReferenceObjectID", DbType.Int64, pFinding.FindingID.Value);
                wrapper.AddInParameter("LDTDetailType", DbType.String, pLDTDetailType.ToString());
                DataSet resultDataSet = _Context.ExecuteDataSet(wrapper);
                foreach (DataRow dataRow in resultDataSet.Tables[0].Rows)
                {
                    try
                    {
                        String info = dataRow["LDTDetailValue"] == DBNull.Value ? string.Empty : (String)dataRow["LDTDetailValue"];
                        switch (pLDTDetailType)
                        {
                            case LDTDetail.Type.OrderRelatedInformation:
                                pFinding.AddOrderInfo(info);
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new LabLoadException(SR.LoadException_SQLException, ex);
                    }
                }
            }


        }

        /// <summary>
        /// Result overload: routes each stored value to the list of the requested type, using the
        /// same type names SaveLDTDetail writes.
        /// </summary>
        private void LoadLDTDetailList(Result pResult, LDTDetail.Type pLDTDetailType)
        {
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spLoadLDTDetailList))
            {
                wrapper.AddInParameter("ReferenceObjectID", DbType.Int64, pResult.ResultID.Value);
                wrapper.AddInParameter("LDTDetailType", DbType.String, pLDTDetailType.ToString());
                DataSet resultDataSet = _Context.ExecuteDataSet(wrapper);
                foreach (DataRow dataRow in resultDataSet.Tables[0].Rows)
                {
                    try
                    {
                        String info = dataRow["LDTDetailValue"] == DBNull.Value ? string.Empty : (String)dataRow["LDTDetailValue"];
                        switch (pLDTDetailType)
                        {
                            case LDTDetail.Type.SampleSpecs:
                                pResult.AddSampleSpec(info);
                                break;
                            case LDTDetail.Type.ReferenceValueDescription:
                                pResult.AddReferenceValueDescription(info);
                                break;
                            case LDTDetail.Type.ResultDescription:
                                pResult.AddResultDescription(info);
                                break;
                            case LDTDetail.Type.TestInformation:
                                pResult.AddTestInfo(info);
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new LabLoadException(SR.LoadException_SQLException, ex);
                    }
                }
            }
        }

        /// <summary>
        /// Inserts one detail row and keeps the returned key on the detail object.
        /// </summary>
        private void SaveLDTDetail(LDTDetail pDetail)
        {
            if (pDetail == null)
            {
                throw new ArgumentNullException("pDetail");
            }

            _Context.CheckRequiredTransaction();

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spSaveLDTDetail))
            {
                try
                {
                    AddLDTDetailParameters(wrapper, pDetail);
                    pDetail.LDTDetailsID = Convert.ToInt64(_Context.ExecuteScalar(wrapper));
                }
                catch (SqlException sqlExcep)
                {
                    throw new LabSaveException(SR.SaveException_SQLException, sqlExcep);
                }
                catch (InvalidOperationException invOpExcep)
                {
                    throw new LabSaveException(SR.InternalException, invOpExcep);
                }
            }
        }

        private void AddLDTDetailParameters(DBCommandWrapper wrapper, LDTDetail pDetail)
        {
            // The type is sent by its enum name, the string LoadLDTDetailList sends.
            wrapper.AddInParameter("LDTDetailType", DbType.String, pDetail.LDTDetailType.ToString());
            wrapper.AddInParameter("LDTDetailValue", DbType.String, pDetail.LDTDetailValue);
            wrapper.AddInParameter("ReferenceObjectID", DbType.String, pDetail.ReferenceObjectID);
        }

        /// <summary>
        /// Loads the fee numbers stored for one result; ResultID must be set.
        /// </summary>
        private void LoadGebuehrennummerList(Result pResult)
        {
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spLoadGebuehrennummerList))
            {
                wrapper.AddInParameter("ResultID", DbType.Int64, pResult.ResultID.Value);
                DataSet gnrDataSet = _Context.ExecuteDataSet(wrapper);
                Gebuehrennummer gnr;
                foreach (DataRow dataRow in gnrDataSet.Tables[0].Rows)
                {
                    try
                    {
                        gnr = null;
                        SetGebuehrennummerDataAttributes(dataRow, ref gnr);
                        pResult.AddGebuehrennummer(gnr);
                    }
                    catch (Exception ex)
                    {
                        throw new LabLoadException(SR.LoadException_SQLException, ex);
                    }
                }
            }
        }


        /// <summary>
        /// Id and ResultID are required; IsAccounted defaults to false and LeistungID to no value
        /// when NULL.
        /// </summary>
        private void SetGebuehrennummerDataAttributes(DataRow pDataRow, ref Gebuehrennummer pGebuehrennummer)
        {
            if (pGebuehrennummer == null)
            {
                pGebuehrennummer = new Gebuehrennummer();
            }

            pGebuehrennummer.GebuehrennummerID = (Int64)pDataRow["GebuehrennummerID"];
            pGebuehrennummer.ResultID = (Int64)pDataRow["ResultID"];
            pGebuehrennummer.GNR = pDataRow["GNR"] == DBNull.Value ? string.Empty : (String)pDataRow["GNR"];
            pGebuehrennummer.CostsInCent = pDataRow["CostsInCent"] == DBNull.Value ? string.Empty : (String)pDataRow["CostsInCent"];
            pGebuehrennummer.TestType = pDataRow["TestType"] == DBNull.Value ? string.Empty : (String)pDataRow["TestType"];
            pGebuehrennummer.Multiplicator = pDataRow["Multiplicator"] == DBNull.Value ? string.Empty : (String)pDataRow["Multiplicator"];
            pGebuehrennummer.ExplanatoryStatement = pDataRow["ExplanatoryStatement"] == DBNull.Value ? string.Empty : (String)pDataRow["ExplanatoryStatement"];
            pGebuehrennummer.IsAccounted = pDataRow["IsAccounted"] == DBNull.Value ? false : ((Boolean)pDataRow["IsAccounted"]);
            pGebuehrennummer.LeistungID = pDataRow["LeistungID"] == DBNull.Value ? new Nullable<Int64>() : (Int64)pDataRow["LeistungID"];
        }

        /// <summary>
        /// Chooses update or insert by whether GebuehrennummerID is set; an insert writes the new
        /// key back, so a second call for the same object updates.
        /// </summary>
        private void SaveGebuehrennummer(Gebuehrennummer pGebuehrennummer)
        {
            if (pGebuehrennummer == null)
            {
                throw new ArgumentNullException("pGebuehrennummer");
            }

            _Context.CheckRequiredTransaction();

            if (pGebuehrennummer.GebuehrennummerID.HasValue)
            {
                using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spUpdateGebuehrennummer))
                {
                    try
                    {
                        AddGebuehrennummerParameters(wrapper, pGebuehrennummer);
                        wrapper.AddInParameter("GebuehrennummerID", DbType.Int64, pGebuehrennummer.GebuehrennummerID);
                        _Context.ExecuteNonQuery(wrapper);
                    }
                    catch (SqlException sqlExcep)
                    {
                        throw new LabSaveException(SR.SaveException_SQLException, sqlExcep);
                    }
                    catch (InvalidOperationException invOpExcep)
                    {
                        throw new LabSaveException(SR.InternalException, invOpExcep);
                    }
                }
            }
            else
            {
                using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spSaveGebuehrennummer))
                {
                    try
                    {
                        AddGebuehrennummerParameters(wrapper, pGebuehrennummer);
                        pGebuehrennummer.GebuehrennummerID = Convert.ToInt64(_Context.ExecuteScalar(wrapper));
                    }
                    catch (SqlException sqlExcep)
                    {
                        throw new LabSaveException(SR.SaveException_SQLException, sqlExcep);
                    }
                    catch (InvalidOperationException invOpExcep)
                    {
                        throw new LabSaveException(SR.InternalException, invOpExcep);
                    }
                }
            }
        }

        /// <summary>
        /// Builds, but does not save, a PHR entry for a service; the caller hands it to
        /// InsertLeistungAndPhrEntry. The entry is dated with the service date and tagged with the
        /// current user and with the cost center and care provider passed in from the order.
        /// </summary>
        private PatientRecordEntry CreatePhrEntryFromLeistung(Leistung leistung, Patient patient, Int64 costCenterID, Int64 careProviderID)
        {
            PatientRecordEntry lPhrEntry = null;
            EntryTypeDataAccess lPhrEntryTypeDac = new EntryTypeDataAccess(_Context);
            LeistungRecordEntryDetail lLeistungPhrEntry = new LeistungRecordEntryDetail();
            EntryType leistungType = lPhrEntryTypeDac.GetEntryTypeBySystemEntryType(SystemEntryType.LeistungsDetail);

            lLeistungPhrEntry.AssignedLeistung = leistung;

            Int64 patientId = patient.PatientID;

            // create empty entry
            lPhrEntry = EntryDetailFactory.CreateEmptyEntry(patientId, leistung.Date, leistungType);
            lPhrEntry.UserId = World.Instance.CurrentUser.ID;
            lPhrEntry.EntryDetail = lLeistungPhrEntry;
            // Refer to the cost center of the finding line
            lPhrEntry.CostCenterId = costCenterID;
            // Refer to the care provider of the finding line
            lPhrEntry.CareProviderId = careProviderID;
            // Abrechnung des importierten Laborbefundes darf initial nicht auf abgerechnet stehen.
            lPhrEntry.AccountingMode = AccountingMode.None;

            return lPhrEntry;
        }
        /// <summary>
        /// LeistungID is taken from the attached Leistung object, not from the fee number's own
        /// LeistungID, and is sent as NULL unless that object has a positive id.
        /// </summary>
        private void AddGebuehrennummerParameters(DBCommandWrapper wrapper, Gebuehrennummer pGebuehrennummer)
        {
            wrapper.AddInParameter("CostsInCent", DbType.String, pGebuehrennummer.CostsInCent);
            wrapper.AddInParameter("GNR", DbType.String, pGebuehrennummer.GNR);
            wrapper.AddInParameter("ExplanatoryStatement", DbType.String, pGebuehrennummer.ExplanatoryStatement);
            wrapper.AddInParameter("Multiplicator", DbType.String, pGebuehrennummer.Multiplicator);
            wrapper.AddInParameter("ResultID", DbType.Int64, pGebuehrennummer.ResultID);
            wrapper.AddInParameter("TestType", DbType.String, pGebuehrennummer.TestType);
            wrapper.AddInParameter("IsAccounted", DbType.Boolean, pGebuehrennummer.IsAccounted);
            if (pGebuehrennummer.Leistung != null && pGebuehrennummer.Leistung.LeistungId > 0)
            {
                wrapper.AddInParameter("LeistungID", DbType.Int64, pGebuehrennummer.Leistung.LeistungId);
            }
            else
            {
                wrapper.AddInParameter("LeistungID", DbType.Int64, null);
            }
        }

        /// <summary>
        /// Creates or refreshes the PHR entry that stands for an order; the order's OrderID must be
        /// set.
        /// </summary>
        private void SavePatientRecordEntry(Order pOrder)
        {
            EntryTypeDataAccess lPhrEntryTypeDac = new EntryTypeDataAccess(_Context);
            PatientRecordEntryDataAccess lPhrDac = new PatientRecordEntryDataAccess(_Context);
            PatientRecordEntry patientRecordEntry = null;

            // phr eintrag der zum Zeitpunkt auf den aktuellen Order bezüglich der im Order angegebenen Patient gelegt wird bereits vorhanden?
            // Der Check ist wichtig, denn möglicherweise wurde der Patientent vom den MKS verschoben nachdem die Leistung angelegt wurde.
            // In dem Fall muss der Kontakt auf den neuen Patieten umgelegt werden, damit sie auch den Schein verliert und sich ein neuer bilden kann.
            patientRecordEntry = lPhrDac.GetPatientRecordEntryByIdEntryDetail(pOrder.OrderID.Value, SystemEntryType.LaborauftragsDetail);
            // The existing entry is reused only when it belongs to the order's current patient;
            // otherwise a new entry is built, and any older entry is left as it is.
            if (patientRecordEntry != null && pOrder.Patient != null && patientRecordEntry.PatientId == pOrder.Patient.PatientID)
            {
                // aktualisiere nur den Eintrag
            }
            else
            {
            
                // create empty entry
                patientRecordEntry = new PatientRecordEntry();
                patientRecordEntry.EntryType = lPhrEntryTypeDac.GetEntryTypeBySystemEntryType(SystemEntryType.LaborauftragsDetail);
                patientRecordEntry.PatientId = pOrder.Patient.PatientID;
                // Refer to the cost center of the finding
                patientRecordEntry.CostCenterId = pOrder.CostCenterID;
                // Refer to the care provider of the finding
                patientRecordEntry.CareProviderId = pOrder.CareProviderID;
                patientRecordEntry.ThirdPartyId = string.Empty;
            }

            // Bind the order information
            patientRecordEntry.EntryDetail = pOrder;
            // TimeInserted is the latest finding date of the order: findings dated five days and
            // two days ago give the date two days ago; with no findings, or only MinValue dates,
            // it is the current time.
            DateTime date = DateTime.MinValue;
            if (pOrder.FindingList != null && pOrder.FindingList.Count > 0)
            {                
                foreach (Finding f in pOrder.FindingList)
                    if (f.FindingDateAsDate > date) date = f.FindingDateAsDate;
            }
            if (date.Equals(DateTime.MinValue)) date = DateTime.Now;
            patientRecordEntry.TimeInserted = date;
            patientRecordEntry.UserId = World.Instance.CurrentUser.ID; ;
            lPhrDac.SaveEntry(patientRecordEntry);
        }

        private void DeleteObsoleteFindings(Order pOrder)
        {
            //Iteriere über alle Findings
            for (int i = 0; i< pOrder.FindingList.Count; i++)
            {
                Finding finding = pOrder.FindingList[i];
                // überspringe die eigentlichen Befunde
                if (finding.FindingType.Equals(FindingType.LaborFindings) ||
                    finding.FindingType.Equals(FindingType.Mikrobiologie) ||
                    finding.FindingType.Equals(FindingType.Misc))
                {
                    continue;
                }

                // lösche alle anderen Findings
                DeleteFinding(null, finding, pOrder.Schein.Accounted);
                pOrder.RemoveFinding(finding);
              
            }
        }

        /// <summary>
        /// The Satzart selects the lab type to look for in pLabs: 8201 and 8203 use
        /// External_LGPKrebs, 8202 External_MB, 8204 Internal; Find returns the first matching lab
        /// or null.
        /// </summary>
        private void MapFindingToOrder(Finding pFinding, String pCustomerNo, List<Laboratory> pLabs)
        {
            Laboratory lab = null;
            switch (pFinding.Satzart)
            {
                case 8201:
                    lab = pLabs.Find(p => p.LabType.Equals(LabType.External_LGPKrebs));
                    break;
                
                case 8202:  
                    lab = pLabs.Find(p => p.LabType.Equals(LabType.External_MB));
                    break;
                
                case 8203:
                    lab = pLabs.Find(p => p.LabType.Equals(LabType.External_LGPKrebs));
                    break;

                case 8204:    
                    lab = pLabs.Find(p => p.LabType.Equals(LabType.Internal));
                    break;
                
                default:
                    throw new LabSaveException(SR.UnknownSatzart);
            }
            // With no lab of that type, Laboratory is null and the mapping state stays as it was,
            // since no order lookup runs.
            pFinding.Laboratory = lab;

            if (lab != null)
            switch (pFinding.Satzart)
            {
                case 8201:
                    MapAnyOtherBericht(pFinding, pCustomerNo, lab.LabID.Value);
                    break;
                    
                case 8202:
                    MapLaborgemeinschaftBericht(pFinding, pCustomerNo, lab.LabID.Value);   
                    break;
                
                case 8203:
                    MapAnyOtherBericht(pFinding, pCustomerNo, lab.LabID.Value);        
                    break;

                case 8204:
                    MapAnyOtherBericht(pFinding, pCustomerNo, lab.LabID.Value);       
                    break;
                
                default:
                    throw new LabSaveException(SR.UnknownSatzart);
            }            
        }

        /// <summary>
        /// Mappt einen Befund einer Kooperation (Laborbefund Satzart 8202)
        /// </summary>
        /// <param name="pFinding">Finding</param>
        /// <param name="pCustomerNo">CustomerNo</param>
        private void MapLaborgemeinschaftBericht(Finding pFinding, String pCustomerNo, Int64 pLabID)
        {
            // Matches by customer number, AnforderungsIdent, the finding's order date and lab;
            // LoadOrderByCustomerNo returns an order only on exactly one hit, so several hits end
            // as UnknownOrder.
            DateTime lJoinFindingDate = pFinding.OrderDateAsDate;

            // get the matching order in the database
            Order lAuftrag = LoadOrderByCustomerNo(pCustomerNo, pFinding.AnforderungsIdent, lJoinFindingDate, pLabID);
            if (lAuftrag != null)
            {
                pFinding.Order = lAuftrag;
                pFinding.CurrentMappingState = MappingState.AutomaticallyMapped;
            }
            else
            {
                pFinding.CurrentMappingState = MappingState.UnknownOrder;
            }
        }    
        
        /// <summary>
        /// Mappt einen Befund (Satzart 8201 und 8203 und 8204). 
        /// </summary>
        /// <param name="pFinding">Finding</param>
        /// <param name="pCustomerNo">CustomerNo</param>
        private void MapAnyOtherBericht(Finding pFinding, String pCustomerNo, Int64 pLabID)
        {
            // The customer-number match is tried first when an AnforderungsIdent exists; any
            // result other than AutomaticallyMapped, including UnknownOrder from that try, falls
            // through to the name match.
            if (!string.IsNullOrEmpty(pFinding.AnforderungsIdent))
            {
                MapLaborgemeinschaftBericht(pFinding, pCustomerNo, pLabID);
            }
            
            if (!pFinding.CurrentMappingState.Equals(MappingState.AutomaticallyMapped))
            {            
                // Family name, first name, birth date and order date from the finding drive the
                // second lookup, which again accepts only a single matching order.
                SpecialistFinding lmFinding = (SpecialistFinding)pFinding;

                // get the matching order in the database
                Order lAuftrag = LoadOrderByPatientName(lmFinding.PatientFamilyName,
                                                        lmFinding.PatientFirstName,
                                                        lmFinding.PatientBirthDate,
                                                        lmFinding.OrderDateAsDate, pLabID);
                if (lAuftrag != null)
                {
                    lmFinding.Order = lAuftrag;
                    lmFinding.CurrentMappingState = MappingState.AutomaticallyMapped;
                }
                else
                {
                    lmFinding.CurrentMappingState = MappingState.UnknownPatient;
                }
            }         
        }

        /// <summary>
        /// Gibt true zurück, wenn der datumsbereinigte Schein zur Leistung vorhanden ist
        /// </summary>
        /// <param name="pFinding">Laborbefund</param>
        /// <param name="pOrderID">Order ID des Laborauftrags</param>
        private Boolean HasMatchingSchein(Finding pFinding, Int64 pOrderID)
        {
            Boolean lMatchFound = true;

            // Nur für Kontraktleistung Checken
            if (8202 == pFinding.Satzart &&
                (FindingType.Mikrobiologie == pFinding.FindingType || FindingType.Misc == pFinding.FindingType))
            {
                // nur für Leistung checken
                if (0 < pFinding.NumberOfGNR)
                {
                    lMatchFound = false;
                    Schein[] lScheine;

                    Order lmOrder = LoadOrder(pOrderID);
                    
                    if (lmOrder.Schein == null)
                    {
                        ScheinDataAccess dScheinDataAccess = new ScheinDataAccess(_Context);
                        lScheine = dScheinDataAccess.GetNonAccountedScheineByPatient(
                            lmOrder.Patient.PatientID, false).ToArray();
                    }
                    else
                    {                        
                        lScheine = new Schein[1] { lmOrder.Schein };                        
                    }

                    // gehe alle Scheine des Patienten durch
                    foreach (Schein schein in lScheine)
                    {
                        // einarztiger Hausarzt - Schein (EBM-BMV)
                        if ("K" == pFinding.Abrechnungstyp)
                        {
                            // es gibt für die Zukunftsabrechnung jetzt auch die Scheinart Privatüberweisung!!!! und nicht mehr nur Privatrezept
                            if ((ScheinType.Primärschein == schein.ScheinType
                                || ScheinType.Überweisungsschein == schein.ScheinType
                                || ScheinType.Privatüberweisungsschein == schein.ScheinType
                                )
                                || ScheinType.Zukunftsabrechnung == schein.ScheinType
                                )
                            {
                                // Schein muss noch nicht abgerechnet worden sein
                                if (false == schein.Accounted)
                                {
                                    lMatchFound = true;
                                    break;
                                }
                            }
                        }

                        // Privatrezept/Sonstige bzw. Individualvertrag
                        if ("P" == pFinding.Abrechnungstyp || "I" == pFinding.Abrechnungstyp)
                        {
                            if (ScheinType.PrivatRezept == schein.ScheinType)
                            {
                                // Schein muss noch nicht abgerechnet worden sein
                                if (false == schein.Accounted)
                                {
                                    lMatchFound = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            return lMatchFound;

        }

        /// <summary>
        /// Loads an order providing customer number, request code, order date and lab.
        /// </summary>
        /// <param name="pCustomerNo">CustomerNo</param>
        /// <param name="pAnforderungsIdent">AnforderungsIdent</param>
        /// <param name="pOrderDate">OrderDate</param>
        /// <param name="pLabID">LabID</param>
        /// <returns>The matching order, or null if there is not exactly one.</returns>
        private Order LoadOrderByCustomerNo(String pCustomerNo, String pAnforderungsIdent, DateTime pOrderDate, Int64 pLabID)
        {
            Order lOrder = null;
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spLoadOrderByCustomerNo))
            {
                try
                {
                    wrapper.AddInParameter("CustomerNo", DbType.String, pCustomerNo);
                    wrapper.AddInParameter("AnforderungsIdent", DbType.String, pAnforderungsIdent);
                    // OrderDate is sent as DbType.Date, so only the day part takes part in the
                    // match.
                    wrapper.AddInParameter("OrderDate", DbType.Date, pOrderDate);
                    wrapper.AddInParameter("LabID", DbType.Int64, pLabID);
                    
                    DataSet labDataSet = _Context.ExecuteDataSet(wrapper);
                    // only offer the lab importer to assign laborfindings that match by customer id, 
                    // if there is exactly one matching order.
                    // duplicate orders must be resolved manually by naming the patient.
                    if (1 == labDataSet.Tables[0].Rows.Count)
                    {
                        DataRow dataRow = labDataSet.Tables[0].Rows[0];   
                        // A matched row is expanded into a full order, findings included.
                        SetOrderDataAttributes(dataRow, ref lOrder);
                        return lOrder;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (SqlException sqlExcep)
                {
                    throw new LabLoadException(SR.LoadException_SQLException, sqlExcep);
                }
                catch (InvalidOperationException invOpExcep)
                {
                    throw new LabLoadException(SR.InternalException, invOpExcep);
                }
            }
        }
        
        /// <summary>
        /// Loads an order providing LastName, FirstName, BirthDate and Date.
        /// </summary>
        /// <param name="pLastName">LastName</param>
        /// <param name="pFirstName">FirstName</param>
        /// <param name="pBirthDate">BirthDate</param>
        /// <param name="pOrderDate">OrderDate</param>
        /// <param name="pLabID">LabID</param>
        /// <returns>The matching order, or null if there is not exactly one.</returns>
        private Order LoadOrderByPatientName(String pLastName, String pFirstName, String pBirthDate, DateTime pOrderDate, Int64 pLabID)
        {
            Order lOrder = null;
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_spLoadOrderByPatientName))
            {
                try
                {
                    wrapper.AddInParameter("LastName", DbType.String, pLastName);
                    wrapper.AddInParameter("FirstName", DbType.String, pFirstName);
                    wrapper.AddInParameter("BirthDate", DbType.String, pBirthDate);
                    wrapper.AddInParameter("OrderDate", DbType.Date, pOrderDate);
                    wrapper.AddInParameter("LabID", DbType.Int64, pLabID);
                    DataSet labDataSet = _Context.ExecuteDataSet(wrapper);
                    // Zero or several matches both give null, which leaves the finding as
                    // UnknownPatient.
                    if (1 == labDataSet.Tables[0].Rows.Count)
                    {
                        DataRow dataRow = labDataSet.Tables[0].Rows[0];
                        SetOrderDataAttributes(dataRow, ref lOrder);
                        return lOrder;
                    }
                    else
                    {
                        return null;
                    }                    
                }
                catch (SqlException sqlExcep)
                {
                    throw new LabLoadException(SR.LoadException_SQLException, sqlExcep);
                }
                catch (InvalidOperationException invOpExcep)
                {
                    throw new LabLoadException(SR.InternalException, invOpExcep);
                }
            }
        }

        /// <summary>
        /// Names of the stored procedures behind each operation; the Save constants for findings,
        /// results, LDT details and fee numbers name insert procedures.
        /// </summary>
        private static readonly String _spLoadLab = "Lab_LoadLab";
        private static readonly String _spLoadLabList = "Lab_LoadLabList";
        private static readonly String _spSaveLab = "Lab_SaveLab";
        private static readonly String _spUpdateLab = "Lab_UpdateLab";
        private static readonly String _spDeleteLab = "Lab_DeleteLab";

        private static readonly String _spLoadLabListForCostCenter = "Lab_LoadLabListForCostCenter";

        private static readonly String _spLoadCooperationList = "Lab_LoadCooperationList";
        private static readonly String _spSaveCooperation = "Lab_SaveCooperation";
        private static readonly String _spUpdateCooperation = "Lab_UpdateCooperation";
        private static readonly String _spDeleteCooperation = "Lab_DeleteCooperation";
        private static readonly String _spCheckForCooperation = "Lab_CheckForCooperation";

        private static readonly String _spLoadOrder = "Lab_LoadOrder";
        private static readonly String _spLoadOrderByCustomerNo = "Lab_LoadOrderByCustomerNo";
        private static readonly String _spLoadOrderByPatientName = "Lab_LoadOrderByPatientName";
        private static readonly String _spLoadOrderList = "Lab_LoadOrderList";
        private static readonly String _spLoadOldestOrder = "Lab_LoadOldestOrder";
        private static readonly String _spSaveOrder = "Lab_SaveOrder";
        private static readonly String _spUpdateOrder = "Lab_UpdateOrder";
        private static readonly String _spDeleteOrder = "Lab_DeleteOrder";
        private static readonly String _spGetLabSlip = "Lab_GetLabSlip";

        private static readonly String _spLoadFinding = "Lab_LoadFinding";
        private static readonly String _spHasLabFindings = "Lab_HasLabFindings";
        private static readonly String _spSaveFinding = "Lab_InsertFinding";
        private static readonly String _spUpdateFinding = "Lab_UpdateFinding";
        private static readonly String _spDeleteFinding = "Lab_DeleteFinding";
        private static readonly String _spLoadUnmappedFindingList = "Lab_LoadUnmappedFindingList";
        private static readonly String _spLoadFindingList = "Lab_LoadFindingList";
        private static readonly String _spGetImportDates = "Lab_GetImportDates";
        private static readonly String _spLoadFindingListForOrder = "Lab_LoadFindingListForOrder";

        private static readonly String _spLoadResultList = "Lab_LoadResultList";
        private static readonly String _spLoadResult = "Lab_LoadResult";
        private static readonly String _spSaveResult = "Lab_InsertResult";
        private static readonly String _spUpdateResult = "Lab_UpdateResult";

        private static readonly String _spLoadLDTDetailList = "Lab_LoadLDTDetailList";
        private static readonly String _spSaveLDTDetail = "Lab_InsertLDTDetails";

        private static readonly String _spLoadGebuehrennummerList = "Lab_LoadGebuehrennummerList";
        private static readonly String _spSaveGebuehrennummer = "Lab_InsertGebuehrennummer";
        private static readonly String _spUpdateGebuehrennummer = "Lab_UpdateGebuehrennummer";
        
        private static readonly String _spLoadAllTestIdents = "Lab_LoadAllTestIdents";
        
        private static readonly String _spLoadLaboratoryTestIdents = "Lab_LoadLaboratoryTestIdents";
        private static readonly String _spSaveLaboratoryTestIdents = "Lab_SaveLaboratoryTestIdents";
        private static readonly String _spDeleteLaboratoryTestIdents = "Lab_DeleteLaboratoryTestIdents";

        /// <summary>
        /// The only instance state: set once in the constructor and shared by every call, including
        /// the other data access objects built inside methods, which are given this same context.
        /// </summary>
        private DbContext _Context;
    }
}
