/*
 * Serves the training screens and returns each response as JSON through CommonUtils.WriteJson.
 * Each method opens a SqlConnection, runs one or more stored procedures with values from its
 * input, fills a DataSet, and maps the result tables, by position, into response objects.
 * InsertTrainingDetail is the only write path. It inserts the training header, then its
 * participants, then one plan mapping per segment, all inside one TransactionScope that completes
 * only if every step reports PSUCCESS. TraningSchedule, FetchTrainingPlayerDetails and
 * InsertTrainingDetail catch exceptions and still return a response; InitTraining and
 * InitTrainingSchedualReport let them reach the caller.
 */
using ALRILIX.DataContract;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Configuration;
using System.ServiceModel.Web;
using System.Threading.Tasks;
using System.Transactions;
using System.Web;
using System.Web.Script.Serialization;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        //Fetch Player Details for Trainings CRUD
        public Stream TraningSchedule(PlannerInput Input)
        {
            // ds is created here and never reassigned, so the later null check always holds; what
            // decides success is whether the procedure returns a first table with the expected
            // columns.
            DataSet ds = new DataSet();
            ResponseEventTemplateEntity objResponse = new ResponseEventTemplateEntity();
            SqlCommand sqlcmd;
            SqlDataAdapter sqlAdpt;

            try
            {
                using (SqlConnection sqlconn = new SqlConnection(Connectionstring))
                {
                    //created procedures
                    sqlcmd = new SqlCommand("[SELNORIX_TRAININGS_FETCHDETAILS]", sqlconn);
                    // The four parameters are sent as given; a C# null here is not DBNull, so a
                    // null input property leaves that parameter without a value and the
                    // procedure's own default, if it has one, applies.
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    sqlcmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = Input.TeamCode;
                    sqlcmd.Parameters.Add("@PARTICIPANTTYPE", SqlDbType.NVarChar).Value = Input.ParticipantType;
                    sqlcmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Input.ClientCode;
                    sqlcmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Input.CreatedBy;

                    // Opening the connection before Fill keeps it open across the fill; the using
                    // block closes it afterwards.
                    sqlconn.Open();
                    sqlAdpt = new SqlDataAdapter(sqlcmd);
                    sqlAdpt.Fill(ds);

                    if (ds != null)
                    {
                        // Only the first result table is read. STAFFTYPE is mapped to
                        // Participanttype, and a DBNull cell becomes an empty string through
                        // ToString. If no table comes back, Tables[0] throws and the empty catch
                        // below returns the response without result set to true.
                        objResponse.ListParticipantsDetails = (from DataRow _DataRow in ds.Tables[0].AsEnumerable()
                                                               select new ParticipantsDetails
                                                               {
                                                                   Participantcode = _DataRow["PARTICIPANTCODE"].ToString(),
                                                                   Participantname = _DataRow["PARTICIPANTNAME"].ToString(),
                                                                   Participanttype = _DataRow["STAFFTYPE"].ToString()
                                                               }).ToList();

                        // Zero rows still count as success: the response carries an empty list and
                        // result true.
                        objResponse.result = true;
                    }
                }
            }
            catch
            {

            }
            // Reached on both success and exception, so callers must check result rather than rely
            // on an error status.
            return CommonUtils.WriteJson(objResponse);

        }

        //Save Training
        public Stream InsertTrainingDetail(RequestEventTemplateEntity request)
        {
            ResponseEventTemplateEntity objResponse = new ResponseEventTemplateEntity();
            try
            {
                // Every command below runs on a connection opened inside this scope, so all of
                // them enlist in one transaction. If the scope is disposed without Complete, the
                // header, participant and plan inserts are all rolled back together.
                using (TransactionScope _obj_Transscope = new TransactionScope())
                {
                    using (SqlConnection sqlconn = new SqlConnection(Connectionstring))
                    {
                        // The connection must be opened inside the scope for it to enlist in the
                        // ambient transaction.
                        sqlconn.Open();
                        // action stays null until the success branch, so the null check further
                        // down always assigns the notification lambda.
                        Action action = null;
                        SqlCommand sqlcmd = new SqlCommand("[SELNORIX_TRAININGS_INSERT]", sqlconn);
                        sqlcmd.CommandType = CommandType.StoredProcedure;
                        sqlcmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = request.ClientCode;
                        // A null or empty name is sent as an empty string rather than left without
                        // a value.
                        sqlcmd.Parameters.Add("@TRAININGNAME", SqlDbType.NVarChar).Value = string.IsNullOrEmpty(request.EventName) ? "" : request.EventName;
                        // A null or empty code is sent as an empty string. The code actually used
                        // for participants and plans is read back from the procedure's first
                        // result row, not taken from this parameter.
                        sqlcmd.Parameters.Add("@TRAININGCODE", SqlDbType.NVarChar).Value = string.IsNullOrEmpty(request.EventCode) ? "" : request.EventCode;
                        // Dates go as SqlDbType.Date, which drops any time part; the times travel
                        // separately as strings.
                        sqlcmd.Parameters.Add("@STARTDATE", SqlDbType.Date).Value = request.startdate;
                        sqlcmd.Parameters.Add("@ENDDATE", SqlDbType.Date).Value = request.enddate;
                        sqlcmd.Parameters.Add("@STARTTIME", SqlDbType.VarChar).Value = request.starttime;
                        sqlcmd.Parameters.Add("@ENDTIME", SqlDbType.VarChar).Value = request.endtime;
                        sqlcmd.Parameters.Add("@EVENTTYPE", SqlDbType.NVarChar).Value = request.selectedEventtype;
                        sqlcmd.Parameters.Add("@EVENTSTATUS", SqlDbType.NVarChar).Value = request.selectedEventStatus;
                        sqlcmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = request.CreatedBy;
                        sqlcmd.Parameters.Add("@VENUE", SqlDbType.NVarChar).Value = request.Eventvenue;
                        sqlcmd.Parameters.Add("@ACTION", SqlDbType.NVarChar).Value = request.action;

                        SqlDataAdapter sqlAdpt = new SqlDataAdapter(sqlcmd);
                        DataSet dsRet = new DataSet();
                        // The header procedure is expected to return at least one row in its first
                        // table, with ERRORSTATUS and TRAININGCODE columns. An empty result throws
                        // here, the catch sets result false, and the scope rolls back.
                        sqlAdpt.Fill(dsRet);

                        List<string> particicipantCodeFCM = new List<string>();
                        // based on the output save the data
                        if (dsRet.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "PSUCCESS")
                        {
                            // result is set optimistically here, and any failing child insert
                            // below turns it back to false.
                            objResponse.result = true;
                            //save the participants
                            foreach (EventTemplateParticipants objParticipants in request.lstEventTemplateParticipants)
                            {
                                particicipantCodeFCM.Add(objParticipants.Participantcode);
                                sqlcmd = new SqlCommand("[SELNORIX_TRAININGS_INSERTPARTICIPANT]", sqlconn);
                                sqlcmd.CommandType = CommandType.StoredProcedure;
                                sqlcmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = request.ClientCode;
                                sqlcmd.Parameters.Add("@TRAININGCODE", SqlDbType.NVarChar).Value = dsRet.Tables[0].Rows[0]["TRAININGCODE"].ToString();
                                sqlcmd.Parameters.Add("@PARTICIPANTTYPECODE", SqlDbType.NVarChar).Value = objParticipants.ParticipantTypecode;
                                sqlcmd.Parameters.Add("@PARTICIPANTCODE", SqlDbType.NVarChar).Value = objParticipants.Participantcode;
                                sqlcmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = objParticipants.TeamCode;
                                sqlcmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = request.CreatedBy;
                                sqlAdpt = new SqlDataAdapter(sqlcmd);
                                DataSet dsRetparticipants = new DataSet();
                                sqlAdpt.Fill(dsRetparticipants);
                                // based on the output save the data
                                if (dsRetparticipants.Tables[0].Rows[0]["ERRORSTATUS"].ToString() != "PSUCCESS")
                                {
                                    objResponse.result = false;
                                    break;

                                }
                            }

                            //save the plans
                            for (int i = 0; i < request.plans.Count; i++)
                            {
                                for (int j = 0; j < request.plans[i].segments.Count; j++)
                                {
                                    sqlcmd = new SqlCommand("[SELNORIX_TRAININGS_INSERTPLANMAPPING]", sqlconn);
                                    sqlcmd.CommandType = CommandType.StoredProcedure;
                                    sqlcmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = request.ClientCode;
                                    sqlcmd.Parameters.Add("@TRAININGCODE", SqlDbType.NVarChar).Value = dsRet.Tables[0].Rows[0]["TRAININGCODE"].ToString();
                                    sqlcmd.Parameters.Add("@PLANCODE", SqlDbType.NVarChar).Value = request.plans[i].segments[j].plancode;
                                    // The plan's date is converted with Convert.ToDateTime and
                                    // used for both start and end, so every mapping covers a
                                    // single day. A value it cannot convert throws and rolls
                                    // everything back.
                                    sqlcmd.Parameters.Add("@STARTDATE", SqlDbType.Date).Value = Convert.ToDateTime(request.plans[i].date);
                                    sqlcmd.Parameters.Add("@ENDDATE", SqlDbType.Date).Value = Convert.ToDateTime(request.plans[i].date);
                                    // The segment's start goes to STARTTIME and its duration is
                                    // passed as ENDTIME, unchanged.
                                    sqlcmd.Parameters.Add("@STARTTIME", SqlDbType.NVarChar).Value = request.plans[i].segments[j].start;
                                    sqlcmd.Parameters.Add("@ENDTIME", SqlDbType.NVarChar).Value = request.plans[i].segments[j].duration;
                                    sqlcmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = request.CreatedBy;

                                    sqlAdpt = new SqlDataAdapter(sqlcmd);
                                    DataSet dsRetPlans = new DataSet();
                                    sqlAdpt.Fill(dsRetPlans);
                                    // break leaves only the inner segment loop, and the outer loop
                                    // moves on to the next plan. For example, with plans of 2 and
                                    // 3 segments and a failure on plan 0's first segment, plan 0's
                                    // second segment is skipped but plan 1's three still run.
                                    // Nothing resets result, so the transaction still rolls back.
                                    if (dsRetPlans.Tables[0].Rows[0]["ERRORSTATUS"].ToString() != "PSUCCESS")
                                    {
                                        objResponse.result = false;
                                        break;

                                    }
                                }
                            }

                            // Commit and notification happen only when the header, every
                            // participant and every segment reported PSUCCESS.
                            if (objResponse.result)
                            {
                                if (action == null)
                                    action = () => { CommonUtils.NotificationOperation.SendNotification(request.ClientCode, request.CreatedBy, "Training " + request.EventCode, "TR", "Training", "/resources/notifications/"); };
                                // The notification is started on a background task and not
                                // awaited. It begins before Complete and the commit at scope
                                // disposal, and the response does not depend on its outcome.
                                Task.Factory.StartNew(action);

                                // Complete only marks the scope; the commit itself happens when
                                // the using block disposes it.
                                _obj_Transscope.Complete();
                            }
                        }



                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from a missing result row, reports failure. The
                // scope is then disposed without Complete and rolls back.
                objResponse.result = false;
            }

            return CommonUtils.WriteJson(objResponse);
        }

        //To Fetch Eventtype and players for Event CRUD
        public Stream InitTraining(PlannerInput Input)
        {
            // Nothing here catches exceptions, so a procedure or mapping error reaches the caller
            // instead of a JSON response.
            DataSet ds = new DataSet();
            ResponseEventTemplateEntity objResponse = new ResponseEventTemplateEntity();
            SqlCommand sqlcmd;
            SqlDataAdapter sqlAdpt;

            using (SqlConnection sqlconn = new SqlConnection(Connectionstring))
            {
                //procedures created
                sqlcmd = new SqlCommand("[SELNORIX_TRAINIG_FETCHEINIT]", sqlconn);
                // The procedure must return at least nine tables in a fixed order: event types,
                // statuses, participant types, templates, current date, teams, participants,
                // trainings and plans. Fewer tables make one of the indexed reads below throw.
                sqlcmd.CommandType = CommandType.StoredProcedure;
                sqlcmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Input.CreatedBy;
                sqlcmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Input.ClientCode;
                sqlcmd.Parameters.Add("@USERREFCODE", SqlDbType.NVarChar).Value = Input.Userreferencecode;

                sqlconn.Open();
                sqlAdpt = new SqlDataAdapter(sqlcmd);
                sqlAdpt.Fill(ds);

                if (ds != null)
                {


                    objResponse.ListEventTypeDetails = (from DataRow _DataRow in ds.Tables[0].AsEnumerable()
                                                        select new EventTypeDetails
                                                        {
                                                            // Event types come from metadata rows: METASUBCODE
                                                            // is the code, METASUBCODEDESCRIPTION the name and
                                                            // METASUBCODEVALUE the colour.
                                                            EventTypeCode = _DataRow["METASUBCODE"].ToString(),
                                                            EventTypename = _DataRow["METASUBCODEDESCRIPTION"].ToString(),
                                                            EventTypeColor = _DataRow["METASUBCODEVALUE"].ToString(),
                                                        }).ToList();

                    objResponse.ListEventStatusDetails = (from DataRow _DataRow in ds.Tables[1].AsEnumerable()
                                                          select new EventStatusDetails
                                                          {

                                                              EventStatusCode = _DataRow["METASUBCODE"].ToString(),
                                                              EventStatusname = _DataRow["METASUBCODEDESCRIPTION"].ToString(),
                                                          }).ToList();

                    objResponse.ListParticipantsTypeDetails = (from DataRow _DataRow in ds.Tables[2].AsEnumerable()
                                                               select new ParticipantsTypeDetails
                                                               {
                                                                   ParticipantTypecode = _DataRow["METASUBCODE"].ToString(),
                                                                   ParticipantTypename = _DataRow["METASUBCODEDESCRIPTION"].ToString()
                                                                      ,
                                                               }).ToList();

                    objResponse.ListEventTemplateDetails = (from DataRow _DataRow in ds.Tables[3].AsEnumerable()
                                                            select new EventTemplateDetails
                                                            {
                                                                TemplateCode = _DataRow["TEMPLATECODE"].ToString(),
                                                                EventName = _DataRow["EVENTNAME"].ToString(),
                                                                EventTypeCode = _DataRow["EVENTTYPE"].ToString(),
                                                                EventStatusCode = _DataRow["EVENTSTATUS"].ToString(),
                                                                Comments = _DataRow["COMMENTS"].ToString(),
                                                                EventTypeColor = _DataRow["EVENTTYPECOLOR"].ToString()
                                                            }).ToList();

                    // The fifth table must have at least one row, and its CURRENTDATE text must
                    // match exactly two-digit day, two-digit month and four-digit year separated
                    // by slashes. Any other shape throws a FormatException that is not caught
                    // here.
                    objResponse.currentdate = DateTime.ParseExact(ds.Tables[4].Rows[0]["CURRENTDATE"].ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture);

                    objResponse.ListPlayerTeamDetails = (from DataRow _DataRow in ds.Tables[5].AsEnumerable()
                                                         select new PlayerTeamDetails
                                                         {
                                                             Teamcode = _DataRow["TEAMCODE"].ToString(),
                                                             Teamname = _DataRow["TEAMNAME"].ToString()
                                                         }).ToList();

                    // load players
                    objResponse.result = true;
                    // The seventh table uses the same column layout as the participant lists in
                    // TraningSchedule and FetchTrainingPlayerDetails.
                    objResponse.ListParticipantsDetails = (from DataRow _DataRow in ds.Tables[6].AsEnumerable()
                                                           select new ParticipantsDetails
                                                           {
                                                               Participantcode = _DataRow["PARTICIPANTCODE"].ToString(),
                                                               Participantname = _DataRow["PARTICIPANTNAME"].ToString(),
                                                               Participanttype = _DataRow["STAFFTYPE"].ToString()
                                                           }).ToList();

                    // Each training row is trimmed to fixed lengths: the first nine characters of
                    // the date text and the first five of the time text. A time written as hours,
                    // minutes and seconds, for example 09:30:00, becomes 09:30. A value shorter
                    // than these lengths throws ArgumentOutOfRangeException.
                    objResponse.ListTrainingType = (from DataRow _DataRow in ds.Tables[7].AsEnumerable()
                                                    select new Gridview
                                                    {
                                                        Trainingcode = _DataRow["TRAININGCODE"].ToString(),
                                                        Trainingname = _DataRow["TRAININGNAME"].ToString(),
                                                        startdate = _DataRow["STARTDATE"].ToString().Substring(0, 9),
                                                        starttime = _DataRow["STARTTIME"].ToString().Substring(0, 5),
                                                        enddate = _DataRow["ENDDATE"].ToString().Substring(0, 9),
                                                        endtime = _DataRow["ENDTIME"].ToString().Substring(0, 5),
                                                        Venue = _DataRow["VENUE"].ToString(),
                                                        Trainingstatus = _DataRow["TRAININGSTATUS"].ToString(),
                                                        Trainingstatuscode = _DataRow["TRAININGSTATUSCODE"].ToString()
                                                    }).ToList();
                    //load plans
                    objResponse.lstPlans = (from DataRow _DataRow in ds.Tables[8].AsEnumerable()
                                            select new TrainingInput()
                                            {
                                                // Plans are returned as TrainingInput objects
                                                // holding only code, name and creator. These are the
                                                // plan codes the client later sends back per segment
                                                // to InsertTrainingDetail.
                                                PlanCode = _DataRow["PLANCODE"].ToString(),
                                                PlanName = _DataRow["PLANNAME"].ToString(),
                                                CreatedBy = _DataRow["CREATEDBY"].ToString()
                                            }).ToList();


                }

            }

            // Only a successful path gets here, since a failure above throws out of the method.
            return CommonUtils.WriteJson(objResponse);
        }

        //Fetch Player Details for Trainings CRUD
        public Stream FetchTrainingPlayerDetails(PlannerInput Input)
        {
            DataSet ds = new DataSet();
            ResponseEventTemplateEntity objResponse = new ResponseEventTemplateEntity();
            SqlCommand sqlcmd;
            SqlDataAdapter sqlAdpt;

            try
            {
                using (SqlConnection sqlconn = new SqlConnection(Connectionstring))
                {
                    //procedures created
                    sqlcmd = new SqlCommand("[SELNORIX_TRAINING_FETCHPLAYERDETAIL]", sqlconn);
                    // Runs the same flow as TraningSchedule against
                    // SELNORIX_TRAINING_FETCHPLAYERDETAIL, with the same parameters and result
                    // mapping.
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    sqlcmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = Input.TeamCode;
                    sqlcmd.Parameters.Add("@PARTICIPANTTYPE", SqlDbType.NVarChar).Value = Input.ParticipantType;
                    sqlcmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Input.ClientCode;
                    sqlcmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Input.CreatedBy;

                    sqlconn.Open();
                    sqlAdpt = new SqlDataAdapter(sqlcmd);
                    sqlAdpt.Fill(ds);

                    // ds is never null at this point, so success depends only on Tables[0]
                    // existing with the expected columns.
                    if (ds != null)
                    {
                        objResponse.ListParticipantsDetails = (from DataRow _DataRow in ds.Tables[0].AsEnumerable()
                                                               select new ParticipantsDetails
                                                               {
                                                                   Participantcode = _DataRow["PARTICIPANTCODE"].ToString(),
                                                                   Participantname = _DataRow["PARTICIPANTNAME"].ToString(),
                                                                   Participanttype = _DataRow["STAFFTYPE"].ToString()
                                                               }).ToList();

                        // As in TraningSchedule, an empty first table still yields result true
                        // with an empty list.
                        objResponse.result = true;
                    }
                }
            }
            catch
            {

            }
            // Returned whether the call succeeded or an exception was swallowed; result tells the
            // two apart.
            return CommonUtils.WriteJson(objResponse);

        }

        //Fetch Player Details for Schedule Report
        public Stream InitTrainingSchedualReport(MedicalSurgery_LstDetails medih)
        {
            // Runs the medical and surgery page-load procedure for a client. It returns a player
            // list, medical and surgery types, and the existing records, without any result flag.
            MedicalSurgery_LstDetails objViewPlayer = new MedicalSurgery_LstDetails();
            using (SqlConnection sqlconn = new SqlConnection(Connectionstring))
            {
                //procedures created
                SqlCommand sqlcmd = new SqlCommand("SELNORIX_MEDICALSURGERY_PAGELOAD", sqlconn);
                // The adapter holds a reference to sqlcmd, so setting CommandType and parameters
                // afterwards still applies when Fill runs.
                SqlDataAdapter sdaprescription = new SqlDataAdapter(sqlcmd);
                //Defining SqlCommand object type:
                sqlcmd.CommandType = CommandType.StoredProcedure;

                sqlcmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = medih.Clientcode;

                sqlconn.Open();
                DataSet dsprescription = new DataSet();
                sdaprescription.Fill(dsprescription);
                // Only the count of at least one table is checked here, but Tables[1] and
                // Tables[2] are read below. With fewer than three tables an exception propagates,
                // since this method has no catch.
                if (dsprescription != null && dsprescription.Tables.Count > 0)
                {
                    // Each list is assigned only when its table has rows; otherwise that property
                    // keeps whatever value the new object started with.
                    if (dsprescription.Tables[0].Rows.Count > 0)
                        objViewPlayer.LstMedicalSurgery_Playercode = (from DataRow dr in dsprescription.Tables[0].Rows
                                                                select new MedicalSurgery_Playercode()
                                                                {
                                                                   Playercode = dr["Playercode"].ToString(),
                                                                   Playername = dr["Playername"].ToString()
                                                                }).ToList();

                    if (dsprescription.Tables[1].Rows.Count > 0)
                        objViewPlayer.LstMedicalSurgery_MedicalSurgery = (from DataRow dr in dsprescription.Tables[1].Rows
                                                                select new MedicalSurgery_MedicalSurgery()
                                                                {
                                                                    Medicalsurgerycode = dr["MEDICALSURGERYCODE"].ToString(),
                                                                    Medicalsurgeryname = dr["MEDICALSURGERYNAME"].ToString()
                                                                }).ToList();
                    if (dsprescription.Tables[2].Rows.Count > 0)
                        objViewPlayer.LstMedicalSurgery_DC = (from DataRow Row in dsprescription.Tables[2].Rows
                                                                select new MedicalSurgery_DC()
                                                                {
                                                                    // Record fields are passed through as text, so
                                                                    // FROMDATE and TODATE keep the string form their
                                                                    // column values produce.
                                                                    Clientcode = Row["CLIENTCODE"].ToString(),
                                                                    Medicalsurgeryid = Row["MEDICALSURGERYID"].ToString(),
                                                                    Playercode = Row["PLAYERCODE"].ToString(),
                                                                    Playername = Row["PLAYERNAME"].ToString(),
                                                                    Medicalsurgerycode = Row["MEDICALORSURGERYCODE"].ToString(),
                                                                    Medicalsurgeryname = Row["MEDICALORSURGERYNAME"].ToString(),
                                                                    Fromdate = Row["FROMDATE"].ToString(),
                                                                    Todate = Row["TODATE"].ToString(),
                                                                    Treatmentprocedure = Row["TREATMENTPROCEDURE"].ToString()                                                              
                                                                }).ToList();
                }
            }

            // The serialized object is the input type itself, rebuilt from scratch; nothing from
            // medih except Clientcode is carried over.
            return CommonUtils.WriteJson(objViewPlayer);
        }
    }
}
