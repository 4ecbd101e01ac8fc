/*
 * Handles the messaging and injury-report calls of the partial AlriLix service. Each public method
 * runs one SQL Server stored procedure through a SqlDataAdapter, copies named columns of its
 * result tables into DataContract objects, and passes the filled container to
 * CommonUtils.WriteJson, whose Stream it returns. Message methods take either a MessagesDC object
 * or a multipart form stream read by MultipartFormDataParser, and the two Android send methods
 * also store the uploaded photo through CommonUtils.storeFile. Every method opens its own
 * connection from the shared Connectionstring, so nothing carries over between calls. Message
 * methods rethrow failures, while injury-report methods catch them and return whatever was
 * collected.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using System.Net.Mail;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using System.Web;
using System.Runtime.Serialization.Json;
using System.Transactions;
using System.ServiceModel.Channels;
using HttpMultipartParser;


namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {

        # region "Message"

        /// <summary>
        /// Builds the whole messaging view in one response. The procedure must return at least four
        /// result tables, read by position into lstallmessages, lstunreadDetails,
        /// lstcontactsDetails and lstconvDetails. Table 1 is not mapped directly: each of its rows
        /// triggers a second procedure call whose rows fill the unread list.
        /// </summary>
        public Stream SHOWALLMESSAGES(DataContract.MessagesDC Messages)
        {


            // The outer object only carries the four lists; its own scalar fields are never set.
            DataContract.MessagesDC MessagesLstDC = new DataContract.MessagesDC();

            // All four lists are created before any query, so they are non-null when the loops add
            // to them and when the object is returned with no rows.
            MessagesLstDC.lstallmessages = new List<DataContract.MessagesDC>();
            MessagesLstDC.lstunreadDetails = new List<DataContract.MessagesDC>();
            MessagesLstDC.lstcontactsDetails = new List<DataContract.MessagesDC>();
            MessagesLstDC.lstconvDetails = new List<DataContract.MessagesDC>();


            try
            {

                using (SqlConnection con = new System.Data.SqlClient.SqlConnection(Connectionstring))
                {

                    SqlCommand cmd = new System.Data.SqlClient.SqlCommand("SELNORIX_MESSAGES_SHOWALL", con);

                    //Create Parameters
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Messages.Clientcode;
                    cmd.Parameters.Add("@COMMID", SqlDbType.NVarChar).Value = Messages.commId;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Messages.UserCode;
                    // unRead is passed through as NVarChar text with no conversion or check here.
                    cmd.Parameters.Add("@ISUNREAD", SqlDbType.NVarChar).Value = Messages.unRead;
                    // The adapter keeps a reference to cmd, so the timeout and command type set
                    // after this line still apply when Fill runs.
                    SqlDataAdapter myDA = new SqlDataAdapter(cmd);
                    // A CommandTimeout of 0 lets the procedure run without a time limit.
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;


                    DataSet ds = new DataSet();
                    // Fill opens the closed connection itself, loads every result set into
                    // ds.Tables in order, and closes the connection again before returning.
                    myDA.Fill(ds);


                    if (ds != null)
                    {
                        // Table 0 holds the message rows; DBNull columns become empty strings
                        // through ToString.
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            DataContract.MessagesDC MessagesDC = new DataContract.MessagesDC();

                            MessagesDC.message = dr["MESSAGE"].ToString();
                            MessagesDC.receivefromname = dr["FROMNAME"].ToString();
                            MessagesDC.msgDateTime = dr["DATETIME"].ToString();
                            MessagesDC.msgColor = dr["MSGCOLOR"].ToString();
                            MessagesDC.msgFloat = dr["MSGFLOAT"].ToString();
                            // The attachment becomes a relative path under MessagePhotos/, the
                            // folder name the Android send methods pass to storeFile. An empty
                            // ATTACHMENT still yields the bare prefix "MessagePhotos/".
                            MessagesDC.messagAttachment = "MessagePhotos/" + dr["ATTACHMENT"].ToString();

                            MessagesLstDC.lstallmessages.Add(MessagesDC);
                        }

                        // Each row of table 1 supplies only a COMMID. The unread procedure runs
                        // once per row, so five rows mean five more database calls, and all their
                        // rows go into one flat list in table order.
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {

                            // Each row gets a separate connection, which is disposed at the end of
                            // its iteration. The outer con was already closed again by the first
                            // Fill.
                            using (SqlConnection conMsg = new System.Data.SqlClient.SqlConnection(Connectionstring))
                            {

                                SqlCommand cmdMsg = new System.Data.SqlClient.SqlCommand("SELNORIX_MESSAGES_UNREAD", conMsg);
                                cmdMsg.Parameters.Add("@COMMID", SqlDbType.NVarChar).Value = dr["COMMID"].ToString();
                                SqlDataAdapter myDAMsg = new SqlDataAdapter(cmdMsg);
                                cmdMsg.CommandTimeout = 0;
                                cmdMsg.CommandType = System.Data.CommandType.StoredProcedure;

                                DataSet dsMsg = new DataSet();
                                myDAMsg.Fill(dsMsg);

                                // Every row returned for a COMMID is added, so one conversation
                                // can add several entries; MSGCOUNT is kept as text.
                                foreach (System.Data.DataRow DistrictDataRow in dsMsg.Tables[0].Rows)
                                {
                                    DataContract.MessagesDC MessagesDC = new DataContract.MessagesDC();
                                    MessagesDC.messageId = DistrictDataRow["MESSAGEID"].ToString();
                                    MessagesDC.commId = DistrictDataRow["COMMID"].ToString();
                                    MessagesDC.msgCount = DistrictDataRow["MSGCOUNT"].ToString();
                                    MessagesDC.message = DistrictDataRow["MESSAGE"].ToString();
                                    // RECEIVERNAME and RECEIVERCODE are stored in the receivefrom
                                    // fields, not in receivername and receivercode.
                                    MessagesDC.receivefromname = DistrictDataRow["RECEIVERNAME"].ToString();
                                    MessagesDC.receivefromcode = DistrictDataRow["RECEIVERCODE"].ToString();
                                    MessagesDC.msgDateTime = DistrictDataRow["MSGDATETIME"].ToString();

                                    MessagesLstDC.lstunreadDetails.Add(MessagesDC);

                                }
                            }
                        }

                        // Table 2 fills the contact list. The code column is looked up as
                        // RECIVERCODE, and a result table without a column of that name makes the
                        // DataRow indexer throw ArgumentException.
                        foreach (DataRow dr in ds.Tables[2].Rows)
                        {
                            DataContract.MessagesDC MessagesDC = new DataContract.MessagesDC();
                            MessagesDC.receivercode = dr["RECIVERCODE"].ToString();
                            MessagesDC.receivername = dr["RECEIVERNAME"].ToString();
                            MessagesDC.commId = dr["COMMID"].ToString();
                            MessagesLstDC.lstcontactsDetails.Add(MessagesDC);
                        }

                        // Table 3 gives sender, receiver and creator names. Indexing a table the
                        // procedure did not return throws, so all four tables must exist for any
                        // response to be built.
                        foreach (System.Data.DataRow DistrictDataRow in ds.Tables[3].Rows)
                        {
                            DataContract.MessagesDC MessagesDC = new DataContract.MessagesDC();
                            MessagesDC.sendername = DistrictDataRow["SENDER"].ToString();
                            MessagesDC.receivername = DistrictDataRow["RECEIVER"].ToString();
                            MessagesDC.Createdby = DistrictDataRow["CREATEDBY"].ToString();
                            MessagesLstDC.lstconvDetails.Add(MessagesDC);
                        }

                    }

                    // The JSON is written inside the using block; leaving through return still
                    // disposes the connection.
                    return CommonUtils.WriteJson(MessagesLstDC);



                }
            }
            catch (Exception ex)
            {
                // Any failure reaches the caller: a SQL error, a missing table or column, or a
                // failed inner unread call. No partial lists are returned.
                throw ex;
            }



        }

        /// <summary>
        /// Saves a reply to an existing conversation from a MessagesDC object and returns the
        /// message list from the procedure's first table, mapped as in table 0 of SHOWALLMESSAGES.
        /// Unlike SENDREPLYMESSAGES_ANDROID, it stores no file: relpymessagephoto is only sent as
        /// the attachment name.
        /// </summary>
        public Stream SAVEREPLYMESSAGES(DataContract.MessagesDC Messages)
        {
            DataContract.MessagesDC MessagesLstDC = new DataContract.MessagesDC();
            // Only lstallmessages is created, since it is the only list filled here.
            MessagesLstDC.lstallmessages = new List<DataContract.MessagesDC>();



            try
            {

                using (SqlConnection myCon = new System.Data.SqlClient.SqlConnection(Connectionstring))
                {


                    SqlCommand cmd = new System.Data.SqlClient.SqlCommand("SELNORIX_MESSAGES_SENDREPLY", myCon);


                    //Create Parameters
                    cmd.Parameters.Add("@COMMID", SqlDbType.NVarChar).Value = Messages.commId;
                    // The reply text and attachment name come from relpymessage and
                    // relpymessagephoto, not from message or messagAttachment.
                    cmd.Parameters.Add("@MESSAGE", SqlDbType.NVarChar).Value = Messages.relpymessage;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Messages.Clientcode;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Messages.UserCode;
                    cmd.Parameters.Add("@ATTACHMENT", SqlDbType.NVarChar).Value = Messages.relpymessagephoto;
                    SqlDataAdapter myDA = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;

                    DataSet ds = new DataSet();
                    // Fill runs the procedure once, and only its first result table is read.
                    myDA.Fill(ds);

                    if (ds != null)
                    {
                        foreach (System.Data.DataRow DistrictDataRow in ds.Tables[0].Rows)
                        {
                            DataContract.MessagesDC MessagesDC = new DataContract.MessagesDC();

                            MessagesDC.message = DistrictDataRow["MESSAGE"].ToString();
                            MessagesDC.receivefromname = DistrictDataRow["FROMNAME"].ToString();
                            MessagesDC.msgDateTime = DistrictDataRow["DATETIME"].ToString();
                            MessagesDC.msgColor = DistrictDataRow["MSGCOLOR"].ToString();
                            MessagesDC.msgFloat = DistrictDataRow["MSGFLOAT"].ToString();
                            // The same MessagePhotos/ prefix is added here, so an empty attachment
                            // gives the bare folder path.
                            MessagesDC.messagAttachment = "MessagePhotos/" + DistrictDataRow["ATTACHMENT"].ToString();

                            MessagesLstDC.lstallmessages.Add(MessagesDC);
                        }
                    }

                    return CommonUtils.WriteJson(MessagesLstDC);

                }


            }
            catch (Exception ex)
            {
                // SQL and mapping errors reach the caller unchanged in type.
                throw ex;
            }



        }

        /// <summary>
        /// Starts new conversations from a multipart form. receivercodes is a comma-separated list,
        /// and the send procedure runs once per non-empty code with the same sender, text and
        /// attachment name. Only the results of the first processed receiver fill the unread and
        /// contact lists. The response therefore shows the state the procedure returned after that
        /// first send.
        /// </summary>
        public Stream SENDNEWMESSAGES_ANDROID(Stream sendnewMessages)
        {
            DataContract.MessagesDC MessagesLstDC = new DataContract.MessagesDC();
            // No lstallmessages list is created; this response carries only the unread and contact
            // lists.
            MessagesLstDC.lstunreadDetails = new List<DataContract.MessagesDC>();
            MessagesLstDC.lstcontactsDetails = new List<DataContract.MessagesDC>();

            try
            {


                // chatid counts the receivers already sent to, and it restricts result reading to
                // the first one.
                int chatid = 0;
                // The whole form is parsed from the request stream here, before any database work.
                MultipartFormDataParser Multiparser = new MultipartFormDataParser(sendnewMessages);

                // Trailing commas are trimmed before splitting, so "R1,R2," gives ["R1","R2"]. An
                // inner gap such as "R1,,R2" still yields an empty entry, and the loop skips it.
                // The comma has no special meaning to Regex.Split.
                string[] RecCodes = System.Text.RegularExpressions.Regex.Split(Multiparser.GetParameterValue("receivercodes").TrimEnd(','), ",");


                foreach (string receiver in RecCodes)
                {
                    // Empty codes are skipped without changing chatid, so the first non-empty code
                    // is the one whose results are read.
                    if (receiver != string.Empty)
                    {
                        // Each receiver gets its own connection and procedure call with no shared
                        // transaction. If a later receiver fails, the earlier sends stay in place
                        // and the remaining receivers are not processed.
                        using (SqlConnection myCon = new System.Data.SqlClient.SqlConnection(Connectionstring))
                        {

                            SqlCommand cmd = new System.Data.SqlClient.SqlCommand("SELNORIX_MESSAGES_SENDNEW", myCon);


                            //Create Parameters
                            cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Multiparser.GetParameterValue("Clientcode");
                            cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Multiparser.GetParameterValue("UserCode");
                            // Userreferencecode is sent as @USERREFCODE alongside UserCode.
                            cmd.Parameters.Add("@USERREFCODE", SqlDbType.NVarChar).Value = Multiparser.GetParameterValue("Userreferencecode");
                            cmd.Parameters.Add("@RECEIVERCODE", SqlDbType.NVarChar).Value = receiver;
                            cmd.Parameters.Add("@MESSAGE", SqlDbType.NVarChar).Value = Multiparser.GetParameterValue("newmessage");
                            // The attachment name is the fileName field sent by the client;
                            // storeFile below uses the same name.
                            cmd.Parameters.Add("@ATTACHMENT", SqlDbType.NVarChar).Value = Multiparser.GetParameterValue("fileName");
                            SqlDataAdapter myDA = new SqlDataAdapter(cmd);
                            cmd.CommandTimeout = 0;
                            cmd.CommandType = System.Data.CommandType.StoredProcedure;


                            DataSet ds = new DataSet();
                            myDA.Fill(ds);


                            // The photo is stored after each Fill, once per receiver, with the
                            // same data and name each time; a message to three receivers calls
                            // storeFile three times. If Fill throws, nothing is stored for that
                            // receiver or for any later one.
                            CommonUtils.storeFile(Multiparser.GetParameterValue("newmessagephoto"), Multiparser.GetParameterValue("fileName"), "\\MessagePhotos\\");

                            if (ds != null)
                            {
                                // Table 0 must hold at least one row with an ERRORSTATUS column,
                                // or this indexing throws before any results are read.
                                if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "PSUCCESS")
                                {
                                }

                                // Tables 1 and 2 are read only while chatid is 0, which means for
                                // the first non-empty receiver. For "R1,R2", R1's results fill the
                                // lists and R2's result tables are ignored.
                                if (chatid == 0)
                                {
                                    // As in the unread list of SHOWALLMESSAGES, the receiver's
                                    // name and code go into the receivefrom fields.
                                    foreach (System.Data.DataRow DistrictDataRow in ds.Tables[1].Rows)
                                    {
                                        DataContract.MessagesDC MessagesDC = new DataContract.MessagesDC();
                                        MessagesDC.messageId = DistrictDataRow["MESSAGEID"].ToString();
                                        MessagesDC.message = DistrictDataRow["MESSAGE"].ToString();
                                        MessagesDC.receivefromname = DistrictDataRow["RECEIVERNAME"].ToString();
                                        MessagesDC.receivefromcode = DistrictDataRow["RECEIVERCODE"].ToString();
                                        MessagesDC.msgDateTime = DistrictDataRow["MSGDATETIME"].ToString();




                                        MessagesLstDC.lstunreadDetails.Add(MessagesDC);

                                    }

                                    // The contact table is read with the same RECIVERCODE column
                                    // name used in SHOWALLMESSAGES.
                                    foreach (DataRow dr in ds.Tables[2].Rows)
                                    {
                                        DataContract.MessagesDC MessagesDC = new DataContract.MessagesDC();
                                        MessagesDC.receivercode = dr["RECIVERCODE"].ToString();
                                        MessagesDC.receivername = dr["RECEIVERNAME"].ToString();
                                        MessagesDC.commId = dr["COMMID"].ToString();
                                        MessagesLstDC.lstcontactsDetails.Add(MessagesDC);
                                    }
                                }
                            }
                        }
                        // chatid rises only after a non-empty code has been fully processed.
                        chatid++;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from parsing, SQL or file storage reach the caller, so the JSON below is
                // returned only when every receiver succeeded.
                throw ex;

            }
            // If the list holds no non-empty code, no procedure runs and both lists are returned
            // empty.
            return CommonUtils.WriteJson(MessagesLstDC);
        }
        /// <summary>
        /// Multipart counterpart of SAVEREPLYMESSAGES. It reads the fields from a form, runs the
        /// same reply procedure, stores the uploaded photo, and returns the message list from the
        /// first result table, mapped the same way.
        /// </summary>
        public Stream SENDREPLYMESSAGES_ANDROID(Stream sendReplyMessages)
        {
            DataContract.MessagesDC MessagesLstDC = new DataContract.MessagesDC();
            MessagesLstDC.lstallmessages = new List<DataContract.MessagesDC>();
            // The parser is built outside the try, so a malformed form throws straight from here.
            // Failures inside the try are rethrown, so both paths reach the caller.
            MultipartFormDataParser Multiparser = new MultipartFormDataParser(sendReplyMessages);


            try
            {
                using (SqlConnection myCon = new System.Data.SqlClient.SqlConnection(Connectionstring))
                {

                    SqlCommand cmd = new System.Data.SqlClient.SqlCommand("SELNORIX_MESSAGES_SENDREPLY", myCon);


                    //Create Parameters
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Multiparser.GetParameterValue("Clientcode");
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Multiparser.GetParameterValue("UserCode");
                    cmd.Parameters.Add("@COMMID", SqlDbType.NVarChar).Value = Multiparser.GetParameterValue("commId");
                    // The reply text comes from the same newmessage field name used by the
                    // new-message form.
                    cmd.Parameters.Add("@MESSAGE", SqlDbType.NVarChar).Value = Multiparser.GetParameterValue("newmessage");
                    cmd.Parameters.Add("@ATTACHMENT", SqlDbType.NVarChar).Value = Multiparser.GetParameterValue("fileName");
                    SqlDataAdapter myDA = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;

                    DataSet ds = new DataSet();
                    myDA.Fill(ds);
                    // The photo is stored only after Fill returns, so a failed procedure call
                    // leaves no file. If storeFile fails, the procedure has already run.
                    CommonUtils.storeFile(Multiparser.GetParameterValue("newmessagephoto"), Multiparser.GetParameterValue("fileName"), "\\MessagePhotos\\");

                    if (ds != null)
                    {
                        foreach (System.Data.DataRow DistrictDataRow in ds.Tables[0].Rows)
                        {
                            DataContract.MessagesDC MessagesDC = new DataContract.MessagesDC();

                            MessagesDC.message = DistrictDataRow["MESSAGE"].ToString();
                            MessagesDC.receivefromname = DistrictDataRow["FROMNAME"].ToString();
                            MessagesDC.msgDateTime = DistrictDataRow["DATETIME"].ToString();
                            MessagesDC.msgColor = DistrictDataRow["MSGCOLOR"].ToString();
                            MessagesDC.msgFloat = DistrictDataRow["MSGFLOAT"].ToString();
                            // The attachment path is built with the same MessagePhotos/ prefix as
                            // in the other message methods.
                            MessagesDC.messagAttachment = "MessagePhotos/" + DistrictDataRow["ATTACHMENT"].ToString();
                            MessagesLstDC.lstallmessages.Add(MessagesDC);
                        }
                    }

                    // The list is serialized while still inside the using block; the connection is
                    // disposed as the method returns.
                    return CommonUtils.WriteJson(MessagesLstDC);

                }
            }
            catch (Exception ex)
            {
                // Any failure after parsing reaches the caller; no partial list is returned.
                throw ex;
            }


        }
        #endregion


        #region "Injury Report"

        /// <summary>
        /// Lists the injury reports of one client. Each row of the first result table becomes an
        /// InjuriReport with codes and dates copied as text, except ONSETDATE, which is
        /// reformatted. Status and Message are set only when the whole table maps without error.
        /// </summary>
        public Stream FETCHINJURIREPORT(DataContract.InjuriReport Pram)
        {
            // The container carries Status and Message beside the list, and neither is set on the
            // failure path.
            DataContract.InjuriReport_DC RepDC = new DataContract.InjuriReport_DC();
            RepDC.lstinjuryReport = new List<DataContract.InjuriReport>();


            try
            {
                using (SqlConnection Con = new System.Data.SqlClient.SqlConnection(Connectionstring))
                {

                    SqlCommand Cmd = new System.Data.SqlClient.SqlCommand("SELNORIX_INJURYREPORT_FETCH", Con);
                    SqlDataAdapter myDA = new SqlDataAdapter(Cmd);
                    // Because the connection is opened explicitly, Fill leaves it open, and the
                    // Close call below ends it before mapping starts.
                    Con.Open();
                    // Parameters can still be added after the adapter is created, because the
                    // adapter uses this same command object.
                    Cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                    // No CommandTimeout is set, so this command keeps the SqlCommand default of 30
                    // seconds, unlike the message methods.
                    Cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    myDA.Fill(ds);
                    Con.Close();

                    if (ds != null)
                    {
                        foreach (System.Data.DataRow DistrictDataRow in ds.Tables[0].Rows)
                        {
                            DataContract.InjuriReport Rep_DC = new DataContract.InjuriReport();


                            Rep_DC.Clientcode = DistrictDataRow["CLIENTCODE"].ToString();
                            Rep_DC.Injurycode = DistrictDataRow["INJURYCODE"].ToString();
                            Rep_DC.Playercode = DistrictDataRow["PLAYERCODE"].ToString();
                            Rep_DC.Dateofassessment = DistrictDataRow["DATEOFASSESSMENT"].ToString();
                            // ONSETDATE is turned into text with the current culture, parsed back
                            // by Convert.ToDateTime, and reduced to its date part by
                            // ToShortDateString, dropping any time of day. A NULL onset date
                            // becomes an empty string, which Convert.ToDateTime rejects with a
                            // FormatException.
                            DateTime onsetdatetxt = Convert.ToDateTime(DistrictDataRow["ONSETDATE"].ToString());
                            Rep_DC.Onsetdate = onsetdatetxt.ToShortDateString();
                            Rep_DC.Onsettype = DistrictDataRow["ONSETTYPE"].ToString();
                            Rep_DC.Injuryname = DistrictDataRow["INJURYNAME"].ToString();
                            Rep_DC.Chiefcompliant = DistrictDataRow["CHIEFCOMPLIANT"].ToString();
                            Rep_DC.Vas = DistrictDataRow["VAS"].ToString();
                            Rep_DC.Injuryoccurancecode = DistrictDataRow["INJURYOCCURANCECODE"].ToString();
                            Rep_DC.Injuryoccurancesubcode = DistrictDataRow["INJURYOCCURANCESUBCODE"].ToString();
                            Rep_DC.Injurylocationcode = DistrictDataRow["INJURYLOCATIONCODE"].ToString();
                            Rep_DC.Injurylocationsubcode = DistrictDataRow["INJURYLOCATIONSUBCODE"].ToString();
                            Rep_DC.Injurysitecode = DistrictDataRow["INJURYSITECODE"].ToString();
                            Rep_DC.Injurysidecode = DistrictDataRow["INJURYSIDECODE"].ToString();
                            Rep_DC.Injurytypecode = DistrictDataRow["INJURYTYPECODE"].ToString();
                            Rep_DC.Injurycausecode = DistrictDataRow["INJURYCAUSECODE"].ToString();
                            Rep_DC.Expertoptiontakencode = DistrictDataRow["EXPERTOPTIONTAKENCODE"].ToString();
                            Rep_DC.Xrays = DistrictDataRow["XRAYS"].ToString();
                            Rep_DC.Ctscans = DistrictDataRow["CTSCANS"].ToString();
                            Rep_DC.Mriscans = DistrictDataRow["MRISCANS"].ToString();
                            Rep_DC.Bloodtest = DistrictDataRow["BLOODTEST"].ToString();
                            // The other dates, including this one and the created and modified
                            // dates, are passed through as DataRow ToString produces them.
                            Rep_DC.Expecteddateofrecovery = DistrictDataRow["EXPECTEDDATEOFRECOVERY"].ToString();
                            Rep_DC.Createdby = DistrictDataRow["CREATEDBY"].ToString();
                            Rep_DC.Createddate = DistrictDataRow["CREATEDDATE"].ToString();
                            Rep_DC.Modifiedby = DistrictDataRow["MODIFIEDBY"].ToString();
                            Rep_DC.Modifieddate = DistrictDataRow["MODIFIEDDATE"].ToString();
                            Rep_DC.PlayerName = DistrictDataRow["PLAYERNAME"].ToString();
                            // MULTIINJURY is copied as text, without interpretation.
                            Rep_DC.MultiInjury = DistrictDataRow["MULTIINJURY"].ToString();


                            RepDC.lstinjuryReport.Add(Rep_DC);
                        }
                        // Reaching this point means every row mapped. An exception in the loop
                        // skips both assignments.
                        RepDC.Status = true;
                        RepDC.Message = "Success";
                    }
                }
            }
            catch (Exception ex)
            {

            }
            // The catch leaves RepDC as it was. The caller then gets the reports mapped before the
            // failure, with Status and Message unset, and no exception.
            return CommonUtils.WriteJson(RepDC);
        }

        /// <summary>
        /// Fetches the reports for one client and injury code, both passed as plain strings,
        /// through a different procedure. Its columns lack the CODE suffix: INJURYLOCATION,
        /// INJURYSITE and the like are stored in the matching code fields, and VASSCOREFORPAIN
        /// fills Vas. Dates are passed through without parsing.
        /// </summary>
        public Stream FETCHINJURIREPORTDETAILS(string Clientcode, string Injurycode)
        {
            DataContract.InjuriReport_DC RepDC = new DataContract.InjuriReport_DC();
            RepDC.lstinjuryReport = new List<DataContract.InjuriReport>();


            try
            {
                using (SqlConnection Con = new System.Data.SqlClient.SqlConnection(Connectionstring))
                {

                    SqlCommand Cmd = new System.Data.SqlClient.SqlCommand("SELNORIX_INJURYREPORTDETAILS_FETCH", Con);
                    SqlDataAdapter myDA = new SqlDataAdapter(Cmd);
                    // As in FETCHINJURIREPORT, the explicit Open keeps the connection open through
                    // Fill until the Close call below.
                    Con.Open();
                    Cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Clientcode;
                    // Injurycode is sent unchanged as NVarChar; no check for null or empty happens
                    // here.
                    Cmd.Parameters.Add("@INJURYCODE", SqlDbType.NVarChar).Value = Injurycode;
                    Cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    myDA.Fill(ds);
                    Con.Close();

                    if (ds != null)
                    {
                        foreach (System.Data.DataRow DistrictDataRow in ds.Tables[0].Rows)
                        {
                            DataContract.InjuriReport Rep_DC = new DataContract.InjuriReport();


                            Rep_DC.Clientcode = DistrictDataRow["CLIENTCODE"].ToString();
                            Rep_DC.Injurycode = DistrictDataRow["INJURYCODE"].ToString();
                            Rep_DC.PlayerName = DistrictDataRow["PLAYERNAME"].ToString();
                            Rep_DC.TeamName = DistrictDataRow["TEAMNAME"].ToString();
                            Rep_DC.Assessor = DistrictDataRow["ASSESSOR"].ToString();
                            Rep_DC.Dateofassessment = DistrictDataRow["DATEOFASSESSMENT"].ToString();
                            // ONSETDATE is not parsed here, so a NULL value gives an empty string
                            // instead of an error.
                            Rep_DC.Onsetdate = DistrictDataRow["ONSETDATE"].ToString();
                            Rep_DC.Onsettype = DistrictDataRow["ONSETTYPE"].ToString();
                            Rep_DC.Injuryname = DistrictDataRow["INJURYNAME"].ToString();
                            Rep_DC.Chiefcompliant = DistrictDataRow["CHIEFCOMPLIANT"].ToString();
                            // The pain score column VASSCOREFORPAIN is stored in Vas, the field
                            // FETCHINJURIREPORT fills from VAS.
                            Rep_DC.Vas = DistrictDataRow["VASSCOREFORPAIN"].ToString();


                            // This mapping sets neither Injuryoccurancesubcode nor
                            // Injurylocationsubcode.
                            Rep_DC.Injuryoccurancecode = DistrictDataRow["INJURYOCCURANCE"].ToString();
                            Rep_DC.Injurylocationcode = DistrictDataRow["INJURYLOCATION"].ToString();
                            Rep_DC.Injurysitecode = DistrictDataRow["INJURYSITE"].ToString();
                            Rep_DC.Injurysidecode = DistrictDataRow["INJURYSIDE"].ToString();
                            Rep_DC.Injurytypecode = DistrictDataRow["INJURYTYPE"].ToString();
                            Rep_DC.Injurycausecode = DistrictDataRow["INJURYCAUSE"].ToString();
                            Rep_DC.Expertoptiontakencode = DistrictDataRow["EXPERTOPTIONTAKENCODE"].ToString();
                            Rep_DC.Xrays = DistrictDataRow["XRAYS"].ToString();
                            Rep_DC.Ctscans = DistrictDataRow["CTSCANS"].ToString();
                            Rep_DC.Mriscans = DistrictDataRow["MRISCANS"].ToString();
                            Rep_DC.Bloodtest = DistrictDataRow["BLOODTEST"].ToString();
                            Rep_DC.Expecteddateofrecovery = DistrictDataRow["EXPECTEDDATEOFRECOVERY"].ToString();



                            RepDC.lstinjuryReport.Add(Rep_DC);
                        }
                        // Only a fully mapped table reaches Status true; with zero rows the list
                        // is empty but Status is still set.
                        RepDC.Status = true;
                        RepDC.Message = "Success";
                    }
                }
            }
            catch (Exception ex)
            {

            }
            // As in FETCHINJURIREPORT, a caught exception still returns RepDC, with Status and
            // Message unset.
            return CommonUtils.WriteJson(RepDC);
        }
       



        /// <summary>
        /// Loads one multi-injury report. Table 0 gives the report header, and table 1 gives one
        /// row per injury, numbered from 1 in SNo. FETCHMULTIINJURIREPORTDETAILS calls the same
        /// procedure, but this method also maps the side, type, location and site columns of table
        /// 0.
        /// </summary>
        public Stream FETCHSINGLEINJURIREPORTDETAILS(DataContract.MultiInjury_DC Pram)
        {
            DataContract.InjuriReport_DC RepDC = new DataContract.InjuriReport_DC();
            RepDC.lstMultiInjury = new List<DataContract.MultiInjury_DC>();
            try
            {

                // Of the lists created here, only lstinjuryReport and lstMultiInjuryType are
                // filled below.
                RepDC.lstinjuryReport = new List<DataContract.InjuriReport>();
                RepDC.lstMultiInjuryType = new List<DataContract.MultiInjuryType>();
                RepDC.lstMultiInjuryLocation = new List<DataContract.MultiInjuryLocation>();
                RepDC.lstMultiInjurySite = new List<DataContract.MultiInjurySite>();
                RepDC.lstMultiInjurySide = new List<DataContract.MultiInjurySide>();
                RepDC.lstMultiInjuryCause = new List<DataContract.MultiInjuryCause>();

                using (SqlConnection Con = new System.Data.SqlClient.SqlConnection(Connectionstring))
                {

                    SqlCommand Cmd = new System.Data.SqlClient.SqlCommand("SELNORIX_MULTIINJURYREPORTDETAILS_FETCH", Con);
                    SqlDataAdapter myDA = new SqlDataAdapter(Cmd);
                    // The explicit Open keeps the connection open through Fill until Close is
                    // called after it.
                    Con.Open();
                    Cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                    Cmd.Parameters.Add("@INJURYCODE", SqlDbType.NVarChar).Value = Pram.Injurycode;
                    Cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    myDA.Fill(ds);
                    Con.Close();

                    if (ds != null)
                    {
                        foreach (System.Data.DataRow DistrictDataRow in ds.Tables[0].Rows)
                        {
                            DataContract.InjuriReport Rep_DC = new DataContract.InjuriReport();


                            Rep_DC.Clientcode = DistrictDataRow["CLIENTCODE"].ToString();
                            Rep_DC.Injurycode = DistrictDataRow["INJURYCODE"].ToString();
                            Rep_DC.PlayerName = DistrictDataRow["PLAYERNAME"].ToString();
                            Rep_DC.TeamName = DistrictDataRow["TEAMNAME"].ToString();
                            Rep_DC.Assessor = DistrictDataRow["ASSESSOR"].ToString();
                            // Both dates are parsed and shortened to date-only strings in the
                            // current culture. A NULL DATEOFASSESSMENT or ONSETDATE makes
                            // Convert.ToDateTime throw, which ends in the catch with Status unset.
                            Rep_DC.Dateofassessment = Convert.ToDateTime(DistrictDataRow["DATEOFASSESSMENT"].ToString()).ToShortDateString();
                            Rep_DC.Onsetdate = Convert.ToDateTime(DistrictDataRow["ONSETDATE"].ToString()).ToShortDateString();
                            Rep_DC.Onsettype = DistrictDataRow["ONSETTYPE"].ToString();
                            Rep_DC.Injuryname = DistrictDataRow["INJURYNAME"].ToString();
                            Rep_DC.Chiefcompliant = DistrictDataRow["CHIEFCOMPLIANT"].ToString();
                            Rep_DC.Vas = DistrictDataRow["VASSCOREFORPAIN"].ToString();


                            Rep_DC.Injuryoccurancecode = DistrictDataRow["INJURYOCCURANCE"].ToString();
                            Rep_DC.Injurycausecode = DistrictDataRow["INJURYCAUSE"].ToString();
                            Rep_DC.Expertoptiontakencode = DistrictDataRow["EXPERTOPTIONTAKENCODE"].ToString();
                            Rep_DC.Xrays = DistrictDataRow["XRAYS"].ToString();
                            Rep_DC.Ctscans = DistrictDataRow["CTSCANS"].ToString();
                            Rep_DC.Mriscans = DistrictDataRow["MRISCANS"].ToString();
                            Rep_DC.Bloodtest = DistrictDataRow["BLOODTEST"].ToString();
                            // EXPECTEDDATEOFRECOVERY may be NULL. DBNull gives an empty string,
                            // which stays empty without parsing, so only non-empty values are
                            // reformatted.
                            Rep_DC.Expecteddateofrecovery = string.IsNullOrEmpty(DistrictDataRow["EXPECTEDDATEOFRECOVERY"].ToString()) ? string.Empty : Convert.ToDateTime(DistrictDataRow["EXPECTEDDATEOFRECOVERY"].ToString()).ToShortDateString();


                            // Table 0 is read here with INJSIDE, INJTYPE and INJLOCATION. The
                            // procedure's result must contain these columns or the indexer throws
                            // ArgumentException and the report is lost to the catch.
                            Rep_DC.Injurysidecode = DistrictDataRow["INJSIDE"].ToString();
                            Rep_DC.Injurytypecode = DistrictDataRow["INJTYPE"].ToString();
                            Rep_DC.Injurylocationcode = DistrictDataRow["INJLOCATION"].ToString();
                            Rep_DC.Injurysitecode = DistrictDataRow["INJURYSITE"].ToString();
                         


                            RepDC.lstinjuryReport.Add(Rep_DC);
                        }
                        // SNo numbers the table 1 rows 1, 2, 3 in result order, starts again on
                        // every call, and is sent as text.
                        int SNo = 0;
                        foreach (System.Data.DataRow DistrictDataRow in ds.Tables[1].Rows)
                        {

                            SNo++;

                            // Each entry holds all five attributes of one injury: type, location,
                            // site, side and cause.
                            DataContract.MultiInjuryType Rep_DC = new DataContract.MultiInjuryType();


                            Rep_DC.InjuryType = DistrictDataRow["INJURYTYPE"].ToString();
                            Rep_DC.InjuryLocation = DistrictDataRow["INJURYLOCATION"].ToString();
                            Rep_DC.InjurySite = DistrictDataRow["INJURYSITE"].ToString();
                            Rep_DC.InjurySide = DistrictDataRow["INJURYSIDE"].ToString();
                            Rep_DC.InjuryCause = DistrictDataRow["INJURYCAUSE"].ToString();

                            Rep_DC.SNo = SNo.ToString();


                            RepDC.lstMultiInjuryType.Add(Rep_DC);
                        }
                        // Status is set true only when both tables mapped without an exception.
                        RepDC.Status = true;
                        RepDC.Message = "Success";
                    }
                }
            }
            catch (Exception ex)
            {

            }
            // On failure the partly filled container is returned, with Status and Message unset.
            return CommonUtils.WriteJson(RepDC);
        }
        /// <summary>
        /// Uses the same procedure, parameters and table 1 handling as
        /// FETCHSINGLEINJURIREPORTDETAILS. Table 0 is mapped without the side, type, location and
        /// site columns, so those fields stay unset in lstinjuryReport and the per-injury values
        /// come only from lstMultiInjuryType.
        /// </summary>
        public Stream FETCHMULTIINJURIREPORTDETAILS(DataContract.MultiInjury_DC Pram)
        {
            DataContract.InjuriReport_DC RepDC = new DataContract.InjuriReport_DC();
            RepDC.lstMultiInjury = new List<DataContract.MultiInjury_DC>();
            try
            {

                RepDC.lstinjuryReport = new List<DataContract.InjuriReport>();
                RepDC.lstMultiInjuryType = new List<DataContract.MultiInjuryType>();
                RepDC.lstMultiInjuryLocation = new List<DataContract.MultiInjuryLocation>();
                RepDC.lstMultiInjurySite = new List<DataContract.MultiInjurySite>();
                RepDC.lstMultiInjurySide = new List<DataContract.MultiInjurySide>();
                RepDC.lstMultiInjuryCause = new List<DataContract.MultiInjuryCause>();

                using (SqlConnection Con = new System.Data.SqlClient.SqlConnection(Connectionstring))
                {

                    SqlCommand Cmd = new System.Data.SqlClient.SqlCommand("SELNORIX_MULTIINJURYREPORTDETAILS_FETCH", Con);
                    SqlDataAdapter myDA = new SqlDataAdapter(Cmd);
                    // Opened explicitly as in the other injury methods; Close after Fill ends the
                    // connection before mapping.
                    Con.Open();
                    Cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                    Cmd.Parameters.Add("@INJURYCODE", SqlDbType.NVarChar).Value = Pram.Injurycode;
                    Cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    myDA.Fill(ds);
                    Con.Close();

                    if (ds != null)
                    {
                        foreach (System.Data.DataRow DistrictDataRow in ds.Tables[0].Rows)
                        {
                            DataContract.InjuriReport Rep_DC = new DataContract.InjuriReport();


                            Rep_DC.Clientcode = DistrictDataRow["CLIENTCODE"].ToString();
                            Rep_DC.Injurycode = DistrictDataRow["INJURYCODE"].ToString();
                            Rep_DC.PlayerName = DistrictDataRow["PLAYERNAME"].ToString();
                            Rep_DC.TeamName = DistrictDataRow["TEAMNAME"].ToString();
                            Rep_DC.Assessor = DistrictDataRow["ASSESSOR"].ToString();
                            // Date-only strings are produced as in the single-report method, and a
                            // NULL in either column throws into the catch.
                            Rep_DC.Dateofassessment = Convert.ToDateTime(DistrictDataRow["DATEOFASSESSMENT"].ToString()).ToShortDateString();
                            Rep_DC.Onsetdate = Convert.ToDateTime(DistrictDataRow["ONSETDATE"].ToString()).ToShortDateString();
                            Rep_DC.Onsettype = DistrictDataRow["ONSETTYPE"].ToString();
                            Rep_DC.Injuryname = DistrictDataRow["INJURYNAME"].ToString();
                            Rep_DC.Chiefcompliant = DistrictDataRow["CHIEFCOMPLIANT"].ToString();
                            Rep_DC.Vas = DistrictDataRow["VASSCOREFORPAIN"].ToString();


                            Rep_DC.Injuryoccurancecode = DistrictDataRow["INJURYOCCURANCE"].ToString();
                            Rep_DC.Injurycausecode = DistrictDataRow["INJURYCAUSE"].ToString();
                            Rep_DC.Expertoptiontakencode = DistrictDataRow["EXPERTOPTIONTAKENCODE"].ToString();
                            Rep_DC.Xrays = DistrictDataRow["XRAYS"].ToString();
                            Rep_DC.Ctscans = DistrictDataRow["CTSCANS"].ToString();
                            Rep_DC.Mriscans = DistrictDataRow["MRISCANS"].ToString();
                            Rep_DC.Bloodtest = DistrictDataRow["BLOODTEST"].ToString();
                            // An empty recovery date stays empty; any other value is parsed and
                            // shortened.
                            Rep_DC.Expecteddateofrecovery = string.IsNullOrEmpty(DistrictDataRow["EXPECTEDDATEOFRECOVERY"].ToString()) ? string.Empty : Convert.ToDateTime(DistrictDataRow["EXPECTEDDATEOFRECOVERY"].ToString()).ToShortDateString();



                            RepDC.lstinjuryReport.Add(Rep_DC);
                        }
                        // With three rows in table 1, the entries get SNo "1", "2" and "3" in that
                        // order.
                        int SNo = 0;
                        foreach (System.Data.DataRow DistrictDataRow in ds.Tables[1].Rows)
                        {

                            SNo++;

                            DataContract.MultiInjuryType Rep_DC = new DataContract.MultiInjuryType();


                            Rep_DC.InjuryType = DistrictDataRow["INJURYTYPE"].ToString();
                            Rep_DC.InjuryLocation = DistrictDataRow["INJURYLOCATION"].ToString();
                            Rep_DC.InjurySite = DistrictDataRow["INJURYSITE"].ToString();
                            Rep_DC.InjurySide = DistrictDataRow["INJURYSIDE"].ToString();
                            Rep_DC.InjuryCause = DistrictDataRow["INJURYCAUSE"].ToString();

                            Rep_DC.SNo = SNo.ToString();


                            RepDC.lstMultiInjuryType.Add(Rep_DC);
                        }
                        // Zero rows in either table still count as success.
                        RepDC.Status = true;
                        RepDC.Message = "Success";
                    }
                }
            }
            catch (Exception ex)
            {

            }
            // A caught exception still returns RepDC, with whatever rows mapped before it.
            return CommonUtils.WriteJson(RepDC);
        }

       

        #endregion

    }
}
