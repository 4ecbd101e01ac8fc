/*
 * Serves exercise and training-program requests: each public method takes an Excercises_DC request
 * and passes its client and user codes, plus fields specific to that method, to a SQL Server
 * stored procedure. It maps the returned result tables row by row into lists on a new
 * Excercises_DC and serialises that object with CommonUtils.WriteJson into the returned stream.
 * Methods share no state beyond the Connectionstring member, and each procedure call uses its own
 * new connection. Saving an exercise chains calls: the header save returns a code in its second
 * result table, which keys the parameter and file saves, and a final fetch of all exercises builds
 * the reply. Adding an exercise to a program likewise runs one follow-up procedure per returned
 * row, and most errors are rethrown, though those two follow-up stages swallow failures.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using ALRILIX.DataContract;
using System.Data;
using System.Web;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {

        #region GetExcercise Details

        /// <summary>
        /// Loads one exercise by client, user and exercise code. The procedure must return at least
        /// three result tables, read by position as details, files and parameters; a missing table
        /// or column throws, and the error is passed on to the caller.
        /// </summary>
        public Stream GETEXCERCISEDETAILS(Excercises_DC Excercise)
        {

            // All three lists start empty, so an exercise with no rows still serialises as empty
            // arrays rather than nulls.
            Excercises_DC objExercise = new Excercises_DC();
            objExercise.lstExcercise_Details = new List<Excercise_Details>();
            objExercise.lstExcercise_filedetails = new List<Excercise_filedetails>();
            objExercise.lstExcercise_Parameters = new List<Excercise_parameters>();
            
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    // Result columns are looked up by name and tables by position, so if the
                    // procedure drops or renames a column, the DataRow indexer below throws
                    // ArgumentException.
                    SqlCommand cmd = new SqlCommand("SELNORIX_EXCERCISEDETAILS_FETCH", con);
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Excercise.Clientcode;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Excercise.UserCode;
                    cmd.Parameters.Add("@EXCERCISECODE", SqlDbType.NVarChar).Value = Excercise.ExcerciseCode;
                    SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                    // Zero removes the command timeout, so Fill waits as long as the procedure
                    // runs. The adapter holds this same command object, so setting the timeout
                    // after constructing the adapter still applies.
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet daExcercisesDetails = new DataSet();
                    // Fill opens and closes the connection itself when it is closed, which is why
                    // no Open call appears here. Each result set of the procedure becomes
                    // Tables[0], Tables[1] and so on, in order.
                    adapter.Fill(daExcercisesDetails);
                    if (daExcercisesDetails != null)
                    {
                        Excercise_Details objEDetails;
                        foreach (DataRow dr in daExcercisesDetails.Tables[0].Rows)
                        {
                            objEDetails = new Excercise_Details();
                            // ToString turns a database NULL into an empty string, so a missing
                            // text column arrives as an empty value instead of failing.
                            objEDetails.ExcerciseCode = dr["EXCERCISECODE"].ToString();
                            objEDetails.ExcerciseName = dr["EXCERCISENAME"].ToString();
                            objEDetails.Instruction = dr["INSTRUCTION"].ToString();
                            objExercise.lstExcercise_Details.Add(objEDetails);
                        }

                        Excercise_filedetails objFiles;
                        foreach (DataRow dr in daExcercisesDetails.Tables[1].Rows)
                        {
                            objFiles = new Excercise_filedetails();
                            objFiles.FileType = dr["FILETYPE"].ToString();
                            objFiles.FilePath = dr["FILEPATH"].ToString();
                            objExercise.lstExcercise_filedetails.Add(objFiles);
                        }

                        Excercise_parameters objparam;
                        foreach (DataRow dr in daExcercisesDetails.Tables[2].Rows)
                        {
                            objparam = new Excercise_parameters();
                            objparam.ParameterCode = dr["PARAMETERCODE"].ToString();
                            objparam.ParameterName = dr["PARAMETERNAME"].ToString();
                            // VALUE is turned into text and parsed back with Convert.ToDecimal; a
                            // stored 12.5 becomes 12.5m. A NULL becomes an empty string, which
                            // throws FormatException and aborts the whole request.
                            objparam.value = Convert.ToDecimal(dr["VALUE"].ToString());
                            objExercise.lstExcercise_Parameters.Add(objparam);
                        }

                    }

                }
                return CommonUtils.WriteJson(objExercise);
            }
            catch (Exception ex)
            {
                // Any failure reaches the caller; no partial reply is returned.
                throw ex;
            }
        }
        #endregion

        #region SaveExcercise Details

        /// <summary>
        /// Saves an exercise header, then its parameters, then its files, and replies with the
        /// refreshed list of all exercises for the client and user. The steps must run in this
        /// order, because the parameter and file saves take the exercise code that the header save
        /// hands back.
        /// </summary>
        public Stream SAVEEXCERCISEDETAILS(Excercises_DC Excercise)
        {

            // Only the details list of the reply is filled, and only by the closing fetch.
            Excercises_DC objExercise = new Excercises_DC();
            objExercise.lstExcercise_Details = new List<Excercise_Details>();
            objExercise.lstExcercise_filedetails = new List<Excercise_filedetails>();
            try
            {
                // Only a code starting with the exact ordinal prefix EXE0 is passed through; null
                // or any other value is replaced by an empty string. For example EXE0042 is kept,
                // while exe0042 or TMP7 becomes empty.
                if (Excercise.ExcerciseCode == null || !Excercise.ExcerciseCode.StartsWith("EXE0", StringComparison.Ordinal))
                { Excercise.ExcerciseCode = ""; }
                // Fill has closed this connection again by the time the follow-up calls run, so
                // each of them opens a connection of its own.
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SELNORIX_EXCERCISENEW_SAVE", con);
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Excercise.Clientcode;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Excercise.UserCode;
                    cmd.Parameters.Add("@EXCERCISECODE", SqlDbType.NVarChar).Value = Excercise.ExcerciseCode;
                    cmd.Parameters.Add("@EXCERCISENAME", SqlDbType.NVarChar).Value = Excercise.ExcerciseName;
                   
                    SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    // The save procedure's second result table must have at least one row, because
                    // its first cell is used below as the exercise code. A missing table or row
                    // throws and stops the parameter and file saves.
                    adapter.Fill(ds);
                    if (ds != null)
                    {
                        // i is sent as @COUNT, so the first parameter gets 0, the second 1, and so
                        // on. It advances only after a call succeeds.
                        int i = 0;
                        // A null parameter list throws here after the header save has already run,
                        // and the exception is rethrown to the caller.
                        for (int j = 0; j < Excercise.lstExcercise_Parameters.Count; j++)
                        {
                            try
                            {
                                    // Each parameter gets its own connection. It is opened
                                    // explicitly because ExecuteNonQuery needs an open connection,
                                    // and the using block closes it before the next iteration.
                                    using (SqlConnection con1 = new SqlConnection(Connectionstring))
                                    {
                                        SqlCommand cmd1 = new SqlCommand("SELNORIX_EXCERCISEPARAMETERS_SAVE",con1);
                                        cmd1.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Excercise.Clientcode;
                                        cmd1.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Excercise.UserCode;
                                        // The code comes from the header save's result, not from
                                        // the request. Parameters therefore receive whatever code
                                        // that procedure returned, even when the request's code
                                        // was cleared above.
                                        cmd1.Parameters.Add("@EXCERCISECODE", SqlDbType.NVarChar).Value = ds.Tables[1].Rows[0][0];
                                        cmd1.Parameters.Add("@PARAMETERCODE", SqlDbType.NVarChar).Value = Excercise.lstExcercise_Parameters[j].ParameterCode;
                                        cmd1.Parameters.Add("@PARAMETERNAME", SqlDbType.NVarChar).Value = Excercise.lstExcercise_Parameters[j].ParameterName;
                                        // The decimal value is placed in an NVarChar parameter, so
                                        // ADO.NET sends it as text.
                                        cmd1.Parameters.Add("@PARAMETERVALUE", SqlDbType.NVarChar).Value = Excercise.lstExcercise_Parameters[j].value;
                                        cmd1.Parameters.Add("@COUNT", SqlDbType.Int).Value = i;
                                        cmd1.CommandType = CommandType.StoredProcedure;
                                        con1.Open();
                                        cmd1.ExecuteNonQuery();
                                        i++;
                                    }
                            }
                            catch (Exception ex)
                            {
                                // A failed parameter save ends the method; parameters saved before
                                // it are not undone here.
                                throw;
                            }
                        }

                        //insert newly added files into db with excercise as Reference
 
                        int ival = 0;
                        // ival plays the same @COUNT role for files, counting again from 0 and
                        // advancing only after a successful save.
                        for (int i1 = 0; i1 < Excercise.lstExcercise_filedetails.Count; i1++)
                        {
                            try
                            {
                                using (SqlConnection con1 = new SqlConnection(Connectionstring))
                                {
                                    int length = Excercise.lstExcercise_filedetails[i1].FilePath.Length;
                                    SqlCommand cmd1 = new SqlCommand("SELNORIX_EXCERCISEFILES_SAVE", con1);
                                    cmd1.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Excercise.Clientcode;
                                    cmd1.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Excercise.UserCode;
                                    cmd1.Parameters.Add("@EXCERCISECODE", SqlDbType.NVarChar).Value = ds.Tables[1].Rows[0][0];
                                    cmd1.Parameters.Add("@FILEPATH", SqlDbType.NVarChar).Value = Excercise.lstExcercise_filedetails[i1].FilePath;
                                    // FILETYPE is the last four characters of the path, so run.mp4
                                    // gives .mp4 and clip.jpeg gives jpeg. A path shorter than
                                    // four characters makes Substring throw, and a null path
                                    // throws at Length; either ends the method with files before
                                    // it already saved.
                                    cmd1.Parameters.Add("@FILETYPE", SqlDbType.NVarChar).Value = Excercise.lstExcercise_filedetails[i1].FilePath.Substring(length - 4, 4);
                                    cmd1.Parameters.Add("@COUNT", SqlDbType.Int).Value = ival;
                                    cmd1.CommandType = CommandType.StoredProcedure;
                                    con1.Open();
                                    cmd1.ExecuteNonQuery();
                                }
                                ival = ival + 1;
                            }
                            catch (Exception ex)
                            {
                                throw;
                            }

                        }
                        
                        
                        // The closing fetch rebuilds the reply from every exercise for this client
                        // and user. Any error inside it is caught and dropped, so the method then
                        // returns whatever entries were added before the failure, possibly none.
                        try
                        {
                            using (SqlConnection con1 = new SqlConnection(Connectionstring))
                            {

                                SqlCommand cmd1 = new SqlCommand("SELNORIX_EXCERCISESALL_FETCH", con1);
                                cmd1.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Excercise.Clientcode;
                                cmd1.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Excercise.UserCode;
                                SqlDataAdapter adapter1 = new SqlDataAdapter(cmd1);
                                cmd1.CommandTimeout = 0;
                                cmd1.CommandType = CommandType.StoredProcedure;
                                DataSet ds1 = new DataSet();
                                adapter1.Fill(ds1);
                                if (ds1 != null)
                                {
                                    Excercise_Details objEDetails;
                                    foreach (DataRow dr in ds1.Tables[0].Rows)
                                    {
                                        objEDetails = new Excercise_Details();
                                        objEDetails.ExcerciseCode = dr["EXCERCISECODE"].ToString();
                                        objEDetails.ExcerciseName = dr["EXCERCISENAME"].ToString();
                                        objEDetails.Instruction = dr["INSTRUCTION"].ToString();
                                        // The FILEPATH column is carried in the Clientcode field
                                        // of each entry. The add, delete and player-exercise
                                        // methods use the same mapping.
                                        objEDetails.Clientcode = dr["FILEPATH"].ToString();
                                        objExercise.lstExcercise_Details.Add(objEDetails);
                                    }

                                }
                            }
                            ival = ival + 1;
                        }
                        catch (Exception ex)
                        {
                        }


                    }



                }
                return CommonUtils.WriteJson(objExercise);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion


        #region AddExcercise Details

        /// <summary>
        /// Adds an exercise to a program at the given order number. For each row that procedure
        /// returns, a second procedure is called with that row's exercise code and order number,
        /// and one reply entry is built per row of its result.
        /// </summary>
        public Stream ADDEXCERCISES(Excercises_DC Excercise)
        {

            Excercises_DC objExercise = new Excercises_DC();
            objExercise.lstExcercise_Details = new List<Excercise_Details>();
            
            try
            {
                 using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SELNORIX_EXCERCISE_ADDTOPROGRAM", con);
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Excercise.Clientcode;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Excercise.UserCode;
                    cmd.Parameters.Add("@EXCERCISECODE", SqlDbType.NVarChar).Value = Excercise.ExcerciseCode;
                    cmd.Parameters.Add("@PROGRAMCODE", SqlDbType.NVarChar).Value = Excercise.ProgramCode;
                    cmd.Parameters.Add("@ORDERNO", SqlDbType.Int).Value = Excercise.OrderNo;
                    SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet daExcercisesDetails = new DataSet();
                    adapter.Fill(daExcercisesDetails);
                    if (daExcercisesDetails != null)
                    {
                        // Each returned row must carry EXCERCISECODE, EXCERCISENAME, INSTRUCTION
                        // and ORDERNO.
                        foreach (DataRow dr in daExcercisesDetails.Tables[0].Rows)
                        {
                            // Any failure for one row is caught and ignored, whether in the
                            // follow-up call or in the mapping. A NULL or non-integer ORDERNO that
                            // fails Convert.ToInt32 is one such failure, and the loop then moves
                            // on with that row's entries left out of the reply.
                            try
                            {
                                using (SqlConnection conn = new SqlConnection(Connectionstring))
                                {
                                    SqlCommand cm = new SqlCommand("SELNORIX_EXCERCISE_PROGRAMEXCERCISES", conn);
                                    cm.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Excercise.Clientcode;
                                    cm.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Excercise.UserCode;
                                    cm.Parameters.Add("@EXCERCISECODE", SqlDbType.NVarChar).Value = dr["EXCERCISECODE"].ToString();
                                    cm.Parameters.Add("@PROGRAMCODE", SqlDbType.NVarChar).Value = Excercise.ProgramCode;
                                    cm.Parameters.Add("@ORDERNO", SqlDbType.Int).Value = Convert.ToInt32(dr["ORDERNO"].ToString());
                                    SqlDataAdapter adapter1 = new SqlDataAdapter(cm);
                                    cm.CommandTimeout = 0;
                                    cm.CommandType = CommandType.StoredProcedure;
                                    DataSet dxc = new DataSet();
                                    adapter1.Fill(dxc);
                                    if (dxc != null)
                                    {
                                        Excercise_Details objEDetails;
                                        // Code, name and instruction come from the outer row dr,
                                        // while FILEPATH and ORDERNO come from the inner row dr1.
                                        // An outer row with three inner rows therefore yields
                                        // three entries that share a name and instruction but
                                        // differ in file path and order number.
                                        foreach (DataRow dr1 in dxc.Tables[0].Rows)
                                        {
                                            objEDetails = new Excercise_Details();
                                            objEDetails.ExcerciseCode = dr["EXCERCISECODE"].ToString();
                                            objEDetails.ExcerciseName = dr["EXCERCISENAME"].ToString();
                                            objEDetails.Instruction = dr["INSTRUCTION"].ToString();
                                            objEDetails.Clientcode = dr1["FILEPATH"].ToString();
                                            objEDetails.OrderNo = dr1["ORDERNO"].ToString();
                                            objExercise.lstExcercise_Details.Add(objEDetails);
                                        }

                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                    }

                }
                return CommonUtils.WriteJson(objExercise);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region DeleteExcercise Details

        /// <summary>
        /// Removes an exercise from a program, identified by exercise code, program code and order
        /// number. It replies with whatever exercise rows the procedure returns.
        /// </summary>
        public Stream DELETEEXCERCISES(Excercises_DC Excercise)
        {

            Excercises_DC objExercise = new Excercises_DC();
            objExercise.lstExcercise_Details = new List<Excercise_Details>();
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SELNORIX_EXCERCISE_REMOVEPROGRAMEXCERCISE", con);
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Excercise.Clientcode;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Excercise.UserCode;
                    cmd.Parameters.Add("@EXCERCISECODE", SqlDbType.NVarChar).Value = Excercise.ExcerciseCode;
                    cmd.Parameters.Add("@PROGRAMCODE", SqlDbType.NVarChar).Value = Excercise.ProgramCode;
                    cmd.Parameters.Add("@ORDERNO", SqlDbType.Int).Value = Excercise.OrderNo;
                    SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet daExcercisesDetails = new DataSet();
                    adapter.Fill(daExcercisesDetails);
                    if (daExcercisesDetails != null)
                    {
                        Excercise_Details objEDetails;
                        // Rows map as in the player-exercise fetch: FILEPATH goes into Clientcode
                        // and ORDERNO stays a string.
                        foreach (DataRow dr in daExcercisesDetails.Tables[0].Rows)
                        {
                            objEDetails = new Excercise_Details();
                            objEDetails.ExcerciseCode = dr["EXCERCISECODE"].ToString();
                            objEDetails.ExcerciseName = dr["EXCERCISENAME"].ToString();
                            objEDetails.Instruction = dr["INSTRUCTION"].ToString();
                            objEDetails.Clientcode = dr["FILEPATH"].ToString();
                            objEDetails.OrderNo = dr["ORDERNO"].ToString();
                            objExercise.lstExcercise_Details.Add(objEDetails);
                        }

                    }

                }
                return CommonUtils.WriteJson(objExercise);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region SaveProgram

        /// <summary>
        /// Saves a program's code and name and replies with a single Result string taken from the
        /// first cell of the first result table.
        /// </summary>
        public Stream SAVENEWPROGRAM(Excercises_DC Pram)
        {

            Excercises_DC ProgramResult = new Excercises_DC();
            ProgramResult.lstExcercise_Details = new List<Excercise_Details>();
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SELNORIX_EXCERCISE_SAVEPROGRAM", con);
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Pram.UserCode;
                    cmd.Parameters.Add("@PROGRAMCODE", SqlDbType.NVarChar).Value = Pram.ProgramCode;
                    cmd.Parameters.Add("@PROGRAMNAME", SqlDbType.NVarChar).Value = Pram.ProgramName;
                    SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet daProgramResult = new DataSet();
                    adapter.Fill(daProgramResult);
                    if (daProgramResult != null)
                    {
                        // If that table has no rows, the index throws and the error reaches the
                        // caller. A NULL cell becomes an empty Result.
                        ProgramResult.Result = daProgramResult.Tables[0].Rows[0][0].ToString();
                    }

                }
                return CommonUtils.WriteJson(ProgramResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        #endregion


        #region OpenNewProgram

        /// <summary>
        /// Runs a procedure for the client and user and returns no data from it: the JSON reply is
        /// an Excercises_DC with an empty details list. ExecuteNonQuery needs the explicit Open,
        /// unlike the adapter-based methods.
        /// </summary>
        public Stream OPENNEWPROGRAM(Excercises_DC Pram)
        {

            Excercises_DC ProgramResult = new Excercises_DC();
            ProgramResult.lstExcercise_Details = new List<Excercise_Details>();
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SELNORIX_EXCERCISE_CLEARPROGRAMTEMP", con);
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Pram.UserCode;
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    con.Open();
                    cmd.ExecuteNonQuery();
                }
                return CommonUtils.WriteJson(ProgramResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        #endregion

        #region GetPlayers

        /// <summary>
        /// Fetches teams, players and programs in one procedure call for the client, user and user
        /// reference code. The details and games lists are returned empty.
        /// </summary>
        public Stream GETASSIGNPLAYERS(Excercises_DC Pram)
        {

            Excercises_DC ProgramResult = new Excercises_DC();
            ProgramResult.lstExcercise_Details = new List<Excercise_Details>();
            ProgramResult.lstExcercise_games = new List<Excercise_game>();
            ProgramResult.lstExcercise_teams = new List<Excercise_team>();
            ProgramResult.lstExcercise_players = new List<Excercise_players>();
            ProgramResult.lstExcercise_programs = new List<Excercise_programs>();
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SELNORIX_EXCERCISE_GETASSIGNPLAYERS", con);
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Pram.UserCode;
                    cmd.Parameters.Add("@USERREFCODE", SqlDbType.NVarChar).Value = Pram.UserReferenceCode;
                    SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet daAssignPlayers = new DataSet();
                    adapter.Fill(daAssignPlayers);
                    

                    // Tables[0] is not read. Tables 1, 2 and 3 must exist and map in that order to
                    // teams, players and programs; a missing table throws.
                    Excercise_team objN;
                    // Rows are mapped in the order returned, and duplicate rows become separate
                    // entries.
                    foreach (DataRow dr in daAssignPlayers.Tables[1].Rows)
                    {
                        objN = new Excercise_team();
                        objN.teamCode = dr["TEAMCODE"].ToString();
                        objN.teamName = dr["TEAMNAME"].ToString();
                        ProgramResult.lstExcercise_teams.Add(objN);
                    }

                    Excercise_players objP;
                    foreach (DataRow dr in daAssignPlayers.Tables[2].Rows)
                    {
                        objP = new Excercise_players();
                        objP.playerCode = dr["PLAYERCODE"].ToString();
                        objP.playerName = dr["PLAYERNAME"].ToString();
                        ProgramResult.lstExcercise_players.Add(objP);
                    }

                    Excercise_programs objPR;
                    foreach (DataRow dr in daAssignPlayers.Tables[3].Rows)
                    {
                        objPR = new Excercise_programs();
                        objPR.programcode = dr["PROGRAMCODE"].ToString();
                        objPR.programName = dr["PROGRAMNAME"].ToString();
                        ProgramResult.lstExcercise_programs.Add(objPR);
                    }

                }
                return CommonUtils.WriteJson(ProgramResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        #endregion

        #region Assign Program To Player
         /// <summary>
         /// Assigns one program to each code in playerCodes, in list order, with one procedure call
         /// and one connection per code. The program code is read from programCode, while the other
         /// methods read ProgramCode.
         /// </summary>
         public Stream SAVEASSIGNPROGRAMTOPLAYER(Excercises_DC Pram)
        {

            Excercises_DC ProgramResult = new Excercises_DC();
            ProgramResult.lstExcercise_Details = new List<Excercise_Details>();
            try
            {
                // A null list throws here. If a call fails partway through, the loop stops and the
                // earlier calls have already executed.
                foreach (string code in Pram.playerCodes)
                {
                    using (SqlConnection con = new SqlConnection(Connectionstring))
                    {
                        SqlCommand cmd = new SqlCommand("SELNORIX_EXCERCISE_ASSIGPROGRAMTOPLAYER", con);
                        cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                        cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Pram.UserCode;
                        cmd.Parameters.Add("@PROGRAMCODE", SqlDbType.NVarChar).Value = Pram.programCode;
                        cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = code;
                        cmd.CommandTimeout = 0;
                        cmd.CommandType = CommandType.StoredProcedure;
                        con.Open();
                        cmd.ExecuteNonQuery();
                    }
                }

                // The reply carries only an empty details list; success is shown by returning
                // without an exception.
                return CommonUtils.WriteJson(ProgramResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

         #endregion


        #region GetAllTeamPrograms

        /// <summary>
        /// Lists programs for the client and user. Only the code and name from the first result
        /// table are mapped.
        /// </summary>
        public Stream GETALLPROGRAMS(Excercises_DC Pram)
        {
            Excercises_DC ProgramResult = new Excercises_DC();
            ProgramResult.lstExcercise_programs = new List<Excercise_programs>();
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SELNORIX_EXCERCISE_FETCHPROGRAMS", con);
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Pram.UserCode;
                    SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet daAssignPlayers = new DataSet();
                    adapter.Fill(daAssignPlayers);


                    Excercise_programs objPR;
                    foreach (DataRow dr in daAssignPlayers.Tables[0].Rows)
                    {
                        objPR = new Excercise_programs();
                        objPR.programcode = dr["PROGRAMCODE"].ToString();
                        objPR.programName = dr["PROGRAMNAME"].ToString();
                        ProgramResult.lstExcercise_programs.Add(objPR);
                    }

                }
                return CommonUtils.WriteJson(ProgramResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }


        #endregion

        #region GetAllPlayerPrograms

        /// <summary>
        /// Works like the program list but also sends the user reference code, and each entry
        /// carries CREATEDBY and CREATEDDATE as well.
        /// </summary>
        public Stream GETALLPLAYERPROGRAMS(Excercises_DC Pram)
        {
            Excercises_DC ProgramResult = new Excercises_DC();
            ProgramResult.lstExcercise_programs = new List<Excercise_programs>();
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SELNORIX_EXCERCISE_FETCHPLAYERPROGRAMS", con);
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Pram.UserCode;
                    cmd.Parameters.Add("@USERREFERENCECODE", SqlDbType.NVarChar).Value = Pram.UserReferenceCode;
                    SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet daAssignPlayers = new DataSet();
                    adapter.Fill(daAssignPlayers);


                    Excercise_programs objPR;
                    foreach (DataRow dr in daAssignPlayers.Tables[0].Rows)
                    {
                        objPR = new Excercise_programs();
                        objPR.programcode = dr["PROGRAMCODE"].ToString();
                        objPR.programName = dr["PROGRAMNAME"].ToString();
                        objPR.createdBy = dr["CREATEDBY"].ToString();
                        // If CREATEDDATE is a date column, ToString formats it with the current
                        // culture, so its text form follows that setting.
                        objPR.createdDate = dr["CREATEDDATE"].ToString();
                        ProgramResult.lstExcercise_programs.Add(objPR);
                    }

                }
                return CommonUtils.WriteJson(ProgramResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }


        #endregion

        #region OpenPlayerExercises

        /// <summary>
        /// Fetches the exercises of one program for a user reference code, in the order the
        /// procedure returns them. Each entry carries the file path in Clientcode and ORDERNO as a
        /// string.
        /// </summary>
        public Stream OPENPLAYEREXERCISES(Excercises_DC Pram)
        {

            Excercises_DC objExercise = new Excercises_DC();
            objExercise.lstExcercise_Details = new List<Excercise_Details>();

            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SELNORIX_EXCERCISE_FETCHPLAYEREXCERCISE", con);
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Pram.UserCode;
                    cmd.Parameters.Add("@PROGRAMCODE", SqlDbType.NVarChar).Value = Pram.ProgramCode;
                    cmd.Parameters.Add("@USERREFCODE", SqlDbType.NVarChar).Value = Pram.UserReferenceCode;
                    SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet daExcercisesDetails = new DataSet();
                    adapter.Fill(daExcercisesDetails);
                    if (daExcercisesDetails != null)
                    {
                        Excercise_Details objEDetails;
                        foreach (DataRow dr in daExcercisesDetails.Tables[0].Rows)
                        {
                            objEDetails = new Excercise_Details();
                            objEDetails.ExcerciseCode = dr["EXCERCISECODE"].ToString();
                            objEDetails.ExcerciseName = dr["EXCERCISENAME"].ToString();
                            objEDetails.Instruction = dr["INSTRUCTION"].ToString();
                            objEDetails.Clientcode = dr["FILEPATH"].ToString();
                            objEDetails.OrderNo = dr["ORDERNO"].ToString();
                            objExercise.lstExcercise_Details.Add(objEDetails);
                        }
                    }

                }
                return CommonUtils.WriteJson(objExercise);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

    }
}
