/*
 * Exposes assessment maintenance operations backed by stored procedures: saving an assessment with
 * its tests, deleting an assessment, fetching the module, assessment and test-type lists for a
 * user, loading the grid rows for one test type, building a template, and deleting a registered
 * assessment. Each method creates its response object first. It then runs one or more procedures
 * on Connectionstring and copies result-table rows into data-contract lists column by column.
 * Finally it returns the object through CommonUtils.WriteJson. Writes run inside a
 * TransactionScope, so a connection opened within it enlists and its work rolls back unless
 * Complete is reached. Exceptions are caught and reported as Status false with the exception
 * message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Web;
using System.Web.Configuration;
using System.Web.Security;
using System.Data;
using System.Data.SqlClient;
using System.Transactions;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.Mail;
using Microsoft.SqlServer.Server;
using ALRILIX.DataContract;
namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        #region AssessMent Creation
        /// <summary>
        /// Saves one assessment header and then its tests in a single transaction. The header
        /// procedure returns a status row in table 0 (MESSAGE, ERRORSTATUS, ASSESSMENTCODE) and the
        /// refreshed assessment list in table 1. The test loop runs only when Status is not DELETE
        /// and ERRORSTATUS is SUCCESS.
        /// </summary>
        public System.IO.Stream AssessmentAndTestIUD(DataContract.AssessMent InputValues)
        {
            // The response list is created up front, so the JSON carries an empty list rather than
            // null when the procedure fails or throws before table 1 is read.
            DataContract.AssessMent_DC obj = new ALRILIX.DataContract.AssessMent_DC();
            obj.lstAssessMent = new List<ALRILIX.DataContract.AssessMent>();
            try
            {
                // Ambient transaction: the connection opened inside it enlists, so the header call
                // and every test call commit together. If an exception escapes before Complete,
                // disposing the scope rolls all of them back.
                using (TransactionScope Txscope = new TransactionScope())
                {
                    using (SqlConnection Conn = new SqlConnection(Connectionstring))
                    {
                        Conn.Open();
                        // Every call in this method, header and tests alike, runs on this one open
                        // connection and so inside the same transaction.
                        SqlCommand Cmd = new SqlCommand("AGAPT_ASSESSMENT", Conn);
                        Cmd.CommandType = CommandType.StoredProcedure;
                        Cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                        Cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = InputValues.Modulecode;
                        Cmd.Parameters.Add("@ASSESSMENTCODE", SqlDbType.NVarChar).Value = InputValues.Assessmentcode;
                        // Trim removes surrounding spaces from the name. A null Assessmentname
                        // throws here and is reported through the catch as Status false.
                        Cmd.Parameters.Add("@ASSESSMENTNAME", SqlDbType.NVarChar).Value = InputValues.Assessmentname.Trim();
                        Cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = InputValues.Createdby;
                        Cmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = InputValues.Modifiedby;
                        Cmd.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = InputValues.Status;
                        SqlDataAdapter sda = new SqlDataAdapter(Cmd);
                        DataSet ds = new DataSet();
                        // Fill stores each result set the procedure emits as its own table, in
                        // emission order, which is why the code reads by table index.
                        sda.Fill(ds);
                        // Status is set to true first. It drops to false only in the ERRORSTATUS
                        // branch below or in the catch.
                        obj.Status = true;
                        // Reading Rows[0] requires the procedure to return a status row; an empty
                        // table 0 throws and ends in the catch.
                        obj.Message = ds.Tables[0].Rows[0]["MESSAGE"].ToString();

                        ALRILIX.DataContract.AssessMent objassessment;
                        // Table 1 is copied into lstAssessMent, so the caller gets the refreshed
                        // assessment list in the same response, including after a DELETE.
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            objassessment = new ALRILIX.DataContract.AssessMent();
                            objassessment.Clientcode = dr["CLIENTCODE"].ToString();
                            objassessment.Modulecode = dr["MODULECODE"].ToString();
                            objassessment.ModuleName = dr["MODULENAME"].ToString();
                            objassessment.Assessmentcode = dr["ASSESSMENTCODE"].ToString();
                            objassessment.Assessmentname = dr["ASSESSMENTNAME"].ToString();
                            objassessment.Recordstatus = dr["RECORDSTATUS"].ToString();
                            objassessment.Createdby = dr["CREATEDBY"].ToString();
                            objassessment.Createddate = dr["CREATEDDATE"].ToString();
                            objassessment.Modifiedby = dr["MODIFIEDBY"].ToString();
                            objassessment.Modifieddate = dr["MODIFIEDDATE"].ToString();

                            obj.lstAssessMent.Add(objassessment);
                        }


                            // One DataSet receives the result tables of every test call in the
                            // loop below.
                            DataSet dsTestIUD = new DataSet();
                        // On a DELETE no test call is made; only the header procedure runs.
                        if (InputValues.Status != "DELETE")
                        {
                            


                            // Gates the test writes on the header procedure's ERRORSTATUS. Any
                            // other value skips every test and reports the header MESSAGE with
                            // Status false.
                            if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                            {
                                // countval numbers the tests from 1, so the first call can be told
                                // apart from the rest.
                                int countval = 0;
                                foreach (ALRILIX.DataContract.AssessMent test in InputValues.lstAssessMentTest)
                                {
                                    countval = countval + 1;
                                    // Each test builds a new command on the same open connection,
                                    // so it shares the header's transaction.
                                    SqlCommand Cmdtest = new SqlCommand("AGAPT_ASSESSMENTTESTMASTER", Conn);
                                    Cmdtest.CommandType = CommandType.StoredProcedure;
                                    Cmdtest.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                                    Cmdtest.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = InputValues.Modulecode;
                                    // Uses the ASSESSMENTCODE from the header procedure's status
                                    // row rather than InputValues.Assessmentcode. The tests are
                                    // therefore written under the code that procedure reported.
                                    Cmdtest.Parameters.Add("@ASSESSMENTCODE", SqlDbType.NVarChar).Value = ds.Tables[0].Rows[0]["ASSESSMENTCODE"].ToString();
                                    Cmdtest.Parameters.Add("@TESTCODE", SqlDbType.NVarChar).Value = test.Testcode;
                                    // A null Testname throws on Trim, which aborts the scope and
                                    // rolls back the header along with any tests already sent.
                                    Cmdtest.Parameters.Add("@TESTNAME", SqlDbType.NVarChar).Value = test.Testname.Trim();
                                    Cmdtest.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = InputValues.Createdby;
                                    Cmdtest.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = InputValues.Modifiedby;
                                    // The first test is sent with STATUS DELETE and every later
                                    // one with SAVE; for three tests the calls carry DELETE, SAVE,
                                    // SAVE. Reordering lstAssessMentTest changes which test goes
                                    // out with DELETE, and an empty list makes no test call at
                                    // all.
                                    Cmdtest.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = (countval == 1 ? "DELETE" : "SAVE");
                                    SqlDataAdapter sdatest = new SqlDataAdapter(Cmdtest);

                                    sdatest.Fill(dsTestIUD);
                                }
                            }
                            else
                            {
                                // This branch does not throw, so control still reaches Complete
                                // and whatever the header procedure itself wrote is committed.
                                obj.Status = false;
                                obj.Message = ds.Tables[0].Rows[0]["MESSAGE"].ToString();
                            }
                        }
                    }


                    // Reached on every path that does not throw, including the failed ERRORSTATUS
                    // branch. Without it, disposal would roll back the header and all test writes.
                    Txscope.Complete();
                }
            }
            catch (Exception ex)
            {
                // Any exception, whether from SQL or from a missing table or row, becomes Status
                // false with the exception text as Message. lstAssessMent keeps whatever rows were
                // added before the failure.
                obj.Status = false;
                obj.Message = ex.Message.ToString();
            }

            return CommonUtils.WriteJson(obj);
        }
        #endregion
        #region AssessMent Fetch 
        /// <summary>
        /// Loads the lookup data for the assessment form screen for one client and user with a
        /// single procedure call and no transaction. Table 0 fills lstAssessMentModule, table 1
        /// fills lstAssessMent and table 2 fills lstAssessMentTestType. lstAssessMentTest comes
        /// back as an empty list.
        /// </summary>
        public System.IO.Stream AssessMentFormFetch(DataContract.AssessmentForms_DC InputValues)
        {
            DataContract.AssessmentForms_DC obj = new ALRILIX.DataContract.AssessmentForms_DC();
            // All four lists are created before the call, so the JSON shows empty lists rather
            // than null when the procedure fails.
            obj.lstAssessMentModule = new List<ALRILIX.DataContract.AssessmentForms_DC>();
            obj.lstAssessMent = new List<ALRILIX.DataContract.AssessmentForms_DC>();
            obj.lstAssessMentTest = new List<ALRILIX.DataContract.AssessmentForms_DC>();
            obj.lstAssessMentTestType = new List<ALRILIX.DataContract.AssessmentForms_DC>();
            try
            {


                DataSet ds = new DataSet();
                using (SqlConnection Conn = new SqlConnection(Connectionstring))
                {
                    SqlCommand Cmd = new SqlCommand("AGAPT_ASSESSMENTFORM_FETCH", Conn);
                    SqlDataAdapter sda = new SqlDataAdapter(Cmd);
                    // Opening before the parameters are added makes no difference, since
                    // parameters are only sent when Fill executes the command.
                    Conn.Open();
                    Cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                    // Createdby is sent as @USERCODE, so the caller puts its user code in that
                    // field.
                    Cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = InputValues.Createdby;
                    Cmd.CommandType = CommandType.StoredProcedure;

                    // At least three result tables are needed. With fewer, reading Tables[2]
                    // throws and the method reports Status false, with the lists filled only up to
                    // that point.
                    sda.Fill(ds);
                    Conn.Close();
                    if (ds != null)
                    {
                        DataRow dr;
                        ALRILIX.DataContract.AssessmentForms_DC objassessmetforms;
                        foreach (DataRow row in ds.Tables[0].Rows)
                        {
                            dr = (DataRow)row;
                            objassessmetforms = new ALRILIX.DataContract.AssessmentForms_DC();
                            objassessmetforms.Module = dr["MODULE"].ToString();
                            objassessmetforms.ModuleName = dr["MODULENAME"].ToString();
                            obj.lstAssessMentModule.Add(objassessmetforms);
                        }
                        foreach (DataRow row in ds.Tables[1].Rows)
                        {
                            dr = (DataRow)row;
                            objassessmetforms = new ALRILIX.DataContract.AssessmentForms_DC();
                            objassessmetforms.Module = dr["MODULE"].ToString();
                            // Each assessment carries the MODULE code, the same column table 0
                            // holds for modules, so the two lists share module codes.
                            objassessmetforms.Assessment = dr["ASSESSMENT"].ToString();
                            objassessmetforms.AssessmentName = dr["ASSESSMENTNAME"].ToString();
                            obj.lstAssessMent.Add(objassessmetforms);
                        }
                        foreach (DataRow row in ds.Tables[2].Rows)
                        {
                            dr = (DataRow)row;
                            objassessmetforms = new ALRILIX.DataContract.AssessmentForms_DC();
                            objassessmetforms.AssessmentTestType = dr["ASSESSMENTTESTTYPECODE"].ToString();
                            objassessmetforms.AssessmentTestTypeName = dr["ASSESSMENTTESTTYPENAME"].ToString();
                            obj.lstAssessMentTestType.Add(objassessmetforms);
                        }
                        // Message is the literal Success whenever all three tables were read, even
                        // if every one of them was empty.
                        obj.Status = true;
                        obj.Message = "Success";


                    }
                }
            }
            catch (Exception ex)
            {
                obj.Status = false;
                obj.Message = ex.Message.ToString();
            }

            return CommonUtils.WriteJson(obj);
        }
        #endregion
        #region AssessmentTestTypeBasedGridResults
        public System.IO.Stream AssessmentTestTypeBasedGridResults(DataContract.AssessmentForms_DC InputValues)
        {

            string mandatoryfields = string.Empty;
            DataContract.AssessmentForms_DC obj = new ALRILIX.DataContract.AssessmentForms_DC();
            // Every list is created up front, so the JSON has empty lists for the types not
            // requested and when the procedure fails.
            obj.AssessmentTestTypeGridDetails = new List<ALRILIX.DataContract.AssessmentTestTypeGridDetails>();
            obj.lstTestROM = new List<ALRILIX.DataContract.TestROM>();
            obj.lstTestSpecial = new List<ALRILIX.DataContract.TestSpecial>();
            obj.lstTestMMT = new List<ALRILIX.DataContract.TestMMT>();
            obj.lstTestGait = new List<ALRILIX.DataContract.TestGait>();
            obj.lstTestPosture = new List<ALRILIX.DataContract.TestPosture>();
            obj.lstTestSC = new List<ALRILIX.DataContract.TestSC>();
            obj.lstTestCoachingKPI = new List<ALRILIX.DataContract.TestCoachingDes>();
            try
            {
                DataSet ds = new DataSet();
                using (SqlConnection Conn = new SqlConnection(Connectionstring))
                {
                    // Three parameters go in: the client, the test-type code as @SCREENTESTCODE
                    // and the user as @USERCODE.
                    SqlCommand Cmd = new SqlCommand("AGAPT_ASSESSMENTFORM_TESTBASED_GRIDRESULTS", Conn);
                    SqlDataAdapter sda = new SqlDataAdapter(Cmd);
                    Conn.Open();
                    Cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                    Cmd.Parameters.Add("@SCREENTESTCODE", SqlDbType.NVarChar).Value = InputValues.AssessmentTestType;
                    Cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = InputValues.Createdby;
                    Cmd.CommandType = CommandType.StoredProcedure;

                    sda.Fill(ds);
                    Conn.Close();
                    if (ds != null)
                    {
                        // ToString on the code throws when AssessmentTestType is null, which lands
                        // in the catch as Status false. A code that matches none of the branches
                        // fills nothing, yet the response still reports Success.
                        if (InputValues.AssessmentTestType.ToString().Equals("ASTT001"))
                        {
                            DataRow dr;
                            ALRILIX.DataContract.TestROM objrom;
                            foreach (DataRow row in ds.Tables[0].Rows)
                            {
                                dr = (DataRow)row;
                                objrom = new ALRILIX.DataContract.TestROM();
                                objrom.Clientcode = dr["CLIENTCODE"].ToString();
                                objrom.Testcode = dr["TESTCODE"].ToString();
                                objrom.Joint = dr["JOINT"].ToString();
                                objrom.Movement = dr["MOVEMENT"].ToString();
                                objrom.Side = dr["SIDE"].ToString();
                                objrom.SideName = dr["SIDENAME"].ToString();
                                objrom.Minimumrange = dr["MINIMUMRANGE"].ToString();
                                objrom.Maximumrange = dr["MAXIMUMRANGE"].ToString();
                                // Ranges joins the two bounds with a hyphen as text. MINIMUMRANGE
                                // 0 and MAXIMUMRANGE 180 give 0-180, and two empty columns give a
                                // lone hyphen.
                                objrom.Ranges = dr["MINIMUMRANGE"].ToString() + '-' + dr["MAXIMUMRANGE"].ToString();
                                objrom.Unit = dr["UNIT"].ToString();
                                objrom.UnitName = dr["UNITNAME"].ToString();
                                objrom.Recordstatus = dr["RECORDSTATUS"].ToString();
                                objrom.Createdby = dr["CREATEDBY"].ToString();
                                objrom.Createddate = dr["CREATEDDATE"].ToString();
                                objrom.Modifiedby = dr["MODIFIEDBY"].ToString();
                                objrom.Modifieddate = dr["MODIFIEDDATE"].ToString();
                                // Rows start unselected; every branch sets isChecked to false on
                                // each row it builds.
                                objrom.isChecked = false;
                                obj.lstTestROM.Add(objrom);
                            }
                        }
                        else if (InputValues.AssessmentTestType.ToString().Equals("ASTT002"))
                        {
                            DataRow dr;
                            ALRILIX.DataContract.TestSpecial objspecial;
                            DataRow drpos;
                            ALRILIX.DataContract.TestSpecial objspecialposneg;
                            foreach (DataRow row in ds.Tables[0].Rows)
                            {
                                dr = (DataRow)row;
                                objspecial = new ALRILIX.DataContract.TestSpecial();
                                // Each test gets its own option list, created before the inner
                                // loop, so the list is empty rather than null when table 1 has no
                                // rows.
                                objspecial.lstTestSpecialPosNeg = new List<ALRILIX.DataContract.TestSpecial>();
                                objspecial.Clientcode = dr["CLIENTCODE"].ToString();
                                objspecial.Testcode = dr["TESTCODE"].ToString();
                                objspecial.Region = dr["REGION"].ToString();
                                objspecial.Testname = dr["TESTNAME"].ToString();
                                objspecial.Side = dr["SIDE"].ToString();
                                objspecial.SideName = dr["SIDENAME"].ToString();
                                objspecial.Result = dr["RESULT"].ToString();
                                objspecial.ResultName = dr["RESULTNAME"].ToString();
                                objspecial.Recordstatus = dr["RECORDSTATUS"].ToString();
                                objspecial.Createdby = dr["CREATEDBY"].ToString();
                                objspecial.Createddate = dr["CREATEDDATE"].ToString();
                                objspecial.Modifiedby = dr["MODIFIEDBY"].ToString();
                                objspecial.Modifieddate = dr["MODIFIEDDATE"].ToString();
                                objspecial.isChecked = false;
                                // Table 1 holds the RESULT/RESULTNAME choices and is not filtered,
                                // so every row of table 0 gets a full copy of it. With 5 tests and
                                // 2 result rows that makes 5 lists of 2 entries each, 10 option
                                // objects in all.
                                foreach (DataRow row1 in ds.Tables[1].Rows)
                                {
                                    drpos = (DataRow)row1;
                                    objspecialposneg = new ALRILIX.DataContract.TestSpecial();
                                    objspecialposneg.Result = drpos["RESULT"].ToString();
                                    objspecialposneg.ResultName = drpos["RESULTNAME"].ToString();
                                    objspecial.lstTestSpecialPosNeg.Add(objspecialposneg);
                                }
                                obj.lstTestSpecial.Add(objspecial);
                            }
                        }
                        else if (InputValues.AssessmentTestType.ToString().Equals("ASTT003"))
                        {
                            DataRow dr;
                            ALRILIX.DataContract.TestMMT objmmt;
                            foreach (DataRow row in ds.Tables[0].Rows)
                            {
                                dr = (DataRow)row;
                                objmmt = new ALRILIX.DataContract.TestMMT();
                                objmmt.Clientcode = dr["CLIENTCODE"].ToString();
                                objmmt.Testcode = dr["TESTCODE"].ToString();
                                objmmt.Joint = dr["JOINT"].ToString();
                                objmmt.Motion = dr["MOTION"].ToString();
                                objmmt.Muscle = dr["MUSCLE"].ToString();
                                objmmt.Side = dr["SIDE"].ToString();
                                objmmt.SideName = dr["SIDENAME"].ToString();
                                objmmt.Result = dr["RESULT"].ToString();
                                objmmt.ResultName = dr["RESULTNAME"].ToString();
                                objmmt.Recordstatus = dr["RECORDSTATUS"].ToString();
                                objmmt.Createdby = dr["CREATEDBY"].ToString();
                                objmmt.Createddate = dr["CREATEDDATE"].ToString();
                                objmmt.Modifiedby = dr["MODIFIEDBY"].ToString();
                                objmmt.Modifieddate = dr["MODIFIEDDATE"].ToString();
                                objmmt.isChecked = false;
                                obj.lstTestMMT.Add(objmmt);
                            }
                        }
                        else if (InputValues.AssessmentTestType.ToString().Equals("ASTT004"))
                        {
                            DataRow dr;
                            ALRILIX.DataContract.TestGait objgait;
                            DataRow drpos;
                            ALRILIX.DataContract.TestGait objgaitposneg;
                            foreach (DataRow row in ds.Tables[0].Rows)
                            {
                                dr = (DataRow)row;
                                objgait = new ALRILIX.DataContract.TestGait();
                                // Same pattern as the special tests: lstTestGaitCmbValues is
                                // created per row, so it is empty rather than null when table 1
                                // has no rows.
                                objgait.lstTestGaitCmbValues = new List<ALRILIX.DataContract.TestGait>();
                                objgait.Clientcode = dr["CLIENTCODE"].ToString();
                                objgait.Testcode = dr["TESTCODE"].ToString();
                                objgait.Plane = dr["PLANE"].ToString();
                                objgait.Testname = dr["TESTNAME"].ToString();
                                objgait.Side = dr["SIDE"].ToString();
                                objgait.SideName = dr["SIDENAME"].ToString();
                                objgait.Units = dr["UNITS"].ToString();
                                objgait.UnitsName = dr["UNITSNAME"].ToString();
                                objgait.Result = dr["RESULT"].ToString();
                                objgait.ResultName = dr["RESULTNAME"].ToString();
                                objgait.Recordstatus = dr["RECORDSTATUS"].ToString();
                                objgait.Createdby = dr["CREATEDBY"].ToString();
                                objgait.Createddate = dr["CREATEDDATE"].ToString();
                                objgait.Modifiedby = dr["MODIFIEDBY"].ToString();
                                objgait.Modifieddate = dr["MODIFIEDDATE"].ToString();
                                objgait.isChecked = false;
                                // Every gait row receives all rows of table 1 as its choices, with
                                // no matching on test code.
                                foreach (DataRow row1 in ds.Tables[1].Rows)
                                {
                                    drpos = (DataRow)row1;
                                    objgaitposneg = new ALRILIX.DataContract.TestGait();
                                    objgaitposneg.Result = drpos["RESULT"].ToString();
                                    objgaitposneg.ResultName = drpos["RESULTNAME"].ToString();
                                    objgait.lstTestGaitCmbValues.Add(objgaitposneg);
                                }
                                obj.lstTestGait.Add(objgait);
                            }
                        }
                        else if (InputValues.AssessmentTestType.ToString().Equals("ASTT005"))
                        {
                            DataRow dr;
                            ALRILIX.DataContract.TestPosture objposture;
                            DataRow drpos;
                            ALRILIX.DataContract.TestPosture objposturepos;
                            foreach (DataRow row in ds.Tables[0].Rows)
                            {
                                dr = (DataRow)row;
                                objposture = new ALRILIX.DataContract.TestPosture();
                                objposture.lstTestPostureCmbValues = new List<ALRILIX.DataContract.TestPosture>();
                                objposture.Clientcode = dr["CLIENTCODE"].ToString();
                                objposture.Testcode = dr["TESTCODE"].ToString();
                                objposture.View = dr["VIEW"].ToString();
                                objposture.Region = dr["REGION"].ToString();
                                objposture.Side = dr["SIDE"].ToString();
                                objposture.SideName = dr["SIDENAME"].ToString();
                                objposture.Units = dr["UNITS"].ToString();
                                objposture.UnitsName = dr["UNITSNAME"].ToString();
                                objposture.Result = dr["RESULT"].ToString();
                                objposture.ResultName = dr["RESULTNAME"].ToString();
                                objposture.Recordstatus = dr["RECORDSTATUS"].ToString();
                                objposture.Createdby = dr["CREATEDBY"].ToString();
                                objposture.Createddate = dr["CREATEDDATE"].ToString();
                                objposture.Modifiedby = dr["MODIFIEDBY"].ToString();
                                objposture.Modifieddate = dr["MODIFIEDDATE"].ToString();
                                objposture.isChecked = false;
                                // As with the gait and special tests, each posture row is given
                                // every RESULT/RESULTNAME row of table 1.
                                foreach (DataRow row1 in ds.Tables[1].Rows)
                                {
                                    drpos = (DataRow)row1;
                                    objposturepos = new ALRILIX.DataContract.TestPosture();
                                    objposturepos.Result = drpos["RESULT"].ToString();
                                    objposturepos.ResultName = drpos["RESULTNAME"].ToString();
                                    objposture.lstTestPostureCmbValues.Add(objposturepos);
                                }
                                obj.lstTestPosture.Add(objposture);
                            }
                        }
                        else if (InputValues.AssessmentTestType.ToString().Equals("ASTT006"))
                        {
                            DataRow dr;
                            ALRILIX.DataContract.TestSC objsc;
                            foreach (DataRow row in ds.Tables[0].Rows)
                            {
                                dr = (DataRow)row;
                                objsc = new ALRILIX.DataContract.TestSC();
                                objsc.Clientcode = dr["CLIENTCODE"].ToString();
                                objsc.Testcode = dr["TESTCODE"].ToString();
                                objsc.Component = dr["COMPONENT"].ToString();
                                objsc.Testname = dr["TESTNAME"].ToString();
                                objsc.Side = dr["SIDE"].ToString();
                                objsc.SideName = dr["SIDENAME"].ToString();
                                // NOOFTRIALS is kept as text. AssessmentTestTypeTemplete reads
                                // Nooftrials from the lstTestSC it is given to choose maxtrials
                                // for the ASTT006 template.
                                objsc.Nooftrials = dr["NOOFTRIALS"].ToString();
                                objsc.Units = dr["UNITS"].ToString();
                                objsc.UnitsName = dr["UNITSNAME"].ToString();
                                objsc.Scoreevaluation = dr["SCOREEVALUATION"].ToString();
                                objsc.ScoreevaluationName = dr["SCOREEVALUATIONNAME"].ToString();
                                objsc.Recordstatus = dr["RECORDSTATUS"].ToString();
                                objsc.Createdby = dr["CREATEDBY"].ToString();
                                objsc.Createddate = dr["CREATEDDATE"].ToString();
                                objsc.Modifiedby = dr["MODIFIEDBY"].ToString();
                                objsc.Modifieddate = dr["MODIFIEDDATE"].ToString();
                                objsc.isChecked = false;
                                obj.lstTestSC.Add(objsc);
                            }
                        }
                        else if (InputValues.AssessmentTestType.ToString().Equals("ASTT007"))
                        {
                            DataRow dr, drd;
                            ALRILIX.DataContract.TestCoachingDes objcoachingDES;
                            ALRILIX.DataContract.TestCoachingDes objTestcoachingKPI;
                            // Table 0 holds one row per KPI and table 1 holds the descriptions.
                            // Each KPI collects only the table 1 rows whose KPI text equals its
                            // own.
                            foreach (DataRow row in ds.Tables[0].Rows)
                            {
                                dr = (DataRow)row;
                                objTestcoachingKPI = new ALRILIX.DataContract.TestCoachingDes();
                                objTestcoachingKPI.lstTestCoachingDESCRIPTION = new List<ALRILIX.DataContract.TestCoachingDes>();
                                objTestcoachingKPI.Clientcode = dr["CLIENTCODE"].ToString();
                                objTestcoachingKPI.Kpi = dr["KPI"].ToString();
                                objTestcoachingKPI.Createdby = dr["CREATEDBY"].ToString();
                                objTestcoachingKPI.Modifiedby = dr["MODIFIEDBY"].ToString();
                                objTestcoachingKPI.isChecked = false;
                                foreach (DataRow drrs in ds.Tables[1].Rows)
                                {
                                    drd = (DataRow)drrs;
                                    // Plain string equality, so case and spaces must match
                                    // exactly. With KPI rows A and B and description rows A, B, A,
                                    // KPI A gets two descriptions and B gets one. A description
                                    // whose KPI has no row in table 0 is not attached anywhere.
                                    if (drd["KPI"].ToString() == objTestcoachingKPI.Kpi)
                                    {
                                        objcoachingDES = new ALRILIX.DataContract.TestCoachingDes();
                                        objcoachingDES.Testcode = drd["TESTCODE"].ToString();
                                        objcoachingDES.Description = drd["DESCRIPTION"].ToString();
                                        objcoachingDES.Kpi = drd["KPI"].ToString();
                                        objTestcoachingKPI.lstTestCoachingDESCRIPTION.Add(objcoachingDES);
                                    }
                                }
                                obj.lstTestCoachingKPI.Add(objTestcoachingKPI);
                            }
                        }
                        // Set after the branch chain, including when no branch matched.
                        obj.Status = true;
                        obj.Message = "Success";


                    }
                }
            }
            catch (Exception ex)
            {
                obj.Status = false;
                obj.Message = ex.Message.ToString();
            }

            return CommonUtils.WriteJson(obj);
        }
        #endregion
        #region AssessMentTemplete
        /// <summary>
        /// Builds a template for the chosen test type from the rows the caller sends, without any
        /// database call. Templetecreate receives the type code, lstTestSC and a trial count, and
        /// its result is wrapped in a single AssessmentTemplete entry of lstTemplete.
        /// </summary>
        public System.IO.Stream AssessmentTestTypeTemplete(DataContract.AssessmentForms_DC InputValues)
        {
            DataContract.AssessmentForms_DC obj = new ALRILIX.DataContract.AssessmentForms_DC();
            obj.lstAssessMent = new List<ALRILIX.DataContract.AssessmentForms_DC>();
            obj.lstTemplete = new List<ALRILIX.DataContract.AssessmentTemplete>();
            obj.lstTestSC = new List<ALRILIX.DataContract.TestSC>();
            StringBuilder templ = new StringBuilder();
            try
            {
                ALRILIX.DataContract.AssessmentTemplete objtemplete = new ALRILIX.DataContract.AssessmentTemplete();
                // Every type other than ASTT006 uses the trial count "1".
                var maxtrials = "1";
                if (InputValues.AssessmentTestType == "ASTT006")
                {
                    // Picks the largest trial count from text values. Ordering by length and then
                    // by string puts longer digit strings after shorter ones, so 3, 10 and 9 sort
                    // as 3, 9, 10 and LastOrDefault gives 10, where plain string order would give
                    // 9. An empty lstTestSC gives null, and a null lstTestSC throws into the
                    // catch.
                    maxtrials = (from x in InputValues.lstTestSC select x.Nooftrials).OrderBy(s => s.Length).ThenBy(s => s).LastOrDefault();
                }
                objtemplete.Templete = Templetecreate(InputValues.AssessmentTestType, InputValues.lstTestSC, maxtrials);
                obj.lstTemplete.Add(objtemplete);
                // Message is left unset on success; only Status signals the outcome.
                obj.Status = true;
            }
            catch (Exception ex)
            {
                obj.Status = false;
                obj.Message = ex.Message.ToString();
            }
            return CommonUtils.WriteJson(obj);
        }
        #endregion
        #region AssessMent Register Delete
        /// <summary>
        /// Deletes one registered assessment through a single procedure inside a transaction and
        /// returns the procedure's MESSAGE.
        /// </summary>
        public System.IO.Stream AssessMentFormDelete(DataContract.AssessmentForms_DC InputValues)
        {
            DataContract.AssessmentForms_DC obj = new ALRILIX.DataContract.AssessmentForms_DC();
            obj.lstAssessMent = new List<ALRILIX.DataContract.AssessmentForms_DC>();
            try
            {
                DataSet ds = new DataSet();
                using (TransactionScope Txscope = new TransactionScope())
                {
                    using (SqlConnection Conn = new SqlConnection(Connectionstring))
                    {
                        Conn.Open();
                        SqlCommand Cmd = new SqlCommand("AGAPT_ASSESSMENTFORM_REGISTER_DELETE", Conn);
                        Cmd.CommandType = CommandType.StoredProcedure;
                        // The form contract's Module and Assessment fields feed @MODULECODE and
                        // @ASSESSMENTCODE, while Version and Createdby go in as @VERSION and
                        // @USERCODE.
                        Cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                        Cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = InputValues.Module;
                        Cmd.Parameters.Add("@ASSESSMENTCODE", SqlDbType.NVarChar).Value = InputValues.Assessment;
                        Cmd.Parameters.Add("@VERSION", SqlDbType.NVarChar).Value = InputValues.Version;
                        Cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = InputValues.Createdby;
                        SqlDataAdapter sda = new SqlDataAdapter(Cmd);
                        sda.Fill(ds);
                        // Status is true whenever Fill succeeds and a first row exists. The result
                        // text is whatever MESSAGE holds.
                        obj.Status = true;
                        obj.Message = ds.Tables[0].Rows[0]["MESSAGE"].ToString();

                    }
                    // Commits whenever no exception occurred; an exception skips this line, and
                    // disposal rolls the delete back.
                    Txscope.Complete();
                }

            }
            catch (Exception ex)
            {
                obj.Status = false;
                obj.Message = ex.Message.ToString();
            }
            return CommonUtils.WriteJson(obj);
        }
        #endregion
    }
}
