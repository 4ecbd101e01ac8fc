/*
 * Runs SQL Server stored procedures for three areas of the service: multi-injury records, screen
 * access rights by role and user, and range-of-motion (ROM) test settings. Each method builds its
 * own SqlConnection from Connectionstring, passes request fields as typed parameters, and maps the
 * returned DataSet into DataContract objects that are handed to CommonUtils.WriteJson. Result sets
 * are read by fixed table index, so the order of tables each procedure returns is part of the
 * contract: adding or reordering a SELECT in a procedure shifts every later index here. Exceptions
 * inside each try are caught and reported as Status false with the exception text in Message. The
 * screen-rights methods let a client fetch roles and users, load the screens for a role or user
 * with their checked flags, and write the checked set back.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Data;
using System.Web.Security;
using System.Security.Cryptography;
using System.Data.SqlClient;
using System.IO;
using System.Web;
using System.Net.Sockets;
using System.Xml.Serialization;
using System.Web.Script.Serialization;
using System.Data.Sql;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {

        #region IN JURY WEB

        /// <summary>
        /// Inserts one injury through AGAPT_INJURY_INSERT and returns the procedure's outcome
        /// together with the injury rows and injury-detail rows it sends back. Table 0 carries
        /// ERRORSTATUS, table 1 the injury rows and table 2 the location, site, side, type and
        /// cause detail rows.
        /// </summary>
        public Stream MULTIINJURYINSERTINJURYDETAILS(DataContract.InjuryWeb _InjuryWeb)
        {
            // Created before the try so the catch block can still fill in Status and Message.
            DataContract.ListInjuryWeb DCInjuryWebList = new DataContract.ListInjuryWeb();
            List<DataContract.InjuryWeb> _DataContractInjuryWeb = new List<DataContract.InjuryWeb>();
            List<DataContract.InjuryWeb1> _DataContractInjuryWeb1 = new List<DataContract.InjuryWeb1>();
            try
            {
                // The connection is never opened here; SqlDataAdapter.Fill opens and closes it
                // itself when it finds it closed.
                using (SqlConnection Conn = new SqlConnection(Connectionstring))
                {
                    SqlCommand sqlcomm = new SqlCommand("AGAPT_INJURY_INSERT", Conn);
                    SqlDataAdapter sqda = new SqlDataAdapter(sqlcomm);
                    // A timeout of 0 makes ADO.NET wait for the procedure with no time limit.
                    sqlcomm.CommandTimeout = 0;
                    sqlcomm.CommandType = CommandType.StoredProcedure;

                    sqlcomm.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _InjuryWeb.ClientCode;
                    sqlcomm.Parameters.Add("@GAMECODE", SqlDbType.NVarChar).Value = _InjuryWeb.GameCode;
                    sqlcomm.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = _InjuryWeb.TeamCode;
                    sqlcomm.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = _InjuryWeb.PlayerCode;
                    // SmallDateTime only holds dates from 1900 through June 2079 to the minute; a
                    // value outside that range makes the call fail and is reported through the
                    // catch block.
                    sqlcomm.Parameters.Add("@DATEOFASSESSMENT", SqlDbType.SmallDateTime).Value = _InjuryWeb.DateOfAssessment;
                    sqlcomm.Parameters.Add("@ONSETDATE", SqlDbType.SmallDateTime).Value = _InjuryWeb.OnSetDate;
                    sqlcomm.Parameters.Add("@ONSETTYPE", SqlDbType.NVarChar).Value = _InjuryWeb.OnSetType;
                    sqlcomm.Parameters.Add("@INJURYNAME", SqlDbType.NVarChar).Value = _InjuryWeb.InjuryName;
                    sqlcomm.Parameters.Add("@CHIEFCOMPLIANT", SqlDbType.NVarChar).Value = _InjuryWeb.ChiefCompliant;
                    sqlcomm.Parameters.Add("@VAS", SqlDbType.NVarChar).Value = _InjuryWeb.Vas;
                    sqlcomm.Parameters.Add("@INJURYOCCURANCECODE", SqlDbType.NVarChar).Value = _InjuryWeb.InjuaryOccuranceCode;
                    sqlcomm.Parameters.Add("@INJURYOCCURANCESUBCODE", SqlDbType.NVarChar).Value = _InjuryWeb.InjuaryOccuranceSubCode;
                    // The location, location sub, site, side and type codes are always sent as
                    // empty strings by this method, whatever the request holds; the same codes are
                    // still read back from the result rows below.
                    sqlcomm.Parameters.Add("@INJURYLOCATIONCODE", SqlDbType.NVarChar).Value = "";
                    sqlcomm.Parameters.Add("@INJURYLOCATIONSUBCODE", SqlDbType.NVarChar).Value = "";
                    sqlcomm.Parameters.Add("@INJURYSITECODE", SqlDbType.NVarChar).Value = "";
                    sqlcomm.Parameters.Add("@INJURYSIDECODE", SqlDbType.NVarChar).Value = "";
                    sqlcomm.Parameters.Add("@INJURYTYPECODE", SqlDbType.NVarChar).Value = "";
                    sqlcomm.Parameters.Add("@INJURYCAUSECODE", SqlDbType.NVarChar).Value = _InjuryWeb.InjuryCauseCode;
                    sqlcomm.Parameters.Add("@EXPERTOPTIONTAKENCODE", SqlDbType.NVarChar).Value = _InjuryWeb.ExpertOptionTakenCode;
                    sqlcomm.Parameters.Add("@XRAYS", SqlDbType.NVarChar).Value = _InjuryWeb.XRaysName;
                    sqlcomm.Parameters.Add("@CTSCANS", SqlDbType.NVarChar).Value = _InjuryWeb.CTScansName;
                    sqlcomm.Parameters.Add("@MRISCANS", SqlDbType.NVarChar).Value = _InjuryWeb.MriScansName;
                    sqlcomm.Parameters.Add("@BLOODTEST", SqlDbType.NVarChar).Value = _InjuryWeb.BloodTestName;
                    sqlcomm.Parameters.Add("@EXPECTEDDATEOFRECOVERY", SqlDbType.Date).Value = _InjuryWeb.ExpectedDateOfRecovery;
                    sqlcomm.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = _InjuryWeb.CreatedBy;
                    // MultiInjury is passed through as text; how the procedure uses it is decided
                    // on the database side.
                    sqlcomm.Parameters.Add("@MULTIINJURY", SqlDbType.NVarChar).Value = _InjuryWeb.MultiInjury;
                    DataSet ds = new DataSet();
                    sqda.Fill(ds);

                    // Table 1 holds the injury rows; each one is mapped into an InjuryWeb, so the
                    // rows come back in the order the procedure returns them.
                    foreach (DataRow row in ds.Tables[1].Rows)
                    {
                        DataContract.InjuryWeb _DataContractInjuryWebtemp = new DataContract.InjuryWeb();


                        _DataContractInjuryWebtemp.ClientCode = row["CLIENTCODE"].ToString();
                        _DataContractInjuryWebtemp.InjuryCode = row["INJURYCODE"].ToString();
                        _DataContractInjuryWebtemp.GameCode = row["GAMECODE"].ToString();
                        _DataContractInjuryWebtemp.TeamCode = row["TEAMCODE"].ToString();
                        _DataContractInjuryWebtemp.PlayerCode = row["PLAYERCODE"].ToString();
                        _DataContractInjuryWebtemp.PlayerName = row["PLAYERNAME"].ToString();

                        // Both dates are parsed from the column's text and rewritten as
                        // month/day/four-digit year. An empty or null column makes
                        // Convert.ToDateTime throw, which fails the whole call, unlike the
                        // recovery date below.
                        _DataContractInjuryWebtemp.DateOfAssessment = Convert.ToDateTime(row["DATEOFASSESSMENT"].ToString()).ToString("MM/dd/yyyy");
                        _DataContractInjuryWebtemp.OnSetDate = Convert.ToDateTime(row["ONSETDATE"].ToString()).ToString("MM/dd/yyyy");
                        _DataContractInjuryWebtemp.OnSetType = row["ONSETTYPE"].ToString();
                        _DataContractInjuryWebtemp.InjuryName = row["INJURYNAME"].ToString();
                        _DataContractInjuryWebtemp.ChiefCompliant = row["CHIEFCOMPLIANT"].ToString();
                        _DataContractInjuryWebtemp.Vas = row["VAS"].ToString();
                        _DataContractInjuryWebtemp.InjuaryOccuranceCode = row["INJURYOCCURANCECODE"].ToString();
                        _DataContractInjuryWebtemp.InjuaryOccuranceSubCode = row["INJURYOCCURANCESUBCODE"].ToString();
                        _DataContractInjuryWebtemp.InjuryLocationCode = row["INJURYLOCATIONCODE"].ToString();
                        _DataContractInjuryWebtemp.InjuryLocationSubCode = row["INJURYLOCATIONSUBCODE"].ToString();
                        _DataContractInjuryWebtemp.InjurySiteCode = row["INJURYSITECODE"].ToString();
                        _DataContractInjuryWebtemp.InjurySideCode = row["INJURYSIDECODE"].ToString();
                        _DataContractInjuryWebtemp.InjuryTypeCode = row["INJURYTYPECODE"].ToString();
                        _DataContractInjuryWebtemp.InjuryCauseCode = row["INJURYCAUSECODE"].ToString();
                        _DataContractInjuryWebtemp.ExpertOptionTakenCode = row["EXPERTOPTIONTAKENCODE"].ToString();
                        _DataContractInjuryWebtemp.XRaysName = row["XRAYS"].ToString();
                        _DataContractInjuryWebtemp.CTScansName = row["CTSCANS"].ToString();
                        _DataContractInjuryWebtemp.CreatedBy = row["CREATEDBY"].ToString();
                        _DataContractInjuryWebtemp.MriScansName = row["MRISCANS"].ToString();
                        _DataContractInjuryWebtemp.BloodTestName = row["BLOODTEST"].ToString();
                        // The expected recovery date may be missing: an empty or DBNull column
                        // (DBNull.ToString gives an empty string) yields an empty string instead
                        // of going through the date parse.
                        _DataContractInjuryWebtemp.ExpectedDateOfRecovery = string.IsNullOrEmpty(row["EXPECTEDDATEOFRECOVERY"].ToString()) ? "" : Convert.ToDateTime(row["EXPECTEDDATEOFRECOVERY"].ToString()).ToString("MM/dd/yyyy");
                        _DataContractInjuryWebtemp.MultiInjury = row["MULTIINJURY"].ToString();

                        _DataContractInjuryWeb.Add(_DataContractInjuryWebtemp);
                    }

                    // Table 2 holds the per-injury detail rows with both the codes and their
                    // readable names (INJURYLOCATION, INJURYSITE and so on), mapped into
                    // InjuryWeb1.
                    foreach (DataRow row in ds.Tables[2].Rows)
                    {
                        DataContract.InjuryWeb1 _DataContractInjuryWebtemp = new DataContract.InjuryWeb1();

                        _DataContractInjuryWebtemp.ClientCode = row["CLIENTCODE"].ToString();
                        _DataContractInjuryWebtemp.InjuryCode = row["INJURYCODE"].ToString();
                        _DataContractInjuryWebtemp.PlayerCode = row["PLAYERCODE"].ToString();
                        _DataContractInjuryWebtemp.InjuryCode = row["INJURYCODE"].ToString();
                        _DataContractInjuryWebtemp.InjuryName = row["INJURYNAME"].ToString();
                        _DataContractInjuryWebtemp.InjuryLocationSubCode = row["INJURYLOCATIONSUBCODE"].ToString();
                        _DataContractInjuryWebtemp.InjurySiteCode = row["INJURYSITECODE"].ToString();
                        _DataContractInjuryWebtemp.InjurySideCode = row["INJURYSIDECODE"].ToString();
                        _DataContractInjuryWebtemp.InjuryTypeCode = row["INJURYTYPECODE"].ToString();
                        _DataContractInjuryWebtemp.InjuryCauseCode = row["INJURYCAUSECODE"].ToString();
                        _DataContractInjuryWebtemp.InjuryLocation = row["INJURYLOCATION"].ToString();
                        _DataContractInjuryWebtemp.InjurySite = row["INJURYSITE"].ToString();
                        _DataContractInjuryWebtemp.InjurySide = row["INJURYSIDE"].ToString();
                        _DataContractInjuryWebtemp.InjuryType = row["INJURYTYPE"].ToString();
                        _DataContractInjuryWebtemp.InjuryCause = row["INJURYCAUSE"].ToString();

                        _DataContractInjuryWeb1.Add(_DataContractInjuryWebtemp);
                    }


                    // Message comes from the first row of table 0. If that table has no rows the
                    // indexer throws, the catch reports the error, and neither list is attached to
                    // the result because both are assigned only after this line.
                    DCInjuryWebList.Message = ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString();
                    // Status is true whenever the procedure ran and its tables mapped; any outcome
                    // the procedure reports is only carried in the ERRORSTATUS text.
                    DCInjuryWebList.Status = true;
                    DCInjuryWebList.InjuryWebs = _DataContractInjuryWeb;
                    DCInjuryWebList.InjuryWebs1 = _DataContractInjuryWeb1;
                }
            }
            catch (Exception ex)
            {
                // On failure the response carries only Status and the exception message; rows
                // mapped before the error are not attached.
                DCInjuryWebList.Status = false;
                DCInjuryWebList.Message = ex.Message;
            }
            return CommonUtils.WriteJson(DCInjuryWebList);
        }


        #endregion

        #region Screen Access Rights

        /// <summary>
        /// Saves the screens marked isChecked in lstScreen for a role, and optionally a user, by
        /// running AGAPT_SCREENACCESSRIGHTS_ROLEBASED_INSERT once per checked screen on one shared
        /// connection. The first checked screen is sent with STATUS "DELETE" and every later one
        /// with "SAVE"; only the last checked call is read back for its ERRORSTATUS message.
        /// </summary>
        public Stream SCREENACCESSRIGHTSIUD(DataContract.ScreenAccessRights ScreenAccessRights)
        {

            try
            {
                // Set to a new DataSet for each checked screen, but only the one filled on the
                // last checked screen is read.
                DataSet ds = null;
                using (SqlConnection Conn = new SqlConnection(Connectionstring))
                {
                    // rec is the 1-based position of the current item in lstScreen, counting
                    // unchecked items too, so it can be compared with firstChecked and
                    // lastChecked.
                    int rec = 0; SqlCommand sqlcomm;
                    SqlDataAdapter sqda;
                    // Both bounds are 1-based positions, or 0 when nothing is checked, because
                    // FindIndex and FindLastIndex return -1 on no match. Example: checks at
                    // indexes 1 and 3 of four items give firstChecked 2 and lastChecked 4. With no
                    // checks no procedure runs and Status and Message go back as they came in. A
                    // null lstScreen throws here and is reported through the catch.
                    int firstChecked = ScreenAccessRights.lstScreen.FindIndex(s => s.isChecked == true) + 1;
                    int lastChecked = ScreenAccessRights.lstScreen.FindLastIndex(s => s.isChecked == true) + 1;

                    // Items are walked in list order, so which screen gets "DELETE" and which call
                    // returns the message depends on the order the client sent.
                    foreach (DataContract.ScreenAccessRights row in ScreenAccessRights.lstScreen)
                    {
                        rec = rec + 1;
                        if (row.isChecked == true)
                        {

                            sqlcomm = new SqlCommand("AGAPT_SCREENACCESSRIGHTS_ROLEBASED_INSERT", Conn);
                            // The connection must be open for ExecuteNonQuery; once open it stays
                            // open across the loop, and Fill leaves an already open connection
                            // open.
                            if (Conn.State != ConnectionState.Open) Conn.Open();
                            // A User of "Select" is turned into an empty string. The change is
                            // made on the request object, so the returned JSON shows the empty
                            // string too.
                            if (ScreenAccessRights.User == "Select") ScreenAccessRights.User = "";
                            sqda = new SqlDataAdapter(sqlcomm);
                            sqlcomm.CommandTimeout = 0;
                            sqlcomm.CommandType = CommandType.StoredProcedure;

                            sqlcomm.Parameters.Add("@ROLEID", SqlDbType.NVarChar).Value = ScreenAccessRights.Role;
                            sqlcomm.Parameters.Add("@SCREENID", SqlDbType.NVarChar).Value = row.Screen;
                            sqlcomm.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = ScreenAccessRights.ClientCode;
                            sqlcomm.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = ScreenAccessRights.Createdby;
                            sqlcomm.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = ScreenAccessRights.User;
                            // Traced with checks at indexes 1 and 3 of four items: rec 2 sends
                            // "DELETE" and rec 4 sends "SAVE". With a single checked screen, first
                            // and last are the same, so that one call sends "DELETE" and is also
                            // the one whose result is read.
                            sqlcomm.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = rec == firstChecked ? "DELETE" : "SAVE";

                            ds = new DataSet();
                            // Only the call for the last checked screen goes through Fill so its
                            // ERRORSTATUS can be read; earlier calls use ExecuteNonQuery and any
                            // message they produce is dropped. An exception on any call stops the
                            // loop, leaving the calls already made in place.
                            if (lastChecked == rec)
                            {
                                sqda.Fill(ds);
                                ScreenAccessRights.Status = true;
                                ScreenAccessRights.Message = ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString();
                            }
                            else
                                sqlcomm.ExecuteNonQuery();
                        }


                    }
                }
            }
            catch (Exception ex)
            {
                // The request object itself is returned with the error, so lstScreen and the other
                // request fields are echoed back.
                ScreenAccessRights.Status = false;
                ScreenAccessRights.Message = ex.Message;
            }
            return CommonUtils.WriteJson(ScreenAccessRights);
        }

        /// <summary>
        /// Runs AGAPT_SCREENACCESSRIGHTS_INSERT once for a role and client with an empty SCREENID
        /// and STATUS "UPDATE", then returns the request object carrying the procedure's
        /// ERRORSTATUS message. What the procedure does with the "UPDATE" status is decided on the
        /// database side.
        /// </summary>
        public Stream SCREENACCESSRIGHTSDELETE(DataContract.ScreenAccessRights ScreenAccessRights)
        {

            try
            {
                DataSet ds = null;
                using (SqlConnection Conn = new SqlConnection(Connectionstring))
                {
                    SqlCommand sqlcomm = new SqlCommand("AGAPT_SCREENACCESSRIGHTS_INSERT", Conn);
                    // Opened explicitly, so Fill leaves it open until the using block disposes it.
                    if (Conn.State != ConnectionState.Open) Conn.Open();
                    SqlDataAdapter sqda = new SqlDataAdapter(sqlcomm);
                    sqlcomm.CommandTimeout = 0;
                    sqlcomm.CommandType = CommandType.StoredProcedure;

                    sqlcomm.Parameters.Add("@ROLEID", SqlDbType.NVarChar).Value = ScreenAccessRights.Role;
                    sqlcomm.Parameters.Add("@SCREENID", SqlDbType.NVarChar).Value = "";
                    sqlcomm.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = ScreenAccessRights.ClientCode;
                    sqlcomm.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = ScreenAccessRights.Createdby;
                    sqlcomm.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = "UPDATE";

                    ds = new DataSet();
                    sqda.Fill(ds);
                    ScreenAccessRights.Status = true;
                    // Message is read from the first row of table 0; an empty table throws and is
                    // reported through the catch with Status false.
                    ScreenAccessRights.Message = ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString();
                }
            }
            catch (Exception ex)
            {
                ScreenAccessRights.Status = false;
                ScreenAccessRights.Message = ex.Message;
            }
            return CommonUtils.WriteJson(ScreenAccessRights);
        }

        /// <summary>
        /// Loads the roles and users available for a client through AGAPT_SCREENACCESSRIGHTS_FETCH
        /// and returns them on the request object. Table 0 fills lstRole and table 2 fills lstUser;
        /// table 1 is not read, and lstScreen is returned as an empty list.
        /// </summary>
        public Stream SCREENACCESSRIGHTS(DataContract.ScreenAccessRights ScreenAccessRights)
        {

            try
            {
                // The lists are replaced before the query, so anything the client sent in them is
                // discarded, and they stay empty but not null if the query fails.
                ScreenAccessRights.lstRole = new List<DataContract.ScreenAccessRights>();
                ScreenAccessRights.lstUser = new List<DataContract.ScreenAccessRights>();
                ScreenAccessRights.lstScreen = new List<DataContract.ScreenAccessRights>();
                using (SqlConnection Conn = new SqlConnection(Connectionstring))
                {
                    SqlCommand sqlcomm = new SqlCommand("AGAPT_SCREENACCESSRIGHTS_FETCH", Conn);
                    SqlDataAdapter sqda = new SqlDataAdapter(sqlcomm);
                    sqlcomm.CommandTimeout = 0;
                    sqlcomm.CommandType = CommandType.StoredProcedure;

                    sqlcomm.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = ScreenAccessRights.ClientCode;

                    DataSet ds = new DataSet();
                    sqda.Fill(ds);
                    // Status is set before the rows are mapped; Message is left as it came in on
                    // success, since this procedure's result carries no status row that is read.
                    ScreenAccessRights.Status = true;

                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        DataContract.ScreenAccessRights _ScreenAccessRights = new DataContract.ScreenAccessRights();
                        _ScreenAccessRights.Role = row["ROLECODE"].ToString();
                        _ScreenAccessRights.RoleName = row["ROLE"].ToString();
                        ScreenAccessRights.lstRole.Add(_ScreenAccessRights);
                    }

                    // Users come from table 2; each keeps its ROLECODE so a client can filter
                    // users by the selected role.
                    foreach (DataRow row in ds.Tables[2].Rows)
                    {
                        DataContract.ScreenAccessRights _ScreenAccessRights = new DataContract.ScreenAccessRights();
                        _ScreenAccessRights.UserCode = row["USERCODE"].ToString();
                        _ScreenAccessRights.UserName = row["USERNAME"].ToString();
                        _ScreenAccessRights.Role = row["ROLECODE"].ToString();
                        ScreenAccessRights.lstUser.Add(_ScreenAccessRights);
                    }
                }
            }
            catch (Exception ex)
            {
                ScreenAccessRights.Status = false;
                ScreenAccessRights.Message = ex.Message;
            }
            return CommonUtils.WriteJson(ScreenAccessRights);
        }

        /// <summary>
        /// Lists the screens for a client, role and user through
        /// AGAPT_SCREENACCESSRIGHTS_ROLEBASEDLIST with a checked flag on each, plus the users
        /// returned with them. Its lstScreen, with isChecked set, has the shape
        /// SCREENACCESSRIGHTSIUD reads back.
        /// </summary>
        public Stream SCREENACCESSRIGHTSRoleBased(DataContract.ScreenAccessRights ScreenAccessRights)
        {

            try
            {
                // Both lists are replaced up front; lstRole is left as the client sent it.
                ScreenAccessRights.lstScreen = new List<DataContract.ScreenAccessRights>();
                ScreenAccessRights.lstUser = new List<DataContract.ScreenAccessRights>();
                using (SqlConnection Conn = new SqlConnection(Connectionstring))
                {
                    SqlCommand sqlcomm = new SqlCommand("AGAPT_SCREENACCESSRIGHTS_ROLEBASEDLIST", Conn);
                    SqlDataAdapter sqda = new SqlDataAdapter(sqlcomm);
                    sqlcomm.CommandTimeout = 0;
                    sqlcomm.CommandType = CommandType.StoredProcedure;

                    sqlcomm.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = ScreenAccessRights.ClientCode;
                    sqlcomm.Parameters.Add("@ROLE", SqlDbType.NVarChar).Value = ScreenAccessRights.Role;
                    // User is passed as sent, including a value of "Select"; only
                    // SCREENACCESSRIGHTSIUD maps "Select" to an empty string.
                    sqlcomm.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = ScreenAccessRights.User;

                    DataSet ds = new DataSet();
                    sqda.Fill(ds);
                    ScreenAccessRights.Status = true;

                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        DataContract.ScreenAccessRights _ScreenAccessRights = new DataContract.ScreenAccessRights();
                        _ScreenAccessRights.Screen = row["MENUCODE"].ToString();
                        // The display name joins the parent menu and the menu name, for example a
                        // PARENT of "Reports" and a MENUNAME of "Injury" give "Reports->Injury";
                        // an empty parent gives "->Injury".
                        _ScreenAccessRights.ScreenName = row["PARENT"].ToString() + "->" + row["MENUNAME"].ToString();
                        // Only the exact text "1" counts as checked; "0", an empty value, DBNull
                        // or any other text gives false.
                        _ScreenAccessRights.isChecked = row["ISCHECKED"].ToString() == "1" ? true : false;
                        ScreenAccessRights.lstScreen.Add(_ScreenAccessRights);
                    }

                    // Table 1 holds the users, mapped the same way as in SCREENACCESSRIGHTS.
                    foreach (DataRow row in ds.Tables[1].Rows)
                    {
                        DataContract.ScreenAccessRights _ScreenAccessRights = new DataContract.ScreenAccessRights();
                        _ScreenAccessRights.UserCode = row["USERCODE"].ToString();
                        _ScreenAccessRights.UserName = row["USERNAME"].ToString();
                        _ScreenAccessRights.Role = row["ROLECODE"].ToString();
                        ScreenAccessRights.lstUser.Add(_ScreenAccessRights);
                    }
                }
            }
            catch (Exception ex)
            {
                ScreenAccessRights.Status = false;
                ScreenAccessRights.Message = ex.Message;
            }
            return CommonUtils.WriteJson(ScreenAccessRights);
        }

        #endregion

        #region Test ROM 

        /// <summary>
        /// Loads the lookup data and existing ROM tests for a client and user through
        /// AGAPT_TESTROM_FETCH. Table 0 gives the sides, table 1 the units, table 2 the test rows,
        /// table 4 the games and table 5 the teams; table 3 is not read.
        /// </summary>
        public Stream TestROMFetch(DataContract.TestROM InputValues)
        {

            // All five lists are created before the try, so a failed call still returns empty
            // lists rather than null ones.
            DataContract.TestROM_DC TestROMDC = new DataContract.TestROM_DC();

            TestROMDC.lstTestROMSide = new List<DataContract.TestROM>();
            TestROMDC.lstTestROMUnit = new List<DataContract.TestROM>();
            TestROMDC.lstTestROM = new List<DataContract.TestROM>();
            TestROMDC.lstGame = new List<DataContract.WorkLoad>();
            TestROMDC.lstTeam = new List<DataContract.WorkLoad>();
            try
            {
                using (SqlConnection Conn = new SqlConnection(Connectionstring))
                {
                    SqlCommand sqlcomm = new SqlCommand("AGAPT_TESTROM_FETCH", Conn);
                    SqlDataAdapter sqda = new SqlDataAdapter(sqlcomm);
                    // The connection is opened and closed by hand around Fill; the using block
                    // still disposes it if Fill throws.
                    Conn.Open();
                    sqlcomm.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                    sqlcomm.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = InputValues.UserCode;
                    sqlcomm.Parameters.Add("@USERREFCODE", SqlDbType.NVarChar).Value = InputValues.UserRefCode;
                    sqlcomm.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    sqda.Fill(ds);
                    Conn.Close();

                    if (ds != null)
                    {
                        foreach (DataRow row in ds.Tables[0].Rows)
                        {
                            DataContract.TestROM TestROMTemp = new DataContract.TestROM();
                            TestROMTemp.Side = row["SIDE"].ToString();
                            TestROMTemp.SideName = row["SIDENAME"].ToString();
                            TestROMDC.lstTestROMSide.Add(TestROMTemp);
                        }

                        foreach (DataRow row in ds.Tables[1].Rows)
                        {
                            DataContract.TestROM TestROMTemp = new DataContract.TestROM();
                            TestROMTemp.Unit = row["UNIT"].ToString();
                            TestROMTemp.UnitName = row["UNITNAME"].ToString();
                            TestROMDC.lstTestROMUnit.Add(TestROMTemp);
                        }

                        // Test rows carry both codes and display names for side and unit. All
                        // values are taken as text, so the range columns come back as strings, and
                        // the dates in whatever format DataRow text conversion gives.
                        foreach (DataRow row in ds.Tables[2].Rows)
                        {
                            DataContract.TestROM TestROMTemp = new DataContract.TestROM();
                            TestROMTemp.Clientcode = row["CLIENTCODE"].ToString();
                            TestROMTemp.Testcode = row["TESTCODE"].ToString();
                            TestROMTemp.Joint = row["JOINT"].ToString();
                            TestROMTemp.Movement = row["MOVEMENT"].ToString();
                            TestROMTemp.Side = row["SIDE"].ToString();
                            TestROMTemp.SideName = row["SIDENAME"].ToString();
                            TestROMTemp.Minimumrange = row["MINIMUMRANGE"].ToString();
                            TestROMTemp.Maximumrange = row["MAXIMUMRANGE"].ToString();
                            TestROMTemp.Unit = row["UNIT"].ToString();
                            TestROMTemp.UnitName = row["UNITNAME"].ToString();
                            TestROMTemp.Recordstatus = row["RECORDSTATUS"].ToString();
                            TestROMTemp.Createdby = row["CREATEDBY"].ToString();
                            TestROMTemp.Createddate = row["CREATEDDATE"].ToString();
                            TestROMTemp.Modifiedby = row["MODIFIEDBY"].ToString();
                            TestROMTemp.Modifieddate = row["MODIFIEDDATE"].ToString();
                            TestROMDC.lstTestROM.Add(TestROMTemp);
                        }

                        // Games and teams are mapped into WorkLoad objects, reusing that
                        // contract's GameCode and Teamcode fields rather than TestROM ones.
                        foreach (DataRow row in ds.Tables[4].Rows)
                        {
                            DataContract.WorkLoad WorkLoadTemp = new DataContract.WorkLoad();
                            WorkLoadTemp.GameCode = row["GAME"].ToString();
                            WorkLoadTemp.GameName = row["GAMENAME"].ToString();
                            TestROMDC.lstGame.Add(WorkLoadTemp);
                        }

                        foreach (DataRow row in ds.Tables[5].Rows)
                        {
                            DataContract.WorkLoad WorkLoadTemp = new DataContract.WorkLoad();
                            WorkLoadTemp.Teamcode = row["TEAM"].ToString();
                            WorkLoadTemp.Teamname = row["TEAMNAME"].ToString();
                            TestROMDC.lstTeam.Add(WorkLoadTemp);
                        }

                        TestROMDC.Status = true;
                        // Success is reported with a fixed "Success" text, not a message from the
                        // database.
                        TestROMDC.Message = "Success";
                    }
                }
            }
            catch (Exception ex)
            {
                TestROMDC.Status = false;
                TestROMDC.Message = ex.Message.ToString();
            }
            return CommonUtils.WriteJson(TestROMDC);
        }

        /// <summary>
        /// Inserts, updates or deletes a ROM test through AGAPT_TESTROM, according to
        /// InputValues.Status, and then saves each team range in lstTeamRanges through
        /// AGAPT_TESTROMFLAG. It returns the procedure's message and the test rows from table 1 of
        /// the first call.
        /// </summary>
        public Stream TestROMIUD(DataContract.TestROM InputValues)
        {

            DataContract.TestROM_DC TestROMDC = new DataContract.TestROM_DC();
            TestROMDC.lstTestROM = new List<DataContract.TestROM>();

            try
            {
                using (SqlConnection Conn = new SqlConnection(Connectionstring))
                {
                    Conn.Open();
                    SqlCommand sqlcomm = new SqlCommand("AGAPT_TESTROM", Conn);
                    sqlcomm.CommandType = CommandType.StoredProcedure;

                    sqlcomm.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                    sqlcomm.Parameters.Add("@TESTCODE", SqlDbType.NVarChar).Value = InputValues.Testcode;
                    // Joint and Movement are trimmed before saving; a null value for either throws
                    // here and is reported through the outer catch.
                    sqlcomm.Parameters.Add("@JOINT", SqlDbType.NVarChar).Value = InputValues.Joint.Trim();
                    sqlcomm.Parameters.Add("@MOVEMENT", SqlDbType.NVarChar).Value = InputValues.Movement.Trim();
                    sqlcomm.Parameters.Add("@SIDE", SqlDbType.NVarChar).Value = InputValues.Side;
                    // An empty range string is sent as 0. Other text must parse as an int, so "45"
                    // gives 45, while "4.5" or "abc" throws a FormatException that ends the whole
                    // call through the outer catch. A null string is not equal to "" and
                    // Convert.ToInt32 turns it into 0.
                    sqlcomm.Parameters.Add("@MINIMUMRANGE", SqlDbType.Int).Value = InputValues.Minimumrange == "" ? 0 : Convert.ToInt32(InputValues.Minimumrange);
                    sqlcomm.Parameters.Add("@MAXIMUMRANGE", SqlDbType.Int).Value = InputValues.Maximumrange == "" ? 0 : Convert.ToInt32(InputValues.Maximumrange);
                    sqlcomm.Parameters.Add("@UNIT", SqlDbType.NVarChar).Value = InputValues.Unit;
                    sqlcomm.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = InputValues.Createdby;
                    sqlcomm.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = InputValues.Modifiedby;
                    sqlcomm.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = InputValues.Status;
                    SqlDataAdapter sqda = new SqlDataAdapter(sqlcomm);
                    DataSet ds = new DataSet();
                    sqda.Fill(ds);

                    // The error number "AGAPT004" marks a failed save; any other value, including
                    // an empty one, counts as success, and MESSAGE is returned in both cases.
                    TestROMDC.Status = ds.Tables[0].Rows[0]["ERRORNO"].ToString() == "AGAPT004" ? false : true;
                    TestROMDC.Message = ds.Tables[0].Rows[0]["MESSAGE"].ToString();

                    // Team ranges are saved only when the test itself was saved, so they are never
                    // written against a rejected test.
                    if (ds.Tables[0].Rows[0]["ERRORNO"].ToString() != "AGAPT004")
                    {
                        // A null lstTeamRanges throws on the Count check; that exception is
                        // outside the per-range try, so it reaches the outer catch and the test
                        // rows below are not mapped.
                        for (int i = 0; i < InputValues.lstTeamRanges.Count; i++)
                        {
                            try
                            {
                                // Each range gets its own connection and its own try, so one
                                // failing range does not stop the others from being saved.
                                using (SqlConnection con = new SqlConnection(Connectionstring))
                                {
                                    con.Open();
                                    SqlCommand com = new SqlCommand("AGAPT_TESTROMFLAG", con);
                                    com.CommandType = CommandType.StoredProcedure;
                                    com.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                                    // The test code is taken from the first result row rather than
                                    // the request, so ranges are linked to the code the procedure
                                    // returned.
                                    com.Parameters.Add("@TESTCODE", SqlDbType.NVarChar).Value = ds.Tables[0].Rows[0]["TESTCODE"].ToString();
                                    com.Parameters.Add("@GAMECODE", SqlDbType.NVarChar).Value = InputValues.lstTeamRanges[i].GameCode;
                                    com.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = InputValues.lstTeamRanges[i].Teamcode;
                                    com.Parameters.Add("@RANGE", SqlDbType.VarChar).Value = InputValues.lstTeamRanges[i].Range;
                                    com.Parameters.Add("@MAXCOLOR", SqlDbType.VarChar).Value = InputValues.lstTeamRanges[i].Maxcolor;
                                    com.Parameters.Add("@MINCOLOR", SqlDbType.VarChar).Value = InputValues.lstTeamRanges[i].Mincolor;
                                    com.Parameters.Add("@MAXDESCRIPTION", SqlDbType.VarChar).Value = InputValues.lstTeamRanges[i].Maxdesc;
                                    com.Parameters.Add("@MINDESCRIPTION", SqlDbType.VarChar).Value = InputValues.lstTeamRanges[i].Mindesc;
                                    com.Parameters.Add("@MININFERENCE", SqlDbType.VarChar).Value = InputValues.lstTeamRanges[i].minInference;
                                    com.Parameters.Add("@MAXINFERENCE", SqlDbType.VarChar).Value = InputValues.lstTeamRanges[i].maxInference;
                                    // Maxrange and Minrange are sent as Decimal, unlike the Int
                                    // minimum and maximum of the test itself.
                                    com.Parameters.Add("@MAXRANGE", SqlDbType.Decimal).Value = InputValues.lstTeamRanges[i].Maxrange;
                                    com.Parameters.Add("@MINRANGE", SqlDbType.Decimal).Value = InputValues.lstTeamRanges[i].Minrange;

                                    com.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = InputValues.Createdby;
                                    com.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = InputValues.Status;
                                    // The loop index goes in as a 0-based count, sent as NVarChar,
                                    // so the first range sends 0, the second 1, and so on.
                                    com.Parameters.Add("@COUNT", SqlDbType.NVarChar).Value = i;
                                    com.ExecuteNonQuery();
                                    con.Close();
                                }
                            }
                            catch (Exception exc)
                            {
                                // A failed range switches the overall Status to false and replaces
                                // Message. The loop goes on, so when several ranges fail the last
                                // failure's text is the one returned, and earlier ranges stay
                                // saved.
                                TestROMDC.Status = false;
                                TestROMDC.Message = exc.Message;
                            }
                        }
                    }


                    // Table 1 of the first call is mapped into lstTestROM even when the save was
                    // rejected with "AGAPT004", so the client always receives the current test
                    // list when the procedure ran.
                    foreach (DataRow row in ds.Tables[1].Rows)
                    {
                        DataContract.TestROM TestROMTemp = new DataContract.TestROM();
                        TestROMTemp.Clientcode = row["CLIENTCODE"].ToString();
                        TestROMTemp.Testcode = row["TESTCODE"].ToString();
                        TestROMTemp.Joint = row["JOINT"].ToString();
                        TestROMTemp.Movement = row["MOVEMENT"].ToString();
                        TestROMTemp.Side = row["SIDE"].ToString();
                        TestROMTemp.SideName = row["SIDENAME"].ToString();
                        TestROMTemp.Minimumrange = row["MINIMUMRANGE"].ToString();
                        TestROMTemp.Maximumrange = row["MAXIMUMRANGE"].ToString();
                        TestROMTemp.Unit = row["UNIT"].ToString();
                        TestROMTemp.UnitName = row["UNITNAME"].ToString();
                        TestROMTemp.Recordstatus = row["RECORDSTATUS"].ToString();
                        TestROMTemp.Createdby = row["CREATEDBY"].ToString();
                        TestROMTemp.Createddate = row["CREATEDDATE"].ToString();
                        TestROMTemp.Modifiedby = row["MODIFIEDBY"].ToString();
                        TestROMTemp.Modifieddate = row["MODIFIEDDATE"].ToString();
                        TestROMDC.lstTestROM.Add(TestROMTemp);
                    }
                }
            }
            catch (Exception ex2)
            {
                // Reached for errors outside the per-range try. lstTestROM keeps any rows mapped
                // before the error and is returned with them.
                TestROMDC.Status = false;
                TestROMDC.Message = ex2.Message.ToString();
            }
            return CommonUtils.WriteJson(TestROMDC);
        }

        #endregion


    }
}
