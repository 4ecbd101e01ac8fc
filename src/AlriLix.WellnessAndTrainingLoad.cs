/*
 * Backs the wellness-rating and training-load operations of the service. Each public method calls
 * one SQL Server stored procedure, fills a DataSet, reads its result sets strictly by position
 * into AndroidDataContract objects, and returns the Stream that CommonUtils.WriteJson builds from
 * them. The two detail methods return lookup lists of codes and descriptions: teams, players,
 * rating options, activity types and RPE. The write methods read an ERRORSTATUS value from the
 * first row of the first result set and turn it into a Status flag and, in most of them, a
 * Message. Every method opens its own connection inside a using block, and the methods share no
 * state besides Connectionstring.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Json;
using System.ServiceModel.Web;
using System.Web.Script.Serialization;
using System.Data.SqlClient;
using System.Data;
namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        #region  "Workload_Wellness"

        /// <summary>
        /// Get the Team,player,rating Details
        /// </summary>
        public Stream FETCH_WLM_WELLNESS_DETAILS(string CLIENTCODE, string ROLE)
        {
            // Failures are caught and thrown again, so the caller gets an exception rather than a
            // JSON status. Such failures include opening the connection, running the procedure, or
            // indexing a missing table, row or column.
            try
            {
                // The using block closes and disposes the connection on every exit path, including
                // the return after serialization and any exception.
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    // The procedure must return six result sets, read below by position: teams,
                    // players, then the sleep, fatigue, soreness and stress rating options.
                    SqlCommand cmd = new SqlCommand("SP_AND_FETCH_WELL_NESS_DETAILS", con);
                    // Only the client code is sent to the procedure; each call gets one client's
                    // lists.
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = CLIENTCODE;
                    // The adapter keeps a reference to this same command, so the CommandType set
                    // on the next line still applies when Fill runs.
                    SqlDataAdapter ad = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Fill would open and close a closed connection by itself; opening it here
                    // keeps it open until the using block ends.
                    con.Open();
                    // Fill turns each result set into one DataTable in order, so Tables[0] is the
                    // first SELECT, Tables[1] the second, and so on. If fewer than six come back,
                    // a later index throws.
                    DataSet Ds = new DataSet();
                    ad.Fill(Ds);
                    AndroidDataContract.WLMWellNess details = new AndroidDataContract.WLMWellNess();
                    List<AndroidDataContract.Sleep> sleeps = new List<AndroidDataContract.Sleep>();
                    List<AndroidDataContract.MuscleSoreNess> Soreness = new List<AndroidDataContract.MuscleSoreNess>();
                    List<AndroidDataContract.Fatigue> Fatigues = new List<AndroidDataContract.Fatigue>();
                    List<AndroidDataContract.Stress> Ress = new List<AndroidDataContract.Stress>();
                    List<AndroidDataContract.Team> teams = new List<AndroidDataContract.Team>();
                    List<AndroidDataContract.Player> Players = new List<AndroidDataContract.Player>();

                    //filling Team Collection
                    for (int i = 0; i < Ds.Tables[0].Rows.Count; i++)
                    {
                        // Each row becomes one Team. ToString turns a NULL (DBNull) column into an
                        // empty string instead of failing.
                        AndroidDataContract.Team DR = new AndroidDataContract.Team();
                        DR.TeamCode = Ds.Tables[0].Rows[i]["TEAMCODE"].ToString();
                        DR.TeamName = Ds.Tables[0].Rows[i]["TEAMNAME"].ToString();
                        teams.Add(DR);
                    }
                    // An empty first result set leaves an empty Teams list, not null, because
                    // every list is created before the loops.
                    details.Teams = teams;
                    //filling Player Collection
                    for (int i = 0; i < Ds.Tables[1].Rows.Count; i++)
                    {
                        // Each player keeps the TEAMCODE column next to its own code and name.
                        AndroidDataContract.Player DR = new AndroidDataContract.Player();
                        DR.PlayerCode = Ds.Tables[1].Rows[i]["PLAYERCODE"].ToString();
                        DR.PlayerName = Ds.Tables[1].Rows[i]["PLAYERNAME"].ToString();
                        DR.TeamCode = Ds.Tables[1].Rows[i]["TEAMCODE"].ToString();
                        Players.Add(DR);
                    }
                    details.Players = Players;

                    //filling Workloadsleep rating collection
                    for (int i = 0; i < Ds.Tables[2].Rows.Count; i++)
                    {
                        // Tables 2 to 5 share one column layout and differ only in which list they
                        // fill. If the procedure changed their order, the lists would swap without
                        // any error here.
                        AndroidDataContract.Sleep DR = new AndroidDataContract.Sleep();
                        DR.MetaSubCode = Ds.Tables[2].Rows[i]["METASUBCODE"].ToString();
                        DR.MetaDataTypeCode = Ds.Tables[2].Rows[i]["METADATATYPECODE"].ToString();
                        DR.MetaSubcodeDescription = Ds.Tables[2].Rows[i]["METASUBCODEDESCRIPTION"].ToString();
                        sleeps.Add(DR);
                    }
                    details.Sleeps = sleeps;

                    //filling Workloadfatigue rating Collection
                    for (int i = 0; i < Ds.Tables[3].Rows.Count; i++)
                    {
                        // The fourth result set fills the fatigue list.
                        AndroidDataContract.Fatigue DR = new AndroidDataContract.Fatigue();
                        DR.MetaSubCode = Ds.Tables[3].Rows[i]["METASUBCODE"].ToString();
                        DR.MetaDataTypeCode = Ds.Tables[3].Rows[i]["METADATATYPECODE"].ToString();
                        DR.MetaSubcodeDescription = Ds.Tables[3].Rows[i]["METASUBCODEDESCRIPTION"].ToString();
                        Fatigues.Add(DR);
                    }
                    details.Fatigues = Fatigues;

                    //filling Workloadsoreness rating Collection
                    for (int i = 0; i < Ds.Tables[4].Rows.Count; i++)
                    {
                        // The fifth result set fills the soreness list, stored in
                        // MuscleSoreNesses.
                        AndroidDataContract.MuscleSoreNess DR = new AndroidDataContract.MuscleSoreNess();
                        DR.MetaSubCode = Ds.Tables[4].Rows[i]["METASUBCODE"].ToString();
                        DR.MetaDataTypeCode = Ds.Tables[4].Rows[i]["METADATATYPECODE"].ToString();
                        DR.MetaSubcodeDescription = Ds.Tables[4].Rows[i]["METASUBCODEDESCRIPTION"].ToString();
                        Soreness.Add(DR);
                    }
                    details.MuscleSoreNesses = Soreness;

                    //filling Workloadstress rating Collection
                    for (int i = 0; i < Ds.Tables[5].Rows.Count; i++)
                    {
                        // The sixth result set fills the stress list.
                        AndroidDataContract.Stress DR = new AndroidDataContract.Stress();
                        DR.MetaSubCode = Ds.Tables[5].Rows[i]["METASUBCODE"].ToString();
                        DR.MetaDataTypeCode = Ds.Tables[5].Rows[i]["METADATATYPECODE"].ToString();
                        DR.MetaSubcodeDescription = Ds.Tables[5].Rows[i]["METASUBCODEDESCRIPTION"].ToString();
                        Ress.Add(DR);
                    }
                    details.Stresses = Ress;


                    // WriteJson serializes the whole WLMWellNess object, with all six lists, into
                    // the returned Stream. The connection is disposed only after this call
                    // returns.
                    return CommonUtils.WriteJson(details);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Insert the Wellness Details
        /// </summary>
        public Stream INSERT_WORKLOAD_WELLNESS_RATING(string CLIENTCODE, string USERCODE, string WORKLOADDATE, string PLAYERCODE, string SLEEPRATING, string FATIGUERATING, string SORENESSRATING, string STRESSRATING)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    // All values travel as typed procedure parameters rather than being joined
                    // into SQL text.
                    SqlCommand cmd = new SqlCommand("SP_AND_INSERT_WORKLOAD_WELLNESS_RATING", con);
                    // As above, the adapter shares this command, so the parameters added below are
                    // the ones Fill sends.
                    SqlDataAdapter ad = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = CLIENTCODE;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = USERCODE;
                    // WORKLOADDATE arrives as text but the parameter is SmallDateTime, so the
                    // string is converted when the command runs. Text that cannot be read as a
                    // date makes the call throw.
                    cmd.Parameters.Add("@WORKLOADDATE", SqlDbType.SmallDateTime).Value = WORKLOADDATE;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = PLAYERCODE;
                    // The four ratings are sent as text exactly as received; no range or format
                    // check happens in this method.
                    cmd.Parameters.Add("@SLEEPRATING", SqlDbType.NVarChar).Value = SLEEPRATING;
                    cmd.Parameters.Add("@FATIGUERATING", SqlDbType.NVarChar).Value = FATIGUERATING;
                    cmd.Parameters.Add("@SORENESSRATING", SqlDbType.NVarChar).Value = SORENESSRATING;
                    cmd.Parameters.Add("@STRESSRATING", SqlDbType.NVarChar).Value = STRESSRATING;
                    con.Open();
                    DataSet DS = new DataSet();
                    // The procedure must return at least one result set with at least one row and
                    // an ERRORSTATUS column. Otherwise the read below throws and no JSON is
                    // produced.
                    ad.Fill(DS);
                    AndroidDataContract.WellnessRating wellnessRating = new AndroidDataContract.WellnessRating();
                    // The status is compared exactly and case-sensitively. PSUCCESS means success,
                    // PERROR is reported as an existing entry, and any other value becomes Failed,
                    // including an empty one from a NULL.
                    if (DS.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "PSUCCESS")
                    {
                        wellnessRating.Status = true;
                        wellnessRating.Message = "Success";
                    }
                    else if (DS.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "PERROR")
                    {
                        wellnessRating.Status = false;
                        wellnessRating.Message = "Data Already Exist";
                    }
                    else
                    {
                        wellnessRating.Status = false;
                        wellnessRating.Message = "Failed";
                    }
                    // Only Status and Message are set on the result; nothing from the inserted
                    // entry is returned.
                    return CommonUtils.WriteJson(wellnessRating);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Update the Wellness Details
        /// </summary>
        public Stream UPDATE_WORKLOAD_WELLNESS_RATING(string USERCODE, string WORKLOADCODE,
            string WORKLOADDATE, string PLAYERCODE, string SLEEPRATING,
            string FATIGUERATING, string SORENESSRATING, string STRESSRATING)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    // The update names the entry by WORKLOADCODE and, unlike the insert, sends no
                    // client code.
                    SqlCommand cmd = new SqlCommand("SP_AND_UPDATE_WORKLOAD_WELLNESS_RATING", con);
                    SqlDataAdapter ad = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = USERCODE;
                    cmd.Parameters.Add("@WORKLOADCODE", SqlDbType.NVarChar).Value = WORKLOADCODE;
                    // The same date conversion as in the insert applies, so unreadable date text
                    // fails the call.
                    cmd.Parameters.Add("@WORKLOADDATE", SqlDbType.SmallDateTime).Value = WORKLOADDATE;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = PLAYERCODE;
                    cmd.Parameters.Add("@SLEEPRATING", SqlDbType.NVarChar).Value = SLEEPRATING;
                    cmd.Parameters.Add("@FATIGUERATING", SqlDbType.NVarChar).Value = FATIGUERATING;
                    cmd.Parameters.Add("@SORENESSRATING", SqlDbType.NVarChar).Value = SORENESSRATING;
                    cmd.Parameters.Add("@STRESSRATING", SqlDbType.NVarChar).Value = STRESSRATING;
                    con.Open();
                    DataSet DS = new DataSet();
                    ad.Fill(DS);
                    AndroidDataContract.WellnessRating wellnessRating = new AndroidDataContract.WellnessRating();
                    // Only two outcomes exist here: PSUCCESS gives Success, and every other
                    // status, PERROR included, gives Failed.
                    if (DS.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "PSUCCESS")
                    {
                        wellnessRating.Status = true;
                        wellnessRating.Message = "Success";
                    }
                    else
                    {
                        wellnessRating.Status = false;
                        wellnessRating.Message = "Failed";
                    }
                    return CommonUtils.WriteJson(wellnessRating);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Deletet the Wellness Details
        /// </summary>
        public Stream DELETE_WORKLOAD_WELLNESS_RATING(string USERCODE, string WORKLOADCODE)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    // Only the user code and the workload code reach the procedure; which rows it
                    // removes is decided there.
                    SqlCommand cmd = new SqlCommand("SP_AND_DELETE_WORKLOAD_WELLNESS_RATING", con);
                    SqlDataAdapter ad = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = USERCODE;
                    cmd.Parameters.Add("@WORKLOADCODE", SqlDbType.NVarChar).Value = WORKLOADCODE;
                    con.Open();
                    DataSet DS = new DataSet();
                    ad.Fill(DS);
                    AndroidDataContract.WellnessRating wellnessRating = new AndroidDataContract.WellnessRating();
                    // As in the update, any status other than exactly PSUCCESS is reported as
                    // Failed.
                    if (DS.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "PSUCCESS")
                    {
                        wellnessRating.Status = true;
                        wellnessRating.Message = "Success";
                    }
                    else
                    {
                        wellnessRating.Status = false;
                        wellnessRating.Message = "Failed";

                    }
                    return CommonUtils.WriteJson(wellnessRating);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Retriving the player Details
        /// </summary>
        public Stream FETCH_WORKLOAD_WELLNESS_BYPLAYERNAME(string PLAYERCODE, string WORKLOADDATE)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    // The code expects six result sets: a status row, the saved entry, then one
                    // description row each for sleep, fatigue, soreness and stress.
                    SqlCommand cmd = new SqlCommand("SP_AND_FETCH_WORKLOAD_WELLNESS_BYPLAYERNAME", con);
                    SqlDataAdapter ad = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = PLAYERCODE;
                    // The date text is converted to SmallDateTime when the command runs, as in the
                    // write methods.
                    cmd.Parameters.Add("@WORKLOADDATE", SqlDbType.SmallDateTime).Value = WORKLOADDATE;
                    con.Open();
                    DataSet DS = new DataSet();
                    ad.Fill(DS);
                    // If the check below fails, this object is serialized as created, so the
                    // caller gets default field values instead of an error.
                    AndroidDataContract.WellnesByPlayer wellnesByPlayer = new AndroidDataContract.WellnesByPlayer();
                    // The && chain runs left to right, and the status row is read first, so a
                    // missing status row still throws. An empty entry or description table only
                    // skips filling.
                    if (DS.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "PSUCCESS" && DS.Tables[1].Rows.Count > 0 && DS.Tables[2].Rows.Count > 0 && DS.Tables[3].Rows.Count > 0 && DS.Tables[4].Rows.Count > 0 && DS.Tables[5].Rows.Count > 0)
                    {
                        // Only the first character of the description is parsed. A description
                        // starting with "4" gives 4, and one starting with "10" gives 1. An empty
                        // description throws ArgumentOutOfRangeException, and a non-digit first
                        // character throws FormatException.
                        int sleep = Convert.ToInt32(DS.Tables[2].Rows[0]["METASUBCODEDESCRIPTION"].ToString().Substring(0, 1));

                        int fatigue = Convert.ToInt32(DS.Tables[3].Rows[0]["METASUBCODEDESCRIPTION"].ToString().Substring(0, 1));

                        int soreness = Convert.ToInt32(DS.Tables[4].Rows[0]["METASUBCODEDESCRIPTION"].ToString().Substring(0, 1));

                        int stress = Convert.ToInt32(DS.Tables[5].Rows[0]["METASUBCODEDESCRIPTION"].ToString().Substring(0, 1));

                        // TotalCount is the plain sum of the four leading digits. For sleep 4,
                        // fatigue 3, soreness 2 and stress 5, it is 14.
                        int Count = sleep + fatigue + soreness + stress;

                        // Fields are read from row 0 of each table, not from DR. The result
                        // therefore holds the first entry's values, however many rows table 1 has.
                        foreach (DataRow DR in DS.Tables[1].Rows)
                        {

                            wellnesByPlayer.ClientCode = DS.Tables[1].Rows[0]["CLIENTCODE"].ToString();
                            wellnesByPlayer.WorkLoadCode = DS.Tables[1].Rows[0]["WORKLOADCODE"].ToString();
                            // If this column holds a date, its text comes from plain ToString and
                            // follows the current culture. The training-load methods format their
                            // dates with a fixed pattern instead.
                            wellnesByPlayer.WorkLoadDate = DS.Tables[1].Rows[0]["WORKLOADDATE"].ToString();
                            wellnesByPlayer.PlayerCode = DS.Tables[1].Rows[0]["PLAYERCODE"].ToString();
                            // Each rating code comes from the entry row, and its description from
                            // the matching table: sleep from table 2, fatigue 3, soreness 4,
                            // stress 5.
                            wellnesByPlayer.SleepRating = DS.Tables[1].Rows[0]["SLEEPRATING"].ToString();
                            wellnesByPlayer.SleepRatingDescription = DS.Tables[2].Rows[0]["METASUBCODEDESCRIPTION"].ToString();
                            wellnesByPlayer.FatigueRating = DS.Tables[1].Rows[0]["FATIGUERATING"].ToString();
                            wellnesByPlayer.FatigueRatingDescription = DS.Tables[3].Rows[0]["METASUBCODEDESCRIPTION"].ToString();
                            wellnesByPlayer.SoreNessRating = DS.Tables[1].Rows[0]["SORENESSRATING"].ToString();
                            wellnesByPlayer.SoreNessRatingDescription = DS.Tables[4].Rows[0]["METASUBCODEDESCRIPTION"].ToString();
                            wellnesByPlayer.StreeRating = DS.Tables[1].Rows[0]["STRESSRATING"].ToString();
                            wellnesByPlayer.StressRatingDescription = DS.Tables[5].Rows[0]["METASUBCODEDESCRIPTION"].ToString();
                            // The same Count is written on every pass, since it is computed once
                            // before the loop.
                            wellnesByPlayer.TotalCount = Count;

                        }//filling for Loop
                    }
                    // The response is a single WellnesByPlayer object, either filled or left at
                    // its defaults.
                    return CommonUtils.WriteJson(wellnesByPlayer);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region "Trainingload"

        /// <summary>
        /// Get the Team , Player Details, Activity Types and RPE Details
        /// </summary>
        public Stream GET_TRAININGLOAD_DETAILS(string CLIENTCODE)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    // Four result sets are read by position. Here players come first and teams
                    // second, the reverse of the wellness details method.
                    SqlCommand cmd = new SqlCommand("SP_AND_FETCH_TRAININGLOAD_DETAILS", con);
                    // As in the wellness details call, only the client code filters the lists.
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = CLIENTCODE;
                    SqlDataAdapter ad = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;
                    con.Open();
                    DataSet DS = new DataSet();
                    ad.Fill(DS);
                    AndroidDataContract.TrainingloadDetails details = new AndroidDataContract.TrainingloadDetails();
                    List<AndroidDataContract.ActivityType> ResponderActivities = new List<AndroidDataContract.ActivityType>();
                    List<AndroidDataContract.RPE> Rpes = new List<AndroidDataContract.RPE>();
                    List<AndroidDataContract.Team> teams = new List<AndroidDataContract.Team>();
                    List<AndroidDataContract.Player> Players = new List<AndroidDataContract.Player>();

                    //filling player Collection
                    for (int i = 0; i < DS.Tables[0].Rows.Count; i++)
                    {
                        // Each player row carries PLAYERCODE, PLAYERNAME and TEAMCODE.
                        AndroidDataContract.Player DR = new AndroidDataContract.Player();
                        DR.PlayerCode = DS.Tables[0].Rows[i]["PLAYERCODE"].ToString();
                        DR.PlayerName = DS.Tables[0].Rows[i]["PLAYERNAME"].ToString();
                        DR.TeamCode = DS.Tables[0].Rows[i]["TEAMCODE"].ToString();
                        Players.Add(DR);
                    }
                    details.Players = Players;

                    //filling Team Collection
                    for (int i = 0; i < DS.Tables[1].Rows.Count; i++)
                    {
                        // Teams come from the second result set in this method.
                        AndroidDataContract.Team DR = new AndroidDataContract.Team();
                        DR.TeamCode = DS.Tables[1].Rows[i]["TEAMCODE"].ToString();
                        DR.TeamName = DS.Tables[1].Rows[i]["TEAMNAME"].ToString();
                        teams.Add(DR);
                    }
                    details.Teams = teams;

                    //filling Activity type collection
                    for (int i = 0; i < DS.Tables[2].Rows.Count; i++)
                    {
                        // Activity types carry only a code and a description; no METADATATYPECODE
                        // column is read for them.
                        AndroidDataContract.ActivityType DR = new AndroidDataContract.ActivityType();
                        DR.MetaSubCode = DS.Tables[2].Rows[i]["METASUBCODE"].ToString();
                        DR.MetaSubcodeDescription = DS.Tables[2].Rows[i]["METASUBCODEDESCRIPTION"].ToString();
                        ResponderActivities.Add(DR);
                    }
                    details.ActivityTypes = ResponderActivities;

                    //filling RPE Collection
                    for (int i = 0; i < DS.Tables[3].Rows.Count; i++)
                    {
                        // RPE options also carry METASUBCODEVALUE, kept as text like the other
                        // columns.
                        AndroidDataContract.RPE DR = new AndroidDataContract.RPE();
                        DR.MetaSubCode = DS.Tables[3].Rows[i]["METASUBCODE"].ToString();
                        DR.MetaSubCodeValue = DS.Tables[3].Rows[i]["METASUBCODEVALUE"].ToString();
                        DR.MetaSubcodeDescription = DS.Tables[3].Rows[i]["METASUBCODEDESCRIPTION"].ToString();
                        Rpes.Add(DR);
                    }
                    details.Rpes = Rpes;

                    // All four lists go out in one TrainingloadDetails object; empty result sets
                    // give empty lists.
                    return CommonUtils.WriteJson(details);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Insert Training Load Details
        /// </summary>
        public Stream INSERT_TRAININGLOAD_DETAILS(string USERCODE, string WORKLOADDATE, string PLAYERCODE,
            string ACTIVITYTYPECODE, string RATEPERCEIVEDEXERTION, string DURATION, string BALL)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    // This command carries no client code; the user, date and player identify the
                    // entry.
                    SqlCommand cmd = new SqlCommand("SP_AND_INSERTTRAININGLOAD", con);
                    SqlDataAdapter ad = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = USERCODE;
                    // The date text is converted to SmallDateTime when the command runs;
                    // unreadable text makes the call throw.
                    cmd.Parameters.Add("@WORKLOADDATE", SqlDbType.SmallDateTime).Value = WORKLOADDATE;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = PLAYERCODE;
                    cmd.Parameters.Add("@ACTIVITYTYPECODE", SqlDbType.NVarChar).Value = ACTIVITYTYPECODE;
                    cmd.Parameters.Add("@RATEPERCEIVEDEXERTION", SqlDbType.NVarChar).Value = RATEPERCEIVEDEXERTION;
                    // DURATION and BALL are strings placed in Int parameters and are converted
                    // when the command runs. Text such as "45" works, while "45 min" or an empty
                    // string makes the call throw.
                    cmd.Parameters.Add("@DURATION", SqlDbType.Int).Value = DURATION;
                    cmd.Parameters.Add("@BALL", SqlDbType.Int).Value = BALL;
                    con.Open();
                    DataSet DS = new DataSet();
                    ad.Fill(DS);
                    AndroidDataContract.TrainingLoad TrainingLoad = new AndroidDataContract.TrainingLoad();
                    // On PSUCCESS the second result set becomes the list returned with the status.
                    // On PERROR or any other status, WorkloadTraingDetails is left unset.
                    if (DS.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "PSUCCESS")
                    {
                        TrainingLoad.Status = true;
                        TrainingLoad.Message = "Success";
                        List<AndroidDataContract.WorkloadTrainingDetails> trainingDetails = new List<AndroidDataContract.WorkloadTrainingDetails>();
                        // On success the procedure must also return a second result set; otherwise
                        // Tables[1] throws even though the status was read.
                        for (int i = 0; i < DS.Tables[1].Rows.Count; i++)
                        {
                            AndroidDataContract.WorkloadTrainingDetails wt = new AndroidDataContract.WorkloadTrainingDetails();
                            wt.CLIENTCODE = DS.Tables[1].Rows[i]["CLIENTCODE"].ToString();
                            wt.WORKLOADCODE = DS.Tables[1].Rows[i]["WORKLOADCODE"].ToString();
                            // Convert.ToDateTime throws on a NULL (DBNull) date. In the format,
                            // "/" is the current culture's date separator, so the text is
                            // two-digit day, two-digit month and four-digit year joined by that
                            // separator.
                            wt.WORKLOADDATE = Convert.ToDateTime(DS.Tables[1].Rows[i]["WORKLOADDATE"]).ToString("dd/MM/yyyy");
                            wt.PLAYERCODE = DS.Tables[1].Rows[i]["PLAYERCODE"].ToString();
                            wt.ACTIVITYTYPECODE = DS.Tables[1].Rows[i]["ACTIVITYTYPECODE"].ToString();
                            wt.RATEPERCEIVEDEXERTION = DS.Tables[1].Rows[i]["RATEPERCEIVEDEXERTION"].ToString();
                            // DURATION and BALL come back as text, though they were sent as
                            // integers.
                            wt.DURATION = DS.Tables[1].Rows[i]["DURATION"].ToString();
                            wt.RECORDSTATUS = DS.Tables[1].Rows[i]["RECORDSTATUS"].ToString();
                            wt.BALL = DS.Tables[1].Rows[i]["BALL"].ToString();
                            trainingDetails.Add(wt);
                        }
                        // The property name WorkloadTraingDetails is the one the JSON output
                        // carries.
                        TrainingLoad.WorkloadTraingDetails = trainingDetails;
                    }
                    else if (DS.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "PERROR")
                    {
                        TrainingLoad.Status = false;
                        // PERROR is reported as an entry that already exists, matching the
                        // wellness insert.
                        TrainingLoad.Message = "Already data Exists";
                    }
                    else
                    {
                        TrainingLoad.Status = false;
                        TrainingLoad.Message = "Failed";
                    }
                    return CommonUtils.WriteJson(TrainingLoad);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Update Training Load Details
        /// </summary>
        public Stream UPDATE_TRAININGLOAD_DETAILS(string USERCODE, string WORKLOADCODE,
            string WORKLOADDATE, string PLAYERCODE, string ACTIVITYTYPECODE,
            string RATEPERCEIVEDEXERTION, string DURATION, string BALL)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    // The entry is named by WORKLOADCODE, with the other values sent as its new
                    // contents.
                    SqlCommand cmd = new SqlCommand("SP_AND_UPDATETRAININGLOAD", con);
                    SqlDataAdapter ad = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = USERCODE;
                    cmd.Parameters.Add("@WORKLOADCODE", SqlDbType.NVarChar).Value = WORKLOADCODE;
                    cmd.Parameters.Add("@WORKLOADDATE", SqlDbType.SmallDateTime).Value = WORKLOADDATE;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = PLAYERCODE;
                    cmd.Parameters.Add("@ACTIVITYTYPECODE", SqlDbType.NVarChar).Value = ACTIVITYTYPECODE;
                    cmd.Parameters.Add("@RATEPERCEIVEDEXERTION", SqlDbType.NVarChar).Value = RATEPERCEIVEDEXERTION;
                    // The same Int conversion as in the insert applies to DURATION and BALL.
                    cmd.Parameters.Add("@DURATION", SqlDbType.Int).Value = DURATION;
                    cmd.Parameters.Add("@BALL", SqlDbType.Int).Value = BALL;
                    con.Open();
                    DataSet DS = new DataSet();
                    ad.Fill(DS);
                    AndroidDataContract.TrainingLoad TrainingLoad = new AndroidDataContract.TrainingLoad();
                    // Only Status is set here. Message keeps whatever default the TrainingLoad
                    // contract gives it, and no entry list is returned.
                    if (DS.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "PSUCCESS")
                    {
                        TrainingLoad.Status = true;
                    }
                    else
                    {
                        TrainingLoad.Status = false;
                    }
                    return CommonUtils.WriteJson(TrainingLoad);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Delete Training Load Details
        /// </summary>
        public Stream DELETE_TRAININGLOAD_DETAILS(string USERCODE, string PLAYERCODE, string WORKLOADCODE,
            string WORKLOADDATE, string ACTIVITYTYPECODE)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    // Five values are sent to name the entry to remove; how they are matched is
                    // decided by the procedure.
                    SqlCommand cmd = new SqlCommand("SP_AND_DELETETRAININGLOAD", con);
                    SqlDataAdapter ad = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = USERCODE;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = PLAYERCODE;
                    cmd.Parameters.Add("@WORKLOADCODE", SqlDbType.NVarChar).Value = WORKLOADCODE;
                    // The date text is converted to SmallDateTime when the command runs, as in the
                    // other calls.
                    cmd.Parameters.Add("@WORKLOADDATE", SqlDbType.SmallDateTime).Value = WORKLOADDATE;
                    cmd.Parameters.Add("@ACTIVITYTYPECODE", SqlDbType.NVarChar).Value = ACTIVITYTYPECODE;
                    con.Open();
                    DataSet DS = new DataSet();
                    ad.Fill(DS);
                    AndroidDataContract.TrainingLoad TrainingLoad = new AndroidDataContract.TrainingLoad();
                    // Any status other than exactly PSUCCESS is reported as Failed, with no
                    // separate PERROR case.
                    if (DS.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "PSUCCESS")
                    {
                        TrainingLoad.Status = true;
                        TrainingLoad.Message = "Success";
                    }
                    else
                    {
                        TrainingLoad.Status = false;
                        TrainingLoad.Message = "Failed";
                    }
                    return CommonUtils.WriteJson(TrainingLoad);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Training Load
        /// </summary>
        public Stream GET_TRAININGLOAD(string WORKLOADDATE, string PLAYERCODE)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    // The procedure is read through one result set only, filtered by date and
                    // player, with no status row.
                    SqlCommand cmd = new SqlCommand("SP_AND_FETCH_TRAININGLOAD", con);
                    SqlDataAdapter ad = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@WORKLOADDATE", SqlDbType.SmallDateTime).Value = WORKLOADDATE;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = PLAYERCODE;
                    con.Open();
                    DataSet DS = new DataSet();
                    ad.Fill(DS);
                    // The list itself is serialized, so the JSON is a bare array. No rows give an
                    // empty array, and no status is checked here.
                    List<AndroidDataContract.WorkloadTrainingDetails> trainingDetails = new List<AndroidDataContract.WorkloadTrainingDetails>();
                    for (int i = 0; i < DS.Tables[0].Rows.Count; i++)
                    {
                        AndroidDataContract.WorkloadTrainingDetails wt = new AndroidDataContract.WorkloadTrainingDetails();
                        wt.CLIENTCODE = DS.Tables[0].Rows[i]["CLIENTCODE"].ToString();
                        wt.WORKLOADCODE = DS.Tables[0].Rows[i]["WORKLOADCODE"].ToString();
                        // Rows are mapped exactly as in the success list of
                        // INSERT_TRAININGLOAD_DETAILS, including the dd/MM/yyyy date text. A NULL
                        // date throws here as well.
                        wt.WORKLOADDATE = Convert.ToDateTime(DS.Tables[0].Rows[i]["WORKLOADDATE"]).ToString("dd/MM/yyyy");
                        wt.PLAYERCODE = DS.Tables[0].Rows[i]["PLAYERCODE"].ToString();
                        wt.ACTIVITYTYPECODE = DS.Tables[0].Rows[i]["ACTIVITYTYPECODE"].ToString();
                        wt.RATEPERCEIVEDEXERTION = DS.Tables[0].Rows[i]["RATEPERCEIVEDEXERTION"].ToString();
                        wt.DURATION = DS.Tables[0].Rows[i]["DURATION"].ToString();
                        wt.RECORDSTATUS = DS.Tables[0].Rows[i]["RECORDSTATUS"].ToString();
                        wt.BALL = DS.Tables[0].Rows[i]["BALL"].ToString();
                        trainingDetails.Add(wt);
                    }
                    // The connection is disposed after serialization, as in the other methods.
                    return CommonUtils.WriteJson(trainingDetails);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        #endregion
    }
}
