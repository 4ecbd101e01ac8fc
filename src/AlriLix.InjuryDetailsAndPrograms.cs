/*
 * Exposes injury records and training programs as service methods that return JSON streams, each
 * backed by SQL Server stored procedures. Every method opens its own connection from
 * Connectionstring, runs one or more procedures through a SqlDataAdapter into a DataSet, maps the
 * returned rows into data-contract objects and serializes the result with CommonUtils.WriteJson.
 * Injury methods read plain string arguments or a multipart form and let exceptions reach the
 * caller, while the program methods catch every exception and report it as a JSON status carrying
 * the exception message. Inserting and updating a program run several procedure calls inside one
 * TransactionScope, so an exception part way through rolls back every call made in that scope.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Collections.Generic;
using ALRILIX.AndroidDataContract;
using System.Transactions;
using System.Net.Mail;
using HttpMultipartParser;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        #region <<Injury>>

        #region <<UPDATE_INJURY_DETAILS>>
        /// <summary>
        /// Reads every injury field from a multipart form body, updates the injury row through
        /// AGAPT_UPDATEINJURY, and only when the procedure reports PSUCCESS saves the four attached
        /// files under a folder named after the injury code; replies with an Error object whose
        /// Status and Message say Success or Failed.
        /// </summary>
        public Stream UPDATE_INJURY_DETAILS(Stream injuryDetails)
        {
            try
            {
                using (SqlConnection Conn = new SqlConnection(Connectionstring))
                {
                    string InjuryCode = "";
                    // The parser reads the whole form from the request stream, and every later
                    // lookup, including the file contents saved after the update, comes from this
                    // one parsed object.
                    var parser = new MultipartFormDataParser(injuryDetails);
                    SqlCommand objCommand = new SqlCommand("AGAPT_UPDATEINJURY", Conn);
                    SqlDataAdapter adp = new SqlDataAdapter(objCommand);
                    objCommand.CommandType = CommandType.StoredProcedure;
                    objCommand.Parameters.Add("@INJURYCODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("INJURYCODE");
                    objCommand.Parameters.Add("@GAMECODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("GAMECODE");
                    objCommand.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("TEAMCODE");
                    objCommand.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("PLAYERCODE");
                    // Both date fields are sent as the raw form strings, so converting them to
                    // SmallDateTime is left to the parameter and the server; text that cannot be
                    // read as a date fails the call and the exception propagates out of this
                    // method.
                    objCommand.Parameters.Add("@DATEOFASSESSMENT", SqlDbType.SmallDateTime).Value = parser.GetParameterValue("DATEOFASSESSMENT");
                    objCommand.Parameters.Add("@ONSETDATE", SqlDbType.SmallDateTime).Value = parser.GetParameterValue("ONSETDATE");
                    objCommand.Parameters.Add("@ONSETTYPE", SqlDbType.NVarChar).Value = parser.GetParameterValue("ONSETTYPE");
                    objCommand.Parameters.Add("@INJURYNAME", SqlDbType.NVarChar).Value = parser.GetParameterValue("INJURYNAME");
                    objCommand.Parameters.Add("@CHIEFCOMPLIANT", SqlDbType.NVarChar).Value = parser.GetParameterValue("CHIEFCOMPLIANT");
                    objCommand.Parameters.Add("@VAS", SqlDbType.NVarChar).Value = parser.GetParameterValue("VAS");
                    objCommand.Parameters.Add("@INJURYOCCURANCECODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("INJURYOCCURANCECODE");
                    objCommand.Parameters.Add("@INJURYOCCURANCESUBCODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("INJURYOCCURANCESUBCODE");
                    objCommand.Parameters.Add("@INJURYLOCATIONCODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("INJURYLOCATIONCODE");
                    objCommand.Parameters.Add("@INJURYLOCATIONSUBCODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("INJURYLOCATIONSUBCODE");
                    objCommand.Parameters.Add("@INJURYSITECODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("INJURYSITECODE");
                    objCommand.Parameters.Add("@INJURYSIDECODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("INJURYSIDECODE");
                    objCommand.Parameters.Add("@INJURYTYPECODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("INJURYTYPECODE");
                    objCommand.Parameters.Add("@INJURYCAUSECODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("INJURYCAUSECODE");
                    objCommand.Parameters.Add("@EXPERTOPTIONTAKENCODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("EXPERTOPTIONTAKENCODE");
                    // Only the file names are stored in the injury row; the file contents come
                    // from the separate XRAYSFILE, CTSCANSFILE, MRISCANSFILE and BLOODTESTFILE
                    // fields and are written to disk further down.
                    objCommand.Parameters.Add("@XRAYS", SqlDbType.NVarChar).Value = parser.GetParameterValue("XRAYSFILENAME");
                    objCommand.Parameters.Add("@CTSCANS", SqlDbType.NVarChar).Value = parser.GetParameterValue("CTSCANSFILENAME");
                    objCommand.Parameters.Add("@MRISCANS", SqlDbType.NVarChar).Value = parser.GetParameterValue("MRISCANSFILENAME");
                    objCommand.Parameters.Add("@BLOODTEST", SqlDbType.NVarChar).Value = parser.GetParameterValue("BLOODTESTFILENAME");
                    objCommand.Parameters.Add("@EXPECTEDDATEOFRECOVERY", SqlDbType.NVarChar).Value = parser.GetParameterValue("EXPECTEDDATEOFRECOVERY");
                    objCommand.Parameters.Add("@UPDATEDBY", SqlDbType.NVarChar).Value = parser.GetParameterValue("UPDATEDBY");

                    // The connection is opened before Fill here, so Fill uses it as is and leaves
                    // it open until the using block disposes it.
                    Conn.Open();
                    DataSet ds = new DataSet();
                    adp.Fill(ds);
                    Error _error = new Error();
                    // The procedure is expected to return at least one table with a row whose
                    // ERRORSTATUS column holds PSUCCESS on success; an empty result set throws and
                    // that exception reaches the caller.
                    if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "PSUCCESS")
                    {
                        // The injury code is taken from the form, the same value passed as
                        // @INJURYCODE, so the folders below match the row that was just updated.
                        InjuryCode = parser.GetParameterValue("INJURYCODE");
                        _error.Status = true;
                        _error.Message = "Success";
                       
                        // Each file goes to its own subfolder per injury, for example injury code
                        // INJ7 gives the X-ray path \INJURY\INJ7\XRAY\. These writes happen after
                        // the procedure call has already finished and no transaction wraps this
                        // method, so an exception from storeFile propagates even though the row is
                        // already updated.
                        CommonUtils.storeFile(parser.GetParameterValue("XRAYSFILE"), parser.GetParameterValue("XRAYSFILENAME"), "\\INJURY\\" + InjuryCode + "\\XRAY\\");
                        CommonUtils.storeFile(parser.GetParameterValue("CTSCANSFILE"), parser.GetParameterValue("CTSCANSFILENAME"), "\\INJURY\\" + InjuryCode + "\\CTSCAN\\");
                        CommonUtils.storeFile(parser.GetParameterValue("MRISCANSFILE"), parser.GetParameterValue("MRISCANSFILENAME"), "\\INJURY\\" + InjuryCode + "\\MRISCAN\\");
                        CommonUtils.storeFile(parser.GetParameterValue("BLOODTESTFILE"), parser.GetParameterValue("BLOODTESTFILENAME"), "\\INJURY\\" + InjuryCode + "\\BLOODTEST\\");

                    }
                    else
                    {
                        // On any status other than PSUCCESS no files are written, and the reply
                        // carries only the generic Failed text, not a message from the database.
                        _error.Status = false;
                        _error.Message = "Failed";
                    }

                    // Returning inside the using block still disposes the connection before the
                    // stream reaches the caller.
                    return CommonUtils.WriteJson(_error);
                }

            }
            catch (Exception ex)
            {
                // Any failure from parsing, the database or file storage leaves this method as an
                // exception rather than as a JSON Failed reply.
                throw ex;
            }
        }

        #endregion

        #region <<DELETE_INJURY_DETAILS>>
        /// <summary>
        /// Runs AGAPT_DELETEINJURY for one injury code, recording who made the change, and turns
        /// the procedure's ERRORSTATUS into a Success or Failed JSON reply in the same shape
        /// UPDATE_INJURY_DETAILS uses; no stored files are touched here.
        /// </summary>
        public Stream DELETE_INJURY_DETAILS(string INJURYCODE, string UPDATEDBY)
        {
            try
            {
                using (SqlConnection Conn = new SqlConnection(Connectionstring))
                {
                    SqlCommand objCommand = new SqlCommand("AGAPT_DELETEINJURY", Conn);
                    SqlDataAdapter adp = new SqlDataAdapter(objCommand);
                    objCommand.CommandType = CommandType.StoredProcedure;
                    objCommand.Parameters.Add("@INJURYCODE", SqlDbType.NVarChar).Value = INJURYCODE;
                    objCommand.Parameters.Add("@UPDATEDBY", SqlDbType.NVarChar).Value = UPDATEDBY;
                    Conn.Open();
                    DataSet ds = new DataSet();
                    adp.Fill(ds);
                    Error _error = new Error();
                    // As in the update, only the exact text PSUCCESS counts as success, and a
                    // result with no rows throws instead of returning Failed.
                    if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "PSUCCESS")
                    {
                        _error.Status = true;
                        _error.Message = "Success";
                    }
                    else
                    {
                        _error.Status = false;
                        _error.Message = "Failed";
                    }
                    return CommonUtils.WriteJson(_error);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region<<FETCH_INJURY_DETAILS>>
        /// <summary>
        /// Lists every injury row the procedure returns for a client, copying each column as text
        /// into an InjuryRecord and wrapping the list in an Injury object for serialization.
        /// </summary>
        public Stream FETCH_INJURY(string CLIENTCODE)
        {
            try
            {
                using (SqlConnection Conn = new SqlConnection(Connectionstring))
                {
                    SqlCommand objCommand = new SqlCommand("AGAPT_FETCH_INJURY_DETAILS", Conn);
                    objCommand.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = CLIENTCODE;
                    SqlDataAdapter adp = new SqlDataAdapter(objCommand);
                    objCommand.CommandType = CommandType.StoredProcedure;
                    Conn.Open();
                    DataSet ds = new DataSet();
                    adp.Fill(ds);
                    Injury objInjury = new Injury();
                    List<InjuryRecord> injurydetails = new List<InjuryRecord>();
                    // Zero rows leave the list empty, so the client still gets an Injury object
                    // with an empty InjuryDetails list rather than an error.
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        InjuryRecord _details = new InjuryRecord();
                        _details.INJURYCODE = ds.Tables[0].Rows[i]["INJURYCODE"].ToString();
                        _details.CLIENTCODE = ds.Tables[0].Rows[i]["CLIENTCODE"].ToString();
                        _details.GAMECODE = ds.Tables[0].Rows[i]["GAMECODE"].ToString();
                        _details.TEAMCODE = ds.Tables[0].Rows[i]["TEAMCODE"].ToString();
                        _details.FIRSTNAME = ds.Tables[0].Rows[i]["FIRSTNAME"].ToString();
                        _details.LASTNAME = ds.Tables[0].Rows[i]["LASTNAME"].ToString();
                        _details.PLAYERCODE = ds.Tables[0].Rows[i]["PLAYERCODE"].ToString();
                        // Dates are returned through ToString, so their text follows the server's
                        // current culture; database nulls become empty strings because
                        // DBNull.ToString returns an empty string.
                        _details.DATEOFASSESSMENT = ds.Tables[0].Rows[i]["DATEOFASSESSMENT"].ToString();
                        _details.ONSETDATE = ds.Tables[0].Rows[i]["ONSETDATE"].ToString();
                        _details.ONSETTYPE = ds.Tables[0].Rows[i]["ONSETTYPE"].ToString();
                        _details.INJURYNAME = ds.Tables[0].Rows[i]["INJURYNAME"].ToString();
                        _details.CHIEFCOMPLIANT = ds.Tables[0].Rows[i]["CHIEFCOMPLIANT"].ToString();
                        _details.VAS = ds.Tables[0].Rows[i]["VAS"].ToString();
                        _details.INJURYOCCURANCECODE = ds.Tables[0].Rows[i]["INJURYOCCURANCECODE"].ToString();
                        _details.INJURYOCCURANCESUBCODE = ds.Tables[0].Rows[i]["INJURYOCCURANCESUBCODE"].ToString();
                        _details.INJURYLOCATIONCODE = ds.Tables[0].Rows[i]["INJURYLOCATIONCODE"].ToString();
                        _details.INJURYLOCATIONSUBCODE = ds.Tables[0].Rows[i]["INJURYLOCATIONSUBCODE"].ToString();
                        _details.INJURYSITECODE = ds.Tables[0].Rows[i]["INJURYSITECODE"].ToString();
                        _details.INJURYSIDECODE = ds.Tables[0].Rows[i]["INJURYSIDECODE"].ToString();
                        _details.INJURYTYPECODE = ds.Tables[0].Rows[i]["INJURYTYPECODE"].ToString();
                        _details.INJURYCAUSECODE = ds.Tables[0].Rows[i]["INJURYCAUSECODE"].ToString();
                        _details.EXPERTOPTIONTAKENCODE = ds.Tables[0].Rows[i]["EXPERTOPTIONTAKENCODE"].ToString();
                        // The database columns XRAYS, CTSCANS, MRISCANS and BLOODTEST hold the
                        // file names written by UPDATE_INJURY_DETAILS and are mapped back to the
                        // FILENAME properties the update reads from the form.
                        _details.XRAYSFILENAME = ds.Tables[0].Rows[i]["XRAYS"].ToString();
                        _details.CTSCANSFILENAME = ds.Tables[0].Rows[i]["CTSCANS"].ToString();
                        _details.MRISCANSFILENAME = ds.Tables[0].Rows[i]["MRISCANS"].ToString();
                        _details.BLOODTESTFILENAME = ds.Tables[0].Rows[i]["BLOODTEST"].ToString();
                        _details.EXPECTEDDATEOFRECOVERY = ds.Tables[0].Rows[i]["EXPECTEDDATEOFRECOVERY"].ToString();
                        injurydetails.Add(_details);
                    }
                    objInjury.InjuryDetails = injurydetails;
                    return CommonUtils.WriteJson(objInjury);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region <<FETCH_INJURY_METADATA>>
        /// <summary>
        /// Loads the lookup lists used to fill injury forms; the procedure must return eight result
        /// sets in a fixed order, each with METASUBCODE and METASUBCODEDESCRIPTION columns, and
        /// each set is mapped to one list on InjuryDetails.
        /// </summary>
        public Stream FETCH_INJURY_METADATA()
        {
            try
            {
                using (SqlConnection Conn = new SqlConnection(Connectionstring))
                {
                    SqlCommand objCommand = new SqlCommand("AGAPT_FETCH_INJURY_METADATA", Conn);
                    SqlDataAdapter adp = new SqlDataAdapter(objCommand);
                    objCommand.CommandType = CommandType.StoredProcedure;
                    Conn.Open();
                    DataSet ds = new DataSet();
                    adp.Fill(ds);
                    InjuryDetails objInjurymeta = new InjuryDetails();
                    List<InjuryMetaData> injurymetadetail = new List<InjuryMetaData>();
                    // Table 0 becomes InjuryCause; the remaining tables map by position to
                    // InjuryType, LowerExtremity, UpperExtremity, HeadAndTrunk, Competition,
                    // Training and GameType, so reordering the procedure's SELECTs changes which
                    // list each set lands in.
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        InjuryMetaData _injurymeta = new InjuryMetaData();
                        _injurymeta.InjuryMetaSubCode = ds.Tables[0].Rows[i]["METASUBCODE"].ToString();
                        // The description column is stored in InjuryMetaDataTypeCode, so that
                        // property holds display text, not a code.
                        _injurymeta.InjuryMetaDataTypeCode = ds.Tables[0].Rows[i]["METASUBCODEDESCRIPTION"].ToString();
                        injurymetadetail.Add(_injurymeta);
                    }

                    objInjurymeta.InjuryCause = injurymetadetail;

                    // A new list is needed before each table because the previous list object is
                    // now held by the property just set; reusing it would append the next table's
                    // rows to that same list.
                    injurymetadetail = new List<InjuryMetaData>();

                    for (int i = 0; i < ds.Tables[1].Rows.Count; i++)
                    {
                        InjuryMetaData _injurymeta = new InjuryMetaData();
                        _injurymeta.InjuryMetaSubCode = ds.Tables[1].Rows[i]["METASUBCODE"].ToString();
                        _injurymeta.InjuryMetaDataTypeCode = ds.Tables[1].Rows[i]["METASUBCODEDESCRIPTION"].ToString();
                        injurymetadetail.Add(_injurymeta);
                    }

                    objInjurymeta.InjuryType = injurymetadetail;

                    injurymetadetail = new List<InjuryMetaData>();

                    for (int i = 0; i < ds.Tables[2].Rows.Count; i++)
                    {
                        InjuryMetaData _injurymeta = new InjuryMetaData();
                        _injurymeta.InjuryMetaSubCode = ds.Tables[2].Rows[i]["METASUBCODE"].ToString();
                        _injurymeta.InjuryMetaDataTypeCode = ds.Tables[2].Rows[i]["METASUBCODEDESCRIPTION"].ToString();
                        injurymetadetail.Add(_injurymeta);
                    }

                    objInjurymeta.LowerExtremity = injurymetadetail;

                    injurymetadetail = new List<InjuryMetaData>();

                    for (int i = 0; i < ds.Tables[3].Rows.Count; i++)
                    {
                        InjuryMetaData _injurymeta = new InjuryMetaData();
                        _injurymeta.InjuryMetaSubCode = ds.Tables[3].Rows[i]["METASUBCODE"].ToString();
                        _injurymeta.InjuryMetaDataTypeCode = ds.Tables[3].Rows[i]["METASUBCODEDESCRIPTION"].ToString();
                        injurymetadetail.Add(_injurymeta);
                    }

                    objInjurymeta.UpperExtremity = injurymetadetail;

                    injurymetadetail = new List<InjuryMetaData>();

                    for (int i = 0; i < ds.Tables[4].Rows.Count; i++)
                    {
                        InjuryMetaData _injurymeta = new InjuryMetaData();
                        _injurymeta.InjuryMetaSubCode = ds.Tables[4].Rows[i]["METASUBCODE"].ToString();
                        _injurymeta.InjuryMetaDataTypeCode = ds.Tables[4].Rows[i]["METASUBCODEDESCRIPTION"].ToString();
                        injurymetadetail.Add(_injurymeta);
                    }

                    objInjurymeta.HeadAndTrunk = injurymetadetail;

                    injurymetadetail = new List<InjuryMetaData>();

                    for (int i = 0; i < ds.Tables[5].Rows.Count; i++)
                    {
                        InjuryMetaData _injurymeta = new InjuryMetaData();
                        _injurymeta.InjuryMetaSubCode = ds.Tables[5].Rows[i]["METASUBCODE"].ToString();
                        _injurymeta.InjuryMetaDataTypeCode = ds.Tables[5].Rows[i]["METASUBCODEDESCRIPTION"].ToString();
                        injurymetadetail.Add(_injurymeta);
                    }

                    objInjurymeta.Competition = injurymetadetail;

                    injurymetadetail = new List<InjuryMetaData>();

                    for (int i = 0; i < ds.Tables[6].Rows.Count; i++)
                    {
                        InjuryMetaData _injurymeta = new InjuryMetaData();
                        _injurymeta.InjuryMetaSubCode = ds.Tables[6].Rows[i]["METASUBCODE"].ToString();
                        _injurymeta.InjuryMetaDataTypeCode = ds.Tables[6].Rows[i]["METASUBCODEDESCRIPTION"].ToString();
                        injurymetadetail.Add(_injurymeta);
                    }

                    objInjurymeta.Training = injurymetadetail;

                    injurymetadetail = new List<InjuryMetaData>();

                    for (int i = 0; i < ds.Tables[7].Rows.Count; i++)
                    {
                        InjuryMetaData _injurymeta = new InjuryMetaData();
                        _injurymeta.InjuryMetaSubCode = ds.Tables[7].Rows[i]["METASUBCODE"].ToString();
                        _injurymeta.InjuryMetaDataTypeCode = ds.Tables[7].Rows[i]["METASUBCODEDESCRIPTION"].ToString();
                        injurymetadetail.Add(_injurymeta);
                    }

                    // Table 7 is the last one read; a procedure returning fewer than eight tables
                    // makes the indexer throw, and the exception reaches the caller.
                    objInjurymeta.GameType = injurymetadetail;

                    return CommonUtils.WriteJson(objInjurymeta);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #endregion

        #region <<Program>>

        #region <<INSERTPROGRAM>>
        /// <summary>
        /// Creates a program with AGAPT_PROGRAM_INSERT, then links each selected exercise to the
        /// new program code, and replies with a ProgramList holding the status, the procedure's
        /// message and the program rows the procedure returns.
        /// </summary>
        public Stream INSERTPROGRAM(AndroidDataContract.Program _Program)
        {
            // Created outside the try so the catch block can still fill in Status and Message and
            // the same object is always serialized at the end.
            AndroidDataContract.ProgramList objProgress = new AndroidDataContract.ProgramList();
            try
            {



                List<AndroidDataContract.Program> objprogramlist = new List<AndroidDataContract.Program>();
                // Every command below runs on a connection opened inside this scope, so all the
                // procedure calls share one transaction; leaving the scope through an exception
                // disposes it without Complete and rolls them all back.
                using (TransactionScope _Transact = new TransactionScope())
                {
                    using (SqlConnection Conn = new SqlConnection(Connectionstring))
                    {
                        // An empty exercise list is rejected before any database call with a fixed
                        // message; a null list throws here and is reported by the catch block with
                        // the exception text.
                        if (_Program.ExerciseCodes.Count > 0)
                        {
                            SqlCommand objCommand = new SqlCommand("AGAPT_PROGRAM_INSERT", Conn);
                            SqlDataAdapter adp = new SqlDataAdapter(objCommand);
                            // A CommandTimeout of zero removes the time limit, so a slow procedure
                            // waits instead of failing.
                            objCommand.CommandTimeout = 0;
                            objCommand.CommandType = CommandType.StoredProcedure;
                            objCommand.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _Program.ClientCode;
                            objCommand.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = _Program.Modulecode;
                            objCommand.Parameters.Add("@PROGRAMNAME", SqlDbType.NVarChar).Value = _Program.ProgramName;
                            objCommand.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = _Program.CreatedBy;
                            DataSet ds = new DataSet();
                            // The connection was never opened explicitly, so Fill opens it and
                            // closes it again after each call.
                            adp.Fill(ds);
                            // PROGRAMCODE is read before the status check, so the first result row
                            // must carry that column even when the insert fails.
                            string ProgramCode = ds.Tables[0].Rows[0]["PROGRAMCODE"].ToString();
                            DataSet ds1 = null;
                            if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                            {

                                // One AGAPT_PROGRAMEXERCISE_INSERT call per exercise code, in list
                                // order; for example three codes give three calls, all using the
                                // ProgramCode just returned.
                                for (int a = 0; a < _Program.ExerciseCodes.Count; a++)
                                {

                                    SqlCommand objCommand1 = new SqlCommand("AGAPT_PROGRAMEXERCISE_INSERT", Conn);
                                    SqlDataAdapter adp1 = new SqlDataAdapter(objCommand1);
                                    objCommand1.CommandTimeout = 0;
                                    objCommand1.CommandType = CommandType.StoredProcedure;
                                    objCommand1.Parameters.Add("@EXERCISECODE", SqlDbType.NVarChar).Value = _Program.ExerciseCodes[a];
                                    objCommand1.Parameters.Add("@PROGRAMCODE", SqlDbType.NVarChar).Value = ProgramCode;
                                    objCommand1.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _Program.ClientCode;
                                    objCommand1.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = _Program.Modulecode;
                                    ds1 = new DataSet();
                                    adp1.Fill(ds1);
                                }

                            }
                            // The second result table is read whatever the status, so the
                            // procedure must always return it; its rows, not the request, fill the
                            // Programs list sent back.
                            foreach (DataRow dr in ds.Tables[1].Rows)
                            {
                                AndroidDataContract.Program objMode = new AndroidDataContract.Program();
                                objMode.ClientCode = dr["CLIENTCODE"].ToString();
                                objMode.ProgramCode = dr["PROGRAMCODE"].ToString();
                                objMode.ProgramName = dr["PROGRAMNAME"].ToString();
                                objprogramlist.Add(objMode);
                            }

                            // The message on both branches is the procedure's own MESSAGE text, so
                            // the wording shown to the user comes from the database.
                            if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                            {
                                objProgress.Status = true;
                                objProgress.Message = ds.Tables[0].Rows[0]["MESSAGE"].ToString();
                            }
                            else
                            {
                                objProgress.Status = false;
                                objProgress.Message = ds.Tables[0].Rows[0]["MESSAGE"].ToString();
                            }

                        }
                        else
                        {
                            // This path makes no database calls, leaves the program list empty and
                            // still reaches Complete below, which commits nothing.
                            objProgress.Status = false;
                            objProgress.Message = "Please Select Exercise.";

                        }


                    }
                    // Complete runs whenever no exception occurred, including when the procedure
                    // reported a non-SUCCESS status, so whatever that procedure wrote is kept.
                    _Transact.Complete();
                }
                objProgress.Programs = objprogramlist;
            }
            catch (Exception ex)
            {
                // Any exception, including a missing table or column, is turned into a failed
                // status carrying the exception message; Programs is not assigned on this path.
                objProgress.Status = false;
                objProgress.Message = ex.Message;
            }


            // The reply is built after the try block, so success, validation failure and
            // exceptions all return the same ProgramList shape.
            return CommonUtils.WriteJson(objProgress);
        }

        #endregion

        #region UPDATING PROGRAM AND INSERTING

        #region UPDATING PROGRAM
        /// <summary>
        /// Updates a program by first running AGAPT_PROGRAM_UPDATE_DELETE on the existing program
        /// code, then inserting the program again through AGAPT_PROGRAM_INSERT and linking each
        /// exercise to the code that insert returns, all in one transaction that is committed only
        /// when the final status is true.
        /// </summary>
        public Stream UPDATEPROGRAM(AndroidDataContract.Program _Program)
        {
            AndroidDataContract.ProgramList objProgress = new AndroidDataContract.ProgramList();
            try
            {

                List<AndroidDataContract.Program> objprogramlist = new List<AndroidDataContract.Program>();
                using (TransactionScope _Transact = new TransactionScope())
                {
                    using (SqlConnection Conn = new SqlConnection(Connectionstring))
                    {
                        // Same guard as INSERTPROGRAM: no exercises means no database work and a
                        // fixed validation message.
                        if (_Program.ExerciseCodes.Count > 0)
                        {
                            SqlCommand objCommand = new SqlCommand("AGAPT_PROGRAM_UPDATE_DELETE", Conn);
                            SqlDataAdapter adp = new SqlDataAdapter(objCommand);
                            objCommand.CommandTimeout = 0;
                            objCommand.CommandType = CommandType.StoredProcedure;
                            objCommand.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _Program.ClientCode;
                            objCommand.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = _Program.Modulecode;
                            objCommand.Parameters.Add("@PROGRAMCODE", SqlDbType.NVarChar).Value = _Program.ProgramCode;
                            objCommand.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = _Program.CreatedBy;
                            DataSet ds = new DataSet();
                            adp.Fill(ds);
                            // Status is true only for the exact text SUCCESS; the raw ERRORSTATUS
                            // text becomes the message and stays as the reply when this first step
                            // fails.
                            objProgress.Status = ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS";
                            objProgress.Message = ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString();
                            if (objProgress.Status)
                            {

                                // The re-insert runs only after the first procedure succeeded, on
                                // the same connection and transaction.
                                SqlCommand objCommand1 = new SqlCommand("AGAPT_PROGRAM_INSERT", Conn);
                                SqlDataAdapter adp1 = new SqlDataAdapter(objCommand1);
                                objCommand1.CommandTimeout = 0;
                                objCommand1.CommandType = CommandType.StoredProcedure;
                                objCommand1.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _Program.ClientCode;
                                objCommand1.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = _Program.Modulecode;
                                objCommand1.Parameters.Add("@PROGRAMNAME", SqlDbType.NVarChar).Value = _Program.ProgramName;
                                objCommand1.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = _Program.CreatedBy;
                                // The extra @STATUS parameter with the value UPDATE is the only
                                // difference from the insert call in INSERTPROGRAM.
                                objCommand1.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = "UPDATE";
                                DataSet ds1 = new DataSet();
                                adp1.Fill(ds1);
                                // Exercises are linked to the code returned here, not to the
                                // ProgramCode sent in the request, so the two can differ if the
                                // procedure issues a new code.
                                string ProgramCode = ds1.Tables[0].Rows[0]["PROGRAMCODE"].ToString();
                                DataSet ds2 = null;
                                // As in INSERTPROGRAM, a non-SUCCESS result skips every exercise
                                // link but the returned program list is still read below.
                                if (ds1.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                                {
                                    for (int a = 0; a < _Program.ExerciseCodes.Count; a++)
                                    {

                                        SqlCommand objCommand2 = new SqlCommand("AGAPT_PROGRAMEXERCISE_INSERT", Conn);
                                        SqlDataAdapter adp2 = new SqlDataAdapter(objCommand2);
                                        objCommand2.CommandTimeout = 0;
                                        objCommand2.CommandType = CommandType.StoredProcedure;
                                        objCommand2.Parameters.Add("@EXERCISECODE", SqlDbType.NVarChar).Value = _Program.ExerciseCodes[a];
                                        objCommand2.Parameters.Add("@PROGRAMCODE", SqlDbType.NVarChar).Value = ProgramCode;
                                        objCommand2.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _Program.ClientCode;
                                        objCommand2.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = _Program.Modulecode;
                                        ds2 = new DataSet();
                                        adp2.Fill(ds2);
                                    }
                                }
                                // Table 1 of the insert result is read whatever the insert status,
                                // so the procedure must always return it.
                                foreach (DataRow dr in ds1.Tables[1].Rows)
                                {
                                    AndroidDataContract.Program objMode = new AndroidDataContract.Program();
                                    objMode.ClientCode = dr["CLIENTCODE"].ToString();
                                    objMode.ProgramCode = dr["PROGRAMCODE"].ToString();
                                    objMode.ProgramName = dr["PROGRAMNAME"].ToString();
                                    objprogramlist.Add(objMode);
                                }
                                // A successful update replies with a fixed confirmation text,
                                // while a failed insert passes the procedure's MESSAGE through.
                                if (ds1.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                                {
                                    objProgress.Status = true;
                                    objProgress.Message = "The Program has been updated successfully";
                                }

                                else
                                {
                                    objProgress.Status = false;
                                    objProgress.Message = ds1.Tables[0].Rows[0]["MESSAGE"].ToString();
                                }


                            }
                        }
                        else
                        {
                            // Status is false here, so the check below skips Complete and the
                            // scope is disposed without committing, although no command has run.
                            objProgress.Status = false;
                            objProgress.Message = "Please Select Exercise.";

                        }

                    }
                    // Unlike INSERTPROGRAM, the transaction commits only on a true status; a
                    // failed delete step or a failed re-insert rolls back every call made in the
                    // scope.
                    if (objProgress.Status)
                        _Transact.Complete();
                }
                // Reached after a rollback too, so a failed update can still return the program
                // rows read before the scope was disposed.
                objProgress.Programs = objprogramlist;
            }
            catch (Exception ex)
            {
                // Exceptions are reported the same way as in INSERTPROGRAM, with Programs left
                // unassigned.
                objProgress.Status = false;
                objProgress.Message = ex.Message;
            }

            return CommonUtils.WriteJson(objProgress);
        }

        #endregion

        #endregion

        #region <<DELETEPROGRAM>>
        /// <summary>
        /// Deletes one program through AGAPT_PROGRAM_DELETE and replies with the procedure's
        /// status, its message and the remaining program rows it returns; this single call runs
        /// without a TransactionScope.
        /// </summary>
        public Stream DELETEPROGRAM(AndroidDataContract.Program _Program)
        {
            AndroidDataContract.ProgramList objProgress = new AndroidDataContract.ProgramList();
            try
            {
                List<AndroidDataContract.Program> objprogramlist = new List<AndroidDataContract.Program>();
                using (SqlConnection Conn = new SqlConnection(Connectionstring))
                {
                    SqlCommand objCommand = new SqlCommand("AGAPT_PROGRAM_DELETE", Conn);
                    SqlDataAdapter adp = new SqlDataAdapter(objCommand);
                    objCommand.CommandTimeout = 0;
                    objCommand.CommandType = CommandType.StoredProcedure;
                    objCommand.Parameters.Add("@PROGRAMCODE", SqlDbType.NVarChar).Value = _Program.ProgramCode;
                    objCommand.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _Program.ClientCode;
                    objCommand.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = _Program.Modulecode;
                    objCommand.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = _Program.CreatedBy;
                    DataSet ds = new DataSet();
                    // Fill opens and closes the connection itself because it was not opened
                    // beforehand.
                    adp.Fill(ds);
                    // Table 1 is read before the status is checked, so a procedure that returns
                    // only one table throws here and the catch reports the exception message.
                    foreach (DataRow dr in ds.Tables[1].Rows)
                    {
                        AndroidDataContract.Program objMode = new AndroidDataContract.Program();
                        objMode.ClientCode = dr["CLIENTCODE"].ToString();
                        objMode.ProgramCode = dr["PROGRAMCODE"].ToString();
                        objMode.ProgramName = dr["PROGRAMNAME"].ToString();
                        objprogramlist.Add(objMode);
                    }
                    // Only the exact text SUCCESS counts as success; both branches pass the
                    // procedure's MESSAGE through unchanged.
                    if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                    {
                        objProgress.Status = true;
                        objProgress.Message = ds.Tables[0].Rows[0]["MESSAGE"].ToString();
                    }
                    else
                    {
                        objProgress.Status = false;
                        objProgress.Message = ds.Tables[0].Rows[0]["MESSAGE"].ToString();
                    }
                }

                // The list is assigned only after the connection block ends without an exception,
                // so failed calls leave Programs unassigned.
                objProgress.Programs = objprogramlist;
            }
            catch (Exception ex)
            {
                // Any exception becomes a failed JSON reply carrying the exception message, so
                // this method never throws to its caller.
                objProgress.Status = false;
                objProgress.Message = ex.Message;
            }


            return CommonUtils.WriteJson(objProgress);
        }
        #endregion

        #endregion

    }
}
