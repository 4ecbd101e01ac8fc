/*
 * Serves menu, Fitbit and chat requests by running named SQL Server stored procedures and
 * returning their results as JSON streams from CommonUtils.WriteJson. Each method opens its own
 * SqlConnection from the shared Connectionstring, fills a DataSet, and maps its tables by position
 * into data-contract objects. The only state the methods share is Connectionstring and the
 * ConvertNulltoEmpty helper. The Fitbit methods read stored credentials for a client and player,
 * save one daily activity series per call, and read the saved series back as chart lists. The menu
 * and Fitbit methods catch every exception and still return JSON of whatever they had built, while
 * the chat methods rethrow.
 */
using ALRILIX.DataContract;
using System;

using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using System.Data;
using Microsoft.SqlServer.Server;
using System.Data.SqlTypes;
using System.Security.Cryptography;
using System.ServiceModel.Web;
using System.ServiceModel;
using System.IO;
using System.Runtime.Serialization.Json;

using static System.Net.WebRequestMethods;
using System.Net;


namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        #region Menus
        public Stream SAVESUBMENU(MenuMaster Pram)
        {
            // All three lists are created up front, so the serialized result always holds each
            // list, even when the procedure fails or returns no rows.
            MenuMaster_DC objMenu_DC = new MenuMaster_DC();
            objMenu_DC.result = new List<MenuMaster>();
            objMenu_DC.lstmenu = new List<MenuMaster>();
            objMenu_DC.lstmenugrid = new List<MenuMaster>();


            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    // The adapter wraps this same command object, so parameters added later are
                    // still sent when Fill runs it.
                    SqlCommand cmd = new SqlCommand("SELNORIX_MENUMASTER_SUBMENU_INSERT", conn);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);

                    // The connection is opened explicitly here, and Fill leaves an already open
                    // connection open, so the explicit Close after Fill is what releases it before
                    // the using block ends.
                    conn.Open();
                    // A screenID equal to "Select" is sent as an empty string, so that literal is
                    // never passed to @SCREENCODE.
                    if (Pram.screenID == "Select")
                        Pram.screenID = "";

                    // menuID is sent as @MAINMENUCODE, submenuID as @SUBMENUMENUCODE, and
                    // Createdby as @USERCODE. The procedure decides what to do from @ACTION.
                    cmd.Parameters.Add("@MAINMENUCODE", SqlDbType.NVarChar).Value = Pram.menuID;
                    cmd.Parameters.Add("@SUBMENUMENUNAME", SqlDbType.NVarChar).Value = Pram.submenuName;
                    cmd.Parameters.Add("@SUBMENUMENUCODE", SqlDbType.NVarChar).Value = Pram.submenuID;
                    cmd.Parameters.Add("@SCREENCODE", SqlDbType.NVarChar).Value = Pram.screenID;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Pram.Createdby;
                    cmd.Parameters.Add("@ACTION", SqlDbType.NVarChar).Value = Pram.action;

                    // Without StoredProcedure the name would be executed as plain SQL text and the
                    // parameters would not bind as procedure arguments.
                    cmd.CommandType = CommandType.StoredProcedure;

                    DataSet ds = new DataSet();
                    // Fill loads each result set into its own table, in order. The code below
                    // expects at least three tables: a status table, a menu list and a grid. If
                    // fewer come back, indexing Tables throws, and the catch returns whatever
                    // lists were already filled.
                    da.Fill(ds);
                    conn.Close();
                    if (ds != null)
                    {
                        // The status is carried back in the action field of a MenuMaster, one
                        // entry per row of the first table, because the response has no dedicated
                        // status field.
                        foreach (DataRow item in ds.Tables[0].Rows)
                        {
                            MenuMaster result = new MenuMaster();
                            result.action = item["ERRORSTATUS"].ToString();
                            objMenu_DC.result.Add(result);
                        }
                        // The second table supplies code and name pairs for the menu list.
                        foreach (DataRow item in ds.Tables[1].Rows)
                        {
                            MenuMaster lstmenu = new MenuMaster();
                            lstmenu.menuID = item["MENUCODE"].ToString();
                            lstmenu.menuName = item["MENUNAME"].ToString();
                            objMenu_DC.lstmenu.Add(lstmenu);
                        }
                        // The third table supplies the grid rows, which also carry the screen code
                        // and name and the parent menu code for each entry.
                        foreach (DataRow item in ds.Tables[2].Rows)
                        {
                            MenuMaster lstmenugrid = new MenuMaster();
                            lstmenugrid.menuID = item["MENUCODE"].ToString();
                            lstmenugrid.menuName = item["MENUNAME"].ToString();
                            lstmenugrid.screenID = item["SCREENCODE"].ToString();
                            lstmenugrid.screenName = item["SCREENNAME"].ToString();
                            lstmenugrid.parentmenuID = item["PARENTMENUCODE"].ToString();
                            objMenu_DC.lstmenugrid.Add(lstmenugrid);

                        }
                    }

                }
            }
            catch (Exception ex)
            {
            }
            // The return sits outside the try, so it runs both after success and after a swallowed
            // exception. For example, if the third table is missing, the result and lstmenu lists
            // are filled but lstmenugrid stays empty.
            return CommonUtils.WriteJson(objMenu_DC);
        }
        #endregion

        #region PlayerLicense


        #endregion


        #region Fitbit

        /// <summary>
        /// Looks up the stored Fitbit OAuth client id and secret for a client and optional player.
        /// Only the first row of the first table is read, so the response list holds one entry on
        /// success and none on failure. The request is read through playerCode, but the reply is
        /// written to PlayerCode, a separate property.
        /// </summary>
        public Stream fitbitPlayerChange(fibitReport fibitReport)
        {
            fibitReport result = new fibitReport();
            result.lstplayerFitbitDetails = new List<fibitReport>();
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SELNORIX_FITBIT_PLAYERCHANGE", conn);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    conn.Open();
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = fibitReport.clientCode;
                    // ConvertNulltoEmpty is applied only to the player code; clientCode is passed
                    // as it stands.
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = ConvertNulltoEmpty(fibitReport.playerCode);
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    conn.Close();
                    if (ds != null)
                    {
                        fibitReport lstplayerFitbitDetails = new fibitReport();
                        // Reading Rows[0] needs at least one row. An empty table raises
                        // IndexOutOfRangeException, which the catch absorbs, leaving the list
                        // empty.
                        lstplayerFitbitDetails.PlayerCode = ds.Tables[0].Rows[0]["PLAYERCODE"].ToString();
                        // This procedure returns the credentials in the OAUTHCLIENTID and
                        // CLIENTSECRET columns, while fibitDataSync reads CLIENTID and SECRETID.
                        // Each column name must match its own procedure's output.
                        lstplayerFitbitDetails.clientId = ds.Tables[0].Rows[0]["OAUTHCLIENTID"].ToString();
                        lstplayerFitbitDetails.secretId = ds.Tables[0].Rows[0]["CLIENTSECRET"].ToString();
                        result.lstplayerFitbitDetails.Add(lstplayerFitbitDetails);
                    }
                }

            }
            catch (Exception ex)
            {
                ;
            }
            return CommonUtils.WriteJson(result);
        }

        /// <summary>
        /// Has the same shape as fitbitPlayerChange, but calls the sync procedure and reads
        /// different column names. It still yields at most one credential entry, taken from row 0
        /// of the first table.
        /// </summary>
        public Stream fibitDataSync(fibitReport fibitReport)
        {
            fibitReport result = new fibitReport();
            result.lstplayerFitbitDetails = new List<fibitReport>();
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SELNORIX_FITBIT_SYNCTEMP", conn);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);

                    conn.Open();
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = fibitReport.clientCode;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = ConvertNulltoEmpty(fibitReport.playerCode);
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    conn.Close();
                    if (ds != null)
                    {
                        fibitReport lstplayerFitbitDetails = new fibitReport();
                        // As above, an empty first table makes Rows[0] throw, and the caller
                        // receives an empty lstplayerFitbitDetails.
                        lstplayerFitbitDetails.PlayerCode = ds.Tables[0].Rows[0]["PLAYERCODE"].ToString();
                        lstplayerFitbitDetails.clientId = ds.Tables[0].Rows[0]["CLIENTID"].ToString();
                        lstplayerFitbitDetails.secretId = ds.Tables[0].Rows[0]["SECRETID"].ToString();
                        result.lstplayerFitbitDetails.Add(lstplayerFitbitDetails);
                    }
                }

            }
            catch (Exception ex)
            {
                ;
            }
            return CommonUtils.WriteJson(result);
        }
        /// <summary>
        /// Saves one activity series per call, one procedure call and one connection per item. The
        /// else-if chain means only the first non-null list is stored, in this order: calories,
        /// distance, floors, very-active minutes, steps, heart-rate zones. For example, a request
        /// with both activitiescalories and activitiessteps stores only the calories. No
        /// transaction wraps the calls, so if item 3 of 5 throws, items 1 and 2 remain written and
        /// the rest are skipped.
        /// </summary>
        public Stream fibitReportSave(fibitReport fibitReport)
        {
            fibitReport result = new fibitReport();
            result.lstplayerFitbitDetails = new List<fibitReport>();
            try
            {
                if (fibitReport.activitiescalories != null)
                {
                    // Each element supplies its own dateTime and value, while clientCode and
                    // Createdby come from the outer request and are the same for every row.
                    foreach (fibitReport InsertData in fibitReport.activitiescalories)
                    {
                        var item = InsertData;
                        using (SqlConnection conn = new SqlConnection(Connectionstring))
                        {
                            SqlCommand cmd = new SqlCommand("SELNORIX_FITBIT_INSERTCALORIES", conn);
                            SqlDataAdapter da = new SqlDataAdapter(cmd);
                            conn.Open();
                            // Convert.ToDateTime parses using the current culture's rules. The
                            // Date parameter type keeps only the calendar date, so any time of day
                            // in the string is dropped.
                            cmd.Parameters.Add("@DATE", SqlDbType.Date).Value = Convert.ToDateTime(item.dateTime);
                            // The value is passed through as text without numeric conversion, so
                            // its format is whatever the caller sent.
                            cmd.Parameters.Add("@VALUE", SqlDbType.NVarChar).Value = item.value;
                            cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = fibitReport.clientCode;
                            cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = fibitReport.Createdby;
                            cmd.CommandType = CommandType.StoredProcedure;
                            DataSet ds = new DataSet();
                            // Fill is used only to execute the procedure; the returned tables are
                            // not read.
                            da.Fill(ds);
                            conn.Close();
                            if (ds != null)
                            {

                            }
                        }
                    }
                }
                else if (fibitReport.activitiesdistance != null)
                {
                    // Reached only when activitiescalories is null. Distance items use the same
                    // date and value shape as calories.
                    foreach (fibitReport InsertData in fibitReport.activitiesdistance)
                    {
                        var item = InsertData;
                        using (SqlConnection conn = new SqlConnection(Connectionstring))
                        {
                            SqlCommand cmd = new SqlCommand("SELNORIX_FITBIT_INSERTDISTANCE", conn);
                            SqlDataAdapter da = new SqlDataAdapter(cmd);
                            conn.Open();
                            cmd.Parameters.Add("@DATE", SqlDbType.Date).Value = Convert.ToDateTime(item.dateTime);
                            cmd.Parameters.Add("@VALUE", SqlDbType.NVarChar).Value = item.value;
                            cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = fibitReport.clientCode;
                            cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = fibitReport.Createdby;
                            cmd.CommandType = CommandType.StoredProcedure;
                            DataSet ds = new DataSet();
                            da.Fill(ds);
                            conn.Close();
                            if (ds != null)
                            {

                            }
                        }
                    }
                }
                else if (fibitReport.activitiesfloors != null)
                {
                    // Reached only when both calories and distance are null.
                    foreach (fibitReport InsertData in fibitReport.activitiesfloors)
                    {
                        var item = InsertData;
                        using (SqlConnection conn = new SqlConnection(Connectionstring))
                        {
                            SqlCommand cmd = new SqlCommand("SELNORIX_FITBIT_INSERTFLOORS", conn);
                            SqlDataAdapter da = new SqlDataAdapter(cmd);
                            conn.Open();
                            cmd.Parameters.Add("@DATE", SqlDbType.Date).Value = Convert.ToDateTime(item.dateTime);
                            cmd.Parameters.Add("@VALUE", SqlDbType.NVarChar).Value = item.value;
                            cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = fibitReport.clientCode;
                            cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = fibitReport.Createdby;
                            cmd.CommandType = CommandType.StoredProcedure;
                            DataSet ds = new DataSet();
                            da.Fill(ds);
                            conn.Close();
                            if (ds != null)
                            {

                            }
                        }
                    }
                }
                else if (fibitReport.activitiesminutesVeryActive != null)
                {
                    // Reached only when calories, distance and floors are all null.
                    foreach (fibitReport InsertData in fibitReport.activitiesminutesVeryActive)
                    {
                        var item = InsertData;
                        using (SqlConnection conn = new SqlConnection(Connectionstring))
                        {
                            SqlCommand cmd = new SqlCommand("SELNORIX_FITBIT_INSERTMINUTESACTIVE", conn);
                            SqlDataAdapter da = new SqlDataAdapter(cmd);
                            conn.Open();
                            cmd.Parameters.Add("@DATE", SqlDbType.Date).Value = Convert.ToDateTime(item.dateTime);
                            cmd.Parameters.Add("@VALUE", SqlDbType.NVarChar).Value = item.value;
                            cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = fibitReport.clientCode;
                            cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = fibitReport.Createdby;
                            cmd.CommandType = CommandType.StoredProcedure;
                            DataSet ds = new DataSet();
                            da.Fill(ds);
                            conn.Close();
                            if (ds != null)
                            {

                            }
                        }
                    }
                }
                else if (fibitReport.activitiessteps != null)
                {
                    // Reached only when every earlier series is null.
                    foreach (fibitReport InsertData in fibitReport.activitiessteps)
                    {
                        var item = InsertData;
                        using (SqlConnection conn = new SqlConnection(Connectionstring))
                        {
                            SqlCommand cmd = new SqlCommand("SELNORIX_FITBIT_INSERTSTEPS", conn);
                            SqlDataAdapter da = new SqlDataAdapter(cmd);
                            conn.Open();
                            cmd.Parameters.Add("@DATE", SqlDbType.Date).Value = Convert.ToDateTime(item.dateTime);
                            cmd.Parameters.Add("@VALUE", SqlDbType.NVarChar).Value = item.value;
                            cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = fibitReport.clientCode;
                            cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = fibitReport.Createdby;
                            cmd.CommandType = CommandType.StoredProcedure;
                            DataSet ds = new DataSet();
                            da.Fill(ds);
                            conn.Close();
                            if (ds != null)
                            {

                            }
                        }
                    }
                }
                else if (fibitReport.heartRateZones != null)
                {
                    // Heart-rate zones are the last choice. Each item carries a zone name, min and
                    // max rate, minutes and calories out, instead of a single value.
                    foreach (fibitReport InsertData in fibitReport.heartRateZones)
                    {
                        var item = InsertData;
                        using (SqlConnection conn = new SqlConnection(Connectionstring))
                        {
                            SqlCommand cmd = new SqlCommand("SELNORIX_FITBIT_INSERTHEARTRATE", conn);
                            SqlDataAdapter da = new SqlDataAdapter(cmd);
                            conn.Open();
                            cmd.Parameters.Add("@DATE", SqlDbType.Date).Value = Convert.ToDateTime(item.dateTime);
                            cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = fibitReport.clientCode;
                            cmd.Parameters.Add("@MINHEARTRATE", SqlDbType.NVarChar).Value = item.min;
                            cmd.Parameters.Add("@MAXHEARTRATE", SqlDbType.NVarChar).Value = item.max;
                            cmd.Parameters.Add("@CALORIESOUT", SqlDbType.NVarChar).Value = item.caloriesOut;
                            // The item's minutes field is stored under @DURATION, which
                            // fibitReportView later reads back as the DURATION column.
                            cmd.Parameters.Add("@DURATION", SqlDbType.NVarChar).Value = item.minutes;
                            cmd.Parameters.Add("@NAME", SqlDbType.NVarChar).Value = item.name;
                            cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = fibitReport.Createdby;
                            cmd.CommandType = CommandType.StoredProcedure;
                            DataSet ds = new DataSet();
                            da.Fill(ds);
                            conn.Close();
                            if (ds != null)
                            {

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ;
            }
            // Nothing is ever added to the result list here, so the caller gets the same
            // empty-list JSON whether rows were saved or an exception stopped the loop.
            return CommonUtils.WriteJson(result);
        }
        /// <summary>
        /// Reads six result sets, in the order calories, distance, floors, very-active minutes,
        /// steps and heart-rate zones, and returns them as string lists for charting. lstDates is
        /// filled only from the calories table, so lstDates[i] pairs with lstcalories[i]. It lines
        /// up with the other series only if the procedure returns them with the same row count and
        /// order.
        /// </summary>
        public Stream fibitReportView(fibitReport fibitReport)
        {
            fibitReport result = new fibitReport();
            result.lstcalories = new List<string>();
            result.lstdistance = new List<string>();
            result.lststeps = new List<string>();
            result.lstfloors = new List<string>();
            result.lstminutesVeryActive = new List<string>();
            result.lstDates = new List<string>();
            result.lstheartRates = new List<fibitHeartChart>();
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SELNORIX_FITBIT_VIEWREPORT", conn);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    conn.Open();
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = fibitReport.clientCode;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = ConvertNulltoEmpty(fibitReport.playerCode);
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    conn.Close();
                    // The lists were created before the try, so an exception part way through
                    // still returns the series already read, with later lists left empty.
                    if (ds != null)
                    {

                        foreach (DataRow dtr in ds.Tables[0].Rows)
                        {
                            // Math.Round on a decimal uses banker's rounding by default. For
                            // example, 12.345 becomes 12.34 and 12.355 becomes 12.36. A DBNull
                            // value gives an empty string, which Convert.ToDecimal rejects with a
                            // FormatException. That ends all reading, and the lists so far are
                            // returned.
                            decimal calories = Math.Round(Convert.ToDecimal(dtr["CALORIESBURN"].ToString()), 2);
                            result.lstcalories.Add(calories.ToString());
                            // The string produced by DataRow ToString is parsed back under the
                            // same current culture, and .Date clears any time part before
                            // formatting.
                            DateTime UploadedDateTime = DateTime.Parse(dtr["DATE"].ToString()).Date;
                            // In a custom format string, "/" is replaced by the current culture's
                            // date separator. For example, day 5 of month 3 yields "05/03/" plus
                            // the four-digit year under a slash culture, but uses dots where the
                            // culture's separator is a dot.
                            String uploadString = UploadedDateTime.ToString("dd/MM/yyyy");
                            result.lstDates.Add(uploadString);
                        }

                        foreach (DataRow dtr in ds.Tables[1].Rows)
                        {
                            // The decimal keeps the scale of its source text, so "3.5" prints as
                            // "3.5" while "3.50" prints as "3.50". Rounding only trims values with
                            // more than two decimal places.
                            decimal distance = Math.Round(Convert.ToDecimal(dtr["DISTANCE"].ToString()), 2);
                            result.lstdistance.Add(distance.ToString());
                        }
                        foreach (DataRow dtr in ds.Tables[2].Rows)
                        {
                            decimal floors = Math.Round(Convert.ToDecimal(dtr["FLOORS"].ToString()), 2);
                            result.lstfloors.Add(floors.ToString());
                        }
                        foreach (DataRow dtr in ds.Tables[3].Rows)
                        {
                            decimal minutesVeryActive = Math.Round(Convert.ToDecimal(dtr["MINUTESACTIVE"].ToString()), 2);
                            result.lstminutesVeryActive.Add(minutesVeryActive.ToString());
                        }
                        foreach (DataRow dtr in ds.Tables[4].Rows)
                        {
                            // Steps go through the same rounding, so "8000" stays "8000" and
                            // "8000.00" stays "8000.00".
                            decimal steps = Math.Round(Convert.ToDecimal(dtr["STEPS"].ToString()), 2);
                            result.lststeps.Add(steps.ToString());
                        }
                        // The heart-rate zone fields are copied as raw strings with no rounding or
                        // date, unlike the other five series.
                        foreach (DataRow dtr in ds.Tables[5].Rows)
                        {
                            fibitHeartChart res = new fibitHeartChart();
                            res.min = dtr["MINHEARTRATE"].ToString();
                            res.max = dtr["MAXHEARTRATE"].ToString();
                            res.name = dtr["NAME"].ToString();
                            res.minutes = dtr["DURATION"].ToString();
                            res.caloriesOut = dtr["CALORIESOUT"].ToString();
                            result.lstheartRates.Add(res);
                        }

                    }
                    else
                    {

                    }

                }

            }
            catch (Exception ex)
            {
                ;
            }
            // The same JSON shape is returned on success and after a swallowed exception; only how
            // full the lists are tells the two apart.
            return CommonUtils.WriteJson(result);
        }


        #endregion Fitbit

        #region Chat
        /// <summary>
        /// Loads the chat page: the recipients a user can pick, the unread messages per
        /// conversation, and the contact list. For each conversation row in the second table, a
        /// separate SELNORIX_MESSAGES_UNREAD call runs on its own connection, so N conversations
        /// cost N+1 database round trips. lstallmessages is created but never filled here.
        /// Exceptions are rethrown rather than turned into JSON.
        /// </summary>
        public Stream FETCHMESSAGESPAGELOAD(MessagesDC Messages)
        {
            MessagesDC GetMessages = new MessagesDC();
            GetMessages.lstunreadDetails = new List<MessagesDC>();
            GetMessages.lstcontactsDetails = new List<MessagesDC>();
            GetMessages.lstallmessages = new List<MessagesDC>();
            GetMessages.lstrecipients = new List<MessagesDC>();

            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    // No explicit Open is needed: Fill opens a closed connection itself and closes
                    // it again when done.
                    SqlCommand cmd = new SqlCommand("SELNORIX_MESSAGES_FETCH_PAGELOAD", conn);
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Messages.Clientcode;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Messages.UserCode;
                    cmd.Parameters.Add("@USERREFCODE", SqlDbType.NVarChar).Value = Messages.Userreferencecode;
                    cmd.Parameters.Add("@ROLECODE", SqlDbType.NVarChar).Value = Messages.RoleCode;
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    // A CommandTimeout of 0 means no limit, so the call waits as long as the
                    // procedure runs.
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    foreach (DataRow item in ds.Tables[0].Rows)
                    {
                        MessagesDC Recipients = new MessagesDC();
                        Recipients.receivercode = item["USERCODE"].ToString();
                        Recipients.receivername = item["USERNAME"].ToString();
                        GetMessages.lstrecipients.Add(Recipients);
                    }
                    // The outer connection is already closed by Fill at this point, so only one
                    // connection is open at a time during this loop.
                    foreach (DataRow item in ds.Tables[1].Rows)
                    {
                        using (SqlConnection conn1 = new SqlConnection(Connectionstring))
                        {
                            SqlCommand cmd1 = new SqlCommand("SELNORIX_MESSAGES_UNREAD", conn1);
                            // The conversation id is taken from the outer row and sent as text,
                            // along with the request's client code.
                            cmd1.Parameters.Add("@COMMID", SqlDbType.NVarChar).Value = item["COMMID"].ToString();
                            cmd1.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Messages.Clientcode;
                            SqlDataAdapter da1 = new SqlDataAdapter(cmd1);
                            cmd1.CommandTimeout = 0;
                            cmd1.CommandType = CommandType.StoredProcedure;
                            DataSet ds1 = new DataSet();
                            da1.Fill(ds1);
                            // Rows from every conversation are appended to one flat list in
                            // conversation order, each tagged with its COMMID so the caller can
                            // group them.
                            foreach (DataRow item2 in ds1.Tables[0].Rows)
                            {
                                MessagesDC lstunreadDetails = new MessagesDC();
                                lstunreadDetails.messageId = item2["MESSAGEID"].ToString();
                                lstunreadDetails.commId = item2["COMMID"].ToString();
                                lstunreadDetails.msgCount = item2["MSGCOUNT"].ToString();
                                lstunreadDetails.message = item2["MESSAGE"].ToString();
                                lstunreadDetails.receivefromname = item2["RECEIVERNAME"].ToString();
                                lstunreadDetails.receivefromcode = item2["RECEIVERCODE"].ToString();
                                lstunreadDetails.msgDateTime = item2["MSGDATETIME"].ToString();
                                GetMessages.lstunreadDetails.Add(lstunreadDetails);
                            }
                        }
                    }
                    foreach (DataRow item in ds.Tables[2].Rows)
                    {
                        MessagesDC lstcontactsDetails = new MessagesDC();
                        // Column names must match the procedure's output exactly, including
                        // RECIVERCODE next to RECEIVERNAME. A name the table lacks makes the
                        // indexer throw ArgumentException.
                        lstcontactsDetails.receivercode = item["RECIVERCODE"].ToString();
                        lstcontactsDetails.receivername = item["RECEIVERNAME"].ToString();
                        lstcontactsDetails.commId = item["COMMID"].ToString();
                        GetMessages.lstcontactsDetails.Add(lstcontactsDetails);
                    }
                    // The JSON is written before the using block disposes the connection.
                    return CommonUtils.WriteJson(GetMessages);
                }

            }
            catch (Exception ex)
            {
                // Unlike the menu and Fitbit methods, a failure reaches the caller as an exception
                // instead of a JSON body.
                throw ex;
            }
        }

        /// <summary>
        /// Sends the same message text and attachment to each code in receivercodes, with one
        /// procedure call and one connection per receiver. Only the first call's second and third
        /// tables fill the response. For example, three receivers produce three sends, but the
        /// lists come from the first send alone. An empty receivercodes returns empty lists, and a
        /// null one throws inside the try and is rethrown.
        /// </summary>
        public Stream SENDNEWMESSAGES(MessagesDC Messages)
        {
            MessagesDC GetMessages = new MessagesDC();
            GetMessages.lstunreadDetails = new List<MessagesDC>();
            GetMessages.lstcontactsDetails = new List<MessagesDC>();
            try
            {
                // Counts the receivers processed so far; only the value 0 matters, marking the
                // first send.
                int l = 0;
                foreach (string receivercode in Messages.receivercodes)
                {
                    using (SqlConnection conn = new SqlConnection(Connectionstring))
                    {
                        SqlCommand cmd = new SqlCommand("SELNORIX_MESSAGES_SENDNEW", conn);
                        cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Messages.Clientcode;
                        cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Messages.UserCode;
                        cmd.Parameters.Add("@USERREFCODE", SqlDbType.NVarChar).Value = Messages.Userreferencecode;
                        cmd.Parameters.Add("@RECEIVERCODE", SqlDbType.NVarChar).Value = receivercode;
                        cmd.Parameters.Add("@MESSAGE", SqlDbType.NVarChar).Value = Messages.newmessage;
                        cmd.Parameters.Add("@ATTACHMENT", SqlDbType.NVarChar).Value = Messages.newmessagephoto;
                        SqlDataAdapter da = new SqlDataAdapter(cmd);
                        cmd.CommandTimeout = 0;
                        cmd.CommandType = CommandType.StoredProcedure;
                        DataSet ds = new DataSet();
                        da.Fill(ds);
                        if (ds != null)
                        {
                            // Reading Rows[0] needs at least one status row. An empty first table
                            // raises IndexOutOfRangeException, which propagates to the caller.
                            if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "PSUCCESS")
                            {

                            }
                            // Later sends still run the procedure, but their returned tables are
                            // ignored.
                            if (l == 0)
                            {
                                foreach (DataRow item in ds.Tables[1].Rows)
                                {
                                    MessagesDC lstunreadDetails = new MessagesDC();
                                    lstunreadDetails.messageId = item["MESSAGEID"].ToString();
                                    lstunreadDetails.message = item["MESSAGE"].ToString();
                                    lstunreadDetails.receivefromname = item["RECEIVERNAME"].ToString();
                                    lstunreadDetails.receivefromcode = item["RECEIVERCODE"].ToString();
                                    lstunreadDetails.msgDateTime = item["MSGDATETIME"].ToString();
                                    GetMessages.lstunreadDetails.Add(lstunreadDetails);
                                }
                                foreach (DataRow item in ds.Tables[2].Rows)
                                {
                                    MessagesDC lstcontactsDetails = new MessagesDC();
                                    lstcontactsDetails.receivercode = item["RECIVERCODE"].ToString();
                                    lstcontactsDetails.receivername = item["RECEIVERNAME"].ToString();
                                    lstcontactsDetails.commId = item["COMMID"].ToString();
                                    GetMessages.lstcontactsDetails.Add(lstcontactsDetails);
                                }
                            }
                        }
                        // Incremented after the first send's tables are copied, so every later
                        // iteration skips the copy.
                        l++;
                    }
                }
                // The response is built once after all sends, so a failure on any receiver throws
                // before any JSON is returned, although earlier sends have already run.
                return CommonUtils.WriteJson(GetMessages);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
