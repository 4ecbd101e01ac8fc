/*
 * Serves four workload requests for the AlriLix service, each of which opens a SqlConnection with
 * the shared Connectionstring, runs one stored procedure with codes taken from the incoming
 * WorkLoad object, and reads the returned DataSet tables by fixed position into a WorkLoad result.
 * WorkLoadFetch returns game, team and player lists, the option lists for the wellness and effort
 * scales, and an empty training grid. WorkLoadGameChange and WorkLoadTeamChange return narrower
 * team and player lists for a chosen game or team. WorkLoadPlayerDateFetch returns the same scales
 * together with one player's recorded values and training rows for one date. Each method hands its
 * result to CommonUtils.WriteJson, and any exception becomes Status false with the exception's
 * message, so the caller gets a response on success and on failure alike.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.Serialization.Json;
using System.Transactions;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        #region "Work Load"
        /// <summary>
        /// Loads one player's saved workload for one date. The procedure's result must contain at
        /// least eleven tables in this order: status, then sleep options and value, fatigue options
        /// and value, muscle options and value, stress options and value, training rows, and RPE
        /// options. A missing table or column throws and ends up in the catch block, with any lists
        /// filled so far still in the response.
        /// </summary>
        public Stream WorkLoadPlayerDateFetch(ALRILIX.DataContract.WorkLoad InputValues)
        {
            // Every list is created before the try block, so the serialized result carries empty
            // lists rather than nulls when the status check fails or an exception is thrown part
            // way through.
            ALRILIX.DataContract.WorkLoad objResult = new DataContract.WorkLoad();
            objResult.lstGame = new List<ALRILIX.DataContract.WorkLoad>();
            objResult.lstTeam = new List<ALRILIX.DataContract.WorkLoad>();
            objResult.lstPlayer = new List<ALRILIX.DataContract.WorkLoad>();
            objResult.lstSleep = new List<ALRILIX.DataContract.WorkLoad>();
            objResult.lstFatigue = new List<ALRILIX.DataContract.WorkLoad>();
            objResult.lstMuscle = new List<ALRILIX.DataContract.WorkLoad>();
            objResult.lstStress = new List<ALRILIX.DataContract.WorkLoad>();
            objResult.lstActivityType = new List<ALRILIX.DataContract.WorkLoad>();
            objResult.lstRPE = new List<ALRILIX.DataContract.WorkLoad>();
            objResult.lstTrainingsLoad = new List<ALRILIX.DataContract.TrainingsLoad>();
            try
            {
                using (SqlConnection sqlcon = new SqlConnection(Connectionstring))
                {
                    SqlCommand sqlcmd = new SqlCommand("AGAPT_WORKLOAD_PLAYERDATE_FETCH", sqlcon);
                    SqlDataAdapter da = new SqlDataAdapter(sqlcmd);
                    sqlcon.Open();
                    // Client, association and player codes are passed as NVarChar. The date has
                    // its time part removed with .Date, so the procedure compares whole days only.
                    sqlcmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                    sqlcmd.Parameters.Add("@ASSOCIATIONCODE", SqlDbType.NVarChar).Value = InputValues.Associationcode;
                    sqlcmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = InputValues.Player;
                    sqlcmd.Parameters.Add("@DATE", SqlDbType.Date).Value = Convert.ToDateTime(InputValues.Date).Date;
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds1 = new DataSet();
                    // Fill is given the connection that was opened two lines above, so it runs the
                    // procedure on that connection. The Close that follows is paired with the
                    // using block, which disposes the connection even when Fill throws.
                    da.Fill(ds1);
                    sqlcon.Close();
                    // The first row of table 0 carries the outcome. The match against "SUCCESS" is
                    // exact and case-sensitive. Any other value sets Status to false, leaves every
                    // list empty and sets no Message.
                    if (ds1.Tables[0].Rows[0]["STATUS"].ToString().Equals("SUCCESS"))
                    {
                        objResult.Status = true;

                        // The counter i serves as the chart position of each option. The first
                        // data row also inserts a blank entry at position 1, so the real options
                        // start at 2.
                        int i = 0;
                        foreach (DataRow dr in ds1.Tables[1].Rows)
                        {
                            i++;
                            ALRILIX.DataContract.WorkLoad objData = new ALRILIX.DataContract.WorkLoad();
                            // This runs only for the first row, so an empty sleep table produces
                            // no blank entry and the list stays empty. Example with three rows:
                            // the entries get values 1 (blank), 2, 3 and 4.
                            if (i == 1)
                            {
                                objData = new ALRILIX.DataContract.WorkLoad();
                                objData.value = i;
                                objData.legend = "";
                                objData.legendvalue = 0;
                                objData.label = "";
                                objResult.lstSleep.Add(objData);
                                // The second increment moves past the slot taken by the blank
                                // entry. Without it, the first real option would also get value 1.
                                i++;
                            }
                            objData = new ALRILIX.DataContract.WorkLoad();
                            objData.value = i;
                            objData.legend = dr["METASUBCODEDESCRIPTION"].ToString();
                            // int.Parse throws on an empty or non-numeric METASUBCODEVALUE, which
                            // fails the whole request through the catch block.
                            objData.legendvalue = int.Parse(dr["METASUBCODEVALUE"].ToString());
                            objData.label = "Sleep";
                            objResult.lstSleep.Add(objData);
                        }
                        // The recorded value is shifted by 1 to match the one-step shift that the
                        // blank entry gives the list. Example: a stored 3 becomes 3 + 1 = 4. A
                        // DBNull value turns into an empty string through ToString and gives 0,
                        // and an empty table gives 1.
                        if (ds1.Tables[2].Rows.Count > 0)
                            objResult.SleepValue = (!string.IsNullOrEmpty(ds1.Tables[2].Rows[0]["METASUBCODEVALUE"].ToString())) ? int.Parse(ds1.Tables[2].Rows[0]["METASUBCODEVALUE"].ToString()) + 1 : 0;
                        else
                            objResult.SleepValue = 1;

                        // The fatigue, muscle and stress blocks that follow repeat the sleep
                        // pattern on table pairs 3/4, 5/6 and 7/8, each with a different label.
                        // Their table indexes must stay in step with the procedure's result order.
                        i = 0;
                        foreach (DataRow dr in ds1.Tables[3].Rows)
                        {
                            i++;
                            ALRILIX.DataContract.WorkLoad objData = new ALRILIX.DataContract.WorkLoad();
                            if (i == 1)
                            {
                                objData = new ALRILIX.DataContract.WorkLoad();
                                objData.value = i;
                                objData.legend = "";
                                objData.legendvalue = 0;
                                objData.label = "";
                                objResult.lstFatigue.Add(objData);
                                i++;
                            }
                            objData = new ALRILIX.DataContract.WorkLoad();
                            objData.value = i;
                            objData.legend = dr["METASUBCODEDESCRIPTION"].ToString();
                            objData.legendvalue = int.Parse(dr["METASUBCODEVALUE"].ToString());
                            objData.label = "Fatigue";
                            objResult.lstFatigue.Add(objData);
                        }
                        // The same +1 rule applies here. With no row the value is 1, and with an
                        // empty value it is 0.
                        if (ds1.Tables[4].Rows.Count > 0)
                            objResult.FatigueValue = (!string.IsNullOrEmpty(ds1.Tables[4].Rows[0]["METASUBCODEVALUE"].ToString())) ? int.Parse(ds1.Tables[4].Rows[0]["METASUBCODEVALUE"].ToString()) + 1 : 0;
                        else
                            objResult.FatigueValue = 1;

                        i = 0;
                        foreach (DataRow dr in ds1.Tables[5].Rows)
                        {
                            i++;
                            ALRILIX.DataContract.WorkLoad objData = new ALRILIX.DataContract.WorkLoad();
                            if (i == 1)
                            {
                                objData = new ALRILIX.DataContract.WorkLoad();
                                objData.value = i;
                                objData.legend = "";
                                objData.legendvalue = 0;
                                objData.label = "";
                                objResult.lstMuscle.Add(objData);
                                i++;
                            }
                            objData = new ALRILIX.DataContract.WorkLoad();
                            objData.value = i;
                            objData.legend = dr["METASUBCODEDESCRIPTION"].ToString();
                            objData.legendvalue = int.Parse(dr["METASUBCODEVALUE"].ToString());
                            objData.label = "Muscle";
                            objResult.lstMuscle.Add(objData);
                        }
                        // Table 6 holds the player's muscle value. The result is stored in
                        // MuscleSorenessValue, and the label used on the list entries is "Muscle".
                        if (ds1.Tables[6].Rows.Count > 0)
                            objResult.MuscleSorenessValue = (!string.IsNullOrEmpty(ds1.Tables[6].Rows[0]["METASUBCODEVALUE"].ToString())) ? int.Parse(ds1.Tables[6].Rows[0]["METASUBCODEVALUE"].ToString()) + 1 : 0;
                        else
                            objResult.MuscleSorenessValue = 1;

                        i = 0;
                        foreach (DataRow dr in ds1.Tables[7].Rows)
                        {
                            i++;
                            ALRILIX.DataContract.WorkLoad objData = new ALRILIX.DataContract.WorkLoad();
                            if (i == 1)
                            {
                                objData = new ALRILIX.DataContract.WorkLoad();
                                objData.value = i;
                                objData.legend = "";
                                objData.legendvalue = 0;
                                objData.label = "";
                                objResult.lstStress.Add(objData);
                                i++;
                            }
                            objData = new ALRILIX.DataContract.WorkLoad();
                            objData.value = i;
                            objData.legend = dr["METASUBCODEDESCRIPTION"].ToString();
                            objData.legendvalue = int.Parse(dr["METASUBCODEVALUE"].ToString());
                            objData.label = "Stress";
                            objResult.lstStress.Add(objData);
                        }
                        // With table 8 read here, every scale from sleep to stress has its value
                        // set before the training rows are read.
                        if (ds1.Tables[8].Rows.Count > 0)
                            objResult.StressValue = (!string.IsNullOrEmpty(ds1.Tables[8].Rows[0]["METASUBCODEVALUE"].ToString())) ? int.Parse(ds1.Tables[8].Rows[0]["METASUBCODEVALUE"].ToString()) + 1 : 0;
                        else
                            objResult.StressValue = 1;

                        i = 0;
                        // Each row of table 9 becomes one training entry. There is no blank entry
                        // here, so the list holds exactly one item per row.
                        foreach (DataRow dr in ds1.Tables[9].Rows)
                        {
                            i++;
                            ALRILIX.DataContract.TrainingsLoad objData = new ALRILIX.DataContract.TrainingsLoad();
                            objData.Activity = dr["ACTIVITYTYPECODE"].ToString();
                            objData.ActivityName = dr["ACTIVITYNAME"].ToString();
                            objData.Time = dr["TIME"].ToString();
                            objData.RPE = dr["RPE"].ToString();
                            objData.label = dr["ACTIVITYNAME"].ToString();
                            // The load is RPE multiplied by TIME as decimals, then turned back
                            // into a string. Example: RPE 7 and TIME 60 give "420". Both columns
                            // are parsed with the current culture, and an empty value throws a
                            // FormatException that the catch block handles.
                            objData.value = (Convert.ToDecimal(dr["RPE"].ToString()) * Convert.ToDecimal(dr["TIME"].ToString())).ToString();
                            // Row is i + 1 taken after i has been incremented, so the first
                            // training row is numbered "2" and the next "3". In WorkLoadFetch the
                            // empty grid is numbered from "1".
                            objData.Row = (i + 1).ToString();
                            objResult.lstTrainingsLoad.Add(objData);
                        }

                        i = 0;
                        // The RPE options come from table 10 and use the same blank-first layout
                        // as the other scales.
                        foreach (DataRow dr in ds1.Tables[10].Rows)
                        {
                            i++;
                            ALRILIX.DataContract.WorkLoad objData = new ALRILIX.DataContract.WorkLoad();
                            if (i == 1)
                            {
                                objData = new ALRILIX.DataContract.WorkLoad();
                                objData.value = i;
                                objData.legend = "";
                                objData.legendvalue = 0;
                                objData.label = "";
                                objResult.lstRPE.Add(objData);
                                i++;
                            }
                            objData = new ALRILIX.DataContract.WorkLoad();
                            objData.value = i;
                            objData.legend = dr["METASUBCODEDESCRIPTION"].ToString();
                            // Unlike the other scales, legendvalue is parsed with
                            // Convert.ToDecimal, so fractional values in this table are accepted
                            // here.
                            objData.legendvalue = Convert.ToDecimal(dr["METASUBCODEVALUE"].ToString());
                            objData.label = dr["METASUBCODEDESCRIPTION"].ToString();
                            objResult.lstRPE.Add(objData);

                        }
                        // RPEValue is read from the first row of the same table 10 that supplied
                        // the options, and goes through int.Parse plus 1. Example: a stored 5
                        // gives 6. A value with a fraction in it throws at this point even though
                        // Convert.ToDecimal accepted it above.
                        if (ds1.Tables[10].Rows.Count > 0)
                            objResult.RPEValue = (!string.IsNullOrEmpty(ds1.Tables[10].Rows[0]["METASUBCODEVALUE"].ToString())) ? int.Parse(ds1.Tables[10].Rows[0]["METASUBCODEVALUE"].ToString()) + 1 : 0;
                        else
                            objResult.RPEValue = 1;
                    }
                    else
                    {
                        // The lists created at the top stay empty and Message is left unset in
                        // this branch.
                        objResult.Status = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure ends up here, whether from the connection, a missing table or
                // column, or a parse error. The message is passed on to the client as it is.
                objResult.Status = false;
                objResult.Message = ex.Message.ToString();
            }
            // The same object is serialized on success, on status failure and after an exception,
            // so the caller always gets one WorkLoad shape back.
            return CommonUtils.WriteJson(objResult);
        }
        /// <summary>
        /// Builds the starting data for the workload screen, scoped by client, association and user
        /// reference. Nothing here checks a status row, so Status is true only after every table
        /// from 0 to 8 has been read without an exception.
        /// </summary>
        public Stream WorkLoadFetch(ALRILIX.DataContract.WorkLoad InputValues)
        {
            // All ten lists are created at the start, as in the player-date method, so the
            // response never carries a null list even after an exception.
            ALRILIX.DataContract.WorkLoad objResult = new DataContract.WorkLoad();
            objResult.lstGame = new List<ALRILIX.DataContract.WorkLoad>();
            objResult.lstTeam = new List<ALRILIX.DataContract.WorkLoad>();
            objResult.lstPlayer = new List<ALRILIX.DataContract.WorkLoad>();
            objResult.lstSleep = new List<ALRILIX.DataContract.WorkLoad>();
            objResult.lstFatigue = new List<ALRILIX.DataContract.WorkLoad>();
            objResult.lstMuscle = new List<ALRILIX.DataContract.WorkLoad>();
            objResult.lstStress = new List<ALRILIX.DataContract.WorkLoad>();
            objResult.lstActivityType = new List<ALRILIX.DataContract.WorkLoad>();
            objResult.lstRPE = new List<ALRILIX.DataContract.WorkLoad>();
            objResult.lstTrainingsLoad = new List<ALRILIX.DataContract.TrainingsLoad>();
            try
            {
                using (SqlConnection sqlcon = new SqlConnection(Connectionstring))
                {
                    SqlCommand sqlcmd = new SqlCommand("AGAPT_WORKLOAD_FETCH", sqlcon);
                    SqlDataAdapter da = new SqlDataAdapter(sqlcmd);
                    sqlcon.Open();
                    sqlcmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                    sqlcmd.Parameters.Add("@ASSOCIATIONCODE", SqlDbType.NVarChar).Value = InputValues.Associationcode;
                    sqlcmd.Parameters.Add("@USERREFCODE", SqlDbType.NVarChar).Value = InputValues.Userreferencecode;
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds1 = new DataSet();
                    da.Fill(ds1);
                    sqlcon.Close();
                    // ds1 was created above and is filled in place, so this branch is always
                    // taken. Success is therefore decided only by whether an exception is thrown.
                    if (ds1 != null)
                    {
                        // Tables 0 to 2 fill the game, team and player lists in row order, one
                        // entry per row with code and name, and no blank entry is added.
                        foreach (DataRow dr in ds1.Tables[0].Rows)
                        {
                            ALRILIX.DataContract.WorkLoad objData = new ALRILIX.DataContract.WorkLoad();
                            objData.Game = dr["GAME"].ToString();
                            objData.GameName = dr["GAMENAME"].ToString();
                            objResult.lstGame.Add(objData);
                        }
                        foreach (DataRow dr in ds1.Tables[1].Rows)
                        {
                            ALRILIX.DataContract.WorkLoad objData = new ALRILIX.DataContract.WorkLoad();
                            objData.Team = dr["TEAM"].ToString();
                            objData.TeamName = dr["TEAMNAME"].ToString();
                            objResult.lstTeam.Add(objData);
                        }
                        foreach (DataRow dr in ds1.Tables[2].Rows)
                        {
                            ALRILIX.DataContract.WorkLoad objData = new ALRILIX.DataContract.WorkLoad();
                            objData.Player = dr["PLAYER"].ToString();
                            objData.PlayerName = dr["PLAYERNAME"].ToString();
                            objResult.lstPlayer.Add(objData);
                        }

                        // The sleep, fatigue, muscle and stress options in tables 3 to 6 use the
                        // blank-first layout. Their positions start at 2 for the first real
                        // option, matching what WorkLoadPlayerDateFetch returns for the same
                        // scales.
                        int i = 0;
                        foreach (DataRow dr in ds1.Tables[3].Rows)
                        {
                            i++;
                            ALRILIX.DataContract.WorkLoad objData = new ALRILIX.DataContract.WorkLoad();
                            if (i == 1)
                            {
                                objData = new ALRILIX.DataContract.WorkLoad();
                                objData.value = i;
                                objData.legend = "";
                                objData.legendvalue = 0;
                                objData.label = "";
                                objResult.lstSleep.Add(objData);
                                i++;
                            }
                            objData = new ALRILIX.DataContract.WorkLoad();
                            objData.value = i;
                            objData.legend = dr["METASUBCODEDESCRIPTION"].ToString();
                            objData.legendvalue = int.Parse(dr["METASUBCODEVALUE"].ToString());
                            objData.label = "Sleep";
                            objResult.lstSleep.Add(objData);
                        }
                        i = 0;
                        foreach (DataRow dr in ds1.Tables[4].Rows)
                        {
                            i++;
                            ALRILIX.DataContract.WorkLoad objData = new ALRILIX.DataContract.WorkLoad();
                            if (i == 1)
                            {
                                objData = new ALRILIX.DataContract.WorkLoad();
                                objData.value = i;
                                objData.legend = "";
                                objData.legendvalue = 0;
                                objData.label = "";
                                objResult.lstFatigue.Add(objData);
                                i++;
                            }
                            objData = new ALRILIX.DataContract.WorkLoad();
                            objData.value = i;
                            objData.legend = dr["METASUBCODEDESCRIPTION"].ToString();
                            objData.legendvalue = int.Parse(dr["METASUBCODEVALUE"].ToString());
                            objData.label = "Fatigue";
                            objResult.lstFatigue.Add(objData);

                        }
                        i = 0;
                        foreach (DataRow dr in ds1.Tables[5].Rows)
                        {
                            i++;
                            ALRILIX.DataContract.WorkLoad objData = new ALRILIX.DataContract.WorkLoad();
                            if (i == 1)
                            {
                                objData = new ALRILIX.DataContract.WorkLoad();
                                objData.value = i;
                                objData.legend = "";
                                objData.legendvalue = 0;
                                objData.label = "";
                                objResult.lstMuscle.Add(objData);
                                i++;
                            }
                            objData = new ALRILIX.DataContract.WorkLoad();
                            objData.value = i;
                            objData.legend = dr["METASUBCODEDESCRIPTION"].ToString();
                            objData.legendvalue = int.Parse(dr["METASUBCODEVALUE"].ToString());
                            objData.label = "Muscle";
                            objResult.lstMuscle.Add(objData);
                        }
                        i = 0;
                        foreach (DataRow dr in ds1.Tables[6].Rows)
                        {
                            i++;
                            ALRILIX.DataContract.WorkLoad objData = new ALRILIX.DataContract.WorkLoad();
                            if (i == 1)
                            {
                                objData = new ALRILIX.DataContract.WorkLoad();
                                objData.value = i;
                                objData.legend = "";
                                objData.legendvalue = 0;
                                objData.label = "";
                                objResult.lstStress.Add(objData);
                                i++;
                            }
                            objData = new ALRILIX.DataContract.WorkLoad();
                            objData.value = i;
                            objData.legend = dr["METASUBCODEDESCRIPTION"].ToString();
                            objData.legendvalue = int.Parse(dr["METASUBCODEVALUE"].ToString());
                            objData.label = "Stress";
                            objResult.lstStress.Add(objData);
                        }
                        i = 0;
                        // Activity types in table 7 get no blank entry and no position value. Each
                        // entry keeps the sub-code as Activity and the description as both
                        // ActivityName and label.
                        foreach (DataRow dr in ds1.Tables[7].Rows)
                        {
                            i++;
                            ALRILIX.DataContract.WorkLoad objData = new ALRILIX.DataContract.WorkLoad();
                            objData = new ALRILIX.DataContract.WorkLoad();
                            objData.Activity = dr["METASUBCODE"].ToString();
                            objData.ActivityName = dr["METASUBCODEDESCRIPTION"].ToString();
                            // legendvalue is fixed at 0 for activity types, because no numeric
                            // column is read from this table.
                            objData.legendvalue = 0;
                            objData.label = dr["METASUBCODEDESCRIPTION"].ToString();
                            objResult.lstActivityType.Add(objData);
                        }
                        i = 0;
                        // The RPE options in table 8 use the blank-first layout with decimal
                        // legend values, as in the player-date method, where the same options come
                        // from table 10.
                        foreach (DataRow dr in ds1.Tables[8].Rows)
                        {
                            i++;
                            ALRILIX.DataContract.WorkLoad objData = new ALRILIX.DataContract.WorkLoad();
                            if (i == 1)
                            {
                                objData = new ALRILIX.DataContract.WorkLoad();
                                objData.value = i;
                                objData.legend = "";
                                objData.legendvalue = 0;
                                objData.label = "";
                                objResult.lstRPE.Add(objData);
                                i++;
                            }
                            objData = new ALRILIX.DataContract.WorkLoad();
                            objData.value = i;
                            objData.legend = dr["METASUBCODEDESCRIPTION"].ToString();
                            objData.legendvalue = Convert.ToDecimal(dr["METASUBCODEVALUE"].ToString());
                            objData.label = dr["METASUBCODEDESCRIPTION"].ToString();
                            objResult.lstRPE.Add(objData);

                        }

                        // Ten empty training rows are added whatever the database returned, so the
                        // client receives a fixed grid of rows numbered "1" to "10" to fill in.
                        for (int j = 0; j < 10; j++)
                        {
                            ALRILIX.DataContract.TrainingsLoad objData = new ALRILIX.DataContract.TrainingsLoad();
                            objData.Activity = "";
                            objData.Time = "";
                            objData.RPE = "";
                            objData.label = "";
                            objData.value = 0;
                            objData.Row = (j + 1).ToString();
                            objResult.lstTrainingsLoad.Add(objData);

                        }
                        // Status and Message are set only after every table has been read. An
                        // exception before this point leaves Status at its default value until the
                        // catch block sets it to false.
                        objResult.Status = true;
                        objResult.Message = "Success";

                    }

                }
            }
            catch (Exception ex)
            {
                objResult.Status = false;
                objResult.Message = ex.Message.ToString();
            }
            return CommonUtils.WriteJson(objResult);
        }
        /// <summary>
        /// Returns the teams and players for the chosen game. Unlike the other methods, it creates
        /// only lstTeam and lstPlayer, so every other list is serialized as it is left in a new
        /// WorkLoad.
        /// </summary>
        public Stream WorkLoadGameChange(ALRILIX.DataContract.WorkLoad InputValues)
        {
            ALRILIX.DataContract.WorkLoad objResult = new DataContract.WorkLoad();
            objResult.lstTeam = new List<ALRILIX.DataContract.WorkLoad>();
            objResult.lstPlayer = new List<ALRILIX.DataContract.WorkLoad>();
            try
            {
                using (SqlConnection sqlcon = new SqlConnection(Connectionstring))
                {
                    // The procedure name is spelled exactly as the database object is called, and
                    // any rename has to match it character for character.
                    SqlCommand sqlcmd = new SqlCommand("AGAPT_WORLOAD_GAMECHANGE", sqlcon);
                    SqlDataAdapter da = new SqlDataAdapter(sqlcmd);
                    sqlcon.Open();
                    sqlcmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                    sqlcmd.Parameters.Add("@ASSOCIATIONCODE", SqlDbType.NVarChar).Value = InputValues.Associationcode;
                    // Only the game code goes through ConvertNulltoEmpty. The client, association
                    // and user reference values are passed to the parameters unchanged.
                    sqlcmd.Parameters.Add("@GAMECODE", SqlDbType.NVarChar).Value = ConvertNulltoEmpty(InputValues.Game);
                    sqlcmd.Parameters.Add("@USERREFCODE", SqlDbType.NVarChar).Value = InputValues.Userreferencecode;
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds1 = new DataSet();
                    da.Fill(ds1);
                    sqlcon.Close();
                    // As in WorkLoadFetch, this test is always true because ds1 is created
                    // locally, so Status true depends only on not throwing.
                    if (ds1 != null)
                    {
                        //Team
                        foreach (DataRow dr in ds1.Tables[0].Rows)
                        {
                            ALRILIX.DataContract.WorkLoad objData = new ALRILIX.DataContract.WorkLoad();
                            objData.Team = dr["TEAM"].ToString();
                            // The team code is copied into Team, Teamcode and TeamCode, and the
                            // name into TeamName and Teamname, so that clients reading any of
                            // these property names get the same value.
                            objData.Teamcode = dr["TEAM"].ToString();
                            objData.TeamCode = dr["TEAM"].ToString();
                            objData.TeamName = dr["TEAMNAME"].ToString();
                            objData.Teamname = dr["TEAMNAME"].ToString();
                            objResult.lstTeam.Add(objData);
                        }
                        foreach (DataRow dr in ds1.Tables[1].Rows)
                        {
                            ALRILIX.DataContract.WorkLoad objData = new ALRILIX.DataContract.WorkLoad();
                            objData.Player = dr["PLAYER"].ToString();
                            // The player code is set both as Player and as PlayerCode, alongside
                            // PlayerName, for the same reason as the team fields above.
                            objData.PlayerCode = dr["PLAYER"].ToString();
                            objData.PlayerName = dr["PLAYERNAME"].ToString();
                            objResult.lstPlayer.Add(objData);
                        }
                        objResult.Status = true;
                        objResult.Message = "Success";
                    }
                }
            }
            catch (Exception ex)
            {
                objResult.Status = false;
                objResult.Message = ex.Message.ToString();
            }
            return CommonUtils.WriteJson(objResult);
        }
        /// <summary>
        /// Returns the players for the chosen game and team. Only lstPlayer is created, so the team
        /// and game lists in the response are not filled by this call.
        /// </summary>
        public Stream WorkLoadTeamChange(ALRILIX.DataContract.WorkLoad InputValues)
        {
            ALRILIX.DataContract.WorkLoad objResult = new DataContract.WorkLoad();
            objResult.lstPlayer = new List<ALRILIX.DataContract.WorkLoad>();
            try
            {
                using (SqlConnection sqlcon = new SqlConnection(Connectionstring))
                {
                    SqlCommand sqlcmd = new SqlCommand("AGAPT_WORLOAD_TEAMCHANGE", sqlcon);
                    SqlDataAdapter da = new SqlDataAdapter(sqlcmd);
                    sqlcon.Open();

                    // A placeholder "Select" for game or team is turned into an empty string
                    // before the parameters are built. The comparison is exact and case-sensitive.
                    // It also overwrites the caller's InputValues object, so later use of that
                    // object sees the empty values.
                    if (InputValues.Game == "Select") InputValues.Game = "";
                    if (InputValues.Team == "Select") InputValues.Team = "";

                    sqlcmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                    sqlcmd.Parameters.Add("@ASSOCIATIONCODE", SqlDbType.NVarChar).Value = InputValues.Associationcode;
                    // After the placeholder check, both codes pass through ConvertNulltoEmpty. No
                    // user reference parameter is sent, unlike in the game-change call.
                    sqlcmd.Parameters.Add("@GAMECODE", SqlDbType.NVarChar).Value = ConvertNulltoEmpty(InputValues.Game);
                    sqlcmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = ConvertNulltoEmpty(InputValues.Team);
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds1 = new DataSet();
                    da.Fill(ds1);
                    sqlcon.Close();
                    // The player list is filled from table 0, with the same Player, PlayerCode and
                    // PlayerName triple that WorkLoadGameChange produces.
                    if (ds1 != null)
                    {
                        foreach (DataRow dr in ds1.Tables[0].Rows)
                        {
                            ALRILIX.DataContract.WorkLoad objData = new ALRILIX.DataContract.WorkLoad();
                            objData.Player = dr["PLAYER"].ToString();
                            objData.PlayerCode = dr["PLAYER"].ToString();
                            objData.PlayerName = dr["PLAYERNAME"].ToString();
                            objResult.lstPlayer.Add(objData);
                        }
                        objResult.Status = true;
                        objResult.Message = "Success";
                    }
                }
            }
            catch (Exception ex)
            {
                objResult.Status = false;
                objResult.Message = ex.Message.ToString();
            }
            // The response is serialized on both paths. After an exception, lstPlayer may hold
            // only some of the rows, and the error is in Message.
            return CommonUtils.WriteJson(objResult);
        }
        #endregion
    }
}
