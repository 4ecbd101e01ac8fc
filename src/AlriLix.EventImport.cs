/*
 * Service operations that write through stored procedures: storing a batch of assessment entries,
 * marking an event participant as accepted, recording a player's photo path, importing events from
 * an uploaded calendar file, and adding an event type or a participant sub group. Each operation
 * opens a connection inside a TransactionScope, so its procedure calls commit only when Complete
 * runs, and each returns its response through CommonUtils.WriteJson. The import first parses the
 * VEVENT blocks of the file into cal objects. It then handles each event in its own transaction,
 * adding the request's participants and starting an EventParticipantNotifier task for each event
 * that succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Web.Script.Serialization;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Net.Mail;
using System.Runtime.Serialization.Json;
using ALRILIX.AndroidDataContract;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Transactions;
using System.Web.UI;


namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        /// <summary>
        /// Stores every entry of LstAssessmententry with one procedure call each, all in one
        /// transaction. The loop stops at the first failure, and the scope is completed only if
        /// Status is still true afterwards, so either all entries commit or none do. The incoming
        /// object doubles as the response, with its Status and Message overwritten.
        /// </summary>
        public Stream FETCH_ASSESSMENTTESTBASIS_ASSESSMENTINSERT(AssessmentTestBasis_AndriodList Assessmenttest)
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    using (SqlConnection con = new SqlConnection(Connectionstring))
                    {
                        con.Open();

                        // With an empty list no call is made, and Status keeps whatever value the
                        // caller sent, which alone decides whether Complete runs.
                        foreach (AssessmentTestBasis_AssesssmentEnty entity in Assessmenttest.LstAssessmententry)
                        {
                            SqlCommand cmd = new SqlCommand("AGAPT_ANDRIOD_INSERTASSESSMENTENTRY", con);
                            SqlDataAdapter da = new SqlDataAdapter(cmd);
                            // A CommandTimeout of 0 lets each call run with no time limit.
                            cmd.CommandTimeout = 0;
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = entity.Clientcode;
                            cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = entity.Modulecode;
                            cmd.Parameters.Add("@ASSESSMENTCODE", SqlDbType.NVarChar).Value = entity.Assessmentcode;
                            cmd.Parameters.Add("@ASSESSMENTTESTCODE", SqlDbType.NVarChar).Value = entity.Assessmenttestcode;
                            cmd.Parameters.Add("@ASSESSMENTTESTTYPECODE", SqlDbType.NVarChar).Value = entity.Assessmenttesttypecode;
                            cmd.Parameters.Add("@ASSESSMENTTESTTYPESCREENCODE", SqlDbType.NVarChar).Value = entity.Assessmenttesttypescreencode;
                            cmd.Parameters.Add("@VERSION", SqlDbType.NVarChar).Value = entity.Version;
                            cmd.Parameters.Add("@ASSESSOR", SqlDbType.NVarChar).Value = entity.Assessor;
                            cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = entity.Playercode;
                            cmd.Parameters.Add("@ASSESSMENTENTRYDATE", SqlDbType.Date).Value = entity.Assessmententrydate;
                            cmd.Parameters.Add("@LEFT", SqlDbType.NVarChar).Value = entity.Left;
                            cmd.Parameters.Add("@RIGHT", SqlDbType.NVarChar).Value = entity.Right;
                            cmd.Parameters.Add("@CENTRAL", SqlDbType.NVarChar).Value = entity.Central;
                            // The 27 numeric readings (Left1–9, Right1–9, Central1–9) pass through
                            // Convert.ToDecimal. A value it rejects throws, the catch sets Status
                            // false, and the uncompleted scope rolls back every entry saved so
                            // far.
                            cmd.Parameters.Add("@LEFT1", SqlDbType.Decimal).Value =Convert.ToDecimal(entity.Left1);
                            cmd.Parameters.Add("@LEFT2", SqlDbType.Decimal).Value = Convert.ToDecimal(entity.Left2);
                            cmd.Parameters.Add("@LEFT3", SqlDbType.Decimal).Value = Convert.ToDecimal(entity.Left3);
                            cmd.Parameters.Add("@LEFT4", SqlDbType.Decimal).Value = Convert.ToDecimal(entity.Left4);
                            cmd.Parameters.Add("@LEFT5", SqlDbType.Decimal).Value = Convert.ToDecimal(entity.Left5);
                            cmd.Parameters.Add("@LEFT6", SqlDbType.Decimal).Value = Convert.ToDecimal(entity.Left6);
                            cmd.Parameters.Add("@LEFT7", SqlDbType.Decimal).Value = Convert.ToDecimal(entity.Left7);
                            cmd.Parameters.Add("@LEFT8", SqlDbType.Decimal).Value = Convert.ToDecimal(entity.Left8);
                            cmd.Parameters.Add("@LEFT9", SqlDbType.Decimal).Value = Convert.ToDecimal(entity.Left9);
                            cmd.Parameters.Add("@RIGHT1", SqlDbType.Decimal).Value = Convert.ToDecimal(entity.Right1);
                            cmd.Parameters.Add("@RIGHT2", SqlDbType.Decimal).Value = Convert.ToDecimal(entity.Right2);
                            cmd.Parameters.Add("@RIGHT3", SqlDbType.Decimal).Value = Convert.ToDecimal(entity.Right3);
                            cmd.Parameters.Add("@RIGHT4", SqlDbType.Decimal).Value = Convert.ToDecimal(entity.Right4);
                            cmd.Parameters.Add("@RIGHT5", SqlDbType.Decimal).Value = Convert.ToDecimal(entity.Right5);
                            cmd.Parameters.Add("@RIGHT6", SqlDbType.Decimal).Value = Convert.ToDecimal(entity.Right6);
                            cmd.Parameters.Add("@RIGHT7", SqlDbType.Decimal).Value = Convert.ToDecimal(entity.Right7);
                            cmd.Parameters.Add("@RIGHT8", SqlDbType.Decimal).Value = Convert.ToDecimal(entity.Right8);
                            cmd.Parameters.Add("@RIGHT9", SqlDbType.Decimal).Value = Convert.ToDecimal(entity.Right9);
                            cmd.Parameters.Add("@CENTRAL1", SqlDbType.Decimal).Value = Convert.ToDecimal(entity.Central1);
                            cmd.Parameters.Add("@CENTRAL2", SqlDbType.Decimal).Value = Convert.ToDecimal(entity.Central2);
                            cmd.Parameters.Add("@CENTRAL3", SqlDbType.Decimal).Value = Convert.ToDecimal(entity.Central3);
                            cmd.Parameters.Add("@CENTRAL4", SqlDbType.Decimal).Value = Convert.ToDecimal(entity.Central4);
                            cmd.Parameters.Add("@CENTRAL5", SqlDbType.Decimal).Value = Convert.ToDecimal(entity.Central5);
                            cmd.Parameters.Add("@CENTRAL6", SqlDbType.Decimal).Value = Convert.ToDecimal(entity.Central6);
                            cmd.Parameters.Add("@CENTRAL7", SqlDbType.Decimal).Value = Convert.ToDecimal(entity.Central7);
                            cmd.Parameters.Add("@CENTRAL8", SqlDbType.Decimal).Value = Convert.ToDecimal(entity.Central8);
                            cmd.Parameters.Add("@CENTRAL9", SqlDbType.Decimal).Value = Convert.ToDecimal(entity.Central9);
                            cmd.Parameters.Add("@VALUE", SqlDbType.NVarChar).Value = entity.Value;
                            cmd.Parameters.Add("@REMARKS", SqlDbType.NVarChar).Value = entity.Remarks;
                            cmd.Parameters.Add("@INFERENCE", SqlDbType.NVarChar).Value = entity.Inference;
                            cmd.Parameters.Add("@UNITS", SqlDbType.NVarChar).Value = entity.Units;
                            cmd.Parameters.Add("@DESCRIPTION", SqlDbType.NVarChar).Value = entity.Description;
                            cmd.Parameters.Add("@RECORDSTATUS", SqlDbType.NVarChar).Value = entity.Recordstatus;
                            cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = entity.Createdby;
                            cmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = entity.Modifiedby;
                            cmd.Parameters.Add("@IGNORED", SqlDbType.NVarChar).Value = entity.isIgnored;
                            
                            


                            DataSet ds = new DataSet();
                            da.Fill(ds);

                            // The procedure's first table must hold a row with PSTATUS. PSUCCESS
                            // counts as stored; any other value, or no row at all, marks the batch
                            // as failed.
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                if (ds.Tables[0].Rows[0]["PSTATUS"].ToString() == "PSUCCESS")
                                {
                                    Assessmenttest.Status = true;
                                    Assessmenttest.Message = "Success";                                 
                                }
                                else
                                {
                                    Assessmenttest.Status = false;
                                    Assessmenttest.Message = "Error";                                   
                                }
                            }
                            else
                            {
                                Assessmenttest.Status = false;
                                Assessmenttest.Message = "Error";            
                            }                           
                            // Breaking at the first failure leaves the later entries unsent. The
                            // scope is then not completed, so the earlier entries of this batch
                            // roll back too.
                            if (!Assessmenttest.Status)
                                break;
                        }
                        
                    }
                    // Complete runs only after every entry succeeded; otherwise disposing the
                    // scope undoes every call made within it.
                    if (Assessmenttest.Status)
                        transaction.Complete();
                }
            }
            catch (Exception ex)
            {
                // Exceptions report the raw exception message instead of the fixed Error text.
                Assessmenttest.Status = false;
                Assessmenttest.Message = ex.Message;           
            }          
            return CommonUtils.WriteJson(Assessmenttest);
        }

        /// <summary>
        /// Sets one event participant's acceptance status to a fixed code and reports success in
        /// result.result. The change commits only when the procedure answers PSUCCESS in
        /// ERRORSTATUS.
        /// </summary>
        public Stream UpdateEventParticipantAcceptance(string EventParticipantCode)
        {
            DataContract.ResponseEventTemplateEntity result = new DataContract.ResponseEventTemplateEntity();
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    using (SqlConnection con = new SqlConnection(Connectionstring))
                    {
                        con.Open();
                        SqlCommand cmd = new SqlCommand("[AGAPT_EVENT_UPDATE_PARTICIPANT_ACCEPTANCE]", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Add("@EVENT_PARTICIPANT_CODE", SqlDbType.NVarChar).Value = EventParticipantCode;
                        // The acceptance status is a constant here, not taken from the caller.
                        cmd.Parameters.Add("@ACCEPTANCE_STATUS", SqlDbType.NVarChar).Value = "MSC228";

                        SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                        DataSet ds = new DataSet();
                        adapter.Fill(ds);
                        // Any other status skips Complete, so disposal rolls the update back and
                        // result.result keeps the response's initial value.
                        if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "PSUCCESS")
                        {
                            transaction.Complete();
                            result.result = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including a missing table or first row, give false.
                result.result = false;
            }

            return CommonUtils.WriteJson(result);
        }

        /// <summary>
        /// Records a new photo path for the player identified by Playeruserref. lstPlayerProfile on
        /// the input is reset to an empty list. The response is the serialized empty string me, not
        /// the procedure's result.
        /// </summary>
        public Stream DASHBORDPLAYERUPDATEPHOTO(DataContract.DashBoard InputValues)
        {
            InputValues.lstPlayerProfile = new List<DataContract.PlayerProfile>();
            string me = "";
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    using (SqlConnection sqlConnection = new SqlConnection(this.Connectionstring))
                    {
                        // The connection is not opened explicitly. SqlDataAdapter.Fill opens a
                        // closed connection for the call and closes it again, and opening inside
                        // the scope enlists it in the ambient transaction.
                        SqlCommand sqlCommand = new SqlCommand("AGAPT_PLAYER_PHOTO_UPLOAD", sqlConnection);
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.Parameters.Add("@USERREFCODE", SqlDbType.NVarChar).Value = InputValues.Playeruserref;
                        sqlCommand.Parameters.Add("@PHOTOPATH", SqlDbType.NVarChar).Value = InputValues.PlayerPhoto;
                        SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlCommand);
                        DataSet dataSet = new DataSet();
                        sqlDataAdapter.Fill(dataSet);
                        sqlConnection.Close();
                        // The ERRORSTATUS comparison has no effect on the outcome; Complete below
                        // runs for any value once Fill has succeeded.
                        if (dataSet.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                        {
                        }
                        transaction.Complete();
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return CommonUtils.WriteJson(me);
        }

        /// <summary>
        /// Imports calendar events from a previously uploaded file. The whole file is parsed first,
        /// then each parsed event is inserted in its own TransactionScope, so one failing event
        /// leaves the others committed. result.result reflects only the last event handled, while
        /// result.intresult is set true once any event commits and is not reset afterwards.
        /// </summary>
        public Stream ImportEventDetails(DataContract.RequestEventTemplateEntity request)
        {
            // The shared context gives every notifier the request and this service instance.
            EventImportContext context = new EventImportContext() { request = request, Service = this };
            DataContract.ResponseEventTemplateEntity result = new DataContract.ResponseEventTemplateEntity();
            List<cal> calsize = new List<cal>();

            // Path.GetFileName keeps only the file-name part of request.Filename, so the file is
            // always looked up directly in the UploadPath folder from app settings. A missing file
            // throws here, outside any try block, so the call itself fails.
            FileStream fs = new FileStream(Path.Combine(System.Configuration.ConfigurationManager.AppSettings["UploadPath"], Path.GetFileName(request.Filename)), FileMode.Open, FileAccess.Read);
            StreamReader sr = new StreamReader(fs);

            string text = sr.ReadToEnd();
            char[] delimiters = new char[] { '\n' };
            // Splitting on \n alone leaves a trailing \r on lines from CRLF files; the Replace
            // calls that build each cal strip it.
            string[] lines = text.Split(delimiters);
            String Summary = "";
            String START = "";
            String END = "";
            String Location = "";
            String Status = "";
            // Property lines are split on ':' and element [1] is taken as the value, which is the
            // text between the first and second colon.
            char[] delimiters1 = new char[] { ':' };
            for (int i = 0; i < lines.Length; i++)
            {
                if (lines[i].Contains("BEGIN:VEVENT"))
                {
                    // Scans at most 99 lines after BEGIN:VEVENT. On END:VEVENT, i jumps to that
                    // line, so the outer loop resumes after the block.
                    for (int j = 1; j < 100; j++)
                    {
                        // END:VEVENT is tested first, so the block ends before any property test
                        // runs on that line. The first test that matches wins.
                        if (lines[i + j].Contains("END:VEVENT"))
                        {
                            i = i + j;
                            break;
                        }
                        else if (lines[i + j].Contains("SUMMARY"))
                        {
                            // SUMMARY, DTSTART and DTEND are found with Contains anywhere in the
                            // line, while LOCATION and STATUS must equal the exact text before the
                            // first colon.
                            Summary = lines[i + j].Split(delimiters1)[1];
                        }
                        else if (lines[i + j].Contains("DTSTART"))
                        {
                            START = lines[i + j].Split(delimiters1)[1];
                        }
                        else if (lines[i + j].Contains("DTEND"))
                        {
                            END = lines[i + j].Split(delimiters1)[1];
                        }
                        else if (lines[i + j].Split(delimiters1)[0] == "LOCATION")
                        {
                        Location = lines[i + j].Split(delimiters1)[1];
                        }
                        else if(lines[i + j].Split(delimiters1)[0] == "STATUS")
                        {
                Status = lines[i + j].Split(delimiters1)[1];
                        }
                    }
                // Only events with a non-empty Summary are kept, each field with \r removed.
                if (Summary!="")
                calsize.Add(new cal { Summary = Summary.Replace("\r", ""), StartDate = START.Replace("\r", ""), EndDate = END.Replace("\r", ""), venue = Location.Replace("\r", ""), Status = Status.Replace("\r", "") });
                }
            }
            // The reader is closed once all blocks are parsed, before any database work starts.
            sr.Close();
            foreach (cal Calobj in calsize)
            {
                try
                {
                    using (TransactionScope transaction = new TransactionScope())
                    {
                        using (SqlConnection sqlConnection = new SqlConnection(this.Connectionstring))
                        {
                            Action action = null;
                            // Each event gets its own notifier sharing the context.
                            // particicipantCodeFCM collects the participant codes added below for
                            // that notifier.
                            var obj = new EventParticipantNotifier() { Context = context };

                            sqlConnection.Open();
                            SqlCommand sqlCommand = new SqlCommand("[AGAPT_EVENT_IMPORTEVENT]", sqlConnection);
                            sqlCommand.CommandType = CommandType.StoredProcedure;
                            sqlCommand.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = request.ClientCode;
                            sqlCommand.Parameters.Add("@EVENTNAME", SqlDbType.NVarChar).Value = Calobj.Summary;
                            // Dates are expected in the form YYYYMMDDTHHMMSS. Characters 0–7 give
                            // the date, 9–10 the hour and 11–12 the minute, skipping the T at
                            // index 8, so STARTTIME becomes HH:MM. A value shorter than 13
                            // characters throws and fails only this event.
                            sqlCommand.Parameters.Add("@STARTDATE", SqlDbType.NVarChar).Value = Calobj.StartDate.Substring(0, 8);
                            sqlCommand.Parameters.Add("@ENDDATE", SqlDbType.NVarChar).Value = Calobj.EndDate.Substring(0, 8);
                            sqlCommand.Parameters.Add("@STARTTIME", SqlDbType.NVarChar).Value = Calobj.StartDate.Substring(9, 2) + ":" + Calobj.StartDate.Substring(11, 2);
                            sqlCommand.Parameters.Add("@ENDTIME", SqlDbType.NVarChar).Value = Calobj.EndDate.Substring(9, 2) + ":" + Calobj.EndDate.Substring(11, 2);
                            // Every imported event gets the same fixed type and status codes and
                            // an empty comment.
                            sqlCommand.Parameters.Add("@EVENTTYPE", SqlDbType.NVarChar).Value = "MSC039";
                            sqlCommand.Parameters.Add("@EVENTSTATUS", SqlDbType.NVarChar).Value = "MSC042";
                            sqlCommand.Parameters.Add("@COMMENTS", SqlDbType.NVarChar).Value = "";
                            sqlCommand.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = request.CreatedBy;
                            sqlCommand.Parameters.Add("@VENUE", SqlDbType.NVarChar).Value = Calobj.venue;
                            SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlCommand);
                            DataSet dataSet1 = new DataSet();
                            sqlDataAdapter.Fill(dataSet1);
                            obj.particicipantCodeFCM = new List<string>();
                            // Reset for each event, so a success from an earlier event does not
                            // carry over into this one.
                            result.result = false;

                            // Participants are added only when the event insert reports PSUCCESS,
                            // and they use the EVENTCODE from that same first row.
                            if (dataSet1.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "PSUCCESS")
                            {
                                result.result = true;
                                int num = 0;
                                // Every event in the file gets the same participant list from the
                                // request.
                                foreach (DataContract.EventTemplateParticipants templateParticipant in request.lstEventTemplateParticipants)
                                {
                                    // A code is recorded for notification before its insert runs.
                                    // If that insert fails, the loop breaks and this event is
                                    // neither notified nor committed.
                                    obj.particicipantCodeFCM.Add(templateParticipant.Participantcode);
                                    sqlCommand = new SqlCommand("[AGAPT_EVENT_INSERTEVENTPARTICIPANTS]", sqlConnection);
                                    sqlCommand.CommandType = CommandType.StoredProcedure;
                                    sqlCommand.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = request.ClientCode;
                                    sqlCommand.Parameters.Add("@EVENTCODE", SqlDbType.NVarChar).Value = dataSet1.Tables[0].Rows[0]["EVENTCODE"].ToString();
                                    sqlCommand.Parameters.Add("@PARTICIPANTTYPECODE", SqlDbType.NVarChar).Value = templateParticipant.ParticipantTypecode;
                                    sqlCommand.Parameters.Add("@PARTICIPANTCODE", SqlDbType.NVarChar).Value = templateParticipant.Participantcode;
                                    sqlCommand.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = request.CreatedBy;
                                    sqlCommand.Parameters.Add("@COUNT", SqlDbType.NVarChar).Value = num;
                                    sqlDataAdapter = new SqlDataAdapter(sqlCommand);
                                    DataSet dataSet2 = new DataSet();
                                    sqlDataAdapter.Fill(dataSet2);
                                    // The first participant insert that isn't PSUCCESS stops the
                                    // loop and leaves the event uncommitted.
                                    if (dataSet2.Tables[0].Rows[0]["ERRORSTATUS"].ToString() != "PSUCCESS")
                                    {
                                        result.result = false;
                                        break;
                                    }
                                }
                            }
                            // Reached with true only when the event and all of its participants
                            // reported PSUCCESS.
                            if (result.result )
                            {
                                if (action == null)
                                    action = new Action(obj.Notify);
                                // The notifier starts on a separate task just before Complete, and
                                // the method does not wait for it.
                                new Task(action).Start();
                                transaction.Complete();
                                // intresult records that at least one event committed, and it
                                // stays true for the rest of the import.
                                result.intresult = true;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception affects only this event: its scope rolls back and the loop goes
                    // on with the next event.
                    result.result = false;
                }
            }
            return CommonUtils.WriteJson(result);

        }


        /// <summary>
        /// Adds an event type for a client. Returns the procedure's ERRORSTATUS in Result together
        /// with the event type list from table 1.
        /// </summary>
        public Stream SaveNewEventType(DataContract.PlannerInput InputValues)
        {
            DataSet dataSet = new DataSet();
            DataContract.PlannerInput data = new DataContract.PlannerInput();
            data.lstEventTypes = new List<DataContract.PlannerInput>();
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    using (SqlConnection sqlConnection = new SqlConnection(this.Connectionstring))
                    {
                        sqlConnection.Open();
                        SqlCommand sqlCommand = new SqlCommand("AGAPT_INSERTNEWEVENTTYPE", sqlConnection);
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.ClientCode;
                        sqlCommand.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = InputValues.CreatedBy;
                        sqlCommand.Parameters.Add("@EVENTTYPENAME", SqlDbType.NVarChar).Value = InputValues.NewEventType;
                        SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlCommand);
                        sqlDataAdapter.Fill(dataSet);
                        sqlConnection.Close();
                        // Both branches copy ERRORSTATUS into Result and load table 1 the same
                        // way, so the list comes back on failure as well as on SUCCESS.
                        if (dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0 && dataSet.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                        {
                            data.Result = dataSet.Tables[0].Rows[0]["ERRORSTATUS"].ToString();
                            foreach (DataRow row in dataSet.Tables[1].Rows)
                                data.lstEventTypes.Add(new DataContract.PlannerInput()
                                {
                                    EventTypeCode = row["EVENTCODE"].ToString(),
                                    EventTypename = row["EVENTDESCRIPTION"].ToString()
                                });
                        }
                        else
                        {
                            // Also reached when there are no tables or no rows. Reading
                            // Tables[0].Rows[0] then throws into the empty catch, data is returned
                            // with its empty list and Result unset, and the scope rolls back.
                            data.Result = dataSet.Tables[0].Rows[0]["ERRORSTATUS"].ToString();
                            foreach (DataRow row in dataSet.Tables[1].Rows)
                                data.lstEventTypes.Add(new DataContract.PlannerInput()
                                {
                                    EventTypeCode = row["EVENTCODE"].ToString(),
                                    EventTypename = row["EVENTDESCRIPTION"].ToString()
                                });
                        }
                    }
                    // Runs whenever no exception occurred, whatever ERRORSTATUS held.
                    transaction.Complete();
                }
            }
            catch (Exception ex)
            {
            }
            return CommonUtils.WriteJson(data);
        }

        /// <summary>
        /// Adds a participant sub group. Returns the sub group list from table 1 when the procedure
        /// reports SUCCESS.
        /// </summary>
        public Stream SaveNewSubGroup(DataContract.PlannerInput InputValues)
        {
            DataSet dataSet = new DataSet();
            // The list is created up front, so a failure still serializes as an empty list.
            DataContract.MemberRegistration_DC data = new DataContract.MemberRegistration_DC() { lstMemberSubGroupDetails = new List<DataContract.MemberSubGroup>() };
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    using (SqlConnection sqlConnection = new SqlConnection(this.Connectionstring))
                    {
                        sqlConnection.Open();
                        SqlCommand sqlCommand = new SqlCommand("AGAPT_INSERTNEWACADEMICPARTICIPANTTYPE", sqlConnection);
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.ClientCode;
                        sqlCommand.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = InputValues.CreatedBy;
                        sqlCommand.Parameters.Add("@PARTICIPANTTYPENAME", SqlDbType.NVarChar).Value = InputValues.NewSubgroupName;
                        SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlCommand);
                        sqlDataAdapter.Fill(dataSet);
                        sqlConnection.Close();
                        // Only SUCCESS fills the list and sets result; for any other status both
                        // stay at their initial values.
                        if (dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0 && dataSet.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                        {
                            foreach (DataRow row in dataSet.Tables[1].Rows)
                            {
                                DataContract.MemberSubGroup memberSubGroup = new DataContract.MemberSubGroup();
                                memberSubGroup.SubGroupCode = row["SUBGROUPCODE"].ToString();
                                memberSubGroup.SubGroupDesc = row["SUBGROUPDESC"].ToString();
                                memberSubGroup.SubGroupType = row["METADATATYPECODE"].ToString();
                                data.lstMemberSubGroupDetails.Add(memberSubGroup);
                            }
                            data.result = "SUCCESS";
                        }
                    }
                    // Commits whenever the call did not throw, including when ERRORSTATUS was not
                    // SUCCESS.
                    transaction.Complete();
                }
            }
            catch (Exception ex)
            {
            }
            return CommonUtils.WriteJson(data);
        }

        
    }
}
