/*
 * Exposes service operations that read and write member details, document templates, document
 * e-mail notifications and questionnaires. Each operation runs one stored procedure on a
 * connection built from Connectionstring, fills a DataSet and copies the result tables into
 * response contract lists by table position and column name. Every method except
 * FETCHQUESTIONNAIRE catches exceptions and returns them as Status false plus the exception text.
 * The two write operations and READDOCUMENTTEMPLATE run inside a TransactionScope.
 * EmailNotification uses EmailGetFormattedMessageHTML to build each mail body, and all results go
 * through CommonUtils.WriteJson to produce the returned stream.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net.Mail;
using System.Text;
using System.Transactions;
using System.Web.Script.Serialization;
using ALRILIX.DataContract;
using System.Net;
using System.Configuration;
using System.Data.SqlClient;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        /// <summary>
        /// Returns the member rows for a member code, plus the user-count pair from the procedure's
        /// second result set. The stored procedure must return at least two tables, in this order.
        /// </summary>
        public Stream GETUSERMEMEBERDETAILS(string Pram)
        {

            Userregistration_DC Response = new Userregistration_DC();
            // Only lstUserregistration is filled below, so lstRole, lstMember and lstGender go out
            // as empty lists rather than null.
            Response.lstUserregistration = new List<Userregistration>();
            Response.lstRole = new List<Userregistration>();
            Response.lstMember = new List<Userregistration>();
            Response.lstGender = new List<Userregistration>();
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_USERREGISTRATION_USERMEMBERLIST", con);
                    SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                    con.Open();

                    // The parameter is added after Open, which works because the command only runs
                    // at adapter.Fill.
                    cmd.Parameters.Add("@MEMBERCODE", SqlDbType.NVarChar).Value = Pram;
                    cmd.CommandType = CommandType.StoredProcedure;

                    DataSet ds = new DataSet();
                    adapter.Fill(ds);
                    con.Close();


                    if (ds != null)
                    {
                        // Table 0 holds one row per member. A NULL column becomes an empty string,
                        // because DBNull.ToString returns "".
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            Userregistration Links = new Userregistration();
                            Links.ClientName = dr["CLIENTNAME"].ToString();
                            Links.Clientcode = dr["CLIENTCODE"].ToString();
                            Links.Associationid = dr["ASSOCIATIONID"].ToString();
                            Links.Gender = dr["GENDER"].ToString();
                            Links.Dob = dr["DATEOFBIRTH"].ToString();
                            Links.Contactnumber1 = dr["CONTACTACTNUMBERONE"].ToString();
                            Links.Contactnumber2 = dr["CONTACTNUMBERTWO"].ToString();
                            Links.Photo = dr["MEMBERPHOTO"].ToString();
                            Links.Emailid = dr["MEMBEREMAIL"].ToString();
                            Links.Address1 = dr["MEMBERADDRESS"].ToString();
                            Links.Fathername = dr["FATHERSNAME"].ToString();
                            Links.City = dr["CITY"].ToString();
                            Links.State = dr["STATE"].ToString();
                            Links.Country = dr["COUNTRY"].ToString();
                            Links.Pincode = dr["PINCODE"].ToString();
                            Links.Recordstatus = dr["RECORDSTATUS"].ToString();
                            Links.Createdby = dr["CREATEDBY"].ToString();
                            Links.Createddate = dr["CREATEDDATE"].ToString();
                            Links.Modifiedby = dr["MODIFIEDBY"].ToString();
                            Links.Modifieddate = dr["MODIFIEDDATE"].ToString();
                            Response.lstUserregistration.Add(Links);
                        }
                        // Both counts come from the first row of table 1 and are left at their
                        // defaults when that table has no rows.
                        if (ds.Tables[1].Rows.Count > 0)
                        {
                            // int.Parse throws on an empty or non-numeric value. The catch below
                            // then sets Status false, while the members already added stay in the
                            // response.
                            Response.NoofUserGivenclient = int.Parse(ds.Tables[1].Rows[0]["NUMBEROFUSERS"].ToString());
                            Response.NoofUser = int.Parse(ds.Tables[1].Rows[0]["USERCOUNT"].ToString());
                        }


                    }

                }
            }
            catch (Exception e)
            {
                // Any failure, including a missing table or column, reaches this point, and the
                // caller sees the exception message instead of a fault.
                Response.Status = false;
                Response.Message = e.Message.ToString();
            }
            return CommonUtils.WriteJson(Response);
        }

        /// <summary>
        /// Loads the lookup lists and the saved templates for one client. The procedure must return
        /// four tables in a fixed order: modules, documents, action types and templates.
        /// </summary>
        public Stream FETCHDOCUMENTTEMPLATE(DocumentTemplate Pram)
        {
            DocumentTemplate_DC Response = new DocumentTemplate_DC();
            Response.lstModule = new List<DocumentTemplate>();
            Response.lstDocument = new List<DocumentTemplate>();
            Response.lstAction = new List<DocumentTemplate>();
            Response.lstDocumentTemplate = new List<DocumentTemplate>();
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_DOCUMENTTEMPLATE_FETCH", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                    // Only Clientcode is read from the request object, and the other members are
                    // ignored.
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                    con.Open();
                    DataSet ds = new DataSet();
                    adapter.Fill(ds);
                    con.Close();
                   
                    if (ds != null)
                    {                   
                            // Table 0 gives module code/description pairs for a module dropdown
                            // list.
                            foreach (DataRow dr in ds.Tables[0].Rows)
                            {
                                DocumentTemplate Modules = new DocumentTemplate();
                                Modules.Modulecode = dr["MODULECODE"].ToString();
                                Modules.ModuleName = dr["MODULEDESC"].ToString();
                                Response.lstModule.Add(Modules);
                            }
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            DocumentTemplate Document = new DocumentTemplate();
                            Document.Documentcode = dr["DOCCODE"].ToString();
                            Document.DocumentName = dr["DOCDESC"].ToString();
                            Response.lstDocument.Add(Document);
                        }
                        // Table 2 fills lstAction, which INSERTDOCUMENTTEMPLATE and
                        // READDOCUMENTTEMPLATE never initialise.
                        foreach (DataRow dr in ds.Tables[2].Rows)
                        {
                            DocumentTemplate Action = new DocumentTemplate();
                            Action.Actiontype = dr["ACTIONTYPE"].ToString();
                            Action.ActiontypeName = dr["ACTIONTYPENAME"].ToString();
                            Response.lstAction.Add(Action);
                        }
                        // Template rows copy seven columns and do not read ACTIONTYPE. If there
                        // are fewer than four tables, this indexer throws, and the lists filled so
                        // far stay in the response.
                        foreach (DataRow dr in ds.Tables[3].Rows)
                        {
                            DocumentTemplate template = new DocumentTemplate();
                            template.Clientcode = dr["CLIENTCODE"].ToString();
                            template.Modulecode = dr["MODULECODE"].ToString();
                            template.Documenttemplatecode = dr["DOCUMENTTEMPLATECODE"].ToString();
                            template.Documentcode = dr["DOCUMENTCODE"].ToString();
                            template.Message = dr["MESSAGE"].ToString();                            
                            template.Createdby = dr["CREATEDBY"].ToString();
                            template.Modifiedby = dr["MODIFIEDBY"].ToString();
                            Response.lstDocumentTemplate.Add(template);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Catch-all that turns a failure into Status false with the exception message.
                Response.Status = false;
                Response.Message = e.Message.ToString();
            }
            return CommonUtils.WriteJson(Response);
        }

        /// <summary>
        /// Sends one template record to AGAPT_DOCUMENTTEMPLATE and, when the procedure reports
        /// success, returns the template list it sends back. The procedure's first table is a
        /// status row with ERRORSTATUS and MESSAGE columns. The second table holds the templates.
        /// </summary>
        public Stream INSERTDOCUMENTTEMPLATE(DocumentTemplate Documenttemplate)
        {
            DocumentTemplate_DC Response = new DocumentTemplate_DC();
            Response.lstModule = new List<DocumentTemplate>();
            Response.lstDocument = new List<DocumentTemplate>();
            Response.lstDocumentTemplate = new List<DocumentTemplate>();
            DataSet dss = new DataSet();
            DocumentTemplate template = new DocumentTemplate();
            try
            {
                // The scope wraps the procedure call. Because Complete runs on both the success
                // and the failure branch, the work is rolled back only when an exception skips
                // Complete.
                using (TransactionScope scop = new TransactionScope())
                {
                    using (SqlConnection con = new SqlConnection(Connectionstring))
                    {
                        SqlCommand cmd = new SqlCommand("AGAPT_DOCUMENTTEMPLATE", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Documenttemplate.Clientcode;                       
                        cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = Documenttemplate.Modulecode;
                        cmd.Parameters.Add("@DOCUMENTTEMPLATECODE", SqlDbType.NVarChar).Value = Documenttemplate.Documenttemplatecode;
                        cmd.Parameters.Add("@DOCUMENTCODE", SqlDbType.NVarChar).Value = Documenttemplate.Documentcode;
                        cmd.Parameters.Add("@ACTIONTYPE", SqlDbType.NVarChar).Value = Documenttemplate.Actiontype;
                        cmd.Parameters.Add("@MESSAGE", SqlDbType.NVarChar).Value = Documenttemplate.Message;                     
                        cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Documenttemplate.Createdby;
                        cmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Documenttemplate.Modifiedby;
                        // The caller's Status string is passed through as it is, and the procedure
                        // alone decides what it means.
                        cmd.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = Documenttemplate.Status;
                        SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                        DataSet ds = new DataSet();
                        // The connection is never opened explicitly. SqlDataAdapter.Fill opens a
                        // closed connection for the call and closes it again, so the Close that
                        // follows has no effect.
                        adapter.Fill(ds);
                        con.Close();
                        // The short-circuit checks guard the success test. A missing table or an
                        // empty first table falls to the else branch.
                        if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                        {
                                // Table 1 is read only on success. If the procedure returns the
                                // status table alone, this indexer throws and the catch replaces
                                // the message.
                                foreach (DataRow dr in ds.Tables[1].Rows)
                                {
                                DocumentTemplate template_DC = new DocumentTemplate();
                                template_DC.Clientcode = dr["CLIENTCODE"].ToString();
                                template_DC.Modulecode = dr["MODULECODE"].ToString();
                                template_DC.Documenttemplatecode = dr["DOCUMENTTEMPLATECODE"].ToString();
                                template_DC.Documentcode = dr["DOCUMENTCODE"].ToString();
                                template_DC.Message = dr["MESSAGE"].ToString();
                                template_DC.Createdby = dr["CREATEDBY"].ToString();
                                template_DC.Modifiedby = dr["MODIFIEDBY"].ToString();
                                Response.lstDocumentTemplate.Add(template_DC);
                                }
                                Response.Status = true;
                                // The user-facing message comes from the procedure's status row,
                                // not from this code.
                                Response.Message = ds.Tables[0].Rows[0]["MESSAGE"].ToString();
                        }
                        else
                        {
                            // On failure the message is read from Tables[0] again. If there are no
                            // tables at all, that read throws, and the catch supplies the
                            // exception text instead.
                            Response.Status = false;
                            Response.Message = ds.Tables[0].Rows[0]["MESSAGE"].ToString();
                        }                        
                        // Complete marks the scope to commit when it is disposed. It is also
                        // reached after a procedure-reported failure.
                        scop.Complete();
                    }
                }
            }
            catch (Exception e)
            {
                Response.Status = false;
                Response.Message = e.Message.ToString();
            }
            return CommonUtils.WriteJson(Response);
        }

        /// <summary>
        /// Looks up the templates that match a client, module, action type and document code, and
        /// reports the button label the caller should show. It expects two tables: the template
        /// rows, and a row carrying BUTTONNAME.
        /// </summary>
        public Stream READDOCUMENTTEMPLATE(DocumentTemplate Documenttemplate)
        {
            DocumentTemplate_DC Response = new DocumentTemplate_DC();
            Response.lstModule = new List<DocumentTemplate>();
            Response.lstDocument = new List<DocumentTemplate>();
            Response.lstDocumentTemplate = new List<DocumentTemplate>();
            DataSet dss = new DataSet();
            DocumentTemplate template = new DocumentTemplate();
            try
            {
                // The read runs in its own scope, so Complete is reached only after both tables
                // have been read.
                using (TransactionScope scop = new TransactionScope())
                {
                    using (SqlConnection con = new SqlConnection(Connectionstring))
                    {
                        SqlCommand cmd = new SqlCommand("AGAPT_DOCUMENTTEMPLATEONCHANGED_FETCH", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Documenttemplate.Clientcode;
                        cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = Documenttemplate.Modulecode;
                        cmd.Parameters.Add("@ACTIONTYPE", SqlDbType.NVarChar).Value = Documenttemplate.Actiontype;
                        cmd.Parameters.Add("@DOCUMENTCODE", SqlDbType.NVarChar).Value = Documenttemplate.Documentcode;

                        SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                        DataSet ds = new DataSet();
                        adapter.Fill(ds);
                        con.Close();


                        // Table 0 may be empty, and then lstDocumentTemplate simply comes back
                        // with no entries.
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            DocumentTemplate template_DC = new DocumentTemplate();

                            template_DC.Clientcode = dr["CLIENTCODE"].ToString();
                            template_DC.Modulecode = dr["MODULECODE"].ToString();
                            template_DC.Documenttemplatecode = dr["DOCUMENTTEMPLATECODE"].ToString();
                            template_DC.Documentcode = dr["DOCUMENTCODE"].ToString();
                            template_DC.Message = dr["MESSAGE"].ToString();
                            template_DC.Createdby = dr["CREATEDBY"].ToString();
                            template_DC.Modifiedby = dr["MODIFIEDBY"].ToString();
                            Response.lstDocumentTemplate.Add(template_DC);
                        }
                        // This reads row 0 of table 1 with no count check. If there is no row, the
                        // indexer throws, so the response gets Status false and the template list
                        // filled above.
                        Response.ButtonType = ds.Tables[1].Rows[0]["BUTTONNAME"].ToString();
                        scop.Complete();
                    }
                }
            }
            catch (Exception e)
            {
                Response.Status = false;
                Response.Message = e.Message.ToString();
            }
            return CommonUtils.WriteJson(Response);
        }

        /// <summary>
        /// Sends one HTML e-mail for each document row that has notification switched on and not
        /// yet sent, then marks that row as sent. For example, if three rows qualify and all mails
        /// succeed, NotificationCount is "3" and those three rows are not selected for sending
        /// again.
        /// </summary>
        public Stream EmailNotification()
        {
            Notification Response = new Notification();
            Response.lstNotification = new List<Notification>();
            string NotificationFlag = string.Empty;
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {

                    SqlCommand cmd = new SqlCommand("AGAPT_EMAILNOTIFICATION_FETCH", con);
                    SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                    con.Open();


                    cmd.CommandType = CommandType.StoredProcedure;

                    DataSet ds = new DataSet();
                    // The result is filled first and the connection closed, so the same connection
                    // can be reopened for each per-row UPDATE below.
                    adapter.Fill(ds);
                    con.Close();

                    if (ds != null)
                    {

                        int Count = 0;

                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            string URL = string.Empty;
                            // The document code picks the AppSettings key for the link put into
                            // the mail. An unmatched code leaves URL empty, and the mail is still
                            // sent without a link.
                            switch (dr["DOCUMENTCODE"].ToString())
                            {
                                case "MSC237":
                                    URL = ConfigurationManager.AppSettings["ASSESSMENT"].ToString();
                                    break;
                                case "MSC238":
                                    URL = ConfigurationManager.AppSettings["PROGRAM"].ToString();
                                    break;
                                case "MSC239":
                                    URL = ConfigurationManager.AppSettings["QUESTIONNARE"].ToString();
                                    break;
                                case "MSC247":
                                    URL = ConfigurationManager.AppSettings["PLANNER"].ToString();
                                    break;
                                    
                            }
                            // A NULL or empty flag skips the row. Otherwise Convert.ToBoolean must
                            // parse it, and an unparsable value throws into the general catch,
                            // which ends the whole loop.
                            if (!string.IsNullOrEmpty(dr["ISMAILNOTIFICATION"].ToString()))
                            {
                                if (Convert.ToBoolean(dr["ISMAILNOTIFICATION"]) == true)
                                {
                                    // Only rows whose sent marker renders as the text "0" are
                                    // mailed. This check, together with the UPDATE below, keeps a
                                    // row from being mailed twice.
                                    if (dr["ISMAILNOTIFICATIONSHOWN"].ToString() == "0")
                                    {
                                        using (MailMessage mm = new MailMessage("notify@mailer.example", "notify@mailer.example"))
                                        {
                                            mm.Subject = dr["DOCUMENTMESSAGE"].ToString();
                                            mm.IsBodyHtml = true;

                                            // These keys must match the ones
                                            // EmailGetFormattedMessageHTML reads, or its lookup
                                            // throws KeyNotFoundException.
                                            Dictionary<string, string> dic = new Dictionary<string, string>();
                                            dic.Add("Invite", "Dear Team");
                                            dic.Add("Message", dr["MESSAGE"].ToString());
                                            dic.Add("DocumentDate", dr["DOCUMENTDATE"].ToString());
                                            dic.Add("Tittle", dr["DOCUMENTMESSAGE"].ToString());
                                            dic.Add("DocumentUrl", URL);
                                            // The body is sent only as an HTML alternate view, so
                                            // the logo can be attached to that view as a linked
                                            // resource.
                                            string emailmsg = EmailGetFormattedMessageHTML(dic);
                                            AlternateView htmlView = AlternateView.CreateAlternateViewFromString(emailmsg, Encoding.UTF8, "text/html");
                                            // The logo is loaded from the application's base
                                            // directory. Its ContentId lets the HTML template
                                            // refer to it as cid:Pic.
                                            LinkedResource logo = new LinkedResource(AppDomain.CurrentDomain.BaseDirectory + "Images/logo.png");
                                            logo.ContentId = "Pic";
                                            htmlView.LinkedResources.Add(logo);
                                            mm.AlternateViews.Add(htmlView);

                                            // SMTP host, SSL, password and port are read from
                                            // AppSettings on every send. A missing MailHost makes
                                            // the ToString call throw.
                                            SmtpClient smtp = new SmtpClient();
                                            smtp.Host = ConfigurationManager.AppSettings["MailHost"].ToString();
                                            smtp.EnableSsl = Convert.ToBoolean(ConfigurationManager.AppSettings["MailEnableSsl"]);
                                            NetworkCredential NetworkCred = new NetworkCredential("notify@mailer.example", ConfigurationManager.AppSettings["MailPassword"]);
                                            smtp.UseDefaultCredentials = false;
                                            smtp.Credentials = NetworkCred;
                                            smtp.Port = Convert.ToInt32(ConfigurationManager.AppSettings["MailPort"]);
                                            // The row is marked only after Send returns. A failed
                                            // send therefore leaves the row pending, and it will
                                            // be picked up on the next call.
                                            smtp.Send(mm);
                                            string query = "UPDATE DOCUMENT SET ISMAILNOTIFICATIONSHOWN=1 WHERE SNO=@SNO";
                                            SqlCommand cmd1 = new SqlCommand(query, con);
                                            cmd1.Parameters.AddWithValue("@SNO", dr["SNO"]);
                                            // The connection was closed after Fill, so it is
                                            // opened just for this UPDATE and closed again before
                                            // the next row.
                                            con.Open();
                                            cmd1.CommandType = CommandType.Text;
                                            cmd1.ExecuteNonQuery();
                                            con.Close();
                                            ErrorLog("Mail Send:" + dr["MESSAGE"].ToString());
                                            // Only mails that were actually sent and marked are
                                            // counted.
                                            Count++;
                                        }
                                    }
                                }
                            }
                        }

                        // The count and the success flag are set only when the loop finishes. An
                        // exception partway through leaves them unset, even though earlier rows
                        // were already sent and marked.
                        Response.NotificationCount = (Count).ToString();
                        Response.Status = true;
                        Response.Message = "Success";


                    }
                }
            }
            catch (SmtpException smex)
            {

                ErrorLog("Mail Not Send:" + smex.Message);
                // An SMTP failure is logged and then rethrown as ApplicationException instead of
                // being returned as JSON. Rows mailed before the failure stay marked.
                throw new ApplicationException("SmtpException has occured: " + smex.Message);
            }
            catch (Exception e)
            {
                // Any other failure, such as bad configuration, a missing template file or a
                // database error, comes back as Status false and is logged.
                Response.Status = false;
                Response.Message = e.Message.ToString();
                ErrorLog("Mail Not Send:" + Response.Message);
            }

            return CommonUtils.WriteJson(Response);
        }



        /// <summary>
        /// Fills the placeholders in MailBody.html with the dictionary values and returns the
        /// finished HTML. The file is read from disk on every call, and all five keys must be
        /// present.
        /// </summary>
        private string EmailGetFormattedMessageHTML(Dictionary<string, string> Data)
        {
            string strFormattedMessageText = string.Empty;
            string _ApplicationPath = AppDomain.CurrentDomain.BaseDirectory + "MailBody.html";
            using (StreamReader mailbody = new StreamReader(_ApplicationPath))
            {
                strFormattedMessageText = mailbody.ReadToEnd();
            }
            // String.Replace swaps every occurrence of a placeholder. A placeholder that is
            // missing from the template is simply left out of the result.
            strFormattedMessageText = strFormattedMessageText.Replace("{Invite}", Data["Invite"]);
            strFormattedMessageText = strFormattedMessageText.Replace("{Message}", Data["Message"]);
            strFormattedMessageText = strFormattedMessageText.Replace("{Tittle}", Data["Tittle"]);
            strFormattedMessageText = strFormattedMessageText.Replace("{DocumentUrl}", Data["DocumentUrl"]);
            DateTime docDate;
            // A date that parses is rewritten as a short date in the current culture. Anything
            // else, including an empty string, is inserted exactly as it came.
            strFormattedMessageText = strFormattedMessageText.Replace("{DocumentDate}", DateTime.TryParse(Data["DocumentDate"], out docDate) ? docDate.ToShortDateString() : Data["DocumentDate"]);
            return strFormattedMessageText;
        }
            
        /// <summary>
        /// Loads the topics, subtopics and members for a questionnaire screen. There is no
        /// try/catch here, so a database error or a missing table reaches the caller as an
        /// exception.
        /// </summary>
        public Stream FETCHQUESTIONNAIRE(Questionnaires Pram)
        {
            Questionnaire_DC Response = new Questionnaire_DC();
            Response.lstplayer = new List<Questionnaires>();
            Response.lstQuestionnaire = new List<Questionnaires>();
            Response.lstsubtopic = new List<Questionnaires>();
            Response.lsttopic = new List<Questionnaires>();
            Response.lstQuestion = new List<Questionnaires>();
            using (SqlConnection con = new SqlConnection(Connectionstring))
            {
                SqlCommand cmd = new SqlCommand("AGAPT_QUESTIONNAIRES_FETCH", con);
                SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = Pram.Modulecode;
                // The USERCODE parameter takes its value from the request's Createdby member.
                cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Pram.Createdby;
                cmd.Parameters.Add("@USERREFCODE", SqlDbType.NVarChar).Value = Pram.Userreferencecode;

                con.Open();
                DataSet ds = new DataSet();
                adapter.Fill(ds);
                // The Tables.Count check only guards against an empty DataSet. Once one table
                // exists, the code still expects tables 1 and 2 to exist as well.
                if (ds != null && ds.Tables.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        Questionnaires topic = new Questionnaires();
                        topic.Topiccode = dr["QUESTIONTOPICCODE"].ToString();
                        topic.Topic = dr["QUESTIONTOPICNAME"].ToString();
                        Response.lsttopic.Add(topic);
                    }
                    foreach (DataRow dr in ds.Tables[1].Rows)
                    {
                        Questionnaires sub = new Questionnaires();
                        sub.SubtopicCode = dr["QUESTIONSUBTOPICCODE"].ToString();
                        sub.Subtopic = dr["QUESTIONSUBTOPICNAME"].ToString();
                        // Each subtopic carries its parent topic code, so the caller can filter
                        // subtopics by the topic selected.
                        sub.Topiccode = dr["QUESTIONTOPICCODE"].ToString();
                        Response.lstsubtopic.Add(sub);
                    }
                    // Table 2 supplies members as code/name pairs and fills lstplayer.
                    // lstQuestionnaire and lstQuestion stay empty.
                    foreach (DataRow dr in ds.Tables[2].Rows)
                    {
                        Questionnaires player = new Questionnaires();
                        player.Playercode = dr["ASSOCIATIONMEMBERID"].ToString();
                        player.PlayerName = dr["ASSOCIATINNAME"].ToString();
                        Response.lstplayer.Add(player);
                    }
                }
            }
            return CommonUtils.WriteJson(Response);
        }

        /// <summary>
        /// Saves a questionnaire header with AGAPT_QUESTIONNAIRE and then saves each answer in the
        /// request with AGAPT_QUESTIONNAIRE_ANSWER, all inside one TransactionScope. If any answer
        /// call throws, Complete is skipped and the header is rolled back along with the answers.
        /// </summary>
        public Stream QUESTIONNAIRE(Questionnaires Questionnaire)
        {
            Questionnaire_DC Response = new Questionnaire_DC();
            Response.lstplayer = new List<Questionnaires>();
            Response.lstQuestionnaire = new List<Questionnaires>();
            Response.lstsubtopic = new List<Questionnaires>();
            Response.lsttopic = new List<Questionnaires>();
            Response.lstQuestion = new List<Questionnaires>();
            try
            {
                using (TransactionScope scop = new TransactionScope())
                {
                    using (SqlConnection con = new SqlConnection(Connectionstring))
                    {
                        SqlCommand cmd = new SqlCommand("AGAPT_QUESTIONNAIRE", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Questionnaire.Clientcode;
                        cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = Questionnaire.Modulecode;
                        cmd.Parameters.Add("@QUESTIONNAIRECODE", SqlDbType.NVarChar).Value = Questionnaire.Questionairecode;
                        cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Questionnaire.Playercode;
                        // Date is bound as SqlDbType.Date, so any time part is dropped by the
                        // parameter type.
                        cmd.Parameters.Add("@DATE", SqlDbType.Date).Value = Questionnaire.Date;
                        cmd.Parameters.Add("@TOPIC", SqlDbType.NVarChar).Value = Questionnaire.Topiccode;
                        cmd.Parameters.Add("@SUBTOPIC", SqlDbType.NVarChar).Value = Questionnaire.SubtopicCode;
                        cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Questionnaire.Createdby;
                        cmd.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = Questionnaire.Status;

                        SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                        DataSet ds = new DataSet();
                        adapter.Fill(ds);
                        con.Close();
                        // This reads row 0 with no count check. An empty status table throws and
                        // ends up as Status false in the catch.
                        if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                        {
                            int i = 0;
                            // The answers use the codes returned by the procedure, not the
                            // request's own codes, so a code the procedure generates for a new
                            // questionnaire reaches the answer rows.
                            string ccode = ds.Tables[0].Rows[0]["CLIENTCODE"].ToString();
                            string mcode = ds.Tables[0].Rows[0]["MODULECODE"].ToString();
                            string quecode = ds.Tables[0].Rows[0]["QUESTIONNAIRECODE"].ToString();
                            // A null answer list still counts as success, with only the header
                            // saved.
                            if (Questionnaire.lstQuestion != null)
                            {
                                foreach (Questionnaires dr in Questionnaire.lstQuestion)
                                {
                                    i++;
                                    SqlCommand cmdc = new SqlCommand("AGAPT_QUESTIONNAIRE_ANSWER", con);
                                    // The connection was closed after the header Fill. It is
                                    // reopened once here, and later iterations find it already
                                    // open.
                                    if (con.State != ConnectionState.Open) { con.Open(); }
                                    cmdc.CommandType = CommandType.StoredProcedure;

                                    cmdc.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = ccode;
                                    cmdc.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = mcode;
                                    cmdc.Parameters.Add("@QUESTIONNAIRECODE", SqlDbType.NVarChar).Value = quecode;
                                    cmdc.Parameters.Add("@QUESTIONCODE", SqlDbType.NVarChar).Value = dr.Questioncode;
                                    cmdc.Parameters.Add("@ANSWER", SqlDbType.NVarChar).Value = dr.Answer;
                                    cmdc.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = dr.Createdby;
                                    // When the header row reports "Del", each answer call gets
                                    // @STATUSDEL = "DELETE" and no @STATUS parameter.
                                    if (ds.Tables[0].Rows[0]["STATUS"].ToString() == "Del")
                                    {
                                        cmdc.Parameters.Add("@STATUSDEL", SqlDbType.NVarChar).Value = "DELETE";
                                    }
                                    else
                                    {
                                        // Otherwise @STATUS carries the answer's 1-based position
                                        // in the request list. For example, three answers are sent
                                        // with "1", "2" and "3".
                                        cmdc.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = (i).ToString();
                                    }
                                    SqlDataAdapter adapterc = new SqlDataAdapter(cmdc);
                                    DataSet dsc = new DataSet();
                                    // Each answer call's result set is filled and then discarded.
                                    // Only an exception from it changes the outcome.
                                    adapterc.Fill(dsc);
                                }
                            }

                            Response.Status = true;
                            Response.Message = ds.Tables[0].Rows[0]["MESSAGE"].ToString();
                        }
                        else
                        {
                            Response.Status = false;
                            Response.Message = ds.Tables[0].Rows[0]["MESSAGE"].ToString();
                        }
                        // Commits on both branches. A procedure-reported failure therefore still
                        // commits whatever the procedure itself wrote.
                        scop.Complete();
                    }
                }
            }
            catch (Exception e)
            {
                // Reached when the procedure or any answer call throws. The scope is disposed
                // without Complete, so all the work is rolled back.
                Response.Status = false;
                Response.Message = e.Message.ToString();
            }
            return CommonUtils.WriteJson(Response);
        }
    }

}
