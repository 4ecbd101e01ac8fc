/*
 * Serves a cascade of assessment lookups, each running one stored procedure and returning its rows
 * as JSON. Module code, client code and user code go to every procedure, and each later step also
 * sends the code chosen one level up. The steps are module to assessment, assessment to test, and
 * test to test type. Each method maps the result tables into an AssessmentTestBasisView_DC,
 * records any exception as Status false with its message, and passes the view to
 * CommonUtils.WriteJson.
 */
namespace ALRILIX
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.IO;
    using System.ServiceModel;

    using System.Transactions;
    using System.Data.SqlTypes;
    using System.ServiceModel.Web;
    using ALRILIX.DataContract;

public partial class AlriLix : IAlriLix
{
    //======= START TO FETCH ASSESSMENT TEST BASIS ENTRY =============

    public Stream FETCHASSESSMENTTESTBASISENTRY(AssessmentTestBasis_AssessmentEntry Pram)
    {
        // Both lists are created before the try, so neither is null when the view is serialized,
        // even if the query fails or returns no rows.
        AssessmentTestBasisView_DC Objview = new AssessmentTestBasisView_DC();
        Objview.lstAssessmentEntryModule = new List<AssessmentTestBasis_AssessmentEntry>(); 
        Objview.lstAssessmentEntryAssessment = new List<AssessmentTestBasis_AssessmentEntry>(); 
        try
        {
            using (SqlConnection con = new SqlConnection(Connectionstring))
            {
                // The procedure is filtered by client, module and user. Unlike the two calls
                // below, it receives no assessment code.
                SqlCommand cmd = new SqlCommand("AGAPT_ASSESSMENTTESTBASIS_FETCH", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = Pram.Module;
                cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Pram.Createdby;
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                con.Open();
                DataSet ds=new DataSet();
                // Fill puts each result set the procedure returns into its own table, in order.
                // The loops below depend on that order: modules come first, then assessments.
                da.Fill(ds);
                con.Close();
                if (ds != null)
                {
                    AssessmentTestBasis_AssessmentEntry Module;
                    // If the procedure returns no result set, Tables[0] throws. The catch below
                    // handles it and the view goes back with empty lists.
                    foreach (DataRow Rows in ds.Tables[0].Rows)
                    {
                    Module=new AssessmentTestBasis_AssessmentEntry();
                    Module.Module = Rows["MODULECODE"].ToString();
                    Module.ModuleName = Rows["MODULENAME"].ToString();
                    Objview.lstAssessmentEntryModule.Add(Module);
                    }
                    AssessmentTestBasis_AssessmentEntry Assessment;
                    // Each assessment keeps its MODULECODE, so the caller can match assessments to
                    // the modules listed above. If there is no second result set, the modules
                    // already added stay in the response, but Status is set to false.
                    foreach (DataRow Rows in ds.Tables[1].Rows)
                    {
                        Assessment = new AssessmentTestBasis_AssessmentEntry();
                        Assessment.Module = Rows["MODULECODE"].ToString();
                        Assessment.Assessmentcode = Rows["ASSESSMENTCODE"].ToString();
                        Assessment.AssessmentName = Rows["ASSESSMENTNAME"].ToString();
                        Objview.lstAssessmentEntryAssessment.Add(Assessment);
                    }
                }
            }
        }            
            catch(Exception Ex)
        {
                // Any failure, whether connection, procedure or a missing column, is reported only
                // through Status and Message. The method still returns a JSON body and does not
                // throw.
                Objview.Status=false;
                Objview.Message=Ex.Message.ToString();
        }   
            
        // Both the success and the failure paths end here, so the caller always gets the same view
        // shape.
        return CommonUtils.WriteJson(Objview);
    }

    //======= END TO FETCH ASSESSMENT TEST BASIS ENTRY =============

    //======= START TO FETCH ASSESSMENT BASED ASSESSMENT TEST BASIS ENTRY =============

    public Stream ASSESSMENTBASEDTEST(AssessmentTestBasis_AssessmentEntry Pram)
    {
        AssessmentTestBasisView_DC Objview = new AssessmentTestBasisView_DC();
        Objview.lstAssessmentEntryModule = new List<AssessmentTestBasis_AssessmentEntry>();
        Objview.lstAssessmentEntryAssessment = new List<AssessmentTestBasis_AssessmentEntry>();
        try
        {
            using (SqlConnection con = new SqlConnection(Connectionstring))
            {
                SqlCommand cmd = new SqlCommand("AGAPT_ASSESSMENTTESTBASIS_TEST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = Pram.Module;
                cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Pram.Createdby;
                // This step also narrows by the chosen assessment code, one level below the module
                // passed to the first call.
                cmd.Parameters.Add("@ASSESSMENTCODE", SqlDbType.NVarChar).Value = Pram.Assessmentcode;
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                con.Open();
                DataSet ds = new DataSet();
                da.Fill(ds);
                con.Close();
                if (ds != null)
                {
                    AssessmentTestBasis_AssessmentEntry Module;
                    foreach (DataRow Rows in ds.Tables[0].Rows)
                    {
                        Module = new AssessmentTestBasis_AssessmentEntry();
                        // Test codes and names are stored in lstAssessmentEntryModule.
                        // lstAssessmentEntryAssessment stays empty in this response.
                        Module.Assessmenttestcode = Rows["TESTCODE"].ToString();
                        Module.Assessmenttestname = Rows["TESTNAME"].ToString();
                        Objview.lstAssessmentEntryModule.Add(Module);
                    }
                }
            }
        }
        catch (Exception EX)
        {
            Objview.Status = false;
            Objview.Message = EX.Message.ToString();
        }
       
        return CommonUtils.WriteJson(Objview);
    }
    //======= END TO FETCH ASSESSMENT BASED ASSESSMENT TEST BASIS ENTRY =============


    //======= START TO FETCH ASSESSMENT BASED ASSESSMENT TEST ASSESSMENTTEST BASIS ENTRY =============

    public Stream ASSESSMENTTESTBASEDTESTTYPE(AssessmentTestBasis_AssessmentEntry Pram)
    {
        AssessmentTestBasisView_DC Objview = new AssessmentTestBasisView_DC();
        Objview.lstAssessmentEntryModule = new List<AssessmentTestBasis_AssessmentEntry>();
        Objview.lstAssessmentEntryAssessment = new List<AssessmentTestBasis_AssessmentEntry>();
        try
        {
            using (SqlConnection con = new SqlConnection(Connectionstring))
            {
                SqlCommand cmd = new SqlCommand("AGAPT_ASSESSMENTTESTBASIS_TESTTYPE", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = Pram.Module;
                cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Pram.Createdby;
                cmd.Parameters.Add("@ASSESSMENTCODE", SqlDbType.NVarChar).Value = Pram.Assessmentcode;
                // The selected test code is added, so the result lists only the test types under
                // that module, assessment and test.
                cmd.Parameters.Add("@ASSESSMENTTEST", SqlDbType.NVarChar).Value = Pram.Assessmenttestcode;
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                con.Open();
                DataSet ds = new DataSet();
                da.Fill(ds);
                con.Close();
                if (ds != null)
                {
                    AssessmentTestBasis_AssessmentEntry Module;
                    foreach (DataRow Rows in ds.Tables[0].Rows)
                    {
                        Module = new AssessmentTestBasis_AssessmentEntry();
                        // As in the previous step, the rows reuse lstAssessmentEntryModule. Only
                        // the test type fields are set on each entry.
                        Module.Assessmenttesttypecode = Rows["TESTTYPECODE"].ToString();
                        Module.Assessmenttesttypename = Rows["TESTTYPENAME"].ToString();
                        Objview.lstAssessmentEntryModule.Add(Module);
                    }
                    // ScreenId is read from the first row of the second result set. If that table
                    // has no rows, the exception is raised after the test types are added, so the
                    // response holds the list and Status false together.
                    Objview.ScreenId = ds.Tables[1].Rows[0]["SCREENID"].ToString();
                }
            }
        }
        catch (Exception EX)
        {
            Objview.Status = false;
            Objview.Message = EX.Message.ToString();
        }

        return CommonUtils.WriteJson(Objview);
    }
    //======= END TO FETCH ASSESSMENT BASED ASSESSMENT TEST ASSESSMENTTEST BASIS ENTRY =============
}
}
