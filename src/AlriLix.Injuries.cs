/*
 * Creates, reads and updates injury records through SQL Server stored procedures, and returns
 * every result as a ListInjuryWeb envelope that CommonUtils.WriteJson turns into a Stream. Each
 * method opens a connection from the shared Connectionstring, fills a DataSet through a
 * SqlDataAdapter, and maps result rows into InjuryWeb or InjuryLocations objects. INSERTINJURIES
 * and UPDATEINJURIES run in two stages: they first write the injury header, and only if the first
 * result table's ERRORSTATUS reads "PSUCCESS" do they call a description procedure once for each
 * entry in lstInjuryLocations. FETCHINJURIESDETAILS reads an injury together with its location
 * rows, and UPDATEINJURYWEB updates one injury in a single call. An exception inside a method's
 * outer try becomes Status false, with the exception text as Message.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;
using System.IO;
using System.Data.SqlClient;
using System.Data;
using ALRILIX.DataContract;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        #region InjuryDetails
        /// <summary>
        /// Adds one injury header and then one location row for each item in lstInjuryLocations. A
        /// request with no locations writes nothing at all. A null lstInjuryLocations makes the
        /// Count check throw NullReferenceException, which the outer catch reports as Status false
        /// with that exception's message.
        /// </summary>
        public Stream INSERTINJURIES(InjuryWeb _InjuryWeb)
        {
            // Envelope sent back to the caller. Status and Message are set only on the branches
            // below, so a path that sets neither returns whatever values a new ListInjuryWeb
            // starts with.
            ListInjuryWeb _lstInjuryWeb = new ListInjuryWeb();
            List<InjuryWeb> lstInjuryWeb = new List<InjuryWeb>();
            try
            {
                // This guard means the header is never inserted without at least one location. An
                // empty list skips the database entirely and is reported as Status true with
                // "Injury list is empty".
                if (_InjuryWeb.lstInjuryLocations.Count != 0)
                {
                    using (SqlConnection conn = new SqlConnection(Connectionstring))
                    {
                        SqlCommand cmd = new SqlCommand("AGAPT_INJURIES_INSERT", conn);
                        SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                        // A CommandTimeout of 0 lets the procedure run with no time limit instead
                        // of the SqlCommand default.
                        cmd.CommandTimeout = 0;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _InjuryWeb.ClientCode;
                        cmd.Parameters.Add("@GAMECODE", SqlDbType.NVarChar).Value = _InjuryWeb.GameCode;
                        cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = _InjuryWeb.TeamCode;
                        cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = _InjuryWeb.PlayerCode;
                        // DateOfAssessment is a string (the same property receives MM/dd/yyyy text
                        // further down), so SqlClient must convert it to SmallDateTime when the
                        // command runs. Text that cannot be read as a date, or that falls outside
                        // SmallDateTime's range, makes Fill throw, and the outer catch reports it.
                        cmd.Parameters.Add("@DATEOFASSESSMENT", SqlDbType.SmallDateTime).Value = _InjuryWeb.DateOfAssessment;
                        cmd.Parameters.Add("@ONSETDATE", SqlDbType.SmallDateTime).Value = _InjuryWeb.OnSetDate;
                        cmd.Parameters.Add("@ONSETTYPE", SqlDbType.NVarChar).Value = _InjuryWeb.OnSetType;
                        cmd.Parameters.Add("@INJURYNAME", SqlDbType.NVarChar).Value = _InjuryWeb.InjuryName;
                        cmd.Parameters.Add("@CHIEFCOMPLIANT", SqlDbType.NVarChar).Value = _InjuryWeb.ChiefCompliant;
                        cmd.Parameters.Add("@VAS", SqlDbType.NVarChar).Value = _InjuryWeb.Vas;
                        cmd.Parameters.Add("@INJURYOCCURANCECODE", SqlDbType.NVarChar).Value = _InjuryWeb.InjuaryOccuranceCode;
                        cmd.Parameters.Add("@INJURYOCCURANCESUBCODE", SqlDbType.NVarChar).Value = _InjuryWeb.InjuaryOccuranceSubCode;
                        cmd.Parameters.Add("@INJURYSITECODE", SqlDbType.NVarChar).Value = _InjuryWeb.InjurySiteCode;
                        cmd.Parameters.Add("@INJURYTYPECODE", SqlDbType.NVarChar).Value = _InjuryWeb.InjuryTypeCode;
                        cmd.Parameters.Add("@INJURYCAUSECODE", SqlDbType.NVarChar).Value = _InjuryWeb.InjuryCauseCode;
                        cmd.Parameters.Add("@EXPERTOPTIONTAKENCODE", SqlDbType.NVarChar).Value = _InjuryWeb.ExpertOptionTakenCode;
                        cmd.Parameters.Add("@XRAYS", SqlDbType.NVarChar).Value = _InjuryWeb.XRaysName;
                        cmd.Parameters.Add("@CTSCANS", SqlDbType.NVarChar).Value = _InjuryWeb.CTScansName;
                        cmd.Parameters.Add("@MRISCANS", SqlDbType.NVarChar).Value = _InjuryWeb.MriScansName;
                        cmd.Parameters.Add("@BLOODTEST", SqlDbType.NVarChar).Value = _InjuryWeb.BloodTestName;
                        cmd.Parameters.Add("@EXPECTEDDATEOFRECOVERY", SqlDbType.Date).Value = _InjuryWeb.ExpectedDateOfRecovery;
                        cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = _InjuryWeb.CreatedBy;
                        // Fill opens the closed connection for the call and closes it afterwards.
                        // The procedure's result sets land in ds.Tables in the order they are
                        // returned. Table 0 must carry ERRORSTATUS and the new INJURYCODE, and
                        // table 1 the injury rows that are mapped below.
                        DataSet ds = new DataSet();
                        adapter.Fill(ds);
                        conn.Close();
                        if (ds != null)
                        {
                            // When table 0 has no rows, neither the success branch nor the failure
                            // branch runs, so Status and Message are left untouched, yet table 1
                            // is still read below.
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                // Only the exact text "PSUCCESS" counts as success. Any other
                                // status marks the insert as failed, and the location rows are not
                                // written.
                                if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "PSUCCESS")
                                {
                                    // This inner catch hides the exception text behind "Injury Not
                                    // inserted". Nothing here wraps the header call and the
                                    // location calls in a transaction, so the header and any
                                    // locations already written stay in place when a later
                                    // location call fails.
                                    try
                                    {
                                        // Makes one procedure call per location. For example, a
                                        // list of three locations gives three calls, all tied to
                                        // the same INJURYCODE.
                                        for (int i = 0; i < _InjuryWeb.lstInjuryLocations.Count; i++)
                                        {
                                            using (SqlConnection conn1 = new SqlConnection(Connectionstring))
                                            {
                                                SqlCommand cmd1 = new SqlCommand("AGAPT_INJURIESDESCRIPTION_INSERT", conn1);
                                                SqlDataAdapter adapter1 = new SqlDataAdapter(cmd1);
                                                cmd1.CommandTimeout = 0;
                                                cmd1.CommandType = CommandType.StoredProcedure;
                                                cmd1.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _InjuryWeb.ClientCode;
                                                cmd1.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = _InjuryWeb.TeamCode;
                                                cmd1.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = _InjuryWeb.PlayerCode;
                                                // The injury code produced by the header insert is
                                                // read from row 0 of table 0. This is what links
                                                // each location row to the injury that was just
                                                // created.
                                                cmd1.Parameters.Add("@INJURYCODE", SqlDbType.NVarChar).Value = ds.Tables[0].Rows[0]["INJURYCODE"].ToString();
                                                cmd1.Parameters.Add("@INJURYLOCATIONCODE", SqlDbType.NVarChar).Value = _InjuryWeb.lstInjuryLocations[i].InjuryLocationCode.ToString();
                                                // The location item's InjurySiteCode is sent as
                                                // @INJURYSIDECODE. FETCHINJURIESDETAILS maps the
                                                // INJURYSIDECODE column back into InjurySiteCode, so
                                                // both directions use the same pairing.
                                                cmd1.Parameters.Add("@INJURYSIDECODE", SqlDbType.NVarChar).Value = _InjuryWeb.lstInjuryLocations[i].InjurySiteCode.ToString();
                                                cmd1.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = _InjuryWeb.CreatedBy;
                                                DataSet ds1 = new DataSet();
                                                // ds1 is filled but never read, so the description
                                                // procedure's own result is not checked. Only a
                                                // thrown exception counts as a failed location
                                                // insert.
                                                adapter1.Fill(ds1);
                                                conn1.Close();
                                            }
                                        }
                                        _lstInjuryWeb.Status = true;
                                        _lstInjuryWeb.Message = "Success";
                                    }
                                    catch (Exception ex)
                                    {
                                        _lstInjuryWeb.Status = false;
                                        _lstInjuryWeb.Message = "Injury Not inserted";
                                    }
                                }
                                else
                                {
                                    _lstInjuryWeb.Status = false;
                                    _lstInjuryWeb.Message = "Injury Not inserted";
                                }
                            }
                        }
                        // Table 1 is read whatever the status was, so the procedure must return a
                        // second result set even when it reports failure. Without it, Tables[1]
                        // throws and the outer catch replaces any earlier Message.
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            InjuryWeb _injuryweb = new InjuryWeb();
                            _injuryweb.InjuryCode = dr["INJURYCODE"].ToString();
                            _injuryweb.GameCode = dr["GAMECODE"].ToString();
                            _injuryweb.TeamCode = dr["TEAMCODE"].ToString();
                            _injuryweb.PlayerCode = dr["PLAYERCODE"].ToString();
                            _injuryweb.PlayerName = dr["PLAYERNAME"].ToString();
                            // The date is converted to text, parsed back with Convert.ToDateTime,
                            // and formatted as month/day/year. A NULL column becomes "", which
                            // Convert.ToDateTime rejects, so DATEOFASSESSMENT and ONSETDATE must
                            // never be NULL. The "/" in the format is replaced by the current
                            // culture's date separator.
                            _injuryweb.DateOfAssessment = Convert.ToDateTime(dr["DATEOFASSESSMENT"].ToString()).ToString("MM/dd/yyyy");
                            _injuryweb.OnSetDate = Convert.ToDateTime(dr["ONSETDATE"].ToString()).ToString("MM/dd/yyyy");
                            _injuryweb.OnSetType = dr["ONSETTYPE"].ToString();
                            _injuryweb.InjuryName = dr["INJURYNAME"].ToString();
                            _injuryweb.ChiefCompliant = dr["CHIEFCOMPLIANT"].ToString();
                            _injuryweb.Vas = dr["VAS"].ToString();
                            _injuryweb.InjuaryOccuranceCode = dr["INJURYOCCURANCECODE"].ToString();
                            _injuryweb.InjuaryOccuranceSubCode = dr["INJURYOCCURANCESUBCODE"].ToString();
                            _injuryweb.InjuryLocationCode = dr["INJURYLOCATIONCODE"].ToString();
                            _injuryweb.InjuryLocationSubCode = dr["INJURYLOCATIONSUBCODE"].ToString();
                            _injuryweb.InjurySiteCode = dr["INJURYSITECODE"].ToString();
                            _injuryweb.InjurySideCode = dr["INJURYSIDECODE"].ToString();
                            _injuryweb.InjuryTypeCode = dr["INJURYTYPECODE"].ToString();
                            _injuryweb.InjuryCauseCode = dr["INJURYCAUSECODE"].ToString();
                            _injuryweb.ExpertOptionTakenCode = dr["EXPERTOPTIONTAKENCODE"].ToString();
                            _injuryweb.XRaysName = dr["XRAYS"].ToString();
                            _injuryweb.CTScansName = dr["CTSCANS"].ToString();
                            _injuryweb.CreatedBy = dr["CREATEDBY"].ToString();
                            _injuryweb.MriScansName = dr["MRISCANS"].ToString();
                            _injuryweb.BloodTestName = dr["BLOODTEST"].ToString();
                            // EXPECTEDDATEOFRECOVERY may be NULL. DBNull's text is "", so such
                            // rows get "" instead of a formatted date, and the parse is not
                            // attempted.
                            _injuryweb.ExpectedDateOfRecovery = string.IsNullOrEmpty(dr["EXPECTEDDATEOFRECOVERY"].ToString()) ? "" : Convert.ToDateTime(dr["EXPECTEDDATEOFRECOVERY"].ToString()).ToString("MM/dd/yyyy");
                            lstInjuryWeb.Add(_injuryweb);
                        }
                        // In this method Status becomes true only after the PSUCCESS branch has
                        // finished its location loop. This swaps the earlier "Success" for the raw
                        // ERRORSTATUS text from table 0.
                        if (_lstInjuryWeb.Status == true)
                        {
                            _lstInjuryWeb.Message = ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString();
                        }
                        // The table 1 rows are attached on both success and failure, so callers
                        // receive the injury list either way.
                        _lstInjuryWeb.InjuryWebs = lstInjuryWeb;

                    }
                }
                else
                {
                    _lstInjuryWeb.Status = true;
                    _lstInjuryWeb.Message = "Injury list is empty";
                }
            }
            catch (Exception ex)
            {
                // Covers connection failures, SQL errors, a missing result table or a bad date
                // conversion. None of them is rethrown, and the exception message goes to the
                // caller.
                _lstInjuryWeb.Status = false;
                _lstInjuryWeb.Message = ex.Message;
            }
            // The envelope is serialized to JSON and returned as the response stream.
            return CommonUtils.WriteJson(_lstInjuryWeb);
        }
        /// <summary>
        /// Reads one injury by client code and injury code. Table 0 supplies the injury rows and
        /// table 1 supplies its location rows. No rows found still counts as success, with empty
        /// lists.
        /// </summary>
        public Stream FETCHINJURIESDETAILS(InjuryWeb _InjuryWeb)
        {
            ListInjuryWeb _lstInjuryWeb = new ListInjuryWeb();
            List<InjuryWeb> lstInjuryWeb = new List<InjuryWeb>();
            List<InjuryLocations> lstInjuryLocations = new List<InjuryLocations>();
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_INJURIESDETAILS_FETCH", con);
                    SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _InjuryWeb.ClientCode;
                    cmd.Parameters.Add("@INJURYCODE", SqlDbType.NVarChar).Value = _InjuryWeb.InjuryCode;
                    DataSet ds = new DataSet();
                    adapter.Fill(ds);
                    con.Close();
                    if (ds != null)
                    {
                        // Each row of table 0 becomes one InjuryWeb. The mapping matches the one
                        // used by INSERTINJURIES, including the NULL handling for the recovery
                        // date.
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            InjuryWeb _InjuryWebs = new InjuryWeb();
                            _InjuryWebs.InjuryCode = dr["INJURYCODE"].ToString();
                            _InjuryWebs.GameCode = dr["GAMECODE"].ToString();
                            _InjuryWebs.TeamCode = dr["TEAMCODE"].ToString();
                            _InjuryWebs.PlayerCode = dr["PLAYERCODE"].ToString();
                            _InjuryWebs.PlayerName = dr["PLAYERNAME"].ToString();
                            // As in the insert path, DATEOFASSESSMENT and ONSETDATE must be
                            // non-NULL, because Convert.ToDateTime throws on the empty text of a
                            // DBNull.
                            _InjuryWebs.DateOfAssessment = Convert.ToDateTime(dr["DATEOFASSESSMENT"].ToString()).ToString("MM/dd/yyyy");
                            _InjuryWebs.OnSetDate = Convert.ToDateTime(dr["ONSETDATE"].ToString()).ToString("MM/dd/yyyy");
                            _InjuryWebs.OnSetType = dr["ONSETTYPE"].ToString();
                            _InjuryWebs.InjuryName = dr["INJURYNAME"].ToString();
                            _InjuryWebs.ChiefCompliant = dr["CHIEFCOMPLIANT"].ToString();
                            _InjuryWebs.Vas = dr["VAS"].ToString();
                            _InjuryWebs.InjuaryOccuranceCode = dr["INJURYOCCURANCECODE"].ToString();
                            _InjuryWebs.InjuaryOccuranceSubCode = dr["INJURYOCCURANCESUBCODE"].ToString();
                            _InjuryWebs.InjuryLocationCode = dr["INJURYLOCATIONCODE"].ToString();
                            _InjuryWebs.InjuryLocationSubCode = dr["INJURYLOCATIONSUBCODE"].ToString();
                            _InjuryWebs.InjurySiteCode = dr["INJURYSITECODE"].ToString();
                            _InjuryWebs.InjurySideCode = dr["INJURYSIDECODE"].ToString();
                            _InjuryWebs.InjuryTypeCode = dr["INJURYTYPECODE"].ToString();
                            _InjuryWebs.InjuryCauseCode = dr["INJURYCAUSECODE"].ToString();
                            _InjuryWebs.ExpertOptionTakenCode = dr["EXPERTOPTIONTAKENCODE"].ToString();
                            _InjuryWebs.XRaysName = dr["XRAYS"].ToString();
                            _InjuryWebs.CTScansName = dr["CTSCANS"].ToString();
                            _InjuryWebs.CreatedBy = dr["CREATEDBY"].ToString();
                            _InjuryWebs.MriScansName = dr["MRISCANS"].ToString();
                            _InjuryWebs.BloodTestName = dr["BLOODTEST"].ToString();
                            _InjuryWebs.ExpectedDateOfRecovery = string.IsNullOrEmpty(dr["EXPECTEDDATEOFRECOVERY"].ToString()) ? "" : Convert.ToDateTime(dr["EXPECTEDDATEOFRECOVERY"].ToString()).ToString("MM/dd/yyyy");
                            lstInjuryWeb.Add(_InjuryWebs);
                        }
                        // Each location row is read with only its code, location and side. The
                        // INJURYSIDECODE column is stored in InjurySiteCode, which mirrors how
                        // INSERTINJURIES and UPDATEINJURIES send that value.
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            InjuryLocations _InjuryLocations = new InjuryLocations();
                            _InjuryLocations.InjuryCode = dr["INJURYCODE"].ToString();
                            _InjuryLocations.InjuryLocationCode = dr["INJURYLOCATIONCODE"].ToString();
                            _InjuryLocations.InjurySiteCode = dr["INJURYSIDECODE"].ToString();
                            lstInjuryLocations.Add(_InjuryLocations);
                        }
                    }
                    // Status is true whenever both tables were read, even if they were empty. On
                    // success Message is left unset.
                    _lstInjuryWeb.Status = true;
                    _lstInjuryWeb.InjuryWebs = lstInjuryWeb;
                    _lstInjuryWeb.lstInjuryLocations = lstInjuryLocations;
                }
            }
            catch (Exception ex)
            {
                _lstInjuryWeb.Status = false;
                _lstInjuryWeb.Message = ex.Message;
            }
            return CommonUtils.WriteJson(_lstInjuryWeb);
        }
        /// <summary>
        /// Updates the injury header identified by the request's InjuryCode and then writes each
        /// location through the same description procedure used by INSERTINJURIES. As with insert,
        /// an empty location list skips every database call, including the header update.
        /// </summary>
        public Stream UPDATEINJURIES(InjuryWeb _InjuryWeb)
        {
            ListInjuryWeb _lstInjuryWeb = new ListInjuryWeb();
            List<InjuryWeb> lstInjuryWeb = new List<InjuryWeb>();
            try
            {
                if (_InjuryWeb.lstInjuryLocations.Count != 0)
                {
                    using (SqlConnection conn = new SqlConnection(Connectionstring))
                    {
                        SqlCommand cmd = new SqlCommand("AGAPT_INJURIES_UPDATE", conn);
                        SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                        cmd.CommandTimeout = 0;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _InjuryWeb.ClientCode;
                        // The header is located by the InjuryCode that the caller sends. Unlike
                        // the insert procedure, this update receives no GAMECODE or TEAMCODE.
                        cmd.Parameters.Add("@INJURYCODE", SqlDbType.NVarChar).Value = _InjuryWeb.InjuryCode;
                        cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = _InjuryWeb.PlayerCode;
                        cmd.Parameters.Add("@DATEOFASSESSMENT", SqlDbType.SmallDateTime).Value = _InjuryWeb.DateOfAssessment;
                        cmd.Parameters.Add("@ONSETDATE", SqlDbType.SmallDateTime).Value = _InjuryWeb.OnSetDate;
                        cmd.Parameters.Add("@ONSETTYPE", SqlDbType.NVarChar).Value = _InjuryWeb.OnSetType;
                        cmd.Parameters.Add("@INJURYNAME", SqlDbType.NVarChar).Value = _InjuryWeb.InjuryName;
                        cmd.Parameters.Add("@CHIEFCOMPLIANT", SqlDbType.NVarChar).Value = _InjuryWeb.ChiefCompliant;
                        cmd.Parameters.Add("@VAS", SqlDbType.NVarChar).Value = _InjuryWeb.Vas;
                        cmd.Parameters.Add("@INJURYOCCURANCECODE", SqlDbType.NVarChar).Value = _InjuryWeb.InjuaryOccuranceCode;
                        cmd.Parameters.Add("@INJURYOCCURANCESUBCODE", SqlDbType.NVarChar).Value = _InjuryWeb.InjuaryOccuranceSubCode;
                        cmd.Parameters.Add("@INJURYSITECODE", SqlDbType.NVarChar).Value = _InjuryWeb.InjurySiteCode;
                        cmd.Parameters.Add("@INJURYTYPECODE", SqlDbType.NVarChar).Value = _InjuryWeb.InjuryTypeCode;
                        cmd.Parameters.Add("@INJURYCAUSECODE", SqlDbType.NVarChar).Value = _InjuryWeb.InjuryCauseCode;
                        cmd.Parameters.Add("@EXPERTOPTIONTAKENCODE", SqlDbType.NVarChar).Value = _InjuryWeb.ExpertOptionTakenCode;
                        cmd.Parameters.Add("@XRAYS", SqlDbType.NVarChar).Value = _InjuryWeb.XRaysName;
                        cmd.Parameters.Add("@CTSCANS", SqlDbType.NVarChar).Value = _InjuryWeb.CTScansName;
                        cmd.Parameters.Add("@MRISCANS", SqlDbType.NVarChar).Value = _InjuryWeb.MriScansName;
                        cmd.Parameters.Add("@BLOODTEST", SqlDbType.NVarChar).Value = _InjuryWeb.BloodTestName;
                        cmd.Parameters.Add("@EXPECTEDDATEOFRECOVERY", SqlDbType.Date).Value = _InjuryWeb.ExpectedDateOfRecovery;
                        cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = _InjuryWeb.CreatedBy;
                        DataSet ds = new DataSet();
                        // Only table 0 is used here. Its first row must hold ERRORSTATUS, and no
                        // injury list is read back.
                        adapter.Fill(ds);
                        conn.Close();
                        if (ds != null)
                        {
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                // Only "PSUCCESS" allows the location calls. Any other status
                                // reports "Injury Not Updated" and leaves the locations unwritten.
                                if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "PSUCCESS")
                                {
                                    try
                                    {
                                        // Each location is passed to the description insert
                                        // procedure. Nothing in this method deletes existing
                                        // location rows for the injury before adding them.
                                        for (int i = 0; i < _InjuryWeb.lstInjuryLocations.Count; i++)
                                        {
                                            using (SqlConnection conn1 = new SqlConnection(Connectionstring))
                                            {
                                                SqlCommand cmd1 = new SqlCommand("AGAPT_INJURIESDESCRIPTION_INSERT", conn1);
                                                SqlDataAdapter adapter1 = new SqlDataAdapter(cmd1);
                                                cmd1.CommandTimeout = 0;
                                                cmd1.CommandType = CommandType.StoredProcedure;
                                                cmd1.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _InjuryWeb.ClientCode;
                                                cmd1.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = _InjuryWeb.TeamCode;
                                                cmd1.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = _InjuryWeb.PlayerCode;
                                                // The request's InjuryCode is used here, unlike the
                                                // insert path, which takes the code from the header
                                                // procedure's result.
                                                cmd1.Parameters.Add("@INJURYCODE", SqlDbType.NVarChar).Value = _InjuryWeb.InjuryCode;
                                                cmd1.Parameters.Add("@INJURYLOCATIONCODE", SqlDbType.NVarChar).Value = _InjuryWeb.lstInjuryLocations[i].InjuryLocationCode.ToString();
                                                cmd1.Parameters.Add("@INJURYSIDECODE", SqlDbType.NVarChar).Value = _InjuryWeb.lstInjuryLocations[i].InjurySiteCode.ToString();
                                                cmd1.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = _InjuryWeb.CreatedBy;
                                                DataSet ds1 = new DataSet();
                                                adapter1.Fill(ds1);
                                                conn1.Close();
                                            }
                                        }
                                        // Status becomes true only after every location call has
                                        // returned without an exception.
                                        _lstInjuryWeb.Status = true;
                                        _lstInjuryWeb.Message = "Success";
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failed location call is reported with a fixed message.
                                        // The header update and any earlier location calls have
                                        // already run by this point.
                                        _lstInjuryWeb.Status = false;
                                        _lstInjuryWeb.Message = "Injury Not Updated";
                                    }
                                }
                                else
                                {
                                    _lstInjuryWeb.Status = false;
                                    _lstInjuryWeb.Message = "Injury Not Updated";
                                }
                            }
                        }
                        // This runs only after the success path, so the "Success" message is
                        // replaced by the ERRORSTATUS text from row 0 of table 0.
                        if (_lstInjuryWeb.Status == true)
                        {
                            _lstInjuryWeb.Message = ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString();
                        }
                        // lstInjuryWeb is never filled in this method, so InjuryWebs is always an
                        // empty list.
                        _lstInjuryWeb.InjuryWebs = lstInjuryWeb;

                    }
                }
                else
                {
                    // An empty location list is reported as success even though no header fields
                    // were updated.
                    _lstInjuryWeb.Status = true;
                    _lstInjuryWeb.Message = "Injury list is empty";
                }
            }
            catch (Exception ex)
            {
                // The exception text is returned unchanged to the caller.
                _lstInjuryWeb.Status = false;
                _lstInjuryWeb.Message = ex.Message;
            }
            return CommonUtils.WriteJson(_lstInjuryWeb);
        }
        /// <summary>
        /// Updates a single injury in one procedure call. This call also carries the location,
        /// location-sub, side and MULTIINJURY fields that the two-stage methods do not send to
        /// their header procedures. It has no location list, no empty-list guard and no PSUCCESS
        /// check.
        /// </summary>
        public Stream UPDATEINJURYWEB(InjuryWeb _InjuryWeb)
        {
            ListInjuryWeb _lstInjuryWeb = new ListInjuryWeb();
            List<InjuryWeb> lstInjuryWeb = new List<InjuryWeb>();
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    {
                        SqlCommand cmd = new SqlCommand("AGAPT_INJURY_UPDATE", conn);
                        SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                        // No CommandTimeout is set here, so the SqlCommand default of 30 seconds
                        // applies, unlike the other three methods.
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Add("@INJURYCODE", SqlDbType.NVarChar).Value = _InjuryWeb.InjuryCode;
                        cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _InjuryWeb.ClientCode;
                        cmd.Parameters.Add("@GAMECODE", SqlDbType.NVarChar).Value = _InjuryWeb.GameCode;
                        cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = _InjuryWeb.TeamCode;
                        cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = _InjuryWeb.PlayerCode;
                        cmd.Parameters.Add("@DATEOFASSESSMENT", SqlDbType.SmallDateTime).Value = _InjuryWeb.DateOfAssessment;
                        cmd.Parameters.Add("@ONSETDATE", SqlDbType.SmallDateTime).Value = _InjuryWeb.OnSetDate;
                        cmd.Parameters.Add("@ONSETTYPE", SqlDbType.NVarChar).Value = _InjuryWeb.OnSetType;
                        cmd.Parameters.Add("@INJURYNAME", SqlDbType.NVarChar).Value = _InjuryWeb.InjuryName;
                        cmd.Parameters.Add("@CHIEFCOMPLIANT", SqlDbType.NVarChar).Value = _InjuryWeb.ChiefCompliant;
                        cmd.Parameters.Add("@VAS", SqlDbType.NVarChar).Value = _InjuryWeb.Vas;
                        cmd.Parameters.Add("@INJURYOCCURANCECODE", SqlDbType.NVarChar).Value = _InjuryWeb.InjuaryOccuranceCode;
                        cmd.Parameters.Add("@INJURYOCCURANCESUBCODE", SqlDbType.NVarChar).Value = _InjuryWeb.InjuaryOccuranceSubCode;
                        cmd.Parameters.Add("@INJURYLOCATIONCODE", SqlDbType.NVarChar).Value = _InjuryWeb.InjuryLocationCode;
                        cmd.Parameters.Add("@INJURYLOCATIONSUBCODE", SqlDbType.NVarChar).Value = _InjuryWeb.InjuryLocationSubCode;
                        cmd.Parameters.Add("@INJURYSITECODE", SqlDbType.NVarChar).Value = _InjuryWeb.InjurySiteCode;
                        cmd.Parameters.Add("@INJURYSIDECODE", SqlDbType.NVarChar).Value = _InjuryWeb.InjurySideCode;
                        cmd.Parameters.Add("@INJURYTYPECODE", SqlDbType.NVarChar).Value = _InjuryWeb.InjuryTypeCode;
                        cmd.Parameters.Add("@INJURYCAUSECODE", SqlDbType.NVarChar).Value = _InjuryWeb.InjuryCauseCode;
                        cmd.Parameters.Add("@EXPERTOPTIONTAKENCODE", SqlDbType.NVarChar).Value = _InjuryWeb.ExpertOptionTakenCode;
                        cmd.Parameters.Add("@XRAYS", SqlDbType.NVarChar).Value = _InjuryWeb.XRaysName;
                        cmd.Parameters.Add("@CTSCANS", SqlDbType.NVarChar).Value = _InjuryWeb.CTScansName;
                        cmd.Parameters.Add("@MRISCANS", SqlDbType.NVarChar).Value = _InjuryWeb.MriScansName;
                        cmd.Parameters.Add("@BLOODTEST", SqlDbType.NVarChar).Value = _InjuryWeb.BloodTestName;
                        // ExpectedDateOfRecovery is a string that SqlClient must convert to Date
                        // when the command runs. A value it cannot convert makes Fill throw, and
                        // the outer catch reports it.
                        cmd.Parameters.Add("@EXPECTEDDATEOFRECOVERY", SqlDbType.Date).Value = _InjuryWeb.ExpectedDateOfRecovery;
                        // The caller's CreatedBy value is what gets recorded as @UPDATEDBY.
                        cmd.Parameters.Add("@UPDATEDBY", SqlDbType.NVarChar).Value = _InjuryWeb.CreatedBy;
                        cmd.Parameters.Add("@MULTIINJURY", SqlDbType.NVarChar).Value = _InjuryWeb.MultiInjury;
                        DataSet ds = new DataSet();
                        // Both result tables must exist. Table 1 is mapped first, and
                        // Tables[0].Rows[0] is then read unconditionally, so an empty table 0
                        // throws and is reported through the outer catch.
                        adapter.Fill(ds);
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            InjuryWeb _injuryweb = new InjuryWeb();
                            _injuryweb.InjuryCode = dr["INJURYCODE"].ToString();
                            _injuryweb.GameCode = dr["GAMECODE"].ToString();
                            _injuryweb.TeamCode = dr["TEAMCODE"].ToString();
                            _injuryweb.PlayerCode = dr["PLAYERCODE"].ToString();
                            _injuryweb.PlayerName = dr["PLAYERNAME"].ToString();
                            // The same date round trip as the other methods: DATEOFASSESSMENT and
                            // ONSETDATE must be non-NULL, while a NULL recovery date gives "".
                            _injuryweb.DateOfAssessment = Convert.ToDateTime(dr["DATEOFASSESSMENT"].ToString()).ToString("MM/dd/yyyy");
                            _injuryweb.OnSetDate = Convert.ToDateTime(dr["ONSETDATE"].ToString()).ToString("MM/dd/yyyy");
                            _injuryweb.OnSetType = dr["ONSETTYPE"].ToString();
                            _injuryweb.InjuryName = dr["INJURYNAME"].ToString();
                            _injuryweb.ChiefCompliant = dr["CHIEFCOMPLIANT"].ToString();
                            _injuryweb.Vas = dr["VAS"].ToString();
                            _injuryweb.InjuaryOccuranceCode = dr["INJURYOCCURANCECODE"].ToString();
                            _injuryweb.InjuaryOccuranceSubCode = dr["INJURYOCCURANCESUBCODE"].ToString();
                            _injuryweb.InjuryLocationCode = dr["INJURYLOCATIONCODE"].ToString();
                            _injuryweb.InjuryLocationSubCode = dr["INJURYLOCATIONSUBCODE"].ToString();
                            _injuryweb.InjurySiteCode = dr["INJURYSITECODE"].ToString();
                            _injuryweb.InjurySideCode = dr["INJURYSIDECODE"].ToString();
                            _injuryweb.InjuryTypeCode = dr["INJURYTYPECODE"].ToString();
                            _injuryweb.InjuryCauseCode = dr["INJURYCAUSECODE"].ToString();
                            _injuryweb.ExpertOptionTakenCode = dr["EXPERTOPTIONTAKENCODE"].ToString();
                            _injuryweb.XRaysName = dr["XRAYS"].ToString();
                            _injuryweb.CTScansName = dr["CTSCANS"].ToString();
                            _injuryweb.MriScansName = dr["MRISCANS"].ToString();
                            _injuryweb.BloodTestName = dr["BLOODTEST"].ToString();
                            _injuryweb.ExpectedDateOfRecovery = string.IsNullOrEmpty(dr["EXPECTEDDATEOFRECOVERY"].ToString()) ? "" : Convert.ToDateTime(dr["EXPECTEDDATEOFRECOVERY"].ToString()).ToString("MM/dd/yyyy");
                            _injuryweb.CreatedBy = dr["CREATEDBY"].ToString();
                            // MULTIINJURY is read back only in this method. The other mappings
                            // leave MultiInjury unset.
                            _injuryweb.MultiInjury = dr["MULTIINJURY"].ToString();
                            lstInjuryWeb.Add(_injuryweb);
                        }
                        // Status is set true whatever ERRORSTATUS says, so a caller must inspect
                        // Message to tell a reported failure from "PSUCCESS".
                        _lstInjuryWeb.Message = ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString();
                        _lstInjuryWeb.Status = true;
                        _lstInjuryWeb.InjuryWebs = lstInjuryWeb;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a missing result table or a bad date conversion, is
                // reported with the exception's message and an empty envelope otherwise.
                _lstInjuryWeb.Status = false;
                _lstInjuryWeb.Message = ex.Message;
            }
            return CommonUtils.WriteJson(_lstInjuryWeb);
        }
        #endregion

    }
}
