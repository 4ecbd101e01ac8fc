/*
 * Stores and reads sports-assessment data through SQL Server stored procedures. Six private insert
 * helpers each send one assessment result to the same insert procedure. Each takes its header
 * fields from an AssessmentEntry and its measured values from a test-specific input object. Each
 * reports its outcome by setting Status and Message on the AssessmentEntry_DC passed in, and
 * returns nothing. Two public methods delete entries or load the game, team and athlete lists, and
 * return the result as a JSON stream through CommonUtils.WriteJson. Each method opens its own
 * connection from Connectionstring, so no call depends on another having run first.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.Serialization.Json;
using System.ServiceModel.Web;
using System.ServiceModel;
using ALRILIX.AndroidDataContract;
using System.IO;
namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        // TEST SCASSESSMENTTESTTYPES
        private void INSERTTESTSCASSESSMENTTESTTYPESANDROID(AssessmentEntry Assessmententry, AssessmentEntry_DC AssessMentForm, string Testcode, string TestTypecode, TestSC InputValues, string Version)
        {
            // The try covers the connection, the parameter setup and the result read. Any failure,
            // whether a connection error, a SqlException from the procedure or a missing result
            // row, lands in the catch and is reported through AssessMentForm instead of reaching
            // the caller.
            try
            {
                // The adapter fills this DataSet, and only the first row of its first table is
                // read afterwards.
                DataSet dt = new DataSet();
                // Disposing the connection at the end of the using block closes it on both the
                // normal and the exception path. An exception leaves the block before the catch
                // runs.
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    // The connection is opened before Fill. The adapter leaves an open connection
                    // open, so it stays open until the using block ends.
                    con.Open();
                    // Every insert helper calls this one procedure. The kind of test being stored
                    // is told apart only by Testcode, TestTypecode and which value parameters
                    // follow.
                    SqlCommand cmd = new SqlCommand("AGAPT_AND_ASSESSMENTENTRY_INSERT", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The parameters from here through the entry date come from the shared
                    // AssessmentEntry and are identical in all six helpers. Only the parameters
                    // after the date differ by test kind.
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Assessmententry.Clientcode;
                    cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = Assessmententry.Module;
                    cmd.Parameters.Add("@ASSESSMENTCODE", SqlDbType.NVarChar).Value = Assessmententry.Assessment;
                    cmd.Parameters.Add("@ASSESSMENTTESTCODE", SqlDbType.NVarChar).Value = Testcode;
                    cmd.Parameters.Add("@ASSESSMENTTESTTYPECODE", SqlDbType.NVarChar).Value = TestTypecode;
                    cmd.Parameters.Add("@VERSION", SqlDbType.Int).Value = Assessmententry.Version;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Assessmententry.Player;
                    cmd.Parameters.Add("@ASSESSMENTENTRYDATE", SqlDbType.Date).Value = Assessmententry.Assessmententrydate;
                    // Only this SC helper sends a units string and nine trial values typed as
                    // Decimal. None of the other helpers adds trial parameters.
                    cmd.Parameters.Add("@UNITS", SqlDbType.NVarChar).Value = InputValues.Units;
                    cmd.Parameters.Add("@TRIAL1", SqlDbType.Decimal).Value = InputValues.Trails1;
                    cmd.Parameters.Add("@TRIAL2", SqlDbType.Decimal).Value = InputValues.Trails2;
                    cmd.Parameters.Add("@TRIAL3", SqlDbType.Decimal).Value = InputValues.Trails3;
                    cmd.Parameters.Add("@TRIAL4", SqlDbType.Decimal).Value = InputValues.Trails4;
                    cmd.Parameters.Add("@TRIAL5", SqlDbType.Decimal).Value = InputValues.Trails5;
                    cmd.Parameters.Add("@TRIAL6", SqlDbType.Decimal).Value = InputValues.Trails6;
                    cmd.Parameters.Add("@TRIAL7", SqlDbType.Decimal).Value = InputValues.Trails7;
                    cmd.Parameters.Add("@TRIAL8", SqlDbType.Decimal).Value = InputValues.Trails8;
                    cmd.Parameters.Add("@TRIAL9", SqlDbType.Decimal).Value = InputValues.Trails9;
                    cmd.Parameters.Add("@REMARKS", SqlDbType.NVarChar).Value = InputValues.Remarks;
                    cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Assessmententry.Createdby;
                    SqlDataAdapter ad = new SqlDataAdapter(cmd);
                    ad.Fill(dt);
                    // Status true only means that no exception occurred. Even if the procedure
                    // reports a problem in ERRORSTATUS, Status stays true, so callers must read
                    // Message to learn what the procedure decided.
                    AssessMentForm.Status = true;
                    // If the procedure returns no result set or zero rows, this indexing throws.
                    // The catch then turns Status to false and sets Message to the exception text.
                    AssessMentForm.Message = dt.Tables[0].Rows[0]["ERRORSTATUS"].ToString();
                }
            }
            catch (Exception ex)
            {
                // The exception is absorbed here, and the caller learns of the failure only
                // through the AssessMentForm object it passed in.
                AssessMentForm.Status = false;
                AssessMentForm.Message = ex.Message.ToString();
            }
        }


        // TEST POSTURE ASSESSMENTTESTTYPES
        private void INSERTTESTPOSTUREASSESSMENTTESTTYPESANDROID(AssessmentEntry Assessmententry, AssessmentEntry_DC AssessMentForm, string Testcode, string TestTypecode, TestPosture InputValues, string Version)
        {
            try
            {
                DataSet dt = new DataSet();
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    // The connection is opened before Fill, as in the SC helper, and the adapter
                    // leaves it open until the using block disposes it.
                    con.Open();
                    SqlCommand cmd = new SqlCommand("AGAPT_AND_ASSESSMENTENTRY_INSERT", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Assessmententry.Clientcode;
                    cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = Assessmententry.Module;
                    cmd.Parameters.Add("@ASSESSMENTCODE", SqlDbType.NVarChar).Value = Assessmententry.Assessment;
                    cmd.Parameters.Add("@ASSESSMENTTESTCODE", SqlDbType.NVarChar).Value = Testcode;
                    cmd.Parameters.Add("@ASSESSMENTTESTTYPECODE", SqlDbType.NVarChar).Value = TestTypecode;
                    cmd.Parameters.Add("@VERSION", SqlDbType.Int).Value = Assessmententry.Version;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Assessmententry.Player;
                    cmd.Parameters.Add("@ASSESSMENTENTRYDATE", SqlDbType.Date).Value = Assessmententry.Assessmententrydate;
                    // Posture sends left, right and central results as strings, read from the
                    // Result-prefixed properties, and adds a @VALUE string. No trial or units
                    // parameters are supplied.
                    cmd.Parameters.Add("@LEFT", SqlDbType.NVarChar).Value = InputValues.ResultLeft;
                    cmd.Parameters.Add("@RIGHT", SqlDbType.NVarChar).Value = InputValues.ResultRight;
                    cmd.Parameters.Add("@CENTRAL", SqlDbType.NVarChar).Value = InputValues.ResultCenter;
                    cmd.Parameters.Add("@REMARKS", SqlDbType.NVarChar).Value = InputValues.Remarks;
                    // Only the posture and gait helpers supply @VALUE.
                    cmd.Parameters.Add("@VALUE", SqlDbType.NVarChar).Value = InputValues.Values;
                    cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Assessmententry.Createdby;
                    SqlDataAdapter ad = new SqlDataAdapter(cmd);
                    ad.Fill(dt);
                    AssessMentForm.Status = true;
                    // If the result set is empty, this throws and the catch below reports it, as
                    // in the other insert helpers.
                    AssessMentForm.Message = dt.Tables[0].Rows[0]["ERRORSTATUS"].ToString();
                }
            }
            catch (Exception ex)
            {
                AssessMentForm.Status = false;
                AssessMentForm.Message = ex.Message.ToString();
            }
        }


        // TEST GAIT ASSESSMENTTESTTYPES
        private void INSERTTESTGAITASSESSMENTTESTTYPESANDROID(AssessmentEntry Assessmententry, AssessmentEntry_DC AssessMentForm, string Testcode, string TestTypecode, DataContract.TestGait InputValues, string Version)
        {
            try
            {
                DataSet dt = new DataSet();
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    con.Open();
                    SqlCommand cmd = new SqlCommand("AGAPT_AND_ASSESSMENTENTRY_INSERT", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Assessmententry.Clientcode;
                    cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = Assessmententry.Module;
                    cmd.Parameters.Add("@ASSESSMENTCODE", SqlDbType.NVarChar).Value = Assessmententry.Assessment;
                    cmd.Parameters.Add("@ASSESSMENTTESTCODE", SqlDbType.NVarChar).Value = Testcode;
                    cmd.Parameters.Add("@ASSESSMENTTESTTYPECODE", SqlDbType.NVarChar).Value = TestTypecode;
                    cmd.Parameters.Add("@VERSION", SqlDbType.Int).Value = Assessmententry.Version;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Assessmententry.Player;
                    cmd.Parameters.Add("@ASSESSMENTENTRYDATE", SqlDbType.Date).Value = Assessmententry.Assessmententrydate;
                    // Gait supplies the same parameter set as posture: three Result-prefixed
                    // sides, remarks and a value string.
                    cmd.Parameters.Add("@LEFT", SqlDbType.NVarChar).Value = InputValues.ResultLeft;
                    cmd.Parameters.Add("@RIGHT", SqlDbType.NVarChar).Value = InputValues.ResultRight;
                    cmd.Parameters.Add("@CENTRAL", SqlDbType.NVarChar).Value = InputValues.ResultCenter;
                    cmd.Parameters.Add("@REMARKS", SqlDbType.NVarChar).Value = InputValues.Remarks;
                    cmd.Parameters.Add("@VALUE", SqlDbType.NVarChar).Value = InputValues.Values;
                    cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Assessmententry.Createdby;
                    SqlDataAdapter ad = new SqlDataAdapter(cmd);
                    ad.Fill(dt);
                    AssessMentForm.Status = true;
                    // The message comes from the procedure's ERRORSTATUS column, and Status is set
                    // true just before this, whatever that text says.
                    AssessMentForm.Message = dt.Tables[0].Rows[0]["ERRORSTATUS"].ToString();
                }
            }
            catch (Exception ex)
            {
                AssessMentForm.Status = false;
                AssessMentForm.Message = ex.Message.ToString();
            }
        }


        // TEST MMT ASSESSMENTTESTTYPES
        private void INSERTTESTMMTASSESSMENTTESTTYPESANDROID(AssessmentEntry Assessmententry, AssessmentEntry_DC AssessMentForm, string Testcode, string TestTypecode, TestMMT InputValues, string Version)
        {
            try
            {
                DataSet dt = new DataSet();
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    con.Open();
                    SqlCommand cmd = new SqlCommand("AGAPT_AND_ASSESSMENTENTRY_INSERT", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Assessmententry.Clientcode;
                    cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = Assessmententry.Module;
                    cmd.Parameters.Add("@ASSESSMENTCODE", SqlDbType.NVarChar).Value = Assessmententry.Assessment;
                    cmd.Parameters.Add("@ASSESSMENTTESTCODE", SqlDbType.NVarChar).Value = Testcode;
                    cmd.Parameters.Add("@ASSESSMENTTESTTYPECODE", SqlDbType.NVarChar).Value = TestTypecode;
                    cmd.Parameters.Add("@VERSION", SqlDbType.Int).Value = Assessmententry.Version;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Assessmententry.Player;
                    cmd.Parameters.Add("@ASSESSMENTENTRYDATE", SqlDbType.Date).Value = Assessmententry.Assessmententrydate;
                    // MMT reads the plain Left, Right and Center properties rather than the
                    // Result-prefixed ones, and sends no @VALUE.
                    cmd.Parameters.Add("@LEFT", SqlDbType.NVarChar).Value = InputValues.Left;
                    cmd.Parameters.Add("@RIGHT", SqlDbType.NVarChar).Value = InputValues.Right;
                    cmd.Parameters.Add("@CENTRAL", SqlDbType.NVarChar).Value = InputValues.Center;
                    cmd.Parameters.Add("@REMARKS", SqlDbType.NVarChar).Value = InputValues.Remarks;
                    cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Assessmententry.Createdby;
                    SqlDataAdapter ad = new SqlDataAdapter(cmd);
                    ad.Fill(dt);
                    AssessMentForm.Status = true;
                    // A procedure-reported error still arrives here with Status true. Only
                    // exceptions set it false.
                    AssessMentForm.Message = dt.Tables[0].Rows[0]["ERRORSTATUS"].ToString();
                }
            }
            catch (Exception ex)
            {
                AssessMentForm.Status = false;
                AssessMentForm.Message = ex.Message.ToString();
            }
        }


        // TEST SPECIAL ASSESSMENTTESTTYPES
        private void INSERTTESTSPECIALASSESSMENTTESTTYPESANDROID(AssessmentEntry Assessmententry, AssessmentEntry_DC AssessMentForm, string Testcode, string TestTypecode, TestSpecial InputValues, string Version)
        {
            try
            {
                DataSet dt = new DataSet();
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    con.Open();
                    SqlCommand cmd = new SqlCommand("AGAPT_AND_ASSESSMENTENTRY_INSERT", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Assessmententry.Clientcode;
                    cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = Assessmententry.Module;
                    cmd.Parameters.Add("@ASSESSMENTCODE", SqlDbType.NVarChar).Value = Assessmententry.Assessment;
                    cmd.Parameters.Add("@ASSESSMENTTESTCODE", SqlDbType.NVarChar).Value = Testcode;
                    cmd.Parameters.Add("@ASSESSMENTTESTTYPECODE", SqlDbType.NVarChar).Value = TestTypecode;
                    cmd.Parameters.Add("@VERSION", SqlDbType.Int).Value = Assessmententry.Version;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Assessmententry.Player;
                    cmd.Parameters.Add("@ASSESSMENTENTRYDATE", SqlDbType.Date).Value = Assessmententry.Assessmententrydate;
                    // The special-test helper reads the Result-prefixed sides like posture but
                    // omits @VALUE, so it sends the same parameters as MMT from differently named
                    // properties.
                    cmd.Parameters.Add("@LEFT", SqlDbType.NVarChar).Value = InputValues.ResultLeft;
                    cmd.Parameters.Add("@RIGHT", SqlDbType.NVarChar).Value = InputValues.ResultRight;
                    cmd.Parameters.Add("@CENTRAL", SqlDbType.NVarChar).Value = InputValues.ResultCenter;
                    cmd.Parameters.Add("@REMARKS", SqlDbType.NVarChar).Value = InputValues.Remarks;
                    cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Assessmententry.Createdby;
                    SqlDataAdapter ad = new SqlDataAdapter(cmd);
                    ad.Fill(dt);
                    AssessMentForm.Status = true;
                    // The first row's ERRORSTATUS is the only field read back from the procedure.
                    AssessMentForm.Message = dt.Tables[0].Rows[0]["ERRORSTATUS"].ToString();
                }
            }
            catch (Exception ex)
            {
                AssessMentForm.Status = false;
                AssessMentForm.Message = ex.Message.ToString();
            }
        }


        // TEST ROM ASSESSMENTTESTTYPES
        private void INSERTROMTESTASSESSMENTTESTTYPESANDROID(AssessmentEntry Assessmententry, AssessmentEntry_DC AssessMentForm, string Testcode, string TestTypecode, TestROM InputValues, string Version)
        {
            try
            {
                DataSet dt = new DataSet();
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    con.Open();
                    SqlCommand cmd = new SqlCommand("AGAPT_AND_ASSESSMENTENTRY_INSERT", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Assessmententry.Clientcode;
                    cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = Assessmententry.Module;
                    cmd.Parameters.Add("@ASSESSMENTCODE", SqlDbType.NVarChar).Value = Assessmententry.Assessment;
                    cmd.Parameters.Add("@ASSESSMENTTESTCODE", SqlDbType.NVarChar).Value = Testcode;
                    cmd.Parameters.Add("@ASSESSMENTTESTTYPECODE", SqlDbType.NVarChar).Value = TestTypecode;
                    cmd.Parameters.Add("@VERSION", SqlDbType.Int).Value = Assessmententry.Version;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Assessmententry.Player;
                    cmd.Parameters.Add("@ASSESSMENTENTRYDATE", SqlDbType.Date).Value = Assessmententry.Assessmententrydate;
                    // ROM reads the plain Left, Right and Center properties, like MMT.
                    cmd.Parameters.Add("@LEFT", SqlDbType.NVarChar).Value = InputValues.Left;
                    cmd.Parameters.Add("@RIGHT", SqlDbType.NVarChar).Value = InputValues.Right;
                    cmd.Parameters.Add("@CENTRAL", SqlDbType.NVarChar).Value = InputValues.Center;
                    cmd.Parameters.Add("@REMARKS", SqlDbType.NVarChar).Value = InputValues.Remarks;
                    // @INFERENCE is supplied only by the ROM helper.
                    cmd.Parameters.Add("@INFERENCE", SqlDbType.NVarChar).Value = InputValues.Inference;
                    cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Assessmententry.Createdby;
                    SqlDataAdapter ad = new SqlDataAdapter(cmd);
                    ad.Fill(dt);
                    AssessMentForm.Status = true;
                    // The outcome handling is identical to the other helpers: Status true after
                    // Fill, with the procedure's text in Message.
                    AssessMentForm.Message = dt.Tables[0].Rows[0]["ERRORSTATUS"].ToString();
                }
            }
            catch (Exception ex)
            {
                AssessMentForm.Status = false;
                AssessMentForm.Message = ex.Message.ToString();
            }
        }
        /// <summary>
        /// Deletes entries that match a client, module, version and assessment date, then returns a
        /// JSON Error object. No assessment, player or test code is sent, so the procedure alone
        /// decides which rows those four values cover. Unlike the insert helpers, failures here
        /// propagate as exceptions.
        /// </summary>
        public Stream DELETE_ASSESSMENT_ENTRY(AssessmentEntry InputValues)
        {
            AssessmentEntry_DC getData = new AssessmentEntry_DC();
            getData.lstAssessMent = new List<AssessmentEntry_DC>();
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_AND_ASSESSMENTENTRY_DELETE", con);
                    // The adapter is built before CommandType and the parameters are set. This
                    // still works because the adapter holds this same command object, so
                    // everything configured before Fill is used.
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@CLIENTCODE", System.Data.SqlDbType.NVarChar).Value = InputValues.Clientcode;
                    cmd.Parameters.Add("@MODULECODE", System.Data.SqlDbType.NVarChar).Value = InputValues.Module;
                    cmd.Parameters.Add("@VERSION", System.Data.SqlDbType.Int).Value = InputValues.Version;
                    // This date is declared as DateTime, while the insert helpers declare the
                    // entry date as Date.
                    cmd.Parameters.Add("@ASSESSMENTDATE", SqlDbType.DateTime).Value = InputValues.Assessmententrydate;
                    // The connection is opened explicitly. The adapter would also open and close
                    // it by itself if it were left closed.
                    con.Open();
                    DataSet dt = new DataSet();
                    da.Fill(dt);
                    ALRILIX.AndroidDataContract.Error Picup = new ALRILIX.AndroidDataContract.Error();
                    // Only the exact, case-sensitive text SUCCESS gives Status true. Any other
                    // value becomes the fixed message Failed, which drops the procedure's own
                    // text. A DBNull value becomes an empty string and also counts as Failed.
                    if (dt.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                    {
                        Picup.Status = true;
                        Picup.Message = "Success";
                    }
                    else
                    {
                        Picup.Status = false;
                        Picup.Message = "Failed";
                    }
                    // The stream is built inside the using block, so the connection is disposed
                    // only after the JSON has been written.
                    return CommonUtils.WriteJson(Picup);
                }
            }
            catch (Exception ex)
            {
                // Rethrowing means a missing result row or a SQL error reaches the service caller
                // as an exception, not as a JSON Error with Status false.
                throw ex;
            }
        }
        /// <summary>
        /// Loads the games, teams and athletes for one client in a single procedure call. It
        /// returns them as three flat lists on an Assessment object serialized to JSON.
        /// </summary>
        public Stream FETCH_GAME_TEAM_PLAYER(string CLIENTCODE)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    // The procedure must return three result sets in this order: games, then
                    // teams, then athletes. Tables are read by position, so a reordered set fills
                    // the wrong list, and a missing set throws.
                    SqlCommand cmd = new SqlCommand("AGAPT_FETCH_GAME_TEAM_ATHLETE", con);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The client code is the only filter sent to the procedure.
                    cmd.Parameters.Add("@CLIENTCODE", System.Data.SqlDbType.NVarChar).Value = CLIENTCODE;
                    con.Open();
                    DataSet dt = new DataSet();
                    da.Fill(dt);
                    ALRILIX.AndroidDataContract.Assessment Picup = new ALRILIX.AndroidDataContract.Assessment();
                    List<ALRILIX.AndroidDataContract.FetchGame> lstfetchGame = new List<ALRILIX.AndroidDataContract.FetchGame>();
                    // An empty first table yields an empty game list rather than an error.
                    for (int i = 0; i < dt.Tables[0].Rows.Count; i++)
                    {
                        ALRILIX.AndroidDataContract.FetchGame GameLes = new ALRILIX.AndroidDataContract.FetchGame();
                        // ToString turns a DBNull column into an empty string, so null codes or
                        // names reach the client as empty text.
                        GameLes.gameCode = dt.Tables[0].Rows[i]["GAMECODE"].ToString();
                        GameLes.gameName = dt.Tables[0].Rows[i]["GAMEDESC"].ToString();
                        lstfetchGame.Add(GameLes);
                    }
                    Picup.fetchGame = lstfetchGame;
                    List<ALRILIX.AndroidDataContract.FetchTeam> lstfetchTeam = new List<ALRILIX.AndroidDataContract.FetchTeam>();
                    for (int i = 0; i < dt.Tables[1].Rows.Count; i++)
                    {
                        ALRILIX.AndroidDataContract.FetchTeam TeamLess = new ALRILIX.AndroidDataContract.FetchTeam();
                        TeamLess.teamCode = dt.Tables[1].Rows[i]["TEAMCODE"].ToString();
                        TeamLess.teamName = dt.Tables[1].Rows[i]["TEAMNAME"].ToString();
                        // Each team carries its game code, so the client can group teams under
                        // games. The lists are not nested here.
                        TeamLess.gameCode = dt.Tables[1].Rows[i]["GAMECODE"].ToString();
                        lstfetchTeam.Add(TeamLess);
                    }
                    Picup.fetchTeam = lstfetchTeam;
                    List<ALRILIX.AndroidDataContract.FetchPlayers> lstfetchPlayer = new List<ALRILIX.AndroidDataContract.FetchPlayers>();
                    for (int i = 0; i < dt.Tables[2].Rows.Count; i++)
                    {
                        ALRILIX.AndroidDataContract.FetchPlayers PlayersLess = new ALRILIX.AndroidDataContract.FetchPlayers();
                        PlayersLess.athleteCode = dt.Tables[2].Rows[i]["ATHLETECODE"].ToString();
                        PlayersLess.athleteName = dt.Tables[2].Rows[i]["ATHLETENAME"].ToString();
                        // Each athlete carries both a game code and a team code. For example, 2
                        // game rows, 5 team rows and 40 athlete rows give lists of 2, 5 and 40
                        // entries, linked only by those codes.
                        PlayersLess.gameCode = dt.Tables[2].Rows[i]["GAMECODE"].ToString();
                        PlayersLess.teamCode = dt.Tables[2].Rows[i]["TEAMCODE"].ToString();
                        lstfetchPlayer.Add(PlayersLess);
                    }
                    // The athlete list is stored under fetchAthlete, even though its element type
                    // is FetchPlayers.
                    Picup.fetchAthlete = lstfetchPlayer;
                    // The return runs inside the using block, so the connection closes only after
                    // serialization finishes.
                    return CommonUtils.WriteJson(Picup);
                }
            }
            catch (Exception ex)
            {
                // Errors are rethrown, as in the delete method, so callers get an exception rather
                // than partial lists.
                throw ex;
            }
        }
    }
}
