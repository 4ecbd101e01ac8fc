/*
 * Service methods read and write questionnaire templates and saved answer sets through stored
 * procedures, and each returns a JSON stream built by CommonUtils.WriteJson. Each method opens its
 * own SqlConnection from Connectionstring, fills a DataSet and reads the result tables by position
 * (Tables[0], Tables[1], ...), so every procedure must return its tables in the order these
 * methods expect. Rows are copied column by column into data-contract objects, and any exception
 * is caught and turned into Status false with the exception message. The insert and update methods
 * run their header and detail procedures inside a TransactionScope, so the statements they issue
 * commit together or are rolled back together.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.IO;
using ALRILIX.DataContract;
using System.Data.SqlClient;
using System.Data;
using System.Transactions;



namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
         /// <summary>
         /// Returns the questions for one client, module, player, date, topic and subtopic. The
         /// procedure must return question rows in table 0 and a single control row in table 1
         /// whose BUTTONNAME picks the mapping. "Update" means answers already exist, so they are
         /// copied. Any other value yields blank questions for a new entry.
         /// </summary>
         public System.IO.Stream READQUESTIONNAIRE(DataContract.Questionnaires Pram)
        {
            // The list is created before the try, so a failure still serializes an empty list
            // rather than a null one.
            Questionnaire_DC obj = new Questionnaire_DC();
            obj.lstQuestion = new List<DataContract.Questionnaires>();
            DataSet dsText = new DataSet();
            DocumentTemplate doc = new DocumentTemplate();
            try
            {
                // The connection opened by Fill enlists in this ambient transaction. If anything
                // throws before Complete, disposing the scope rolls the work back.
                using (TransactionScope Transaction = new TransactionScope())
                {
                    using (SqlConnection objNewSqlConnection = new SqlConnection(Connectionstring))
                    {
                        SqlCommand objCmd = new SqlCommand("AGAPT_QUESTIONNAIREONCHANGED_FETCH", objNewSqlConnection);
                        objCmd.CommandType = CommandType.StoredProcedure;
                        objCmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                        objCmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = Pram.Modulecode;
                        objCmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Pram.Playercode;
                        // When Date is text that cannot be parsed under the current culture, this
                        // throws before the procedure runs, and the call ends in the catch with an
                        // empty list.
                        objCmd.Parameters.Add("@DATE", SqlDbType.Date).Value = Convert.ToDateTime(Pram.Date);
                        objCmd.Parameters.Add("@TOPIC", SqlDbType.NVarChar).Value = Pram.Topiccode;
                        objCmd.Parameters.Add("@SUBTOPIC", SqlDbType.NVarChar).Value = Pram.SubtopicCode;
                        objCmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Pram.Createdby;

                        SqlDataAdapter objDA = new SqlDataAdapter(objCmd);
                        DataSet ds = new DataSet();
                        objDA.Fill(ds);
                        objNewSqlConnection.Close();

                        // Table 1 must hold at least one row. An empty or missing table throws
                        // here, before any question is mapped.
                        obj.ButtonType = ds.Tables[1].Rows[0]["BUTTONNAME"].ToString();

                        // The comparison is exact and case-sensitive. "Update" takes this branch,
                        // while "update", "Save" or an empty value all take the else branch.
                        if (ds.Tables[1].Rows[0]["BUTTONNAME"].ToString() == "Update")
                        {

                            // Editing an existing questionnaire: each row carries its stored
                            // ANSWER and QUESTIONNAIRECODE so the client can show and resubmit
                            // them.
                            foreach (DataRow dr in ds.Tables[0].Rows)
                            {

                                DataContract.Questionnaires objRS = new DataContract.Questionnaires();
                                objRS.Clientcode = dr["CLIENTCODE"].ToString();
                                objRS.Modulecode = dr["MODULECODE"].ToString();
                                objRS.Questioncode = dr["QUESTIONCODE"].ToString();
                                objRS.QuestionName = dr["QUESTIONNAME"].ToString();
                                objRS.Answer = dr["ANSWER"].ToString();
                                objRS.Createdby = dr["CREATEDBY"].ToString();
                                objRS.Questionairecode = dr["QUESTIONNAIRECODE"].ToString();
                                objRS.Topiccode = dr["QUESTIONTOPICCODE"].ToString();
                                objRS.SubtopicCode = dr["QUESTIONSUBTOPICCODE"].ToString();
                                obj.lstQuestion.Add(objRS);
                            }

                        }
                        else
                        {

                            // New entry: Answer is left at its default and Questionairecode is
                            // forced to empty, so every question comes back unanswered.
                            foreach (DataRow dr in ds.Tables[0].Rows)
                            {

                                DataContract.Questionnaires objRS = new DataContract.Questionnaires();
                                objRS.Clientcode = dr["CLIENTCODE"].ToString();
                                objRS.Modulecode = dr["MODULECODE"].ToString();
                                objRS.Questioncode = dr["QUESTIONCODE"].ToString();
                                objRS.QuestionName = dr["QUESTIONNAME"].ToString();
                                objRS.Questionairecode = "";
                                objRS.Createdby = dr["CREATEDBY"].ToString();
                                objRS.Topiccode = dr["QUESTIONTOPICCODE"].ToString();
                                objRS.SubtopicCode = dr["QUESTIONSUBTOPICCODE"].ToString();
                                obj.lstQuestion.Add(objRS);
                            }

                        }


                        // Complete is reached only after both tables were read and mapped
                        // successfully.
                        Transaction.Complete();
                    }
                }
            }
            catch (Exception ex)
            {
                // Rows already added to lstQuestion before the exception remain in the response
                // alongside the error message.
                obj.Status = false;
                obj.Message = ex.Message.ToString();
            }

            return CommonUtils.WriteJson(obj);
        }

         /// <summary>
         /// Loads the question template for a topic, module and client. Table 0's first row
         /// supplies a status text, and table 1 supplies one row per question with its topic and
         /// subtopic names.
         /// </summary>
         public Stream FETCHQUESTIONTEMPLATE(Questionnaire _Questionnaire)
         {
             QuestionnaireList _results = new QuestionnaireList();
             try
             {
                 List<Questionnaire> questions = new List<Questionnaire>();
                 using (SqlConnection objNewSqlConnection = new SqlConnection(Connectionstring))
                 {
                     SqlCommand objCmd = new SqlCommand("AGAPT_QUESTIONTEMPLETE_FETCH", objNewSqlConnection);
                     SqlDataAdapter objDA = new SqlDataAdapter(objCmd);
                     // A timeout of 0 lets the procedure run without any client-side time limit.
                     objCmd.CommandTimeout = 0;
                     objCmd.CommandType = CommandType.StoredProcedure;
                     objCmd.Parameters.Add("@QUESTIONTOPICCODE", SqlDbType.NVarChar).Value = _Questionnaire.QuestionTopicCode;
                     objCmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = _Questionnaire.ModuleCode;
                     objCmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _Questionnaire.ClientCode;
                     DataSet ds = new DataSet();
                     objDA.Fill(ds);
                     foreach (DataRow dr in ds.Tables[1].Rows)
                     {
                         Questionnaire objRS = new Questionnaire();
                         objRS.QuestionCode = dr["QUESTIONCODE"].ToString();
                         objRS.QuestionName = dr["QUESTIONNAME"].ToString();
                         objRS.QuestionTopicCode = dr["QUESTIONTOPICCODE"].ToString();
                         objRS.QuestionTopicName = dr["QUESTIONTOPICNAME"].ToString();
                         objRS.ClientCode = dr["CLIENTCODE"].ToString();
                         objRS.QuestionSubTopicCode = dr["QUESTIONSUBTOPICCODE"].ToString();
                         objRS.QuestionSubTopicName = dr["QUESTIONSUBTOPICNAME"].ToString();
                         questions.Add(objRS);
                     }
                     _results.Status = true;
                     // The message is whatever text the procedure puts in ERRORSTATUS. Status is
                     // set to true regardless of that text.
                     _results.Message = ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString();
                 }
                 // Assigned only after the whole using block succeeds. On failure _Questionnaires
                 // keeps whatever default QuestionnaireList gives it.
                 _results._Questionnaires = questions;
             }
             catch (Exception ex)
             {
                 _results.Status = false;
                 _results.Message = ex.Message;

             }

             return CommonUtils.WriteJson(_results);
         }
         /// <summary>
         /// Gathers the data for the template screen in one call. Table 0 holds topic choices,
         /// table 1 holds player choices, and table 2 holds the grid of saved answer sets. Each
         /// table goes into its own list on the result.
         /// </summary>
         public Stream FETCHLOADQUESTIONTEMPLATE(Questionnaire _Questionnaire)
         {
             QuestionnaireList _results = new QuestionnaireList();
             try
             {
                 List<Questionnaire> QuestionnairesTopics = new List<Questionnaire>();
                 List<Questionnaire> QuestionnairesPlayers = new List<Questionnaire>();
                 List<Questionnaire> QuestionnaireGrid = new List<Questionnaire>();
                 using (SqlConnection objNewSqlConnection = new SqlConnection(Connectionstring))
                 {
                     SqlCommand objCmd = new SqlCommand("AGAPT_QUESTIONTEMPLETE_FETCHLOAD", objNewSqlConnection);
                     SqlDataAdapter objDA = new SqlDataAdapter(objCmd);
                     objCmd.CommandTimeout = 0;
                     objCmd.CommandType = CommandType.StoredProcedure;
                     objCmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _Questionnaire.ClientCode;
                     objCmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = _Questionnaire.ModuleCode;
                     DataSet ds = new DataSet();
                     objDA.Fill(ds);
                     foreach (DataRow dr in ds.Tables[0].Rows)
                     {
                         Questionnaire objRS = new Questionnaire();
                         objRS.QuestionTopicCode = dr["QUESTIONTOPICCODE"].ToString();
                         objRS.QuestionTopicName = dr["QUESTIONTOPICNAME"].ToString();
                         QuestionnairesTopics.Add(objRS);
                     }
                     // Only PLAYERCODE and PLAYERNAME are copied, so the other fields of these
                     // entries stay at their defaults.
                     foreach (DataRow dr in ds.Tables[1].Rows)
                     {
                         Questionnaire objRS = new Questionnaire();
                         objRS.PlayerCode = dr["PLAYERCODE"].ToString();
                         objRS.PlayerName = dr["PLAYERNAME"].ToString();
                         QuestionnairesPlayers.Add(objRS);
                     }
                     // Table 2 maps the same columns as the grids returned by delete, insert and
                     // update, so the client can treat all four grids alike.
                     foreach (DataRow dr in ds.Tables[2].Rows)
                     {
                         Questionnaire objRS = new Questionnaire();
                         objRS.Name = dr["NAME"].ToString();
                         objRS.ModuleCode = dr["MODULECODE"].ToString();
                         objRS.QuestionTopicCode = dr["TOPICCODE"].ToString();
                         // The date is turned into text, parsed back under the current culture and
                         // shortened. A null ANSWERDATE becomes empty text, which fails to parse
                         // and sends the whole call to the catch with no lists at all.
                         objRS.AnswerDate = Convert.ToDateTime(dr["ANSWERDATE"].ToString()).ToShortDateString();
                         objRS.PlayerName = dr["PLAYERNAME"].ToString();
                         objRS.ClientCode = dr["CLIENTCODE"].ToString();
                         objRS.QuestionTopicName = dr["QUESTIONTOPICNAME"].ToString();
                         objRS.AnswerMasterCode = dr["ANSWERMASTCODE"].ToString();
                         
                         QuestionnaireGrid.Add(objRS);
                     }
                     // The three lists are attached only after every table has been read, so a
                     // failure in any table returns none of them.
                     _results.QuestionnairesPlayers = QuestionnairesPlayers;
                     _results.QuestionnairesTopics = QuestionnairesTopics;
                     _results.QuestionnaireGrid = QuestionnaireGrid;
                 }
             }
             catch (Exception ex)
             {
                 _results.Status = false;
                 _results.Message = ex.Message;

             }

             return CommonUtils.WriteJson(_results);
         }
         /// <summary>
         /// Opens one saved answer set for editing. Table 0 is expected to repeat the header
         /// columns on every question row. The header is taken from row 0, and every row, including
         /// row 0, also becomes a question with its answer.
         /// </summary>
         public Stream EDITQUESTIONTEMPLATE(Questionnaire _Questionnaire)
         {
             QuestionnaireList _results = new QuestionnaireList();
             try
             {
                 List<Questionnaire> questions = new List<Questionnaire>();
                 using (SqlConnection objNewSqlConnection = new SqlConnection(Connectionstring))
                 {
                     SqlCommand objCmd = new SqlCommand("AGAPT_QUESTIONNAIRE_TEMPLETE_EDIT", objNewSqlConnection);
                     SqlDataAdapter objDA = new SqlDataAdapter(objCmd);
                     objCmd.CommandTimeout = 0;
                     objCmd.CommandType = CommandType.StoredProcedure;
                     objCmd.Parameters.Add("@ANSWERMASTERCODE", SqlDbType.NVarChar).Value = _Questionnaire.AnswerMasterCode;
                     objCmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _Questionnaire.ClientCode;
                     DataSet ds = new DataSet();
                     objDA.Fill(ds);
                     // AnswerDate is passed through as the raw ToString of the column, not
                     // shortened as in the grid methods, so its format depends on the column type
                     // and culture.
                     _results.AnswerDate = ds.Tables[0].Rows[0]["ANSWERDATE"].ToString();
                     _results.QuestionTopicCode = ds.Tables[0].Rows[0]["QUESTIONTOPICCODE"].ToString();
                     // PlayerCode is filled from the NAME column. Insert and update send
                     // PlayerCode back as @NAME, so a value read here round-trips unchanged.
                     _results.PlayerCode = ds.Tables[0].Rows[0]["NAME"].ToString();
                     _results.AnswerMasterCode = ds.Tables[0].Rows[0]["ANSWERMASTCODE"].ToString();
                     _results.ClientCode = ds.Tables[0].Rows[0]["CLIENTCODE"].ToString();
                     // With no rows, the row 0 reads above have already thrown, so this loop only
                     // runs when at least one question exists.
                     foreach (DataRow dr in ds.Tables[0].Rows)
                     {
                         Questionnaire objRS = new Questionnaire();
                         objRS.QuestionCode = dr["QUESTIONCODE"].ToString();
                         objRS.QuestionName = dr["QUESTIONNAME"].ToString();
                         objRS.QuestionTopicCode = dr["QUESTIONTOPICCODE"].ToString();
                         objRS.QuestionTopicName = dr["QUESTIONTOPICNAME"].ToString();
                         objRS.QuestionSubTopicCode = dr["QUESTIONSUBTOPICCODE"].ToString();
                         objRS.QuestionSubTopicName = dr["QUESTIONSUBTOPICNAME"].ToString();
                         objRS.Answer = dr["ANSWER"].ToString();
                         questions.Add(objRS);
                     }
                     _results.Status = true;
                 }
                 // The question list is attached after the connection block, so on failure
                 // Questions is not set.
                 _results.Questions = questions;
             }
             catch (Exception ex)
             {
                 _results.Status = false;
                 _results.Message = ex.Message;

             }

             return CommonUtils.WriteJson(_results);
         }
         /// <summary>
         /// Deletes one saved answer set by answer master code and client. It returns the refreshed
         /// grid that the procedure sends back in table 1. Table 0 is not read.
         /// </summary>
         public Stream DELETEQUESTIONTEMPLATE(Questionnaire _Questionnaire)
         {
             QuestionnaireList _results = new QuestionnaireList();
             try
             {
                 List<Questionnaire> QuestionnaireGrid = new List<Questionnaire>();
                 using (SqlConnection objNewSqlConnection = new SqlConnection(Connectionstring))
                 {
                     // No @STATUS parameter is sent here, while the update path sends "UPDATE" to
                     // the same procedure. The procedure therefore sees its default for that
                     // parameter on a plain delete, if it has one.
                     SqlCommand objCmd = new SqlCommand("AGAPT_QUESTIONTEMPLETE_ANSWER_DELETE", objNewSqlConnection);
                     SqlDataAdapter objDA = new SqlDataAdapter(objCmd);
                     objCmd.CommandTimeout = 0;
                     objCmd.CommandType = CommandType.StoredProcedure;
                     objCmd.Parameters.Add("@ANSWERMASTERCODE", SqlDbType.NVarChar).Value = _Questionnaire.AnswerMasterCode;
                     objCmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _Questionnaire.ClientCode;
                     DataSet ds = new DataSet();
                     objDA.Fill(ds);
                     // Grid rows use the same mapping as FETCHLOADQUESTIONTEMPLATE, including the
                     // short-date conversion that fails on a null ANSWERDATE.
                     foreach (DataRow dr in ds.Tables[1].Rows)
                     {
                         Questionnaire objRS = new Questionnaire();
                         objRS.Name = dr["NAME"].ToString();
                         objRS.ModuleCode = dr["MODULECODE"].ToString();
                         objRS.QuestionTopicCode = dr["TOPICCODE"].ToString();
                         objRS.AnswerDate = Convert.ToDateTime(dr["ANSWERDATE"].ToString()).ToShortDateString();
                         objRS.PlayerName = dr["PLAYERNAME"].ToString();
                         objRS.ClientCode = dr["CLIENTCODE"].ToString();
                         objRS.QuestionTopicName = dr["QUESTIONTOPICNAME"].ToString();
                         objRS.AnswerMasterCode = dr["ANSWERMASTCODE"].ToString();
                         QuestionnaireGrid.Add(objRS);
                     }
                     _results.Status = true;
                 }
                _results.QuestionnaireGrid = QuestionnaireGrid;
             }
             catch (Exception ex)
             {
                 _results.Status = false;
                 _results.Message = ex.Message;

             }

             return CommonUtils.WriteJson(_results);
         }
         /// <summary>
         /// Replaces an existing answer set in three steps: delete the old answers, insert a new
         /// header, then insert one detail row per question. All three steps run on one connection
         /// inside one TransactionScope, so a failure in any step undoes the delete as well.
         /// </summary>
         public Stream UPDATEQUESTIONTEMPLATE(Questionnaire _Questionnaire)
         {
             QuestionnaireList _results = new QuestionnaireList();
             try
             {
                 List<Questionnaire> QuestionnaireGrid = new List<Questionnaire>();
                 // Because the scope and the connection share one using statement, the connection
                 // is disposed before the scope, and the scope decides commit or rollback when it
                 // is disposed.
                 using (TransactionScope Transaction = new TransactionScope())
                 using (SqlConnection objNewSqlConnection = new SqlConnection(Connectionstring))
                 {
                     //delete the old data
                     SqlCommand objDeleteCmd = new SqlCommand("AGAPT_QUESTIONTEMPLETE_ANSWER_DELETE", objNewSqlConnection);
                     SqlDataAdapter objDeleteDA = new SqlDataAdapter(objDeleteCmd);
                     objDeleteCmd.CommandTimeout = 0;
                     objDeleteCmd.CommandType = CommandType.StoredProcedure;
                     objDeleteCmd.Parameters.Add("@ANSWERMASTERCODE", SqlDbType.NVarChar).Value = _Questionnaire.AnswerMasterCode;
                     objDeleteCmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _Questionnaire.ClientCode;
                     // "UPDATE" tells the delete procedure it is being called as part of a replace
                     // rather than a standalone delete. Its result set in ds1 is not read.
                     objDeleteCmd.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = "UPDATE";
                     DataSet ds1 = new DataSet();
                     objDeleteDA.Fill(ds1);
                     
                     //insert the header table
                     SqlCommand objCmd = new SqlCommand("AGAPT_QUESTIONTEMPLETE_INSERT", objNewSqlConnection);
                     objCmd.CommandType = CommandType.StoredProcedure;
                     objCmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _Questionnaire.ClientCode;
                     objCmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = _Questionnaire.ModuleCode;
                     objCmd.Parameters.Add("@QUESTIONTOPICCODE", SqlDbType.NVarChar).Value = _Questionnaire.QuestionTopicCode;
                     objCmd.Parameters.Add("@ANSWERDATE", SqlDbType.DateTime).Value = _Questionnaire.AnswerDate;
                     objCmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = _Questionnaire.CreatedBy;
                     objCmd.Parameters.Add("@NAME", SqlDbType.VarChar).Value = _Questionnaire.PlayerCode;
                     // The header insert also receives "UPDATE". INSERTQUESTIONTEMPLATE calls the
                     // same procedure without this parameter.
                     objCmd.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = "UPDATE";
                     SqlDataAdapter objDA = new SqlDataAdapter(objCmd);
                     DataSet ds = new DataSet();
                     objDA.Fill(ds);
                     DataSet dsText = new DataSet();
                     if (ds != null)
                     {
                         // The header insert must return the new key as ANSWERID in table 0, row
                         // 0. That key becomes @ANSWERMASTCODE on every detail row, which ties the
                         // details to this header.
                         string answerId = ds.Tables[0].Rows[0]["ANSWERID"].ToString();

                         // Each question is a separate procedure call. If Questions is empty,
                         // dsText never gets tables, so Tables[1] below throws and the transaction
                         // rolls back, restoring the deleted answers.
                         foreach (DataContract.Questions question in _Questionnaire.Questions)
                         {

                             SqlCommand objCmd1 = new SqlCommand("AGAPT_QUESTIONTEMPLETEDETAILS_INSERT", objNewSqlConnection);
                             objCmd1.CommandType = CommandType.StoredProcedure;
                             objCmd1.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _Questionnaire.ClientCode;
                             objCmd1.Parameters.Add("@ANSWERMASTCODE", SqlDbType.NVarChar).Value = answerId;
                             objCmd1.Parameters.Add("@QUESTIONCODE", SqlDbType.NVarChar).Value = question.QuestionCode;
                             objCmd1.Parameters.Add("@ANSWER", SqlDbType.NVarChar).Value = question.Answer;
                             objCmd1.Parameters.Add("@SUBTOPICCODE", SqlDbType.NVarChar).Value = question.QuestionSubTopicCode;
                             objCmd1.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = _Questionnaire.CreatedBy;
                             SqlDataAdapter objDA1 = new SqlDataAdapter(objCmd1);
                             // Clear removes rows but keeps the tables, so after the loop dsText
                             // holds only the last call's result. For example, with three
                             // questions the procedure runs three times, and Message and the grid
                             // come from the third call.
                             dsText.Clear();
                             objDA1.Fill(dsText);
                             _results.Status = true;
                             _results.Message = dsText.Tables[0].Rows[0]["ERRORSTATUS"].ToString();
                         }

                         // The refreshed grid is taken from table 1 of the last detail insert,
                         // mapped like every other grid in this class.
                         foreach (DataRow dr in dsText.Tables[1].Rows)
                         {
                             Questionnaire objRS = new Questionnaire();
                             objRS.Name = dr["NAME"].ToString();
                             objRS.ModuleCode = dr["MODULECODE"].ToString();
                             objRS.QuestionTopicCode = dr["TOPICCODE"].ToString();
                             objRS.AnswerDate = Convert.ToDateTime(dr["ANSWERDATE"].ToString()).ToShortDateString();
                             objRS.PlayerName = dr["PLAYERNAME"].ToString();
                             objRS.ClientCode = dr["CLIENTCODE"].ToString();
                             objRS.QuestionTopicName = dr["QUESTIONTOPICNAME"].ToString();
                             objRS.AnswerMasterCode = dr["ANSWERMASTCODE"].ToString();
                             QuestionnaireGrid.Add(objRS);
                         }
                     }
                     // Reached only when the delete, the header and every detail succeeded.
                     // Without it, disposal of the scope rolls everything back.
                     Transaction.Complete();
                 }
                 // The grid is attached after the scope has been disposed, that is, after the
                 // commit.
                 _results.QuestionnaireGrid = QuestionnaireGrid;
             }
             catch (Exception ex)
             {
                 _results.Status = false;
                 _results.Message = ex.Message;

             }

             return CommonUtils.WriteJson(_results);
         }

         /// <summary>
         /// Saves a new answer set in two steps: a header insert that returns the new ANSWERID,
         /// then one detail insert per question carrying that key. Both steps run inside a
         /// TransactionScope so a failed detail also removes the header.
         /// </summary>
         public Stream INSERTQUESTIONTEMPLATE(Questionnaire _Questionnaire)
         {
             QuestionnaireList _results = new QuestionnaireList();
             try
             {
                 List<Questionnaire> QuestionnaireGrid = new List<Questionnaire>();
                 using (TransactionScope Transaction = new TransactionScope())
                 {
                     using (SqlConnection objNewSqlConnection = new SqlConnection(Connectionstring))
                     {
                         SqlCommand objCmd = new SqlCommand("AGAPT_QUESTIONTEMPLETE_INSERT", objNewSqlConnection);
                         objCmd.CommandType = CommandType.StoredProcedure;
                         objCmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _Questionnaire.ClientCode;
                         objCmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = _Questionnaire.ModuleCode;
                         objCmd.Parameters.Add("@QUESTIONTOPICCODE", SqlDbType.NVarChar).Value = _Questionnaire.QuestionTopicCode;
                         objCmd.Parameters.Add("@ANSWERDATE", SqlDbType.DateTime).Value = _Questionnaire.AnswerDate;
                         objCmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = _Questionnaire.CreatedBy;
                         // PlayerCode is stored through the @NAME parameter. EDITQUESTIONTEMPLATE
                         // reads it back from the NAME column into PlayerCode.
                         objCmd.Parameters.Add("@NAME", SqlDbType.VarChar).Value = _Questionnaire.PlayerCode;
                         SqlDataAdapter objDA = new SqlDataAdapter(objCmd);
                         DataSet ds = new DataSet();
                         objDA.Fill(ds);
                         DataSet dsText = new DataSet();
                         if (ds != null)
                         {
                             // Table 0, row 0 of the header result must contain ANSWERID. A
                             // missing table or row throws here, before any detail is written.
                             string answerId = ds.Tables[0].Rows[0]["ANSWERID"].ToString();

                             // One procedure call per question. An empty Questions list leaves
                             // dsText without tables, so Tables[1] below throws and the header
                             // insert is rolled back.
                             foreach (DataContract.Questions question in _Questionnaire.Questions)
                             {

                                 SqlCommand objCmd1 = new SqlCommand("AGAPT_QUESTIONTEMPLETEDETAILS_INSERT", objNewSqlConnection);
                                 objCmd1.CommandType = CommandType.StoredProcedure;
                                 objCmd1.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _Questionnaire.ClientCode;
                                 objCmd1.Parameters.Add("@ANSWERMASTCODE", SqlDbType.NVarChar).Value = answerId;
                                 objCmd1.Parameters.Add("@QUESTIONCODE", SqlDbType.NVarChar).Value = question.QuestionCode;
                                 objCmd1.Parameters.Add("@ANSWER", SqlDbType.NVarChar).Value = question.Answer;
                                 objCmd1.Parameters.Add("@SUBTOPICCODE", SqlDbType.NVarChar).Value = question.QuestionSubTopicCode;
                                 objCmd1.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = _Questionnaire.CreatedBy;
                                 SqlDataAdapter objDA1 = new SqlDataAdapter(objCmd1);
                                 // Only the latest call's rows survive Clear. The Message returned
                                 // and the grid therefore reflect the final question's insert.
                                 dsText.Clear();
                                 objDA1.Fill(dsText);
                                 _results.Status = true;
                                 // Status is set true on each successful detail call. With no
                                 // questions it stays at its default until the catch sets it
                                 // false.
                                 _results.Message = dsText.Tables[0].Rows[0]["ERRORSTATUS"].ToString();
                             }

                             foreach (DataRow dr in dsText.Tables[1].Rows)
                             {
                                 Questionnaire objRS = new Questionnaire();
                                 objRS.Name = dr["NAME"].ToString();
                                 objRS.ModuleCode = dr["MODULECODE"].ToString();
                                 objRS.QuestionTopicCode = dr["TOPICCODE"].ToString();
                                 objRS.AnswerDate = Convert.ToDateTime(dr["ANSWERDATE"].ToString()).ToShortDateString();
                                 objRS.PlayerName = dr["PLAYERNAME"].ToString();
                                 objRS.ClientCode = dr["CLIENTCODE"].ToString();
                                 objRS.QuestionTopicName = dr["QUESTIONTOPICNAME"].ToString();
                                 objRS.AnswerMasterCode = dr["ANSWERMASTCODE"].ToString();
                                 QuestionnaireGrid.Add(objRS);
                             }
                         }
                     }
                     // Unlike the update path, the grid is attached inside the scope, before
                     // Complete.
                     _results.QuestionnaireGrid = QuestionnaireGrid;
                     Transaction.Complete();
                 }
             }
             catch (Exception ex)
             {
                 _results.Status = false;
                 _results.Message = ex.Message;

             }

             return CommonUtils.WriteJson(_results);
         }
         /// <summary>
         /// Loads header data for a topic, module and client. Table 0 gives the topic list as
         /// QuestionTopic items, and table 1 gives the saved answer sets, with dates shortened as
         /// in the other grids.
         /// </summary>
         public Stream FETCHQUESTIONTEMPLATEHEADER(Questionnaire _Questionnaire)
         {
             QuestionnaireList _results = new QuestionnaireList();
             try
             {
                 List<QuestionTopic> _QuestionTopics = new List<QuestionTopic>();
                 List<Questionnaire> _Questionnaires = new List<Questionnaire>();
                 using (SqlConnection objNewSqlConnection = new SqlConnection(Connectionstring))
                 {
                     SqlCommand objCmd = new SqlCommand("AGAPT_QUESTIONTEMPLETEHEADER_FETCH", objNewSqlConnection);
                     SqlDataAdapter objDA = new SqlDataAdapter(objCmd);
                     objCmd.CommandTimeout = 0;
                     objCmd.CommandType = CommandType.StoredProcedure;
                     objCmd.Parameters.Add("@QUESTIONTOPICCODE", SqlDbType.NVarChar).Value = _Questionnaire.QuestionTopicCode;
                     objCmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = _Questionnaire.ModuleCode;
                     objCmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _Questionnaire.ClientCode;
                     DataSet ds = new DataSet();
                     objDA.Fill(ds);
                     foreach (DataRow dr in ds.Tables[0].Rows)
                     {
                         QuestionTopic objRS = new QuestionTopic();
                         objRS.QuestionTopicCode = dr["QUESTIONTOPICCODE"].ToString();
                         objRS.QuestionTopicName = dr["QUESTIONTOPICNAME"].ToString();
                         _QuestionTopics.Add(objRS);
                     }
                     foreach (DataRow dr in ds.Tables[1].Rows)
                     {
                         Questionnaire objRS = new Questionnaire();
                         objRS.Name = dr["NAME"].ToString();
                         objRS.ModuleCode = dr["MODULECODE"].ToString();
                         objRS.QuestionTopicCode = dr["TOPICCODE"].ToString();
                         objRS.QuestionTopicName = dr["QUESTIONTOPICNAME"].ToString();
                         objRS.AnswerDate = Convert.ToDateTime(dr["ANSWERDATE"].ToString()).ToShortDateString();
                         // Here the answer master code goes into AnswerCode, whereas the other
                         // grids put the same column into AnswerMasterCode, so clients read a
                         // different field from this method.
                         objRS.AnswerCode = dr["ANSWERMASTCODE"].ToString();
                         _Questionnaires.Add(objRS);
                     }
                     // Status becomes true only after both tables have been read. A date that
                     // fails to parse in table 1 skips this and attaches neither list.
                     _results.Status = true;
                 }
                 _results._QuestionTopics = _QuestionTopics;
                 _results._Questionnaires = _Questionnaires;
             }
             catch (Exception ex)
             {
                 _results.Status = false;
                 _results.Message = ex.Message;

             }

             return CommonUtils.WriteJson(_results);
         }

    }
}
