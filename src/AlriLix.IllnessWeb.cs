/*
 * Receives an illness record from a service call, stores it in SQL Server through stored
 * procedures, and answers with JSON holding the outcome plus the illness rows the procedure
 * returns. All four entry points follow one pattern. Each binds the fields of the incoming
 * illnessWebCrud as stored-procedure parameters and fills a DataSet. It then maps each row of the
 * second result table back into illnessWebCrud objects and hands an illnessWeb wrapper to
 * CommonUtils.WriteJson. The two multi-illness variants also open a transaction and, after the
 * main procedure, call a child procedure once per main symptom and once per cause of illness.
 * Exceptions inside the database work are turned into a response with Status false and the
 * exception message, so those failures still come back as a JSON stream.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Web;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {    
        // ILLNESSWEB

        public Stream INSERTILLNESSWEB(DataContract.illnessWebCrud _illnessWebCurd)
        {
            // The response wrapper is created before the try so the catch block can still fill it;
            // it is what gets serialized at the end whether the call succeeded or not.
            DataContract.illnessWeb _illnessWeb = new DataContract.illnessWeb();
            try
            {
                // Collects one mapped object per row of the second result table; it stays empty if
                // the procedure returns no rows there.
                List<DataContract.illnessWebCrud> illnessWebCruds = new List<DataContract.illnessWebCrud>();
                // Disposing the connection at the end of the using block releases it even when
                // mapping throws. The connection is never opened explicitly here:
                // SqlDataAdapter.Fill opens a closed connection for the call and closes it again
                // afterwards.
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_ILLNESSDETAILS_INSERT", con);
                    SqlDataAdapter dap = new SqlDataAdapter(cmd);
                    // A timeout of 0 lets the stored procedure run without a time limit instead of
                    // the default 30 seconds.
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Each request field maps to a procedure parameter by name; the list must
                    // match what AGAPT_ILLNESSDETAILS_INSERT declares, or execution fails and the
                    // catch reports the SQL error message.
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _illnessWebCurd.ClientCode;
                    cmd.Parameters.Add("@GAMECODE", SqlDbType.NVarChar).Value = _illnessWebCurd.GameCode;
                    cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = _illnessWebCurd.TeamCode;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = _illnessWebCurd.PlayerCode;
                    // DateofOnset is a string on the contract but the parameter is typed DateTime,
                    // so the text is converted when the command runs; text that cannot be read as
                    // a date throws and ends up as Status false.
                    cmd.Parameters.Add("@DATEONSET", SqlDbType.DateTime).Value = _illnessWebCurd.DateofOnset;
                    cmd.Parameters.Add("@ILLNESSNAME", SqlDbType.NVarChar).Value = _illnessWebCurd.IllnessName;
                    cmd.Parameters.Add("@CHIEFCOMPLIANT", SqlDbType.NVarChar).Value = _illnessWebCurd.ChiefCompliant;
                    cmd.Parameters.Add("@AFFECTEDSYSTEMCODE", SqlDbType.NVarChar).Value = _illnessWebCurd.AffectedSystem;
                    // In this single-illness path the main symptom and cause of illness travel as
                    // single codes on the main row, whereas the multi-illness path sends them one
                    // by one to child procedures.
                    cmd.Parameters.Add("@MAINSYMPTOMCODE", SqlDbType.NVarChar).Value = _illnessWebCurd.MainSymptom;
                    cmd.Parameters.Add("@CAUSEOFILLNESSSYMPTOMCODE", SqlDbType.NVarChar).Value = _illnessWebCurd.Causeofillness;
                    cmd.Parameters.Add("@EXPERTOPINIONTAKEN", SqlDbType.NVarChar).Value = _illnessWebCurd.ExpertOpinionTaken; //ExpertOpinionTaken
                    cmd.Parameters.Add("@RECURRENTILLNESS", SqlDbType.NVarChar).Value = _illnessWebCurd.RecurrentIllness;//RecurrentIllness
                    cmd.Parameters.Add("@ILLNESSTYPE", SqlDbType.NVarChar).Value = _illnessWebCurd.IllnessType;//IllnessType
                    cmd.Parameters.Add("@XRAYS", SqlDbType.NVarChar).Value = _illnessWebCurd.XRaysName;
                    cmd.Parameters.Add("@CTSCANS", SqlDbType.NVarChar).Value = _illnessWebCurd.CTScansName;
                    cmd.Parameters.Add("@MRISCANS", SqlDbType.NVarChar).Value = _illnessWebCurd.MriScansName;
                    cmd.Parameters.Add("@BLOODTEST", SqlDbType.NVarChar).Value = _illnessWebCurd.BloodTestName;
                    cmd.Parameters.Add("@EXPECTEDDATEOFRECOVERY", SqlDbType.DateTime).Value = _illnessWebCurd.ExpectedDateofRecovery;
                    cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = _illnessWebCurd.CreatedBy;
                    cmd.Parameters.Add("@MULTIILLNESS", SqlDbType.NVarChar).Value = _illnessWebCurd.MultiIllness;
                    DataSet ds = new DataSet();
                    // The procedure is expected to return at least two result sets: table 0
                    // carries a status row and table 1 the illness rows. If fewer come back,
                    // indexing Tables[1] throws, and the catch turns that into an error response.
                    dap.Fill(ds);
                    // With zero rows nothing is mapped and an empty list is still attached to the
                    // response.
                    if (ds.Tables[1].Rows.Count > 0)
                    {
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            DataContract.illnessWebCrud _illnesswebcrudResponse = new DataContract.illnessWebCrud();
                            // Every column is read through ToString, so a database NULL (DBNull)
                            // arrives as an empty string rather than null, and numbers or dates
                            // arrive formatted in the current culture of the service.
                            _illnesswebcrudResponse.IllnessCode = dr["ILLNESSCODE"].ToString();
                            _illnesswebcrudResponse.GameCode = dr["GAMECODE"].ToString();
                            _illnesswebcrudResponse.TeamCode = dr["TEAMCODE"].ToString();
                            _illnesswebcrudResponse.PlayerCode = dr["PLAYERCODE"].ToString();
                            // The onset date is passed through as raw ToString text, time part
                            // included, whereas the recovery date below is reduced to a short
                            // date.
                            _illnesswebcrudResponse.DateofOnset = dr["DATEONSET"].ToString();
                            _illnesswebcrudResponse.IllnessName = dr["ILLNESSNAME"].ToString();
                            _illnesswebcrudResponse.ChiefCompliant = dr["CHIEFCOMPLIANT"].ToString();
                            _illnesswebcrudResponse.AffectedSystem = dr["AFFECTEDSYSTEMCODE"].ToString();
                            _illnesswebcrudResponse.MainSymptom = dr["MAINSYMPTOMCODE"].ToString();
                            _illnesswebcrudResponse.Causeofillness = dr["CAUSEOFILLNESS"].ToString();
                            _illnesswebcrudResponse.ExpertOpinionTaken = dr["EXPERTOPINIONTAKEN"].ToString();
                            _illnesswebcrudResponse.RecurrentIllness = dr["RECURRENTILLNESS"].ToString();
                            _illnesswebcrudResponse.IllnessType = dr["ILLNESSTYPE"].ToString();
                            _illnesswebcrudResponse.XRaysName = dr["XRAYS"].ToString();
                            _illnesswebcrudResponse.CTScansName = dr["CTSCANS"].ToString();
                            _illnesswebcrudResponse.MriScansName = dr["MRISCANS"].ToString();
                            _illnesswebcrudResponse.PlayerName = dr["PLAYERNAME"].ToString();
                            _illnesswebcrudResponse.BloodTestName = dr["BLOODTEST"].ToString();
                            _illnesswebcrudResponse.CreatedBy = dr["CREATEDBY"].ToString();
                            // Read into a local first so the empty case can be tested. DBNull
                            // gives an empty string, which is kept empty. Any other value is
                            // parsed back to DateTime and rendered with ToShortDateString,
                            // dropping the time of day. Both the ToString and the parse use the
                            // current culture, so the round trip depends on the service's culture
                            // settings.
                            string recovery = dr["EXPECTEDDATEOFRECOVERY"].ToString();
                            _illnesswebcrudResponse.MultiIllness = dr["MULTIILLNESS"].ToString();
                            _illnesswebcrudResponse.ExpectedDateofRecovery = recovery == "" ? "" : Convert.ToDateTime(recovery).ToShortDateString();
                            illnessWebCruds.Add(_illnesswebcrudResponse);
                        }                  
                    }
                    // Status true only means no exception occurred; whatever outcome the procedure
                    // itself reports is carried in Message from the ERRORSTATUS column.
                    _illnessWeb.Status = true;
                    // Row 0 of table 0 must exist. An empty first result set throws here and is
                    // reported as a failure even though the insert procedure has already executed.
                    _illnessWeb.Message = ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString();
                    // The illness code reported by the procedure is also surfaced at top level,
                    // separate from the codes in the row list.
                    _illnessWeb.IllnessCode = ds.Tables[0].Rows[0]["ILLNESSCODE"].ToString();
                    _illnessWeb.illnessWebCruds = illnessWebCruds;
                }

            }
            catch (Exception ex)
            {
                // Any failure ends up here, whether from the connection, a parameter conversion,
                // an SQL error or a missing column. The row list is not attached because the
                // illnessWebCruds assignment is only reached on success.
                _illnessWeb.Status = false;
                _illnessWeb.Message = ex.Message;
            }
            // Serialization happens outside the try, so the wrapper is written in its success or
            // its failure form.
            return CommonUtils.WriteJson(_illnessWeb);
        }

        /// <summary>
        /// Same insert as INSERTILLNESSWEB, but for an illness with several main symptoms and
        /// causes. The main row is written with empty symptom and cause codes. Then each entry of
        /// MainSymptom1 and Causeofillness1 is inserted through its own procedure, all inside one
        /// transaction on one open connection.
        /// </summary>
        public Stream INSERTMULTIILLNESSWEB(DataContract.illnessWebCrud _illnessWebCurd)
        {
            DataContract.illnessWeb _illnessWeb = new DataContract.illnessWeb();
            try
            {
                List<DataContract.illnessWebCrud> illnessWebCruds = new List<DataContract.illnessWebCrud>();
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_ILLNESSDETAILS_INSERT", con);
                    SqlDataAdapter dap = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _illnessWebCurd.ClientCode;
                    cmd.Parameters.Add("@GAMECODE", SqlDbType.NVarChar).Value = _illnessWebCurd.GameCode;
                    cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = _illnessWebCurd.TeamCode;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = _illnessWebCurd.PlayerCode;
                    cmd.Parameters.Add("@DATEONSET", SqlDbType.DateTime).Value = _illnessWebCurd.DateofOnset;
                    cmd.Parameters.Add("@ILLNESSNAME", SqlDbType.NVarChar).Value = _illnessWebCurd.IllnessName;
                    cmd.Parameters.Add("@CHIEFCOMPLIANT", SqlDbType.NVarChar).Value = _illnessWebCurd.ChiefCompliant;
                    cmd.Parameters.Add("@AFFECTEDSYSTEMCODE", SqlDbType.NVarChar).Value = _illnessWebCurd.AffectedSystem;
                    // Empty strings replace the scalar codes, because in this path the symptoms
                    // and causes are stored by the per-item procedures below rather than on the
                    // main row.
                    cmd.Parameters.Add("@MAINSYMPTOMCODE", SqlDbType.NVarChar).Value = "";
                    cmd.Parameters.Add("@CAUSEOFILLNESSSYMPTOMCODE", SqlDbType.NVarChar).Value = "";
                    cmd.Parameters.Add("@EXPERTOPINIONTAKEN", SqlDbType.NVarChar).Value = _illnessWebCurd.ExpertOpinionTaken; //ExpertOpinionTaken
                    cmd.Parameters.Add("@RECURRENTILLNESS", SqlDbType.NVarChar).Value = _illnessWebCurd.RecurrentIllness;//RecurrentIllness
                    cmd.Parameters.Add("@ILLNESSTYPE", SqlDbType.NVarChar).Value = _illnessWebCurd.IllnessType;//IllnessType
                    cmd.Parameters.Add("@XRAYS", SqlDbType.NVarChar).Value = _illnessWebCurd.XRaysName;
                    cmd.Parameters.Add("@CTSCANS", SqlDbType.NVarChar).Value = _illnessWebCurd.CTScansName;
                    cmd.Parameters.Add("@MRISCANS", SqlDbType.NVarChar).Value = _illnessWebCurd.MriScansName;
                    cmd.Parameters.Add("@BLOODTEST", SqlDbType.NVarChar).Value = _illnessWebCurd.BloodTestName;
                    cmd.Parameters.Add("@EXPECTEDDATEOFRECOVERY", SqlDbType.DateTime).Value = _illnessWebCurd.ExpectedDateofRecovery;
                    cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = _illnessWebCurd.CreatedBy;
                    cmd.Parameters.Add("@MULTIILLNESS", SqlDbType.NVarChar).Value = _illnessWebCurd.MultiIllness;
                    DataSet ds = new DataSet();
                    // The connection is opened explicitly so a transaction can be started on it.
                    // Fill then leaves it open because it was already open on entry, and the child
                    // commands reuse it.
                    con.Open();
                    SqlTransaction tran = con.BeginTransaction();
                    // Once a transaction is pending on the connection, every command executed on
                    // it must carry that transaction or SqlClient throws
                    // InvalidOperationException; that is why the main command and each child
                    // command set Transaction.
                    cmd.Transaction = tran;
                    dap.Fill(ds);

                    // One procedure call per entry, in list order. Duplicate entries produce
                    // duplicate calls and an empty list produces none. A null list throws before
                    // any child insert, so the commit is skipped.
                    foreach (String symptom in _illnessWebCurd.MainSymptom1)
                    {
                        // Child rows are identified by client, player and illness name rather than
                        // by illness code, since this method never reads the code from the main
                        // result before these calls. These commands keep the default command
                        // timeout, unlike the main command.
                        SqlCommand cmd1 = new SqlCommand("AGAPT_MULTIPLEILLNESSMAINSYMPTOMS_INSERT", con);
                        cmd1.Transaction = tran;
                        cmd1.CommandType = CommandType.StoredProcedure;
                        cmd1.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _illnessWebCurd.ClientCode;
                        cmd1.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = _illnessWebCurd.PlayerCode;
                        cmd1.Parameters.Add("@ILLNESSNAME", SqlDbType.NVarChar).Value = _illnessWebCurd.IllnessName;
                        cmd1.Parameters.Add("@MAINSYMPTOMCODE", SqlDbType.NVarChar).Value = symptom.ToString();
                        SqlDataAdapter dap1 = new SqlDataAdapter(cmd1);
                        DataSet ds1 = new DataSet();
                        // Fill is used only to execute the procedure; the returned DataSet is
                        // discarded.
                        dap1.Fill(ds1);

                    }
                    // Causes of illness are written after all symptoms, with the same
                    // one-call-per-entry rule.
                    foreach (String causeofillness in _illnessWebCurd.Causeofillness1)
                    {
                        SqlCommand cmd1 = new SqlCommand("AGAPT_MULTIPLEILLNESSCAUSEOFILLNESS_INSERT", con);
                        cmd1.Transaction = tran;
                        cmd1.CommandType = CommandType.StoredProcedure;
                        cmd1.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _illnessWebCurd.ClientCode;
                        cmd1.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = _illnessWebCurd.PlayerCode;
                        cmd1.Parameters.Add("@ILLNESSNAME", SqlDbType.NVarChar).Value = _illnessWebCurd.IllnessName;
                        cmd1.Parameters.Add("@CAUSEOFILLNESSSYMPTOMCODE", SqlDbType.NVarChar).Value = causeofillness.ToString();
                        SqlDataAdapter dap1 = new SqlDataAdapter(cmd1);
                        DataSet ds1 = new DataSet();
                        dap1.Fill(ds1);
                    }
                    // The commit is reached only when the main procedure and every child call
                    // succeeded. If anything above throws, control jumps to the catch without
                    // committing, and the pending transaction is left behind when the using block
                    // disposes the connection.
                    tran.Commit();
                    // The rows mapped here are the ones the main procedure returned before the
                    // child inserts ran, so their symptom and cause columns reflect that moment
                    // rather than the items just inserted.
                    if (ds.Tables[1].Rows.Count > 0)
                    {
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            DataContract.illnessWebCrud _illnesswebcrudResponse = new DataContract.illnessWebCrud();
                            _illnesswebcrudResponse.IllnessCode = dr["ILLNESSCODE"].ToString();
                            _illnesswebcrudResponse.GameCode = dr["GAMECODE"].ToString();
                            _illnesswebcrudResponse.TeamCode = dr["TEAMCODE"].ToString();
                            _illnesswebcrudResponse.PlayerCode = dr["PLAYERCODE"].ToString();
                            _illnesswebcrudResponse.DateofOnset = dr["DATEONSET"].ToString();
                            _illnesswebcrudResponse.IllnessName = dr["ILLNESSNAME"].ToString();
                            _illnesswebcrudResponse.ChiefCompliant = dr["CHIEFCOMPLIANT"].ToString();
                            _illnesswebcrudResponse.AffectedSystem = dr["AFFECTEDSYSTEMCODE"].ToString();
                            _illnesswebcrudResponse.MainSymptom = dr["MAINSYMPTOMCODE"].ToString();
                            _illnesswebcrudResponse.Causeofillness = dr["CAUSEOFILLNESS"].ToString();
                            _illnesswebcrudResponse.ExpertOpinionTaken = dr["EXPERTOPINIONTAKEN"].ToString();
                            _illnesswebcrudResponse.RecurrentIllness = dr["RECURRENTILLNESS"].ToString();
                            _illnesswebcrudResponse.IllnessType = dr["ILLNESSTYPE"].ToString();
                            _illnesswebcrudResponse.XRaysName = dr["XRAYS"].ToString();
                            _illnesswebcrudResponse.CTScansName = dr["CTSCANS"].ToString();
                            _illnesswebcrudResponse.MriScansName = dr["MRISCANS"].ToString();
                            _illnesswebcrudResponse.PlayerName = dr["PLAYERNAME"].ToString();
                            _illnesswebcrudResponse.BloodTestName = dr["BLOODTEST"].ToString();
                            _illnesswebcrudResponse.CreatedBy = dr["CREATEDBY"].ToString();
                            string recovery = dr["EXPECTEDDATEOFRECOVERY"].ToString();
                            _illnesswebcrudResponse.ExpectedDateofRecovery = recovery == "" ? "" : Convert.ToDateTime(recovery).ToShortDateString();
                            _illnesswebcrudResponse.MultiIllness = dr["MULTIILLNESS"].ToString();
                            illnessWebCruds.Add(_illnesswebcrudResponse);
                        }
                    }
                    _illnessWeb.Status = true;
                    // This line runs after the commit, so a missing status row throws here and
                    // reports failure even though the main row and the child rows are already
                    // committed.
                    _illnessWeb.Message = ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString();
                    _illnessWeb.IllnessCode = ds.Tables[0].Rows[0]["ILLNESSCODE"].ToString();
                    _illnessWeb.illnessWebCruds = illnessWebCruds;
                }

            }
            catch (Exception ex)
            {
                // Only Status and Message are set on failure; the row list is not attached.
                _illnessWeb.Status = false;
                _illnessWeb.Message = ex.Message;
            }
            return CommonUtils.WriteJson(_illnessWeb);
        }

        /// <summary>
        /// Updates an existing illness, identified by IllnessCode, with the same field set as the
        /// insert, then maps the returned rows. On success the response carries only Status and the
        /// row list. Message is set only by the catch, and IllnessCode is not set at all.
        /// </summary>
        public Stream UPDATEILLNESSWEB(DataContract.illnessWebCrud _illnessWebCurd)
        {
            // Declared outside the try here, but it is attached to the response only on success.
            List<DataContract.illnessWebCrud> illnessWebCruds = new List<DataContract.illnessWebCrud>();
            DataContract.illnessWeb _illnessWeb = new DataContract.illnessWeb();
            try
            {
                
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    // Runs without an explicit Open or transaction; Fill manages the connection,
                    // so this is a single procedure call.
                    SqlCommand cmd = new SqlCommand("AGAPT_ILLNESSDETAILS_UPDATE", con);
                    SqlDataAdapter dap = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;

                    // IllnessCode selects the record to update; the remaining parameters mirror
                    // the insert parameters.
                    cmd.Parameters.Add("@ILLNESSCODE", SqlDbType.NVarChar).Value = _illnessWebCurd.IllnessCode;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _illnessWebCurd.ClientCode;
                    cmd.Parameters.Add("@GAMECODE", SqlDbType.NVarChar).Value = _illnessWebCurd.GameCode;
                    cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = _illnessWebCurd.TeamCode;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = _illnessWebCurd.PlayerCode;
                    cmd.Parameters.Add("@DATEONSET", SqlDbType.DateTime).Value = _illnessWebCurd.DateofOnset;
                    cmd.Parameters.Add("@ILLNESSNAME", SqlDbType.NVarChar).Value = _illnessWebCurd.IllnessName;
                    cmd.Parameters.Add("@CHIEFCOMPLIANT", SqlDbType.NVarChar).Value = _illnessWebCurd.ChiefCompliant;
                    cmd.Parameters.Add("@AFFECTEDSYSTEMCODE", SqlDbType.NVarChar).Value = _illnessWebCurd.AffectedSystem;
                    cmd.Parameters.Add("@MAINSYMPTOMCODE", SqlDbType.NVarChar).Value = _illnessWebCurd.MainSymptom;
                    cmd.Parameters.Add("@CAUSEOFILLNESSSYMPTOMCODE", SqlDbType.NVarChar).Value = _illnessWebCurd.Causeofillness;
                    cmd.Parameters.Add("@EXPERTOPINIONTAKEN", SqlDbType.NVarChar).Value = _illnessWebCurd.ExpertOpinionTaken;//ExpertOpinionTaken
                    cmd.Parameters.Add("@RECURRENTILLNESS", SqlDbType.NVarChar).Value = _illnessWebCurd.RecurrentIllness;//RecurrentIllness
                    cmd.Parameters.Add("@ILLNESSTYPE", SqlDbType.NVarChar).Value = _illnessWebCurd.IllnessType;//IllnessType
                    cmd.Parameters.Add("@XRAYS", SqlDbType.NVarChar).Value = _illnessWebCurd.XRaysName;
                    cmd.Parameters.Add("@CTSCANS", SqlDbType.NVarChar).Value = _illnessWebCurd.CTScansName;
                    cmd.Parameters.Add("@MRISCANS", SqlDbType.NVarChar).Value = _illnessWebCurd.MriScansName;
                    cmd.Parameters.Add("@BLOODTEST", SqlDbType.NVarChar).Value = _illnessWebCurd.BloodTestName;
                    cmd.Parameters.Add("@EXPECTEDDATEOFRECOVERY", SqlDbType.DateTime).Value = _illnessWebCurd.ExpectedDateofRecovery;
                    cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = _illnessWebCurd.CreatedBy;
                    cmd.Parameters.Add("@MULTIILLNESS", SqlDbType.NVarChar).Value = _illnessWebCurd.MultiIllness;
                    DataSet ds = new DataSet();
                    dap.Fill(ds);
                    // Same two-table layout as the insert: table 1 holds the rows mapped into the
                    // response. This method never reads table 0, so its content does not affect
                    // the result.
                    if (ds.Tables[1].Rows.Count > 0)
                    {
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            DataContract.illnessWebCrud _illnesswebcrudResponse = new DataContract.illnessWebCrud();
                            _illnesswebcrudResponse.IllnessCode = dr["ILLNESSCODE"].ToString();
                            _illnesswebcrudResponse.GameCode = dr["GAMECODE"].ToString();
                            _illnesswebcrudResponse.TeamCode = dr["TEAMCODE"].ToString();
                            _illnesswebcrudResponse.PlayerCode = dr["PLAYERCODE"].ToString();
                            _illnesswebcrudResponse.DateofOnset = dr["DATEONSET"].ToString();
                            _illnesswebcrudResponse.IllnessName = dr["ILLNESSNAME"].ToString();
                            _illnesswebcrudResponse.ChiefCompliant = dr["CHIEFCOMPLIANT"].ToString();
                            _illnesswebcrudResponse.AffectedSystem = dr["AFFECTEDSYSTEMCODE"].ToString();
                            _illnesswebcrudResponse.MainSymptom = dr["MAINSYMPTOMCODE"].ToString();
                            _illnesswebcrudResponse.Causeofillness = dr["CAUSEOFILLNESS"].ToString();
                            _illnesswebcrudResponse.ExpertOpinionTaken = dr["EXPERTOPINIONTAKEN"].ToString();
                            _illnesswebcrudResponse.RecurrentIllness = dr["RECURRENTILLNESS"].ToString();
                            _illnesswebcrudResponse.IllnessType = dr["ILLNESSTYPE"].ToString();
                            _illnesswebcrudResponse.XRaysName = dr["XRAYS"].ToString();
                            _illnesswebcrudResponse.CTScansName = dr["CTSCANS"].ToString();
                            _illnesswebcrudResponse.MriScansName = dr["MRISCANS"].ToString();
                            _illnesswebcrudResponse.PlayerName = dr["PLAYERNAME"].ToString();
                            _illnesswebcrudResponse.BloodTestName = dr["BLOODTEST"].ToString();
                            _illnesswebcrudResponse.CreatedBy = dr["CREATEDBY"].ToString();
                            // Same rule as the insert: an empty value stays empty, and anything
                            // else is parsed and shortened to a date without time.
                            string recovery = dr["EXPECTEDDATEOFRECOVERY"].ToString();
                            _illnesswebcrudResponse.ExpectedDateofRecovery = recovery == "" ? "" : Convert.ToDateTime(recovery).ToShortDateString();
                            _illnesswebcrudResponse.MultiIllness = dr["MULTIILLNESS"].ToString();
                            illnessWebCruds.Add(_illnesswebcrudResponse);
                        }

                    }
                    _illnessWeb.Status = true;
                    _illnessWeb.illnessWebCruds = illnessWebCruds;
                }

            }
            catch (Exception ex)
            {
                // Exception details replace any result; the list built so far is discarded.
                _illnessWeb.Status = false;
                _illnessWeb.Message = ex.Message;
            }
            return CommonUtils.WriteJson(_illnessWeb);
        }

        /// <summary>
        /// Transactional update for multi-illness records. The main row is updated with all fields,
        /// including the scalar symptom and cause codes that the multi insert leaves empty. Then
        /// the update procedures for symptoms and causes run once per list entry, keyed
        /// additionally by IllnessCode.
        /// </summary>
        public Stream UPDATEMULTIILLNESSWEB(DataContract.illnessWebCrud _illnessWebCurd)
        {
            List<DataContract.illnessWebCrud> illnessWebCruds = new List<DataContract.illnessWebCrud>();
            DataContract.illnessWeb _illnessWeb = new DataContract.illnessWeb();
            try
            {

                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_ILLNESSDETAILS_UPDATE", con);
                    SqlDataAdapter dap = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add("@ILLNESSCODE", SqlDbType.NVarChar).Value = _illnessWebCurd.IllnessCode;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _illnessWebCurd.ClientCode;
                    cmd.Parameters.Add("@GAMECODE", SqlDbType.NVarChar).Value = _illnessWebCurd.GameCode;
                    cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = _illnessWebCurd.TeamCode;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = _illnessWebCurd.PlayerCode;
                    cmd.Parameters.Add("@DATEONSET", SqlDbType.DateTime).Value = _illnessWebCurd.DateofOnset;
                    cmd.Parameters.Add("@ILLNESSNAME", SqlDbType.NVarChar).Value = _illnessWebCurd.IllnessName;
                    cmd.Parameters.Add("@CHIEFCOMPLIANT", SqlDbType.NVarChar).Value = _illnessWebCurd.ChiefCompliant;
                    cmd.Parameters.Add("@AFFECTEDSYSTEMCODE", SqlDbType.NVarChar).Value = _illnessWebCurd.AffectedSystem;
                    // Unlike INSERTMULTIILLNESSWEB, the scalar MainSymptom and Causeofillness
                    // values are passed through here rather than blanked.
                    cmd.Parameters.Add("@MAINSYMPTOMCODE", SqlDbType.NVarChar).Value = _illnessWebCurd.MainSymptom;
                    cmd.Parameters.Add("@CAUSEOFILLNESSSYMPTOMCODE", SqlDbType.NVarChar).Value = _illnessWebCurd.Causeofillness;
                    cmd.Parameters.Add("@EXPERTOPINIONTAKEN", SqlDbType.NVarChar).Value = _illnessWebCurd.ExpertOpinionTaken;//ExpertOpinionTaken
                    cmd.Parameters.Add("@RECURRENTILLNESS", SqlDbType.NVarChar).Value = _illnessWebCurd.RecurrentIllness;//RecurrentIllness
                    cmd.Parameters.Add("@ILLNESSTYPE", SqlDbType.NVarChar).Value = _illnessWebCurd.IllnessType;//IllnessType
                    cmd.Parameters.Add("@XRAYS", SqlDbType.NVarChar).Value = _illnessWebCurd.XRaysName;
                    cmd.Parameters.Add("@CTSCANS", SqlDbType.NVarChar).Value = _illnessWebCurd.CTScansName;
                    cmd.Parameters.Add("@MRISCANS", SqlDbType.NVarChar).Value = _illnessWebCurd.MriScansName;
                    cmd.Parameters.Add("@BLOODTEST", SqlDbType.NVarChar).Value = _illnessWebCurd.BloodTestName;
                    cmd.Parameters.Add("@EXPECTEDDATEOFRECOVERY", SqlDbType.DateTime).Value = _illnessWebCurd.ExpectedDateofRecovery;
                    cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = _illnessWebCurd.CreatedBy;
                    cmd.Parameters.Add("@MULTIILLNESS", SqlDbType.NVarChar).Value = _illnessWebCurd.MultiIllness;
                    DataSet ds = new DataSet();
                    // The connection is opened before BeginTransaction, as in the multi insert;
                    // the main update and all child calls share this connection and transaction.
                    con.Open();
                    SqlTransaction tran = con.BeginTransaction();
                    cmd.Transaction = tran;
                    dap.Fill(ds);

                    // Each list entry triggers one call of the update procedure, in list order. An
                    // empty list makes no calls, and a null list throws before the commit.
                    foreach (String symptom in _illnessWebCurd.MainSymptom1)
                    {
                        SqlCommand cmd1 = new SqlCommand("AGAPT_MULTIPLEILLNESSMAINSYMPTOMS_UPDATE", con);
                        cmd1.Transaction = tran;
                        cmd1.CommandType = CommandType.StoredProcedure;
                        cmd1.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _illnessWebCurd.ClientCode;
                        // The illness code is passed to the child procedures here because the
                        // record already exists and its code came in with the request.
                        cmd1.Parameters.Add("@ILLNESSCODE", SqlDbType.NVarChar).Value = _illnessWebCurd.IllnessCode;
                        cmd1.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = _illnessWebCurd.PlayerCode;
                        cmd1.Parameters.Add("@ILLNESSNAME", SqlDbType.NVarChar).Value = _illnessWebCurd.IllnessName;
                        cmd1.Parameters.Add("@MAINSYMPTOMCODE", SqlDbType.NVarChar).Value = symptom.ToString();
                        SqlDataAdapter dap1 = new SqlDataAdapter(cmd1);
                        DataSet ds1 = new DataSet();
                        dap1.Fill(ds1);

                    }
                    foreach (String causeofillness in _illnessWebCurd.Causeofillness1)
                    {
                        SqlCommand cmd1 = new SqlCommand("AGAPT_MULTIPLEILLNESSCAUSEOFILLNESS_UPDATE", con);
                        cmd1.Transaction = tran;
                        cmd1.CommandType = CommandType.StoredProcedure;
                        cmd1.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _illnessWebCurd.ClientCode;
                        cmd1.Parameters.Add("@ILLNESSCODE", SqlDbType.NVarChar).Value = _illnessWebCurd.IllnessCode;
                        cmd1.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = _illnessWebCurd.PlayerCode;
                        cmd1.Parameters.Add("@ILLNESSNAME", SqlDbType.NVarChar).Value = _illnessWebCurd.IllnessName;
                        cmd1.Parameters.Add("@CAUSEOFILLNESSSYMPTOMCODE", SqlDbType.NVarChar).Value = causeofillness.ToString();
                        SqlDataAdapter dap1 = new SqlDataAdapter(cmd1);
                        DataSet ds1 = new DataSet();
                        dap1.Fill(ds1);
                    }
                    // The commit happens only after every child call succeeded; a failure anywhere
                    // above leaves all of this work uncommitted.
                    tran.Commit();
                    // These rows come from the main procedure's result, filled before the child
                    // updates ran. This mapping does not set MultiIllness on the response objects,
                    // so that field keeps the contract's default value.
                    if (ds.Tables[1].Rows.Count > 0)
                    {
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            DataContract.illnessWebCrud _illnesswebcrudResponse = new DataContract.illnessWebCrud();
                            _illnesswebcrudResponse.IllnessCode = dr["ILLNESSCODE"].ToString();
                            _illnesswebcrudResponse.GameCode = dr["GAMECODE"].ToString();
                            _illnesswebcrudResponse.TeamCode = dr["TEAMCODE"].ToString();
                            _illnesswebcrudResponse.PlayerCode = dr["PLAYERCODE"].ToString();
                            _illnesswebcrudResponse.DateofOnset = dr["DATEONSET"].ToString();
                            _illnesswebcrudResponse.IllnessName = dr["ILLNESSNAME"].ToString();
                            _illnesswebcrudResponse.ChiefCompliant = dr["CHIEFCOMPLIANT"].ToString();
                            _illnesswebcrudResponse.AffectedSystem = dr["AFFECTEDSYSTEMCODE"].ToString();
                            _illnesswebcrudResponse.MainSymptom = dr["MAINSYMPTOMCODE"].ToString();
                            _illnesswebcrudResponse.Causeofillness = dr["CAUSEOFILLNESS"].ToString();
                            _illnesswebcrudResponse.ExpertOpinionTaken = dr["EXPERTOPINIONTAKEN"].ToString();
                            _illnesswebcrudResponse.RecurrentIllness = dr["RECURRENTILLNESS"].ToString();
                            _illnesswebcrudResponse.IllnessType = dr["ILLNESSTYPE"].ToString();
                            _illnesswebcrudResponse.XRaysName = dr["XRAYS"].ToString();
                            _illnesswebcrudResponse.CTScansName = dr["CTSCANS"].ToString();
                            _illnesswebcrudResponse.MriScansName = dr["MRISCANS"].ToString();
                            _illnesswebcrudResponse.PlayerName = dr["PLAYERNAME"].ToString();
                            _illnesswebcrudResponse.BloodTestName = dr["BLOODTEST"].ToString();
                            _illnesswebcrudResponse.CreatedBy = dr["CREATEDBY"].ToString();
                            string recovery = dr["EXPECTEDDATEOFRECOVERY"].ToString();
                            _illnesswebcrudResponse.ExpectedDateofRecovery = recovery == "" ? "" : Convert.ToDateTime(recovery).ToShortDateString();
                            illnessWebCruds.Add(_illnesswebcrudResponse);
                        }

                    }
                    // As in UPDATEILLNESSWEB, success fills only Status and the row list.
                    _illnessWeb.Status = true;
                    _illnessWeb.illnessWebCruds = illnessWebCruds;
                }

            }
            catch (Exception ex)
            {
                _illnessWeb.Status = false;
                _illnessWeb.Message = ex.Message;
            }
            // Written outside the try, in success or failure form.
            return CommonUtils.WriteJson(_illnessWeb);
        }
    }
}
