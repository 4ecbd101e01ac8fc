/*
 * Serves a mobile client's training-load screens. Each method runs one stored procedure over a
 * fresh SqlConnection, fills a DataSet with SqlDataAdapter and copies result-set rows into
 * WorkloadTrainingDetails, ActivityType or RPE objects. It then passes the wrapping TrainingLoad
 * or TrainingloadDetails object to CommonUtils.WriteJson, whose Stream is the response. The read
 * methods pick result sets by position, so the order of each procedure's SELECTs is part of the
 * contract. The insert and update methods call their procedure once per submitted entry on one
 * shared connection and DataSet, and build the reply from the last call's result sets only.
 */
namespace ALRILIX
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Web;
    using ALRILIX.AndroidDataContract;
    using System.Net.Mail;
    using System.IO;

    public partial class AlriLix : IAlriLix
    {
        #region GETTRAININGLOADDETAILS

        /// <summary>
        /// Lists the training-load records the procedure returns for one player; only the first
        /// result set is read.
        /// </summary>
        public Stream MOBILE_GETTRAININGLOADDETAILS(string PLAYERCODE)
        {
            // Status and Message are assigned only when no rows come back; with rows, the reply
            // carries the list and leaves those two fields at whatever TrainingLoad gives them.
            TrainingLoad Getlist = new TrainingLoad();
            List<WorkloadTrainingDetails> TraingDetailslist = new List<WorkloadTrainingDetails>();

            try
            {
                // The using block disposes the connection on every way out, including when Fill
                // throws.
                using (SqlConnection Conn = new SqlConnection(Connectionstring))
                {
                    SqlCommand Cmd = new SqlCommand("MOBILE_GETTRAININGLOADDETAILS", Conn);
                    SqlDataAdapter Da = new SqlDataAdapter(Cmd);

                    // StoredProcedure makes the command text a procedure name, and the player code
                    // travels as a typed parameter rather than being spliced into SQL text.
                    Cmd.CommandType = CommandType.StoredProcedure;
                    Cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = PLAYERCODE;
                    // Fill opens and closes a closed connection by itself; opening here keeps the
                    // connection open until the using block disposes it.
                    Conn.Open();

                    DataSet ds = new DataSet();
                    Da.Fill(ds);
                    // Tables[0] is read without a check, so the procedure must return at least one
                    // result set even when it finds no rows.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            WorkloadTrainingDetails TraingDetails = new WorkloadTrainingDetails();
                            TraingDetails.CLIENTCODE = ds.Tables[0].Rows[i]["CLIENTCODE"].ToString();
                            TraingDetails.WORKLOADCODE = ds.Tables[0].Rows[i]["WORKLOADCODE"].ToString();
                            // The column is turned into a DateTime and written as two-digit day,
                            // two-digit month and four-digit year joined by slashes; a NULL in
                            // this column makes Convert.ToDateTime throw and fails the whole
                            // request.
                            TraingDetails.WORKLOADDATE = Convert.ToDateTime(ds.Tables[0].Rows[i]["WORKLOADDATE"]).ToString("dd/MM/yyyy");
                            TraingDetails.PLAYERCODE = ds.Tables[0].Rows[i]["PLAYERCODE"].ToString();
                            TraingDetails.ACTIVITYTYPECODE = ds.Tables[0].Rows[i]["ACTIVITYTYPECODE"].ToString();
                            // The activity name comes from METASUBCODEDESCRIPTION and RPE below
                            // from METASUBCODEVALUE, so the procedure's result must include both
                            // lookup columns.
                            TraingDetails.ACTIVITYTYPENAME = ds.Tables[0].Rows[i]["METASUBCODEDESCRIPTION"].ToString();
                            TraingDetails.RATEPERCEIVEDEXERTION = ds.Tables[0].Rows[i]["RATEPERCEIVEDEXERTION"].ToString();
                            TraingDetails.DURATION = ds.Tables[0].Rows[i]["DURATION"].ToString();
                            TraingDetails.RECORDSTATUS = ds.Tables[0].Rows[i]["RECORDSTATUS"].ToString();
                            TraingDetails.BALL = ds.Tables[0].Rows[i]["BALL"].ToString();
                            TraingDetails.RPE = ds.Tables[0].Rows[i]["METASUBCODEVALUE"].ToString();
                            TraingDetailslist.Add(TraingDetails);
                        }
                        Getlist.WorkloadTraingDetails = TraingDetailslist;
                    }
                    else
                    {
                        Getlist.Status = false;
                        Getlist.Message = "No TrainingLoad for Today and Yesterday";
                    }
                }
            }
            catch (Exception ex)
            {
                // No handling happens here; the exception travels on to the caller and no JSON is
                // written.
                throw ex;
            }

            return CommonUtils.WriteJson(Getlist);
        }

        #endregion
        #region GETTRAININGLOAD

        /// <summary>
        /// Returns one player's records for a given date, plus the activity-type and RPE lookup
        /// lists, in one reply. The date stays a string and is sent as NVarChar, so the procedure
        /// does the parsing.
        /// </summary>
        public Stream MOBILE_GETTRAININGLOAD(string PlayerCode, string TRAININGLOADDATE)
        {
            List<ActivityType> AvtivitytypeMetaSub = new List<ActivityType>();
            List<RPE> RpeList = new List<RPE>();
            List<WorkloadTrainingDetails> Trainingloadlist = new List<WorkloadTrainingDetails>();
            List<WorkloadTrainingDetails> trainingloadlist = new List<WorkloadTrainingDetails>();
            TrainingloadDetails Getlist = new TrainingloadDetails();
            try
            {
                using (SqlConnection Conn = new SqlConnection(Connectionstring))
                {
                    SqlCommand Cmd = new SqlCommand("MOBILE_GETTRAININGLOAD", Conn);
                    SqlDataAdapter Da = new SqlDataAdapter(Cmd);

                    Cmd.CommandType = CommandType.StoredProcedure;
                    Cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = PlayerCode;
                    Cmd.Parameters.Add("@TRAININGLOADDATE", SqlDbType.NVarChar).Value = TRAININGLOADDATE;
                    Conn.Open();

                    DataSet ds = new DataSet();
                    Da.Fill(ds);
                    // The three result sets are handled independently. An empty record table sets
                    // Status false but still lets the lookup lists fill, and an empty lookup table
                    // leaves its property unassigned.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
                        {
                            WorkloadTrainingDetails TrainingloadDetails = new WorkloadTrainingDetails();
                            TrainingloadDetails.CLIENTCODE = ds.Tables[0].Rows[j]["CLIENTCODE"].ToString();
                            TrainingloadDetails.WORKLOADCODE = ds.Tables[0].Rows[j]["WORKLOADCODE"].ToString();
                            TrainingloadDetails.WORKLOADDATE = Convert.ToDateTime(ds.Tables[0].Rows[j]["WORKLOADDATE"]).ToString("dd/MM/yyyy");
                            TrainingloadDetails.PLAYERCODE = ds.Tables[0].Rows[j]["PLAYERCODE"].ToString();
                            TrainingloadDetails.ACTIVITYTYPECODE = ds.Tables[0].Rows[j]["ACTIVITYTYPECODE"].ToString();
                            TrainingloadDetails.RATEPERCEIVEDEXERTION = ds.Tables[0].Rows[j]["RATEPERCEIVEDEXERTION"].ToString();
                            TrainingloadDetails.DURATION = ds.Tables[0].Rows[j]["DURATION"].ToString();
                            TrainingloadDetails.RECORDSTATUS = ds.Tables[0].Rows[j]["RECORDSTATUS"].ToString();
                            TrainingloadDetails.BALL = ds.Tables[0].Rows[j]["BALL"].ToString();
                            // ACTIVITYTYPENAME is not copied in this method; ActivityTypes carries
                            // the code-to-name pairs instead.
                            TrainingloadDetails.RPE = ds.Tables[0].Rows[j]["METASUBCODEVALUE"].ToString();

                            Trainingloadlist.Add(TrainingloadDetails);
                        }

                        Getlist.WorkloadTrainingDetails = Trainingloadlist;
                    }
                    else
                    {
                        Getlist.Status = false;
                        Getlist.Message = "No TrainingLoad for Today";
                    }
                    // Tables[1] and Tables[2] are indexed without a count check, so the procedure
                    // must always return three result sets.
                    if (ds.Tables[1].Rows.Count > 0)
                    {

                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            ActivityType avreq = new ActivityType();
                            avreq.MetaSubCode = dr["ACTIVITYTYPECODE"].ToString();
                            avreq.MetaSubcodeDescription = dr["ACTIVITYTYPENAME"].ToString();
                            AvtivitytypeMetaSub.Add(avreq);
                        }
                        Getlist.ActivityTypes = AvtivitytypeMetaSub;
                    }
                    if (ds.Tables[2].Rows.Count > 0)
                    {
                        foreach (DataRow drr in ds.Tables[2].Rows)
                        {
                            RPE rpee = new RPE();
                            // The columns cross over: MetaSubCode takes RPE,
                            // MetaSubcodeDescription takes RPECODE and MetaSubCodeValue takes
                            // RPEVALUE, so any change here must keep this mapping in step with
                            // what clients read.
                            rpee.MetaSubCode = drr["RPE"].ToString();
                            rpee.MetaSubcodeDescription = drr["RPECODE"].ToString();
                            rpee.MetaSubCodeValue = drr["RPEVALUE"].ToString();
                            RpeList.Add(rpee);
                        }
                        Getlist.Rpes = RpeList;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return CommonUtils.WriteJson(Getlist);
        }

        #endregion
        #region GETTRAININGLOADGRAPH

        /// <summary>
        /// Feeds a graph screen with activity types and two record lists for the given client,
        /// player, date and view. BARVALUE, LINEVALUE and TYPE pass through untouched, and their
        /// meaning is decided by the procedure.
        /// </summary>
        public Stream MOBILE_GETTRAININGLOADGRAPH(string CLIENTCODE, string PLAYERCODE, string BARVALUE, string LINEVALUE, string WORKLOADDATE, string TYPE)
        {
            List<ActivityType> AvtivitytypeMetaSub = new List<ActivityType>();
            TrainingloadDetails Getlist = new TrainingloadDetails();
            List<WorkloadTrainingDetails> Trainingloadlist = new List<WorkloadTrainingDetails>();
            List<WorkloadTrainingDetails> trainingloadlist = new List<WorkloadTrainingDetails>();
            // An input of two single-quote characters counts as no date and is replaced by today's
            // server date in month/day/year form. That order is the reverse of the day/month/year
            // strings this method returns.
            if (WORKLOADDATE == "''")
                WORKLOADDATE = DateTime.Now.ToString("MM/dd/yyyy");
            try
            {
                using (SqlConnection Conn = new SqlConnection(Connectionstring))
                {
                    SqlCommand Cmd = new SqlCommand("MOBILE_TRAININGLOADGRAPH", Conn);
                    SqlDataAdapter Da = new SqlDataAdapter(Cmd);

                    Cmd.CommandType = CommandType.StoredProcedure;
                    Cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = CLIENTCODE;
                    Cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = PLAYERCODE;
                    Cmd.Parameters.Add("@BARVALUE", SqlDbType.NVarChar).Value = BARVALUE;
                    Cmd.Parameters.Add("@LINEVALUE", SqlDbType.NVarChar).Value = LINEVALUE;
                    Cmd.Parameters.Add("@WORKLOADDATE", SqlDbType.NVarChar).Value = WORKLOADDATE;
                    Cmd.Parameters.Add("@TYPE", SqlDbType.NVarChar).Value = TYPE;

                    Conn.Open();

                    DataSet ds = new DataSet();
                    Da.Fill(ds);

                    // The result sets are read by position: 0 holds activity types, 1 the
                    // current-date records and 2 the prior-date records.
                    if (ds.Tables[0].Rows.Count > 0)
                    {

                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            ActivityType avreq = new ActivityType();
                            avreq.MetaSubCode = dr["ACTIVITYTYPECODE"].ToString();
                            avreq.MetaSubcodeDescription = dr["ACTIVITYTYPENAME"].ToString();
                            AvtivitytypeMetaSub.Add(avreq);
                        }
                        Getlist.ActivityTypes = AvtivitytypeMetaSub;
                    }

                    // Current Date list
                    if (ds.Tables[1].Rows.Count > 0)
                    {
                        for (int j = 0; j < ds.Tables[1].Rows.Count; j++)
                        {
                            WorkloadTrainingDetails TrainingloadDetails = new WorkloadTrainingDetails();
                            TrainingloadDetails.CLIENTCODE = ds.Tables[1].Rows[j]["CLIENTCODE"].ToString();
                            TrainingloadDetails.WORKLOADCODE = ds.Tables[1].Rows[j]["WORKLOADCODE"].ToString();
                            TrainingloadDetails.WORKLOADDATE = Convert.ToDateTime(ds.Tables[1].Rows[j]["WORKLOADDATE"]).ToString("dd/MM/yyyy");
                            TrainingloadDetails.PLAYERCODE = ds.Tables[1].Rows[j]["PLAYERCODE"].ToString();
                            TrainingloadDetails.ACTIVITYTYPECODE = ds.Tables[1].Rows[j]["ACTIVITYTYPECODE"].ToString();
                            TrainingloadDetails.RATEPERCEIVEDEXERTION = ds.Tables[1].Rows[j]["RATEPERCEIVEDEXERTION"].ToString();
                            TrainingloadDetails.DURATION = ds.Tables[1].Rows[j]["DURATION"].ToString();
                            TrainingloadDetails.RECORDSTATUS = ds.Tables[1].Rows[j]["RECORDSTATUS"].ToString();
                            TrainingloadDetails.BALL = ds.Tables[1].Rows[j]["BALL"].ToString();
                            TrainingloadDetails.RPE = ds.Tables[1].Rows[j]["METASUBCODEVALUE"].ToString();
                            Trainingloadlist.Add(TrainingloadDetails);
                        }
                        // The two lists are separate List instances, so WorkloadTrainingDetails1
                        // and WorkloadTrainingDetails2 never share rows.
                        Getlist.WorkloadTrainingDetails1 = Trainingloadlist;
                    }
                    else
                    {
                        Getlist.Status = false;
                        Getlist.Message = "No TrainingLoad for Today";
                    }
                    // Prior Date list
                    if (ds.Tables[2].Rows.Count > 0)
                    {
                        for (int j = 0; j < ds.Tables[2].Rows.Count; j++)
                        {
                            WorkloadTrainingDetails trainingloadDetails = new WorkloadTrainingDetails();
                            trainingloadDetails.CLIENTCODE = ds.Tables[2].Rows[j]["CLIENTCODE"].ToString();
                            trainingloadDetails.WORKLOADCODE = ds.Tables[2].Rows[j]["WORKLOADCODE"].ToString();
                            trainingloadDetails.WORKLOADDATE = Convert.ToDateTime(ds.Tables[2].Rows[j]["WORKLOADDATE"]).ToString("dd/MM/yyyy");
                            trainingloadDetails.PLAYERCODE = ds.Tables[2].Rows[j]["PLAYERCODE"].ToString();
                            trainingloadDetails.ACTIVITYTYPECODE = ds.Tables[2].Rows[j]["ACTIVITYTYPECODE"].ToString();
                            trainingloadDetails.RATEPERCEIVEDEXERTION = ds.Tables[2].Rows[j]["RATEPERCEIVEDEXERTION"].ToString();
                            trainingloadDetails.DURATION = ds.Tables[2].Rows[j]["DURATION"].ToString();
                            trainingloadDetails.RECORDSTATUS = ds.Tables[2].Rows[j]["RECORDSTATUS"].ToString();
                            trainingloadDetails.BALL = ds.Tables[2].Rows[j]["BALL"].ToString();
                            trainingloadDetails.RPE = ds.Tables[2].Rows[j]["METASUBCODEVALUE"].ToString();
                            trainingloadlist.Add(trainingloadDetails);
                        }
                        Getlist.WorkloadTrainingDetails2 = trainingloadlist;
                    }
                    else
                    {
                        // This branch uses the same flag and text as the current-date branch. A
                        // reply with Status false therefore cannot say which list was empty, and
                        // an empty prior list makes Status false even when the current list has
                        // rows.
                        Getlist.Status = false;
                        Getlist.Message = "No TrainingLoad for Today";
                    }

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return CommonUtils.WriteJson(Getlist);
        }

        #endregion

        #region Insert Training Load Details

        /// <summary>
        /// Saves each entry of Pram.Trainingloadlist with one procedure call per entry. USERCODE,
        /// WORKLOADDATE and PLAYERCODE come from the outer object and the activity fields from the
        /// entry. Trainingloadlist needs at least one entry, because the reply reads ds.Tables[0],
        /// which exists only after a call has filled it.
        /// </summary>
        public Stream MOBILE_INSERT_TRAININGLOAD_DETAILS(WorkloadTrainingDetails Pram)
        {
            List<WorkloadTrainingDetails> TraingDetailslist = new List<WorkloadTrainingDetails>();
            try
            {
                using (SqlConnection Conn = new SqlConnection(Connectionstring))
                {
                    // One DataSet serves every call; Clear empties its rows but keeps its tables,
                    // so each Fill lands in the same tables and after the loop they hold only the
                    // last call's rows.
                    DataSet ds = new DataSet();
                    for (int i = 0; i < Pram.Trainingloadlist.Count; i++)
                    {
                        ds.Clear();
                        // A new command and adapter for each entry gives every call its own fresh
                        // parameter collection.
                        SqlCommand Cmd = new SqlCommand("SP_AND_INSERTTRAININGLOAD", Conn);

                        SqlDataAdapter Da = new SqlDataAdapter(Cmd);

                        Cmd.CommandType = CommandType.StoredProcedure;
                        Cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Pram.USERCODE;
                        // The date goes as NVarChar text exactly as received, whereas the update
                        // method parses it into a DateTime first.
                        Cmd.Parameters.Add("@WORKLOADDATE", SqlDbType.NVarChar).Value = Pram.WORKLOADDATE;
                        Cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Pram.PLAYERCODE;
                        Cmd.Parameters.Add("@ACTIVITYTYPECODE", SqlDbType.NVarChar).Value = Pram.Trainingloadlist[i].ACTIVITYTYPECODE;
                        Cmd.Parameters.Add("@RATEPERCEIVEDEXERTION", SqlDbType.NVarChar).Value = Pram.Trainingloadlist[i].RATEPERCEIVEDEXERTION;
                        // DURATION and BALL are declared Int, so their values are converted when
                        // the command runs, and a value that cannot convert makes that call fail.
                        Cmd.Parameters.Add("@DURATION", SqlDbType.Int).Value = Pram.Trainingloadlist[i].DURATION;
                        Cmd.Parameters.Add("@BALL", SqlDbType.Int).Value = Pram.Trainingloadlist[i].BALL;

                        // Open and Close bracket each call because the same connection is reused
                        // on every pass, and opening an already open SqlConnection throws.
                        Conn.Open();

                        Da.Fill(ds);
                        Conn.Close();
                        // ERRORSTATUS in the first row of the first result set decides whether to
                        // go on. Any value but PSUCCESS stops the loop: later entries are never
                        // sent, and earlier calls are not undone by this method. For example, with
                        // three entries where the second returns PERROR, only entries one and two
                        // are sent and the reply reports existing data.
                        if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() != "PSUCCESS")
                            break;
                    }
                    TrainingLoad Getlist = new TrainingLoad();
                    // The outcome is judged by the last call made, which is the failing one after
                    // a break or the final entry otherwise.
                    if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "PSUCCESS")
                    {
                        Getlist.Status = true;
                        Getlist.Message = "Success";
                        List<WorkloadTrainingDetails> TrainingloadDetails = new List<WorkloadTrainingDetails>();
                        // On success, Tables[1] from that last call supplies the returned records;
                        // RPE is not copied here, unlike in the read methods.
                        for (int j = 0; j < ds.Tables[1].Rows.Count; j++)
                        {
                            WorkloadTrainingDetails TRinfingload = new WorkloadTrainingDetails();
                            TRinfingload.CLIENTCODE = ds.Tables[1].Rows[j]["CLIENTCODE"].ToString();
                            TRinfingload.WORKLOADCODE = ds.Tables[1].Rows[j]["WORKLOADCODE"].ToString();
                            TRinfingload.WORKLOADDATE = Convert.ToDateTime(ds.Tables[1].Rows[j]["WORKLOADDATE"]).ToString("dd/MM/yyyy");
                            TRinfingload.PLAYERCODE = ds.Tables[1].Rows[j]["PLAYERCODE"].ToString();
                            TRinfingload.ACTIVITYTYPECODE = ds.Tables[1].Rows[j]["ACTIVITYTYPECODE"].ToString();
                            TRinfingload.ACTIVITYTYPENAME = ds.Tables[1].Rows[j]["METASUBCODEDESCRIPTION"].ToString();
                            TRinfingload.RATEPERCEIVEDEXERTION = ds.Tables[1].Rows[j]["RATEPERCEIVEDEXERTION"].ToString();
                            TRinfingload.DURATION = ds.Tables[1].Rows[j]["DURATION"].ToString();
                            TRinfingload.RECORDSTATUS = ds.Tables[1].Rows[j]["RECORDSTATUS"].ToString();
                            TRinfingload.BALL = ds.Tables[1].Rows[j]["BALL"].ToString();
                            TrainingloadDetails.Add(TRinfingload);
                        }
                        Getlist.WorkloadTraingDetails = TrainingloadDetails;

                    }
                    else if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "PERROR")
                    {
                        // PERROR is reported as a duplicate, and any other status as a generic
                        // failure.
                        Getlist.Status = false;
                        Getlist.Message = "Already data Exists";
                    }
                    else
                    {
                        Getlist.Status = false;
                        Getlist.Message = "Failed";
                    }
                    // Returning inside the using block still disposes the connection before the
                    // stream reaches the caller.
                    return CommonUtils.WriteJson(Getlist);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
        #region Update Training Load Details

        public Stream MOBILE_UPDATE_TRAININGLOAD_DETAILS(WorkloadTrainingDetails Pram)
        {
            List<WorkloadTrainingDetails> TraingDetailslist = new List<WorkloadTrainingDetails>();
            try
            {
                using (SqlConnection Conn = new SqlConnection(Connectionstring))
                {
                    DataSet ds = new DataSet();

                    for (int i = 0; i < Pram.Trainingloadlist.Count; i++)
                    {
                        // Clear keeps the tables but drops their rows, so only the final call's
                        // results survive the loop.
                        ds.Clear();
                        SqlCommand Cmd = new SqlCommand("SP_AND_UPDATETRAININGLOAD", Conn);
                        SqlDataAdapter Da = new SqlDataAdapter(Cmd);

                        Cmd.CommandType = CommandType.StoredProcedure;
                        Cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Pram.USERCODE;
                        Cmd.Parameters.Add("@WORKLOADCODE", SqlDbType.NVarChar).Value = Pram.WORKLOADCODE;
                        // Convert.ToDateTime parses the text with the server's current culture, so
                        // the same string can mean another day under another culture. Text that
                        // cannot be parsed throws before that entry's call is made.
                        Cmd.Parameters.Add("@WORKLOADDATE", SqlDbType.DateTime).Value = Convert.ToDateTime(Pram.WORKLOADDATE);
                        Cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Pram.PLAYERCODE;
                        Cmd.Parameters.Add("@ACTIVITYTYPECODE", SqlDbType.NVarChar).Value = Pram.Trainingloadlist[i].ACTIVITYTYPECODE;
                        Cmd.Parameters.Add("@RATEPERCEIVEDEXERTION", SqlDbType.NVarChar).Value = Pram.Trainingloadlist[i].RATEPERCEIVEDEXERTION;
                        Cmd.Parameters.Add("@DURATION", SqlDbType.Int).Value = Pram.Trainingloadlist[i].DURATION;
                        Cmd.Parameters.Add("@BALL", SqlDbType.Int).Value = Pram.Trainingloadlist[i].BALL;
                        Cmd.Parameters.Add("@COUNT", SqlDbType.Int).Value = i;

                        Conn.Open();

                        Da.Fill(ds);
                        Conn.Close();
                    }
                    TrainingLoad Getlist = new TrainingLoad();
                    // Only the last call's status decides the reply, so an earlier entry's failure
                    // does not show here when the last one succeeds.
                    if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "PSUCCESS")
                    {
                        Getlist.Status = true;
                        Getlist.Message = "Success";
                        List<WorkloadTrainingDetails> TrainingloadDetails = new List<WorkloadTrainingDetails>();
                        for (int j = 0; j < ds.Tables[1].Rows.Count; j++)
                        {
                            WorkloadTrainingDetails TRinfingload = new WorkloadTrainingDetails();
                            TRinfingload.CLIENTCODE = ds.Tables[1].Rows[j]["CLIENTCODE"].ToString();
                            TRinfingload.WORKLOADCODE = ds.Tables[1].Rows[j]["WORKLOADCODE"].ToString();
                            TRinfingload.WORKLOADDATE = Convert.ToDateTime(ds.Tables[1].Rows[j]["WORKLOADDATE"]).ToString("dd/MM/yyyy");
                            TRinfingload.PLAYERCODE = ds.Tables[1].Rows[j]["PLAYERCODE"].ToString();
                            TRinfingload.ACTIVITYTYPECODE = ds.Tables[1].Rows[j]["ACTIVITYTYPECODE"].ToString();
                            TRinfingload.ACTIVITYTYPENAME = ds.Tables[1].Rows[j]["METASUBCODEDESCRIPTION"].ToString();
                            TRinfingload.RATEPERCEIVEDEXERTION = ds.Tables[1].Rows[j]["RATEPERCEIVEDEXERTION"].ToString();
                            TRinfingload.DURATION = ds.Tables[1].Rows[j]["DURATION"].ToString();
                            TRinfingload.RECORDSTATUS = ds.Tables[1].Rows[j]["RECORDSTATUS"].ToString();
                            TRinfingload.BALL = ds.Tables[1].Rows[j]["BALL"].ToString();
                            TrainingloadDetails.Add(TRinfingload);
                        }
                        Getlist.WorkloadTraingDetails = TrainingloadDetails;
                    }
                    else
                    {
                        // Failure sets Status false but, unlike insert, leaves Message unassigned.
                        Getlist.Status = false;
                    }
                    return CommonUtils.WriteJson(Getlist);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
        #region MOBILE_GETTRAININGLOADPLAYERGRAPH

        /// <summary>
        /// Returns chart points for one player. Each row's XDESC label goes into WORKLOADDATE and
        /// its VALUE into RPE, so the record type serves as a label/value pair; XDESC is copied as
        /// text, not parsed as a date.
        /// </summary>
        public Stream MOBILE_GETTRAININGLOADCHART(string CLIENTCODE, string PLAYERCODE, string WORKLOADDATE, string TYPE)
        {
            TrainingLoad Getlist = new TrainingLoad();
            List<WorkloadTrainingDetails> TrainingloadlistPlayer = new List<WorkloadTrainingDetails>();

            try
            {
                using (SqlConnection Conn = new SqlConnection(Connectionstring))
                {
                    SqlCommand Cmd = new SqlCommand("MOBILE_TRAININGLOADCHART", Conn);
                    SqlDataAdapter Da = new SqlDataAdapter(Cmd);

                    Cmd.CommandType = CommandType.StoredProcedure;
                    Cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = CLIENTCODE;
                    Cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = PLAYERCODE;
                    Cmd.Parameters.Add("@WORKLOADDATE", SqlDbType.NVarChar).Value = WORKLOADDATE;
                    Cmd.Parameters.Add("@TYPE", SqlDbType.NVarChar).Value = TYPE;


                    Conn.Open();

                    DataSet ds = new DataSet();
                    Da.Fill(ds);
                    // Only the first result set is read; with no rows, Status is false and no list
                    // is attached.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            WorkloadTrainingDetails TrainingloadPlayer = new WorkloadTrainingDetails();
                            TrainingloadPlayer.WORKLOADDATE = dr["XDESC"].ToString();
                            TrainingloadPlayer.PLAYERCODE = dr["PLAYERCODE"].ToString();
                            TrainingloadPlayer.RPE = dr["VALUE"].ToString();
                            TrainingloadlistPlayer.Add(TrainingloadPlayer);
                        }
                        Getlist.WorkloadTraingDetails = TrainingloadlistPlayer;
                    }
                    else
                    {
                        Getlist.Status = false;
                        Getlist.Message = "No TrainingLoad for Today";
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return CommonUtils.WriteJson(Getlist);
        }

        #endregion

        #region MOBILE_GETTRAININGLOADCHART_TEAM

        /// <summary>
        /// Team version of MOBILE_GETTRAININGLOADCHART: it takes a TEAMCODE instead of a player and
        /// labels each point with PLAYERNAME rather than PLAYERCODE. It keeps the same
        /// XDESC-to-WORKLOADDATE and VALUE-to-RPE reuse.
        /// </summary>
        public Stream MOBILE_GETTRAININGLOADCHART_TEAM(string CLIENTCODE, string TEAMCODE, string WORKLOADDATE, string TYPE)
        {
            TrainingLoad Getlist = new TrainingLoad();
            List<WorkloadTrainingDetails> TrainingloadlistTeam = new List<WorkloadTrainingDetails>();

            try
            {
                using (SqlConnection Conn = new SqlConnection(Connectionstring))
                {
                    SqlCommand Cmd = new SqlCommand("MOBILE_TRAININGLOADCHART_TEAM", Conn);
                    SqlDataAdapter Da = new SqlDataAdapter(Cmd);

                    Cmd.CommandType = CommandType.StoredProcedure;
                    Cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = CLIENTCODE;
                    Cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = TEAMCODE;
                    Cmd.Parameters.Add("@WORKLOADDATE", SqlDbType.NVarChar).Value = WORKLOADDATE;
                    Cmd.Parameters.Add("@TYPE", SqlDbType.NVarChar).Value = TYPE;


                    Conn.Open();

                    DataSet ds = new DataSet();
                    Da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            WorkloadTrainingDetails TrainingloadTeam = new WorkloadTrainingDetails();
                            TrainingloadTeam.WORKLOADDATE = dr["XDESC"].ToString();
                            TrainingloadTeam.PLAYERNAME = dr["PLAYERNAME"].ToString();
                            TrainingloadTeam.RPE = dr["VALUE"].ToString();
                            TrainingloadlistTeam.Add(TrainingloadTeam);
                        }
                        Getlist.WorkloadTraingDetails = TrainingloadlistTeam;
                    }
                    else
                    {
                        // This uses the same flag and message as the player chart, so clients
                        // handle an empty team chart the same way.
                        Getlist.Status = false;
                        Getlist.Message = "No TrainingLoad for Today";
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return CommonUtils.WriteJson(Getlist);
        }

        #endregion

    }
}
