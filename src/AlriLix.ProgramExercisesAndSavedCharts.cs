/*
 * Reads and writes exercise data for players and programs, and saves and reloads single-player and
 * multi-player chart settings, by calling one SQL Server stored procedure per request or per list
 * item. Each method builds a new response object and either fills its lists from the result tables
 * the procedure returns or sends the request's list items one call at a time. The response is then
 * serialized into a Stream by CommonUtils.WriteJson. Every call opens its own connection from
 * Connectionstring inside a using block, and exceptions pass back to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Data;
using System.Web.Configuration;
using ALRILIX.DataContract;
using System.IO.Compression;
using System.Net.Mail;
using System.Dynamic;
using System.Web.Script.Serialization;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        //For Players
        public Stream OPENPLAYEREXERCISEDETAILS(Excercises_DC Excercise)
        {
            // The response's three lists are created up front, so they are empty rather than null
            // when a result table has no rows.
            Excercises_DC objExcercise_DC = new Excercises_DC();

            objExcercise_DC.lstExcercise_Details = new List<Excercise_Details>();
            objExcercise_DC.lstExcercise_filedetails = new List<Excercise_filedetails>();
            objExcercise_DC.lstExcercise_Parameters = new List<Excercise_parameters>();
            try
            {
                using (SqlConnection objcon = new SqlConnection(Connectionstring))
                {

                    SqlCommand cmd = new SqlCommand("AGAPT_EXCERCISEDETAILS_PLAYER_FETCH", objcon);

                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Excercise.Clientcode;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Excercise.UserCode;
                    cmd.Parameters.Add("@EXCERCISECODE", SqlDbType.NVarChar).Value = Excercise.ExcerciseCode;
                    cmd.Parameters.Add("@PROGRAMCODE", SqlDbType.NVarChar).Value = Excercise.ProgramCode;
                    cmd.Parameters.Add("@USERREFERENCECODE", SqlDbType.NVarChar).Value = Excercise.UserReferenceCode;
                    // Convert.ToInt32 turns a null OrderNo into 0 and throws FormatException on
                    // non-numeric text, before the procedure is reached.
                    cmd.Parameters.Add("@ORDERNO", SqlDbType.Int).Value = Convert.ToInt32(Excercise.OrderNo);

                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    // A CommandTimeout of 0 removes the time limit, so the call waits for the
                    // procedure to finish however long it runs.
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();

                    // Fill opens and closes the still-closed connection by itself and adds the
                    // procedure's result sets to ds.Tables in the order they are returned.
                    da.Fill(ds);

                    // ds is always non-null here because it is constructed above. The procedure
                    // must return at least three result sets, or indexing Tables[1] or Tables[2]
                    // throws.
                    if (ds != null)
                    {
                        // The first result set gives one Excercise_Details per row. ToString turns
                        // a DBNull column into an empty string instead of failing.
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            Excercise_Details objExcercise_Details = new Excercise_Details();
                            objExcercise_Details.ExcerciseCode = dr["EXCERCISECODE"].ToString();
                            objExcercise_Details.ExcerciseName = dr["EXCERCISENAME"].ToString();
                            objExcercise_Details.Instruction = dr["INSTRUCTION"].ToString();
                            objExcercise_DC.lstExcercise_Details.Add(objExcercise_Details);
                        }

                        // The second result set lists the exercise's files as type and path pairs.
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            Excercise_filedetails objExcercise_filedetails = new Excercise_filedetails();
                            objExcercise_filedetails.FileType = dr["FILETYPE"].ToString();
                            objExcercise_filedetails.FilePath = dr["FILEPATH"].ToString();
                            objExcercise_DC.lstExcercise_filedetails.Add(objExcercise_filedetails);
                        }

                        // The third result set holds the parameters, each with a target value and
                        // an actual value.
                        foreach (DataRow dr in ds.Tables[2].Rows)
                        {
                            Excercise_parameters objExcercise_parameters = new Excercise_parameters();
                            objExcercise_parameters.ParameterCode = dr["PARAMETERCODE"].ToString();
                            objExcercise_parameters.ParameterName = dr["PARAMETERNAME"].ToString();
                            // The values are parsed from text with the current culture, so a
                            // DBNull column (an empty string) throws FormatException and the whole
                            // fetch fails.
                            objExcercise_parameters.value = Convert.ToDecimal(dr["VALUE"].ToString());
                            objExcercise_parameters.ActualValue = Convert.ToDecimal(dr["ACTUALVALUE"].ToString());
                            objExcercise_DC.lstExcercise_Parameters.Add(objExcercise_parameters);
                        }
                    }
                }

                return CommonUtils.WriteJson(objExcercise_DC);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Saves a player's value and actual value for each exercise parameter, with one procedure
        /// call per item. The response has empty detail and file lists, and its parameter list is
        /// never assigned.
        /// </summary>
        public Stream SAVEPLAYEREXCERCISEDETAILS(Excercises_DC Excercise)
        {
            Excercises_DC objExcercise_DC = new Excercises_DC();

            objExcercise_DC.lstExcercise_Details = new List<Excercise_Details>();
            objExcercise_DC.lstExcercise_filedetails = new List<Excercise_filedetails>();
            try
            {
                int mypos = 0;
                // lstExcercise_Parameters must be non-null. Each item uses its own connection and
                // there is no enclosing transaction, so items saved before a failing item stay
                // saved.
                for (int i = 0; i < Excercise.lstExcercise_Parameters.Count; i++)
                {
                    try
                    {
                        using (SqlConnection objcon = new SqlConnection(Connectionstring))
                        {
                            SqlCommand cmd = new SqlCommand("AGAPT_EXCERCISEPARAMETERS_PLAYERS_SAVE", objcon);

                            cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Excercise.Clientcode;
                            cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Excercise.UserCode;
                            cmd.Parameters.Add("@PROGRAMCODE", SqlDbType.NVarChar).Value = Excercise.ProgramCode;
                            cmd.Parameters.Add("@EXCERCISECODE", SqlDbType.NVarChar).Value = Excercise.ExcerciseCode;
                            // The exercise, program, order and user reference fields are repeated
                            // unchanged in every call, and only the parameter fields vary from
                            // item to item.
                            cmd.Parameters.Add("@EXORDERNO", SqlDbType.Int).Value = Convert.ToInt32(Excercise.OrderNo);
                            cmd.Parameters.Add("@PARAMETERCODE", SqlDbType.NVarChar).Value = Excercise.lstExcercise_Parameters[i].ParameterCode;
                            // Both values are sent as SqlDbType.Decimal after Convert.ToDecimal.
                            cmd.Parameters.Add("@PARAMETERVALUE", SqlDbType.Decimal).Value = Convert.ToDecimal(Excercise.lstExcercise_Parameters[i].value);
                            cmd.Parameters.Add("@PARAMETERACTUALVALUE", SqlDbType.Decimal).Value = Convert.ToDecimal(Excercise.lstExcercise_Parameters[i].ActualValue);
                            cmd.Parameters.Add("@USERREFERENCECODE", SqlDbType.NVarChar).Value = Excercise.UserReferenceCode;
                            cmd.CommandType = CommandType.StoredProcedure;
                            // An explicit Open is needed here because ExecuteNonQuery, unlike
                            // Fill, does not open the connection itself.
                            objcon.Open();
                            cmd.ExecuteNonQuery();
                            mypos = mypos + 1;
                        }
                    }
                    catch (Exception ex) { throw; }
                }
                return CommonUtils.WriteJson(objExcercise_DC);
            }
            catch (Exception ex)
            {
                ;
                throw ex;
            }
        }

        //For Programs
        public Stream GETPROGEXCERCISEDETAILS(Excercises_DC Excercise)
        {
            // This is the program-level counterpart of the player fetch. It reads the same three
            // result sets, but each parameter carries only its target value, and no program or
            // user reference code is sent.
            Excercises_DC objExcercise_DC = new Excercises_DC();

            objExcercise_DC.lstExcercise_Details = new List<Excercise_Details>();
            objExcercise_DC.lstExcercise_filedetails = new List<Excercise_filedetails>();
            objExcercise_DC.lstExcercise_Parameters = new List<Excercise_parameters>();

            try
            {
                using (SqlConnection objcon = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_EXCERCISEPROGDETAILS_FETCH", objcon);

                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Excercise.Clientcode;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Excercise.UserCode;
                    cmd.Parameters.Add("@EXCERCISECODE", SqlDbType.NVarChar).Value = Excercise.ExcerciseCode;
                    // OrderNo is bound as NVarChar without conversion here, whereas the player
                    // fetch converts it to int first.
                    cmd.Parameters.Add("@ORDERNO", SqlDbType.NVarChar).Value = Excercise.OrderNo;

                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();

                    da.Fill(ds);

                    if (ds != null)
                    {
                        // Exercise code, name and instruction are read per row, as in the player
                        // fetch.
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            Excercise_Details objExcercise_Details = new Excercise_Details();
                            objExcercise_Details.ExcerciseCode = dr["EXCERCISECODE"].ToString();
                            objExcercise_Details.ExcerciseName = dr["EXCERCISENAME"].ToString();
                            objExcercise_Details.Instruction = dr["INSTRUCTION"].ToString();
                            objExcercise_DC.lstExcercise_Details.Add(objExcercise_Details);
                        }

                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            Excercise_filedetails objExcercise_filedetails = new Excercise_filedetails();
                            objExcercise_filedetails.FileType = dr["FILETYPE"].ToString();
                            objExcercise_filedetails.FilePath = dr["FILEPATH"].ToString();
                            objExcercise_DC.lstExcercise_filedetails.Add(objExcercise_filedetails);
                        }

                        foreach (DataRow dr in ds.Tables[2].Rows)
                        {
                            Excercise_parameters objExcercise_parameters = new Excercise_parameters();
                            objExcercise_parameters.ParameterCode = dr["PARAMETERCODE"].ToString();
                            objExcercise_parameters.ParameterName = dr["PARAMETERNAME"].ToString();
                            // ACTUALVALUE is not read for programs, so ActualValue keeps its
                            // default. VALUE is parsed with the current culture and throws on an
                            // empty or DBNull value.
                            objExcercise_parameters.value = Convert.ToDecimal(dr["VALUE"].ToString());
                            objExcercise_DC.lstExcercise_Parameters.Add(objExcercise_parameters);
                        }
                    }

                }
                return CommonUtils.WriteJson(objExcercise_DC);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Saves an exercise under a program in three stages: the exercise header, then each
        /// parameter, then each file. Every stage makes its own procedure call or calls.
        /// </summary>
        public Stream SAVEPROGEXCERCISEDETAILS(Excercises_DC Excercise)
        {
            Excercises_DC objExcercise_DC = new Excercises_DC();

            objExcercise_DC.lstExcercise_Details = new List<Excercise_Details>();
            objExcercise_DC.lstExcercise_filedetails = new List<Excercise_filedetails>();
            try
            {
                using (SqlConnection objcon = new SqlConnection(Connectionstring))
                {
                    // The header procedure runs through Fill, so it runs before any parameter or
                    // file call below.
                    SqlCommand cmd = new SqlCommand("AGAPT_EXCERCISEFORPROGRAM_SAVE", objcon);

                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Excercise.Clientcode;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Excercise.UserCode;
                    cmd.Parameters.Add("@EXCERCISECODE", SqlDbType.NVarChar).Value = Excercise.ExcerciseCode;
                    cmd.Parameters.Add("@EXCERCISENAME", SqlDbType.NVarChar).Value = Excercise.ExcerciseName;
                    // The header call converts OrderNo to int, while the parameter and file calls
                    // below bind OrderNo directly as @EXORDERNO.
                    cmd.Parameters.Add("@ORDERNO", SqlDbType.Int).Value = Convert.ToInt32(Excercise.OrderNo);
                    cmd.Parameters.Add("@PROGRAMCODE", SqlDbType.NVarChar).Value = Excercise.ProgramCode;
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();

                    da.Fill(ds);
                    // mypos is the zero-based position of each parameter in the request list and
                    // is sent as @COUNT.
                    int mypos = 0;
                    //Parameters Save
                    for (int i = 0; i < Excercise.lstExcercise_Parameters.Count; i++)
                    {
                        try
                        {
                            // Each parameter gets a new connection objcon1, separate from the
                            // outer objcon. The calls are not grouped in a transaction, so a
                            // failure part-way leaves the earlier rows saved.
                            using (SqlConnection objcon1 = new SqlConnection(Connectionstring))
                            {
                                SqlCommand cmd1 = new SqlCommand("AGAPT_EXCERCISE_PROGPARAMETERS_SAVE", objcon1);

                                cmd1.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Excercise.Clientcode;
                                cmd1.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Excercise.UserCode;
                                cmd1.Parameters.Add("@EXCERCISECODE", SqlDbType.NVarChar).Value = Excercise.ExcerciseCode;
                                cmd1.Parameters.Add("@PROGRAMCODE", SqlDbType.NVarChar).Value = Excercise.ProgramCode;
                                cmd1.Parameters.Add("@PARAMETERCODE", SqlDbType.NVarChar).Value = Excercise.lstExcercise_Parameters[i].ParameterCode;
                                cmd1.Parameters.Add("@PARAMETERNAME", SqlDbType.NVarChar).Value = Excercise.lstExcercise_Parameters[i].ParameterName;
                                // The parameter value is sent as NVarChar here, whereas the player
                                // save sends decimals.
                                cmd1.Parameters.Add("@PARAMETERVALUE", SqlDbType.NVarChar).Value = Excercise.lstExcercise_Parameters[i].value;
                                // For example, three parameters are sent with @COUNT values 0, 1
                                // and 2 in list order. mypos rises only after ExecuteNonQuery
                                // succeeds.
                                cmd1.Parameters.Add("@COUNT", SqlDbType.Int).Value = mypos;
                                cmd1.Parameters.Add("@EXORDERNO", SqlDbType.Int).Value = Excercise.OrderNo;
                                cmd1.CommandType = CommandType.StoredProcedure;
                                objcon1.Open();
                                cmd1.ExecuteNonQuery();
                                mypos = mypos + 1;
                            }
                        }
                        catch (Exception ex) { throw; }
                    }





                    // mypos1 is the zero-based position of each file, sent as @COUNT in the same
                    // way as for parameters.
                    int mypos1 = 0;
                    for (int i = 0; i < Excercise.lstExcercise_filedetails.Count; i++)
                    {
                        try
                        {

                            using (SqlConnection objcon1 = new SqlConnection(Connectionstring))
                            {
                                // FilePath must be non-null and at least four characters long. A
                                // shorter path makes the Substring below throw
                                // ArgumentOutOfRangeException.
                                int length = Excercise.lstExcercise_filedetails[i].FilePath.Length;
                                SqlCommand cmd1 = new SqlCommand("AGAPT_EXCERCISE_PROGFILES_SAVE", objcon1);

                                cmd1.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Excercise.Clientcode;
                                cmd1.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Excercise.UserCode;
                                cmd1.Parameters.Add("@EXCERCISECODE", SqlDbType.NVarChar).Value = Excercise.ExcerciseCode;
                                cmd1.Parameters.Add("@PROGRAMCODE", SqlDbType.NVarChar).Value = Excercise.ProgramCode;
                                cmd1.Parameters.Add("@FILEPATH", SqlDbType.NVarChar).Value = Excercise.lstExcercise_filedetails[i].FilePath;
                                // FILETYPE is the last four characters of the path. For example,
                                // "clips/run.mp4" has length 13, and Substring(9, 4) gives ".mp4".
                                // For "a.jpeg" (length 6), Substring(2, 4) gives "jpeg" with no
                                // dot.
                                cmd1.Parameters.Add("@FILETYPE", SqlDbType.NVarChar).Value = Excercise.lstExcercise_filedetails[i].FilePath.Substring(length - 4, 4);
                                cmd1.Parameters.Add("@COUNT", SqlDbType.Int).Value = mypos1;
                                cmd1.Parameters.Add("@EXORDERNO", SqlDbType.Int).Value = Excercise.OrderNo;
                                cmd1.CommandType = CommandType.StoredProcedure;
                                objcon1.Open();
                                cmd1.ExecuteNonQuery();
                            }
                            // mypos1 rises after the connection is disposed, and only when the
                            // call did not throw.
                            mypos1 = mypos1 + 1;
                        }
                        catch (Exception ex) { throw; }
                    }
                }
                // The response carries only the empty detail and file lists created at the start.
                return CommonUtils.WriteJson(objExcercise_DC);
            }
            catch (Exception ex)
            {
                ;
                throw ex;
            }
        }

        public Stream CLEARNEWPROGRAM(Excercises_DC Pram)
        {
            // Calls the program-clear procedure for the given client, user and program, and
            // returns its first returned value as Result.
            Excercises_DC objExcercise_DC = new Excercises_DC();
            objExcercise_DC.lstExcercise_Details = new List<Excercise_Details>();
            try
            {
                using (SqlConnection objcon = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_EXCERCISE_CLEARNEWPROGRAM", objcon);

                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Pram.UserCode;
                    cmd.Parameters.Add("@PROGRAMCODE", SqlDbType.NVarChar).Value = Pram.ProgramCode;
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    if (ds != null)
                    {
                        // The procedure must return at least one row, because Rows[0] throws
                        // IndexOutOfRangeException on an empty table. A DBNull value becomes an
                        // empty Result.
                        objExcercise_DC.Result = ds.Tables[0].Rows[0][0].ToString();
                    }
                }

                return CommonUtils.WriteJson(objExcercise_DC);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public Stream SAVESINGLEPLAYERCHART(SinglePlayer Pram)
        {
            // lstsingleplayerCharts is created but stays empty. Only lstPlayerCharts is filled
            // from the result.
            SinglePlayer objSinglePlayer = new SinglePlayer();
            objSinglePlayer.lstsingleplayerCharts = new List<SinglePlayer>();
            objSinglePlayer.lstPlayerCharts = new List<WorkLoad>();
            try
            {
                using (SqlConnection objcon = new SqlConnection(Connectionstring))
                {
                    // Saves one player's chart settings (game, team, player, date range, and the
                    // bar and line test codes), then returns the chart list from the procedure's
                    // first result set.
                    SqlCommand cmd = new SqlCommand("AGAPT_SAVE_SINGLEPLAYERCHARTS", objcon);

                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.ClientCode;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Pram.UserCode;
                    cmd.Parameters.Add("@GAMECODE", SqlDbType.NVarChar).Value = Pram.Game;
                    cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = Pram.Team;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Pram.Player;
                    // SqlDbType.Date keeps only the date part of FromDate and ToDate, and any time
                    // of day is dropped.
                    cmd.Parameters.Add("@FROMDATE", SqlDbType.Date).Value = Pram.FromDate;
                    cmd.Parameters.Add("@TODATE", SqlDbType.Date).Value = Pram.ToDate;
                    cmd.Parameters.Add("@BARTESTCODE", SqlDbType.NVarChar).Value = Pram.AssessmentTestTypeBarCode;
                    cmd.Parameters.Add("@LINETESTCODE", SqlDbType.NVarChar).Value = Pram.AssessmentTestTypeLineCode;

                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    // Each returned row becomes a WorkLoad with the chart code and chart name as
                    // strings.
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        WorkLoad objWokLoad = new WorkLoad();
                        objWokLoad.Chartcode = dr["CHARTCODE"].ToString();
                        objWokLoad.Chartname = dr["CHARTNAME"].ToString();
                        objSinglePlayer.lstPlayerCharts.Add(objWokLoad);
                    }
                }
                return CommonUtils.WriteJson(objSinglePlayer);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public Stream SHOWSAVEDCHART(SinglePlayer Pram)
        {
            // If the procedure returns no rows, this empty SinglePlayer is what gets serialized.
            SinglePlayer objSinglePlayer = new SinglePlayer();
            try
            {
                using (SqlConnection objcon = new SqlConnection(Connectionstring))
                {
                    // Loads one saved single-player chart's settings by chart code.
                    SqlCommand cmd = new SqlCommand("AGAPT_SHOW_SINGLEPLAYERCHARTS", objcon);

                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.ClientCode;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Pram.UserCode;
                    cmd.Parameters.Add("@CHARTCODE", SqlDbType.NVarChar).Value = Pram.ChartCode;

                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    // Each row replaces objSinglePlayer, so with several rows the last row's
                    // settings are returned.
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        objSinglePlayer = new SinglePlayer{Game =dr["GAMECODE"].ToString(),
                        Team =dr["TEAMCODE"].ToString(),Player =dr["PLAYERCODE"].ToString(),
                        Fromdate =Convert.ToDateTime(dr["FROMDATE"].ToString()),Todate = Convert.ToDateTime( dr["TODATE"].ToString()),
                        AssessmentTestTypeBarCode=dr["BARTESTCODE"].ToString(),AssessmentTestTypeLineCode=dr["LINETESTCODE"].ToString()
                        };
                    }
                }
                return CommonUtils.WriteJson(objSinglePlayer);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public Stream SAVEMULTIPLAYERCHART(SinglePlayer Pram)
        {
            // Saves one row per selected player under a shared chart group and returns the chart
            // list produced by the last call.
            SinglePlayer objSinglePlayer = new SinglePlayer();
            objSinglePlayer.lstsingleplayerCharts = new List<SinglePlayer>();
            try
            {
                // ID starts as "CHRT" for the first player. After each call it takes the group id
                // the procedure returns, so later players are saved under that same group.
                string ID="CHRT";
                // PlayerCodes must be non-null. When it is empty, no call is made and
                // lstPlayerCharts is never assigned here.
                foreach (string PlayerCode in Pram.PlayerCodes)
                {
                    using (SqlConnection objcon = new SqlConnection(Connectionstring))
                    {
                        SqlCommand cmd = new SqlCommand("AGAPT_SAVE_MULTIPLAYERCHARTS", objcon);

                        cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.ClientCode;
                        cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Pram.UserCode;
                        cmd.Parameters.Add("@GAMECODE", SqlDbType.NVarChar).Value = Pram.Game;
                        cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = Pram.Team;
                        cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = PlayerCode;
                        cmd.Parameters.Add("@FROMDATE", SqlDbType.Date).Value = Pram.FromDate;
                        cmd.Parameters.Add("@BARTESTCODE", SqlDbType.NVarChar).Value = Pram.AssessmentTestTypeBarCode;
                        cmd.Parameters.Add("@LINETESTCODE", SqlDbType.NVarChar).Value = Pram.AssessmentTestTypeLineCode;
                        // The group id passed in is either the initial "CHRT" or the value
                        // returned by the previous player's call.
                        cmd.Parameters.Add("@CHARTGROUPID", SqlDbType.NVarChar).Value = ID;

                        SqlDataAdapter da = new SqlDataAdapter(cmd);
                        cmd.CommandTimeout = 0;
                        cmd.CommandType = CommandType.StoredProcedure;
                        DataSet ds = new DataSet();
                        da.Fill(ds);
                        // The first result set must contain at least one row. An empty first cell
                        // keeps the previous ID instead of replacing it.
                        if (ds.Tables[0].Rows[0][0].ToString() != "")
                        {
                            ID = ds.Tables[0].Rows[0][0].ToString();
                        }
                        // The chart list is rebuilt on every loop pass, so only the second result
                        // set of the last player's call reaches the response.
                        objSinglePlayer.lstPlayerCharts = new List<WorkLoad>();
                        // Names are numbered from 1 by row position: rows one and two become
                        // "GROUP1" and "GROUP2", and no name column is read.
                        int mypos = 1;
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            WorkLoad objWokLoad = new WorkLoad();                            
                            objWokLoad.Chartcode = dr["CHARTCODE"].ToString();
                            objWokLoad.Chartname = "GROUP" + mypos;
                            objSinglePlayer.lstPlayerCharts.Add(objWokLoad);
                            mypos++;
                        }
                    }                    
                }
                return CommonUtils.WriteJson(objSinglePlayer);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public Stream SHOWSAVEDMULTIPLAYERCHART(SinglePlayer Pram)
        {
            // With no returned rows, this empty SinglePlayer is serialized and PlayerCodes is
            // never assigned.
            SinglePlayer objSinglePlayer = new SinglePlayer();
            List<string> lstPlayerCode = new List<string>();
            try
            {
                using (SqlConnection objcon = new SqlConnection(Connectionstring))
                {
                    // Reloads a saved multi-player chart by chart code. The settings shared by the
                    // group come from the rows, and the player list comes from every row.
                    SqlCommand cmd = new SqlCommand("AGAPT_SHOW_MULLTIPLAYERCHARTS", objcon);

                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.ClientCode;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Pram.UserCode;
                    cmd.Parameters.Add("@CHARTCODE", SqlDbType.NVarChar).Value = Pram.ChartCode;

                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    // Each row replaces objSinglePlayer, so the shared settings come from the last
                    // row. No end date is read for group charts.
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        objSinglePlayer = new SinglePlayer
                        {
                            Game = dr["GAMECODE"].ToString(),
                            Team = dr["TEAMCODE"].ToString(),                            
                            Fromdate = Convert.ToDateTime(dr["FROMDATE"].ToString()),                            
                            AssessmentTestTypeBarCode = dr["BARTESTCODE"].ToString(),
                            AssessmentTestTypeLineCode = dr["LINETESTCODE"].ToString()
                        };
                    }
                    // A second pass over the same rows collects every PLAYERCODE in row order into
                    // one list. This pass must run after the first, because the first pass
                    // replaces objSinglePlayer.
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        lstPlayerCode.Add(dr["PLAYERCODE"].ToString());
                        // Each row assigns the same list reference again, so after the loop
                        // PlayerCodes holds all the codes collected.
                        objSinglePlayer.PlayerCodes = lstPlayerCode;        
                    }
                }
                return CommonUtils.WriteJson(objSinglePlayer);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }

}
