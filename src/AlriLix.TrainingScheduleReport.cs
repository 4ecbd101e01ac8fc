/*
 * Serves the training schedule screens by running SQL Server stored procedures and returning their
 * results as JSON streams. Every method follows the same path: it builds a stored-procedure
 * command from the input object, opens a connection, fills a DataSet, maps the result sets by
 * position into response entities, and hands them to CommonUtils.WriteJson. Every method opens a
 * new connection inside a using block, so nothing is shared between calls except the
 * Connectionstring member. Each method relies on its procedure returning result sets in a fixed
 * order and with fixed column names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Data;
using System.Data.SqlClient;
using System.ServiceModel;
using System.Globalization;
using ALRILIX.DataContract;
using System.Data.SqlTypes;
using System.Web.UI.WebControls;
namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        /// <summary>
        /// function to initialise the training schedule report screen
        /// </summary>
        public Stream InitTrainingSchedualReport(PlannerInput Input)
        {
            // Each result set the procedure returns becomes one table in this DataSet, in order,
            // and the mapping below reads them by index 0 to 6.
            DataSet Ds_EventTemplateDetails = new DataSet();
            ResponseEventTemplateEntity RetEventTemplate = new ResponseEventTemplateEntity();
            SqlCommand Cmd; SqlDataAdapter Adp;
            // The using block disposes the connection even when a table index or a date parse
            // below throws.
            using (SqlConnection Conn = new SqlConnection(Connectionstring))
            {
                Cmd = new SqlCommand("[AGAPT_TRAINIG_FETCHEINIT]", Conn);
                Cmd.CommandType = CommandType.StoredProcedure;
                Cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Input.CreatedBy;
                Cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Input.ClientCode;
                Cmd.Parameters.Add("@USERREFCODE", SqlDbType.NVarChar).Value = Input.Userreferencecode;
                // Fill leaves a connection open if it was already open before the call, so the
                // connection stays open until the using block ends.
                Conn.Open();
                Adp = new SqlDataAdapter(Cmd);
                Adp.Fill(Ds_EventTemplateDetails);
                // The DataSet is created above, so this check does not catch a short result. The
                // code needs at least seven tables, and a missing one throws
                // IndexOutOfRangeException with no catch here, so the error reaches the caller.
                if (Ds_EventTemplateDetails != null)
                {
                    // The first three tables share the METASUBCODE layout: code, description and,
                    // for event types only, a colour value. A DBNull cell becomes an empty string
                    // through ToString.
                    RetEventTemplate.ListEventTypeDetails = Ds_EventTemplateDetails.Tables[0].AsEnumerable().Select(_DataRow => new EventTypeDetails
                    {
                        EventTypeCode = _DataRow["METASUBCODE"].ToString(),
                        EventTypename = _DataRow["METASUBCODEDESCRIPTION"].ToString(),
                        EventTypeColor = _DataRow["METASUBCODEVALUE"].ToString()
                    }).ToList();
                    RetEventTemplate.ListEventStatusDetails = Ds_EventTemplateDetails.Tables[1].AsEnumerable().Select(_DataRow => new EventStatusDetails
                    {
                        EventStatusCode = _DataRow["METASUBCODE"].ToString(),
                        EventStatusname = _DataRow["METASUBCODEDESCRIPTION"].ToString()
                    }).ToList();
                    RetEventTemplate.ListParticipantsTypeDetails = Ds_EventTemplateDetails.Tables[2].AsEnumerable().Select(_DataRow => new ParticipantsTypeDetails
                    {
                        ParticipantTypecode = _DataRow["METASUBCODE"].ToString(),
                        ParticipantTypename = _DataRow["METASUBCODEDESCRIPTION"].ToString()
                    }).ToList();
                    // Each template row carries its event type and status as codes, which the
                    // client can match against the lookup lists filled above.
                    RetEventTemplate.ListEventTemplateDetails = Ds_EventTemplateDetails.Tables[3].AsEnumerable().Select(_DataRow => new EventTemplateDetails
                    {
                        TemplateCode = _DataRow["TEMPLATECODE"].ToString(),
                        EventName = _DataRow["EVENTNAME"].ToString(),
                        EventTypeCode = _DataRow["EVENTTYPE"].ToString(),
                        EventStatusCode = _DataRow["EVENTSTATUS"].ToString(),
                        Comments = _DataRow["COMMENTS"].ToString(),
                        EventTypeColor = _DataRow["EVENTTYPECOLOR"].ToString()
                    }).ToList();
                    // Only the first row of table 4 is read. Its CURRENTDATE text must be
                    // day/month/four-digit-year with slashes, and any other shape throws
                    // FormatException. An empty table throws because Rows[0] does not exist.
                    RetEventTemplate.currentdate = DateTime.ParseExact(Ds_EventTemplateDetails.Tables[4].Rows[0]["CURRENTDATE"].ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                    RetEventTemplate.ListPlayerTeamDetails = Ds_EventTemplateDetails.Tables[5].AsEnumerable().Select(_DataRow => new PlayerTeamDetails
                    {
                        Teamcode = _DataRow["TEAMCODE"].ToString(),
                        Teamname = _DataRow["TEAMNAME"].ToString()
                    }).ToList();
                    // The flag is set before table 6 is read, but if that table is missing the
                    // exception escapes, so no response with this flag is written.
                    RetEventTemplate.result = true;
                    RetEventTemplate.ListParticipantsDetails = Ds_EventTemplateDetails.Tables[6].AsEnumerable().Select(_DataRow => new ParticipantsDetails
                    {
                        Participantcode = _DataRow["PARTICIPANTCODE"].ToString(),
                        Participantname = _DataRow["PARTICIPANTNAME"].ToString(),
                        Participanttype = _DataRow["STAFFTYPE"].ToString()
                    }).ToList();
                }
            }
            return CommonUtils.WriteJson(RetEventTemplate);
        }

        /// <summary>
        /// Loads page data for the schedule history view for one client and user reference. It
        /// needs at least four result sets, because only Tables.Count &gt; 0 is checked before
        /// tables 1 to 3 are indexed.
        /// </summary>
        public Stream TrainingScheduleReportFetch( TrainingInput Input)
        {

            DataSet Ds_Fetcheventtemplateparticipant = new DataSet();
            ResponseEventnameTemplateEntityof ResFetcheventparticipant = new ResponseEventnameTemplateEntityof();
            SqlCommand Cmd;
            SqlDataAdapter Adp;
                
            using (SqlConnection Conn = new SqlConnection(Connectionstring))
            {
                Cmd = new SqlCommand("AGAPT_TRAININGSCHEDULHISTORY_PAGELOAD", Conn);
                Cmd.CommandType = CommandType.StoredProcedure;
                Cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Input.Clientcode;
                Cmd.Parameters.Add("@USERREFCODE", SqlDbType.NVarChar).Value = Input.Userreferencecode;
                Conn.Open();
                Adp = new SqlDataAdapter(Cmd);
                Adp.Fill(Ds_Fetcheventtemplateparticipant);
                

                // Each list below is assigned only when its table has rows. With no rows, this
                // method leaves that property as the response type constructs it.
                if (Ds_Fetcheventtemplateparticipant != null && Ds_Fetcheventtemplateparticipant.Tables.Count > 0)
                {
                    // Table 0 gives player names only. When table 3 has rows, this list is
                    // replaced below.
                    if (Ds_Fetcheventtemplateparticipant.Tables[0].Rows.Count > 0)
                        ResFetcheventparticipant.lstEventTemplateParticipants = (from DataRow dr in Ds_Fetcheventtemplateparticipant.Tables[0].Rows
                                                                                 select new MedicalSurgery_Playercode()
                                                                                 {
                                                                                     Playername = dr["name"].ToString(),
                                                                                 }).ToList();
                    // Team code and name pairs from table 1 become the team list.
                    if (Ds_Fetcheventtemplateparticipant.Tables[1].Rows.Count > 0)
                        ResFetcheventparticipant.traininglisted = (from DataRow dr in Ds_Fetcheventtemplateparticipant.Tables[1].Rows
                                                                   select new traininglist()
                                                                   {
                                                                       Teamcode = dr["TEAMCODE"].ToString(),
                                                                       Teamname = dr["TEAMNAME"].ToString(),

                                                                   }).ToList();
                    // Athletes come back as ATHLETENAME and ATHLETECODE and are stored as the
                    // participant name and code.
                    if (Ds_Fetcheventtemplateparticipant.Tables[2].Rows.Count > 0)
                        ResFetcheventparticipant.ListParticipantsDetail = (from DataRow dr in Ds_Fetcheventtemplateparticipant.Tables[2].Rows
                                                                                   select new ParticipantsDetailof()
                                                                                   {
                                                                                       Participantname = dr["ATHLETENAME"].ToString(),
                                                                                       Participantcode = dr["ATHLETECODE"].ToString(),
                                                                                       

                                                                                   }).ToList();                    
               
                    // When table 3 has rows, this assignment replaces the player-name list built
                    // from table 0, so the response then holds training name and code entries in
                    // that property.
                    if (Ds_Fetcheventtemplateparticipant.Tables[3].Rows.Count > 0)
                        ResFetcheventparticipant.lstEventTemplateParticipants = (from DataRow dr in Ds_Fetcheventtemplateparticipant.Tables[3].Rows
                                                                                 select new MedicalSurgery_Playercode()
                                                                                 {
                                                                                     Trainingname = dr["TRAININGNAME"].ToString(),
                                                                                     Trainingcode = dr["TRAININGCODE"].ToString(),


                                                                                 }).ToList();
                    
                }
            } 
            return CommonUtils.WriteJson(ResFetcheventparticipant);

        }

        /// <summary>
        /// Returns training history for one participant from a start date, sent to the procedure as
        /// text. The response shape matches TrainingScheduleReportFetch, and at least three result
        /// sets are needed.
        /// </summary>
        public Stream TrainingGridview (TrainingInput Input)
        {
            DataSet Ds_TrainingHistory = new DataSet();
            ResponseEventnameTemplateEntityof ResFetcheventparticipant = new ResponseEventnameTemplateEntityof();
            SqlCommand Cmd;
            SqlDataAdapter Adp;

            using (SqlConnection Conn = new SqlConnection(Connectionstring))
            {
                Cmd = new SqlCommand("AGAPT_TRAININGS_HISTORY", Conn);
                Cmd.CommandType = CommandType.StoredProcedure;
                // The parameter name is spelled PARTCIPANTCODE and must match the procedure's
                // declared name exactly, or SQL Server rejects the call.
                Cmd.Parameters.Add("@PARTCIPANTCODE", SqlDbType.NVarChar).Value = Input.Participantcode;
                Cmd.Parameters.Add("@STARTDATE", SqlDbType.NVarChar).Value = Input.FromDate;
                Conn.Open();
                Adp = new SqlDataAdapter(Cmd);
                Adp.Fill(Ds_TrainingHistory);


                if (Ds_TrainingHistory != null && Ds_TrainingHistory.Tables.Count > 0)
                {
                    // Table 0 supplies player names. If table 2 has rows, that list is replaced
                    // below.
                    if (Ds_TrainingHistory.Tables[0].Rows.Count > 0)
                        ResFetcheventparticipant.lstEventTemplateParticipants = (from DataRow dr in Ds_TrainingHistory.Tables[0].Rows
                                                                                 select new MedicalSurgery_Playercode()
                                                                                 {
                                                                                     Playername = dr["name"].ToString(),
                                                                                 }).ToList();
                    // Unlike TrainingScheduleReportFetch, the athlete code goes into
                    // Participantcodes, so clients of the two methods read different properties.
                    if (Ds_TrainingHistory.Tables[1].Rows.Count > 0)
                        ResFetcheventparticipant.ListParticipantsDetail = (from DataRow dr in Ds_TrainingHistory.Tables[1].Rows
                                                                           select new ParticipantsDetailof()
                                                                           {
                                                                               Participantname = dr["ATHLETENAME"].ToString(),
                                                                               Participantcodes = dr["ATHLETECODE"].ToString(),
                                                                          

                                                                           }).ToList();
                  
                    // Training rows reuse the player entity. TRAININGNAME is stored in Playername
                    // and TRAININGCODE in Playercode, which replaces the list from table 0
                    // whenever table 2 has rows.
                    if (Ds_TrainingHistory.Tables[2].Rows.Count > 0)
                        ResFetcheventparticipant.lstEventTemplateParticipants = (from DataRow dr in Ds_TrainingHistory.Tables[2].Rows
                                                                                 select new MedicalSurgery_Playercode()
                                                                                 {
                                                                                     Playername = dr["TRAININGNAME"].ToString(),
                                                                                     Playercode = dr["TRAININGCODE"].ToString(),


                                                                                 }).ToList();

                }
            }
            return CommonUtils.WriteJson(ResFetcheventparticipant);
        }

        /// <summary>
        /// Builds chart data: one plan per row of table 1, each carrying the time segments from
        /// table 0 that fall on the same plan date.
        /// </summary>
        public Stream TrainingGridview1(TrainingInput InputValues)
        {
                DataSet Ds_Staffavailability = new DataSet();
                RequestEventTemplateEntity ReqStaffavail = new RequestEventTemplateEntity();
            // The list starts empty, so a run with no date rows serialises as an empty plans
            // array.
            ReqStaffavail.plans = new List<plans>();
                
                using (SqlConnection Conn = new SqlConnection(Connectionstring))
                {
                    // Both the participant and team parameters receive Input.Participantcode.
                    SqlCommand Cmd = new SqlCommand("AGAPT_TRAININGS_FORGRAPH ", Conn);
                    Cmd.CommandType = CommandType.StoredProcedure;
                    Cmd.Parameters.Add("@PARTCIPANTCODE", SqlDbType.NVarChar).Value = InputValues.Participantcode;
                    Cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = InputValues.Participantcode;
                    // Convert.ToDateTime reads text using the server's current culture, so a
                    // day-first string can be read month-first. Text that cannot be parsed throws
                    // before the connection opens.
                    Cmd.Parameters.Add("@STARTDATE", SqlDbType.Date).Value = Convert.ToDateTime(InputValues.FromDate);
                    Cmd.Parameters.Add("@ENDDATE", SqlDbType.Date).Value = Convert.ToDateTime(InputValues.ToDate);                   
                    Cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                    Cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = InputValues.CreatedBy;
                
                Conn.Open();
                SqlDataAdapter Adp = new SqlDataAdapter(Cmd);
                Adp.Fill(Ds_Staffavailability);
                // Reading tables 0 and 1 needs two result sets, although only Tables.Count > 0 is
                // checked.
                if (Ds_Staffavailability != null && Ds_Staffavailability.Tables.Count > 0)
                {
                    // Table 1 drives the output, with one plan per row. A date row with no
                    // matching segments still produces a plan with an empty segment list.
                    foreach (DataRow row in Ds_Staffavailability.Tables[1].Rows)
                    {

                        plans r = new plans();
                        // t only carries the segment list that is built up. r is the plan that is
                        // returned, and it takes over that same list below.
                        plans t= new plans();
                        t.segments = new List<segments>();                        
                        // Every row of table 0 is scanned for each date row, so the work grows
                        // with the product of the two row counts.
                        foreach (DataRow row1 in Ds_Staffavailability.Tables[0].Rows)
                        {

                            segments p=new segments();

                            // Dates are matched by their string form, so both tables must format
                            // PLANDATE the same way, including any time part. Otherwise no segment
                            // matches.
                            if (row["PLANDATE"].ToString() == row1["PLANDATE"].ToString())
                            {
                                // Convert.ToInt32 throws on DBNull. For example, a row with
                                // STARTTIME 9 and DURATION 2 becomes a segment with start 9 and
                                // duration 2.
                                p.start = Convert.ToInt32(row1["STARTTIME"]);
                                p.duration = Convert.ToInt32(row1["DURATION"]);
                                t.segments.Add(p);
                            }
                        }
                        // The label re-parses the date text and writes it as day/month/two-digit
                        // year, for example day 5 of month 3 shows as 05/03 followed by the short
                        // year.
                        r.category = Convert.ToDateTime(row["PLANDATE"].ToString()).ToString("dd/MM/yy");
                        r.segments = t.segments;
                        ReqStaffavail.plans.Add(r);

                    }
                }
            }

            return CommonUtils.WriteJson(ReqStaffavail);
        }
        




        /// <summary>
        /// Saves a training plan through AGAPT_TRAINING_PLANS and returns the procedure's status
        /// together with the resulting list of plans, wrapped in a TrainingInput.
        /// </summary>
        public Stream Trainingplan(TrainingInput InputValues)
        {
            DataSet Ds_Plans = new DataSet();

            // TrainingInput serves as the response container here. Only ErrorStatus and lstPlans
            // are filled.
            TrainingInput ResFetcheventparticipant = new TrainingInput();
            ResFetcheventparticipant.lstPlans = new List<TrainingInput>();

        
            using (SqlConnection Conn = new SqlConnection(Connectionstring))
            {
               
                SqlCommand Cmd = new SqlCommand("AGAPT_TRAINING_PLANS", Conn);
                Cmd.CommandType = CommandType.StoredProcedure;
                Cmd.Parameters.Add("@PLANNAME", SqlDbType.NVarChar).Value = InputValues.PlanName;
                // Duration and distance are sent as NVarChar, so any numeric checks happen in the
                // procedure.
                Cmd.Parameters.Add("@DURATION", SqlDbType.NVarChar).Value = InputValues.Duration;
                Cmd.Parameters.Add("@DISTANCE", SqlDbType.NVarChar).Value = InputValues.Distance;
                Cmd.Parameters.Add("@DESCRIPTION", SqlDbType.NVarChar).Value = InputValues.Description;
                Cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = InputValues.CreatedBy;
                Cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                Conn.Open();
                SqlDataAdapter  Adp = new SqlDataAdapter(Cmd);
                Adp.Fill(Ds_Plans);
                if (Ds_Plans != null)
                {
                    // If table 0 has several rows, ErrorStatus keeps the last one. If it has none,
                    // this method leaves ErrorStatus unset.
                    foreach (DataRow dr in Ds_Plans.Tables[0].Rows)
                    {
                        ResFetcheventparticipant.ErrorStatus = dr["ERRORSTATUS"].ToString();
                    }
                    
                    // Each row of table 1 becomes a TrainingInput that holds only a plan code,
                    // plan name and creator.
                    foreach (DataRow dr in Ds_Plans.Tables[1].Rows)
                    {
                       
                        TrainingInput obj = new TrainingInput();
                        obj.PlanCode = dr["PLANCODE"].ToString();
                        obj.PlanName = dr["PLANNAME"].ToString();
                        obj.CreatedBy = dr["CREATEDBY"].ToString();
                        ResFetcheventparticipant.lstPlans.Add(obj);
                    }

                }
                // Close releases the connection before the using block's dispose runs, and calling
                // dispose after close has no further effect.
                Conn.Close(); 
            }
            return CommonUtils.WriteJson(ResFetcheventparticipant);
        }


        /// <summary>
        /// Calls the history-popup procedure for one participant, date range and training name, and
        /// returns a response entity.
        /// </summary>
        public Stream TrainingHistoryview(TrainingInput InputValues)
        {
           DataSet Ds_TrainingHistoryreport = new DataSet();

            ResponseEventnameTemplateEntityof ResFetcheventparticipant = new ResponseEventnameTemplateEntityof();
            // The list starts empty, so the serialised response holds an empty array rather than
            // null.
            ResFetcheventparticipant.ListParticipantsDetail = new List<ParticipantsDetailof>();

            using (SqlConnection Conn = new SqlConnection(Connectionstring))
            {
                SqlCommand Cmd = new SqlCommand("AGAPT_TRAININGS_HISTORYREPORTPOPUP ", Conn);
                Cmd.CommandType = CommandType.StoredProcedure;
                Cmd.Parameters.Add("@PARTCIPANTCODE", SqlDbType.NVarChar).Value = InputValues.Participantcode;
                // The date range values go straight into Date parameters, so the provider must be
                // able to convert them to a date when the command runs.
                Cmd.Parameters.Add("@STARTDATE", SqlDbType.Date).Value = InputValues.FromDate;
                Cmd.Parameters.Add("@ENDDATE", SqlDbType.Date).Value = InputValues.ToDate;
                Cmd.Parameters.Add("@TRAININGNAME", SqlDbType.NVarChar).Value = InputValues.Trainingname;
                Conn.Open();
                SqlDataAdapter Adp = new SqlDataAdapter(Cmd);
                Adp.Fill(Ds_TrainingHistoryreport);
            }
            return CommonUtils.WriteJson(ResFetcheventparticipant);
        }

            /// <summary>
            /// To fetch the event team details and plotting in participant dropdown 
            /// </summary>
            public Stream FetchEventTemplateParticipant(PlannerInput Input)
        {
            // The DataSet and response are created outside the try block, so the catch below still
            // has a response to return.
            DataSet Ds_Fetcheventtemplateparticipant = new DataSet();
            ResponseEventTemplateEntity ResFetcheventparticipant = new ResponseEventTemplateEntity();
            SqlCommand Cmd;
            SqlDataAdapter Adp;
            // Any failure, such as a failed connection or a missing table or column, is caught
            // silently. The response then goes out without result set to true by this method.
            try
            {
                using (SqlConnection Conn = new SqlConnection(Connectionstring))
                {
                    Cmd = new SqlCommand("[AGAPT_EVENT_FETCHEVENTTEMPLATEPARTICIPANTS]", Conn);
                    Cmd.CommandType = CommandType.StoredProcedure;
                    // The participant type filters the team list for the given client and user.
                    Cmd.Parameters.Add("@PARTICIPANTTYPE", SqlDbType.NVarChar).Value = Input.ParticipantType;
                    Cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Input.ClientCode;
                    Cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Input.CreatedBy;
                    Conn.Open();
                    Adp = new SqlDataAdapter(Cmd);
                    Adp.Fill(Ds_Fetcheventtemplateparticipant);

                    if (Ds_Fetcheventtemplateparticipant != null)
                    {
                        // Only table 0 is read, and each team code and name pair feeds the
                        // participant dropdown.
                        ResFetcheventparticipant.ListPlayerTeamDetails = (from DataRow _DataRow in Ds_Fetcheventtemplateparticipant.Tables[0].Rows
                                                                          select new PlayerTeamDetails()
                                                                          {
                                                                              Teamcode = _DataRow["TEAMCODE"].ToString(),
                                                                              Teamname = _DataRow["TEAMNAME"].ToString(),
                                                                          }).ToList();
                        ResFetcheventparticipant.result = true;

                    }
                }
            }
            catch { }
            return CommonUtils.WriteJson(ResFetcheventparticipant);

        }

        /// <summary>
        /// To fetch the participant details plotting for participants dropdown
        /// </summary>
        public Stream FetchEventTemplatePlayerDetail(PlannerInput Input)
        {
            // Same flow as FetchEventTemplateParticipant, narrowed to one team. It returns its
            // rows as participant details rather than teams.
            DataSet Ds_Fetcheventtemplateplayerdetail = new DataSet();
            ResponseEventTemplateEntity ResFetcheventplayerdetail = new ResponseEventTemplateEntity();
            SqlCommand Cmd;
            SqlDataAdapter Adp;
            try
            {
                using (SqlConnection Conn = new SqlConnection(Connectionstring))
                {
                    Cmd = new SqlCommand("[AGAPT_EVENT_FETCHEVENTTEMPLATEPLAYERDETAILS]", Conn);
                    Cmd.CommandType = CommandType.StoredProcedure;
                    // The team code is used together with the participant type, client and user to
                    // select the rows.
                    Cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = Input.TeamCode;
                    Cmd.Parameters.Add("@PARTICIPANTTYPE", SqlDbType.NVarChar).Value = Input.ParticipantType;
                    Cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Input.ClientCode;
                    Cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Input.CreatedBy;

                    Conn.Open();
                    Adp = new SqlDataAdapter(Cmd);
                    Adp.Fill(Ds_Fetcheventtemplateplayerdetail);

                    if (Ds_Fetcheventtemplateplayerdetail != null)
                    {
                        // STAFFTYPE is stored as Participanttype, so staff and players can share
                        // one list.
                        ResFetcheventplayerdetail.ListParticipantsDetails = (from DataRow _DataRow in Ds_Fetcheventtemplateplayerdetail.Tables[0].Rows
                                                                             select new ParticipantsDetails()
                                                                             {
                                                                                 Participantcode = _DataRow["PARTICIPANTCODE"].ToString(),
                                                                                 Participantname = _DataRow["PARTICIPANTNAME"].ToString(),
                                                                                 Participanttype = _DataRow["STAFFTYPE"].ToString()
                                                                             }).ToList();
                        // result is set to true only after the mapping finishes, so a caught
                        // failure leaves it unset by this method.
                        ResFetcheventplayerdetail.result = true;

                    }
                }
            }
            catch { }
            return CommonUtils.WriteJson(ResFetcheventplayerdetail);

        }
    

    /// <summary>
    /// Returns the players of one team for a client as a WorkLoad holding a list of WorkLoad
    /// entries, each with only a code and a name.
    /// </summary>
    public Stream Trainingteamchange(WorkLoad InputValues)
        {
          WorkLoad  Retteamplayers = new WorkLoad();
            // The list starts empty, so a caught failure or an empty result serialises as an empty
            // player list.
            Retteamplayers.lstPlayer = new List<WorkLoad>();
            try
            {


                using (SqlConnection sqlCon = new SqlConnection(Connectionstring))
                {

                    SqlCommand DataCommand = new SqlCommand("AGAPT_TRAINING_TEAMCHANGE", sqlCon);
                    // The adapter holds a reference to this command, so the parameters and
                    // CommandType set afterwards still apply when Fill runs.
                    SqlDataAdapter daa = new SqlDataAdapter(DataCommand);
                    sqlCon.Open();
                    
                        DataCommand.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                        // The team code passes through ConvertNulltoEmpty before it is bound.
                        DataCommand.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = ConvertNulltoEmpty(InputValues.Teamcode);
                        // CommandType must be set before Fill. Without it the name would be sent
                        // as plain text rather than as a procedure call.
                        DataCommand.CommandType = CommandType.StoredProcedure;
                    DataSet Ds_Playername = new DataSet();
                    daa.Fill(Ds_Playername);
                    // The connection is closed right after Fill, and the rows are read from the
                    // DataSet in memory afterwards.
                    sqlCon.Close();
                    if(Ds_Playername!=null)
                    {
                        // Each row's PLAYER and PLAYERNAME columns become the participant code and
                        // name of a new WorkLoad entry.
                        foreach (DataRow dr in Ds_Playername.Tables[0].Rows)
                        {
                            WorkLoad objplayers = new WorkLoad();
                            objplayers.Participantcode = dr["PLAYER"].ToString();
                            objplayers.Participantname = dr["PLAYERNAME"].ToString();
                            Retteamplayers.lstPlayer.Add(objplayers);
                        }


                    }
                   
                }
            }
            catch(Exception)
            {

            }
            
            // Whatever players were added before any exception are still written out, because the
            // empty catch lets the method reach this return.
            return CommonUtils.WriteJson(Retteamplayers);
        }
    }
}
