/*
 * Runs stored procedures for exercise definitions and for illness-tracking lookups, then returns
 * each result object through CommonUtils.WriteJson. Every method follows the same path: copy
 * fields from the request contract into SqlCommand parameters, fill a DataSet, and map its result
 * tables by position into contract lists. A method then sets Status and Message and hands the
 * object to WriteJson. The two exercise write methods run inside a TransactionScope, so their
 * stored procedure calls commit or roll back together. The read methods use a plain connection. No
 * method lets an exception escape: it is caught, turned into Status false with the exception text
 * as Message, and still returned as a Stream. The methods draw on the Connectionstring member, and
 * the exercise methods other than EDITEXERCISEMASTER also read the PHOTO_PATH app setting.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Transactions;
using System.Collections.Generic;
using System.Configuration;
using System.Web.Configuration;
using System.IO;
using ALRILIX.AndroidDataContract;
using System.ServiceModel.Web;
namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        #region <<<<<EXERCISEMASTER >>>>>>

        /// <summary>
        /// Replaces an exercise by calling a delete procedure and then an insert procedure, then
        /// writing one row per parameter, all in one transaction. It returns the exercise list
        /// produced by the insert procedure. The transaction commits only when the insert reports
        /// SUCCESS and nothing throws, so a failed insert also undoes the delete.
        /// </summary>
        public Stream UPDATEEXERCISEMASTER(ALRILIX.AndroidDataContract.ExerciseMaster _ExerciseMaster)
        {
            // The response object is created before the try block, so the catch can still set
            // Status and Message on it and the method always has something to serialize.
            ProgramList _Programlist = new ProgramList();
            try
            {
                // Filled from the second result table of the insert procedure and attached to the
                // response after the scope ends. It is attached only on the non-exception path.
                List<ALRILIX.AndroidDataContract.ExerciseMaster> _TournamentMaster = new List<ALRILIX.AndroidDataContract.ExerciseMaster>();
        
                // Connections opened inside this scope enlist in its ambient transaction by
                // default. Disposing the scope without calling Complete rolls back the delete, the
                // insert and every parameter insert together.
                using (TransactionScope scope = new TransactionScope())
                {
                    

                    using (SqlConnection con = new SqlConnection(Connectionstring))
                    {
                       
                        // The delete procedure runs first, keyed on client code and exercise code.
                        // Its result set is filled but never inspected, so a failure it reports as
                        // data does not stop the insert. Only an exception from it ends the
                        // method.
                        SqlCommand cmd1 = new SqlCommand("AGAPT_EXERCISEMASTER_DELETE_UPDATE", con);
                        SqlDataAdapter da1 = new SqlDataAdapter(cmd1);
                        // A CommandTimeout of zero means ADO.NET waits without limit. A slow
                        // procedure therefore holds the transaction open indefinitely rather than
                        // failing after the default 30 seconds.
                        cmd1.CommandTimeout = 0;
                        cmd1.CommandType = CommandType.StoredProcedure;
                        cmd1.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _ExerciseMaster.ClientCode;
                        cmd1.Parameters.Add("@EXERCISECODE", SqlDbType.NVarChar).Value = _ExerciseMaster.ExerciseCode;
                        DataSet ds1 = new DataSet();
                        // SqlDataAdapter.Fill opens the closed connection itself and closes it
                        // again afterwards. No explicit Open call is needed for any of the fills
                        // in this method.
                        da1.Fill(ds1);



                            // The insert procedure receives no exercise code of its own. The code
                            // used for the parameter rows is the one it returns in its first
                            // result table.
                            SqlCommand cmd = new SqlCommand("AGAPT_EXERCISEMASTER_INSERT", con);
                            SqlDataAdapter da = new SqlDataAdapter(cmd);
                            cmd.CommandTimeout = 0;
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _ExerciseMaster.ClientCode;
                            cmd.Parameters.Add("@TITLE", SqlDbType.NVarChar).Value = _ExerciseMaster.Title;
                            cmd.Parameters.Add("@INSTRUCTIONS", SqlDbType.NVarChar).Value = _ExerciseMaster.Instructions;
                            cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = _ExerciseMaster.CreatedBy;
                            cmd.Parameters.Add("@PHOTOPATH", SqlDbType.NVarChar).Value = _ExerciseMaster.PhotoPath;
                            cmd.Parameters.Add("@VIDEOPATH", SqlDbType.NVarChar).Value = _ExerciseMaster.VideoPath;
                            cmd.Parameters.Add("@DOCUMENTPATH", SqlDbType.NVarChar).Value = _ExerciseMaster.DocumentPath;
                            DataSet dsctz = new DataSet();
                            da.Fill(dsctz);
                            // Reads ERRORSTATUS from the first row of the first table. If that
                            // table has no rows, the indexer throws, the catch reports the
                            // exception message, and the scope rolls back. Any value other than
                            // the exact string SUCCESS, including a different letter case, counts
                            // as failure.
                            if (dsctz.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                            {
                                _Programlist.Status = true;
                                _Programlist.Message = "The Exercise has been Updated successfully";
                            }
                            else
                            {
                                _Programlist.Status = false;
                                // On failure, the procedure's own MESSAGE column is passed through
                                // to the caller, and Status stays false, so the scope is not
                                // completed further down.
                                _Programlist.Message = dsctz.Tables[0].Rows[0]["MESSAGE"].ToString();
                            }



                        if (dsctz != null)
                        {
                            // Parameter rows are written only after a successful insert. On
                            // failure this block is skipped, but the exercise list below is still
                            // built from the second table.
                            if (dsctz.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                            {

                                // The exercise code comes from the insert's result rather than the
                                // request, so the parameter rows attach to whatever code the
                                // procedure reports for the new row.
                                string exercisecode = dsctz.Tables[0].Rows[0]["EXERCISECODE"].ToString();
                                // If ParameterMasters is null, the foreach throws a
                                // NullReferenceException. The catch then reports it, and because
                                // Complete is never reached, the delete and insert are rolled
                                // back. An empty list simply writes no parameter rows.
                                foreach (ALRILIX.AndroidDataContract.ParameterMaster param in _ExerciseMaster.ParameterMasters)
                                {

                                    // Each parameter gets its own command on the same connection.
                                    // These commands set no CommandTimeout, so the ADO.NET default
                                    // of 30 seconds applies to them, unlike the zero used for the
                                    // master procedures.
                                    SqlCommand cmdp = new SqlCommand("AGAPT_EXERCISEPARAMETER_INSERT", con);
                                    cmdp.CommandType = CommandType.StoredProcedure;
                                    cmdp.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _ExerciseMaster.ClientCode;
                                    cmdp.Parameters.Add("@EXERCISECODE", SqlDbType.NVarChar).Value = exercisecode;
                                    cmdp.Parameters.Add("@PARAMETERCODE", SqlDbType.NVarChar).Value = param.ParameterCode;
                                    // ParameterValue is assigned to an NVarChar parameter, so the
                                    // provider converts it to a string when the command runs.
                                    cmdp.Parameters.Add("@PARAMVALUE", SqlDbType.NVarChar).Value = param.ParameterValue;
                                    SqlDataAdapter dap = new SqlDataAdapter(cmdp);
                                    DataSet dsp = new DataSet();
                                    // The parameter procedure's result set is read into a DataSet
                                    // that is never examined. Only an exception from this call can
                                    // fail the update.
                                    dap.Fill(dsp);

                                }
                            }
                            // Reading Tables[1] assumes the insert procedure returns a second
                            // result set. If it does not, the indexer throws, and the whole update
                            // is reported as failed and rolled back even after a successful
                            // insert.
                            foreach (DataRow dsrow in dsctz.Tables[1].Rows)
                            {
                                ALRILIX.AndroidDataContract.ExerciseMaster _ExerciseMaster1 = new ALRILIX.AndroidDataContract.ExerciseMaster();
                                _ExerciseMaster1.ExerciseCode = dsrow["EXERCISECODE"].ToString();
                                _ExerciseMaster1.ClientCode = dsrow["CLIENTCODE"].ToString();
                                _ExerciseMaster1.Title = dsrow["TITLE"].ToString();
                                _ExerciseMaster1.Instructions = dsrow["INSTRUCTIONS"].ToString();
                                // The full photo location joins the PHOTO_PATH app setting, a
                                // slash and the stored file name. For a setting X and a column
                                // value a.jpg, PhotoPath becomes X/a.jpg while PhotoName keeps
                                // a.jpg. A missing setting makes ToString throw, and the request
                                // fails.
                                _ExerciseMaster1.PhotoPath = ConfigurationManager.AppSettings["PHOTO_PATH"].ToString() + "/" + dsrow["PHOTOPATH"].ToString();
                                _ExerciseMaster1.PhotoName = dsrow["PHOTOPATH"].ToString();
                                // The video location is built from the same PHOTO_PATH setting,
                                // not a separate video setting, so photos and videos share one
                                // base location.
                                _ExerciseMaster1.VideoPath = ConfigurationManager.AppSettings["PHOTO_PATH"].ToString() + "/" + dsrow["VIDEOPATH"].ToString();
                                _ExerciseMaster1.VideoName = dsrow["VIDEOPATH"].ToString();
                                _TournamentMaster.Add(_ExerciseMaster1);
                            }
                        }
                    }

                    // Completing the scope only on a true Status is what ties the delete to the
                    // insert's outcome. Without this check, a rejected insert would still commit
                    // the deletion.
                    if (_Programlist.Status)
                        scope.Complete();
                }
                    // Set after the scope is disposed, so the list reaches the caller even when
                    // the transaction was rolled back because of a non-SUCCESS status.
                    _Programlist.ExerciseMasters = _TournamentMaster;
                }
            catch (Exception ER)
            {
                // Any exception, whether from SQL, missing columns or configuration, ends up here.
                // Because the scope was already disposed without Complete, no partial write
                // survives.
                _Programlist.Status = false;
                _Programlist.Message = ER.Message;
            }

            // Every path, success or failure, serializes the same ProgramList object, so callers
            // must check Status rather than rely on an error response.
            return CommonUtils.WriteJson(_Programlist);
        }

        /// <summary>
        /// Deletes one exercise by client and exercise code and returns the remaining exercise list
        /// from the procedure's second result table.
        /// </summary>
        public Stream DELETEEXERCISEMASTER(ALRILIX.AndroidDataContract.ExerciseMaster _ExerciseMaster)
        {
            ProgramList _Programlist = new ProgramList();
            try
            {
                List<ALRILIX.AndroidDataContract.ExerciseMaster> _TournamentMaster = new List<ALRILIX.AndroidDataContract.ExerciseMaster>();
                  
               
                    // Unlike the update, this scope is completed whenever no exception occurs,
                    // even when the procedure reports a non-SUCCESS status. Any changes the
                    // procedure itself made are therefore committed.
                    using (TransactionScope scope = new TransactionScope())
                    {


                        using (SqlConnection con = new SqlConnection(Connectionstring))
                        {
                             SqlCommand cmd = new SqlCommand("AGAPT_EXERCISEMASTER_DELETE", con);
                             SqlDataAdapter da = new SqlDataAdapter(cmd);
                             cmd.CommandTimeout = 0;
                             cmd.CommandType = CommandType.StoredProcedure;
                             cmd.Parameters.Add("@EXERCISECODE", SqlDbType.NVarChar).Value = _ExerciseMaster.ExerciseCode;
                             cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _ExerciseMaster.ClientCode;
                             DataSet ds = new DataSet();
                             // A single Fill both performs the delete and retrieves the status
                             // table and the exercise list. The procedure must return at least two
                             // tables, or the Tables[1] access below throws.
                             da.Fill(ds);
                          
                            // The exercise list is built before the status is checked, so it is
                            // returned on both success and failure. The same PHOTO_PATH joining as
                            // in the update method applies.
                            foreach (DataRow dr1 in ds.Tables[1].Rows)
                            {
                                ALRILIX.AndroidDataContract.ExerciseMaster _ExerciseMaster1 = new ALRILIX.AndroidDataContract.ExerciseMaster();
                                _ExerciseMaster1.ExerciseCode = dr1["EXERCISECODE"].ToString();
                                _ExerciseMaster1.ClientCode = dr1["CLIENTCODE"].ToString();
                                _ExerciseMaster1.Title = dr1["TITLE"].ToString();
                                _ExerciseMaster1.Instructions = dr1["INSTRUCTIONS"].ToString();
                                _ExerciseMaster1.PhotoPath = ConfigurationManager.AppSettings["PHOTO_PATH"].ToString() + "/" + dr1["PHOTOPATH"].ToString();
                                _ExerciseMaster1.PhotoName = dr1["PHOTOPATH"].ToString();
                                _ExerciseMaster1.VideoPath = ConfigurationManager.AppSettings["PHOTO_PATH"].ToString() + "/" + dr1["VIDEOPATH"].ToString();
                                _ExerciseMaster1.VideoName = dr1["VIDEOPATH"].ToString();
                                _TournamentMaster.Add(_ExerciseMaster1);
                            }
                            // Both branches copy the procedure's MESSAGE column, so the caller
                            // sees the database's wording whether or not the delete succeeded.
                            // Only Status differs.
                            if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                            {
                                _Programlist.Status = true;
                                _Programlist.Message = ds.Tables[0].Rows[0]["MESSAGE"].ToString();
                            }
                            else
                            {
                                _Programlist.Status = false;
                                _Programlist.Message = ds.Tables[0].Rows[0]["MESSAGE"].ToString();
                            }
                           

                        }

                        // Reaching this line means every table access succeeded. An exception
                        // above skips it, and the scope's disposal then rolls back the delete.
                        scope.Complete();
                    }
                       // Attached only when no exception was thrown. After a failure, the response
                       // carries whatever ExerciseMasters value ProgramList starts with.
                       _Programlist.ExerciseMasters = _TournamentMaster;
                    }
                catch (Exception ER)
                {
                    _Programlist.Status = false;
                    _Programlist.Message = ER.Message;
                }

            return CommonUtils.WriteJson(_Programlist);
        }

        
        /// <summary>
        /// Read-only lookup for one client, with no transaction. It returns both the available
        /// parameter definitions and the client's exercises from a single procedure call.
        /// </summary>
        public Stream FETCHEXERCISEMASTER(ALRILIX.AndroidDataContract.ExerciseMaster _ExerciseMaster)
        {
            ProgramList _Programlist = new ProgramList();
            try
            {
                List<ALRILIX.AndroidDataContract.ExerciseMaster> _TournamentMaster = new List<ALRILIX.AndroidDataContract.ExerciseMaster>();
                List<ALRILIX.AndroidDataContract.ParameterMaster> _ParameterMaster = new List<ALRILIX.AndroidDataContract.ParameterMaster>();
                // The connection is disposed at the end of the using block, after Fill has already
                // opened and closed it.
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_EXERCISEMASTER_FETCH", con);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _ExerciseMaster.ClientCode;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    // The first result table supplies parameter definitions with code and name
                    // only. ParameterValue is left at its default because this lookup lists
                    // choices, not stored values.
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        ALRILIX.AndroidDataContract.ParameterMaster _ParameterMaster1 = new ALRILIX.AndroidDataContract.ParameterMaster();
                        _ParameterMaster1.ParameterCode = dr["PARAMETERCODE"].ToString();
                        _ParameterMaster1.ParameterName = dr["PARAMETERNAME"].ToString();
                        _ParameterMaster.Add(_ParameterMaster1);
                    }

                    // The second table lists exercises. Photo and video paths are prefixed with
                    // the PHOTO_PATH setting, and the bare file names are kept in PhotoName and
                    // VideoName.
                    foreach (DataRow dr1 in ds.Tables[1].Rows)
                    {
                        ALRILIX.AndroidDataContract.ExerciseMaster _ExerciseMaster1 = new ALRILIX.AndroidDataContract.ExerciseMaster();
                        _ExerciseMaster1.ExerciseCode = dr1["EXERCISECODE"].ToString();
                        _ExerciseMaster1.ClientCode = dr1["CLIENTCODE"].ToString();
                        _ExerciseMaster1.Title = dr1["TITLE"].ToString();
                        _ExerciseMaster1.Instructions = dr1["INSTRUCTIONS"].ToString();
                        _ExerciseMaster1.PhotoPath = ConfigurationManager.AppSettings["PHOTO_PATH"].ToString() + "/" + dr1["PHOTOPATH"].ToString();
                        _ExerciseMaster1.PhotoName = dr1["PHOTOPATH"].ToString();
                        _ExerciseMaster1.VideoPath = ConfigurationManager.AppSettings["PHOTO_PATH"].ToString() + "/" + dr1["VIDEOPATH"].ToString();
                        _ExerciseMaster1.VideoName = dr1["VIDEOPATH"].ToString();
                        _TournamentMaster.Add(_ExerciseMaster1);
                    }
                    
                    // Status is set to true without touching Message, so a successful fetch
                    // returns whatever Message ProgramList starts with.
                    _Programlist.Status = true;
                }
                // The lists are attached only after the connection block finishes without an
                // exception. A failed fetch leaves them unset and reports only Status and Message.
                _Programlist.ParameterMasters = _ParameterMaster;
                _Programlist.ExerciseMasters = _TournamentMaster;
            }
            catch (Exception ER)
            {
                _Programlist.Status = false;
                _Programlist.Message = ER.Message;
            }

            return CommonUtils.WriteJson(_Programlist);
        }

        /// <summary>
        /// Loads one exercise for editing: its header fields and its stored parameter values from
        /// the first table, plus the client's exercise list from the second. All of it comes from
        /// one procedure.
        /// </summary>
        public Stream EDITEXERCISEMASTER(ALRILIX.AndroidDataContract.ExerciseMaster _ExerciseMaster)
        {
            ProgramList _Programlist = new ProgramList();
            try
            {
                List<ALRILIX.AndroidDataContract.ExerciseMaster> _TournamentMaster = new List<ALRILIX.AndroidDataContract.ExerciseMaster>();
                List<ALRILIX.AndroidDataContract.ParameterMaster> _ParameterMaster = new List<ALRILIX.AndroidDataContract.ParameterMaster>();
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_EXERCISEPARAMETER_EDIT", con);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@EXERCISECODE", SqlDbType.NVarChar).Value = _ExerciseMaster.ExerciseCode;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _ExerciseMaster.ClientCode;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    // Each row of the first table repeats the exercise's own columns next to one
                    // parameter. The header fields are taken from the first row, and every row
                    // becomes one parameter entry.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // When the first table has no rows, these header fields stay unset and the
                        // parameter list stays empty, yet Status is still reported as true.
                        _Programlist.ExerciseCode = ds.Tables[0].Rows[0]["EXERCISECODE"].ToString();
                        _Programlist.ClientCode = ds.Tables[0].Rows[0]["CLIENTCODE"].ToString();
                        _Programlist.Title = ds.Tables[0].Rows[0]["TITLE"].ToString();
                        _Programlist.Instructions = ds.Tables[0].Rows[0]["INSTRUCTIONS"].ToString();
                        // Unlike the fetch and update methods, the paths here are returned as
                        // stored, without the PHOTO_PATH prefix, and PhotoName and VideoName are
                        // not filled.
                        _Programlist.PhotoPath = ds.Tables[0].Rows[0]["PHOTOPATH"].ToString();
                        _Programlist.VideoPath = ds.Tables[0].Rows[0]["VIDEOPATH"].ToString();
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            ALRILIX.AndroidDataContract.ParameterMaster _ParameterMaster1 = new ALRILIX.AndroidDataContract.ParameterMaster();
                            _ParameterMaster1.ParameterCode = dr["PARAMETERCODE"].ToString();
                            _ParameterMaster1.ParameterName = dr["PARAMETERNAME"].ToString();
                            // PARAMVALUE goes through its string form into Convert.ToDecimal,
                            // which uses the current culture. An empty or null column gives an
                            // empty string and throws a FormatException, so one bad value fails
                            // the whole edit response through the catch.
                            _ParameterMaster1.ParameterValue = Convert.ToDecimal(dr["PARAMVALUE"].ToString());
                            _ParameterMaster.Add(_ParameterMaster1);
                        }
                    }

                    //Fetch Exercise Master

                    foreach (DataRow dr1 in ds.Tables[1].Rows)
                    {
                        // Exercise list rows here keep raw stored paths, the same as the header,
                        // so clients receive different path shapes from this method and from
                        // FETCHEXERCISEMASTER.
                        ALRILIX.AndroidDataContract.ExerciseMaster _ExerciseMaster1 = new ALRILIX.AndroidDataContract.ExerciseMaster();
                        _ExerciseMaster1.ExerciseCode = dr1["EXERCISECODE"].ToString();
                        _ExerciseMaster1.ClientCode = dr1["CLIENTCODE"].ToString();
                        _ExerciseMaster1.Title = dr1["TITLE"].ToString();
                        _ExerciseMaster1.Instructions = dr1["INSTRUCTIONS"].ToString();
                        _ExerciseMaster1.PhotoPath = dr1["PHOTOPATH"].ToString();
                        _ExerciseMaster1.VideoPath = dr1["VIDEOPATH"].ToString();
                        _TournamentMaster.Add(_ExerciseMaster1);
                    }
                    
                    // Only reached when both tables were read and every PARAMVALUE parsed. Any
                    // conversion failure skips it.
                    _Programlist.Status = true;
                }
                _Programlist.ParameterMasters = _ParameterMaster;
                _Programlist.ExerciseMasters = _TournamentMaster;
            }
            catch (Exception ER)
            {
                _Programlist.Status = false;
                _Programlist.Message = ER.Message;
            }

            return CommonUtils.WriteJson(_Programlist);
        }


        /// <summary>
        /// Loads all lookup lists and the stored illness records for one client and user reference
        /// code from a single seven-table result. The request object itself is filled and returned
        /// as the response.
        /// </summary>
        public Stream FETCHLOADILLNESSWEB(ALRILIX.DataContract.illnessWeb _illnessWeb)
        {
            try
            {
                // Each list matches one result table by position. The procedure's table order is
                // fixed: game types, affected systems, main symptoms, causes, illness records,
                // players, teams.
                List<ALRILIX.DataContract.GameTypeWeb> _GameTypes = new List<ALRILIX.DataContract.GameTypeWeb>();
                List<ALRILIX.DataContract.AffectedSystemWeb> _AffectedSystems = new List<ALRILIX.DataContract.AffectedSystemWeb>();
                List<ALRILIX.DataContract.MainSymptomWeb> _MainSymptoms = new List<ALRILIX.DataContract.MainSymptomWeb>();
                List<ALRILIX.DataContract.CauseOfIllness> _CauseOfIllness = new List<ALRILIX.DataContract.CauseOfIllness>();
                List<ALRILIX.DataContract.GameTeamPlayer> _Players = new List<ALRILIX.DataContract.GameTeamPlayer>();
                List<ALRILIX.DataContract.illnessWebCrud> _illnessWebCrud = new List<ALRILIX.DataContract.illnessWebCrud>();
                List<ALRILIX.DataContract.IllnessTeams> _illnessTeams = new List<ALRILIX.DataContract.IllnessTeams>();
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    // The procedure receives both client code and the user reference code, so the
                    // illness records and the player and team lists can differ per user within one
                    // client.
                    SqlCommand cmd = new SqlCommand("AGAPT_ILLNESS_FETCHLOAD_METADATA", con);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _illnessWeb.ClientCode;
                    cmd.Parameters.Add("@USERREFCODE", SqlDbType.NVarChar).Value = _illnessWeb.Userreferencecode;

                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    // The first four tables share the METASUBCODE and METASUBCODEDESCRIPTION
                    // column pair and differ only in which code and name properties they fill.
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        ALRILIX.DataContract.GameTypeWeb _GameTypeWebs = new ALRILIX.DataContract.GameTypeWeb();
                        _GameTypeWebs.GameCode = dr["METASUBCODE"].ToString();
                        _GameTypeWebs.GameName = dr["METASUBCODEDESCRIPTION"].ToString();
                        _GameTypes.Add(_GameTypeWebs);
                    }

                    foreach (DataRow dr1 in ds.Tables[1].Rows)
                    {
                        ALRILIX.DataContract.AffectedSystemWeb _AffectedSystemWebs = new ALRILIX.DataContract.AffectedSystemWeb();
                        _AffectedSystemWebs.AffectedSystemCode = dr1["METASUBCODE"].ToString();
                        _AffectedSystemWebs.AffectedSystemName = dr1["METASUBCODEDESCRIPTION"].ToString();
                        _AffectedSystems.Add(_AffectedSystemWebs);
                    }
                    foreach (DataRow ds2 in ds.Tables[2].Rows)
                    {
                        ALRILIX.DataContract.MainSymptomWeb _MainSymptomWebs = new ALRILIX.DataContract.MainSymptomWeb();
                        _MainSymptomWebs.MainSymptomCode = ds2["METASUBCODE"].ToString();
                        _MainSymptomWebs.MainSymptomName = ds2["METASUBCODEDESCRIPTION"].ToString();
                        _MainSymptoms.Add(_MainSymptomWebs);
                    }
                    foreach (DataRow ds3 in ds.Tables[3].Rows)
                    {
                        ALRILIX.DataContract.CauseOfIllness _CauseOfIllness1 = new ALRILIX.DataContract.CauseOfIllness();
                        _CauseOfIllness1.CauseOfIllnessCode = ds3["METASUBCODE"].ToString();
                        _CauseOfIllness1.CauseOfIllnessName = ds3["METASUBCODEDESCRIPTION"].ToString();
                        _CauseOfIllness.Add(_CauseOfIllness1);
                    }

                    // The fifth table holds illness records. Most columns are copied as their
                    // string form, so a database null becomes an empty string and dates such as
                    // DATEONSET keep whatever text ToString gives them.
                    foreach (DataRow ds4 in ds.Tables[4].Rows)
                    {
                        ALRILIX.DataContract.illnessWebCrud _illnessWebCrud1 = new ALRILIX.DataContract.illnessWebCrud();
                        _illnessWebCrud1.IllnessCode = ds4["ILLNESSCODE"].ToString();
                        _illnessWebCrud1.GameCode = ds4["GAMECODE"].ToString();
                        _illnessWebCrud1.TeamCode = ds4["TEAMCODE"].ToString();
                        _illnessWebCrud1.PlayerCode = ds4["PLAYERCODE"].ToString();
                        _illnessWebCrud1.DateofOnset = ds4["DATEONSET"].ToString();
                        _illnessWebCrud1.IllnessName = ds4["ILLNESSNAME"].ToString();
                        _illnessWebCrud1.ChiefCompliant = ds4["CHIEFCOMPLIANT"].ToString();
                        _illnessWebCrud1.AffectedSystem = ds4["AFFECTEDSYSTEMCODE"].ToString();
                        _illnessWebCrud1.MainSymptom = ds4["MAINSYMPTOMCODE"].ToString();
                        _illnessWebCrud1.Causeofillness = ds4["CAUSEOFILLNESS"].ToString();
                        _illnessWebCrud1.ExpertOpinionTaken = ds4["EXPERTOPINIONTAKEN"].ToString();
                        _illnessWebCrud1.RecurrentIllness = ds4["RECURRENTILLNESS"].ToString();
                        _illnessWebCrud1.IllnessType = ds4["ILLNESSTYPE"].ToString();
                        _illnessWebCrud1.XRaysName = ds4["XRAYS"].ToString();
                        _illnessWebCrud1.CTScansName = ds4["CTSCANS"].ToString();
                        _illnessWebCrud1.MriScansName = ds4["MRISCANS"].ToString();
                        _illnessWebCrud1.PlayerName = ds4["PLAYERNAME"].ToString();
                        _illnessWebCrud1.BloodTestName = ds4["BLOODTEST"].ToString();
                        _illnessWebCrud1.CreatedBy = ds4["CREATEDBY"].ToString();
                        // DBNull.ToString returns an empty string, so a null recovery date reaches
                        // the empty-string branch below rather than the date conversion.
                        string recovery = ds4["EXPECTEDDATEOFRECOVERY"].ToString();
                        // Non-empty values are parsed with Convert.ToDateTime and rewritten with
                        // ToShortDateString. Both use the current culture, and any time-of-day
                        // part is dropped. Text that cannot be parsed throws and fails the whole
                        // load.
                        _illnessWebCrud1.ExpectedDateofRecovery = recovery == "" ? "" : Convert.ToDateTime(recovery).ToShortDateString();
                        _illnessWebCrud1.MultiIllness = ds4["MULTIILLNESS"].ToString();
                        _illnessWebCrud.Add(_illnessWebCrud1);
                    }

                    // Table index 5 supplies players through the PLAYER and PLAYERNAME columns,
                    // unlike the PLAYERCODE column used in the illness rows.
                    foreach (DataRow ds6 in ds.Tables[5].Rows)
                    {
                        ALRILIX.DataContract.GameTeamPlayer _GameTeamPlayers = new ALRILIX.DataContract.GameTeamPlayer();
                        _GameTeamPlayers.PlayerCode = ds6["PLAYER"].ToString();
                        _GameTeamPlayers.PlayerName = ds6["PLAYERNAME"].ToString();
                        _Players.Add(_GameTeamPlayers);
                    }

                    // Table index 6 supplies teams from the TEAM and TEAMNAME columns. A result
                    // with fewer than seven tables throws here or earlier, and the response
                    // carries no lists.
                    foreach (DataRow ds7 in ds.Tables[6].Rows)
                    {
                        ALRILIX.DataContract.IllnessTeams _Teams = new ALRILIX.DataContract.IllnessTeams();
                        _Teams.TeamCode = ds7["TEAM"].ToString();
                        _Teams.TeamName = ds7["TEAMNAME"].ToString();
                        _illnessTeams.Add(_Teams);
                    }
                    // Status is only set once all seven tables have been mapped, so a true Status
                    // means every list below is populated, even if some are empty.
                    _illnessWeb.Status = true;
                }
                // Assigning the lists to the request object turns it into the response. Any lists
                // the caller sent in are replaced.
                _illnessWeb.illnessWebCruds = _illnessWebCrud;
                _illnessWeb.GameTypeWebs = _GameTypes;
                _illnessWeb.AffectedSystemWebs = _AffectedSystems;
                _illnessWeb.MainSymptomWebs = _MainSymptoms;
                _illnessWeb.CauseOfIllnesss = _CauseOfIllness;
                _illnessWeb.Players = _Players;
                _illnessWeb.Teams = _illnessTeams;
            }
            catch (Exception ER)
            {
                // On failure, whatever lists the caller supplied stay on the object, because the
                // assignments above were skipped.
                _illnessWeb.Status = false;
                _illnessWeb.Message = ER.Message;
            }

            // The mutated request object is serialized, so request fields such as ClientCode echo
            // back in the response.
            return CommonUtils.WriteJson(_illnessWeb);
        }

        /// <summary>
        /// Returns the teams and players for one client and game code, reusing the incoming
        /// GameTypeWeb object as the response carrier.
        /// </summary>
        public Stream FETCHTEAMPLAYERBYGAMEILLNESSWEB(ALRILIX.DataContract.GameTypeWeb _GameTypeWeb)
        {
            try
            {
                List<ALRILIX.DataContract.GameTeamPlayer> _Players = new List<ALRILIX.DataContract.GameTeamPlayer>();
                // Teams and players share the GameTeamPlayer type. Team entries fill only TeamCode
                // and TeamName, and player entries fill only PlayerCode and PlayerName.
                List<ALRILIX.DataContract.GameTeamPlayer> _Teams = new List<ALRILIX.DataContract.GameTeamPlayer>();
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_ILLNESS_FETCHLOAD_WEB", con);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _GameTypeWeb.ClientCode;
                    cmd.Parameters.Add("@GAMECODE", SqlDbType.NVarChar).Value = _GameTypeWeb.GameCode;
                    DataSet ds = new DataSet();
                    da.Fill(ds);

                    // The first result table is read as teams and the second as players. The
                    // procedure must return both, or the index into Tables[1] throws and Status
                    // becomes false.
                    foreach (DataRow dr1 in ds.Tables[0].Rows)
                    {
                        ALRILIX.DataContract.GameTeamPlayer _gameTeams = new ALRILIX.DataContract.GameTeamPlayer();
                        _gameTeams.TeamCode = dr1["TEAMCODE"].ToString();
                        _gameTeams.TeamName = dr1["TEAMNAME"].ToString();
                        _Teams.Add(_gameTeams);
                    }
                    foreach (DataRow dr2 in ds.Tables[1].Rows)
                    {
                        ALRILIX.DataContract.GameTeamPlayer _gameTeams = new ALRILIX.DataContract.GameTeamPlayer();
                        _gameTeams.PlayerCode = dr2["PLAYERCODE"].ToString();
                        _gameTeams.PlayerName = dr2["PLAYERNAME"].ToString();
                        _Players.Add(_gameTeams);
                    }
                    // Set before the lists are attached, but the two assignments below cannot
                    // throw, so a true Status always comes with both lists.
                    _GameTypeWeb.Status = true;
                }
                // Replaces any Teams and Players values sent in the request, so the caller gets
                // only what the procedure returned for this game code.
                _GameTypeWeb.Teams = _Teams;
                _GameTypeWeb.Players = _Players;
            }
            catch (Exception ER)
            {
                _GameTypeWeb.Status = false;
                _GameTypeWeb.Message = ER.Message;
            }

            return CommonUtils.WriteJson(_GameTypeWeb);
        }
        #endregion
    
    }
}
