/*
 * Exposes web operations that add, change, delete and list a player's injury records by calling
 * SQL Server stored procedures and returning each outcome as a JSON stream. Every method opens a
 * fresh connection, binds fields of the incoming InjuryWeb as procedure parameters, fills a
 * DataSet, and maps result-set rows into InjuryWeb (injury header) or InjuryWeb1 (location, site,
 * side, type and cause detail) objects inside a ListInjuryWeb. The insert and update methods
 * expand the request's five code lists into every combination and call a procedure once per
 * combination. Each method catches all exceptions, sets Status false with the exception message,
 * and serializes the result through CommonUtils.WriteJson.
 */
using System;
using System.IO;
using System.Web;
using System.Data;
using System.Runtime;
using System.Data.SqlClient;
using System.ServiceModel;
using ALRILIX.DataContract;


using System.ServiceModel.Web;
using System.ServiceModel.Activation;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Net.Mail;
using System.Data.Sql;



namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        /// <summary>
        /// Deletes one injury through AGAPT_INJURY_DELETE and returns the procedure's status text
        /// together with the injury rows it sends back. The procedure must return at least two
        /// result sets: the first carries an ERRORSTATUS column in its first row, the second
        /// carries the injury columns read in the loop below. If it returns fewer tables, or the
        /// first table has no rows, the lookup throws and the catch block reports the failure
        /// instead.
        /// </summary>
        public Stream DELETEINJURYWEB(InjuryWeb _InjuryWeb)
        {
            ListInjuryWeb _ListInjuryWeb = new ListInjuryWeb();
            // Collects one InjuryWeb for each row of the second result set; it stays empty when
            // that set has no rows.
            List<InjuryWeb> _Listdownloaddocuments = new List<InjuryWeb>();
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_INJURY_DELETE", con);
                    // Fill opens the connection when it is closed and closes it again afterwards,
                    // so the code never opens it explicitly; the using block still disposes it.
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;                    
                    cmd.Parameters.Add("@INJURYCODE", System.Data.SqlDbType.NVarChar).Value = _InjuryWeb.InjuryCode;
                    cmd.Parameters.Add("@CLIENTCODE", System.Data.SqlDbType.NVarChar).Value = _InjuryWeb.ClientCode;
                    // The request's CreatedBy value is the one bound to the procedure's UPDATEDBY
                    // parameter.
                    cmd.Parameters.Add("@UPDATEDBY", System.Data.SqlDbType.NVarChar).Value = _InjuryWeb.CreatedBy;                    
                    DataSet ds = new DataSet();
                    // Runs the procedure and adds each returned result set to ds as its own table,
                    // in order, so Tables[0] and Tables[1] match the procedure's first and second
                    // SELECT.
                    adp.Fill(ds);
                    // The second result set holds the injury rows; each row becomes a new
                    // InjuryWeb with the same column-to-property mapping used in the update
                    // method.
                    foreach (DataRow dr in ds.Tables[1].Rows)
                    {
                        InjuryWeb documentdownload = new InjuryWeb();
                        documentdownload.InjuryCode = dr["INJURYCODE"].ToString();
                        documentdownload.GameCode = dr["GAMECODE"].ToString();
                        documentdownload.TeamCode = dr["TEAMCODE"].ToString();
                        documentdownload.PlayerCode = dr["PLAYERCODE"].ToString();
                        documentdownload.PlayerName = dr["PLAYERNAME"].ToString();
                        // Date columns go through ToString and Convert.ToDateTime, then are
                        // rendered as month, day, four-digit year, so day 5 of month 3 becomes
                        // 03/05 followed by the year. A DBNull value turns into an empty string,
                        // which Convert.ToDateTime cannot parse, so a null assessment or onset
                        // date throws and the whole call reports failure.
                        documentdownload.DateOfAssessment = Convert.ToDateTime(dr["DATEOFASSESSMENT"].ToString()).ToString("MM/dd/yyyy");
                        documentdownload.OnSetDate = Convert.ToDateTime(dr["ONSETDATE"].ToString()).ToString("MM/dd/yyyy");
                        documentdownload.OnSetType = dr["ONSETTYPE"].ToString();
                        documentdownload.InjuryName = dr["INJURYNAME"].ToString();
                        documentdownload.ChiefCompliant = dr["CHIEFCOMPLIANT"].ToString();
                        documentdownload.Vas = dr["VAS"].ToString();
                        documentdownload.InjuaryOccuranceCode = dr["INJURYOCCURANCECODE"].ToString();
                        documentdownload.InjuaryOccuranceSubCode = dr["INJURYOCCURANCESUBCODE"].ToString();
                        documentdownload.InjuryLocationCode = dr["INJURYLOCATIONCODE"].ToString();
                        documentdownload.InjuryLocationSubCode = dr["INJURYLOCATIONSUBCODE"].ToString();
                        documentdownload.InjurySiteCode = dr["INJURYSITECODE"].ToString();
                        documentdownload.InjurySideCode = dr["INJURYSIDECODE"].ToString();
                        documentdownload.InjuryTypeCode = dr["INJURYTYPECODE"].ToString();
                        documentdownload.InjuryCauseCode = dr["INJURYCAUSECODE"].ToString();
                        documentdownload.ExpertOptionTakenCode = dr["EXPERTOPTIONTAKENCODE"].ToString();
                        documentdownload.XRaysName = dr["XRAYS"].ToString();
                        documentdownload.CTScansName = dr["CTSCANS"].ToString();
                        documentdownload.MriScansName = dr["MRISCANS"].ToString();
                        documentdownload.BloodTestName = dr["BLOODTEST"].ToString();
                        // The expected recovery date may be empty: an empty or DBNull value is
                        // returned as an empty string instead of being parsed, so only this date
                        // column tolerates nulls.
                        documentdownload.ExpectedDateOfRecovery = string.IsNullOrEmpty(dr["EXPECTEDDATEOFRECOVERY"].ToString()) ? "" : Convert.ToDateTime(dr["EXPECTEDDATEOFRECOVERY"].ToString()).ToString("MM/dd/yyyy");
                        documentdownload.CreatedBy = dr["CREATEDBY"].ToString();
                        documentdownload.MultiInjury = dr["MULTIINJURY"].ToString();
                        _Listdownloaddocuments.Add(documentdownload);
                    }
                    // The message comes from the first row of the first result set, read after the
                    // rows are mapped; a missing row here throws and discards the mapped list.
                    _ListInjuryWeb.Message = ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString();
                    // Status true only means no exception occurred; whether the procedure itself
                    // accepted the delete is carried in the ERRORSTATUS text set just above.
                    _ListInjuryWeb.Status = true;
                    _ListInjuryWeb.InjuryWebs = _Listdownloaddocuments;
                }
            }
            catch (Exception ex)
            {
                // Any failure, whether SQL, a missing table or column, or an unparseable date,
                // lands here; Message then holds the exception text and InjuryWebs keeps whatever
                // default the ListInjuryWeb has.
                _ListInjuryWeb.Status = false;
                _ListInjuryWeb.Message = ex.Message;
            }
            // The response object is written through CommonUtils.WriteJson on both the success and
            // the failure path.
            return CommonUtils.WriteJson(_ListInjuryWeb);
        }
        /// <summary>
        /// Inserts detail rows for one injury by calling AGAPT_MULTIINJURY_INSERT once for every
        /// combination of side, site, cause, type and location sub code in the request's lists. The
        /// lists must all be non-null; if one is null the foreach throws and the call reports
        /// failure. Only the rows returned by the last call are mapped into InjuryWebs1.
        /// </summary>
        public Stream MULTIINJURYINSERT(InjuryWeb _InjuryWeb)
        {
            ListInjuryWeb _ListInjuryWeb = new ListInjuryWeb();
            List<InjuryWeb> _Listdownloaddocuments = new List<InjuryWeb>();
            // Receives one InjuryWeb1 per row of the final call's first result set.
            List<InjuryWeb1> _Listdownloaddocuments1 = new List<InjuryWeb1>();
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    // A single DataSet is shared by every iteration, so each Fill writes into the
                    // same tables that the mapping loop reads afterwards.
                    DataSet ds = new DataSet();
                    // The five loops nest, so the call count is the product of the list sizes: 2
                    // sides, 1 site, 1 cause, 3 types and 2 sub codes give 2 × 1 × 1 × 3 × 2 = 12
                    // procedure calls. If any list is empty no call is made at all.
                    foreach (string SIDE in _InjuryWeb.InjurySide1)
                    {
                        foreach (string SITE in _InjuryWeb.InjurySite1)
                        {
                            foreach (string CAUSE in _InjuryWeb.InjuryCaseCode1)
                            {
                                foreach (string TYPE in _InjuryWeb.InjuryTypeCode1)
                                {
                                    foreach (string SUBLOC in _InjuryWeb.InjuryLocationSubCode1)
                                    {
                                        // A new command and adapter are built for each combination
                                        // so that the parameter collection starts empty; reusing
                                        // one command would trip over already-added parameter
                                        // names.
                                        SqlCommand cmd = new SqlCommand("AGAPT_MULTIINJURY_INSERT", con);
                                        cmd.CommandType = CommandType.StoredProcedure;
                                        SqlDataAdapter adp = new SqlDataAdapter(cmd);
                                        // Client, player and injury name are the same for every
                                        // combination; only the five loop variables change from
                                        // call to call.
                                        cmd.Parameters.Add("@CLIENTCODE", System.Data.SqlDbType.NVarChar).Value = _InjuryWeb.ClientCode;
                                        cmd.Parameters.Add("@PLAYERCODE", System.Data.SqlDbType.NVarChar).Value = _InjuryWeb.PlayerCode;
                                        cmd.Parameters.Add("@INJURYNAME", System.Data.SqlDbType.NVarChar).Value = _InjuryWeb.InjuryName;
                                        cmd.Parameters.Add("@INJURYLOCATIONSUBCODE", System.Data.SqlDbType.NVarChar).Value = SUBLOC.ToString();
                                        cmd.Parameters.Add("@INJURYSITECODE", System.Data.SqlDbType.NVarChar).Value = SITE.ToString();
                                        cmd.Parameters.Add("@INJURYSIDECODE", System.Data.SqlDbType.NVarChar).Value = SIDE.ToString();
                                        cmd.Parameters.Add("@INJURYTYPECODE", System.Data.SqlDbType.NVarChar).Value = TYPE.ToString();
                                        cmd.Parameters.Add("@INJURYCAUSECODE", System.Data.SqlDbType.NVarChar).Value = CAUSE.ToString();
                                        // Clear removes the rows from every table in ds while
                                        // keeping its tables, so after the loop the tables hold
                                        // only what the final call returned, not an accumulation
                                        // over all calls.
                                        ds.Clear();
                                        // The code opens no transaction around these calls; an
                                        // exception ends the loops, and the calls already made are
                                        // not undone by this method.
                                        adp.Fill(ds);
                                    }
                                }
                            }
                        }
                    }

                    // Reads the first table left by the last Fill. When no call was made because a
                    // list was empty, ds has no tables and this index throws, so the response
                    // reports failure.
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        InjuryWeb1 _InjuryWeb1 = new InjuryWeb1();
                        _InjuryWeb1.ClientCode = dr["CLIENTCODE"].ToString();
                        _InjuryWeb1.InjuryCode = dr["INJURYCODE"].ToString();
                        _InjuryWeb1.PlayerCode = dr["PLAYERCODE"].ToString();
                        _InjuryWeb1.InjuryCode = dr["INJURYCODE"].ToString();
                        _InjuryWeb1.InjuryName = dr["INJURYNAME"].ToString();
                        _InjuryWeb1.InjuryLocationSubCode = dr["INJURYLOCATIONSUBCODE"].ToString();
                        _InjuryWeb1.InjurySiteCode = dr["INJURYSITECODE"].ToString();
                        _InjuryWeb1.InjurySideCode = dr["INJURYSIDECODE"].ToString();
                        _InjuryWeb1.InjuryTypeCode = dr["INJURYTYPECODE"].ToString();
                        _InjuryWeb1.InjuryCauseCode = dr["INJURYCAUSECODE"].ToString();
                        _InjuryWeb1.InjuryLocation = dr["INJURYLOCATION"].ToString();
                        _InjuryWeb1.InjurySite = dr["INJURYSITE"].ToString();
                        _InjuryWeb1.InjurySide = dr["INJURYSIDE"].ToString();
                        _InjuryWeb1.InjuryType = dr["INJURYTYPE"].ToString();
                        _InjuryWeb1.InjuryCause = dr["INJURYCAUSE"].ToString();
                        _Listdownloaddocuments1.Add(_InjuryWeb1);
                    }

                }                
                // Status is set true without a Message; InjuryWebs is always an empty list here,
                // so only InjuryWebs1 carries rows back to the caller.
                _ListInjuryWeb.Status = true;
                _ListInjuryWeb.InjuryWebs = _Listdownloaddocuments;
                _ListInjuryWeb.InjuryWebs1 = _Listdownloaddocuments1;
            }
            catch (Exception ex)
            {
                // Failures from any of the repeated calls or from the row mapping end up here with
                // the exception text as Message.
                _ListInjuryWeb.Status = false;
                _ListInjuryWeb.Message = ex.Message;
            }
            // Serializes the same response object whichever path was taken.
            return CommonUtils.WriteJson(_ListInjuryWeb);
        }
        /// <summary>
        /// Updates an injury in two stages on one connection object: first AGAPT_MULTIINJURY_UPDATE
        /// runs once for every combination of the five code lists, then AGAPT_INJURY_UPDATE runs
        /// once with the header fields. The rows returned by that final call fill both InjuryWebs
        /// and InjuryWebs1, and its first result set supplies the status message. If the
        /// combination calls throw, the header update never runs.
        /// </summary>
        public Stream MULTIINJURYUPDATE(InjuryWeb _InjuryWeb)
        {
            ListInjuryWeb _ListInjuryWeb = new ListInjuryWeb();
            List<InjuryWeb> _Listdownloaddocuments = new List<InjuryWeb>();
            List<InjuryWeb1> _Listdownloaddocuments1 = new List<InjuryWeb1>();
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {

                    // The same five-way nesting as in the insert method: the number of detail
                    // calls is the product of the five list sizes, and an empty list means none
                    // are made while the header update still runs.
                    foreach (string SIDE in _InjuryWeb.InjurySide1)
                    {
                        foreach (string SITE in _InjuryWeb.InjurySite1)
                        {
                            foreach (string CAUSE in _InjuryWeb.InjuryCaseCode1)
                            {
                                foreach (string TYPE in _InjuryWeb.InjuryTypeCode1)
                                {
                                    foreach (string SUBLOC in _InjuryWeb.InjuryLocationSubCode1)
                                    {
                                        // A new command is built for each combination so that
                                        // every call gets its own fresh parameter set.
                                        SqlCommand cmd = new SqlCommand("AGAPT_MULTIINJURY_UPDATE", con);
                                        cmd.CommandType = CommandType.StoredProcedure;
                                        SqlDataAdapter adp = new SqlDataAdapter(cmd);
                                        cmd.Parameters.Add("@INJURYCODE", System.Data.SqlDbType.NVarChar).Value = _InjuryWeb.InjuryCode;
                                        cmd.Parameters.Add("@CLIENTCODE", System.Data.SqlDbType.NVarChar).Value = _InjuryWeb.ClientCode;
                                        cmd.Parameters.Add("@PLAYERCODE", System.Data.SqlDbType.NVarChar).Value = _InjuryWeb.PlayerCode;                                        
                                        cmd.Parameters.Add("@INJURYNAME", System.Data.SqlDbType.NVarChar).Value = _InjuryWeb.InjuryName;
                                        cmd.Parameters.Add("@INJURYTYPECODE", System.Data.SqlDbType.NVarChar).Value = TYPE.ToString();
                                        cmd.Parameters.Add("@INJURYLOCATIONSUBCODE", System.Data.SqlDbType.NVarChar).Value = SUBLOC.ToString();
                                        cmd.Parameters.Add("@INJURYSITECODE", System.Data.SqlDbType.NVarChar).Value = SITE.ToString();
                                        cmd.Parameters.Add("@INJURYSIDECODE", System.Data.SqlDbType.NVarChar).Value = SIDE.ToString();
                                        cmd.Parameters.Add("@INJURYCAUSECODE", System.Data.SqlDbType.NVarChar).Value = CAUSE.ToString();
                                        // Each detail call fills its own throwaway DataSet;
                                        // nothing it returns is read, so only the final header
                                        // call shapes the response.
                                        DataSet ds1 = new DataSet();
                                        adp.Fill(ds1);
                                    }
                                }
                            }
                        }
                    }
                    // The header update runs only after all detail calls have finished without
                    // throwing, because an exception inside the loops jumps straight to the catch
                    // block.
                    SqlCommand cmd1 = new SqlCommand("AGAPT_INJURY_UPDATE", con);
                    SqlDataAdapter adp1 = new SqlDataAdapter(cmd1);
                    // A CommandTimeout of zero lets this call run with no time limit, unlike the
                    // other commands, which keep the provider's default.
                    cmd1.CommandTimeout = 0;
                    cmd1.CommandType = CommandType.StoredProcedure;
                    cmd1.Parameters.Add("@INJURYCODE", System.Data.SqlDbType.NVarChar).Value = _InjuryWeb.InjuryCode;
                    cmd1.Parameters.Add("@CLIENTCODE", System.Data.SqlDbType.NVarChar).Value = _InjuryWeb.ClientCode;
                    cmd1.Parameters.Add("@GAMECODE", System.Data.SqlDbType.NVarChar).Value = _InjuryWeb.GameCode;
                    cmd1.Parameters.Add("@TEAMCODE", System.Data.SqlDbType.NVarChar).Value = _InjuryWeb.TeamCode;
                    cmd1.Parameters.Add("@PLAYERCODE", System.Data.SqlDbType.NVarChar).Value = _InjuryWeb.PlayerCode;
                    // The assessment and onset dates are bound from the request as they arrive,
                    // under SmallDateTime parameter types, so their text must be convertible to
                    // those types when the command executes.
                    cmd1.Parameters.Add("@DATEOFASSESSMENT", System.Data.SqlDbType.SmallDateTime).Value = _InjuryWeb.DateOfAssessment;
                    cmd1.Parameters.Add("@ONSETDATE", System.Data.SqlDbType.SmallDateTime).Value = _InjuryWeb.OnSetDate;
                    cmd1.Parameters.Add("@ONSETTYPE", System.Data.SqlDbType.NVarChar).Value = _InjuryWeb.OnSetType;
                    cmd1.Parameters.Add("@INJURYNAME", System.Data.SqlDbType.NVarChar).Value = _InjuryWeb.InjuryName;
                    cmd1.Parameters.Add("@CHIEFCOMPLIANT", System.Data.SqlDbType.NVarChar).Value = _InjuryWeb.ChiefCompliant;
                    cmd1.Parameters.Add("@VAS", System.Data.SqlDbType.NVarChar).Value = _InjuryWeb.Vas;
                    cmd1.Parameters.Add("@INJURYOCCURANCECODE", System.Data.SqlDbType.NVarChar).Value = _InjuryWeb.InjuaryOccuranceCode;
                    cmd1.Parameters.Add("@INJURYOCCURANCESUBCODE", System.Data.SqlDbType.NVarChar).Value = _InjuryWeb.InjuaryOccuranceSubCode;
                    // Location, sub location, site, side and type are sent to the header procedure
                    // as empty strings, since per-combination values for these went through the
                    // detail calls above.
                    cmd1.Parameters.Add("@INJURYLOCATIONCODE", System.Data.SqlDbType.NVarChar).Value = "";
                    cmd1.Parameters.Add("@INJURYLOCATIONSUBCODE", System.Data.SqlDbType.NVarChar).Value = "";
                    cmd1.Parameters.Add("@INJURYSITECODE", System.Data.SqlDbType.NVarChar).Value = "";
                    cmd1.Parameters.Add("@INJURYSIDECODE", System.Data.SqlDbType.NVarChar).Value = "";
                    cmd1.Parameters.Add("@INJURYTYPECODE", System.Data.SqlDbType.NVarChar).Value = "";
                    // The cause code, unlike the other four codes, is sent from the single
                    // InjuryCauseCode field rather than cleared.
                    cmd1.Parameters.Add("@INJURYCAUSECODE", System.Data.SqlDbType.NVarChar).Value = _InjuryWeb.InjuryCauseCode;                    
                    cmd1.Parameters.Add("@EXPERTOPTIONTAKENCODE", System.Data.SqlDbType.NVarChar).Value = _InjuryWeb.ExpertOptionTakenCode;
                    cmd1.Parameters.Add("@XRAYS", System.Data.SqlDbType.NVarChar).Value = _InjuryWeb.XRaysName;
                    cmd1.Parameters.Add("@CTSCANS", System.Data.SqlDbType.NVarChar).Value = _InjuryWeb.CTScansName;
                    cmd1.Parameters.Add("@MRISCANS", System.Data.SqlDbType.NVarChar).Value = _InjuryWeb.MriScansName;
                    cmd1.Parameters.Add("@BLOODTEST", System.Data.SqlDbType.NVarChar).Value = _InjuryWeb.BloodTestName;
                    // The expected recovery date is bound under a Date type; unlike the two dates
                    // above it is not given a time component.
                    cmd1.Parameters.Add("@EXPECTEDDATEOFRECOVERY", System.Data.SqlDbType.Date).Value = _InjuryWeb.ExpectedDateOfRecovery;
                    cmd1.Parameters.Add("@UPDATEDBY", System.Data.SqlDbType.NVarChar).Value = _InjuryWeb.CreatedBy;
                    cmd1.Parameters.Add("@MULTIINJURY", System.Data.SqlDbType.NVarChar).Value = _InjuryWeb.MultiInjury;                                        
                    DataSet ds2 = new DataSet();
                    // Reads three result sets: the first carries ERRORSTATUS, the second the
                    // injury header rows and the third the detail rows.
                    adp1.Fill(ds2);
                    // Maps the second result set into InjuryWeb objects, with the same columns as
                    // the delete method plus CLIENTCODE.
                    foreach (DataRow dr in ds2.Tables[1].Rows)
                    {
                        InjuryWeb documentdownload = new InjuryWeb();
                        documentdownload.ClientCode = dr["CLIENTCODE"].ToString();
                        documentdownload.InjuryCode = dr["INJURYCODE"].ToString();
                        documentdownload.GameCode = dr["GAMECODE"].ToString();
                        documentdownload.TeamCode = dr["TEAMCODE"].ToString();
                        documentdownload.PlayerCode = dr["PLAYERCODE"].ToString();
                        documentdownload.PlayerName = dr["PLAYERNAME"].ToString();
                        // Same conversion as elsewhere: a DBNull assessment or onset date becomes
                        // an empty string that Convert.ToDateTime rejects, failing the whole
                        // request after the updates have already run.
                        documentdownload.DateOfAssessment = Convert.ToDateTime(dr["DATEOFASSESSMENT"].ToString()).ToString("MM/dd/yyyy");
                        documentdownload.OnSetDate = Convert.ToDateTime(dr["ONSETDATE"].ToString()).ToString("MM/dd/yyyy");
                        documentdownload.OnSetType = dr["ONSETTYPE"].ToString();
                        documentdownload.InjuryName = dr["INJURYNAME"].ToString();
                        documentdownload.ChiefCompliant = dr["CHIEFCOMPLIANT"].ToString();
                        documentdownload.Vas = dr["VAS"].ToString();
                        documentdownload.InjuaryOccuranceCode = dr["INJURYOCCURANCECODE"].ToString();
                        documentdownload.InjuaryOccuranceSubCode = dr["INJURYOCCURANCESUBCODE"].ToString();
                        documentdownload.InjuryLocationCode = dr["INJURYLOCATIONCODE"].ToString();
                        documentdownload.InjuryLocationSubCode = dr["INJURYLOCATIONSUBCODE"].ToString();
                        documentdownload.InjurySiteCode = dr["INJURYSITECODE"].ToString();
                        documentdownload.InjurySideCode = dr["INJURYSIDECODE"].ToString();
                        documentdownload.InjuryTypeCode = dr["INJURYTYPECODE"].ToString();
                        documentdownload.InjuryCauseCode = dr["INJURYCAUSECODE"].ToString();
                        documentdownload.ExpertOptionTakenCode = dr["EXPERTOPTIONTAKENCODE"].ToString();
                        documentdownload.XRaysName = dr["XRAYS"].ToString();
                        documentdownload.CTScansName = dr["CTSCANS"].ToString();
                        documentdownload.CreatedBy = dr["CREATEDBY"].ToString();
                        documentdownload.MriScansName = dr["MRISCANS"].ToString();
                        documentdownload.BloodTestName = dr["BLOODTEST"].ToString();
                        // An empty or null expected recovery date is passed back as an empty
                        // string instead of being parsed.
                        documentdownload.ExpectedDateOfRecovery = string.IsNullOrEmpty(dr["EXPECTEDDATEOFRECOVERY"].ToString()) ? "" : Convert.ToDateTime(dr["EXPECTEDDATEOFRECOVERY"].ToString()).ToString("MM/dd/yyyy");                        
                        documentdownload.MultiInjury = dr["MULTIINJURY"].ToString();
                        _Listdownloaddocuments.Add(documentdownload);
                    }

                    // The third result set holds detail rows; each gives the five codes together
                    // with the matching description columns.
                    foreach (DataRow dr in ds2.Tables[2].Rows)
                    {
                        InjuryWeb1 _InjuryWeb1 = new InjuryWeb1();
                        _InjuryWeb1.ClientCode = dr["CLIENTCODE"].ToString();
                        _InjuryWeb1.InjuryCode = dr["INJURYCODE"].ToString();
                        _InjuryWeb1.PlayerCode = dr["PLAYERCODE"].ToString();
                        _InjuryWeb1.InjuryCode = dr["INJURYCODE"].ToString();
                        _InjuryWeb1.InjuryName = dr["INJURYNAME"].ToString();
                        _InjuryWeb1.InjuryLocationSubCode = dr["INJURYLOCATIONSUBCODE"].ToString();
                        _InjuryWeb1.InjurySiteCode = dr["INJURYSITECODE"].ToString();
                        _InjuryWeb1.InjurySideCode = dr["INJURYSIDECODE"].ToString();
                        _InjuryWeb1.InjuryTypeCode = dr["INJURYTYPECODE"].ToString();
                        _InjuryWeb1.InjuryCauseCode = dr["INJURYCAUSECODE"].ToString();
                        _InjuryWeb1.InjuryLocation = dr["INJURYLOCATION"].ToString();
                        _InjuryWeb1.InjurySite = dr["INJURYSITE"].ToString();
                        _InjuryWeb1.InjurySide = dr["INJURYSIDE"].ToString();
                        _InjuryWeb1.InjuryType = dr["INJURYTYPE"].ToString();
                        _InjuryWeb1.InjuryCause = dr["INJURYCAUSE"].ToString();
                        _Listdownloaddocuments1.Add(_InjuryWeb1);
                    }
                    // The message comes from the first row of the first result set; if that row is
                    // missing, the lookup throws after both lists have been built.
                    _ListInjuryWeb.Message = ds2.Tables[0].Rows[0]["ERRORSTATUS"].ToString();
                    _ListInjuryWeb.Status = true;
                    _ListInjuryWeb.InjuryWebs = _Listdownloaddocuments;
                    _ListInjuryWeb.InjuryWebs1 = _Listdownloaddocuments1;

                }                
            }
            catch (Exception ex)
            {
                // Reports any exception, including one raised after the database changes were
                // made, as Status false with its text.
                _ListInjuryWeb.Status = false;
                _ListInjuryWeb.Message = ex.Message;
            }
            // Both outcome paths return the serialized response.
            return CommonUtils.WriteJson(_ListInjuryWeb);
        }
        /// <summary>
        /// Removes one detail combination through AGAPT_MULTIINJURYROW_DELETE and returns the
        /// detail rows that remain. Unlike the insert and update methods, it binds the single
        /// scalar code fields rather than the code lists, so exactly one procedure call is made.
        /// The procedure is expected to return detail rows first, the status row second and injury
        /// rows third.
        /// </summary>
        public Stream DELETEROW(InjuryWeb _InjuryWeb)
        {
            ListInjuryWeb _ListInjuryWeb = new ListInjuryWeb();
            List<InjuryWeb1> _Listdownloaddocuments1 = new List<InjuryWeb1>();
            List<InjuryWeb> _Listdownloaddocuments = new List<InjuryWeb>();
            List<InjuryWeb2> _Listdownloaddocuments2 = new List<InjuryWeb2>();
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    // One command is enough here because the request identifies a single
                    // combination through its scalar code properties.
                    SqlCommand cmd = new SqlCommand("AGAPT_MULTIINJURYROW_DELETE", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    cmd.Parameters.Add("@CLIENTCODE", System.Data.SqlDbType.NVarChar).Value = _InjuryWeb.ClientCode;
                    cmd.Parameters.Add("@PLAYERCODE", System.Data.SqlDbType.NVarChar).Value = _InjuryWeb.PlayerCode;
                    cmd.Parameters.Add("@INJURYNAME", System.Data.SqlDbType.NVarChar).Value = _InjuryWeb.InjuryName;
                    cmd.Parameters.Add("@INJURYCODE", System.Data.SqlDbType.NVarChar).Value = _InjuryWeb.InjuryCode;
                    cmd.Parameters.Add("@INJURYTYPECODE", System.Data.SqlDbType.NVarChar).Value = _InjuryWeb.InjuryTypeCode;
                    cmd.Parameters.Add("@INJURYLOCATIONSUBCODE", System.Data.SqlDbType.NVarChar).Value = _InjuryWeb.InjuryLocationSubCode;
                    cmd.Parameters.Add("@INJURYSITECODE", System.Data.SqlDbType.NVarChar).Value = _InjuryWeb.InjurySiteCode;
                    cmd.Parameters.Add("@INJURYSIDECODE", System.Data.SqlDbType.NVarChar).Value = _InjuryWeb.InjurySideCode;
                    cmd.Parameters.Add("@INJURYCAUSECODE", System.Data.SqlDbType.NVarChar).Value = _InjuryWeb.InjuryCauseCode;
                    DataSet ds = new DataSet();
                    // Fill must produce at least three tables, since indexes 0, 1 and 2 are all
                    // read below; fewer tables throw and report failure.
                    adp.Fill(ds);
                    // The first result set holds the detail rows, mapped into InjuryWeb1 exactly
                    // as in the other methods.
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        InjuryWeb1 _InjuryWeb1 = new InjuryWeb1();
                        _InjuryWeb1.ClientCode = dr["CLIENTCODE"].ToString();
                        _InjuryWeb1.InjuryCode = dr["INJURYCODE"].ToString();
                        _InjuryWeb1.PlayerCode = dr["PLAYERCODE"].ToString();
                        _InjuryWeb1.InjuryCode = dr["INJURYCODE"].ToString();
                        _InjuryWeb1.InjuryName = dr["INJURYNAME"].ToString();
                        _InjuryWeb1.InjuryLocationSubCode = dr["INJURYLOCATIONSUBCODE"].ToString();
                        _InjuryWeb1.InjurySiteCode = dr["INJURYSITECODE"].ToString();
                        _InjuryWeb1.InjurySideCode = dr["INJURYSIDECODE"].ToString();
                        _InjuryWeb1.InjuryTypeCode = dr["INJURYTYPECODE"].ToString();
                        _InjuryWeb1.InjuryCauseCode = dr["INJURYCAUSECODE"].ToString();
                        _InjuryWeb1.InjuryLocation = dr["INJURYLOCATION"].ToString();
                        _InjuryWeb1.InjurySite = dr["INJURYSITE"].ToString();
                        _InjuryWeb1.InjurySide = dr["INJURYSIDE"].ToString();
                        _InjuryWeb1.InjuryType = dr["INJURYTYPE"].ToString();
                        _InjuryWeb1.InjuryCause = dr["INJURYCAUSE"].ToString();
                        _Listdownloaddocuments1.Add(_InjuryWeb1);
                    }

                    // Maps the third result set into InjuryWeb objects using the same columns and
                    // date handling as the update method.
                    foreach (DataRow dr in ds.Tables[2].Rows)
                    {
                        InjuryWeb documentdownload = new InjuryWeb();
                        documentdownload.ClientCode = dr["CLIENTCODE"].ToString();
                        documentdownload.InjuryCode = dr["INJURYCODE"].ToString();
                        documentdownload.GameCode = dr["GAMECODE"].ToString();
                        documentdownload.TeamCode = dr["TEAMCODE"].ToString();
                        documentdownload.PlayerCode = dr["PLAYERCODE"].ToString();
                        documentdownload.PlayerName = dr["PLAYERNAME"].ToString();
                        documentdownload.DateOfAssessment = Convert.ToDateTime(dr["DATEOFASSESSMENT"].ToString()).ToString("MM/dd/yyyy");
                        documentdownload.OnSetDate = Convert.ToDateTime(dr["ONSETDATE"].ToString()).ToString("MM/dd/yyyy");
                        documentdownload.OnSetType = dr["ONSETTYPE"].ToString();
                        documentdownload.InjuryName = dr["INJURYNAME"].ToString();
                        documentdownload.ChiefCompliant = dr["CHIEFCOMPLIANT"].ToString();
                        documentdownload.Vas = dr["VAS"].ToString();
                        documentdownload.InjuaryOccuranceCode = dr["INJURYOCCURANCECODE"].ToString();
                        documentdownload.InjuaryOccuranceSubCode = dr["INJURYOCCURANCESUBCODE"].ToString();
                        documentdownload.InjuryLocationCode = dr["INJURYLOCATIONCODE"].ToString();
                        documentdownload.InjuryLocationSubCode = dr["INJURYLOCATIONSUBCODE"].ToString();
                        documentdownload.InjurySiteCode = dr["INJURYSITECODE"].ToString();
                        documentdownload.InjurySideCode = dr["INJURYSIDECODE"].ToString();
                        documentdownload.InjuryTypeCode = dr["INJURYTYPECODE"].ToString();
                        documentdownload.InjuryCauseCode = dr["INJURYCAUSECODE"].ToString();
                        documentdownload.ExpertOptionTakenCode = dr["EXPERTOPTIONTAKENCODE"].ToString();
                        documentdownload.XRaysName = dr["XRAYS"].ToString();
                        documentdownload.CTScansName = dr["CTSCANS"].ToString();
                        documentdownload.CreatedBy = dr["CREATEDBY"].ToString();
                        documentdownload.MriScansName = dr["MRISCANS"].ToString();
                        documentdownload.BloodTestName = dr["BLOODTEST"].ToString();
                        documentdownload.ExpectedDateOfRecovery = string.IsNullOrEmpty(dr["EXPECTEDDATEOFRECOVERY"].ToString()) ? "" : Convert.ToDateTime(dr["EXPECTEDDATEOFRECOVERY"].ToString()).ToString("MM/dd/yyyy");
                        documentdownload.MultiInjury = dr["MULTIINJURY"].ToString();
                        _Listdownloaddocuments.Add(documentdownload);
                    }


                    // Here the status row sits in the second result set, not the first as in the
                    // delete and update methods.
                    _ListInjuryWeb.Message = ds.Tables[1].Rows[0]["ERRORSTATUS"].ToString();
                    _ListInjuryWeb.Status = true;
                    // Only the detail list is attached to the response.
                    _ListInjuryWeb.InjuryWebs1 = _Listdownloaddocuments1;
                }                
            }
            catch (Exception ex)
            {
                // Any exception, including a missing table or an unparseable date in the third
                // result set, is reported here.
                _ListInjuryWeb.Status = false;
                _ListInjuryWeb.Message = ex.Message;
            }
            // The response is serialized on both paths.
            return CommonUtils.WriteJson(_ListInjuryWeb);
        }
        /// <summary>
        /// Lists the detail rows for one client, player and injury by calling AGAPT_UPDATE_GRID and
        /// mapping its first result set into InjuryWebs1. It changes nothing on the client side and
        /// sets no Message on success.
        /// </summary>
        public Stream UPDATEGRID(InjuryWeb _InjuryWeb)
        {
            ListInjuryWeb _ListInjuryWeb = new ListInjuryWeb();
            List<InjuryWeb> _Listdownloaddocuments = new List<InjuryWeb>();
            List<InjuryWeb1> _Listdownloaddocuments1 = new List<InjuryWeb1>();
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    // Only the three identifying codes are sent; the request's code lists and
                    // other fields are ignored.
                    SqlCommand cmd = new SqlCommand("AGAPT_UPDATE_GRID", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@CLIENTCODE", System.Data.SqlDbType.NVarChar).Value = _InjuryWeb.ClientCode;
                    cmd.Parameters.Add("@PLAYERCODE", System.Data.SqlDbType.NVarChar).Value = _InjuryWeb.PlayerCode;
                    cmd.Parameters.Add("@INJURYCODE", System.Data.SqlDbType.NVarChar).Value = _InjuryWeb.InjuryCode;                    
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    DataSet ds = new DataSet();
                    // Fill opens and closes the connection around this single call.
                    adp.Fill(ds);
                    // Each row of the first result set becomes one InjuryWeb1; if the procedure
                    // returns no rows, the list stays empty and the call still succeeds.
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        InjuryWeb1 _InjuryWeb1 = new InjuryWeb1();
                        _InjuryWeb1.ClientCode = dr["CLIENTCODE"].ToString();
                        _InjuryWeb1.InjuryCode = dr["INJURYCODE"].ToString();
                        _InjuryWeb1.PlayerCode = dr["PLAYERCODE"].ToString();
                        _InjuryWeb1.InjuryCode = dr["INJURYCODE"].ToString();
                        _InjuryWeb1.InjuryName = dr["INJURYNAME"].ToString();
                        _InjuryWeb1.InjuryLocationSubCode = dr["INJURYLOCATIONSUBCODE"].ToString();
                        _InjuryWeb1.InjurySiteCode = dr["INJURYSITECODE"].ToString();
                        _InjuryWeb1.InjurySideCode = dr["INJURYSIDECODE"].ToString();
                        _InjuryWeb1.InjuryTypeCode = dr["INJURYTYPECODE"].ToString();
                        _InjuryWeb1.InjuryCauseCode = dr["INJURYCAUSECODE"].ToString();
                        _InjuryWeb1.InjuryLocation = dr["INJURYLOCATION"].ToString();
                        _InjuryWeb1.InjurySite = dr["INJURYSITE"].ToString();
                        _InjuryWeb1.InjurySide = dr["INJURYSIDE"].ToString();
                        _InjuryWeb1.InjuryType = dr["INJURYTYPE"].ToString();
                        _InjuryWeb1.InjuryCause = dr["INJURYCAUSE"].ToString();
                        _Listdownloaddocuments1.Add(_InjuryWeb1);
                    }
                    // Status true with an empty InjuryWebs1 means the injury has no detail rows,
                    // not that the call failed.
                    _ListInjuryWeb.Status = true;
                    _ListInjuryWeb.InjuryWebs1 = _Listdownloaddocuments1;
                }
            }
            catch (Exception ex)
            {
                // A missing first result set or column lands here, with the exception text as
                // Message.
                _ListInjuryWeb.Status = false;
                _ListInjuryWeb.Message = ex.Message;
            }
            // The result is serialized and returned in the same form as the other operations in
            // this class.
            return CommonUtils.WriteJson(_ListInjuryWeb);
        }
    }
}
