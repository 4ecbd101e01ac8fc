/*
 * Saves assessment test results and deletes assessment entries through stored procedures, as part
 * of the AlriLix service class. Each of the four insert methods writes one test-type row for a
 * gait, MMT, special or ROM input through AGAPT_ASSESSMENTENTRY_INSERT. Unless that input is
 * marked ignored, it then calls INSERTKEYFINDINGS with the codes the procedure returns, which
 * writes the matching key findings and the action plan items. The insert methods return nothing
 * and report their outcome by setting Status and Message on the AssessmentEntry_DC the caller
 * passes in. DELETEASSESSMENTENTRY runs AGAPT_ASSESSMENTENTRY_DELETE inside a transaction and
 * returns its outcome as a JSON stream; all methods share the class's Connectionstring.
 */
using System;
using System.Collections.Generic;
using System.IO;

using System.ServiceModel.Web;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Data.SqlClient;
using System.Data;
using System.Transactions;
using System.Web;
using System.Runtime.Serialization.Json;




using System.Reflection;
using System.Web.Configuration;
using System.Security.Cryptography;
using System.Net.Mail;

using System.Web.Security;
using System.Web.SessionState;
using System.Security.Principal;
using ALRILIX.DataContract;


namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        #region Insert_Methods
        #region Test
        /// <summary>
        /// Stores one gait test-type result for the entry and then its key findings and action
        /// plans, reporting the outcome only through AssessMentForm. Version is a string bound to
        /// an Int parameter, so it must hold an integer text. Otherwise the conversion throws when
        /// the command runs, and the catch below reports that as a failure.
        /// </summary>
        private void INSERTTESTGAITASSESSMENTTESTTYPES(AssessmentEntry Assessmententry, AssessmentEntry_DC AssessMentForm, string Testcode, string TestTypecode, TestGait InputValues, string Version)
        {
            try
            {
                // An ignored result is saved with blank result fields and inference, and for gait
                // also a blank Values. Remarks are kept as given. This writes to the caller's
                // TestGait object, so the caller sees the blanked fields after the call.
                if (InputValues.isIgnored)
                {
                    InputValues.ResultLeft = "";
                    InputValues.ResultRight = "";
                    InputValues.ResultCenter = "";
                    InputValues.Inference = "";
                    InputValues.Values = "";
                }
                // Receives the insert procedure's result set, whose first row must carry
                // ASSESSMENTENTRYCODE and ASSESSMENTTESTTYPECODE for the key-findings step below.
                DataSet ds = new DataSet();
                using (SqlConnection cs = new SqlConnection(Connectionstring))
                {
                    cs.Open();
                    SqlCommand cmd = new SqlCommand("AGAPT_ASSESSMENTENTRY_INSERT", cs);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Assessmententry.Clientcode;
                    cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = Assessmententry.Module;
                    cmd.Parameters.Add("@ASSESSMENTENTRYCODE", SqlDbType.NVarChar).Value = Assessmententry.Assessmententrycode;
                    cmd.Parameters.Add("@ASSESSMENTCODE", SqlDbType.NVarChar).Value = Assessmententry.Assessment;
                    cmd.Parameters.Add("@ASSESSMENTTESTCODE", SqlDbType.NVarChar).Value = Testcode;
                    cmd.Parameters.Add("@ASSESSMENTTESTTYPECODE", SqlDbType.NVarChar).Value = TestTypecode;
                    cmd.Parameters.Add("@VERSION", SqlDbType.Int).Value = Version;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Assessmententry.Player;
                    cmd.Parameters.Add("@ASSESSMENTENTRYDATE", SqlDbType.Date).Value = Assessmententry.Assessmententrydate;
                    cmd.Parameters.Add("@LEFT", SqlDbType.NVarChar).Value = InputValues.ResultLeft;
                    cmd.Parameters.Add("@RIGHT", SqlDbType.NVarChar).Value = InputValues.ResultRight;
                    cmd.Parameters.Add("@CENTRAL", SqlDbType.NVarChar).Value = InputValues.ResultCenter;
                    cmd.Parameters.Add("@REMARKS", SqlDbType.NVarChar).Value = InputValues.Remarks;
                    // Only the gait variant sends @VALUE; the MMT, special and ROM inserts call
                    // the same procedure without it.
                    cmd.Parameters.Add("@VALUE", SqlDbType.NVarChar).Value = InputValues.Values;
                    cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Assessmententry.Createdby;
                    cmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Assessmententry.Modifiedby;
                    cmd.Parameters.Add("@INFERENCE", SqlDbType.NVarChar).Value = InputValues.Inference;
                    // The bool flag is bound to an NVarChar parameter, so SqlClient converts it to
                    // text before it reaches the procedure.
                    cmd.Parameters.Add("@IGNORED", SqlDbType.NVarChar).Value = InputValues.isIgnored;
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    da.Fill(ds);
                    // The connection is closed before INSERTKEYFINDINGS runs, because that method
                    // opens its own connection from Connectionstring.
                    cs.Close();

                    if (!InputValues.isIgnored)
                    {
                        // Passes the codes the procedure returned rather than the ones sent in,
                        // and key findings are later matched on the returned test-type code. If
                        // the procedure returns no table or no row, the indexing throws. The catch
                        // then reports a failure even though the insert has already run.
                        INSERTKEYFINDINGS(Assessmententry, ds.Tables[0].Rows[0]["ASSESSMENTENTRYCODE"].ToString(), ds.Tables[0].Rows[0]["ASSESSMENTTESTTYPECODE"].ToString());
                    }

                    // Success is set only after the key findings and action plans are written.
                    // INSERTKEYFINDINGS has no catch of its own, so its errors also arrive in the
                    // catch below.
                    AssessMentForm.Status = true;
                    AssessMentForm.Message = "The Assessment has been saved successfully";
                }
            }
            catch (Exception ex)
            {
                // Errors are not rethrown, so callers must check Status. Each call overwrites both
                // fields, so when several calls share one form, only the last call's outcome
                // remains.
                AssessMentForm.Status = false;
                AssessMentForm.Message = ex.Message.ToString();
            }
        }
        private void INSERTTESTMMTASSESSMENTTESTTYPES(AssessmentEntry Assessmententry, AssessmentEntry_DC AssessMentForm, string Testcode, string TestTypecode, TestMMT InputValues, string Version)
        {
            try
            {
                // Blanks the side results and inference for an ignored MMT result, writing to the
                // caller's object, while Remarks are still saved.
                if (InputValues.isIgnored)
                {
                    InputValues.ResultLeft = "";
                    InputValues.ResultRight = "";
                    InputValues.ResultCenter = "";
                    InputValues.Inference = "";
                }
                DataSet ds = new DataSet();
                using (SqlConnection cs = new SqlConnection(Connectionstring))
                {
                    cs.Open();
                    SqlCommand cmd = new SqlCommand("AGAPT_ASSESSMENTENTRY_INSERT", cs);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Assessmententry.Clientcode;
                    cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = Assessmententry.Module;
                    cmd.Parameters.Add("@ASSESSMENTENTRYCODE", SqlDbType.NVarChar).Value = Assessmententry.Assessmententrycode;
                    cmd.Parameters.Add("@ASSESSMENTCODE", SqlDbType.NVarChar).Value = Assessmententry.Assessment;
                    cmd.Parameters.Add("@ASSESSMENTTESTCODE", SqlDbType.NVarChar).Value = Testcode;
                    cmd.Parameters.Add("@ASSESSMENTTESTTYPECODE", SqlDbType.NVarChar).Value = TestTypecode;
                    cmd.Parameters.Add("@VERSION", SqlDbType.Int).Value = Version;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Assessmententry.Player;
                    cmd.Parameters.Add("@ASSESSMENTENTRYDATE", SqlDbType.Date).Value = Assessmententry.Assessmententrydate;
                    cmd.Parameters.Add("@LEFT", SqlDbType.NVarChar).Value = InputValues.ResultLeft;
                    cmd.Parameters.Add("@RIGHT", SqlDbType.NVarChar).Value = InputValues.ResultRight;
                    cmd.Parameters.Add("@CENTRAL", SqlDbType.NVarChar).Value = InputValues.ResultCenter;
                    cmd.Parameters.Add("@REMARKS", SqlDbType.NVarChar).Value = InputValues.Remarks;
                    cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Assessmententry.Createdby;
                    cmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Assessmententry.Modifiedby;
                    cmd.Parameters.Add("@INFERENCE", SqlDbType.NVarChar).Value = InputValues.Inference;
                    cmd.Parameters.Add("@IGNORED", SqlDbType.NVarChar).Value = InputValues.isIgnored;
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    da.Fill(ds);
                    cs.Close();
                    // Key findings and action plans are written only for a result that is not
                    // ignored.
                    if (!InputValues.isIgnored)
                    {
                        INSERTKEYFINDINGS(Assessmententry, ds.Tables[0].Rows[0]["ASSESSMENTENTRYCODE"].ToString(), ds.Tables[0].Rows[0]["ASSESSMENTTESTTYPECODE"].ToString());
                    }
                    AssessMentForm.Status = true;
                    AssessMentForm.Message = "The Assessment has been saved successfully";
                }
            }
            catch (Exception ex)
            {
                AssessMentForm.Status = false;
                AssessMentForm.Message = ex.Message.ToString();
            }
        }
        /// <summary>
        /// Stores one special test-type result with the same parameters and flow as the MMT insert,
        /// including the blanking of ignored results and the key-findings step.
        /// </summary>
        private void INSERTTESTSPECIALASSESSMENTTESTTYPES(AssessmentEntry Assessmententry, AssessmentEntry_DC AssessMentForm, string Testcode, string TestTypecode, TestSpecial InputValues, string Version)
        {
            try
            {
                if (InputValues.isIgnored)
                {
                    InputValues.ResultLeft = "";
                    InputValues.ResultRight = "";
                    InputValues.ResultCenter = "";
                    InputValues.Inference = "";
                }
                DataSet ds = new DataSet();
                using (SqlConnection cs = new SqlConnection(Connectionstring))
                {
                    cs.Open();
                    SqlCommand cmd = new SqlCommand("AGAPT_ASSESSMENTENTRY_INSERT", cs);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Assessmententry.Clientcode;
                    cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = Assessmententry.Module;
                    cmd.Parameters.Add("@ASSESSMENTENTRYCODE", SqlDbType.NVarChar).Value = Assessmententry.Assessmententrycode;
                    cmd.Parameters.Add("@ASSESSMENTCODE", SqlDbType.NVarChar).Value = Assessmententry.Assessment;
                    cmd.Parameters.Add("@ASSESSMENTTESTCODE", SqlDbType.NVarChar).Value = Testcode;
                    cmd.Parameters.Add("@ASSESSMENTTESTTYPECODE", SqlDbType.NVarChar).Value = TestTypecode;
                    cmd.Parameters.Add("@VERSION", SqlDbType.Int).Value = Version;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Assessmententry.Player;
                    cmd.Parameters.Add("@ASSESSMENTENTRYDATE", SqlDbType.Date).Value = Assessmententry.Assessmententrydate;
                    cmd.Parameters.Add("@LEFT", SqlDbType.NVarChar).Value = InputValues.ResultLeft;
                    cmd.Parameters.Add("@RIGHT", SqlDbType.NVarChar).Value = InputValues.ResultRight;
                    cmd.Parameters.Add("@CENTRAL", SqlDbType.NVarChar).Value = InputValues.ResultCenter;
                    cmd.Parameters.Add("@REMARKS", SqlDbType.NVarChar).Value = InputValues.Remarks;
                    cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Assessmententry.Createdby;
                    cmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Assessmententry.Modifiedby;
                    cmd.Parameters.Add("@INFERENCE", SqlDbType.NVarChar).Value = InputValues.Inference;
                    cmd.Parameters.Add("@IGNORED", SqlDbType.NVarChar).Value = InputValues.isIgnored;
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    da.Fill(ds);
                    cs.Close();
                    // Key findings and action plans are written only for a special result that is
                    // not ignored, using the codes from the first returned row.
                    if (!InputValues.isIgnored)
                    {
                        INSERTKEYFINDINGS(Assessmententry, ds.Tables[0].Rows[0]["ASSESSMENTENTRYCODE"].ToString(), ds.Tables[0].Rows[0]["ASSESSMENTTESTTYPECODE"].ToString());
                    }
                    AssessMentForm.Status = true;
                    AssessMentForm.Message = "The Assessment has been saved successfully";
                }
            }
            catch (Exception ex)
            {
                AssessMentForm.Status = false;
                AssessMentForm.Message = ex.Message.ToString();
            }
        }
        private void INSERTROMTESTASSESSMENTTESTTYPES(AssessmentEntry Assessmententry, AssessmentEntry_DC AssessMentForm, string Testcode, string TestTypecode, TestROM InputValues, string Version)
        {
            try
            {
                DataSet ds = new DataSet();
                // Blanks the ROM side values and inference when the result is ignored. Remarks are
                // still sent.
                if (InputValues.isIgnored)
                {
                    InputValues.Left = "";
                    InputValues.Right = "";
                    InputValues.Center = "";
                    InputValues.Inference = "";
                }
                using (SqlConnection cs = new SqlConnection(Connectionstring))
                {
                    cs.Open();
                    SqlCommand cmd = new SqlCommand("AGAPT_ASSESSMENTENTRY_INSERT", cs);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Assessmententry.Clientcode;
                    cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = Assessmententry.Module;
                    cmd.Parameters.Add("@ASSESSMENTENTRYCODE", SqlDbType.NVarChar).Value = Assessmententry.Assessmententrycode;
                    cmd.Parameters.Add("@ASSESSMENTCODE", SqlDbType.NVarChar).Value = Assessmententry.Assessment;
                    cmd.Parameters.Add("@ASSESSMENTTESTCODE", SqlDbType.NVarChar).Value = Testcode;
                    cmd.Parameters.Add("@ASSESSMENTTESTTYPECODE", SqlDbType.NVarChar).Value = TestTypecode;
                    cmd.Parameters.Add("@VERSION", SqlDbType.Int).Value = Version;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Assessmententry.Player;
                    cmd.Parameters.Add("@ASSESSMENTENTRYDATE", SqlDbType.Date).Value = Assessmententry.Assessmententrydate;
                    cmd.Parameters.Add("@LEFT", SqlDbType.NVarChar).Value = InputValues.Left;
                    cmd.Parameters.Add("@RIGHT", SqlDbType.NVarChar).Value = InputValues.Right;
                    cmd.Parameters.Add("@CENTRAL", SqlDbType.NVarChar).Value = InputValues.Center;
                    cmd.Parameters.Add("@REMARKS", SqlDbType.NVarChar).Value = InputValues.Remarks;
                    cmd.Parameters.Add("@INFERENCE", SqlDbType.NVarChar).Value = InputValues.Inference;
                    cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Assessmententry.Createdby;
                    cmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Assessmententry.Modifiedby;
                    cmd.Parameters.Add("@IGNORED", SqlDbType.NVarChar).Value = InputValues.isIgnored;
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    da.Fill(ds);
                    cs.Close();
                    // As in the other inserts, the follow-up writes use the entry and test-type
                    // codes returned by the procedure, not the ones passed in.
                    if (!InputValues.isIgnored)
                    {
                        INSERTKEYFINDINGS(Assessmententry, ds.Tables[0].Rows[0]["ASSESSMENTENTRYCODE"].ToString(), ds.Tables[0].Rows[0]["ASSESSMENTTESTTYPECODE"].ToString());
                    }
                    AssessMentForm.Status = true;
                    AssessMentForm.Message = "The Assessment has been saved successfully";
                }
            }
            catch (Exception ex)
            {
                AssessMentForm.Status = false;
                AssessMentForm.Message = ex.Message.ToString();
            }
        }
        #endregion
        #region Key
        //INSERT KEY FINDINGS 
        private void INSERTKEYFINDINGS(AssessmentEntry Assessmententry, string AssessmentEntryCode, string Testcode)
        {
            // Increments the class-level keyvalue counter once per call, whether or not any
            // findings or plans are written. The value is not read here.
            keyvalue++;
            DataSet ds = new DataSet();
            using (SqlConnection cs = new SqlConnection(Connectionstring))
            {
                // Only findings whose Testcode equals the returned test-type code are written. The
                // counter i numbers those matches from 1. For example, with findings coded A, B, A
                // and Testcode A, two calls are made with i equal to 1 and then 2.
                if (Assessmententry.lstKeyFindings != null)
                {
                    int i = 0;
                    foreach (AssessmentKeyFindings key in Assessmententry.lstKeyFindings)
                    {
                        if (key.Testcode == Testcode)
                        {
                            i++;
                            // One SqlConnection is reused: it is opened for each procedure call
                            // and closed after it, so each iteration starts with a closed
                            // connection. An exception leaves it to the using block to release it.
                            cs.Open();
                            SqlCommand cmd = new SqlCommand("AGAPT_ASSESSMENTENTRYKEYFINDINGS_INSERT", cs);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Assessmententry.Clientcode;
                            cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = Assessmententry.Module;
                            cmd.Parameters.Add("@ASSESSMENTENTRYCODE", SqlDbType.NVarChar).Value = AssessmentEntryCode;
                            cmd.Parameters.Add("@ASSESSMENTCODE", SqlDbType.NVarChar).Value = Assessmententry.Assessment;
                            cmd.Parameters.Add("@ASSESSMENTNAME", SqlDbType.NVarChar).Value = key.KeyAssessmentName;
                            cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Assessmententry.Player;
                            cmd.Parameters.Add("@FINDINGS", SqlDbType.NVarChar).Value = key.KeyFindings;
                            cmd.Parameters.Add("@COMMENTS", SqlDbType.NVarChar).Value = key.KeyComments;
                            // key.Testcode equals the Testcode argument here because of the filter
                            // above, so every finding in this call is stored under the same test
                            // type.
                            cmd.Parameters.Add("@ASSESSMENTTESTTYPECODE", SqlDbType.NVarChar).Value = key.Testcode;
                            // The running match number is sent as both STATUS and UPDATESTATUS,
                            // converted from int to text for the NVarChar parameters.
                            cmd.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = i;
                            cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Assessmententry.Createdby;
                            cmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Assessmententry.Modifiedby;
                            cmd.Parameters.Add("@ASSESSMENTDATE", SqlDbType.Date).Value = Assessmententry.Assessmententrydate;
                            cmd.Parameters.Add("@UPDATESTATUS", SqlDbType.NVarChar).Value = i;
                            SqlDataAdapter da = new SqlDataAdapter(cmd);
                            DataSet result = new DataSet();
                            da.Fill(result);
                            cs.Close();
                        }
                    }
                }
                // Action plans are not filtered by test code. Each call inserts the whole list
                // again, numbered by j from 1. For example, saving two non-ignored test types with
                // three plan items makes six action-plan procedure calls.
                if (Assessmententry.lstActionPlan != null)
                {
                    int j = 0;
                    foreach (AssessmentActionPlan action in Assessmententry.lstActionPlan)
                    {
                        j++;
                        cs.Open();
                        SqlCommand cmd = new SqlCommand("AGAPT_ASSESSMENTENTRYACTIONPLAN_INSERT", cs);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Assessmententry.Clientcode;
                        cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = Assessmententry.Module;
                        cmd.Parameters.Add("@ASSESSMENTENTRYCODE", SqlDbType.NVarChar).Value = AssessmentEntryCode;
                        cmd.Parameters.Add("@ASSESSMENTCODE", SqlDbType.NVarChar).Value = Assessmententry.Assessment;
                        cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Assessmententry.Player;
                        cmd.Parameters.Add("@DIAGNOSIS", SqlDbType.NVarChar).Value = action.Diagnosis;
                        cmd.Parameters.Add("@TREATMENTSADVICED", SqlDbType.NVarChar).Value = action.TreatmentsAdviced;
                        // j counts every action plan item, with no filter, so it always runs 1
                        // through the list's length.
                        cmd.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = j;
                        cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Assessmententry.Createdby;
                        cmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Assessmententry.Modifiedby;
                        cmd.Parameters.Add("@ASSESSMENTDATE", SqlDbType.Date).Value = Assessmententry.Assessmententrydate;
                        cmd.Parameters.Add("@UPDATESTATUS", SqlDbType.NVarChar).Value = j;
                        SqlDataAdapter da = new SqlDataAdapter(cmd);
                        DataSet result = new DataSet();
                        da.Fill(result);
                        cs.Close();
                    }
                }
            }
        }
        #endregion
        #endregion
        #region Delete_Methods
        /// <summary>
        /// Deletes an assessment entry through AGAPT_ASSESSMENTENTRY_DELETE and returns the outcome
        /// as JSON from CommonUtils.WriteJson, on both the success and the failure path.
        /// </summary>
        public Stream DELETEASSESSMENTENTRY(AssessmentEntry InputValues)
        {
            AssessmentEntry_DC AssessmentForm = new AssessmentEntry_DC();
            // Starts the list empty so that the returned object carries an empty list rather than
            // null. No entries are added to it in this method.
            AssessmentForm.lstAssessMent = new List<AssessmentEntry_DC>();
            try
            {
                // The connection opened inside the scope enlists in its ambient transaction. The
                // delete commits only when Complete is reached, and disposing the scope without
                // Complete rolls it back.
                using (TransactionScope scope = new TransactionScope())
                {
                    DataSet ds = new DataSet();
                    using (SqlConnection cs = new SqlConnection(Connectionstring))
                    {
                        cs.Open();
                        SqlCommand cmd = new SqlCommand("AGAPT_ASSESSMENTENTRY_DELETE", cs);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                        cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = InputValues.Module;
                        // Takes the version from the first element of
                        // AssessmentTestTypeGridDetails. A null or empty list throws here, which
                        // the catch reports as a failure before anything is deleted.
                        cmd.Parameters.Add("@VERSION", SqlDbType.Int).Value = InputValues.AssessmentTestTypeGridDetails[0].Version;
                        // The string "1" is bound to an Int parameter and converted when the
                        // command runs.
                        cmd.Parameters.Add("@STATUS", SqlDbType.Int).Value = "1";
                        // The date is round-tripped through strings under the current culture. The
                        // parameter is of type Date, so only the day part is sent to the
                        // procedure.
                        DateTime dtt = Convert.ToDateTime(InputValues.Assessmententrydate.ToString());
                        cmd.Parameters.Add("@ASSESSMENTDATE", SqlDbType.Date).Value = dtt.ToShortDateString();
                        cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = InputValues.Createdby;
                        cmd.Parameters.Add("@ASSESSMENTCODE", SqlDbType.NVarChar).Value = InputValues.Assessment;
                        cmd.Parameters.Add("@ASSESSMENTENTRYCODE", SqlDbType.NVarChar).Value = InputValues.Assessmententrycode;
                        SqlDataAdapter da = new SqlDataAdapter(cmd);
                        // Runs the procedure and reads any result set into ds, which is not used
                        // afterwards.
                        da.Fill(ds);
                    }
                    // Reached only if Fill did not throw, so a failing delete never commits.
                    scope.Complete();
                }
                // Set after the scope is disposed, so an error raised while committing at disposal
                // reaches the catch instead of being reported as success.
                AssessmentForm.Status = true;
                AssessmentForm.Message = "The Assessment has been Delete successfully";

            }
            catch (Exception ex)
            {
                // Failures are returned as Status false with the exception message, inside the
                // same JSON shape as a success.
                AssessmentForm.Status = false;
                AssessmentForm.Message = ex.Message.ToString();
            }
            return CommonUtils.WriteJson(AssessmentForm);
        }
        #endregion
    }
}
