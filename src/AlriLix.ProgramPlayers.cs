/*
 * Implements the IAlriLix program, program-player, media-upload and event-planner operations. Each
 * method builds a SqlConnection from Connectionstring, calls one stored procedure, maps the
 * returned tables by position into AndroidDataContract objects, and returns them as a JSON stream
 * through CommonUtils.WriteJson. The program and mapping methods catch every exception and report
 * it through Status and Message, while the upload and event methods rethrow. Only
 * UPDATEPROGRAMPLAYER groups its calls in a transaction; INSERTPROGRAMPLAYER runs each insert as a
 * separate statement. The methods share no state besides the connection string and app settings.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Web.Script.Serialization;
using System.Configuration;
using System.Web;
using System.IO;
using System.Data.SqlClient;
using HttpMultipartParser;
using System.Data;
using System.Web.UI;
using System.Net.Mail;
using System.Net.Http;
using System.Security.Cryptography;
using System.Xml.Schema;


namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        #region PROGRAM SECTION

        /// <summary>
        /// Runs AGAPT_PROGRAM_FETCH once and unpacks its five result sets by position: exercises,
        /// players, programs, a second program list exposed as ProgramPlayersOnly, and per-player
        /// program detail rows. On any exception only Status and Message are set, and none of the
        /// lists are attached to the reply.
        /// </summary>
        public Stream FETCHPROGRAM(AndroidDataContract.Program _Program)
        {

            AndroidDataContract.ProgramList _LIST = new AndroidDataContract.ProgramList();
            try
            {

                List<AndroidDataContract.Program> _PROGRAMLIST = new List<AndroidDataContract.Program>();
                List<AndroidDataContract.Program> _PROGRAMPLAYERBYPLAYERLIST = new List<AndroidDataContract.Program>();
                List<AndroidDataContract.ProgramPlayer> _PROGRAMPLAYERLIST = new List<AndroidDataContract.ProgramPlayer>();
                List<AndroidDataContract.ExerciseMaster> _EXERCISELIST = new List<AndroidDataContract.ExerciseMaster>();
                List<AndroidDataContract.Program> _PROGRAMDETAILS = new List<AndroidDataContract.Program>();
                // The connection is never opened here; SqlDataAdapter.Fill opens a closed
                // connection for the call and closes it again, and the using block disposes it
                // afterwards.
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_PROGRAM_FETCH", conn);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    // A CommandTimeout of 0 lets the procedure run with no time limit; the event
                    // methods further down do not set it and keep the default.
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _Program.ClientCode;
                    cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = _Program.Modulecode;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = _Program.CreatedBy;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    // Result sets are read by index, so the procedure must return at least five
                    // tables in this order; a missing table throws IndexOutOfRangeException, which
                    // the catch below turns into Status false.
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        AndroidDataContract.ExerciseMaster EXERCISE = new AndroidDataContract.ExerciseMaster();
                        EXERCISE.ExerciseCode = dr["EXERCISECODE"].ToString();
                        EXERCISE.Title = dr["TITLE"].ToString();
                        _EXERCISELIST.Add(EXERCISE);
                    }
                    foreach (DataRow dr in ds.Tables[1].Rows)
                    {
                        AndroidDataContract.ProgramPlayer _PROGRAMPLAYER = new AndroidDataContract.ProgramPlayer();
                        _PROGRAMPLAYER.PlayerCode = dr["PLAYERCODE"].ToString();
                        _PROGRAMPLAYER.PlayerName = dr["PLAYERNAME"].ToString();
                        _PROGRAMPLAYERLIST.Add(_PROGRAMPLAYER);
                    }
                    foreach (DataRow dr in ds.Tables[2].Rows)
                    {
                        AndroidDataContract.Program _PROGRAM = new AndroidDataContract.Program();
                        _PROGRAM.ClientCode = dr["CLIENTCODE"].ToString();
                        _PROGRAM.ProgramCode = dr["PROGRAMCODE"].ToString();
                        _PROGRAM.ProgramName = dr["PROGRAMNAME"].ToString();
                        _PROGRAMLIST.Add(_PROGRAM);
                    }
                    // Table 3 has the same columns as table 2 and maps the same way; it differs
                    // only in which list it fills.
                    foreach (DataRow dr in ds.Tables[3].Rows)
                    {
                        AndroidDataContract.Program _PROGRAM = new AndroidDataContract.Program();
                        _PROGRAM.ClientCode = dr["CLIENTCODE"].ToString();
                        _PROGRAM.ProgramCode = dr["PROGRAMCODE"].ToString();
                        _PROGRAM.ProgramName = dr["PROGRAMNAME"].ToString();
                        _PROGRAMPLAYERBYPLAYERLIST.Add(_PROGRAM);
                    }
                    // Table 4 is filtered here rather than in SQL: only rows whose PLAYERCODE
                    // equals the caller's Userreferencecode are kept, so a null or unmatched
                    // Userreferencecode yields an empty ProgramDetails.
                    foreach (DataRow dr in ds.Tables[4].Rows)
                    {
                        if (_Program.Userreferencecode == dr["PLAYERCODE"].ToString())
                        {
                            AndroidDataContract.Program _PROGRAM = new AndroidDataContract.Program();
                            _PROGRAM.ProgramCode = dr["PROGRAMCODE"].ToString();
                            _PROGRAM.ProgramName = dr["PROGRAMNAME"].ToString();
                            _PROGRAM.Exercisename = dr["EXERCISE"].ToString();
                            _PROGRAM.Instructions = dr["INSTRUCTIONS"].ToString();
                            // Media URLs join the PHOTO_PATH app setting, a slash and the stored
                            // relative path; with PHOTO_PATH "base" and PHOTOPATH "p/1.jpg" the
                            // result is "base/p/1.jpg", while an empty column still gives "base/".
                            // If the setting is absent, ToString on null throws and the whole
                            // fetch reports failure.
                            _PROGRAM.Photopath = ConfigurationManager.AppSettings["PHOTO_PATH"].ToString() + "/" + dr["PHOTOPATH"].ToString();
                            // The Name fields hold fixed thumbnail asset paths rather than file
                            // names, set only when the matching column is non-empty; a DBNull
                            // column converts to an empty string and gives "".
                            _PROGRAM.PhotoName = string.IsNullOrEmpty(dr["PHOTOPATH"].ToString()) ? "" : "assets/images/balls/photo-image.jpg";
                            _PROGRAM.Videopath = ConfigurationManager.AppSettings["PHOTO_PATH"].ToString() + "/" + dr["VIDEOPATH"].ToString();
                            _PROGRAM.VideoName = string.IsNullOrEmpty(dr["VIDEOPATH"].ToString()) ? "" : "assets/images/balls/video-image.jpg";
                            _PROGRAM.Documentpath = ConfigurationManager.AppSettings["PHOTO_PATH"].ToString() + "/" + dr["DOCUMENTPATH"].ToString();
                            _PROGRAM.DocumentName = string.IsNullOrEmpty(dr["DOCUMENTPATH"].ToString()) ? "" : "assets/images/balls/pdf-image.jpg";
                            _PROGRAM.Parametername = dr["PARAMETERNAME"].ToString();
                            _PROGRAM.Paramvalue = dr["PARAMVALUE"].ToString();
                            _PROGRAM.assignedby = dr["SENTBY"].ToString();
                            _PROGRAM.PlayerCode = dr["PLAYERCODE"].ToString();
                            _PROGRAMDETAILS.Add(_PROGRAM);
                        }
                    }
                    // Status is set inside the using block, and the lists are attached only after
                    // it; an exception while reading any table skips both steps.
                    _LIST.Status = true;
                }
                _LIST.ExerciseMasters = _EXERCISELIST;
                _LIST.ProgramPlayers = _PROGRAMPLAYERLIST;
                _LIST.ProgramPlayersOnly = _PROGRAMPLAYERBYPLAYERLIST;
                _LIST.Programs = _PROGRAMLIST;
                _LIST.ProgramDetails = _PROGRAMDETAILS;
            }
            catch (Exception Ex)
            {
                _LIST.Status = false;
                _LIST.Message = Ex.Message;
            }
            return CommonUtils.WriteJson(_LIST);

        }

        /// <summary>
        /// Loads one program for editing from AGAPT_PROGRAM_EDIT, where each row of table 0 is one
        /// exercise of that program. The serialized response is the bare program list, not the
        /// ProgramList wrapper, so Status and Message are not sent; on failure the list is empty.
        /// </summary>
        public Stream EDITPROGRAM(AndroidDataContract.Program _Program)
        {
            AndroidDataContract.ProgramList _LIST = new AndroidDataContract.ProgramList();
            List<string> _EXERCISECODES = new List<string>();
            List<AndroidDataContract.Program> _PROGRAMLIST = new List<AndroidDataContract.Program>();
            try
            {

                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_PROGRAM_EDIT", conn);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@PROGRAMCODE", SqlDbType.NVarChar).Value = _Program.ProgramCode;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _Program.ClientCode;
                    cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = _Program.Modulecode;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = _Program.CreatedBy;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    AndroidDataContract.Program _PROGRAM = new AndroidDataContract.Program();
                    // Header fields come from the first row only; an empty result makes Rows[0]
                    // throw, which leaves _PROGRAMLIST empty.
                    _PROGRAM.ClientCode = ds.Tables[0].Rows[0]["CLIENTCODE"].ToString();
                    _PROGRAM.ProgramCode = ds.Tables[0].Rows[0]["PROGRAMCODE"].ToString();
                    _PROGRAM.ProgramName = ds.Tables[0].Rows[0]["PROGRAMNAME"].ToString();
                    _PROGRAM.Title = ds.Tables[0].Rows[0]["TITLE"].ToString();
                    // Each row adds its EXERCISECODE to one shared list, and the property is
                    // re-pointed at that same list on every pass; three rows with E1, E2, E3 give
                    // ExerciseCodes [E1, E2, E3].
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        _EXERCISECODES.Add(dr["EXERCISECODE"].ToString());
                        _PROGRAM.ExerciseCodes = _EXERCISECODES;
                    }
                    _PROGRAMLIST.Add(_PROGRAM);
                    _LIST.Status = true;
                }
                _LIST.Programs = _PROGRAMLIST;

            }
            catch (Exception ex)
            {
                _LIST.Status = false;
                _LIST.Message = ex.Message;
            }
            return CommonUtils.WriteJson(_PROGRAMLIST);
        }

        /// <summary>
        /// Returns the parameter name and value pairs for one program and player from
        /// AGAPT_PROGRAM_PARAMETERS, one Program object per row in ProgramDetails.
        /// </summary>
        public Stream FETCHPROGRAMPARAMETERS(AndroidDataContract.Program _Program)
        {

            AndroidDataContract.ProgramList _LIST = new AndroidDataContract.ProgramList();

            try
            {
                List<AndroidDataContract.Program> _PROGRAMDETAILSLIST = new List<AndroidDataContract.Program>();
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_PROGRAM_PARAMETERS", conn);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _Program.ClientCode;
                    cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = _Program.Modulecode;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = _Program.PlayerCode;
                    cmd.Parameters.Add("@PROGRAMCODE", SqlDbType.NVarChar).Value = _Program.ProgramCode;

                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        AndroidDataContract.Program _PROGRAMDETAILS = new AndroidDataContract.Program();
                        _PROGRAMDETAILS.ProgramCode = dr["PROGRAMCODE"].ToString();
                        _PROGRAMDETAILS.ProgramName = dr["PROGRAMNAME"].ToString();

                        _PROGRAMDETAILS.Parametername = dr["PARAMETERNAME"].ToString();
                        _PROGRAMDETAILS.Paramvalue = dr["PARAMVALUE"].ToString();

                        // PlayerCode is copied from the request, not read from the row, so every
                        // returned item echoes the caller's player code.
                        _PROGRAMDETAILS.PlayerCode = _Program.PlayerCode;
                        _PROGRAMDETAILSLIST.Add(_PROGRAMDETAILS);
                    }
                    _LIST.Status = true;
                }
                _LIST.ProgramDetails = _PROGRAMDETAILSLIST;
            }
            catch (Exception Ex)
            {
                _LIST.Status = false;
                _LIST.Message = Ex.Message;
            }
            return CommonUtils.WriteJson(_LIST);

        }

        /// <summary>
        /// Maps one program to each code in PlayerCodes by calling
        /// AGAPT_PROGRAMPLAYERMAPPING_INSERT once per player on the same connection, with no
        /// transaction; rows inserted before a failure stay in place.
        /// </summary>
        public Stream INSERTPROGRAMPLAYER(AndroidDataContract.Program _Program)
        {
            AndroidDataContract.ProgramList _LIST = new AndroidDataContract.ProgramList();
            try
            {
                List<AndroidDataContract.Program> _PROGRAMLIST = new List<AndroidDataContract.Program>();
                List<AndroidDataContract.Program> _PROGRAMPLAYERDETAILS = new List<AndroidDataContract.Program>();
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    // Status and Message are overwritten on every pass, so the response reflects
                    // only the last player's result: with codes A and B, where A fails and B
                    // succeeds, Status ends true. An empty PlayerCodes skips the loop and leaves
                    // Status at its initial value with no Message, and a null PlayerCodes throws
                    // into the catch.
                    for (int i = 0; i < _Program.PlayerCodes.Count; i++)
                    {
                        SqlCommand cmd = new SqlCommand("AGAPT_PROGRAMPLAYERMAPPING_INSERT", conn);
                        SqlDataAdapter da = new SqlDataAdapter(cmd);
                        cmd.CommandTimeout = 0;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _Program.ClientCode;
                        cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = _Program.Modulecode;
                        cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = _Program.PlayerCodes[i];
                        cmd.Parameters.Add("@PROGRAMCODE", SqlDbType.NVarChar).Value = _Program.ProgramCode;
                        cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = _Program.CreatedBy;
                        DataSet ds = new DataSet();
                        da.Fill(ds);
                        // Each call must return a first row with ERRORSTATUS and MESSAGE columns;
                        // the comparison is exact and case-sensitive, so only the text SUCCESS
                        // counts as success.
                        if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                        {
                            _LIST.Status = true;
                            _LIST.Message = ds.Tables[0].Rows[0]["MESSAGE"].ToString();
                        }
                        else
                        {
                            _LIST.Status = false;
                            _LIST.Message = ds.Tables[0].Rows[0]["MESSAGE"].ToString();
                        }
                    }

                }
                // Both lists attached here are never filled in this method.
                _LIST.Programs = _PROGRAMLIST;
                _LIST.ProgramPlayerDetails = _PROGRAMPLAYERDETAILS;
            }
            catch (Exception e)
            {
                _LIST.Status = false;
                _LIST.Message = e.Message;
            }
            return CommonUtils.WriteJson(_LIST);
        }

        /// <summary>
        /// Fetches program and player lists for one user from AGAPT_PROGRAMPLAYERMAPPING_FETCH;
        /// table 0 gives programs and table 1 gives players, and ProgramPlayerDetails is attached
        /// but never filled.
        /// </summary>
        public Stream FETCHPROGRAMPLAYER(AndroidDataContract.Program _Program)
        {
            AndroidDataContract.ProgramList _LIST = new AndroidDataContract.ProgramList();
            try
            {
                List<AndroidDataContract.Program> _PROGRAMLIST = new List<AndroidDataContract.Program>();
                List<AndroidDataContract.Program> _PROGRAMPLAYERDETAILS = new List<AndroidDataContract.Program>();
                List<AndroidDataContract.ProgramPlayer> _PROGRAMPLAYERLIST = new List<AndroidDataContract.ProgramPlayer>();
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_PROGRAMPLAYERMAPPING_FETCH", conn);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _Program.ClientCode;
                    cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = _Program.Modulecode;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = _Program.CreatedBy;
                    // Unlike FETCHPROGRAM, which filters by Userreferencecode in code, this method
                    // passes it to the procedure as @USERREFCODE.
                    cmd.Parameters.Add("@USERREFCODE", SqlDbType.NVarChar).Value = _Program.Userreferencecode;
                    DataSet ds = new DataSet();
                    da.Fill(ds);

                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        AndroidDataContract.Program _PROGRAM = new AndroidDataContract.Program();
                        _PROGRAM.ProgramCode = dr["PROGRAMCODE"].ToString();
                        _PROGRAM.ProgramName = dr["PROGRAMNAME"].ToString();
                        _PROGRAMLIST.Add(_PROGRAM);
                    }
                    foreach (DataRow dr in ds.Tables[1].Rows)
                    {
                        AndroidDataContract.ProgramPlayer _PROGRAMPLAYER = new AndroidDataContract.ProgramPlayer();
                        _PROGRAMPLAYER.PlayerCode = dr["PLAYERCODE"].ToString();
                        _PROGRAMPLAYER.PlayerName = dr["PLAYERNAME"].ToString();
                        _PROGRAMPLAYERLIST.Add(_PROGRAMPLAYER);
                    }
                    _LIST.Status = true;
                }
                _LIST.ProgramPlayers = _PROGRAMPLAYERLIST;
                _LIST.Programs = _PROGRAMLIST;
                _LIST.ProgramPlayerDetails = _PROGRAMPLAYERDETAILS;
            }
            catch (Exception e)
            {
                _LIST.Status = false;
                _LIST.Message = e.Message;
            }
            return CommonUtils.WriteJson(_LIST);

        }

        /// <summary>
        /// Returns the players currently mapped to one program from
        /// AGAPT_PROGRAMPLAYERMAPPING_EDIT, where each row of table 0 is one player. As in
        /// EDITPROGRAM, the bare program list is serialized, so a failure yields an empty list
        /// without a message.
        /// </summary>
        public Stream EDITPROGRAMPLAYER(AndroidDataContract.Program _Program)
        {
            AndroidDataContract.ProgramList _LIST = new AndroidDataContract.ProgramList();
            List<string> _PLAYERCODES = new List<string>();
            List<AndroidDataContract.Program> _PROGRAMLIST = new List<AndroidDataContract.Program>();
            try
            {

                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_PROGRAMPLAYERMAPPING_EDIT", conn);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@PROGRAMCODE", SqlDbType.NVarChar).Value = _Program.ProgramCode;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _Program.ClientCode;
                    cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = _Program.Modulecode;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = _Program.CreatedBy;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    AndroidDataContract.Program _PROGRAM = new AndroidDataContract.Program();
                    // The program header comes from the first row; no rows makes Rows[0] throw,
                    // and the catch leaves _PROGRAMLIST empty.
                    _PROGRAM.ClientCode = ds.Tables[0].Rows[0]["CLIENTCODE"].ToString();
                    _PROGRAM.ProgramCode = ds.Tables[0].Rows[0]["PROGRAMCODE"].ToString();
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // All PLAYERCODE values accumulate in one list, so the final PlayerCodes
                        // holds every mapped player in row order.
                        _PLAYERCODES.Add(dr["PLAYERCODE"].ToString());
                        _PROGRAM.PlayerCodes = _PLAYERCODES;
                    }

                    _PROGRAMLIST.Add(_PROGRAM);
                    _LIST.Status = true;
                }
                _LIST.Programs = _PROGRAMLIST;
            }
            catch (Exception ex)
            {
                _LIST.Status = false;
                _LIST.Message = ex.Message;
            }
            return CommonUtils.WriteJson(_PROGRAMLIST);
        }

        /// <summary>
        /// Replaces a program's player mapping. AGAPT_PROGRAMPLAYERMAPPINGUPDATE_DELETE runs first,
        /// then AGAPT_PROGRAMPLAYERMAPPING_INSERT runs once per player code, all inside one
        /// transaction so the delete and the inserts are committed together.
        /// </summary>
        public Stream UPDATEPROGRAMPLAYER(AndroidDataContract.Program _Program)
        {
            AndroidDataContract.ProgramList _LIST = new AndroidDataContract.ProgramList();
            try
            {
                List<AndroidDataContract.Program> _PROGRAMLIST = new List<AndroidDataContract.Program>();
                List<AndroidDataContract.Program> _PROGRAMPLAYERDETAILS = new List<AndroidDataContract.Program>();
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    // The connection is opened explicitly because BeginTransaction needs an open
                    // connection; Fill then leaves it open. Every command on it must be given
                    // tran, or SqlClient refuses to execute it.
                    conn.Open();
                    SqlTransaction tran = conn.BeginTransaction();
                    SqlCommand cmd = new SqlCommand("AGAPT_PROGRAMPLAYERMAPPINGUPDATE_DELETE", conn, tran);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _Program.ClientCode;
                    cmd.Parameters.Add("@PROGRAMCODE", SqlDbType.NVarChar).Value = _Program.ProgramCode;
                    cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = _Program.Modulecode;
                    DataSet ds = new DataSet();
                    // The delete's result set is filled but not inspected; only the insert results
                    // decide Status.
                    da.Fill(ds);
                    // An empty PlayerCodes still commits the delete, leaving the program with no
                    // players and Status at its initial value.
                    for (int i = 0; i < _Program.PlayerCodes.Count; i++)
                    {
                        SqlCommand cmd1 = new SqlCommand("AGAPT_PROGRAMPLAYERMAPPING_INSERT", conn, tran);
                        SqlDataAdapter da1 = new SqlDataAdapter(cmd1);
                        cmd1.CommandTimeout = 0;
                        cmd1.CommandType = CommandType.StoredProcedure;
                        cmd1.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _Program.ClientCode;
                        cmd1.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = _Program.Modulecode;
                        cmd1.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = _Program.PlayerCodes[i];
                        cmd1.Parameters.Add("@PROGRAMCODE", SqlDbType.NVarChar).Value = _Program.ProgramCode;
                        cmd1.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = _Program.CreatedBy;
                        DataSet ds1 = new DataSet();
                        da1.Fill(ds1);
                        // As in INSERTPROGRAMPLAYER, each row overwrites Status and Message, so
                        // the last player decides them; a non-SUCCESS row does not stop the loop
                        // or prevent the commit.
                        if (ds1.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                        {
                            _LIST.Status = true;
                            _LIST.Message = ds1.Tables[0].Rows[0]["MESSAGE"].ToString();
                        }
                        else
                        {
                            _LIST.Status = false;
                            _LIST.Message = ds1.Tables[0].Rows[0]["MESSAGE"].ToString();
                        }
                        _LIST.ProgramPlayerDetails = _PROGRAMPLAYERDETAILS;
                    }
                    // Commit is reached only if no exception occurs. If one is thrown earlier,
                    // tran is never committed and disposing the connection rolls it back, so
                    // neither the delete nor any insert persists.
                    tran.Commit();

                }
                _LIST.Programs = _PROGRAMLIST;
            }
            catch (Exception e)
            {
                _LIST.Status = false;
                _LIST.Message = e.Message;
            }
            return CommonUtils.WriteJson(_LIST);
        }

        /// <summary>
        /// Removes the player mappings for one program with a single call to
        /// AGAPT_PROGRAMPLAYERMAPPING_DELETE. The procedure's first row supplies ERRORSTATUS and
        /// MESSAGE, and the two lists attached to the reply are never filled.
        /// </summary>
        public Stream DELETEPROGRAMPLAYER(AndroidDataContract.Program _Program)
        {
            AndroidDataContract.ProgramList _LIST = new AndroidDataContract.ProgramList();
            List<AndroidDataContract.Program> _PROGRAMPLAYERLIST = new List<AndroidDataContract.Program>();
            try
            {

                List<AndroidDataContract.Program> _PROGRAMPLAYERPROGRAMLIST = new List<AndroidDataContract.Program>();
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_PROGRAMPLAYERMAPPING_DELETE", conn);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@PROGRAMCODE", SqlDbType.NVarChar).Value = _Program.ProgramCode;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _Program.ClientCode;
                    cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = _Program.Modulecode;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                    {
                        _LIST.Status = true;
                        _LIST.Message = ds.Tables[0].Rows[0]["MESSAGE"].ToString();
                    }
                    else
                    {
                        _LIST.Status = false;
                        _LIST.Message = ds.Tables[0].Rows[0]["MESSAGE"].ToString();
                    }
                }
                _LIST.Programs = _PROGRAMPLAYERPROGRAMLIST;
                _LIST.ProgramPlayerDetails = _PROGRAMPLAYERLIST;
            }
            catch (Exception e)
            {
                _LIST.Status = false;
                _LIST.Message = e.Message;
            }
            return CommonUtils.WriteJson(_LIST);
        }
        #endregion

        #region UPLOAD IMAGE VIDEO SECTION
        /// <summary>
        /// Reads a multipart form from the raw request stream and stores the video part, then the
        /// image part, each under a folder named by the exercise_code field.
        /// </summary>
        public Stream UPLOAD_PROGRAM_IMAGE_VIDEO(Stream videoImageStream)
        {
            AndroidDataContract.Error _ERROR = new AndroidDataContract.Error();
            _ERROR.Status = true;
            _ERROR.Message = "Success";
            try
            {
                MultipartFormDataParser parser = new MultipartFormDataParser(videoImageStream);
                // The video is stored before the image, so if storing it throws, the image is
                // never stored. An exercise_code of "EX1" gives the folders \exercise\video\EX1\
                // and \exercise\photo\EX1\.
                CommonUtils.storeFile(parser.GetParameterValue("video"), parser.GetParameterValue("video_file_name"), @"\exercise\video\" + parser.GetParameterValue("exercise_code") + @"\");
                CommonUtils.storeFile(parser.GetParameterValue("image"), parser.GetParameterValue("image_file_name"), @"\exercise\photo\" + parser.GetParameterValue("exercise_code") + @"\");
            }
            catch (Exception ex)
            {
                // These assignments are not returned: the exception is rethrown, so the caller
                // receives the exception instead of a JSON body.
                _ERROR.Status = false;
                _ERROR.Message = "Failed";
                throw ex;
            }
            return CommonUtils.WriteJson(_ERROR);
        }

        #endregion

        #region EVENT AND PARTICIPANT PLANNER
        /// <summary>
        /// Inserts one event through AGAPT_AND_INSERTEVENTDETAILS from plain string arguments and
        /// answers with an Error object; exceptions are rethrown rather than reported in JSON.
        /// </summary>
        public Stream INSERT_EVENT_DETAILS(string CLIENTCODE, string EVENTNAME, string STARTDATE, string ENDDATE, string STARTTIME, string ENDTIME,
            string EVENTTYPE,string EVENTSTATUS,string COMMENTS, string CREATEDBY)
        {
            try
            {
                using (SqlConnection _CONN = new SqlConnection(Connectionstring))
                {
                    SqlCommand _CMD = new SqlCommand("AGAPT_AND_INSERTEVENTDETAILS", _CONN);
                    SqlDataAdapter _ADAPT = new SqlDataAdapter(_CMD);
                    _CMD.CommandType = CommandType.StoredProcedure;
                    _CMD.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = CLIENTCODE;
                    _CMD.Parameters.Add("@EVENTNAME", SqlDbType.NVarChar).Value = EVENTNAME;
                    _CMD.Parameters.Add("@STARTDATE", SqlDbType.NVarChar).Value = STARTDATE;
                    // ENDDATE is bound as SmallDateTime, so SqlClient converts the string when the
                    // command executes; a string it cannot convert makes the call throw.
                    _CMD.Parameters.Add("@ENDDATE", SqlDbType.SmallDateTime).Value = ENDDATE;
                    _CMD.Parameters.Add("@STARTTIME", SqlDbType.NVarChar).Value = STARTTIME;
                    _CMD.Parameters.Add("@ENDTIME", SqlDbType.NVarChar).Value = ENDTIME;
                    _CMD.Parameters.Add("@EVENTTYPE", SqlDbType.NVarChar).Value = EVENTTYPE;
                    _CMD.Parameters.Add("@EVENTSTATUS", SqlDbType.NVarChar).Value = EVENTSTATUS;
                    _CMD.Parameters.Add("@COMMENTS", SqlDbType.NVarChar).Value = COMMENTS;
                    _CMD.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = CREATEDBY;

                    // Because the connection is opened first, Fill leaves it open; the using block
                    // closes it when the return leaves the block.
                    _CONN.Open();
                    DataSet _DS = new DataSet();
                    _ADAPT.Fill(_DS);
                    AndroidDataContract.Error _ERROR = new AndroidDataContract.Error();
                    // Success here is signalled by the text PSUCCESS; any other value, including
                    // SUCCESS, maps to Failed. An empty result makes Rows[0] throw, and the
                    // exception is rethrown.
                    if (_DS.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "PSUCCESS")
                    {
                        _ERROR.Status = true;
                        _ERROR.Message = "Success";
                    }
                    else
                    {
                        _ERROR.Status = false;
                        _ERROR.Message = "Failed";
                    }
                    return CommonUtils.WriteJson(_ERROR);
                }
            }
             catch (Exception e){ throw e; }
        }

    
        /// <summary>
        /// Loads the event-planner lookup lists from AGAPT_FETCH_EVENT_METADATA. Table 0 becomes
        /// ParticipantType, table 1 becomes EventTypes and table 2 becomes EventStatus, so the
        /// procedure must return them in that order; a missing table throws and is rethrown.
        /// </summary>
        public Stream FETCH_EVENT_METADATA()
        {
            try
            {
                using (SqlConnection _CONN = new SqlConnection(Connectionstring))
                {
                    SqlCommand _CMD = new SqlCommand("AGAPT_FETCH_EVENT_METADATA", _CONN);
                    SqlDataAdapter _ADAPT = new SqlDataAdapter(_CMD);
                    _CMD.CommandType = CommandType.StoredProcedure;

                    _CONN.Open();
                    DataSet _DS = new DataSet();
                    _ADAPT.Fill(_DS);
                    AndroidDataContract.EventAndParticipantPlanner _LIST = new AndroidDataContract.EventAndParticipantPlanner();
                    List<AndroidDataContract.MetaData> _PARTICIENTS = new List<AndroidDataContract.MetaData>() ;
                    for (int i = 0; i < _DS.Tables[0].Rows.Count; i++)
                    {
                        AndroidDataContract.MetaData _META = new AndroidDataContract.MetaData();
                        _META.MetaSubCode = _DS.Tables[0].Rows[i]["METASUBCODE"].ToString();
                        // The description column goes into MetaDataTypeCode and the code into
                        // MetaSubCode; the loops for the other two tables map their columns the
                        // same way.
                        _META.MetaDataTypeCode = _DS.Tables[0].Rows[i]["METASUBCODEDESCRIPTION"].ToString();
                        _PARTICIENTS.Add(_META);
                    }
                    _LIST.ParticipantType = _PARTICIENTS;
                    List<AndroidDataContract.MetaData> _TYPE = new List<AndroidDataContract.MetaData>();
                    for (int i = 0; i < _DS.Tables[1].Rows.Count; i++)
                    {
                        AndroidDataContract.MetaData _META = new AndroidDataContract.MetaData();
                        _META.MetaSubCode = _DS.Tables[1].Rows[i]["METASUBCODE"].ToString();
                        _META.MetaDataTypeCode = _DS.Tables[1].Rows[i]["METASUBCODEDESCRIPTION"].ToString();
                        _TYPE.Add(_META);
                    }
                    _LIST.EventTypes = _TYPE;

                    List<AndroidDataContract.MetaData> _STATUSES = new List<AndroidDataContract.MetaData>();
                    for (int i = 0; i < _DS.Tables[2].Rows.Count; i++)
                    {
                        AndroidDataContract.MetaData _META = new AndroidDataContract.MetaData();
                        _META.MetaSubCode = _DS.Tables[2].Rows[i]["METASUBCODE"].ToString();
                        _META.MetaDataTypeCode = _DS.Tables[2].Rows[i]["METASUBCODEDESCRIPTION"].ToString();
                        _STATUSES.Add(_META);
                    }
                    _LIST.EventStatus = _STATUSES;

                    return CommonUtils.WriteJson(_LIST);
                }
            }
            catch (Exception e) { throw e; }
        }

        #endregion

    }
}
