/*
 * Manages question templates, questions and question sub-topics for a client by calling SQL Server
 * stored procedures and returning each outcome as a JSON stream. Every method follows one path:
 * build a QuestionnaireList envelope, bind fields of the incoming Questionnaire as NVarChar
 * parameters, fill a DataSet, map result-set rows by position and column name into contract
 * objects, and pass the envelope to CommonUtils.WriteJson. The insert, update and delete methods
 * expect result set 0 to hold an ERRORSTATUS row and result set 1 to hold the refreshed list. The
 * fetch methods read lookup lists from fixed result-set positions. Any exception inside a method's
 * try block, including a missing result set or column, is returned as Status false with the
 * exception text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;
using System.Web;
using System.Web.SessionState;
namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        #region  QUESTIONTEMPLATE

        /// <summary>
        /// Returns the answer-detail rows of a question template for a client, keyed by the answer
        /// master code the request carries in AnswerCode. Only result set 1 is read, and whatever
        /// result set 0 holds is ignored. On the way back the AnswerCode field is reused to carry
        /// the formatted answer date rather than a code.
        /// </summary>
        public Stream FETCHQUESTIONTEMPLATEHEADERDETAIL(DataContract.Questionnaire _Questionnaire)
        {
            DataContract.QuestionnaireList _QuestionnairList = new DataContract.QuestionnaireList();
            try
            {
                List<DataContract.Questionnaire> _Questionnaires = new List<DataContract.Questionnaire>();
                // The connection is never opened explicitly: SqlDataAdapter.Fill opens a closed
                // connection for the length of the fill and closes it again. The using block
                // disposes it even when row mapping throws.
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_QUESTIONTEMPLETEDETAILS_FETCH", con);
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    // A timeout of zero means no limit, so a slow procedure holds the request
                    // until it finishes rather than failing with a timeout error.
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    // A null request property leaves the parameter Value null, which ADO.NET does
                    // not send as SQL NULL (only DBNull.Value does). A procedure with no default
                    // for that parameter then raises an error, and that error reaches the caller
                    // through the catch block.
                    cmd.Parameters.Add("@ANSMASTCODE", SqlDbType.NVarChar).Value = _Questionnaire.AnswerCode;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _Questionnaire.ClientCode;

                    DataSet ds = new DataSet();
                    // Fill loads every result set the procedure returns into ds.Tables in order.
                    // The code below addresses them only by index, so the order of the procedure's
                    // SELECTs is part of the contract.
                    adp.Fill(ds);

                    DataRow dr;
                    // If the procedure returns fewer than two result sets, Tables[1] throws and
                    // the catch block reports "Cannot find table 1" instead of an empty list.
                    foreach (DataRow dri in ds.Tables[1].Rows)
                    {
                        dr = (DataRow)dri;
                        DataContract.Questionnaire _Questionnaire1 = new DataContract.Questionnaire();
                        _Questionnaire1.QuestionName = dr["QUESTIONNAME"].ToString();
                        _Questionnaire1.QuestionCode = dr["QUESTIONCODE"].ToString();
                        _Questionnaire1.QuestionSubTopicCode = dr["SUBTOPICCODE"].ToString();
                        // ToString turns a DBNull date into an empty string, and
                        // Convert.ToDateTime("") throws FormatException, so a single row with a
                        // null ANSWERDATE fails the whole call. Both the parse and
                        // ToShortDateString use the server thread's current culture, which decides
                        // the text the client receives.
                        _Questionnaire1.AnswerCode = Convert.ToDateTime(dr["ANSWERDATE"].ToString()).ToShortDateString();
                        _Questionnaire1.QuestionSubTopicName = dr["QUESTIONSUBTOPICNAME"].ToString();
                        _Questionnaires.Add(_Questionnaire1);
                    }                   
                    // Status becomes true only after every row has mapped without error. Any
                    // earlier exception skips this line, and the catch sets Status to false.
                    _QuestionnairList.Status = true;
                }
                // The list is attached inside the try, after the using block. When an exception is
                // thrown, the partly built list is never attached to the envelope.
                _QuestionnairList._Questionnaires = _Questionnaires;
            }
            catch (Exception ex)
            {
                // Connection failures, procedure errors, missing tables or columns and date parse
                // errors all end here. The caller sees only Status false and the raw exception
                // message.
                _QuestionnairList.Status = false;
                _QuestionnairList.Message = ex.Message;
            }
            // Serialization runs outside the try, so an exception thrown by WriteJson is not
            // turned into a Status false envelope and goes to the service caller.
            return CommonUtils.WriteJson(_QuestionnairList);
        }

        #endregion
        #region QUESTION

        /// <summary>
        /// Adds a question under the given client, module, topic and sub-topic. The request carries
        /// no question code, so any code must come from the procedure. The status row in result set
        /// 0 picks the message, and result set 1 supplies the question list.
        /// </summary>
        public Stream INSERTQUESTION(DataContract.Questionnaire _Questionnaire)
        {
            DataContract.QuestionnaireList _QuestionnairList = new DataContract.QuestionnaireList();
            try
            {
                List<DataContract.Questionnaire> _Questionnaires = new List<DataContract.Questionnaire>();
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_QUESTION_INSERT", con);
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;                    
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _Questionnaire.ClientCode;
                    cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = _Questionnaire.ModuleCode;
                    cmd.Parameters.Add("@QUESTIONTOPICCODE", SqlDbType.NVarChar).Value = _Questionnaire.QuestionTopicCode;
                    cmd.Parameters.Add("@QUESTIONSUBTOPICCODE", SqlDbType.NVarChar).Value = _Questionnaire.QuestionSubTopicCode;
                    cmd.Parameters.Add("@QUESTION", SqlDbType.NVarChar).Value = _Questionnaire.QuestionName;
                    cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = _Questionnaire.CreatedBy;

                    DataSet ds = new DataSet();
                    // Result set 1 is mapped before the status is checked, so the returned
                    // question list comes back on both the success and the "already exist"
                    // outcomes.
                    adp.Fill(ds);
                    DataRow dr;
                    // If the procedure returns only its status table, Tables[1] throws and the
                    // response carries the exception text instead of the status-based message.
                    foreach (DataRow dri in ds.Tables[1].Rows)
                    {
                        dr = (DataRow)dri;
                        DataContract.Questionnaire _Questionnaire1 = new DataContract.Questionnaire();
                        _Questionnaire1.ClientCode = dr["CLIENTCODE"].ToString();
                        _Questionnaire1.ModuleCode = dr["MODULECODE"].ToString();
                        _Questionnaire1.Module = dr["MODULENAME"].ToString();
                        _Questionnaire1.QuestionTopicName = dr["QUESTIONTOPICNAME"].ToString();
                        _Questionnaire1.QuestionTopicCode = dr["QUESTIONTOPICCODE"].ToString();
                        _Questionnaire1.QuestionSubTopicCode = dr["QUESTIONSUBTOPICCODE"].ToString();
                        _Questionnaire1.QuestionSubTopicName = dr["QUESTIONSUBTOPICNAME"].ToString();
                        _Questionnaire1.QuestionName = dr["QUESTIONNAME"].ToString();
                        _Questionnaire1.QuestionCode = dr["QUESTIONCODE"].ToString();
                        _Questionnaires.Add(_Questionnaire1);
                    }
                    // The comparison with "SUCCESS" is exact and case-sensitive. An empty status
                    // table makes Rows[0] throw, and the catch handles it. Any other status text
                    // is reported with the duplicate message.
                    if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                    {
                        _QuestionnairList.Status = true;
                        // The message uses the request's QuestionName, not the stored row. For
                        // example, QuestionName "Q1" gives "The Q1 has been inserted sucessfully".
                        _QuestionnairList.Message = "The " + _Questionnaire.QuestionName + " has been inserted sucessfully";
                    }
                    else
                    {
                        // Every status other than SUCCESS gets this text and Status false. The
                        // mapped list is still attached below.
                        _QuestionnairList.Status = false;
                        _QuestionnairList.Message = "The " + _Questionnaire.QuestionName + " already exist";
                    }
                }
                // Assigned only when no exception occurred, so on failure the envelope carries no
                // list from this call.
                _QuestionnairList._Questionnaires = _Questionnaires;
            }
            catch (Exception ex)
            {
                // Covers everything from opening the connection to reading ERRORSTATUS. Status is
                // forced to false, even if an earlier line had already set it.
                _QuestionnairList.Status = false;
                _QuestionnairList.Message = ex.Message;
            }
            return CommonUtils.WriteJson(_QuestionnairList);
        }

        /// <summary>
        /// Changes an existing question, which the procedure finds by the request's QuestionCode.
        /// The module, topic, sub-topic and text fields carry the new values. The list handling and
        /// status logic match INSERTQUESTION, so any non-SUCCESS status gets the duplicate-name
        /// message.
        /// </summary>
        public Stream UPDATEQUESTION(DataContract.Questionnaire _Questionnaire)
        {
            DataContract.QuestionnaireList _QuestionnairList = new DataContract.QuestionnaireList();
            try
            {
                List<DataContract.Questionnaire> _Questionnaires = new List<DataContract.Questionnaire>();
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_QUESTION_UPDATE", con);
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _Questionnaire.ClientCode;
                    cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = _Questionnaire.ModuleCode;
                    cmd.Parameters.Add("@QUESTIONTOPICCODE", SqlDbType.NVarChar).Value = _Questionnaire.QuestionTopicCode;
                    cmd.Parameters.Add("@QUESTIONSUBTOPICCODE", SqlDbType.NVarChar).Value = _Questionnaire.QuestionSubTopicCode;
                    cmd.Parameters.Add("@QUESTION", SqlDbType.NVarChar).Value = _Questionnaire.QuestionName;
                    // QuestionCode is the only key sent to identify the row, so a blank or null
                    // code reaches the procedure as-is. The editing user goes in CreatedBy and is
                    // bound to @CREATEDBY here.
                    cmd.Parameters.Add("@QUESTIONID", SqlDbType.NVarChar).Value = _Questionnaire.QuestionCode;
                    cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = _Questionnaire.CreatedBy;

                    DataSet ds = new DataSet();
                    adp.Fill(ds);


                    DataRow dr;
                    // Mapped before the status check, as in the insert, so the list is returned
                    // whether or not the update was accepted.
                    foreach (DataRow dri in ds.Tables[1].Rows)
                    {
                        dr = (DataRow)dri;
                        DataContract.Questionnaire _Questionnaire1 = new DataContract.Questionnaire();
                        _Questionnaire1.ClientCode = dr["CLIENTCODE"].ToString();
                        _Questionnaire1.ModuleCode = dr["MODULECODE"].ToString();
                        _Questionnaire1.Module = dr["MODULENAME"].ToString();
                        _Questionnaire1.QuestionTopicName = dr["QUESTIONTOPICNAME"].ToString();
                        _Questionnaire1.QuestionTopicCode = dr["QUESTIONTOPICCODE"].ToString();
                        _Questionnaire1.QuestionSubTopicCode = dr["QUESTIONSUBTOPICCODE"].ToString();
                        _Questionnaire1.QuestionSubTopicName = dr["QUESTIONSUBTOPICNAME"].ToString();
                        _Questionnaire1.QuestionName = dr["QUESTIONNAME"].ToString();
                        _Questionnaire1.QuestionCode = dr["QUESTIONCODE"].ToString();
                        _Questionnaires.Add(_Questionnaire1);
                    }
                    // The same exact "SUCCESS" match as the insert. A missing or empty status
                    // table throws and is reported by the catch block.
                    if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                    {
                        _QuestionnairList.Status = true;
                        _QuestionnairList.Message = "The " + _Questionnaire.QuestionName + " has been updated sucessfully";
                    }
                    else
                    {
                        _QuestionnairList.Status = false;
                        // Any status other than SUCCESS gets the duplicate-name text, built from
                        // the request's QuestionName.
                        _QuestionnairList.Message = "The " + _Questionnaire.QuestionName + " already exist";
                    }
                }
                _QuestionnairList._Questionnaires = _Questionnaires;
            }
            catch (Exception ex)
            {
                _QuestionnairList.Status = false;
                _QuestionnairList.Message = ex.Message;
            }
            return CommonUtils.WriteJson(_QuestionnairList);
        }

        /// <summary>
        /// Removes a question, found by QuestionCode, for a client. The status row gives three
        /// outcomes: SUCCESS, TRANSACTION (the procedure refused because the question is in use),
        /// or anything else. Result set 1 supplies the remaining questions.
        /// </summary>
        public Stream DELETEQUESTION(DataContract.Questionnaire _Questionnaire)
        {
            DataContract.QuestionnaireList _QuestionnairList = new DataContract.QuestionnaireList();
            // This list is declared before the try, but it is still attached only at the end of
            // the try block. An exception therefore leaves the envelope without it, as in the
            // other methods.
            List<DataContract.Questionnaire> _Questionnaires = new List<DataContract.Questionnaire>();
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_QUESTION_DELETE", con);
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Only the code, client and user are sent. QuestionName is not passed to the
                    // procedure and is used only to build the reply text.
                    cmd.Parameters.Add("@QUESTIONID", SqlDbType.NVarChar).Value = _Questionnaire.QuestionCode;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _Questionnaire.ClientCode;
                    // The acting user comes from the request's CreatedBy field and is bound as
                    // @USERCODE.
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = _Questionnaire.CreatedBy;
                    DataSet ds = new DataSet();
                    adp.Fill(ds);

                    DataRow dr;
                    // The list is mapped before the status is checked, so it comes back whether
                    // the delete was refused or not.
                    foreach (DataRow dri in ds.Tables[1].Rows)
                    {
                        dr = (DataRow)dri;
                        DataContract.Questionnaire _Questionnaire1 = new DataContract.Questionnaire();
                        _Questionnaire1.ClientCode = dr["CLIENTCODE"].ToString();
                        _Questionnaire1.ModuleCode = dr["MODULECODE"].ToString();
                        _Questionnaire1.Module = dr["MODULENAME"].ToString();
                        _Questionnaire1.QuestionTopicName = dr["QUESTIONTOPICNAME"].ToString();
                        _Questionnaire1.QuestionTopicCode = dr["QUESTIONTOPICCODE"].ToString();
                        _Questionnaire1.QuestionSubTopicCode = dr["QUESTIONSUBTOPICCODE"].ToString();
                        _Questionnaire1.QuestionSubTopicName = dr["QUESTIONSUBTOPICNAME"].ToString();
                        _Questionnaire1.QuestionName = dr["QUESTIONNAME"].ToString();
                        _Questionnaire1.QuestionCode = dr["QUESTIONCODE"].ToString();
                        _Questionnaires.Add(_Questionnaire1);
                    }                   
                    // The message uses the request's QuestionName. A request carrying only
                    // QuestionCode and ClientCode yields "The  has been deleted sucessfully", with
                    // a blank name.
                    if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                    {
                        _QuestionnairList.Status = true;
                        _QuestionnairList.Message = "The " + _Questionnaire.QuestionName + " has been deleted sucessfully";
                    }
                    else if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "TRANSACTION")
                    {
                        _QuestionnairList.Status = false;
                        _QuestionnairList.Message = "The Question used in transaction cannot be deleted";
                    }
                    else
                    {
                        // Every status other than SUCCESS and TRANSACTION ends here and gets the
                        // duplicate-name text.
                        _QuestionnairList.Status = false;
                        _QuestionnairList.Message = "The " + _Questionnaire.QuestionName + " already exist";
                    }
                }
                // Reached only without an exception. The list is attached on every status outcome,
                // not just on success.
                _QuestionnairList._Questionnaires = _Questionnaires;
            }
            catch (Exception ex)
            {
                _QuestionnairList.Status = false;
                _QuestionnairList.Message = ex.Message;
            }
            return CommonUtils.WriteJson(_QuestionnairList);
        }

        /// <summary>
        /// Loads four lists for a client in one procedure call: staff types, question topics,
        /// question sub-topics and questions. All four are read by result-set position, and all are
        /// attached only once every table has mapped.
        /// </summary>
        public Stream FETCHQUESTION(ALRILIX.DataContract.Questionnaire _Questionnaire)
        {
            DataContract.QuestionnaireList _QuestionnairList = new DataContract.QuestionnaireList();
            try
            {
                List<DataContract.Questionnaire> _Questionnaires = new List<DataContract.Questionnaire>();
                // The lists are created up front, so an empty result set still produces an empty
                // list in the response rather than a missing one.
                List<DataContract.StaffType> _StaffTypes = new List<DataContract.StaffType>();
                List<DataContract.QuestionTopic> _QuestionsTopics = new List<DataContract.QuestionTopic>();
                List<DataContract.QuestionSubTopic> _QuestionsSubTopics = new List<DataContract.QuestionSubTopic>();
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_QUESTION_FETCH", con);
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _Questionnaire.ClientCode;
                    // The request's CreatedBy field is bound as @USERCODE. The procedure decides
                    // what the user code does to the result.
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = _Questionnaire.CreatedBy;
                    DataSet ds = new DataSet();
                    adp.Fill(ds);

                    DataRow dr;
                    // Result set 0 holds staff types as METASUBCODE / METASUBCODEDESCRIPTION
                    // pairs, mapped to StaffTypeCode and StaffTypeName.
                    foreach (DataRow dri in ds.Tables[0].Rows)
                    {
                        dr = (DataRow)dri;
                        DataContract.StaffType _StaffType = new DataContract.StaffType();
                        _StaffType.StaffTypeCode = dr["METASUBCODE"].ToString();
                        _StaffType.StaffTypeName = dr["METASUBCODEDESCRIPTION"].ToString();
                        _StaffTypes.Add(_StaffType);
                    }

                    // Result set 1 holds topics, each with its MODULECODE, so every topic carries
                    // the module it belongs to.
                    foreach (DataRow dri in ds.Tables[1].Rows)
                    {
                        dr = (DataRow)dri;
                        DataContract.QuestionTopic _QuestionsTopic = new DataContract.QuestionTopic();
                        _QuestionsTopic.QuestionTopicCode = dr["QUESTIONTOPICCODE"].ToString();
                        _QuestionsTopic.QuestionTopicName = dr["QUESTIONTOPICNAME"].ToString();
                        _QuestionsTopic.ModuleCode = dr["MODULECODE"].ToString();
                        _QuestionsTopics.Add(_QuestionsTopic);
                    }

                    // Result set 2 holds sub-topics with both MODULECODE and QUESTIONTOPICCODE,
                    // which link each sub-topic to its parent topic in result set 1.
                    foreach (DataRow dri in ds.Tables[2].Rows)
                    {
                        dr = (DataRow)dri;
                        DataContract.QuestionSubTopic _QuestionsSubTopic = new DataContract.QuestionSubTopic();
                        _QuestionsSubTopic.QuestionSubTopicCode = dr["QUESTIONSUBTOPICCODE"].ToString();
                        _QuestionsSubTopic.QuestionSubTopicName = dr["QUESTIONSUBTOPICNAME"].ToString();
                        _QuestionsSubTopic.ModuleCode = dr["MODULECODE"].ToString();
                        _QuestionsSubTopic.QuestionTopicCode = dr["QUESTIONTOPICCODE"].ToString();
                        _QuestionsSubTopics.Add(_QuestionsSubTopic);
                    }

                    // Result set 3 holds questions with codes and names at every level. If a
                    // column is renamed or missing, the DataRow indexer throws ArgumentException,
                    // and the whole response becomes an error with none of the four lists.
                    foreach (DataRow dri in ds.Tables[3].Rows)
                    {
                        dr = (DataRow)dri;
                        DataContract.Questionnaire _Questionnaire1 = new DataContract.Questionnaire();
                        _Questionnaire1.ClientCode = dr["CLIENTCODE"].ToString();
                        _Questionnaire1.ModuleCode = dr["MODULECODE"].ToString();
                        _Questionnaire1.Module = dr["MODULENAME"].ToString();
                        _Questionnaire1.QuestionTopicName = dr["QUESTIONTOPICNAME"].ToString();
                        _Questionnaire1.QuestionTopicCode = dr["QUESTIONTOPICCODE"].ToString();
                        _Questionnaire1.QuestionSubTopicCode = dr["QUESTIONSUBTOPICCODE"].ToString();
                        _Questionnaire1.QuestionSubTopicName = dr["QUESTIONSUBTOPICNAME"].ToString();
                        _Questionnaire1.QuestionName = dr["QUESTIONNAME"].ToString();
                        _Questionnaire1.QuestionCode = dr["QUESTIONCODE"].ToString();
                        _Questionnaires.Add(_Questionnaire1);
                    }

                    // The lists are attached only after all four tables have mapped. This path
                    // sets no Status or Message, so those keep whatever values the envelope starts
                    // with.
                    _QuestionnairList._Questionnaires = _Questionnaires;
                    _QuestionnairList._QuestionTopics = _QuestionsTopics;
                    _QuestionnairList._QuestionSubTopics = _QuestionsSubTopics;
                    _QuestionnairList._StaffTypes = _StaffTypes;
                }
            }
            catch (Exception ex)
            {
                // Any exception discards all four lists and returns only Status false with the
                // exception text.
                _QuestionnairList.Status = false;
                _QuestionnairList.Message = ex.Message;
            }
            return CommonUtils.WriteJson(_QuestionnairList);
        }
        #endregion
        #region QuestionSubTopic

        /// <summary>
        /// Creates a sub-topic by name under a client, module and topic. The request sends no
        /// sub-topic code, so the procedure decides it. The status row picks the message, and
        /// result set 1 returns the sub-topic list.
        /// </summary>
        public Stream INSERTQUESTIONSUBTOPIC(ALRILIX.DataContract.Questionnaire _Questionnaire)
        {
            DataContract.QuestionnaireList _QuestionnairList = new DataContract.QuestionnaireList();
            try
            {
                List<DataContract.Questionnaire> _Questionnaires = new List<DataContract.Questionnaire>();
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_QUESTIONSUBTOPIC_INSERT", con);
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _Questionnaire.ClientCode;
                    cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = _Questionnaire.ModuleCode;
                    cmd.Parameters.Add("@QUESTIONTOPICCODE", SqlDbType.NVarChar).Value = _Questionnaire.QuestionTopicCode;
                    // The request's QuestionSubTopicName is both stored by the procedure and
                    // echoed in the reply message.
                    cmd.Parameters.Add("@QUESTIONSUBTOPICNAME", SqlDbType.NVarChar).Value = _Questionnaire.QuestionSubTopicName;
                    cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = _Questionnaire.CreatedBy;
                    DataSet ds = new DataSet();
                    adp.Fill(ds);
                    DataRow dr;
                    // Sub-topic rows fill only the client, module, topic and sub-topic fields.
                    // QuestionName and QuestionCode are left unset on each returned object.
                    foreach (DataRow dri in ds.Tables[1].Rows)
                    {
                        dr = (DataRow)dri;
                        DataContract.Questionnaire _Questionnaire1 = new DataContract.Questionnaire();
                        _Questionnaire1.ClientCode = dr["CLIENTCODE"].ToString();
                        _Questionnaire1.ModuleCode = dr["MODULECODE"].ToString();
                        _Questionnaire1.Module = dr["MODULENAME"].ToString();
                        _Questionnaire1.QuestionTopicName = dr["QUESTIONTOPICNAME"].ToString();
                        _Questionnaire1.QuestionTopicCode = dr["QUESTIONTOPICCODE"].ToString();
                        _Questionnaire1.QuestionSubTopicCode = dr["QUESTIONSUBTOPICCODE"].ToString();
                        _Questionnaire1.QuestionSubTopicName = dr["QUESTIONSUBTOPICNAME"].ToString();
                        _Questionnaires.Add(_Questionnaire1);
                    }
                    // An exact "SUCCESS" match means inserted. Every other status is reported as a
                    // duplicate name, and an empty status table throws into the catch.
                    if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                    {
                        _QuestionnairList.Status = true;
                        // Built from the request's name. For example, "Vitals" gives "The Vitals
                        // has been inserted sucessfully".
                        _QuestionnairList.Message = "The " + _Questionnaire.QuestionSubTopicName + " has been inserted sucessfully";
                    }
                    else
                    {
                        _QuestionnairList.Status = false;
                        _QuestionnairList.Message = "The " + _Questionnaire.QuestionSubTopicName + " already exist";
                    }
                }
                _QuestionnairList._Questionnaires = _Questionnaires;
            }
            catch (Exception ex)
            {
                _QuestionnairList.Status = false;
                _QuestionnairList.Message = ex.Message;
            }
            return CommonUtils.WriteJson(_QuestionnairList);
        }

        /// <summary>
        /// Renames or moves a sub-topic, which the procedure finds by QuestionSubTopicCode. The
        /// module, topic and name fields carry the new values, and the outcome handling matches the
        /// sub-topic insert.
        /// </summary>
        public Stream UPDATEQUESTIONSUBTOPIC(ALRILIX.DataContract.Questionnaire _Questionnaire)
        {
            DataContract.QuestionnaireList _QuestionnairList = new DataContract.QuestionnaireList();
            try
            {
                List<DataContract.Questionnaire> _Questionnaires = new List<DataContract.Questionnaire>();
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_QUESTIONSUBTOPIC_UPDATE", con);
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _Questionnaire.ClientCode;
                    cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = _Questionnaire.ModuleCode;
                    cmd.Parameters.Add("@QUESTIONTOPICCODE", SqlDbType.NVarChar).Value = _Questionnaire.QuestionTopicCode;
                    cmd.Parameters.Add("@QUESTIONSUBTOPICCODE", SqlDbType.NVarChar).Value = _Questionnaire.QuestionSubTopicCode;
                    cmd.Parameters.Add("@QUESTIONSUBTOPICNAME", SqlDbType.NVarChar).Value = _Questionnaire.QuestionSubTopicName;
                    // The same CreatedBy request field is bound here as @MODIFIEDBY, whereas the
                    // question update binds it as @CREATEDBY.
                    cmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = _Questionnaire.CreatedBy;
                    DataSet ds = new DataSet();
                    adp.Fill(ds);
                    
                    DataRow dr;
                    // Mapped before the status is read, so the sub-topic list comes back on both
                    // accepted and rejected updates.
                    foreach (DataRow dri in ds.Tables[1].Rows)
                    {
                        dr = (DataRow)dri;
                        DataContract.Questionnaire _Questionnaire1 = new DataContract.Questionnaire();
                        _Questionnaire1.ClientCode = dr["CLIENTCODE"].ToString();
                        _Questionnaire1.ModuleCode = dr["MODULECODE"].ToString();
                        _Questionnaire1.Module = dr["MODULENAME"].ToString();
                        _Questionnaire1.QuestionTopicName = dr["QUESTIONTOPICNAME"].ToString();
                        _Questionnaire1.QuestionTopicCode = dr["QUESTIONTOPICCODE"].ToString();
                        _Questionnaire1.QuestionSubTopicCode = dr["QUESTIONSUBTOPICCODE"].ToString();
                        _Questionnaire1.QuestionSubTopicName = dr["QUESTIONSUBTOPICNAME"].ToString();
                        _Questionnaires.Add(_Questionnaire1);
                    }                   
                    // Any status other than an exact "SUCCESS" gets the duplicate-name message,
                    // built from the request's QuestionSubTopicName.
                    if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                    {
                        _QuestionnairList.Status = true;
                        _QuestionnairList.Message = "The " + _Questionnaire.QuestionSubTopicName + " has been updated sucessfully";
                    }
                    else
                    {
                        _QuestionnairList.Status = false;
                        _QuestionnairList.Message = "The " + _Questionnaire.QuestionSubTopicName + " already exist";
                    }
                }
                _QuestionnairList._Questionnaires = _Questionnaires;
            }
            catch (Exception ex)
            {
                _QuestionnairList.Status = false;
                _QuestionnairList.Message = ex.Message;
            }
            return CommonUtils.WriteJson(_QuestionnairList);
        }

        /// <summary>
        /// Deletes a sub-topic, found by QuestionSubTopicCode, for a client. Like the question
        /// delete, it tells apart SUCCESS, TRANSACTION (the sub-topic is in use and was kept) and
        /// every other status.
        /// </summary>
        public Stream DELETEQUESTIONSUBTOPIC(ALRILIX.DataContract.Questionnaire _Questionnaire)
        {
            DataContract.QuestionnaireList _QuestionnairList = new DataContract.QuestionnaireList();
            try
            {
                List<DataContract.Questionnaire> _Questionnaires = new List<DataContract.Questionnaire>();
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_QUESTIONSUBTOPIC_DELETE", con);
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The name is not sent to the procedure. It is only echoed in the reply, so a
                    // request without it gets a message with a blank name.
                    cmd.Parameters.Add("@QUESTIONSUBTOPICCODE", SqlDbType.NVarChar).Value = _Questionnaire.QuestionSubTopicCode;
                    cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = _Questionnaire.CreatedBy;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _Questionnaire.ClientCode;
                    DataSet ds = new DataSet();
                    adp.Fill(ds);

                   
                    DataRow dr;
                    // The remaining sub-topics are mapped before the outcome is known and are
                    // returned with every status.
                    foreach (DataRow dri in ds.Tables[1].Rows)
                    {
                        dr = (DataRow)dri;
                        DataContract.Questionnaire _Questionnaire1 = new DataContract.Questionnaire();
                        _Questionnaire1.ClientCode = dr["CLIENTCODE"].ToString();
                        _Questionnaire1.ModuleCode = dr["MODULECODE"].ToString();
                        _Questionnaire1.Module = dr["MODULENAME"].ToString();
                        _Questionnaire1.QuestionTopicName = dr["QUESTIONTOPICNAME"].ToString();
                        _Questionnaire1.QuestionTopicCode = dr["QUESTIONTOPICCODE"].ToString();
                        _Questionnaire1.QuestionSubTopicCode = dr["QUESTIONSUBTOPICCODE"].ToString();
                        _Questionnaire1.QuestionSubTopicName = dr["QUESTIONSUBTOPICNAME"].ToString();
                        _Questionnaires.Add(_Questionnaire1);
                    }                   

                    // A missing or empty status table throws here, and the catch reports the
                    // exception text instead of a delete message.
                    if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                    {
                        _QuestionnairList.Status = true;
                        _QuestionnairList.Message = "The " + _Questionnaire.QuestionSubTopicName + " has been deleted sucessfully";
                    }
                    else if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "TRANSACTION")
                    {
                        // A TRANSACTION status means the procedure kept the sub-topic because it
                        // is in use. The fixed message does not include the name.
                        _QuestionnairList.Status = false;
                        _QuestionnairList.Message = "The Sub Topic used in transaction cannot be deleted";
                    }
                    else
                    {
                        // Every status other than SUCCESS and TRANSACTION ends here with Status
                        // false.
                        _QuestionnairList.Status = false;
                        _QuestionnairList.Message = "The " + _Questionnaire.QuestionSubTopicName + " has been already exist";
                    }
                }
                _QuestionnairList._Questionnaires = _Questionnaires;
            }
            catch (Exception ex)
            {
                _QuestionnairList.Status = false;
                _QuestionnairList.Message = ex.Message;
            }
            return CommonUtils.WriteJson(_QuestionnairList);
        }

        /// <summary>
        /// Loads three lists for a client: staff types, topics and sub-topics. Sub-topics are
        /// returned as Questionnaire items in _Questionnaires rather than as a separate sub-topic
        /// list, and the result-set positions differ from FETCHQUESTION.
        /// </summary>
        public Stream FETCHQUESTIONSUBTOPIC(ALRILIX.DataContract.Questionnaire _Questionnaire)
        {
            DataContract.QuestionnaireList _QuestionnairList = new DataContract.QuestionnaireList();
            try
            {
                List<DataContract.Questionnaire> _Questionnaires = new List<DataContract.Questionnaire>();
                // No sub-topic lookup list is built here. Result set 2 goes into _Questionnaires
                // instead.
                List<DataContract.StaffType> _StaffTypes = new List<DataContract.StaffType>();
                List<DataContract.QuestionTopic> _QuestionsTopics = new List<DataContract.QuestionTopic>();
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_QUESTIONSUBTOPIC_FETCH", con);
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _Questionnaire.ClientCode;
                    // CreatedBy is bound as @USERCODE, the same as in FETCHQUESTION.
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = _Questionnaire.CreatedBy;
                    DataSet ds = new DataSet();
                    adp.Fill(ds);

                    DataRow dr;
                    // Result set 0 holds staff types with the same columns and mapping as in
                    // FETCHQUESTION.
                    foreach (DataRow dri in ds.Tables[0].Rows)
                    {
                        dr = (DataRow)dri;
                        DataContract.StaffType _StaffType = new DataContract.StaffType();
                        _StaffType.StaffTypeCode = dr["METASUBCODE"].ToString();
                        _StaffType.StaffTypeName = dr["METASUBCODEDESCRIPTION"].ToString();
                        _StaffTypes.Add(_StaffType);
                    }

                    // Result set 1 holds topics with their module codes.
                    foreach (DataRow dri in ds.Tables[1].Rows)
                    {
                        dr = (DataRow)dri;
                        DataContract.QuestionTopic _QuestionsTopic = new DataContract.QuestionTopic();
                        _QuestionsTopic.QuestionTopicCode = dr["QUESTIONTOPICCODE"].ToString();
                        _QuestionsTopic.QuestionTopicName = dr["QUESTIONTOPICNAME"].ToString();
                        _QuestionsTopic.ModuleCode = dr["MODULECODE"].ToString();
                        _QuestionsTopics.Add(_QuestionsTopic);
                    }

                    // Result set 2 holds sub-topics. Only the client, module, topic and sub-topic
                    // fields are filled, and the question fields are left unset.
                    foreach (DataRow dri in ds.Tables[2].Rows)
                    {
                        dr = (DataRow)dri;
                        DataContract.Questionnaire _Questionnaire1 = new DataContract.Questionnaire();
                        _Questionnaire1.ClientCode = dr["CLIENTCODE"].ToString();
                        _Questionnaire1.ModuleCode = dr["MODULECODE"].ToString();
                        _Questionnaire1.Module = dr["MODULENAME"].ToString();
                        _Questionnaire1.QuestionTopicName = dr["QUESTIONTOPICNAME"].ToString();
                        _Questionnaire1.QuestionTopicCode = dr["QUESTIONTOPICCODE"].ToString();
                        _Questionnaire1.QuestionSubTopicCode = dr["QUESTIONSUBTOPICCODE"].ToString();
                        _Questionnaire1.QuestionSubTopicName = dr["QUESTIONSUBTOPICNAME"].ToString();
                        _Questionnaires.Add(_Questionnaire1);
                    }

                    // Attached only after all three tables have mapped. As in FETCHQUESTION, this
                    // path sets no Status or Message.
                    _QuestionnairList._Questionnaires = _Questionnaires;
                    _QuestionnairList._QuestionTopics = _QuestionsTopics;
                    _QuestionnairList._StaffTypes = _StaffTypes;
                }
            }
            catch (Exception ex)
            {
                // Any exception discards all three lists. The caller gets only Status false and
                // the exception message.
                _QuestionnairList.Status = false;
                _QuestionnairList.Message = ex.Message;
            }
            // Serialized outside the try, so a serialization failure reaches the service caller
            // unhandled.
            return CommonUtils.WriteJson(_QuestionnairList);
        }

        #endregion
    }
}
