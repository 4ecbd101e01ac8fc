/*
 * Serves question topics, parameter definitions and exercises for a client by running one stored
 * procedure per request and shaping its result sets into response objects. Each method copies
 * fields from the incoming contract into procedure parameters, fills a DataSet, reads a status row
 * and a refreshed list, and hands the filled response to CommonUtils.WriteJson, whose stream it
 * returns. The parameter writes and the exercise insert run inside a TransactionScope, so their
 * database work commits only once Complete is reached. Any exception becomes a failed response
 * carrying the exception's message; none is rethrown to the caller.
 */
using System;
using System.Net.Mail;
using System.Data;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Web;
using System.Configuration;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Transactions;
using ALRILIX.DataContract;
using ALRILIX.AndroidDataContract;
using System.Reflection;
using ParameterMaster = ALRILIX.AndroidDataContract.ParameterMaster;
using ExerciseMaster = ALRILIX.AndroidDataContract.ExerciseMaster;
using ProgramList = ALRILIX.AndroidDataContract.ProgramList;
namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {

        /// <summary>
        /// Adds a question topic under a module for a client. It returns the procedure's refreshed
        /// topic list together with a success or duplicate-name message built from the requested
        /// topic name.
        /// </summary>
        public System.IO.Stream INSERTQUESTIONTOPIC(Questionnaire _Questionnaire)
        {
            // The response is created outside the try block so the catch handler can still fill in
            // Status and Message and return it.
            QuestionnaireList _sendData = new QuestionnaireList();
            List<Questionnaire> _Questionnaires = new List<Questionnaire>();
            try
            {
                // The using block disposes the connection on every path. SqlDataAdapter.Fill opens
                // a closed connection and closes it again, so no explicit Open is needed.
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand com = new SqlCommand("SELNORIX_QUESTIONTOPIC_INSERT", con);
                    SqlDataAdapter dap = new SqlDataAdapter(com);
                    // A CommandTimeout of zero removes the time limit, so a slow procedure blocks
                    // this request until it finishes.
                    com.CommandTimeout = 0;
                    com.CommandType = CommandType.StoredProcedure;
                    com.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _Questionnaire.ClientCode;
                    com.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = _Questionnaire.ModuleCode;
                    com.Parameters.Add("@QUESTIONTOPICNAME", SqlDbType.NVarChar).Value = _Questionnaire.QuestionTopicName;
                    com.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = _Questionnaire.CreatedBy;
                    DataSet ds = new DataSet();
                    // Fill turns each result set into its own table, in order. The code expects a
                    // status row in Tables[0] and the client's topic list in Tables[1].
                    dap.Fill(ds);
                    // The list comes from the second result set and is read before the status is
                    // checked. The caller therefore gets the current topics whether the insert
                    // succeeded or was refused.
                    foreach (DataRow dr in ds.Tables[1].Rows)
                    {
                        Questionnaire _Questionnaires1 = new Questionnaire();
                        _Questionnaires1.ClientCode = dr["CLIENTCODE"].ToString();
                        _Questionnaires1.Module = dr["MODULENAME"].ToString();
                        _Questionnaires1.ModuleCode = dr["MODULECODE"].ToString();
                        _Questionnaires1.QuestionTopicName = dr["QUESTIONTOPICNAME"].ToString();
                        _Questionnaires1.QuestionTopicCode = dr["QUESTIONTOPICCODE"].ToString();
                        _Questionnaires.Add(_Questionnaires1);
                    }
                    

                    // Only the exact string "SUCCESS" in the first status row counts as success.
                    // Every other value is reported as a duplicate name. For example, a refused
                    // topic named "Diet" produces the message "The Diet already exist".
                    if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                    {
                        _sendData.Status = true;
                        _sendData.Message = "The " + _Questionnaire.QuestionTopicName + " has been inserted sucessfully";
                    }
                    else
                    {
                        _sendData.Status = false;
                        _sendData.Message = "The " + _Questionnaire.QuestionTopicName + " already exist";
                    }
                }
                // This is attached only after the using block ends normally. If an exception is
                // thrown, this line is skipped and the response carries no topic list.
                _sendData._Questionnaires = _Questionnaires;
            }
            catch (Exception e)
            {
                // Any failure, from opening the connection to reading a missing column, ends here.
                // The response is then marked as failed and its text becomes the exception
                // message.
                _sendData.Status = false;
                _sendData.Message = e.Message;
            }
            // Success, refusal and exception all leave the method through this single return.
            return CommonUtils.WriteJson(_sendData);
        }

        /// <summary>
        /// Renames an existing topic, identified by QuestionTopicCode, and returns the refreshed
        /// list with a message. Any non-success status is reported with the same "already exist"
        /// text that the insert uses.
        /// </summary>
        public System.IO.Stream UPDATEQUESTIONTOPIC(Questionnaire _Questionnaire)
        {
            QuestionnaireList _sendData = new QuestionnaireList();
            List<Questionnaire> _Questionnaires = new List<Questionnaire>();
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand com = new SqlCommand("SELNORIX_QUESTIONTOPIC_UPDATE", con);
                    SqlDataAdapter dap = new SqlDataAdapter(com);
                    com.CommandTimeout = 0;
                    com.CommandType = CommandType.StoredProcedure;
                    com.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _Questionnaire.ClientCode;
                    com.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = _Questionnaire.ModuleCode;
                    com.Parameters.Add("@QUESTIONTOPICNAME", SqlDbType.NVarChar).Value = _Questionnaire.QuestionTopicName;
                    // The topic code selects the row to change. The name, module and creator
                    // values are sent alongside it as the new data.
                    com.Parameters.Add("@QUESTIONTOPICCODE", SqlDbType.NVarChar).Value = _Questionnaire.QuestionTopicCode;
                    com.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = _Questionnaire.CreatedBy;
                    DataSet ds = new DataSet();
                    dap.Fill(ds);
                    foreach (DataRow dr in ds.Tables[1].Rows)
                    {
                        Questionnaire _Questionnaires1 = new Questionnaire();
                        _Questionnaires1.ClientCode = dr["CLIENTCODE"].ToString();
                        _Questionnaires1.Module = dr["MODULENAME"].ToString();
                        _Questionnaires1.ModuleCode = dr["MODULECODE"].ToString();
                        _Questionnaires1.QuestionTopicName = dr["QUESTIONTOPICNAME"].ToString();
                        _Questionnaires1.QuestionTopicCode = dr["QUESTIONTOPICCODE"].ToString();
                        _Questionnaires.Add(_Questionnaires1);
                    }


                    // As in the insert, only "SUCCESS" counts as success. Any other status is
                    // treated as a name clash.
                    if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                    {
                        _sendData.Status = true;
                        _sendData.Message = "The " + _Questionnaire.QuestionTopicName + " has been updated sucessfully";
                    }
                    else
                    {
                        _sendData.Status = false;
                        _sendData.Message = "The " + _Questionnaire.QuestionTopicName + " already exist";
                    }
                }
                _sendData._Questionnaires = _Questionnaires;
            }
            catch (Exception e)
            {
                _sendData.Status = false;
                _sendData.Message = e.Message;
            }
            return CommonUtils.WriteJson(_sendData);
        }

        /// <summary>
        /// Removes a topic by its code and explains a refusal. The procedure reports whether the
        /// topic is still in use or whether the request failed for another reason.
        /// </summary>
        public System.IO.Stream DELETEQUESTIONTOPIC(Questionnaire _Questionnaire)
        {
            QuestionnaireList _sendData = new QuestionnaireList();
            try
            {
                List<Questionnaire> _Questionnaires = new List<Questionnaire>();
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand com = new SqlCommand("SELNORIX_QUESTIONTOPIC_DELETE", con);
                    SqlDataAdapter dap = new SqlDataAdapter(com);
                    com.CommandTimeout = 0;
                    com.CommandType = CommandType.StoredProcedure;
                    com.Parameters.Add("@QUESTIONTOPICCODE", SqlDbType.NVarChar).Value = _Questionnaire.QuestionTopicCode;
                    // CreatedBy from the request is sent twice: here as the modifier and again
                    // below as the user code.
                    com.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = _Questionnaire.CreatedBy;
                    com.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _Questionnaire.ClientCode;
                    com.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = _Questionnaire.CreatedBy;
                    DataSet ds = new DataSet();
                    dap.Fill(ds);
                    // The refreshed list is read from the second result set before the status is
                    // examined, the same pattern the insert and update follow.
                    foreach (DataRow dr in ds.Tables[1].Rows)
                    {
                        Questionnaire _Questionnaires1 = new Questionnaire();
                        _Questionnaires1.ClientCode = dr["CLIENTCODE"].ToString();
                        _Questionnaires1.Module = dr["MODULENAME"].ToString();
                        _Questionnaires1.ModuleCode = dr["MODULECODE"].ToString();
                        _Questionnaires1.QuestionTopicName = dr["QUESTIONTOPICNAME"].ToString();
                        _Questionnaires1.QuestionTopicCode = dr["QUESTIONTOPICCODE"].ToString();
                        _Questionnaires.Add(_Questionnaires1);
                    }


                    // Unlike the other methods, this check first confirms that a status table
                    // exists and that it has a row before it reads ERRORSTATUS.
                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                    {
                        _sendData.Status = true;
                        _sendData.Message = "The " + _Questionnaire.QuestionTopicName + " has been deleted sucessfully";
                    }
                    else
                    {
                        // A status of "TRANSACTION" means the procedure declined because the topic
                        // is still referenced. Any other non-success value falls through to the
                        // generic message below.
                        if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "TRANSACTION")
                        {
                            _sendData.Status = false;
                            _sendData.Message = "The Topic used in transaction cannot be deleted";
                        }
                        else
                        {
                            _sendData.Status = false;
                            _sendData.Message = "The Topic has been already exist";
                        }
                        
                    }
                }
                // The list is attached only when no exception occurred, as in the other topic
                // methods.
                _sendData._Questionnaires = _Questionnaires;
            }
            catch (Exception e)
            {
                _sendData.Status = false;
                _sendData.Message = e.Message;
            }
            return CommonUtils.WriteJson(_sendData);
        }

        /// <summary>
        /// Loads what a topic screen needs for a client: the staff types and the client's question
        /// topics. The request contract is reused only for its ClientCode and CreatedBy values.
        /// </summary>
        public System.IO.Stream FETCHQUESTIONTOPIC(Questionnaire _Questionnaire)
        {

            QuestionnaireList _sendData = new QuestionnaireList();
            try
            {
                List<Questionnaire> _Questionnaires = new List<Questionnaire>();
                // These four lists are filled or left empty and then attached to the response
                // together after the query.
                List<StaffType> _StaffTypes = new List<StaffType>();
                List<QuestionTopic> _QuestionTopics = new List<QuestionTopic>();
                List<QuestionSubTopic> _QuestionSubTopics = new List<QuestionSubTopic>();
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand com = new SqlCommand("SELNORIX_QUESTIONTOPIC_FETCH", con);
                    SqlDataAdapter dap = new SqlDataAdapter(com);
                    com.CommandTimeout = 0;
                    com.CommandType = CommandType.StoredProcedure;
                    com.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _Questionnaire.ClientCode;
                    com.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = _Questionnaire.CreatedBy;
                    DataSet ds = new DataSet();
                    dap.Fill(ds);
                    // The first result set supplies the staff types. METASUBCODE becomes the type
                    // code and METASUBCODEDESCRIPTION becomes the display name.
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        StaffType _StaffType = new StaffType();
                        _StaffType.StaffTypeCode = dr["METASUBCODE"].ToString();
                        _StaffType.StaffTypeName = dr["METASUBCODEDESCRIPTION"].ToString();
                        _StaffTypes.Add(_StaffType);
                    }
                    // The second result set supplies the topics, with the same columns that the
                    // insert, update and delete methods read.
                    foreach (DataRow dr in ds.Tables[1].Rows)
                    {
                        Questionnaire _Questionnaires1 = new Questionnaire();
                        _Questionnaires1.ClientCode = dr["CLIENTCODE"].ToString();
                        _Questionnaires1.ModuleCode = dr["MODULECODE"].ToString();
                        _Questionnaires1.Module = dr["MODULENAME"].ToString();
                        _Questionnaires1.QuestionTopicName = dr["QUESTIONTOPICNAME"].ToString();
                        _Questionnaires1.QuestionTopicCode = dr["QUESTIONTOPICCODE"].ToString();
                        _Questionnaires.Add(_Questionnaires1);
                    }
                    
                    // A fetch has no status row, so a completed query alone counts as success, and
                    // no Message is set.
                    _sendData.Status = true;
                }
                _sendData._Questionnaires = _Questionnaires;
                // The topic and sub-topic lists are never filled in this method, so they are
                // attached with no entries.
                _sendData._QuestionTopics = _QuestionTopics;
                _sendData._QuestionSubTopics = _QuestionSubTopics;
                _sendData._StaffTypes = _StaffTypes;
            }
            catch (Exception e)
            {
                _sendData.Status = false;
                _sendData.Message = e.Message;
            }
            return CommonUtils.WriteJson(_sendData);
        }

        /// <summary>
        /// Adds a parameter definition for a client inside a transaction. It returns the
        /// procedure's message and the client's refreshed parameter list.
        /// </summary>
        public System.IO.Stream INSERTPARAMETER(ParameterMaster _ParameterMaster)
        {
            ProgramList _sendData = new ProgramList();
            try
            {
                List<ParameterMaster> _ParameterMasters = new List<ParameterMaster>();
                // Connections opened inside this scope enlist in its transaction. The work commits
                // only if Complete runs before the scope is disposed; otherwise it is rolled back.
                using (TransactionScope insert_Scope = new TransactionScope())
                {
                    using (SqlConnection con = new SqlConnection(Connectionstring))
                    {
                        // A null or empty ParameterName skips the database entirely. The response
                        // then carries a prompt message and an empty parameter list, and the scope
                        // still completes with nothing to commit.
                        if (!string.IsNullOrEmpty(_ParameterMaster.ParameterName))
                        {
                            SqlCommand com = new SqlCommand("SELNORIX_PARAMETERMASTER_INSERT", con);
                            SqlDataAdapter dap = new SqlDataAdapter(com);
                            com.CommandTimeout = 0;
                            com.CommandType = CommandType.StoredProcedure;
                            com.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _ParameterMaster.ClientCode;
                            com.Parameters.Add("@PARAMETERNAME", SqlDbType.NVarChar).Value = _ParameterMaster.ParameterName;
                            com.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = _ParameterMaster.CreatedBy;
                            DataSet ds = new DataSet();
                            dap.Fill(ds);
                            // Each row of the second result set becomes one ParameterMaster.
                            // ISSYSTEMGENERATED is passed through as text rather than parsed.
                            foreach (DataRow dr in ds.Tables[1].Rows)
                            {
                                ParameterMaster _ParameterMasters1 = new ParameterMaster();
                                _ParameterMasters1.ClientCode = dr["CLIENTCODE"].ToString();
                                _ParameterMasters1.ParameterCode = dr["PARAMETERCODE"].ToString();
                                _ParameterMasters1.ParameterName = dr["PARAMETERNAME"].ToString();
                                _ParameterMasters1.IsSystemGenerated = dr["ISSYSTEMGENERATED"].ToString();
                                _ParameterMasters.Add(_ParameterMasters1);
                            }

                            // The text shown to the caller comes from the procedure's MESSAGE
                            // column in both outcomes. Only Status depends on whether ERRORSTATUS
                            // equals "SUCCESS".
                            if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                            {
                                _sendData.Status = true;
                                _sendData.Message = ds.Tables[0].Rows[0]["MESSAGE"].ToString();
                            }
                            else
                            {
                                _sendData.Status = false;
                                _sendData.Message = ds.Tables[0].Rows[0]["MESSAGE"].ToString();

                            }

                        }
                        else
                        {
                            _sendData.Status = false;
                            _sendData.Message = "Please Enter the Parameter Value";

                        }
                    }
                    // Complete is reached whether the procedure reported success or refusal. Only
                    // an exception thrown inside the scope leads to rollback.
                    insert_Scope.Complete();
                }
                // The list stays empty when the name was blank, because no result set was read.
                _sendData.ParameterMasters = _ParameterMasters;
            }
            catch (Exception e)
            {
                _sendData.Status = false;
                _sendData.Message = e.Message;
            }
            return CommonUtils.WriteJson(_sendData);
        }
        /// <summary>
        /// Renames a parameter, identified by ParameterCode, inside a transaction. It returns the
        /// procedure's message and the refreshed list.
        /// </summary>
        public System.IO.Stream UPDATEPARAMETER(ParameterMaster _ParameterMaster)
        {
            ProgramList _sendData = new ProgramList();
            try
            {
                List<ParameterMaster> _ParameterMasters = new List<ParameterMaster>();
                using (TransactionScope insert_Scope = new TransactionScope())
                {
                    using (SqlConnection con = new SqlConnection(Connectionstring))
                    {

                        SqlCommand com = new SqlCommand("SELNORIX_PARAMETERMASTER_UPDATE", con);
                        SqlDataAdapter dap = new SqlDataAdapter(com);
                        com.CommandTimeout = 0;
                        com.CommandType = CommandType.StoredProcedure;
                        com.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _ParameterMaster.ClientCode;
                        com.Parameters.Add("@PARAMETERCODE", SqlDbType.NVarChar).Value = _ParameterMaster.ParameterCode;
                        com.Parameters.Add("@PARAMETERNAME", SqlDbType.NVarChar).Value = _ParameterMaster.ParameterName;
                        // The request's CreatedBy value is sent as the modifier, because the
                        // contract carries no separate modifier field.
                        com.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = _ParameterMaster.CreatedBy;
                        DataSet ds = new DataSet();
                        dap.Fill(ds);
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            ParameterMaster _ParameterMasters1 = new ParameterMaster();
                            _ParameterMasters1.ClientCode = dr["CLIENTCODE"].ToString();
                            _ParameterMasters1.ParameterCode = dr["PARAMETERCODE"].ToString();
                            _ParameterMasters1.ParameterName = dr["PARAMETERNAME"].ToString();
                            _ParameterMasters1.IsSystemGenerated = dr["ISSYSTEMGENERATED"].ToString();
                            _ParameterMasters.Add(_ParameterMasters1);
                        }

                        if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                        {
                            _sendData.Status = true;
                            _sendData.Message = ds.Tables[0].Rows[0]["MESSAGE"].ToString();
                        }
                        else
                        {
                            _sendData.Status = false;
                            _sendData.Message = ds.Tables[0].Rows[0]["MESSAGE"].ToString();

                        }

                    }
                    // As in the insert, the transaction commits even when the procedure reports a
                    // refusal in its status row.
                    insert_Scope.Complete();
                }
                _sendData.ParameterMasters = _ParameterMasters;
            }
            catch (Exception e)
            {
                _sendData.Status = false;
                _sendData.Message = e.Message;
            }
            return CommonUtils.WriteJson(_sendData);
        }
        /// <summary>
        /// Deletes a parameter definition by client and code inside a transaction. The outcome text
        /// comes entirely from the procedure's MESSAGE column.
        /// </summary>
        public System.IO.Stream DELETEPARAMETER(ParameterMaster _ParameterMaster)
        {
            ProgramList _sendData = new ProgramList();
            try
            {
                List<ParameterMaster> _ParameterMasters = new List<ParameterMaster>();
                using (TransactionScope insert_Scope = new TransactionScope())
                {
                    using (SqlConnection con = new SqlConnection(Connectionstring))
                    {

                        SqlCommand com = new SqlCommand("SELNORIX_PARAMETERMASTER_DELETE", con);
                        SqlDataAdapter dap = new SqlDataAdapter(com);
                        com.CommandTimeout = 0;
                        com.CommandType = CommandType.StoredProcedure;
                        // Only the client and parameter codes are sent. Unlike the topic delete,
                        // no user or modifier is passed.
                        com.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _ParameterMaster.ClientCode;
                        com.Parameters.Add("@PARAMETERCODE", SqlDbType.NVarChar).Value = _ParameterMaster.ParameterCode;
                        DataSet ds = new DataSet();
                        dap.Fill(ds);
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            ParameterMaster _ParameterMasters1 = new ParameterMaster();
                            _ParameterMasters1.ClientCode = dr["CLIENTCODE"].ToString();
                            _ParameterMasters1.ParameterCode = dr["PARAMETERCODE"].ToString();
                            _ParameterMasters1.ParameterName = dr["PARAMETERNAME"].ToString();
                            _ParameterMasters1.IsSystemGenerated = dr["ISSYSTEMGENERATED"].ToString();
                            _ParameterMasters.Add(_ParameterMasters1);
                        }

                        if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                        {
                            _sendData.Status = true;
                            _sendData.Message = ds.Tables[0].Rows[0]["MESSAGE"].ToString();
                        }
                        else
                        {
                            _sendData.Status = false;
                            _sendData.Message = ds.Tables[0].Rows[0]["MESSAGE"].ToString();

                        }

                    }
                    // Reaching this line commits whatever the delete procedure did, including a
                    // refusal that changed nothing.
                    insert_Scope.Complete();
                }

                _sendData.ParameterMasters = _ParameterMasters;
            }
            catch (Exception e)
            {
                _sendData.Status = false;
                _sendData.Message = e.Message;
            }
            return CommonUtils.WriteJson(_sendData);
        }
        /// <summary>
        /// Lists a client's parameter definitions. The procedure returns a single result set with
        /// no status row, so the list is read from Tables[0], and no transaction is used for this
        /// read.
        /// </summary>
        public System.IO.Stream FETCHPARAMETER(ParameterMaster _ParameterMaster)
        {
            ProgramList _sendData = new ProgramList();
            try
            {
                List<ParameterMaster> _ParameterMasters = new List<ParameterMaster>();
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand com = new SqlCommand("SELNORIX_PARAMETERMASTER_FETCH", con);
                    SqlDataAdapter dap = new SqlDataAdapter(com);
                    com.CommandTimeout = 0;
                    com.CommandType = CommandType.StoredProcedure;
                    com.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _ParameterMaster.ClientCode;
                    DataSet ds = new DataSet();
                    dap.Fill(ds);
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        ParameterMaster _ParameterMasters1 = new ParameterMaster();
                        _ParameterMasters1.ClientCode = dr["CLIENTCODE"].ToString();
                        _ParameterMasters1.ParameterCode = dr["PARAMETERCODE"].ToString();
                        _ParameterMasters1.ParameterName = dr["PARAMETERNAME"].ToString();
                        _ParameterMasters1.IsSystemGenerated = dr["ISSYSTEMGENERATED"].ToString();
                        _ParameterMasters.Add(_ParameterMasters1);
                    }
                    // As in the topic fetch, success means only that the query completed. Message
                    // stays unset.
                    _sendData.Status = true;
                }
                _sendData.ParameterMasters = _ParameterMasters;
            }
            catch (Exception e)
            {
                _sendData.Status = false;
                _sendData.Message = e.Message;
            }
            return CommonUtils.WriteJson(_sendData);
        }
        /// <summary>
        /// Creates an exercise with its media file names, then links the requested parameter values
        /// to the new exercise code. All of this runs in one transaction, and the method returns
        /// the client's refreshed exercise list.
        /// </summary>
        public System.IO.Stream INSERTEXERCISEMASTER(ExerciseMaster _ExerciseMaster)
        {
            ProgramList _sendData = new ProgramList();
            try
            {
                List<ExerciseMaster> _ExerciseMasters = new List<ExerciseMaster>();

                // Both the exercise insert and each parameter link run under this scope. An
                // exception at any point rolls all of them back together.
                using (TransactionScope insert_Scope = new TransactionScope())
                {
                    using (SqlConnection con = new SqlConnection(Connectionstring))
                    {
                        SqlCommand com = new SqlCommand("SELNORIX_EXERCISEMASTER_INSERT", con);
                        SqlDataAdapter dap = new SqlDataAdapter(com);
                        com.CommandTimeout = 0;
                        com.CommandType = CommandType.StoredProcedure;
                        com.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _ExerciseMaster.ClientCode;
                        com.Parameters.Add("@TITLE", SqlDbType.NVarChar).Value = _ExerciseMaster.Title;
                        com.Parameters.Add("@INSTRUCTIONS", SqlDbType.NVarChar).Value = _ExerciseMaster.Instructions;
                        com.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = _ExerciseMaster.CreatedBy;
                        // The photo, video and document values are sent exactly as received. The
                        // list read back below turns the stored photo and video names into full
                        // paths.
                        com.Parameters.Add("@PHOTOPATH", SqlDbType.NVarChar).Value = _ExerciseMaster.PhotoPath;
                        com.Parameters.Add("@VIDEOPATH", SqlDbType.NVarChar).Value = _ExerciseMaster.VideoPath;
                        com.Parameters.Add("@DOCUMENTPATH", SqlDbType.NVarChar).Value = _ExerciseMaster.DocumentPath;
                        
                        DataSet ds = new DataSet();
                        dap.Fill(ds);
                        if (ds != null)
                        {
                            // The status row decides both the reported result and whether any
                            // parameter links are written.
                            if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                            {
                                _sendData.Status = true;
                                _sendData.Message = ds.Tables[0].Rows[0]["MESSAGE"].ToString(); 
                            }
                            else
                            {
                                _sendData.Status = false;
                                _sendData.Message = ds.Tables[0].Rows[0]["MESSAGE"].ToString();
                            }

                            // The procedure returns the newly assigned exercise code in the same
                            // status row. That code is the key used to link each parameter value
                            // below.
                            string exerciseCode = ds.Tables[0].Rows[0]["EXERCISECODE"].ToString();
                            if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                            {
                                // One link procedure call is made per supplied parameter, in list
                                // order. A null ParameterMasters makes this foreach throw, and the
                                // exception then rolls back the exercise insert as well.
                                foreach (ParameterMaster _ParameterMasters in _ExerciseMaster.ParameterMasters)
                                {
                                    // The link command reuses the same connection as the insert.
                                    // Each Fill below reopens and closes that connection within
                                    // the same scope.
                                    SqlCommand com1 = new SqlCommand("SELNORIX_EXERCISEPARAMETER_INSERT", con);
                                    com1.CommandType = CommandType.StoredProcedure;
                                    com1.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _ExerciseMaster.ClientCode;
                                    com1.Parameters.Add("@EXERCISECODE", SqlDbType.NVarChar).Value = exerciseCode;
                                    com1.Parameters.Add("@PARAMETERCODE", SqlDbType.NVarChar).Value = _ParameterMasters.ParameterCode;
                                    com1.Parameters.Add("@PARAMVALUE", SqlDbType.NVarChar).Value = _ParameterMasters.ParameterValue;
                                    
                                    SqlDataAdapter dap1 = new SqlDataAdapter(com1);
                                    DataSet ds1 = new DataSet();
                                    // The link procedure's result sets are filled but never read,
                                    // so a per-parameter outcome does not affect Status or
                                    // Message.
                                    dap1.Fill(ds1);
                                    // ExerciseCode is set inside the loop, so it reaches the
                                    // response only when at least one parameter was linked.
                                    _sendData.ExerciseCode = exerciseCode;
                                    
                                }
                            }
                        }
                        // The refreshed exercise list is read from the second result set whether
                        // or not the insert succeeded.
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            ExerciseMaster _ExerciseMasters1 = new ExerciseMaster();
                            _ExerciseMasters1.ExerciseCode = dr["EXERCISECODE"].ToString();
                            _ExerciseMasters1.ClientCode = dr["CLIENTCODE"].ToString();
                            _ExerciseMasters1.Title = dr["TITLE"].ToString();
                            _ExerciseMasters1.Instructions = dr["INSTRUCTIONS"].ToString();
                            // The full photo path joins the PHOTO_PATH app setting and the stored
                            // name with a slash. For example, a setting of "media" and a stored
                            // "a.jpg" give "media/a.jpg". PhotoName keeps the bare stored value.
                            _ExerciseMasters1.PhotoPath = ConfigurationManager.AppSettings["PHOTO_PATH"].ToString() + "/" + dr["PHOTOPATH"].ToString();
                            _ExerciseMasters1.PhotoName = dr["PHOTOPATH"].ToString();
                            // The video path is built from the same PHOTO_PATH setting as the
                            // photo. VideoName keeps the raw stored value.
                            _ExerciseMasters1.VideoPath = ConfigurationManager.AppSettings["PHOTO_PATH"].ToString() + "/" + dr["VIDEOPATH"].ToString();
                            _ExerciseMasters1.VideoName = dr["VIDEOPATH"].ToString();
                            _ExerciseMasters.Add(_ExerciseMasters1);
                        }
                        
                    }
                    // Completing here commits the exercise and every parameter link written above.
                    insert_Scope.Complete();
                }
                // The list is attached only when the whole transaction finished without an
                // exception.
                _sendData.ExerciseMasters = _ExerciseMasters;
            }
            catch (Exception e)
            {
                _sendData.Status = false;
                _sendData.Message = e.Message;
            }
            // The response is returned through the same single exit whether the insert succeeded,
            // was refused or threw.
            return CommonUtils.WriteJson(_sendData);
        }
    }
}
